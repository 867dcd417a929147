using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace WorkOrder.Tests
{
	/// <summary>
	/// The order-level jobs of the main window, driven as the start opens it: the window is shown, the
	/// controls are set and the handlers run as the clicks would; dialogs are answered as they come up.
	/// </summary>
	public class OrderTests
	{
		[Fact]
		public void NewProjectIsSavedAsAnOrderAndShownWithOneId()
		{
			string sNo = NewNumber();
			using (frmOrder oForm = Open())
			{
				Click(oForm, "tssNewProject_Click");
				Get<TextBox>(oForm, "txtOrderNo").Text = sNo;
				Get<TextBox>(oForm, "txtDescription").Text = "New order of the tests";
				Get<TextBox>(oForm, "txtShortDesc").Text = "short";
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));

				DataRow oRow = Order(sNo);
				Assert.Equal("New order of the tests", oRow["ORDER_DESCRIPTION"]);
				Assert.Equal("short", oRow["ORDER_SHORT_DESCRIPTION"]);
				int iId = Convert.ToInt32(oRow["ORDER_ID"]);
				Assert.Equal(iId, Get<int>(oForm, "iSharedOrderId"));
				Assert.Equal(iId, Get<int>(oForm, "iOrder_ID"));
				Assert.Equal(iId, Get<int>(oForm, "iProjectId"));
				Assert.Contains(sNo, oForm.Text);
				Assert.False(Get<ToolStripButton>(oForm, "btnSave").Enabled);
				Assert.True(Get<ToolStripButton>(oForm, "btnEdit").Enabled);
			}
		}

		[Fact]
		public void TypingANumberOpensThatOrderAndAnUnknownNumberOpensNothing()
		{
			string sNo = NewNumber();
			int iId = Insert(sNo, "CUSTOMER = 'ACME', PROJECT_MANAGER = 'JSMITH', GENO_KEY = 6, START_DATE = '2024-03-05', END_DATE = '2024-12-31'");
			using (frmOrder oForm = Open())
			{
				Assert.Single(Answering(() => Lookup(oForm, sNo + "-X")));
				Assert.Equal(0, Get<int>(oForm, "iSharedOrderId"));

				Assert.Empty(Answering(() => Lookup(oForm, sNo)));
				Assert.Equal(iId, Get<int>(oForm, "iSharedOrderId"));
				Assert.Equal(iId, Get<int>(oForm, "iOrder_ID"));
				Assert.Equal("Order " + sNo, Get<TextBox>(oForm, "txtDescription").Text);
				Assert.Equal("Acme Corporation", Get<TextBox>(oForm, "txtCustomer").Text);
				Assert.Equal("John Smith", Get<TextBox>(oForm, "txtPPE").Text);
				Assert.Equal(new DateTime(2024, 3, 5), Get<DateTimePicker>(oForm, "dtpStartDate").Value.Date);
				Assert.Equal(6, Convert.ToInt32(Get<Control>(oForm, "xtlPrjGenealogy").Tag));
				Assert.True(Get<ToolStripButton>(oForm, "btnEdit").Enabled);
				Assert.True(Get<TextBox>(oForm, "txtDescription").ReadOnly);
			}
		}

		[Fact]
		public void EditedHeaderIsSaved()
		{
			string sNo = NewNumber();
			Insert(sNo, "PROJECT_MANAGER = 'JSMITH', GENO_KEY = 6, START_DATE = '2024-03-05'");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Click(oForm, "btnEdit_Click");
				Get<TextBox>(oForm, "txtOrderNo").Text = sNo + "E";
				Get<TextBox>(oForm, "txtDescription").Text = "Edited";
				Get<TextBox>(oForm, "txtNotes").Text = "Some notes";
				Get<CheckBox>(oForm, "chkConfidentialProject").Checked = true;
				Get<CheckBox>(oForm, "chkPackageBased").Checked = true;
				Get<DateTimePicker>(oForm, "dtpStartDate").Value = new DateTime(2025, 1, 10);
				Get<DateTimePicker>(oForm, "dtpEndDate").Checked = true;
				Get<DateTimePicker>(oForm, "dtpEndDate").Value = new DateTime(2025, 6, 30);
				Answering(() => Click(oForm, "btnSearchCustomer_Click"), oDialog => PickRow(oDialog, "CUSTOMER_CODE", "GLOBEX"));
				Click(oForm, "btnRemoveENQM_Click_1");
				Click(oForm, "btnPrjGenClear_Click");
				Assert.Empty(Answering(() => Click(oForm, "btnSave_Click")));

				DataRow oRow = Order(sNo + "E");
				Assert.Equal("Edited", oRow["ORDER_DESCRIPTION"]);
				Assert.Equal("Some notes", oRow["REMARKS"]);
				Assert.Equal(1, Convert.ToInt32(oRow["IS_CONFIDENTIAL"]));
				Assert.Equal(1, Convert.ToInt32(oRow["IS_PACKAGE_BASED_PROGRESS"]));
				Assert.Equal(new DateTime(2025, 1, 10), Convert.ToDateTime(oRow["START_DATE"]).Date);
				Assert.Equal(new DateTime(2025, 6, 30), Convert.ToDateTime(oRow["END_DATE"]).Date);
				Assert.Equal("GLOBEX", oRow["CUSTOMER"]);
				Assert.Equal(string.Empty, oRow["PROJECT_MANAGER"].ToString());
				Assert.Equal("0", oRow["GENO_KEY"].ToString());
				Assert.Equal("Globex Inc.", Get<TextBox>(oForm, "txtCustomer").Text);
			}
		}

		[Fact]
		public void EndDateBeforeStartDateIsNotSaved()
		{
			string sNo = NewNumber();
			Insert(sNo, "START_DATE = '2024-03-05'");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Click(oForm, "btnEdit_Click");
				Get<TextBox>(oForm, "txtDescription").Text = "Not saved";
				Get<DateTimePicker>(oForm, "dtpEndDate").Checked = true;
				Get<DateTimePicker>(oForm, "dtpEndDate").Value = new DateTime(2024, 3, 1);
				Assert.Single(Answering(() => Click(oForm, "btnSave_Click")));

				Assert.Equal("Order " + sNo, Order(sNo)["ORDER_DESCRIPTION"]);
				Assert.True(Get<ToolStripButton>(oForm, "btnSave").Enabled);
			}
		}

		[Fact]
		public void DeleteRemovesTheOrderAfterTheUserAgrees()
		{
			string sNo = NewNumber();
			Insert(sNo, "");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Answering(() => Click(oForm, "btnDeleteOrder_Click_1"), oDialog => oDialog.DialogResult = DialogResult.No);
				Assert.NotNull(Order(sNo));

				Answering(() => Click(oForm, "btnDeleteOrder_Click_1"), oDialog => oDialog.DialogResult = DialogResult.Yes);
				Assert.Null(Order(sNo));
				Assert.Equal(0, Get<int>(oForm, "iSharedOrderId"));
			}
		}

		[Fact]
		public void ClearEmptiesTheWindow()
		{
			string sNo = NewNumber();
			Insert(sNo, "");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Click(oForm, "btnClear_Click_1");

				Assert.Equal(string.Empty, Get<TextBox>(oForm, "txtOrderNo").Text);
				Assert.Equal(string.Empty, Get<TextBox>(oForm, "txtDescription").Text);
				Assert.Equal(0, Get<int>(oForm, "iSharedOrderId"));
				Assert.False(Get<ToolStripButton>(oForm, "btnEdit").Enabled);
				Assert.False(Get<ToolStripButton>(oForm, "btnDeleteOrder").Enabled);
			}
		}

		[Fact]
		public void ClosingWithUnsavedTypingAsksFirst()
		{
			using (frmOrder oForm = Open())
			{
				Click(oForm, "tssNewProject_Click");
				Get<TextBox>(oForm, "txtOrderNo").Text = NewNumber();
				Answering(() => Click(oForm, "btnClose_Click"), oDialog => oDialog.DialogResult = DialogResult.Cancel);
				Assert.True(oForm.Visible);

				Answering(() => Click(oForm, "btnClose_Click"), oDialog => oDialog.DialogResult = DialogResult.No);
				Assert.True(oForm.IsDisposed || !oForm.Visible);
			}
		}

		[Fact]
		public void ATabLoadsItsDataOnTheFirstVisitOnly()
		{
			string sNo = NewNumber();
			int iId = Insert(sNo, "");
			Exec("INSERT INTO ORDER_TYPE (ORDER_ID, ORDER_TYPE_ID, ITEM_NAME, SITE_NAME) VALUES (" + iId + ", 1, 'Item 1', 'Site 1')");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				TabControl tcWO = Get<TabControl>(oForm, "tcWO");
				Select(tcWO, "tpProjectSites");
				Assert.Single(Get<DataSet>(oForm, "oDsPtye").Tables[0].Select("ITEM_NAME = 'Item 1'"));

				Exec("INSERT INTO ORDER_TYPE (ORDER_ID, ORDER_TYPE_ID, ITEM_NAME, SITE_NAME) VALUES (" + iId + ", 2, 'Item 2', 'Site 2')");
				Select(tcWO, "tpGeneral");
				Select(tcWO, "tpProjectSites");
				Assert.Empty(Get<DataSet>(oForm, "oDsPtye").Tables[0].Select("ITEM_NAME = 'Item 2'"));
			}
		}

		[Fact]
		public void ReopenKeepsTheReasonAndTheHistoryShowsIt()
		{
			string sNo = NewNumber();
			int iId = Insert(sNo, "");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Assert.Empty(Answering(() => Click(oForm, "btnOpen_Click_1"), oDialog =>
				{
					Get<TextBox>(oDialog, "txtReason").Text = "Client's change";
					Click(oDialog, "btnSave_Click");
				}));
				DataTable oDtReopen = Query("SELECT INT_REV_NO, REOPENED_BY, REOPEN_REASON FROM ORDER_REOPEN WHERE ORDER_ID = " + iId);
				Assert.Single(oDtReopen.Rows);
				Assert.Equal("Client's change", oDtReopen.Rows[0]["REOPEN_REASON"]);
				Assert.Equal(1, Convert.ToInt32(oDtReopen.Rows[0]["INT_REV_NO"]));
				Assert.Equal("ADMIN", oDtReopen.Rows[0]["REOPENED_BY"]);
				Assert.Equal("1", Get<TextBox>(oForm, "txtProjRevNo").Text);

				int iShown = -1;
				bool bExportShown = true;
				Answering(() => Click(oForm, "nbrReopenHistory_LinkClicked", null), oDialog =>
				{
					iShown = ((DataTable)Get<DevExpress.XtraGrid.GridControl>(oDialog, "gcReopenHistory").DataSource).Rows.Count;
					bExportShown = Get<LinkLabel>(oDialog, "lblExportToExcel").Visible;
					oDialog.Close();
				});
				Assert.Equal(1, iShown);
				// The history has no baselines to export.
				Assert.False(bExportShown);
			}
		}

		[Fact]
		public void ApproveCompleteArchiveAndReopenMoveTheOrderThroughItsStatuses()
		{
			string sNo = NewNumber();
			Insert(sNo, "");
			using (frmOrder oForm = Open())
			{
				Answering(() => Lookup(oForm, sNo));
				Assert.False(Get<ToolStripButton>(oForm, "btnOpen").Available);
				Answering(() => Click(oForm, "tsbApprove_Click"), oDialog => oDialog.DialogResult = DialogResult.Yes);
				Assert.Equal("Approved", Order(sNo)["ORDER_STATUS"]);
				Assert.False(Get<ToolStripButton>(oForm, "tsbApprove").Enabled);

				Answering(() => Click(oForm, "btnComplete_Click_1"), oDialog => oDialog.DialogResult = DialogResult.Yes);
				Assert.Equal("Completed", Get<TextBox>(oForm, "txtPrjctStatus").Text);
				Assert.False(Get<ToolStripButton>(oForm, "btnComplete").Enabled);
				Assert.True(Get<ToolStripButton>(oForm, "btnOpen").Available);

				Answering(() => Click(oForm, "nbrArchive_LinkClicked", null), oDialog => oDialog.DialogResult = DialogResult.Yes);
				Assert.Equal("Archived", Order(sNo)["ORDER_STATUS"]);

				Answering(() => Click(oForm, "btnOpen_Click_1"), oDialog =>
				{
					Get<TextBox>(oDialog, "txtReason").Text = "More work";
					Click(oDialog, "btnSave_Click");
				});
				Assert.Equal("Open", Order(sNo)["ORDER_STATUS"]);
				Assert.True(Get<ToolStripButton>(oForm, "btnComplete").Enabled);
			}
		}

		[Fact]
		public void CreateFromAnExistingProjectOpensTheCopy()
		{
			string sNo = NewNumber();
			int iId = Insert(sNo, "");
			using (frmOrder oForm = Open())
			{
				Answering(() => Click(oForm, "nbiCreateFrom_LinkClicked", null), oDialog =>
				{
					oDialog.GetType().GetField("iSourceOrderID").SetValue(oDialog, iId);
					Get<TextBox>(oDialog, "txtNewOrderNo").Text = sNo + "C";
					Get<TextBox>(oDialog, "txtNewDescription").Text = "Copy of " + sNo;
					Click(oDialog, "btnOK_Click");
				}, oMessage => oMessage.DialogResult = DialogResult.OK);

				Assert.NotNull(Order(sNo + "C"));
				Assert.Equal(sNo + "C", Get<TextBox>(oForm, "txtOrderNo").Text);
				Assert.Equal(Convert.ToInt32(Order(sNo + "C")["ORDER_ID"]), Get<int>(oForm, "iSharedOrderId"));
			}
		}

		#region Helpers
		private static string NewNumber()
		{
			return "T-" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
		}

		/// <summary>The window as the start opens it (a new project), shown.</summary>
		private static frmOrder Open()
		{
			Tools oTools = Program.CreateTools();
			frmOrder oForm = new frmOrder(ref oTools);
			oForm.Show();
			Application.DoEvents();
			return oForm;
		}

		private static void Lookup(frmOrder oForm, string sNo)
		{
			Get<TextBox>(oForm, "txtOrderNo").Text = sNo;
			Click(oForm, "txtOrderNo_KeyDown", new KeyEventArgs(Keys.Enter));
		}

		private static void Select(TabControl tcTabs, string sPage)
		{
			foreach (TabPage tpPage in tcTabs.TabPages)
				if (tpPage.Name == sPage)
					tcTabs.SelectedTab = tpPage;
			Application.DoEvents();
		}

		private static T Get<T>(object oForm, string sField)
		{
			return (T)oForm.GetType().GetField(sField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oForm);
		}

		private static void Click(object oForm, string sHandler, EventArgs e = null)
		{
			MethodInfo oMethod = oForm.GetType().GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic);
			oMethod.Invoke(oForm, new object[] { oForm, e ?? (oMethod.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null) });
		}

		/// <summary>Picks the row of the search dialog whose column holds the value, and confirms.</summary>
		private static void PickRow(Form oDialog, string sColumn, string sValue)
		{
			DataGridView dgvRows = Get<DataGridView>(oDialog, "dgvRows");
			foreach (DataGridViewRow oRow in dgvRows.Rows)
				if (oRow.Cells[sColumn].Value.ToString() == sValue)
					dgvRows.CurrentCell = oRow.Cells[sColumn];
			oDialog.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Runs the action; each modal window it opens on this thread is handed to the next step. A
		/// window with no step left (an unexpected message) is closed and returned.
		/// </summary>
		private static List<Form> Answering(Action oAction, params Action<Form>[] aoSteps)
		{
			List<Form> lstUnexpected = new List<Form>();
			Queue<Action<Form>> oSteps = new Queue<Action<Form>>(aoSteps);
			HashSet<Form> oSeen = new HashSet<Form>();
			using (Timer oTimer = new Timer { Interval = 50 })
			{
				oTimer.Tick += (oSender, e) =>
				{
					foreach (Form oOpen in Application.OpenForms)
					{
						if (!oOpen.Modal || oOpen.InvokeRequired || !oOpen.Visible || oSeen.Contains(oOpen))
							continue;
						oSeen.Add(oOpen);
						// The step runs after this tick returns, so that the windows it opens get their turn.
						if (oSteps.Count > 0)
							oOpen.BeginInvoke(oSteps.Dequeue(), oOpen);
						else
						{
							lstUnexpected.Add(oOpen);
							oOpen.DialogResult = DialogResult.Cancel;
						}
						break;
					}
				};
				oTimer.Start();
				oAction();
				oTimer.Stop();
			}
			Assert.Empty(oSteps);
			return lstUnexpected;
		}

		private static int Insert(string sNo, string sSet)
		{
			Exec("INSERT INTO ORDER_MASTER (ORDER_NO, ORDER_DESCRIPTION) VALUES ('" + sNo + "', 'Order " + sNo + "')");
			if (sSet.Length > 0)
				Exec("UPDATE ORDER_MASTER SET " + sSet + " WHERE ORDER_NO = '" + sNo + "'");
			return Convert.ToInt32(Order(sNo)["ORDER_ID"]);
		}

		private static DataRow Order(string sNo)
		{
			DataTable oDt = Query("SELECT * FROM ORDER_MASTER WHERE ORDER_NO = '" + sNo + "'");
			return oDt.Rows.Count > 0 ? oDt.Rows[0] : null;
		}

		private static readonly Tools oDb = Program.CreateTools();

		private static DataTable Query(string sSql)
		{
			using (DbCommand oCmd = oDb.Native.CreateCommand())
			{
				oCmd.CommandText = sSql;
				DataTable oDt = new DataTable();
				using (DbDataReader oReader = oCmd.ExecuteReader())
					oDt.Load(oReader);
				return oDt;
			}
		}

		private static void Exec(string sSql)
		{
			using (DbCommand oCmd = oDb.Native.CreateCommand())
			{
				oCmd.CommandText = sSql;
				oCmd.ExecuteNonQuery();
			}
		}
		#endregion Helpers
	}
}
