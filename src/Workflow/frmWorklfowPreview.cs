using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WBizLogic;

namespace Workflow
{
	/// <summary>
	/// The stages of a workflow drawn as a row of boxes: a team's stages (WF_TEAM_STAGE_DET) or,
	/// for a run (RunID = WF_RUN.WF_ID > 0), the run's stages coloured by progress. Shown on its own or embedded in
	/// a panel (TopLevel false). After HandleLoad, WorkflowTab -1 means there is nothing to show.
	/// </summary>
	public class frmWorklfowPreview : Form
	{
		/// <summary>The screens that embed the preview.</summary>
		public enum eFormCalledFrom
		{
			Other = 0,
			WorkOrder = 1
		}

		public int WFTeamId;
		public int RunID = -1;
		public int RoutingID = -1;
		public int ObjectId;
		public int ProjectID;
		public int WorkflowTab;
		public int FormCalledFrom;
		public string ObjectType = string.Empty;
		public DataSet WSDetails;

		private Shared.Tools oTools;
		private DataTable oDtStages;
		private int iZoom = 100;
		private FlowLayoutPanel pnlFlow = new FlowLayoutPanel();
		private Panel pnlButtons = new Panel();

		public frmWorklfowPreview(ref Shared.Tools roTools)
		{
			oTools = roTools;
			Text = "Workflow";
			ClientSize = new Size(640, 240);
			StartPosition = FormStartPosition.CenterParent;
			pnlFlow.Dock = DockStyle.Fill;
			pnlFlow.AutoScroll = true;
			pnlFlow.WrapContents = false;
			pnlFlow.Padding = new Padding(10);
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Height = 36;
			pnlButtons.Width = ClientSize.Width;
			Button btnClose = new Button { Text = "Close", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
			btnClose.SetBounds(ClientSize.Width - 88, 6, 75, 24);
			btnClose.Click += delegate { Close(); };
			pnlButtons.Controls.Add(btnClose);
			Controls.Add(pnlFlow);
			Controls.Add(pnlButtons);
		}

		/// <summary>Reads the stages and draws them.</summary>
		public void HandleLoad()
		{
			try
			{
				if (RunID > 0)
					oDtStages = LibData.Query(oTools, "SELECT SD.STAGE_NAME, RS.STATUS FROM WF_STAGE_DET SD LEFT JOIN WF_RUN_STAGE_STATUS RS ON RS.STAGE_ID = SD.STAGE_ID " +
						"WHERE SD.WF_ID = @WF_ID ORDER BY SD.STAGE_ID", "@WF_ID", RunID);
				else
					oDtStages = LibData.Query(oTools, "SELECT STAGE_NAME, -1 AS STATUS FROM WF_TEAM_STAGE_DET WHERE WF_TEAM_ID = @WF_TEAM_ID ORDER BY STAGE_SL_NO", "@WF_TEAM_ID", WFTeamId);
				if (oDtStages.Rows.Count == 0)
				{
					WorkflowTab = -1;
					return;
				}
				Draw();
			}
			catch (Exception ex)
			{
				WorkflowTab = -1;
				oTools.ErrorLog(ex.ToString(), ex.Message, "HandleLoad", Name, "Workflow");
			}
		}

		private void Draw()
		{
			pnlFlow.SuspendLayout();
			pnlFlow.Controls.Clear();
			Font oFont = new Font(Font.FontFamily, Math.Max(4f, 9f * iZoom / 100f));
			for (int i = 0; i < oDtStages.Rows.Count; i++)
			{
				if (i > 0)
					pnlFlow.Controls.Add(new Label { Text = "\u2192", Font = oFont, AutoSize = true, Margin = new Padding(4, 12 * iZoom / 100, 4, 0) });
				int iStatus = LibData.ToInt(oDtStages.Rows[i]["STATUS"]);
				pnlFlow.Controls.Add(new Label
				{
					Text = oDtStages.Rows[i]["STAGE_NAME"].ToString(),
					Font = oFont,
					AutoSize = true,
					Padding = new Padding(8 * iZoom / 100),
					BorderStyle = BorderStyle.FixedSingle,
					BackColor = iStatus == 2 ? Color.PaleGreen : iStatus == 1 ? Color.Khaki : Color.WhiteSmoke
				});
			}
			pnlFlow.ResumeLayout();
		}

		/// <summary>Hides the Close button when the preview is embedded.</summary>
		public void HideButtons()
		{
			pnlButtons.Visible = false;
		}

		/// <summary>Lets the drawing fill the form.</summary>
		public void DockControl()
		{
			pnlFlow.Dock = DockStyle.Fill;
		}

		/// <summary>Draws at a zoom level in percent.</summary>
		public void SetZoomTrackBar(int iLevel)
		{
			ZoomAddFlow(iLevel);
		}

		/// <summary>Draws at a zoom level in percent (an int or its text).</summary>
		public void ZoomAddFlow(object oLevel)
		{
			int iLevel = LibData.ToInt(oLevel);
			if (iLevel <= 0)
				return;
			iZoom = iLevel;
			if (oDtStages != null)
				Draw();
		}
	}
}
