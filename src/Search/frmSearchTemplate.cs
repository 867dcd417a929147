using System;
using System.Windows.Forms;

namespace Search
{
	/// <summary>
	/// Lists the document templates (DOC_TEMPLATE_MSTR); the caller reads the chosen one (ChosenRows). It is
	/// opened without the caller's session, so it reads through the session's data layer (Program.Session).
	/// </summary>
	public class frmSearchTemplate : frmGridDialog
	{
		public frmSearchTemplate()
		{
			this.Text = "Search Template";
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				ShowRows(Query(WorkOrder.Program.Session, "SELECT TEMPLATE_ID, TEMPLATE_NAME FROM DOC_TEMPLATE_MSTR ORDER BY TEMPLATE_NAME"), false);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			base.OnLoad(e);
		}
	}
}
