using System;
using System.Windows.Forms;
using Shared;

namespace Search
{
	/// <summary>
	/// Lists the document templates (DOC_TEMPLATE_MSTR); the caller reads the chosen one (ChosenRows). It is
	/// opened without the caller's session, so it opens its own the way the start does.
	/// </summary>
	public class frmSearchTemplate : frmGridDialog
	{
		public frmSearchTemplate()
		{
			this.Text = "Search Template";
		}

		protected override void OnLoad(EventArgs e)
		{
			Tools oTools = null;
			try
			{
				oTools = WorkOrder.Program.Session;
				ShowRows(Query(oTools, "SELECT TEMPLATE_ID, TEMPLATE_NAME FROM DOC_TEMPLATE_MSTR ORDER BY TEMPLATE_NAME"), false);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (oTools != null)
				{
					oTools.Native.Close();
				}
			}
			base.OnLoad(e);
		}
	}
}
