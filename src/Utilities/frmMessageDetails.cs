using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
	/// <summary>
	/// A question with the rows it is about: the message, a detail line, the rows of
	/// oDsDetails.Tables[0] and OK/Cancel. DialogResult reads back as the text "OK" or "Cancel".
	/// </summary>
	public class frmMessageDetails : Search.frmGridDialog
	{
		public string sShowMessage = string.Empty;
		public string sDetailedMsg = string.Empty;
		public string UIFrom = string.Empty;
		public DataSet oDsDetails;

		private Tools oTools;
		private Label lblDetails;

		public frmMessageDetails(MessageBoxIcon eIcon, ref Tools roTools)
		{
			oTools = roTools;
			InitializeComponent();
			Icon oIcon = SystemIcons.Information;
			switch (eIcon)
			{
				case MessageBoxIcon.Question:
					oIcon = SystemIcons.Question;
					break;
				case MessageBoxIcon.Warning:
					oIcon = SystemIcons.Warning;
					break;
				case MessageBoxIcon.Error:
					oIcon = SystemIcons.Error;
					break;
			}
			lblHeading.Image = oIcon.ToBitmap();
		}

		private void InitializeComponent()
		{
			this.lblDetails = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// lblHeading
			//
			this.lblHeading.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblHeading.Padding = new System.Windows.Forms.Padding(44, 6, 6, 6);
			this.lblHeading.Size = new System.Drawing.Size(560, 60);
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblDetails
			//
			this.lblDetails.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDetails.Name = "lblDetails";
			this.lblDetails.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.lblDetails.Size = new System.Drawing.Size(560, 24);
			//
			// frmMessageDetails
			//
			this.Controls.Add(this.lblDetails);
			this.Controls.SetChildIndex(this.lblDetails, 1);
			this.Name = "frmMessageDetails";
			this.ResumeLayout(false);
		}

		/// <summary>The result as text ("OK" or "Cancel"), as the caller compares it.</summary>
		public new string DialogResult
		{
			get { return base.DialogResult.ToString(); }
		}

		protected override void OnLoad(EventArgs e)
		{
			this.Text = UIFrom.Length > 0 ? UIFrom : oTools.ApplicationName;
			lblHeading.Text = sShowMessage;
			lblDetails.Text = sDetailedMsg;
			if (oDsDetails != null && oDsDetails.Tables.Count > 0)
			{
				ShowRows(oDsDetails.Tables[0], false);
			}
			base.OnLoad(e);
		}
	}
}
