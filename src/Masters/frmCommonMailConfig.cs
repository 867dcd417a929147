/*
 * A dialog that edits one mail address and password, prefilled from the constructor's arguments;
 * the caller reads EmailId and Password after OK. Enter triggers OK and Esc triggers Cancel. OK
 * closes the dialog only when the address passes a minimal @ check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Masters
{
	/// <summary>The one mail account a transmittal type releases from: address and password.</summary>
	public class frmCommonMailConfig : Form
	{
		private Shared.Tools oTools;
		private TextBox txtEmailId = new TextBox();
		private TextBox txtPassword = new TextBox();

		public string EmailId
		{
			// Trimming keeps surrounding spaces from failing the check or reaching the caller; the
			// password is returned exactly as typed.
			get { return txtEmailId.Text.Trim(); }
		}

		public string Password
		{
			get { return txtPassword.Text; }
		}

		public frmCommonMailConfig(ref Shared.Tools roTools, string sEmailId, string sPassword)
		{
			oTools = roTools;
			Text = "Common Mail Account";
			ClientSize = new Size(380, 120);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			Label lblEmailId = new Label { Text = "Mail address", AutoSize = true, Location = new Point(12, 15) };
			Label lblPassword = new Label { Text = "Password", AutoSize = true, Location = new Point(12, 47) };
			txtEmailId.SetBounds(110, 12, 255, 22);
			txtPassword.SetBounds(110, 44, 255, 22);
			txtPassword.UseSystemPasswordChar = true;
			txtEmailId.Text = sEmailId;
			txtPassword.Text = sPassword;
			Button btnOK = new Button { Text = "OK" };
			// The Cancel button's DialogResult closes the dialog without any check.
			Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			btnOK.SetBounds(209, 84, 75, 24);
			btnCancel.SetBounds(290, 84, 75, 24);
			btnOK.Click += btnOK_Click;
			Controls.AddRange(new Control[] { lblEmailId, txtEmailId, lblPassword, txtPassword, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// An address needs one @ with text on both sides.
			int iAt = EmailId.IndexOf('@');
			// iAt < 1 rejects a missing @ (-1) or a leading one; a second @ makes LastIndexOf
			// differ; a trailing @ fails the last test. "a@b" passes, while "@b", "a@@b" and "a@"
			// fail. Nothing else, such as a dot, is checked.
			if (iAt < 1 || iAt != EmailId.LastIndexOf('@') || iAt == EmailId.Length - 1)
			{
				MessageBox.Show("Please enter a valid mail address.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Returning without setting DialogResult keeps the dialog open so the address can
				// be corrected.
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
