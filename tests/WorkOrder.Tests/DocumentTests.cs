/*
 * Drives the order window's Documents, Correspondence, Reference and Line items tabs against the
 * database. Each test saves fresh orders and documents through the helpers, opens the window on
 * one tab, then calls its event handlers or private methods by reflection. Answering runs an
 * action with responders that answer, in order, the dialogs it shows. The tests expect its result
 * to be empty where the action goes through, and to hold one entry where the form refuses. Results
 * are checked in the grid rows, read from each view's underlying table, and by querying the tables
 * and the vault and working folders on disk.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Shared;
using Xunit;
using static WorkOrder.Tests.Ui;

namespace WorkOrder.Tests
{
	/// <summary>
	/// The Documents, Correspondence, Reference and Line items tabs of the main window, driven as the start opens
	/// it on a saved order: the tab is shown, the handlers run as the clicks would and each dialog is answered.
	/// File pickers are left out: the tests hand the method behind them the files they write.
	/// </summary>
	public class DocumentTests
	{
		#region Documents
		[Fact]
		public void AttachedFilesAreFiledInTheVaultAndListed()
		{
			// An empty SET text saves an order with nothing set but its new number.
			int iId = Insert("");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				// The files array is wrapped in an object array so that it reaches the method as
				// its single argument rather than being spread into params; 1 is the success
				// result.
				Assert.Equal(1, Call(oForm, "AddDocumentFiles", new object[] { new[] { NewFile("Plan.txt", "plan"), NewFile("Spec.pdf", "spec") } }));
				Assert.Equal(2, Convert.ToInt32(Query("SELECT COUNT(*) FROM ORDER_DOCUMENTS WHERE ORDER_ID = " + iId).Rows[0][0]));
				// DOC_NO is the file name without its extension, FILE_ICONS is the extension in
				// upper case, and the vault copy keeps the file's text.
				DataRow oRow = Row(Docs(oForm), "DOC_NO", "Plan");
				Assert.Equal(".TXT", oRow["FILE_ICONS"]);
				Assert.Equal("Project documents", oRow["PROJ_DOC_LINK"]);
				Assert.Equal("plan", File.ReadAllText(VaultFile(oRow["IDOC_ID"])));
			}
		}

		[Fact]
		public void ReferredDocumentsOfAnotherProjectAreAttached()
		{
			int iId = Insert(""), iOther = Insert("");
			int iDoc = Document(iOther, "Other");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				// The document is filed under the other order, then picked by IDOC_ID. It is
				// listed as referred and linked to this order exactly once.
				Assert.Empty(Answering(() => Click(oForm, "addReferedDocumentsToolStripMenuItem_Click"), oPick => PickList(oPick, "IDOC_ID", iDoc)));
				Assert.Equal("Referred documents", Row(Docs(oForm), "IDOC_ID", iDoc)["PROJ_DOC_LINK"]);
				Assert.Single(Query("SELECT * FROM ORDER_DOCUMENTS WHERE ORDER_ID = " + iId + " AND IDOC_ID = " + iDoc).Rows);
			}
		}

		[Fact]
		public void ViewOpensAReadOnlyCopyOfTheLatestVersion()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Viewed");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Focus(Docs(oForm), iDoc);
				Answering(() => Click(oForm, "cmnuView2_Click"), oMaybe => oMaybe.DialogResult = DialogResult.OK, null);
				string sCopy = Path.Combine(Path.GetTempPath(), "view", iDoc.ToString(), "Viewed.txt");
				Assert.Equal("Viewed", File.ReadAllText(sCopy));
				Assert.True(File.GetAttributes(sCopy).HasFlag(FileAttributes.ReadOnly));
			}
		}

		[Fact]
		public void OpenWithRunsTheChosenProgramOnTheDocument()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Opened");
			string sTarget = Path.Combine(Folder(), "opened.txt");
			// The script copies its first argument, the document's file, to sTarget. The chmod
			// call makes the script executable before the form runs it.
			string sScript = NewFile("copy.sh", "#!/bin/sh\ncp \"$1\" '" + sTarget + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x " + sScript).WaitForExit();
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Assert.Equal(1, Call(oForm, "OpenDocumentWith", iDoc, sScript));
				// The chosen program runs in its own process, so the test polls for its copy for
				// up to 50 × 100 ms, which is five seconds.
				for (int i = 0; i < 50 && !File.Exists(sTarget); i++)
					System.Threading.Thread.Sleep(100);
				Assert.Equal("Opened", File.ReadAllText(sTarget));
			}
		}

		[Fact]
		public void DetailsShowTheDocumentAndItsLatestVersion()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Detailed");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Focus(Docs(oForm), iDoc);
				DataTable oShown = null;
				// Shown reads the details window's table before the window is closed. Its
				// PROPERTY/VALUE rows give the file name and version 1.
				Assert.Empty(Answering(() => Click(oForm, "cmnuShowDetails2_Click"), oGrid => { oShown = Shown(oGrid); oGrid.Close(); }));
				Assert.Equal("Detailed.txt", oShown.Select("PROPERTY = 'FILE_NAME'")[0]["VALUE"]);
				Assert.Equal("1", oShown.Select("PROPERTY = 'VERSION_NO'")[0]["VALUE"]);
			}
		}

		[Fact]
		public void CheckOutCopiesToTheWorkingFolderAndCheckInFilesTheNextVersion()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Worked");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Focus(Docs(oForm), iDoc);
				// Check-out records the test user ADMIN in COUT_BY and swaps the row's icon to the
				// check-out icon. The working copy is placed under work/ADMIN in the base
				// directory.
				Assert.Empty(Answering(() => Click(oForm, "cmnuCheckOut2_Click"), Ok));
				Assert.Equal("ADMIN", Query("SELECT COUT_BY FROM DOC_INFO WHERE IDOC_ID = " + iDoc).Rows[0][0]);
				Assert.Equal(".CHECKOUTICON", Row(Docs(oForm), "IDOC_ID", iDoc)["FILE_ICONS"]);
				string sWork = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "work", "ADMIN", "Worked.txt");
				// Editing the working copy before check-in is what makes the vault's next version
				// hold "edited".
				File.WriteAllText(sWork, "edited");

				Focus(Docs(oForm), iDoc);
				Assert.Empty(Answering(() => Click(oForm, "cmnucheckIn2_Click")));
				// Check-in sets COUT_BY to an empty string rather than null, and the row's icon
				// goes back to the extension.
				Assert.Equal(string.Empty, Query("SELECT COUT_BY FROM DOC_INFO WHERE IDOC_ID = " + iDoc).Rows[0][0]);
				Assert.Equal("edited", File.ReadAllText(VaultFile(iDoc)));
				Assert.Equal(".TXT", Row(Docs(oForm), "IDOC_ID", iDoc)["FILE_ICONS"]);
			}
		}

		[Fact]
		public void ReplaceFilesTheNewFileAsTheNextVersion()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Replaced");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				// Replace takes the document id and a new file. The vault file of version 2 then
				// holds the new text, and the document is not left checked out.
				Assert.Equal(1, Call(oForm, "ReplaceDocument", iDoc, NewFile("New.txt", "new content")));
				Assert.Equal("new content", File.ReadAllText(VaultFile(iDoc)));
				Assert.Equal(2, Convert.ToInt32(Query("SELECT MAX(VERSION_NO) FROM DOC_FILE_VERSIONS V INNER JOIN DOC_INFO D ON D.FILE_ID = V.FILE_ID WHERE D.IDOC_ID = " + iDoc).Rows[0][0]));
				Assert.Equal(string.Empty, Query("SELECT COUT_BY FROM DOC_INFO WHERE IDOC_ID = " + iDoc).Rows[0][0]);
			}
		}

		[Fact]
		public void CopyOutCopiesTheLatestVersionToTheChosenFolder()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Copied");
			string sFolder = Folder();
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Focus(Docs(oForm), iDoc);
				// ChooseFolder answers the folder dialog, and the copy keeps the document's own
				// file name.
				Assert.Empty(Answering(() => Click(oForm, "cmnuCopy2_Click"), oDialog => ChooseFolder(oDialog, sFolder)));
				Assert.Equal("Copied", File.ReadAllText(Path.Combine(sFolder, "Copied.txt")));
			}
		}

		[Fact]
		public void DetachNeedsEditAndRemovesTheDocumentFromTheProject()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Detached");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Focus(Docs(oForm), iDoc);
				// Outside edit mode the detach is refused with one message. After btnEdit_Click
				// the same action is answered Yes and then Ok, and the link is gone.
				Assert.Single(Answering(() => Click(oForm, "cmnuRemove_Click")));
				Click(oForm, "btnEdit_Click");
				Focus(Docs(oForm), iDoc);
				Assert.Empty(Answering(() => Click(oForm, "cmnuRemove_Click"), Yes, Ok));
				Assert.Empty(Query("SELECT * FROM ORDER_DOCUMENTS WHERE IDOC_ID = " + iDoc).Rows);
				Assert.Equal(0, Docs(oForm).RowCount);
			}
		}

		[Fact]
		public void DetachOfADocumentCheckedOutByTheUserAsksAgain()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Mine");
			Exec("UPDATE DOC_INFO SET COUT_BY = 'ADMIN' WHERE IDOC_ID = " + iDoc);
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Click(oForm, "btnEdit_Click");
				Focus(Docs(oForm), iDoc);
				// A document checked out by this user takes a second Yes before the final Ok.
				Assert.Empty(Answering(() => Click(oForm, "cmnuRemove_Click"), Yes, Yes, Ok));
				Assert.Empty(Query("SELECT * FROM ORDER_DOCUMENTS WHERE IDOC_ID = " + iDoc).Rows);
			}
		}

		[Fact]
		public void StartWorkflowRunsThePickedTeamOnTheDocumentAndShowWorkflowShowsIt()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Routed");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Click(oForm, "btnEdit_Click");
				Focus(Docs(oForm), iDoc);
				// The team is picked by WF_TEAM_NAME and the window that follows is closed. One
				// WF_RUN row with OBJECT_TYPE DOC is then stored for the document.
				Assert.Empty(Answering(() => Click(oForm, "cmnuStartWorkflow2_Click"), oTeams => PickList(oTeams, "WF_TEAM_NAME", "Document Review"), Close));
				Assert.Single(Query("SELECT * FROM WF_RUN WHERE OBJECT_TYPE = 'DOC' AND OBJECT_ID = " + iDoc).Rows);

				Focus(Docs(oForm), iDoc);
				Assert.Empty(Answering(() => Click(oForm, "cmnuShowWorkflow2_Click"), Close));
				Focus(Docs(oForm), iDoc);
				// Starting a workflow again on a document that already has a run yields one
				// message.
				Assert.Single(Answering(() => Click(oForm, "cmnuStartWorkflow2_Click")));
			}
		}

		[Fact]
		public void UpdateDetailsSavesTheEditedTitleAndRevision()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Titled");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Focus(Docs(oForm), iDoc);
				// EditList types each column's value into the edit list's one row. The new title
				// also appears in the grid's DOC_DESCRIPTION column.
				Assert.Empty(Answering(() => Click(oForm, "tsmIUpdateDocDet_Click"), oEdit => EditList(oEdit, "DOC_TITLE", "General arrangement", "REV_NO_VALUE", "B")));
				DataRow oDoc = Query("SELECT DOC_TITLE, REV_NO_VALUE FROM DOC_INFO WHERE IDOC_ID = " + iDoc).Rows[0];
				Assert.Equal("General arrangement", oDoc["DOC_TITLE"]);
				Assert.Equal("B", oDoc["REV_NO_VALUE"]);
				Assert.Equal("General arrangement", Row(Docs(oForm), "IDOC_ID", iDoc)["DOC_DESCRIPTION"]);
			}
		}

		[Fact]
		public void ViewCommentsListsTheDocumentsComments()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Commented");
			// The comment row is written straight into DOC_COMMENTS, so it is the only row the
			// comments view lists.
			Exec("INSERT INTO DOC_COMMENTS (IDOC_ID, COMMENT_BY, COMMENT_ON, COMMENTS) VALUES (" + iDoc + ", 'JSMITH', NOW(), 'Check the nozzle loads')");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Focus(Docs(oForm), iDoc);
				DataTable oShown = null;
				Assert.Empty(Answering(() => Click(oForm, "tsmViewComments_Click"), oGrid => { oShown = Shown(oGrid); oGrid.Close(); }));
				Assert.Equal("Check the nozzle loads", oShown.Rows[0]["COMMENTS"]);
			}
		}

		[Fact]
		public void MenuOffersCheckInOnlyForTheUsersCheckedOutDocument()
		{
			int iId = Insert("");
			int iDoc = Document(iId, "Menu");
			using (frmOrder oForm = Open(iId, "tpDocuments"))
			{
				Focus(Docs(oForm), iDoc);
				// Calling the menu's Opening handler sets which items are enabled for the focused
				// row.
				Click(oForm, "cmnuOrder2_Opening", new System.ComponentModel.CancelEventArgs());
				Assert.True(Get<ToolStripMenuItem>(oForm, "cmnuCheckOut2").Enabled);
				Assert.False(Get<ToolStripMenuItem>(oForm, "cmnucheckIn2").Enabled);

				// After a check-out by the same user, the enabled states of check-out and check-in
				// swap.
				Answering(() => Click(oForm, "cmnuCheckOut2_Click"), Ok);
				Focus(Docs(oForm), iDoc);
				Click(oForm, "cmnuOrder2_Opening", new System.ComponentModel.CancelEventArgs());
				Assert.False(Get<ToolStripMenuItem>(oForm, "cmnuCheckOut2").Enabled);
				Assert.True(Get<ToolStripMenuItem>(oForm, "cmnucheckIn2").Enabled);
			}
		}
		#endregion

		#region Correspondence
		[Fact]
		public void MailsAndFilesAddedAsCorrespondenceCarryTheirHeaders()
		{
			// OUT_MAIL_ID is the order's own outgoing address. A mail sent from it gets
			// MAIL_DIRECTION 1, while a mail from any other sender gets 0.
			int iId = Insert("OUT_MAIL_ID = 'project@example.com', MAIL_GENO_KEY = 3");
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				// The last argument is the parent correspondence id, 0 here. The next test passes
				// a real parent and checks PARENT_CORR_ID.
				Assert.Equal(1, Call(oForm, "AddCorrespondenceFiles", new[] { Mail("Site visit", "client@example.com"), NewFile("Minutes.txt", "minutes"),
					Mail("Our reply", "project@example.com") }, 0));
				DataRow oMail = Row(Corr(oForm), "MAIL_SUBJECT", "Site visit");
				Assert.Contains("client@example.com", oMail["MAIL_FROM"].ToString());
				Assert.Equal(0, Convert.ToInt32(oMail["MAIL_DIRECTION"]));
				// With MAIL_GENO_KEY 3, the rows carry the same genealogy text that the mail
				// configuration dialog shows.
				Assert.Equal("Documents/Correspondence", oMail["GENEALOGY_STRING"]);
				Assert.Equal(1, Convert.ToInt32(Row(Corr(oForm), "MAIL_SUBJECT", "Our reply")["MAIL_DIRECTION"]));
				// A plain file takes its own file name as group caption and stays out of the
				// Documents grid.
				Assert.Equal("Minutes.txt", Row(Corr(oForm), "DOC_NO", "Minutes")["GROUP_CAPTION"]);
				Assert.Equal(0, Docs(oForm).RowCount);
			}
		}

		[Fact]
		public void ChildCorrespondenceJoinsTheGroupOfItsParent()
		{
			int iId = Insert("");
			int iParent = Correspondence(iId, "Enquiry");
			int iExisting = Document(Insert(""), "Drawing");
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				Assert.Equal(1, Call(oForm, "AddCorrespondenceFiles", new[] { Mail("Answer", "client@example.com") }, iParent));
				Focus(Corr(oForm), iParent);
				// With the parent focused, this menu attaches a picked document of another order
				// into the same group, giving it the parent's id and caption.
				Assert.Empty(Answering(() => Click(oForm, "exisitingFromWrenchToolStripMenuItem_Click"), oPick => PickList(oPick, "IDOC_ID", iExisting)));
				DataRow oChild = Row(Corr(oForm), "MAIL_SUBJECT", "Answer");
				Assert.Equal(iParent, Convert.ToInt32(oChild["PARENT_CORR_ID"]));
				Assert.Equal("Enquiry", oChild["GROUP_CAPTION"]);
				Assert.Equal(iParent, Convert.ToInt32(Row(Corr(oForm), "IDOC_ID", iExisting)["PARENT_CORR_ID"]));
				Assert.Equal("Enquiry", Row(Corr(oForm), "IDOC_ID", iExisting)["GROUP_CAPTION"]);
			}
		}

		[Fact]
		public void ExistingCorrespondenceOfAnotherProjectIsReferred()
		{
			int iId = Insert("");
			int iOther = Correspondence(Insert(""), "Shared letter");
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				// Referring adds an ORDER_DOCUMENTS link for this order and lists the item under
				// its subject.
				Assert.Empty(Answering(() => Click(oForm, "referExistingCorrespondenceToolStripMenuItem_Click"), oPick => PickList(oPick, "IDOC_ID", iOther)));
				Assert.Single(Query("SELECT * FROM ORDER_DOCUMENTS WHERE ORDER_ID = " + iId + " AND IDOC_ID = " + iOther).Rows);
				Assert.Equal("Shared letter", Row(Corr(oForm), "IDOC_ID", iOther)["MAIL_SUBJECT"]);
			}
		}

		[Fact]
		public void DroppedMailsBecomeCorrespondence()
		{
			int iId = Insert("");
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				// The drag data holds the mail file in the FileDrop format. DragEnter is expected
				// to set Copy, and DragDrop then receives the same arguments.
				DataObject oData = new DataObject(DataFormats.FileDrop, new[] { Mail("Dropped", "client@example.com") });
				DragEventArgs e = new DragEventArgs(oData, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
				Click(oForm, "lblDropBox_DragEnter", e);
				Assert.Equal(DragDropEffects.Copy, e.Effect);
				Assert.Empty(Answering(() => Click(oForm, "lblDropBox_DragDrop", e)));
				Assert.Equal("Dropped", Corr(oForm).GetDataRow(0)["MAIL_SUBJECT"]);
			}
		}

		[Fact]
		public void CorrespondenceIsViewedCheckedOutAndInAndItsDetailsShown()
		{
			int iId = Insert("");
			int iCorr = Correspondence(iId, "Letter");
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				Focus(Corr(oForm), iCorr);
				// View, details, check-out and check-in follow the same flow as on the Documents
				// tab, here through the Correspondence tab's menu.
				Answering(() => Click(oForm, "tsmView3_Click"), oMaybe => oMaybe.DialogResult = DialogResult.OK, null);
				Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "view", iCorr.ToString(), "Letter.txt")));

				DataTable oShown = null;
				Assert.Empty(Answering(() => Click(oForm, "tsmShow3_Click"), oGrid => { oShown = Shown(oGrid); oGrid.Close(); }));
				Assert.Equal("Letter", oShown.Select("PROPERTY = 'DOC_NO'")[0]["VALUE"]);

				Assert.Empty(Answering(() => Click(oForm, "tsmCheckOut3_Click"), Ok));
				Assert.Equal("ADMIN", Query("SELECT COUT_BY FROM DOC_INFO WHERE IDOC_ID = " + iCorr).Rows[0][0]);
				Focus(Corr(oForm), iCorr);
				Assert.Empty(Answering(() => Click(oForm, "tsmCheckIn3_Click")));
				Assert.Equal(string.Empty, Query("SELECT COUT_BY FROM DOC_INFO WHERE IDOC_ID = " + iCorr).Rows[0][0]);
			}
		}

		[Fact]
		public void CorrespondenceIsCopiedToTheChosenFolder()
		{
			int iId = Insert("");
			int iCorr = Correspondence(iId, "Copied letter");
			string sFolder = Folder();
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				Focus(Corr(oForm), iCorr);
				Assert.Empty(Answering(() => Click(oForm, "tsmCopy3_Click"), oDialog => ChooseFolder(oDialog, sFolder)));
				Assert.Equal("Copied letter", File.ReadAllText(Path.Combine(sFolder, "Copied letter.txt")));
			}
		}

		[Fact]
		public void DetachRemovesTheCorrespondenceFromTheProject()
		{
			int iId = Insert("");
			int iCorr = Correspondence(iId, "Detached letter");
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				Focus(Corr(oForm), iCorr);
				// Detaching correspondence needs only a Yes answer, with no switch to edit mode
				// first.
				Assert.Empty(Answering(() => Click(oForm, "tsmDetach3_Click"), Yes));
				Assert.Empty(Query("SELECT * FROM ORDER_DOCUMENTS WHERE IDOC_ID = " + iCorr).Rows);
				Assert.Equal(0, Corr(oForm).RowCount);
			}
		}

		[Fact]
		public void WorkflowIsAssignedToCorrespondenceAndShown()
		{
			int iId = Insert("");
			int iCorr = Correspondence(iId, "Routed letter");
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				Focus(Corr(oForm), iCorr);
				// The run is stored under OBJECT_TYPE DOC with the correspondence's document id,
				// as it is for documents.
				Assert.Empty(Answering(() => Click(oForm, "tsmAssignWF_Click"), oTeams => PickList(oTeams, "WF_TEAM_NAME", "Document Review"), Close));
				Assert.Single(Query("SELECT * FROM WF_RUN WHERE OBJECT_TYPE = 'DOC' AND OBJECT_ID = " + iCorr).Rows);
				Assert.Empty(Answering(() => Click(oForm, "tsmShowWF_Click"), Close));
			}
		}

		[Fact]
		public void UpdateNotificationAndGroupHeaderAreSaved()
		{
			int iId = Insert("");
			int iCorr = Correspondence(iId, "Letter one"), iSecond = Correspondence(iId, "Letter two");
			// Both items share the caption Thread, so editing the group header of one renames the
			// caption for both.
			Exec("UPDATE DOC_CORRESPONDENCE SET GROUP_CAPTION = 'Thread' WHERE IDOC_ID IN (" + iCorr + ", " + iSecond + ")");
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				Focus(Corr(oForm), iCorr);
				// Each menu opens an edit list. The subject and direction, the expected reply date
				// and the group caption are typed in turn and saved.
				Assert.Empty(Answering(() => Click(oForm, "tsmUpdate_Click"), oEdit => EditList(oEdit, "MAIL_SUBJECT", "Letter 1", "MAIL_DIRECTION", "1")));
				Focus(Corr(oForm), iCorr);
				Assert.Empty(Answering(() => Click(oForm, "tsmSetNotification_Click"), oEdit => EditList(oEdit, "EXPECTED_REPLY_RECEIPT_DATE", new DateTime(2030, 5, 1))));
				Focus(Corr(oForm), iCorr);
				Assert.Empty(Answering(() => Click(oForm, "tsmEditGroupHeader_Click"), oEdit => EditList(oEdit, "GROUP_CAPTION", "Contract")));

				DataRow oRow = Row(Corr(oForm), "IDOC_ID", iCorr);
				Assert.Equal("Letter 1", oRow["MAIL_SUBJECT"]);
				Assert.Equal(1, Convert.ToInt32(oRow["MAIL_DIRECTION"]));
				Assert.Equal(new DateTime(2030, 5, 1), Convert.ToDateTime(oRow["EXPECTED_REPLY_RECEIPT_DATE"]).Date);
				Assert.Equal(2, Query("SELECT * FROM DOC_CORRESPONDENCE WHERE GROUP_CAPTION = 'Contract' AND IDOC_ID IN (" + iCorr + ", " + iSecond + ")").Rows.Count);
			}
		}

		[Fact]
		public void ConfigureMailSavesTheMailboxOfTheProject()
		{
			int iId = Insert("MAIL_GENO_KEY = 3");
			// The address includes the order id, so it differs from one order to the next.
			string sAddress = "cfg" + iId + "@example.com";
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnConfigMail_Click"), oConfig =>
				{
					Assert.Equal("Documents/Correspondence", Get<TextBox>(oConfig, "txtGenealogy").Text);
					Get<TextBox>(oConfig, "txtInComMailID").Text = sAddress;
					Get<TextBox>(oConfig, "txtOutMailID").Text = "out@example.com";
					Get<TextBox>(oConfig, "txtPassword").Text = "secret";
					Get<CheckBox>(oConfig, "chkDeleteServerCopy").Checked = true;
					// The OK handler is queued with BeginInvoke, so it runs on the dialog's
					// message loop after this responder returns. Ok then answers the message that
					// follows.
					oConfig.BeginInvoke((Action)(() => Click(oConfig, "btnOK_Click")));
				}, Ok));
				DataRow oOrder = Query("SELECT * FROM ORDER_MASTER WHERE ORDER_ID = " + iId).Rows[0];
				Assert.Equal(sAddress, oOrder["MAIL_ID"]);
				Assert.Equal("out@example.com", oOrder["OUT_MAIL_ID"]);
				Assert.Equal(1, Convert.ToInt32(oOrder["DELETE_MAILS"]));
				string sPassword = string.Empty, sErr = string.Empty;
				// The password is stored encrypted, and decrypting the saved value gives the typed
				// text back.
				Shared.Cryptography.Decrypt_String(oOrder["MAIL_PASSWORD"].ToString(), ref sPassword, ref sErr);
				Assert.Equal("secret", sPassword);

				// Opened again, the dialog shows what was saved.
				Assert.Empty(Answering(() => Click(oForm, "btnConfigMail_Click"), oConfig =>
				{
					Assert.Equal(sAddress, Get<TextBox>(oConfig, "txtInComMailID").Text);
					Assert.Equal("secret", Get<TextBox>(oConfig, "txtPassword").Text);
					oConfig.Close();
				}));
			}
		}

		[Fact]
		public void FetchReadsTheIncomingMailboxIntoCorrespondence()
		{
			// A random suffix gives each run a mailbox folder of its own.
			string sAddress = "fetch" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
			string sPassword = string.Empty, sErr = string.Empty;
			Shared.Cryptography.Encrypt_String("secret", ref sPassword, ref sErr);
			int iId = Insert("MAIL_ID = '" + sAddress + "', MAIL_PASSWORD = '" + sPassword + "', DELETE_MAILS = 1, MAIL_GENO_KEY = 3");
			// The mailbox is a folder named by the address, under the folder named in the
			// MailServer setting. Its .password file holds the password the fetch is checked
			// against, and each .eml file is one mail.
			string sMailbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["MailServer"], sAddress);
			Directory.CreateDirectory(sMailbox);
			File.WriteAllText(Path.Combine(sMailbox, ".password"), "secret");
			File.Copy(Mail("Inspection report", "inspector@example.com"), Path.Combine(sMailbox, "1.eml"));
			File.Copy(Mail("Invoice", "accounts@example.com"), Path.Combine(sMailbox, "2.eml"));
			using (frmOrder oForm = Open(iId, "tpCorrespondence"))
			{
				Assert.Empty(Answering(() => Click(oForm, "btnFetchMails_Click")));
				Assert.Contains("inspector@example.com", Row(Corr(oForm), "MAIL_SUBJECT", "Inspection report")["MAIL_FROM"].ToString());
				// The invoice mail carries an attachment, because Mail adds one for senders
				// starting with accounts.
				Assert.Equal(1, Convert.ToInt32(Row(Corr(oForm), "MAIL_SUBJECT", "Invoice")["HAS_ATTACHMENT"]));
				// With DELETE_MAILS 1, the fetched files are removed from the mailbox.
				Assert.Empty(Directory.GetFiles(sMailbox, "*.eml"));

				// A wrong password is refused by the server and nothing is fetched.
				File.WriteAllText(Path.Combine(sMailbox, ".password"), "changed");
				File.Copy(Mail("Late", "client@example.com"), Path.Combine(sMailbox, "3.eml"));
				Assert.Single(Answering(() => Click(oForm, "btnFetchMails_Click")));
				Assert.Equal(2, Corr(oForm).RowCount);
			}
		}
		#endregion

		#region Reference
		[Fact]
		public void ReferencesAreAddedRemovedAndOpened()
		{
			int iId = Insert(""), iRef = Insert(""), iReferring = Insert("");
			// iReferring refers to iId, so iId's window lists it in xtlRefO among the orders
			// referring to it.
			Exec("INSERT INTO ORDER_REF (ORDER_ID, REF_ORDER_ID) VALUES (" + iReferring + ", " + iId + ")");
			string sRefNo = Query("SELECT ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID = " + iRef).Rows[0][0].ToString();
			using (frmOrder oForm = Open(iId, "tpReference"))
			{
				// PickRow selects the other order by its number, and xtlRO then shows it as its
				// first node.
				Assert.Empty(Answering(() => Click(oForm, "btnAdd_Click"), oPick => PickRow(oPick, "ORDER_NO", sRefNo)));
				Assert.Single(Query("SELECT * FROM ORDER_REF WHERE ORDER_ID = " + iId + " AND REF_ORDER_ID = " + iRef).Rows);
				TreeList xtlRO = Get<TreeList>(oForm, "xtlRO");
				Assert.Equal(sRefNo, xtlRO.Nodes.FirstNode["ORDER_NO"]);

				xtlRO.SetFocusedNode(xtlRO.Nodes.FirstNode);
				Click(oForm, "btnGoto_Click");
				// Go-to opens another order window. Window finds that window by its iSharedOrderId
				// and disposes it.
				Assert.Equal(iRef, Get<int>(Window(iRef), "iSharedOrderId"));
				TreeList xtlRefO = Get<TreeList>(oForm, "xtlRefO");
				xtlRefO.SetFocusedNode(xtlRefO.Nodes.FirstNode);
				Click(oForm, "btnGotoNew_Click");
				Assert.Equal(iReferring, Get<int>(Window(iReferring), "iSharedOrderId"));

				xtlRO.SetFocusedNode(xtlRO.Nodes.FirstNode);
				// Deleting the focused reference removes both its ORDER_REF row and its node.
				Assert.Empty(Answering(() => Click(oForm, "btnDelete_Click")));
				Assert.Empty(Query("SELECT * FROM ORDER_REF WHERE ORDER_ID = " + iId).Rows);
				Assert.Equal(0, xtlRO.Nodes.Count);
			}
		}

		[Fact]
		public void LineItemsOfAReferencedEnquiryAreAdded()
		{
			int iId = Insert(""), iEnquiry = Insert("");
			Exec("INSERT INTO ORDER_REF (ORDER_ID, REF_ORDER_ID) VALUES (" + iId + ", " + iEnquiry + ")");
			Exec("INSERT INTO ORDER_LINE_ITEMS (ORDER_ID, OBJECT_ID, OBJECT_TYPE, SL_NO, QUANTITY) VALUES (" + iEnquiry + ", 1, 2, 1, 4), (" + iEnquiry + ", 2, 2, 2, 1)");
			using (frmOrder oForm = Open(iId, "tpReference"))
			{
				TreeList xtlRO = Get<TreeList>(oForm, "xtlRO");
				xtlRO.SetFocusedNode(xtlRO.Nodes.FirstNode);
				// The second click adds nothing new. The enquiry's two items appear once, keeping
				// quantity 4 and serial numbers 1 and 2.
				Assert.Empty(Answering(() => Click(oForm, "btnAddlineitems_Click"), Ok));
				Assert.Empty(Answering(() => Click(oForm, "btnAddlineitems_Click"), Ok));
				DataTable oItems = Query("SELECT OBJECT_ID, QUANTITY, SL_NO FROM ORDER_LINE_ITEMS WHERE ORDER_ID = " + iId + " ORDER BY SL_NO");
				Assert.Equal(2, oItems.Rows.Count);
				Assert.Equal(4m, Convert.ToDecimal(oItems.Rows[0]["QUANTITY"]));
				Assert.Equal(2, Convert.ToInt32(oItems.Rows[1]["SL_NO"]));
			}
		}
		#endregion

		#region Line items
		[Fact]
		public void LineItemIsAddedEditedAndRemoved()
		{
			int iId = Insert("");
			using (frmOrder oForm = Open(iId, "tpLineItems"))
			{
				Assert.Empty(Answering(() => Click(oForm, "ntnAdd_Click"), oSearch =>
				{
					DataGridView dgvParts = Get<DataGridView>(oSearch, "dgvParts");
					// The part grid's current cell is set on the P-100 row before Pick. The item
					// is then numbered 1 and shown as a Part.
					dgvParts.CurrentCell = dgvParts.Rows.Cast<DataGridViewRow>().First(r => r.Cells["PART_NO"].Value.ToString() == "P-100").Cells["PART_NO"];
					Call(oSearch, "Pick");
				}));
				DataRow oItem = Items(oForm).GetDataRow(0);
				Assert.Equal("P-100", oItem["PART_NO"]);
				Assert.Equal("Part", oItem["OBJECT"]);
				Assert.Equal(1, Convert.ToInt32(oItem["SL_NO"]));

				Items(oForm).FocusedRowHandle = 0;
				// Properties saves the quantity and customer part number of the focused item to
				// ORDER_LINE_ITEMS.
				Assert.Empty(Answering(() => Click(oForm, "btnProperties_Click"), oEdit => EditList(oEdit, "QUANTITY", "3", "CUSTOMER_PART_NUMBER", "C-9")));
				DataRow oSaved = Query("SELECT * FROM ORDER_LINE_ITEMS WHERE ORDER_ID = " + iId).Rows[0];
				Assert.Equal(3m, Convert.ToDecimal(oSaved["QUANTITY"]));
				Assert.Equal("C-9", oSaved["CUSTOMER_PART_NUMBER"]);

				Items(oForm).FocusedRowHandle = 0;
				DataTable oShown = null;
				Assert.Empty(Answering(() => Click(oForm, "tsmiopen_Click"), oGrid => { oShown = Shown(oGrid); oGrid.Close(); }));
				Assert.Equal("Centrifugal pump", oShown.Select("PROPERTY = 'PART_DESC'")[0]["VALUE"]);

				Items(oForm).FocusedRowHandle = 0;
				Assert.Empty(Answering(() => Click(oForm, "btnRemove_Click"), Yes));
				Assert.Empty(Query("SELECT * FROM ORDER_LINE_ITEMS WHERE ORDER_ID = " + iId).Rows);
				Assert.Equal(0, Items(oForm).RowCount);
			}
		}

		[Fact]
		public void LineItemsAreAcceptedAndRegretted()
		{
			int iId = Insert("");
			// Three items with serial numbers 1, 2 and 3, all starting at status 0.
			Exec("INSERT INTO ORDER_LINE_ITEMS (ORDER_ID, OBJECT_ID, OBJECT_TYPE, SL_NO) VALUES (" + iId + ", 1, 2, 1), (" + iId + ", 2, 2, 2), (" + iId + ", 1, 2, 3)");
			using (frmOrder oForm = Open(iId, "tpLineItems"))
			{
				Focus(Items(oForm), "SL_NO", 1);
				Click(oForm, "cmnuAccept_Click");
				Focus(Items(oForm), "SL_NO", 2);
				Click(oForm, "cmnuiregret_Click");
				DataTable oItems = Query("SELECT SL_NO, LINE_ITEM_STATUS, RESPONSE_DATE, COMPLETED_BY FROM ORDER_LINE_ITEMS WHERE ORDER_ID = " + iId + " ORDER BY SL_NO");
				// Accept sets status 1 and a response date, regret sets status 2 with the user in
				// COMPLETED_BY, and the third item stays at 0.
				Assert.Equal(new[] { 1, 2, 0 }, oItems.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["LINE_ITEM_STATUS"])));
				Assert.NotEqual(DBNull.Value, oItems.Rows[0]["RESPONSE_DATE"]);
				Assert.Equal("ADMIN", oItems.Rows[1]["COMPLETED_BY"]);

				// Accept all moves the untouched item to 1 and leaves the regretted item at 2,
				// both in the table and in the grid.
				Click(oForm, "cmnuiacceptAll_Click");
				Assert.Equal(new[] { 1, 2, 1 }, Query("SELECT LINE_ITEM_STATUS FROM ORDER_LINE_ITEMS WHERE ORDER_ID = " + iId + " ORDER BY SL_NO").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
				Assert.Equal(1, Convert.ToInt32(Row(Items(oForm), "SL_NO", 3)["LINE_ITEM_STATUS"]));
			}
		}

		[Fact]
		public void DocumentsAreAttachedToADesignDrivenPartsLineItemOnly()
		{
			int iId = Insert("");
			Exec("INSERT INTO ORDER_LINE_ITEMS (ORDER_ID, OBJECT_ID, OBJECT_TYPE, SL_NO) VALUES (" + iId + ", 1, 2, 1), (" + iId + ", 2, 2, 2)");
			int iExisting = Document(Insert(""), "Datasheet");
			using (frmOrder oForm = Open(iId, "tpLineItems"))
			{
				Focus(Items(oForm), "SL_NO", 1);
				// A new file and a picked existing document both attach to item 1. Each is also
				// linked to part 1 as added with the line item, and the row's DOC_ATTACH becomes
				// 1.
				Assert.Equal(1, Call(oForm, "AddLineItemDocuments", new[] { NewFile("Pump.dwg", "pump") }, null));
				Focus(Items(oForm), "SL_NO", 1);
				Assert.Empty(Answering(() => Click(oForm, "cmnuexistingDocument_Click"), oPick => PickList(oPick, "IDOC_ID", iExisting)));
				int iItem = Convert.ToInt32(Row(Items(oForm), "SL_NO", 1)["ORD_LINE_ITEM_ID"]);
				Assert.Equal(2, Query("SELECT * FROM ORDER_LINE_ITEM_DOCS WHERE ORD_LINE_ITEM_ID = " + iItem).Rows.Count);
				Assert.Equal(2, Query("SELECT * FROM PART_DOCUMENTS WHERE PART_ID = 1 AND LINKED_REFERED_DESC = 'Added As Line Item' AND IDOC_ID IN (SELECT IDOC_ID FROM ORDER_LINE_ITEM_DOCS WHERE ORD_LINE_ITEM_ID = " + iItem + ")").Rows.Count);
				Assert.Equal(1, Convert.ToInt32(Row(Items(oForm), "SL_NO", 1)["DOC_ATTACH"]));

				Focus(Items(oForm), "SL_NO", 2);
				// Item 2 takes no documents: the call returns 0 and shows one message.
				Assert.Single(Answering(() => Assert.Equal(0, Call(oForm, "AddLineItemDocuments", new[] { NewFile("Valve.dwg", "valve") }, null))));
			}
		}

		[Fact]
		public void ViewBomShowsTheBomOfABomLineItem()
		{
			int iId = Insert("");
			// Category 7 is deleted first, so the insert succeeds even when that row is already
			// there.
			Exec("DELETE FROM BOM_CATEGORY_MSTR WHERE BOM_CATEGORY_ID = 7");
			Exec("INSERT INTO BOM_CATEGORY_MSTR (BOM_CATEGORY_ID, BOM_CATEGORY_DESC, GENO_KEY) VALUES (7, 'Piping', 1)");
			Exec("INSERT INTO BOM_HDR (BOM_CATEGORY_ID, PART_ID) VALUES (7, 1)");
			int iBom = Convert.ToInt32(Query("SELECT MAX(BOM_ID) FROM BOM_HDR").Rows[0][0]);
			// OBJECT_TYPE 0 with the new BOM id makes a BOM line item, which the grid shows with
			// the part of the BOM's header.
			Exec("INSERT INTO ORDER_LINE_ITEMS (ORDER_ID, OBJECT_ID, OBJECT_TYPE, SL_NO) VALUES (" + iId + ", " + iBom + ", 0, 1)");
			using (frmOrder oForm = Open(iId, "tpLineItems"))
			{
				Assert.Equal("BOM", Items(oForm).GetDataRow(0)["OBJECT"]);
				Assert.Equal("P-100", Items(oForm).GetDataRow(0)["PART_NO"]);
				Items(oForm).FocusedRowHandle = 0;
				string sCaption = null;
				Assert.Empty(Answering(() => Click(oForm, "tsmViewBom_Click"), oBom => { sCaption = oBom.Text; oBom.Close(); }));
				// The BOM window's caption holds the BOM id.
				Assert.Contains(iBom.ToString(), sCaption);
			}
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Responders for Answering. Ok and Yes set the dialog result, which ends a modal dialog,
		/// while Close closes the window directly.
		/// </summary>
		private static readonly Action<Form> Ok = oDialog => oDialog.DialogResult = DialogResult.OK;
		private static readonly Action<Form> Yes = oDialog => oDialog.DialogResult = DialogResult.Yes;
		private static readonly Action<Form> Close = oDialog => oDialog.Close();

		/// <summary>The other order window open on the order (opened by a go-to), closed after it is read.</summary>
		private static frmOrder Window(int iId)
		{
			// If several matching windows are open, Last takes the one opened most recently. The
			// form is disposed before it is returned, and its fields are still read afterwards.
			frmOrder oWindow = Application.OpenForms.OfType<frmOrder>().Last(o => Get<int>(o, "iSharedOrderId") == iId);
			oWindow.Dispose();
			return oWindow;
		}

		/// <summary>
		/// The three grid views are read from the form's private fields by name.
		/// </summary>
		private static GridView Docs(frmOrder oForm) { return Get<GridView>(oForm, "gridView"); }
		private static GridView Corr(frmOrder oForm) { return Get<GridView>(oForm, "gvCorrespondence"); }
		private static GridView Items(frmOrder oForm) { return Get<GridView>(oForm, "gridView8"); }

		private static DataRow Row(GridView gvView, string sColumn, object oValue)
		{
			// Searches the view's underlying table rather than its visible rows, comparing values
			// as strings so an int id matches any numeric column. Single throws when no row, or
			// more than one, matches.
			return ((DataView)gvView.DataSource).Table.Rows.Cast<DataRow>().Single(r => r[sColumn].ToString() == oValue.ToString());
		}

		/// <summary>Focuses (and so selects) the grid row whose column holds the value.</summary>
		private static void Focus(GridView gvView, string sColumn, object oValue)
		{
			// When several rows match, the last one ends up focused; with no match the focus stays
			// where it was. DoEvents lets the focus and selection events run.
			for (int i = 0; i < gvView.RowCount; i++)
				if (gvView.GetDataRow(i)[sColumn].ToString() == oValue.ToString())
					gvView.FocusedRowHandle = i;
			Application.DoEvents();
		}

		private static void Focus(GridView gvView, int iDocId) { Focus(gvView, "IDOC_ID", iDocId); }

		/// <summary>Selects the row of a pick list whose column holds the value, and confirms.</summary>
		private static void PickList(Form oDialog, string sColumn, object oValue)
		{
			DataGridView dgvRows = Get<DataGridView>(oDialog, "dgvRows");
			// Every non-matching row is deselected, so only matching rows are selected when Accept
			// runs.
			foreach (DataGridViewRow oRow in dgvRows.Rows)
				oRow.Selected = oRow.Cells[sColumn].Value.ToString() == oValue.ToString();
			Call(oDialog, "Accept");
		}

		/// <summary>Types the values (column, value, ...) into the pick list's one row, and presses OK with the row still current.</summary>
		private static void EditList(Form oDialog, params object[] aoValues)
		{
			DataGridView dgvRows = Get<DataGridView>(oDialog, "dgvRows");
			// Values come in (column, value) pairs and go into row 0. An odd count indexes past
			// the array's end.
			for (int i = 0; i < aoValues.Length; i += 2)
				TypeIntoCell(dgvRows, 0, (string)aoValues[i], aoValues[i + 1]);
			PressOk(oDialog);
		}

		/// <summary>Answers a folder dialog (the window of a FolderBrowserDialog) with the folder.</summary>
		private static void ChooseFolder(Form oDialog, string sFolder)
		{
			// The FolderBrowserDialog is read from the dialog window's owner field, and its path
			// is set before the OK result closes the window.
			Get<FolderBrowserDialog>(oDialog, "owner").SelectedPath = sFolder;
			oDialog.DialogResult = DialogResult.OK;
		}

		private static object Call(object oForm, string sMethod, params object[] aoArgs)
		{
			// Picks the first non-public instance method with that name and argument count. Any
			// exception it throws arrives wrapped in a TargetInvocationException.
			MethodInfo oMethod = oForm.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).First(m => m.Name == sMethod && m.GetParameters().Length == aoArgs.Length);
			return oMethod.Invoke(oForm, aoArgs);
		}

		private static string Folder()
		{
			// A new GUID-named folder for each call keeps files of the same name apart.
			string sFolder = Path.Combine(Path.GetTempPath(), "doctests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(sFolder);
			return sFolder;
		}

		private static string NewFile(string sName, string sText)
		{
			string sFile = Path.Combine(Folder(), sName);
			File.WriteAllText(sFile, sText);
			return sFile;
		}

		/// <summary>A mail file; one from accounts@ carries an attachment.</summary>
		private static string Mail(string sSubject, string sFrom)
		{
			MimeKit.MimeMessage oMail = new MimeKit.MimeMessage();
			oMail.From.Add(MimeKit.MailboxAddress.Parse(sFrom));
			oMail.To.Add(MimeKit.MailboxAddress.Parse("project@example.com"));
			oMail.Subject = sSubject;
			MimeKit.BodyBuilder oBody = new MimeKit.BodyBuilder { TextBody = "About " + sSubject };
			// Only senders starting with accounts get an attachment, named invoice.txt.
			if (sFrom.StartsWith("accounts"))
				oBody.Attachments.Add("invoice.txt", System.Text.Encoding.UTF8.GetBytes("due"));
			oMail.Body = oBody.ToMessageBody();
			string sFile = Path.Combine(Folder(), sSubject + ".eml");
			// The file is named after the subject, so the subject must be a valid file name.
			oMail.WriteTo(sFile);
			return sFile;
		}

		/// <summary>The vault file of the document's latest version.</summary>
		private static string VaultFile(object oDocId)
		{
			// The path is built from the base directory, then vault, FILE_ID, VERSION_NO and the
			// file name, all taken from the highest version row.
			DataRow oRow = Query("SELECT V.FILE_ID, V.VERSION_NO, V.FILE_NAME FROM DOC_FILE_VERSIONS V INNER JOIN DOC_INFO D ON D.FILE_ID = V.FILE_ID WHERE D.IDOC_ID = " + oDocId
				+ " ORDER BY V.VERSION_NO DESC").Rows[0];
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vault", oRow["FILE_ID"].ToString(), oRow["VERSION_NO"].ToString(), oRow["FILE_NAME"].ToString());
		}

		/// <summary>A document of the order (a text file holding its number), filed and attached.</summary>
		private static int Document(int iOrderId, string sNo)
		{
			Tools oTools = oDb;
			DataSet oDs = null;
			string sErr = string.Empty;
			// AddDocuments files the text file, returns 1 on success and fills oDs, whose first
			// table's first row holds the new IDOC_ID. The ORDER_DOCUMENTS link is then written
			// directly.
			Assert.Equal(1, new Document.DocumentTools(ref oTools).AddDocuments(new[] { NewFile(sNo + ".txt", sNo) }, iOrderId, ref oDs, ref sErr));
			int iDoc = Convert.ToInt32(oDs.Tables[0].Rows[0]["IDOC_ID"]);
			Exec("INSERT INTO ORDER_DOCUMENTS (ORDER_ID, IDOC_ID) VALUES (" + iOrderId + ", " + iDoc + ")");
			return iDoc;
		}

		private static int Correspondence(int iOrderId, string sNo)
		{
			int iDoc = Document(iOrderId, sNo);
			// The document number serves as both the group caption and the subject of the
			// correspondence row.
			Exec("INSERT INTO DOC_CORRESPONDENCE (IDOC_ID, GROUP_CAPTION, MAIL_SUBJECT) VALUES (" + iDoc + ", '" + sNo + "', '" + sNo + "')");
			return iDoc;
		}

		/// <summary>A saved order with a new number and the columns set as given; returns its id.</summary>
		private static int Insert(string sSet)
		{
			return Ui.Insert(NewNumber("D"), sSet);
		}
		#endregion Helpers
	}
}
