using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace WorkOrder.Tests
{
	/// <summary>
	/// What the window tests share: the test database, the main window opened as the start opens it, and the driving
	/// of its handlers and of the dialogs they open (the tests run one at a time, so one connection serves them all).
	/// </summary>
	internal static class Ui
	{
		/// <summary>The connection the tests read and write the test database through.</summary>
		internal static readonly Tools oDb = Program.CreateTools();

		/// <summary>The rows the query returns.</summary>
		internal static DataTable Query(string sSql)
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

		/// <summary>Runs the statement.</summary>
		internal static void Exec(string sSql)
		{
			using (DbCommand oCmd = oDb.Native.CreateCommand())
			{
				oCmd.CommandText = sSql;
				oCmd.ExecuteNonQuery();
			}
		}

		/// <summary>Runs the statements on the connection of the given tools.</summary>
		internal static void Exec(Tools oTools, params string[] asSql)
		{
			foreach (string sSql in asSql)
			{
				using (DbCommand oCmd = oTools.Native.CreateCommand())
				{
					oCmd.CommandText = sSql;
					oCmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>A saved order of that number, with the columns set as given (none when empty); returns its id.</summary>
		internal static int Insert(string sNo, string sSet = "")
		{
			Exec("INSERT INTO ORDER_MASTER (ORDER_NO, ORDER_DESCRIPTION) VALUES ('" + sNo + "', 'Order " + sNo + "')");
			if (sSet.Length > 0)
				Exec("UPDATE ORDER_MASTER SET " + sSet + " WHERE ORDER_NO = '" + sNo + "'");
			return Convert.ToInt32(Query("SELECT ORDER_ID FROM ORDER_MASTER WHERE ORDER_NO = '" + sNo + "'").Rows[0][0]);
		}

		/// <summary>An order number no other test uses, starting with the prefix.</summary>
		internal static string NewNumber(string sPrefix)
		{
			return sPrefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
		}

		/// <summary>The window as the start opens it (a new project), shown.</summary>
		internal static frmOrder Open()
		{
			Tools oTools = Program.CreateTools();
			frmOrder oForm = new frmOrder(ref oTools);
			oForm.Show();
			Application.DoEvents();
			return oForm;
		}

		/// <summary>The window as the start opens it, with the order looked up by its number and the tab shown.</summary>
		internal static frmOrder Open(int iId, string sTab)
		{
			frmOrder oForm = Open();
			Get<TextBox>(oForm, "txtOrderNo").Text = Query("SELECT ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID = " + iId).Rows[0][0].ToString();
			Assert.Empty(Answering(() => Click(oForm, "txtOrderNo_KeyDown", new KeyEventArgs(Keys.Enter))));
			Select(Get<TabControl>(oForm, "tcWO"), sTab);
			return oForm;
		}

		/// <summary>Looks the order up by its number, as Enter in the number box does.</summary>
		internal static void Lookup(frmOrder oForm, string sNo)
		{
			Get<TextBox>(oForm, "txtOrderNo").Text = sNo;
			Click(oForm, "txtOrderNo_KeyDown", new KeyEventArgs(Keys.Enter));
		}

		/// <summary>Shows the tab page of that name.</summary>
		internal static void Select(TabControl tcTabs, string sPage)
		{
			tcTabs.SelectedTab = tcTabs.TabPages.Cast<TabPage>().First(o => o.Name == sPage);
			Application.DoEvents();
		}

		/// <summary>The field of the form (or of a class it derives from), read by its name.</summary>
		internal static T Get<T>(object oForm, string sField)
		{
			for (Type oType = oForm.GetType(); oType != null; oType = oType.BaseType)
			{
				FieldInfo oField = oType.GetField(sField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (oField != null)
					return (T)oField.GetValue(oForm);
			}
			throw new ArgumentException(sField);
		}

		/// <summary>Runs the form's handler as the click (or other event) would, with the form as sender.</summary>
		internal static void Click(object oForm, string sHandler, EventArgs e = null)
		{
			MethodInfo oMethod = oForm.GetType().GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic);
			oMethod.Invoke(oForm, new object[] { oForm, e ?? (oMethod.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null) });
		}

		/// <summary>
		/// Runs the action; each modal window it opens on this thread is handed to the next step, run after the timer's
		/// tick so that the windows the step opens are answered too. A window with no step left (an unexpected message)
		/// is closed and returned. A null step ends the steps that may not come. A failed step, or a window still open
		/// after 30 seconds, closes its window and is raised once the action returns.
		/// </summary>
		internal static List<Form> Answering(Action oAction, params Action<Form>[] aoSteps)
		{
			List<Form> lstUnexpected = new List<Form>();
			Queue<Action<Form>> oSteps = new Queue<Action<Form>>(aoSteps.TakeWhile(o => o != null));
			bool bOptional = aoSteps.Contains(null);
			HashSet<Form> oSeen = new HashSet<Form>();
			Exception oFailure = null;
			DateTime dtGiveUp = DateTime.Now.AddSeconds(30);
			using (Timer oTimer = new Timer { Interval = 50 })
			{
				oTimer.Tick += (oSender, e) =>
				{
					foreach (Form oOpen in Application.OpenForms.Cast<Form>().ToList())
					{
						bool bTimedOut = DateTime.Now >= dtGiveUp;
						if (!oOpen.Modal || oOpen.InvokeRequired || !oOpen.Visible || (oSeen.Contains(oOpen) && !bTimedOut))
							continue;
						oSeen.Add(oOpen);
						if (bTimedOut)
							oFailure = oFailure ?? new TimeoutException("The window '" + oOpen.Text + "' stayed open.");
						if (oSteps.Count > 0 && oFailure == null)
						{
							Form oDialog = oOpen;
							Action<Form> oStep = oSteps.Dequeue();
							oDialog.BeginInvoke((MethodInvoker)(() =>
							{
								try { oStep(oDialog); }
								catch (Exception ex)
								{
									oFailure = oFailure ?? new Exception(oDialog.GetType().Name + " '" + oDialog.Text + "'", ex);
									oDialog.DialogResult = DialogResult.Cancel;
								}
							}));
						}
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
			if (oFailure != null)
				throw new Exception("A dialog step failed.", oFailure);
			if (!bOptional)
				Assert.Empty(oSteps);
			return lstUnexpected;
		}

		/// <summary>Focuses the row of the search dialog whose column holds the value, and confirms.</summary>
		internal static void PickRow(Form oDialog, string sColumn, string sValue)
		{
			DataGridView dgvRows = Get<DataGridView>(oDialog, "dgvRows");
			dgvRows.CurrentCell = dgvRows.Rows.Cast<DataGridViewRow>().First(o => o.Cells[sColumn].Value.ToString() == sValue).Cells[sColumn];
			oDialog.DialogResult = DialogResult.OK;
		}

		/// <summary>Types the value into the grid's cell as a user does: the cell made current and edited, the row left current.</summary>
		internal static void TypeIntoCell(DataGridView dgvRows, int iRow, string sColumn, object oValue)
		{
			dgvRows.CurrentCell = dgvRows.Rows[iRow].Cells[sColumn];
			dgvRows.BeginEdit(true);
			dgvRows.EditingControl.Text = oValue.ToString();
		}

		/// <summary>Presses the dialog's OK button.</summary>
		internal static void PressOk(Control oDialog)
		{
			foreach (Control oChild in oDialog.Controls)
			{
				if (oChild is Button && oChild.Text == "OK")
				{
					((Button)oChild).PerformClick();
					return;
				}
				PressOk(oChild);
			}
		}

		/// <summary>Ticks the row of the dialog whose column holds the value, and confirms.</summary>
		internal static void TickRow(Form oDialog, string sColumn, string sValue)
		{
			Shown(oDialog).Rows.Cast<DataRow>().First(o => o[sColumn].ToString() == sValue)["SELECTED"] = true;
			oDialog.DialogResult = DialogResult.OK;
		}

		/// <summary>The rows a grid dialog shows.</summary>
		internal static DataTable Shown(Form oDialog)
		{
			return (DataTable)Get<DataGridView>(oDialog, "dgvRows").DataSource;
		}

		/// <summary>Answers the file dialog (under Mono a form whose owner field is the dialog): the file's name typed, then Open or Save.</summary>
		internal static void ChooseFile(Form oDialog, string sFile)
		{
			FileDialog oFileDialog = (FileDialog)oDialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oDialog);
			((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oFileDialog)).Text = sFile;
			((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oFileDialog)).PerformClick();
		}
	}
}
