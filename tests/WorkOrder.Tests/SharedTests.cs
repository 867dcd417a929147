/*
 * Checks shared helpers the forms rely on: message catalogue lookups, integer conversion, a
 * password encryption round trip, the object-type SQL pieces, unlinking correspondence from an
 * order and the registry of open windows by title.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using WMsg;
using Xunit;

namespace WorkOrder.Tests
{
	public class SharedTests
	{
		[Fact]
		public void CatalogueGivesTheTextOfAKnownKeyAndTheKeyOfAnUnknownOne()
		{
			// A known key returns its text from either catalogue; an unknown key comes back
			// unchanged from both.
			Assert.Equal("Please select an area.", MsgManager.GetMessage("M_16636"));
			Assert.Equal("Project-", MsgManager.GetCaptions("M_8331"));
			Assert.Equal("M_99999", MsgManager.GetMessage("M_99999"));
			Assert.Equal("M_99999", MsgManager.GetCaptions("M_99999"));
		}

		[Fact]
		public void ConvertToIntGivesZeroForDBNullEmptyAndText()
		{
			Tools oTools = Program.CreateTools();
			// DBNull.Value.ToString() is the empty string, so the first two calls test the same
			// input; surrounding blanks are ignored, so " 42 " gives 42.
			Assert.Equal(0, oTools.ConvertToInt(DBNull.Value.ToString()));
			Assert.Equal(0, oTools.ConvertToInt(""));
			Assert.Equal(0, oTools.ConvertToInt("abc"));
			Assert.Equal(42, oTools.ConvertToInt(" 42 "));
		}

		[Fact]
		public void EncryptedPasswordDecryptsToThePlainText()
		{
			string sEncrypted = string.Empty, sPlain = string.Empty, sErr = string.Empty;
			// The plain text holds a quote to show it survives the round trip; both calls return 1
			// on success.
			Assert.Equal(1, Cryptography.Encrypt_String("s3cret'pwd", ref sEncrypted, ref sErr));
			Assert.NotEqual("s3cret'pwd", sEncrypted);
			Assert.Equal(1, Cryptography.Decrypt_String(sEncrypted, ref sPlain, ref sErr));
			Assert.Equal("s3cret'pwd", sPlain);
		}

		[Fact]
		public void RuleSetTaskCountQueryRunsOnTheObjectSqlPieces()
		{
			Tools oTools = Program.CreateTools();
			string sSel = "", sFrom = "", sIn = "", sOut = "", sErr = "";
			DataSet oDs = null;
			Assert.Equal(1, oTools.oIShowObj.GetObjectTypeSQL(Enumerators.Objects.Task, -1, Enumerators.EnumExplorerView.ContainerView, ref sSel, ref sFrom, ref sIn, ref sOut, ref sErr));
			// As frmRuleSetMaster.CheckQuery builds it
			int iStatus = oTools.GetData(oTools.Native, new[] { "*, Select Count(WD.TASK_ID) " + sFrom + sIn + " and WH.ORDER_ID=1" }, ref oDs, ref sErr);
			Assert.True(iStatus == 1, sErr);
			// For Document in the container view the same call returns -1.
			Assert.Equal(-1, oTools.oIShowObj.GetObjectTypeSQL(Enumerators.Objects.Document, -1, Enumerators.EnumExplorerView.ContainerView, ref sSel, ref sFrom, ref sIn, ref sOut, ref sErr));
		}

		[Fact]
		public void DetachingCorrespondenceRemovesOnlyTheSelectedLinksOfTheOrder()
		{
			Tools oTools = Program.CreateTools();
			string[] asResults = new string[1];
			string sErr = string.Empty;
			oTools.ExecuteSQL(oTools.Native, new[] { "DELETE FROM ORDER_DOCUMENTS WHERE ORDER_ID IN (9901, 9902)" }, ref asResults, ref sErr);
			oTools.ExecuteSQL(oTools.Native, new[] { "INSERT INTO ORDER_DOCUMENTS (ORDER_ID, IDOC_ID) VALUES (9901, 1), (9901, 2), (9902, 1)" }, ref asResults, ref sErr);
			DataTable oDtSelected = new DataTable();
			oDtSelected.Columns.Add("CORR_ID");
			oDtSelected.Rows.Add("1");
			Tools oRef = oTools;
			// Order 9901 links IDOC_ID 1 and 2 and order 9902 links 1; detaching CORR_ID 1 from
			// 9901 must leave 9901/2 and 9902/1, so another order's link to the same item stays.
			Assert.Equal(1, new Utilities.OrderTools(ref oRef).DeLinkCorrespondenceFromProject(9901, oDtSelected, ref sErr));
			DataSet oDs = null;
			oTools.GetData(oTools.Native, new[] { "*,SELECT ORDER_ID, IDOC_ID FROM ORDER_DOCUMENTS WHERE ORDER_ID IN (9901, 9902) ORDER BY ORDER_ID, IDOC_ID" }, ref oDs, ref sErr);
			Assert.Equal(new[] { "9901/2", "9902/1" }, Array.ConvertAll(oDs.Tables[0].Select(), r => r["ORDER_ID"] + "/" + r["IDOC_ID"]));
			// Removes the seeded links so a rerun starts from the same rows.
			oTools.ExecuteSQL(oTools.Native, new[] { "DELETE FROM ORDER_DOCUMENTS WHERE ORDER_ID IN (9901, 9902)" }, ref asResults, ref sErr);
		}

		[Fact]
		public void OpeningAProjectTitleClosesTheOtherWindowHoldingIt()
		{
			using (Form oFirst = new Form { Text = "Project-A" }, oSecond = new Form { Text = "New Project" })
			{
				// Open records a window under a title, and DisposeExistingForm disposes the window
				// recorded under the title it is given.
				UIOperations.Open(oFirst.Text, oFirst);
				new UIOperations().DisposeExistingForm("Project-A");
				Assert.True(oFirst.IsDisposed);
				oSecond.Tag = oSecond.Text;
				UIOperations.Open(oSecond.Text, oSecond);
				oSecond.Text = "Project-B";
				// After Rename the window is found only under its new title: the old title leaves
				// it open, the new one disposes it.
				UIOperations.Rename(oSecond.Text, oSecond);
				new UIOperations().DisposeExistingForm("New Project");
				Assert.False(oSecond.IsDisposed);
				new UIOperations().DisposeExistingForm("Project-B");
				Assert.True(oSecond.IsDisposed);
			}
		}
	}
}
