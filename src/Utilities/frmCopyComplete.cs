/*
 * Reports the path of a file that was just written and lets the user open the file or its folder.
 * The caller sets bCalledForGenerateTemplate before showing the dialog, and OnLoad uses it to pick
 * the wording. Both buttons go through Open, which hands the target to the shell and closes the
 * dialog only when that succeeds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
	/// <summary>Tells where a generated file was written and offers to open the file or its folder.</summary>
	public class frmCopyComplete : Form
	{
		public bool bCalledForGenerateTemplate;

		private Tools oTools;
		private string sPath;
		private Label lblMessage;
		private FlowLayoutPanel pnlButtons;
		private Button btnOpenFile;
		private Button btnOpenFolder;
		private Button btnClose;

		public frmCopyComplete(ref Tools roTools, int iOption, string sFilePath)
		{
			oTools = roTools;
			// A null path becomes empty, so File.Exists returns false and Open File starts
			// disabled.
			sPath = sFilePath ?? string.Empty;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOpenFile = new System.Windows.Forms.Button();
			this.btnOpenFolder = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// lblMessage
			//
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Padding = new System.Windows.Forms.Padding(8);
			//
			// pnlButtons
			//
			this.pnlButtons.Controls.Add(this.btnClose);
			this.pnlButtons.Controls.Add(this.btnOpenFolder);
			this.pnlButtons.Controls.Add(this.btnOpenFile);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(440, 36);
			//
			// btnOpenFile
			//
			this.btnOpenFile.Name = "btnOpenFile";
			this.btnOpenFile.Size = new System.Drawing.Size(100, 26);
			this.btnOpenFile.Text = "Open File";
			this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
			//
			// btnOpenFolder
			//
			this.btnOpenFolder.Name = "btnOpenFolder";
			this.btnOpenFolder.Size = new System.Drawing.Size(100, 26);
			this.btnOpenFolder.Text = "Open Folder";
			this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
			//
			// btnClose
			//
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(100, 26);
			this.btnClose.Text = "Close";
			//
			// frmCopyComplete
			//
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(440, 130);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.pnlButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCopyComplete";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			this.Text = oTools.ApplicationName;
			lblMessage.Text = (bCalledForGenerateTemplate ? "The template has been generated:" : "The file has been written:") + "\r\n\r\n" + sPath;
			btnOpenFile.Enabled = File.Exists(sPath);
			base.OnLoad(e);
		}

		private void btnOpenFile_Click(object sender, EventArgs e)
		{
			Open(sPath);
		}

		private void btnOpenFolder_Click(object sender, EventArgs e)
		{
			// A path that is itself a folder opens as given; otherwise its parent opens, so
			// out\a.docx opens out.
			Open(Directory.Exists(sPath) ? sPath : Path.GetDirectoryName(sPath));
		}

		private void Open(string sTarget)
		{
			try
			{
				// When the shell cannot open the target, the dialog stays open and a warning is
				// shown.
				Process.Start(sTarget);
				this.Close();
			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "Open", this.Name, "Utilities");
				}
				catch
				{
				}
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
