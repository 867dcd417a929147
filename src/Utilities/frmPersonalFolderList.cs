/*
 * Sends the caller's object rows into one or more of the signed-in user's personal folders of type
 * getFolderType. The caller sets getFolderType and bWindowCallForSendToPersonalFolder before
 * showing the dialog. OnLoad lists the folders through GetPFolderList while oDtRows is still null.
 * btnOK_Click links every object row to every chosen folder, skipping pairs that already exist,
 * and only then runs the base OK handling.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
	/// <summary>
	/// Sends objects (the caller's rows, OBJECT_ID) to the user's personal folders of one folder type:
	/// GetPFolderList lists the folders (PERSONAL_FOLDER of the signed-in user, OBJECT_TYPE =
	/// getFolderType); on OK each object is put in each ticked folder (PERSONAL_FOLDER_OBJECTS).
	/// </summary>
	public class frmPersonalFolderList : Search.frmGridDialog
	{
		public bool bWindowCallForSendToPersonalFolder;
		public int getFolderType;

		private Tools oTools;
		private DataTable oDtObjects;

		public frmPersonalFolderList(ref Tools roTools, DataTable oDtObject)
		{
			oTools = roTools;
			oDtObjects = oDtObject;
			lstHiddenColumns.Add("FOLDER_ID");
			this.Text = "Personal Folders";
		}

		/// <summary>The user's folders of the folder type in Tables[0] (FOLDER_ID, FOLDER_NAME, FOLDER_STRING); 1, or -1 with the error.</summary>
		public int GetPFolderList(ref DataSet oDsFolders, ref string sErrMsg)
		{
			try
			{
				// The user is matched by login name through a subquery, so an unknown login gives
				// an empty list rather than an error; folders are sorted by FOLDER_STRING.
				DataTable oDtFolders = Query(oTools, "SELECT FOLDER_ID, FOLDER_NAME, FOLDER_STRING FROM PERSONAL_FOLDER WHERE OBJECT_TYPE = @OBJECT_TYPE " +
					"AND USER_ID = (SELECT USER_ID FROM USER_MSTR WHERE LOGIN_NAME = @LOGIN_NAME) ORDER BY FOLDER_STRING",
					"@OBJECT_TYPE", getFolderType, "@LOGIN_NAME", oTools.LoginName);
				oDsFolders = new DataSet();
				// The caller receives a copy, so changes it makes to that DataSet do not reach the
				// table shown in the grid.
				oDsFolders.Tables.Add(oDtFolders.Copy());
				ShowRows(oDtFolders, true);
				return (int)NucleusEnumerators.ReturnCode_Nucleus.Pass;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "GetPFolderList", this.Name, "Utilities");
				}
				catch
				{
				}
				return -1;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			if (bWindowCallForSendToPersonalFolder)
			{
				btnOK.Text = "Send";
			}
			if (oDtRows == null)
			{
				DataSet oDsFolders = null;
				string sErrMsg = string.Empty;
				// On failure the message is shown, but the dialog still opens.
				if (GetPFolderList(ref oDsFolders, ref sErrMsg) != (int)NucleusEnumerators.ReturnCode_Nucleus.Pass)
				{
					MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			base.OnLoad(e);
		}

		protected override void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (oDtRows != null)
				{
					foreach (DataRow oDrFolder in Chosen())
					{
						foreach (DataRow oDrObject in oDtObjects.Rows)
						{
							// The same name/value array feeds both the existence check and the
							// insert, so both use the same folder/object pair.
							object[] aParams = new object[] { "@FOLDER_ID", oDrFolder["FOLDER_ID"], "@OBJECT_ID", oDrObject["OBJECT_ID"] };
							using (DbCommand oCmd = Command(oTools, "SELECT COUNT(*) FROM PERSONAL_FOLDER_OBJECTS WHERE FOLDER_ID = @FOLDER_ID AND OBJECT_ID = @OBJECT_ID", aParams))
							{
								// Pairs already present are skipped, so sending twice adds no
								// duplicates; for example, 2 chosen folders and 3 objects give at
								// most 6 inserts.
								if (Convert.ToInt32(oCmd.ExecuteScalar()) > 0)
								{
									continue;
								}
							}
							// Each insert stands alone: if one fails, the links already added
							// stay, the base OK handling is skipped and the warning is shown.
							using (DbCommand oCmd = Command(oTools, "INSERT INTO PERSONAL_FOLDER_OBJECTS (FOLDER_ID, OBJECT_ID) VALUES (@FOLDER_ID, @OBJECT_ID)", aParams))
							{
								oCmd.ExecuteNonQuery();
							}
						}
					}
				}
				base.btnOK_Click(sender, e);
			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Utilities");
				}
				catch
				{
				}
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
