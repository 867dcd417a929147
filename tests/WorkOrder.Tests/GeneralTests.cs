/*
 * UI tests that start frmOrder through Program.StartForm with no arguments, load an order by
 * typing its number and pressing Enter, and then call its handlers by name through the Ui helpers.
 * The order of calls follows the form: btnEdit_Click before any change and btnSave_Click to write,
 * with the results checked by SQL on ORDER_MASTER and related tables. Each test inserts its own
 * order under a fresh number from NewNumber, and the callbacks passed to Answering act on the
 * windows the called handler opens. The time-log form is started with "--timelog" and an order
 * number instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Shared;
using Xunit;
using static WorkOrder.Tests.Ui;

namespace WorkOrder.Tests
{
	/// <summary>
	/// The General tab, personal folders, the drive and custom properties of the main window, driven as
	/// the start opens it (an order opened by its number); and the time-log form as the start opens it.
	/// Windows of other test classes would take the dialogs' turns: run alone.
	/// </summary>
	[Collection("Screens")]
	public class GeneralTests
	{
		/// <summary>
		/// Picks "Site six-day week" and "Alphabetic" in their dialogs, sets four numeric boxes and
		/// two check boxes, then saves. Both stored ids must be 2, the numbers are kept as given,
		/// the checks are stored as 1, and after the delete and clear buttons plus a second save
		/// both ids are NULL.
		/// </summary>
		[Fact]
		public void GeneralSettingsAreSavedWithTheOrderAndShownAgain()
		{
			string sNo = NewNumber("G");
			// Starting both ids at 1 makes the picks a change to 2.
			Insert(sNo, "CALENDAR_ID = 1, DOC_REV_SERIES_ID = 1");
			using (frmOrder oForm = Open(sNo))
			{
				Click(oForm, "btnEdit_Click");
				Assert.Empty(Answering(() => Click(oForm, "btnProjectCalendarBrowse_Click"), oDialog => PickRow(oDialog, "CALENDAR_NAME", "Site six-day week")));
				Assert.Empty(Answering(() => Click(oForm, "btnSelectRevSeries_Click"), oDialog => PickRow(oDialog, "REV_SERIES_NAME", "Alphabetic")));
				// The precision set here must also give nUpPercetageCompletion 3 decimal places
				// before any save.
				Get<NumericUpDown>(oForm, "nudDecimalPercentage").Value = 3;
				Get<NumericUpDown>(oForm, "nudManHourRate").Value = 12.5m;
				Get<NumericUpDown>(oForm, "nudAgeingDays").Value = 7;
				// 40.125 must survive both in DECIMAL_PRECISION's neighbour column and in the
				// box's own text after the save.
				Get<NumericUpDown>(oForm, "nudPercentageWork").Value = 40.125m;
				Get<CheckBox>(oForm, "chkAllowDuplicateFileName").Checked = true;
				Get<CheckBox>(oForm, "chkCompTskOnWFComp").Checked = true;
				Assert.Equal(3, Get<NumericUpDown>(oForm, "nUpPercetageCompletion").DecimalPlaces);
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));

				DataRow oRow = Order(sNo);
				Assert.Equal(2, Convert.ToInt32(oRow["CALENDAR_ID"]));
				Assert.Equal(2, Convert.ToInt32(oRow["DOC_REV_SERIES_ID"]));
				Assert.Equal(3, Convert.ToInt32(oRow["DECIMAL_PRECISION"]));
				Assert.Equal(12.5m, Convert.ToDecimal(oRow["MAN_HOUR_RATE"]));
				Assert.Equal(7, Convert.ToInt32(oRow["AGING_DAYS"]));
				Assert.Equal(40.125m, Convert.ToDecimal(oRow["PERCENTAGE_COMPLETED_ORDER"]));
				Assert.Equal(1, Convert.ToInt32(oRow["ALLOW_DUPLICATE_FILE_NAME"]));
				Assert.Equal(1, Convert.ToInt32(oRow["COMPLETE_TASK_ON_LINKED_DOC_WF_COMPLETE"]));
				Assert.Equal("Site six-day week", Get<TextBox>(oForm, "txtProjectCalendar").Text);
				Assert.Equal("Alphabetic", Get<TextBox>(oForm, "txtRevisionSeries").Text);
				Assert.Equal("40.125", Get<NumericUpDown>(oForm, "nudPercentageWork").Text);
				// Ageing days are no percentage of work.
				Assert.Equal(7, Get<NumericUpDown>(oForm, "nudAgeingDays").Value);

				// A second edit clears both picks; the save must then write NULL to CALENDAR_ID
				// and DOC_REV_SERIES_ID.
				Click(oForm, "btnEdit_Click");
				Click(oForm, "btnProjectCalendarDelete_Click");
				Click(oForm, "btnRevClear_Click");
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				oRow = Order(sNo);
				Assert.Equal(DBNull.Value, oRow["CALENDAR_ID"]);
				Assert.Equal(DBNull.Value, oRow["DOC_REV_SERIES_ID"]);
			}
		}

		/// <summary>
		/// For each of the four boxes, text of Maximum + 1 must make its _Validating handler set
		/// Cancel with one Answering entry, and "2" must pass with none. The handlers get their own
		/// CancelEventArgs, so Cancel can be read afterwards.
		/// </summary>
		[Fact]
		public void NumbersOutsideTheirLimitsAreRefused()
		{
			string sNo = NewNumber("G");
			Insert(sNo, "");
			using (frmOrder oForm = Open(sNo))
			{
				Click(oForm, "btnEdit_Click");
				foreach (string sBox in new[] { "nudManHourRate", "nudAgeingDays", "nudPercentageWork", "nudDecimalPercentage" })
				{
					NumericUpDown nudBox = Get<NumericUpDown>(oForm, sBox);
					System.ComponentModel.CancelEventArgs oCancel = new System.ComponentModel.CancelEventArgs();
					// The text goes into the NumericUpDown's inner TextBox because the Value
					// setter throws for numbers above Maximum.
					TextBox txtEdit = nudBox.Controls.OfType<TextBox>().First();
					txtEdit.Text = (nudBox.Maximum + 1).ToString();
					Assert.Single(Answering(() => Click(oForm, sBox + "_Validating", oCancel)));
					Assert.True(oCancel.Cancel);

					oCancel = new System.ComponentModel.CancelEventArgs();
					txtEdit.Text = "2";
					Assert.Empty(Answering(() => Click(oForm, sBox + "_Validating", oCancel)));
					Assert.False(oCancel.Cancel);
				}
			}
		}

		/// <summary>
		/// The order starts linked to template 1, and the dialog must show it ticked. Swapping it
		/// for "Transmittal number" and saving leaves only template 2; unticking 2 with OK and
		/// saving leaves none.
		/// </summary>
		[Fact]
		public void NumberingTemplatesPickedReplaceTheOrdersOwn()
		{
			string sNo = NewNumber("G");
			int iId = Insert(sNo, "");
			Exec("INSERT INTO ORDER_DOC_NUM_TEMPLATES (ORDER_ID, DOC_NUM_TEMPLATE_ID) VALUES (" + iId + ", 1)");
			using (frmOrder oForm = Open(sNo))
			{
				Click(oForm, "btnEdit_Click");
				bool bStoredTicked = false;
				Answering(() => Click(oForm, "lnkNumberingTemplate_LinkClicked", null), oDialog =>
				{
					bStoredTicked = (bool)Shown(oDialog).Select("DOC_NUM_TEMPLATE_ID = 1")[0]["SELECTED"];
					Shown(oDialog).Select("DOC_NUM_TEMPLATE_ID = 1")[0]["SELECTED"] = false;
					TickRow(oDialog, "TEMPLATE_NAME", "Transmittal number");
				});
				Assert.True(bStoredTicked);
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				Assert.Equal(new[] { 2 }, Templates(iId));

				Click(oForm, "btnEdit_Click");
				Answering(() => Click(oForm, "lnkNumberingTemplate_LinkClicked", null), oDialog =>
				{
					Shown(oDialog).Select("DOC_NUM_TEMPLATE_ID = 2")[0]["SELECTED"] = false;
					// Setting DialogResult on the modal dialog closes it as accepted without a
					// button.
					oDialog.DialogResult = DialogResult.OK;
				});
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				Assert.Empty(Templates(iId));
			}
		}

		/// <summary>
		/// chkBlockManualReplica disables llblAssignServers when checked and enables it when
		/// unchecked. The dialog must offer only "Head office". Ticking it stores server 1 with no
		/// save, and unticking it with OK removes the row.
		/// </summary>
		[Fact]
		public void ReplicationServersAreAssignedWhileManualReplicationIsAllowed()
		{
			string sNo = NewNumber("G");
			int iId = Insert(sNo, "");
			using (frmOrder oForm = Open(sNo))
			{
				LinkLabel llblAssignServers = Get<LinkLabel>(oForm, "llblAssignServers");
				CheckBox chkBlockManualReplica = Get<CheckBox>(oForm, "chkBlockManualReplica");
				Click(oForm, "btnEdit_Click");
				chkBlockManualReplica.CheckState = CheckState.Checked;
				Assert.False(llblAssignServers.Enabled);
				chkBlockManualReplica.CheckState = CheckState.Unchecked;
				Assert.True(llblAssignServers.Enabled);

				List<string> lstOffered = null;
				Assert.Empty(Answering(() => Click(oForm, "llblAssignServers_LinkClicked", null), oDialog =>
				{
					lstOffered = Shown(oDialog).Rows.Cast<DataRow>().Select(o => o["SERVER_NAME"].ToString()).ToList();
					TickRow(oDialog, "SERVER_NAME", "Head office");
				}));
				Assert.Equal(new[] { "Head office" }, lstOffered);
				Assert.Equal("1", Query("SELECT SERVER_ID FROM ORDER_REPLICATION_SERVERS WHERE ORDER_ID = " + iId).Rows[0][0].ToString());

				Answering(() => Click(oForm, "llblAssignServers_LinkClicked", null), oDialog =>
				{
					Assert.True((bool)Shown(oDialog).Rows[0]["SELECTED"]);
					Shown(oDialog).Rows[0]["SELECTED"] = false;
					oDialog.DialogResult = DialogResult.OK;
				});
				Assert.Empty(Query("SELECT SERVER_ID FROM ORDER_REPLICATION_SERVERS WHERE ORDER_ID = " + iId).Rows);
			}
		}

		/// <summary>
		/// A random series id from 900 to 998 is recreated with steps 0→P1 and 1→P2. Typing C1 into
		/// step 1 in the customise dialog must reach REV_SERIES_DTL_MSTR at once. After
		/// btnRevClear_Click, the same link gives one Answering entry.
		/// </summary>
		[Fact]
		public void RevisionSeriesStepsAreCustomised()
		{
			string sNo = NewNumber("G");
			int iSeries = 900 + new Random().Next(99);
			// Clears rows left by an earlier run that drew the same id: details first, then the
			// header.
			Exec("DELETE FROM REV_SERIES_DTL_MSTR WHERE REV_SERIES_ID = " + iSeries);
			Exec("DELETE FROM REV_SERIES_HDR_MST WHERE REV_SERIES_ID = " + iSeries);
			Exec("INSERT INTO REV_SERIES_HDR_MST (REV_SERIES_ID, REV_SERIES_NAME) VALUES (" + iSeries + ", 'Series " + sNo + "')");
			Exec("INSERT INTO REV_SERIES_DTL_MSTR (REV_SERIES_ID, INTERNAL_REV_NO, EXTERNAL_REV_NO) VALUES (" + iSeries + ", 0, 'P1'), (" + iSeries + ", 1, 'P2')");
			Insert(sNo, "DOC_REV_SERIES_ID = " + iSeries);
			using (frmOrder oForm = Open(sNo))
			{
				Click(oForm, "btnEdit_Click");
				Assert.Empty(Answering(() => Click(oForm, "llblCustomizeRevisionSeriesSettings_LinkClicked", null), oDialog =>
				{
					DataGridView dgvRows = Get<DataGridView>(oDialog, "dgvRows");
					TypeIntoCell(dgvRows, 1, "EXTERNAL_REV_NO", "C1");
					PressOk(oDialog);
				}));
				Assert.Equal("C1", Query("SELECT EXTERNAL_REV_NO FROM REV_SERIES_DTL_MSTR WHERE REV_SERIES_ID = " + iSeries + " AND INTERNAL_REV_NO = 1").Rows[0][0]);

				Click(oForm, "btnRevClear_Click");
				Assert.Single(Answering(() => Click(oForm, "llblCustomizeRevisionSeriesSettings_LinkClicked", null)));
			}
		}

		[Fact]
		public void PersonalFoldersAreConfiguredListedAndViewedWithTheirItems()
		{
			string sNo = NewNumber("G");
			int iId = Insert(sNo, "");
			// A document linked to both the order and personal folder 1 becomes the one item the
			// folder view shows.
			Exec("INSERT INTO DOC_INFO (ORDER_ID, DOC_NO, DOC_TITLE, GENO_KEY) VALUES (" + iId + ", '" + sNo + "-D1', 'Plan', 2)");
			int iDoc = Convert.ToInt32(Query("SELECT IDOC_ID FROM DOC_INFO WHERE DOC_NO = '" + sNo + "-D1'").Rows[0][0]);
			Exec("INSERT INTO ORDER_DOCUMENTS (ORDER_ID, IDOC_ID) VALUES (" + iId + ", " + iDoc + ")");
			Exec("INSERT INTO PERSONAL_FOLDER_OBJECTS (FOLDER_ID, OBJECT_ID) VALUES (1, " + iDoc + ")");
			using (frmOrder oForm = Open(sNo))
			{
				// The combo is empty until a folder is configured for viewing.
				ComboBox cmboPersonalFolder = Get<ComboBox>(oForm, "cmboPersonalFolder");
				Assert.Equal(0, cmboPersonalFolder.Items.Count);
				Click(oForm, "btnEdit_Click");
				Answering(() => Click(oForm, "lnkConfigurePersonalFolder_LinkClicked", null), oDialog =>
				{
					DataView dvFolders = (DataView)Get<DevExpress.XtraGrid.GridControl>(oDialog, "gdConfigurePersonalFlder").DataSource;
					Assert.Equal(new[] { "My drawings", "Open tasks" }, dvFolders.Cast<DataRowView>().Select(o => o["FOLDER_NAME"].ToString()));
					// Marking "My drawings" with IS_VIEW 1 must add a FOUR_R_CONFIGURATION row for
					// folder 1 and put that name in cmboPersonalFolder.
					dvFolders.Cast<DataRowView>().First(o => o["FOLDER_NAME"].ToString() == "My drawings")["IS_VIEW"] = 1;
					Click(oDialog, "btnOk_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK);
				Assert.Single(Query("SELECT * FROM FOUR_R_CONFIGURATION WHERE PROJECT_ID = " + iId + " AND FOLDER_ID = 1 AND IS_VIEW = 1").Rows);
				Assert.Equal("My drawings", cmboPersonalFolder.Text);

				object oShown = null;
				Assert.Empty(Answering(() => Click(oForm, "btnView_Click"), oView =>
				{
					// The view works on its oDsCopy; values typed into CHAR_1 and CHAR_2 there
					// must show again when the view is reopened.
					DataTable oDtItems = Get<DataSet>(oView, "oDsCopy").Tables[0];
					oShown = oDtItems.Rows[0]["ITEM_NO"];
					oDtItems.Rows[0]["CHAR_1"] = "Civil";
					oDtItems.Rows[0]["CHAR_2"] = "North wing";
					Click(oView, "btnOk_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK));
				Assert.Equal(sNo + "-D1", oShown);

				Answering(() => Click(oForm, "btnView_Click"), oView =>
				{
					oShown = Get<DataSet>(oView, "oDsCopy").Tables[0].Rows[0]["CHAR_2"];
					oView.Close();
				});
				Assert.Equal("North wing", oShown);
			}
		}

		/// <summary>
		/// The send-to dialog must offer only "My projects"; ticking it must link the order id as
		/// OBJECT_ID under FOLDER_ID 3.
		/// </summary>
		[Fact]
		public void SendToPersonalFolderOffersTheProjectFolders()
		{
			string sNo = NewNumber("G");
			int iId = Insert(sNo, "");
			using (frmOrder oForm = Open(sNo))
			{
				List<string> lstOffered = null;
				Assert.Empty(Answering(() => Click(oForm, "nbrSendToPFolder_LinkClicked", null), oDialog =>
				{
					lstOffered = Shown(oDialog).Rows.Cast<DataRow>().Select(o => o["FOLDER_NAME"].ToString()).ToList();
					TickRow(oDialog, "FOLDER_NAME", "My projects");
					Click(oDialog, "btnOK_Click");
				}));
				Assert.Equal(new[] { "My projects" }, lstOffered);
				Assert.Single(Query("SELECT * FROM PERSONAL_FOLDER_OBJECTS WHERE FOLDER_ID = 3 AND OBJECT_ID = " + iId).Rows);
			}
		}

		/// <summary>
		/// ConfigureRootPath is private and called by reflection with a temporary folder; it must
		/// create the folder and store the path in CONFIG_WRENCH_DRIVE. Once a file is in that
		/// folder, a save and a new edit disable the browse button. A second call then gives one
		/// Answering entry and leaves the stored path as it was.
		/// </summary>
		[Fact]
		public void DriveRootPathIsConfiguredAndLockedOnceDocumentsAreFiled()
		{
			string sNo = NewNumber("G");
			int iId = Insert(sNo, "");
			string sRoot = Path.Combine(Path.GetTempPath(), "drive-" + sNo);
			using (frmOrder oForm = Open(sNo))
			{
				TabControl tcWO = Get<TabControl>(oForm, "tcWO");
				Button btnBrowseRootPath = Get<Button>(oForm, "btnBrowseRootPath");
				Assert.Contains(Get<TabPage>(oForm, "tbWrenchDrive"), tcWO.TabPages.Cast<TabPage>());
				Click(oForm, "btnEdit_Click");
				Select(tcWO, "tbWrenchDrive");
				Assert.True(btnBrowseRootPath.Enabled);
				Assert.Empty(Answering(() => oForm.GetType().GetMethod("ConfigureRootPath", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oForm, new object[] { sRoot })));
				Assert.True(Directory.Exists(sRoot));
				Assert.Equal(sRoot, Query("SELECT ROOT_PATH FROM CONFIG_WRENCH_DRIVE WHERE ORDER_ID = " + iId).Rows[0][0]);

				object oViewed = null;
				Answering(() => Click(oForm, "lnkViewPaths_Click"), oDialog => { oViewed = Shown(oDialog).Rows[0]["ROOT_PATH"]; oDialog.Close(); });
				Assert.Equal(sRoot, oViewed);

				// A file in the root counts as a filed document for the next edit.
				File.WriteAllText(Path.Combine(sRoot, "filed.txt"), "a document");
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				// After the save, txtRootPath stays empty until edit mode and the drive tab are
				// entered again.
				Assert.Equal(string.Empty, Get<TextBox>(oForm, "txtRootPath").Text);
				Click(oForm, "btnEdit_Click");
				Select(tcWO, "tbWrenchDrive");
				Assert.Equal(sRoot, Get<TextBox>(oForm, "txtRootPath").Text);
				Assert.False(btnBrowseRootPath.Enabled);
				Assert.Single(Answering(() => oForm.GetType().GetMethod("ConfigureRootPath", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oForm, new object[] { sRoot + "-2" })));
				Assert.Equal(sRoot, Query("SELECT ROOT_PATH FROM CONFIG_WRENCH_DRIVE WHERE ORDER_ID = " + iId).Rows[0][0]);
			}
			// Deleted recursively, since filed.txt is inside; this runs after the using block
			// disposes the form.
			Directory.Delete(sRoot, true);
		}

		/// <summary>
		/// GENO_KEY 6 gives the custom tab a "Client" property in oFrmCustom, a Form hosted in
		/// panelCust. The private PickValues is invoked for that row, the dialog selects Acme and
		/// Globex, and the save must store LOV ids 6 and 7. A new project saved afterwards must get
		/// no values.
		/// </summary>
		[Fact]
		public void CustomPropertiesAreEditedInTheirPanelAndSavedWithTheOrder()
		{
			string sNo = NewNumber("G");
			int iId = Insert(sNo, "GENO_KEY = 6");
			using (frmOrder oForm = Open(sNo))
			{
				TabControl tcWO = Get<TabControl>(oForm, "tcWO");
				Click(oForm, "btnEdit_Click");
				Select(tcWO, "tpcustomProperties");
				Form oPanel = Get<Form>(oForm, "oFrmCustom");
				Assert.Same(Get<Panel>(oForm, "panelCust"), oPanel.Parent);
				DataTable oDtValues = Get<DataSet>(oPanel, "oDsCharacters").Tables[0];
				Assert.Equal("Client", oDtValues.Rows[0]["CHAR_NAME"]);
				Assert.Empty(Answering(() => oPanel.GetType().GetMethod("PickValues", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oPanel, new object[] { oDtValues.Rows[0] }), oDialog =>
				{
					Shown(oDialog).Select("LOV_DISPLAY = 'Acme'")[0]["SELECTED"] = true;
					TickRow(oDialog, "LOV_DISPLAY", "Globex");
					Click(oDialog, "btnOK_Click");
				}));
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				Assert.Equal(new[] { "6", "7" }, Query("SELECT LOV_ID FROM ORDER_CUSTOM_PROPERTY WHERE OBJECT_TYPE = 5 AND OBJECT_ID = " + iId + " ORDER BY LOV_ID")
					.Rows.Cast<DataRow>().Select(o => o[0].ToString()));

				Select(tcWO, "tpcustomProperties");
				oPanel = Get<Form>(oForm, "oFrmCustom");
				// CHAR_VALUE is split and sorted before comparing, so either stored order passes.
				Assert.Equal("Acme,Globex", string.Join(",", Get<DataSet>(oPanel, "oDsCharacters").Tables[0].Rows[0]["CHAR_VALUE"].ToString().Split(',').OrderBy(o => o)));

				// A new project does not take the values of the one shown before.
				Click(oForm, "tssNewProject_Click");
				// Only a number is set on the new project; the save must write no
				// ORDER_CUSTOM_PROPERTY rows for its id.
				Get<TextBox>(oForm, "txtOrderNo").Text = sNo + "N";
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));
				Assert.Empty(Query("SELECT * FROM ORDER_CUSTOM_PROPERTY WHERE OBJECT_TYPE = 5 AND OBJECT_ID = " + Order(sNo + "N")["ORDER_ID"]).Rows);
			}
		}

		/// <summary>
		/// The order starts with activity 2, and the form must list 4 activities with 2 checked.
		/// Swapping to 1 and pressing OK must leave only 1 stored and set iSuccess to 1. A number
		/// with "-X" appended must make StartForm return null with one Answering entry.
		/// </summary>
		[Fact]
		public void TimeLogActivitiesOfTheProjectTheStartOpensAreSaved()
		{
			string sNo = NewNumber("G");
			int iId = Insert(sNo, "");
			Exec("INSERT INTO ORDER_TIMELOG_ACTIVITY (ORDER_ID, ACTIVITY_ID) VALUES (" + iId + ", 2)");
			using (Form oForm = StartTimeLog(sNo))
			{
				DataView dvActivities = (DataView)Get<DevExpress.XtraGrid.GridControl>(oForm, "grdActivities").DataSource;
				Assert.Equal(4, dvActivities.Count);
				Assert.Equal(1, Convert.ToInt32(dvActivities.Table.Select("ACTIVITY_ID = 2")[0]["CHECKED"]));
				dvActivities.Table.Select("ACTIVITY_ID = 1")[0]["CHECKED"] = 1;
				dvActivities.Table.Select("ACTIVITY_ID = 2")[0]["CHECKED"] = 0;
				Assert.Empty(Answering(() => Click(oForm, "btnOk_Click")));
				Assert.Equal(1, Get<int>(oForm, "iSuccess"));
			}
			Assert.Equal(new[] { "1" }, Query("SELECT ACTIVITY_ID FROM ORDER_TIMELOG_ACTIVITY WHERE ORDER_ID = " + iId).Rows.Cast<DataRow>().Select(o => o[0].ToString()));

			Tools oTools = Program.CreateTools();
			Assert.Single(Answering(() => Assert.Null(Program.StartForm(new[] { "--timelog", sNo + "-X" }, ref oTools))));
		}

		/// <summary>
		/// Activity 3 is ticked on the form and then linked by SQL before OK, so the save must give
		/// one Answering entry, set iSuccess to -1 and leave the form visible.
		/// </summary>
		[Fact]
		public void AFailedTimeLogSaveIsReportedAndKeepsTheForm()
		{
			string sNo = NewNumber("G");
			int iId = Insert(sNo, "");
			using (Form oForm = StartTimeLog(sNo))
			{
				DataView dvActivities = (DataView)Get<DevExpress.XtraGrid.GridControl>(oForm, "grdActivities").DataSource;
				dvActivities.Table.Select("ACTIVITY_ID = 3")[0]["CHECKED"] = 1;
				// Linked meanwhile elsewhere: adding it again fails.
				Exec("INSERT INTO ORDER_TIMELOG_ACTIVITY (ORDER_ID, ACTIVITY_ID) VALUES (" + iId + ", 3)");
				Assert.Single(Answering(() => Click(oForm, "btnOk_Click")));
				Assert.Equal(-1, Get<int>(oForm, "iSuccess"));
				Assert.True(oForm.Visible);
			}
		}

		#region Helpers
		/// <summary>The window as the start opens it, with the order of that number opened (as the number box does).</summary>
		private static frmOrder Open(string sNo)
		{
			Tools oTools = Program.CreateTools();
			frmOrder oForm = (frmOrder)Program.StartForm(new string[0], ref oTools);
			oForm.Show();
			// DoEvents lets the shown form handle its pending messages before the number is typed.
			Application.DoEvents();
			Get<TextBox>(oForm, "txtOrderNo").Text = sNo;
			// Enter in the number box is what loads the order, and it must produce no Answering
			// entry.
			Assert.Empty(Answering(() => Click(oForm, "txtOrderNo_KeyDown", new KeyEventArgs(Keys.Enter))));
			return oForm;
		}

		/// <summary>
		/// Starts and shows the time-log form for that number; the caller disposes it.
		/// </summary>
		private static Form StartTimeLog(string sNo)
		{
			Tools oTools = Program.CreateTools();
			Form oForm = Program.StartForm(new[] { "--timelog", sNo }, ref oTools);
			oForm.Show();
			Application.DoEvents();
			return oForm;
		}

		private static DataRow Order(string sNo)
		{
			// The first row with that number; Rows[0] throws IndexOutOfRangeException when there
			// is none.
			return Query("SELECT * FROM ORDER_MASTER WHERE ORDER_NO = '" + sNo + "'").Rows[0];
		}

		private static int[] Templates(int iId)
		{
			// Template ids linked to the order, in whatever order the query returns them.
			return Query("SELECT DOC_NUM_TEMPLATE_ID FROM ORDER_DOC_NUM_TEMPLATES WHERE ORDER_ID = " + iId).Rows.Cast<DataRow>().Select(o => Convert.ToInt32(o[0])).ToArray();
		}
		#endregion Helpers
	}
}
