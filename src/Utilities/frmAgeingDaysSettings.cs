/*
 * Edits three ageing-day counts and a calendar choice; the caller sets the public fields before
 * showing the dialog and reads them back afterwards. OnLoad copies the counts into the spinners,
 * fills the calendar list from CALENDAR_MSTR and selects the incoming id. btnOK_Click writes the
 * controls back into the fields, sets bOkClciked and closes with OK. Cancel closes without
 * touching the fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
	/// <summary>
	/// The ageing days (high, medium, low) and the calendar they are counted in (CALENDAR_MSTR).
	/// The values are copied back by the caller only when bOkClciked is true. With BISCalendar the
	/// calendar is not chosen here.
	/// </summary>
	public class frmAgeingDaysSettings : Form
	{
		public int iAgeingDays_High;
		public int iAgeingDays_Medium;
		public int iAgeingDays_Low;
		public int iCalendar_Id;
		public bool BISCalendar;
		public bool bOkClciked;

		private Tools oTools;
		private TableLayoutPanel tlpSettings;
		private Label lblHigh;
		private Label lblMedium;
		private Label lblLow;
		private Label lblCalendar;
		private NumericUpDown nudHigh;
		private NumericUpDown nudMedium;
		private NumericUpDown nudLow;
		private ComboBox cboCalendar;
		private FlowLayoutPanel pnlButtons;
		private Button btnOK;
		private Button btnCancel;

		public frmAgeingDaysSettings(ref Tools roTools)
		{
			oTools = roTools;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.tlpSettings = new System.Windows.Forms.TableLayoutPanel();
			this.lblHigh = new System.Windows.Forms.Label();
			this.lblMedium = new System.Windows.Forms.Label();
			this.lblLow = new System.Windows.Forms.Label();
			this.lblCalendar = new System.Windows.Forms.Label();
			this.nudHigh = new System.Windows.Forms.NumericUpDown();
			this.nudMedium = new System.Windows.Forms.NumericUpDown();
			this.nudLow = new System.Windows.Forms.NumericUpDown();
			this.cboCalendar = new System.Windows.Forms.ComboBox();
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tlpSettings.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// tlpSettings
			//
			this.tlpSettings.ColumnCount = 2;
			this.tlpSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tlpSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpSettings.Controls.Add(this.lblHigh, 0, 0);
			this.tlpSettings.Controls.Add(this.nudHigh, 1, 0);
			this.tlpSettings.Controls.Add(this.lblMedium, 0, 1);
			this.tlpSettings.Controls.Add(this.nudMedium, 1, 1);
			this.tlpSettings.Controls.Add(this.lblLow, 0, 2);
			this.tlpSettings.Controls.Add(this.nudLow, 1, 2);
			this.tlpSettings.Controls.Add(this.lblCalendar, 0, 3);
			this.tlpSettings.Controls.Add(this.cboCalendar, 1, 3);
			this.tlpSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpSettings.Name = "tlpSettings";
			this.tlpSettings.Padding = new System.Windows.Forms.Padding(8);
			this.tlpSettings.RowCount = 4;
			for (int i = 0; i < 4; i++)
			{
				this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			}
			//
			// labels
			//
			this.lblHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblHigh.AutoSize = true;
			this.lblHigh.Name = "lblHigh";
			this.lblHigh.Text = "Ageing days (high)";
			this.lblMedium.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblMedium.AutoSize = true;
			this.lblMedium.Name = "lblMedium";
			this.lblMedium.Text = "Ageing days (medium)";
			this.lblLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblLow.AutoSize = true;
			this.lblLow.Name = "lblLow";
			this.lblLow.Text = "Ageing days (low)";
			this.lblCalendar.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCalendar.AutoSize = true;
			this.lblCalendar.Name = "lblCalendar";
			this.lblCalendar.Text = "Calendar";
			//
			// nudHigh, nudMedium, nudLow
			//
			this.nudHigh.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.nudHigh.Name = "nudHigh";
			this.nudMedium.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.nudMedium.Name = "nudMedium";
			this.nudLow.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.nudLow.Name = "nudLow";
			//
			// cboCalendar
			//
			this.cboCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cboCalendar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCalendar.Name = "cboCalendar";
			//
			// pnlButtons
			//
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(340, 36);
			//
			// btnOK
			//
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 26);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.Text = "Cancel";
			//
			// frmAgeingDaysSettings
			//
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(340, 190);
			this.Controls.Add(this.tlpSettings);
			this.Controls.Add(this.pnlButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAgeingDaysSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ageing Days Settings";
			this.tlpSettings.ResumeLayout(false);
			this.tlpSettings.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			// Clamped to the spinners' range of 0 to 9999, because NumericUpDown.Value throws when
			// given a value outside it; for example, 12000 shows as 9999 and -5 shows as 0.
			nudHigh.Value = Math.Max(0, Math.Min(iAgeingDays_High, 9999));
			nudMedium.Value = Math.Max(0, Math.Min(iAgeingDays_Medium, 9999));
			nudLow.Value = Math.Max(0, Math.Min(iAgeingDays_Low, 9999));
			// The list is still filled and still read on OK when it is disabled, so the incoming
			// calendar id is returned through the bound selection.
			cboCalendar.Enabled = !BISCalendar;
			try
			{
				DataTable oDtCalendars = Search.frmGridDialog.Query(oTools, "SELECT CALENDAR_ID, CALENDAR_NAME FROM CALENDAR_MSTR ORDER BY CALENDAR_NAME");
				// A blank first row with id 0 lets "no calendar" be shown and chosen, and an
				// incoming id of 0 selects it.
				oDtCalendars.Rows.InsertAt(oDtCalendars.NewRow(), 0);
				oDtCalendars.Rows[0]["CALENDAR_ID"] = 0;
				oDtCalendars.Rows[0]["CALENDAR_NAME"] = string.Empty;
				cboCalendar.DisplayMember = "CALENDAR_NAME";
				cboCalendar.ValueMember = "CALENDAR_ID";
				cboCalendar.DataSource = oDtCalendars;
				cboCalendar.SelectedValue = iCalendar_Id;
			}
			catch (Exception ex)
			{
				// Logging has its own try, so a failing log still lets the warning show and
				// base.OnLoad run.
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "OnLoad", this.Name, "Utilities");
				}
				catch
				{
				}
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			base.OnLoad(e);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			iAgeingDays_High = (int)nudHigh.Value;
			iAgeingDays_Medium = (int)nudMedium.Value;
			iAgeingDays_Low = (int)nudLow.Value;
			// SelectedValue is null when the list did not load; iCalendar_Id then keeps the value
			// it came in with.
			if (cboCalendar.SelectedValue != null)
			{
				iCalendar_Id = Convert.ToInt32(cboCalendar.SelectedValue);
			}
			bOkClciked = true;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
