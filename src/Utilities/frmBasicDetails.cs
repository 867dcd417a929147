/*
 * Shows one user's details as Detail/Value rows, with a single Close button. OnLoad adds one row
 * per column of the USER_MSTR row that matches the login name, then one GROUP row per group the
 * user is in, sorted by group description. It then passes the table to ShowRows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
	/// <summary>A user's details (USER_MSTR) and the groups the user is in, as detail/value rows.</summary>
	public class frmBasicDetails : Search.frmGridDialog
	{
		private Tools oTools;
		private string sLoginName;

		public frmBasicDetails(ref Tools roTools, string sLogin)
		{
			oTools = roTools;
			sLoginName = sLogin;
			this.Text = "User Details";
			btnOK.Text = "Close";
			btnCancel.Visible = false;
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				DataTable oDtDetails = new DataTable();
				oDtDetails.Columns.Add("DETAIL", typeof(string)).Caption = "Detail";
				oDtDetails.Columns.Add("VALUE", typeof(string)).Caption = "Value";
				DataTable oDtUser = Query(oTools, "SELECT LOGIN_NAME, USER_NAME, EMAIL_ADDRESS, ORIGIN_CODE, DISPLN_CODE FROM USER_MSTR WHERE LOGIN_NAME = @LOGIN_NAME",
					"@LOGIN_NAME", sLoginName);
				foreach (DataRow oDr in oDtUser.Rows)
				{
					foreach (DataColumn oDc in oDtUser.Columns)
					{
						// Column names become labels with underscores replaced by spaces, so
						// EMAIL_ADDRESS shows as "EMAIL ADDRESS", and a DBNull value shows as an
						// empty string. When no user matches, only the group rows appear.
						oDtDetails.Rows.Add(oDc.ColumnName.Replace('_', ' '), oDr[oDc].ToString());
					}
				}
				DataTable oDtGroups = Query(oTools, "SELECT G.GROUP_DESC FROM USERS_IN_GROUP UIG INNER JOIN USER_GROUP_MSTR G ON G.GROUP_CODE = UIG.GROUP_CODE " +
					"WHERE UIG.LOGIN_NAME = @LOGIN_NAME ORDER BY G.GROUP_DESC", "@LOGIN_NAME", sLoginName);
				foreach (DataRow oDr in oDtGroups.Rows)
				{
					oDtDetails.Rows.Add("GROUP", oDr["GROUP_DESC"].ToString());
				}
				lblHeading.Text = sLoginName;
				ShowRows(oDtDetails, false);
			}
			catch (Exception ex)
			{
				// Logging is wrapped on its own so that a failure there still shows the original
				// message.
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
	}
}
