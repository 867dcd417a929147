using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WBizLogic;

namespace Document
{
	/// <summary>
	/// Documents (DOC_INFO) and their files. Every version of a file (DOC_FILE_VERSIONS) is kept in
	/// the vault folder (App.config DocumentVault) as FILE_ID/VERSION_NO/name. Checking out copies the
	/// latest version to the user's working folder (App.config WorkingFolder, one folder per login)
	/// and marks the document (COUT_BY, COUT_ON); checking in copies it back as a new version.
	/// </summary>
	public class DocumentTools
	{
		private Shared.Tools oTools;

		public DocumentTools(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		internal static string Folder(string sSetting)
		{
			string sFolder = ConfigurationManager.AppSettings[sSetting];
			if (string.IsNullOrEmpty(sFolder))
				throw new ConfigurationErrorsException("The setting " + sSetting + " is missing from App.config.");
			return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sFolder));
		}

		private string WorkingFolder
		{
			get { return Path.Combine(Folder("WorkingFolder"), oTools.LoginName); }
		}

		/// <summary>The latest version of a document's file: FILE_ID, VERSION_NO, FILE_NAME, COUT_BY, and its vault path.</summary>
		private DataRow Latest(int iDocId, out string sVaultFile)
		{
			DataTable oDt = LibData.Query(oTools,
				"SELECT DI.IDOC_ID, DI.FILE_ID, DI.COUT_BY, V.VERSION_NO, V.FILE_NAME FROM DOC_INFO DI INNER JOIN DOC_FILE_VERSIONS V ON V.FILE_ID = DI.FILE_ID " +
				"WHERE DI.IDOC_ID = @IDOC_ID ORDER BY V.VERSION_NO DESC", "@IDOC_ID", iDocId);
			if (oDt.Rows.Count == 0)
				throw new Exception("Document " + iDocId + " has no file in the vault.");
			DataRow oRow = oDt.Rows[0];
			sVaultFile = Path.Combine(Folder("DocumentVault"), oRow["FILE_ID"].ToString(), oRow["VERSION_NO"].ToString(), oRow["FILE_NAME"].ToString());
			return oRow;
		}

		/// <summary>Files each file into the vault as a new document of the project; their IDOC_IDs come back in oDsDocuments.Tables[0].</summary>
		public int AddDocuments(string[] asFiles, int iOrderId, ref DataSet oDsDocuments, ref string sErrMsg)
		{
			try
			{
				oDsDocuments = new DataSet();
				DataTable oDt = oDsDocuments.Tables.Add("DOCUMENTS");
				oDt.Columns.Add("IDOC_ID", typeof(int));
				oDt.Columns.Add("DOC_NO");
				foreach (string sFile in asFiles)
				{
					int iFileId = LibData.NextId(oTools, "FILE_INDEX", "FILE_ID");
					int iDocId = LibData.NextId(oTools, "DOC_INFO", "IDOC_ID");
					string sName = Path.GetFileName(sFile);
					LibData.Execute(oTools, "INSERT INTO FILE_INDEX (FILE_ID, FILE_NAME) VALUES (@FILE_ID, @FILE_NAME)", "@FILE_ID", iFileId, "@FILE_NAME", sName);
					LibData.Execute(oTools, "INSERT INTO DOC_INFO (IDOC_ID, ORDER_ID, FILE_ID, DOC_NO, COUT_BY, DOC_STATUS) VALUES (@IDOC_ID, @ORDER_ID, @FILE_ID, @DOC_NO, '', 0)",
						"@IDOC_ID", iDocId, "@ORDER_ID", iOrderId, "@FILE_ID", iFileId, "@DOC_NO", Path.GetFileNameWithoutExtension(sFile));
					AddVersion(iFileId, 1, sFile, sName);
					oDt.Rows.Add(iDocId, Path.GetFileNameWithoutExtension(sFile));
				}
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		private void AddVersion(int iFileId, int iVersion, string sSource, string sName)
		{
			string sTarget = Path.Combine(Folder("DocumentVault"), iFileId.ToString(), iVersion.ToString(), sName);
			Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
			File.Copy(sSource, sTarget, true);
			LibData.Execute(oTools, "INSERT INTO DOC_FILE_VERSIONS (FILE_ID, VERSION_NO, FILE_NAME, CREATED_BY, CREATED_ON) VALUES (@FILE_ID, @VERSION_NO, @FILE_NAME, @CREATED_BY, @CREATED_ON)",
				"@FILE_ID", iFileId, "@VERSION_NO", iVersion, "@FILE_NAME", sName, "@CREATED_BY", oTools.LoginName, "@CREATED_ON", DateTime.Now);
		}

		/// <summary>Copies the latest version to the working folder (sWorkFile) and marks the document checked out by the user.</summary>
		public int CheckOut(int iDocId, ref string sWorkFile, ref string sErrMsg)
		{
			try
			{
				string sVaultFile;
				DataRow oRow = Latest(iDocId, out sVaultFile);
				string sOwner = oRow["COUT_BY"].ToString();
				if (sOwner.Length > 0)
				{
					sErrMsg = "The document is already checked out by '" + sOwner + "'.";
					return -1;
				}
				sWorkFile = Path.Combine(WorkingFolder, oRow["FILE_NAME"].ToString());
				Directory.CreateDirectory(WorkingFolder);
				File.Copy(sVaultFile, sWorkFile, true);
				if (LibData.Execute(oTools, "UPDATE DOC_INFO SET COUT_BY = @COUT_BY, COUT_ON = @COUT_ON WHERE IDOC_ID = @IDOC_ID AND (COUT_BY IS NULL OR COUT_BY = '')",
					"@COUT_BY", oTools.LoginName, "@COUT_ON", DateTime.Now, "@IDOC_ID", iDocId) != 1)
				{
					File.Delete(sWorkFile);
					sErrMsg = "The document was checked out by another user meanwhile.";
					return -1;
				}
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>Copies the user's working copy back into the vault as the next version and releases the document.</summary>
		public int CheckIn(int iDocId, ref string sErrMsg)
		{
			try
			{
				string sVaultFile;
				DataRow oRow = Latest(iDocId, out sVaultFile);
				if (!oRow["COUT_BY"].ToString().Equals(oTools.LoginName, StringComparison.OrdinalIgnoreCase))
				{
					sErrMsg = "The document is not checked out by you.";
					return -1;
				}
				string sWorkFile = Path.Combine(WorkingFolder, oRow["FILE_NAME"].ToString());
				if (!File.Exists(sWorkFile))
				{
					sErrMsg = "The working copy " + sWorkFile + " is missing.";
					return -1;
				}
				AddVersion(LibData.ToInt(oRow["FILE_ID"]), LibData.ToInt(oRow["VERSION_NO"]) + 1, sWorkFile, oRow["FILE_NAME"].ToString());
				LibData.Execute(oTools, "UPDATE DOC_INFO SET COUT_BY = '', COUT_ON = NULL WHERE IDOC_ID = @IDOC_ID", "@IDOC_ID", iDocId);
				File.Delete(sWorkFile);
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>Copies the latest versions of the documents (FILE_ID, IDOC_ID rows) to a folder the user picks.</summary>
		public int CopyOut(DataSet oDsFiles, ref string sErrMsg)
		{
			try
			{
				using (FolderBrowserDialog oDlg = new FolderBrowserDialog { Description = "Copy the documents to" })
				{
					if (oDlg.ShowDialog() != DialogResult.OK)
						return 1;
					foreach (DataRow oFile in oDsFiles.Tables[0].Rows)
					{
						string sVaultFile;
						Latest(LibData.ToInt(oFile["IDOC_ID"]), out sVaultFile);
						File.Copy(sVaultFile, Path.Combine(oDlg.SelectedPath, Path.GetFileName(sVaultFile)), true);
					}
				}
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>Opens a read-only copy of the latest version with sProgram or the system's program for it, or shows where it is.</summary>
		public int View(int iDocId, ref string sErrMsg, int iVersion, int iFileId, string sProgram = null)
		{
			try
			{
				string sVaultFile;
				Latest(iDocId, out sVaultFile);
				string sViewFile = Path.Combine(Path.GetTempPath(), "view", iDocId.ToString(), Path.GetFileName(sVaultFile));
				Directory.CreateDirectory(Path.GetDirectoryName(sViewFile));
				if (File.Exists(sViewFile))
					File.SetAttributes(sViewFile, FileAttributes.Normal);
				File.Copy(sVaultFile, sViewFile, true);
				File.SetAttributes(sViewFile, FileAttributes.ReadOnly);
				try
				{
					Process.Start(sProgram == null ? new ProcessStartInfo(sViewFile) { UseShellExecute = true } : new ProcessStartInfo(sProgram, "\"" + sViewFile + "\"") { UseShellExecute = false });
				}
				catch (Exception)
				{
					MessageBox.Show("No program is set to open this file. It is at:" + Environment.NewLine + sViewFile, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Whether the document may be routed (it exists and is not obsolete) and the workflow in play
		/// on it, if any: its run (WF_RUN.WF_ID) as both workflow and routing id.
		/// </summary>
		public int HasDocWorkFlow(int iDocId, ref bool bAllowRouting, ref bool bHasWorkFlow, ref int iWfId, ref int iRoutingId, ref string sErrMsg)
		{
			try
			{
				object oStatus = LibData.Scalar(oTools, "SELECT DOC_STATUS FROM DOC_INFO WHERE IDOC_ID = @IDOC_ID", "@IDOC_ID", iDocId);
				bAllowRouting = oStatus != null && LibData.ToInt(oStatus) != 4;
				DataTable oDt = LibData.Query(oTools, "SELECT WF_ID FROM WF_RUN WHERE OBJECT_ID = @OBJECT_ID AND OBJECT_TYPE = 'DOC' AND STATUS = 0",
					"@OBJECT_ID", iDocId);
				bHasWorkFlow = oDt.Rows.Count > 0;
				iWfId = bHasWorkFlow ? LibData.ToInt(oDt.Rows[0]["WF_ID"]) : -1;
				iRoutingId = bHasWorkFlow ? iWfId : 0;
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>For a document with no workflow: the user picks a workflow team, its workflow starts on the document and is shown.</summary>
		public int ShowDocWorkFlow(int iDocId, int iWfId, bool bHasWorkFlow, int iProcessId, ref string sErrMsg)
		{
			try
			{
				Workflow.CommonSearch oSearch = new Workflow.CommonSearch(ref oTools);
				if (!bHasWorkFlow)
				{
					DataSet oDsTeam = new DataSet();
					bool bCreated = false;
					int iRet = oSearch.Get_WFTeam(ref oDsTeam, ref bCreated, ref sErrMsg, 0);
					if (iRet < 0)
						return -1;
					if (iRet == 0)
						return 1;
					new Workflow.cWorkFlow(ref oTools).StartRun(LibData.ToInt(oDsTeam.Tables[0].Rows[0]["WF_TEAM_ID"]), iDocId, "DOC");
				}
				return oSearch.ShowWorkFlow(Workflow.cWorkFlow.DefaultWorkflowTab.WorkFlow, iDocId, "DOC", ref sErrMsg);
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>The custom characteristics of the classes linked to a genealogy level (0 document, 1 task), values empty.</summary>
		public int GetCustomCharacteristics(ref DataSet oDsValues, string sGenoKey, int iObjectType, ref string sErrMsg)
		{
			try
			{
				oDsValues = new DataSet();
				oDsValues.Tables.Add(CustomProperties.Custom.Characteristics(oTools, iObjectType, LibData.ToInt(sGenoKey)));
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>Checks the values (CHAR_VALUE) of the characteristics: mandatory ones filled, types and list values right.</summary>
		public int ValidateCustomProperties(ref DataSet oDsValues, DataRow oRow, ref string sErrMsg)
		{
			try
			{
				return CustomProperties.Custom.Validate(oTools, oDsValues.Tables[0], "CHAR_VALUE", ref sErrMsg) ? 1 : 0;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}
	}
}
