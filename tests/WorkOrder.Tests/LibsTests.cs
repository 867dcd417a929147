/*
 * Exercises the shared libraries outside the order window: login and group security checks,
 * template-driven number generation with start-number validation, the area Excel template round
 * trip, document check-out and check-in, and the expression evaluator. The database tests first
 * delete and then insert their own rows under fixed ids such as 9001 and 9042, so a rerun starts
 * from the same rows. The Tools from Program.CreateTools is passed by ref into each library object
 * and is also used directly for database checks.
 */
using System;
using System.Data;
using System.IO;
using ClosedXML.Excel;
using Shared;
using Xunit;
using static WorkOrder.Tests.Ui;

namespace WorkOrder.Tests
{
	public class LibsTests
	{
		[Fact]
		public void SecurityAllowsRightsHeldByTheLoginOrItsGroupAndRefusesOthers()
		{
			Tools oTools = Program.CreateTools();
			// The group row has OBJECT_ID -1 and no login, while the login's own row names
			// document 12 and has no group.
			Exec(oTools, "DELETE FROM SECURITY_RIGHTS WHERE LOGIN_NAME = 'LIBS_TEST' OR GROUP_CODE = 9042",
				"DELETE FROM USERS_IN_GROUP WHERE GROUP_CODE = 9042", "DELETE FROM USER_GROUP_MSTR WHERE GROUP_CODE = 9042",
				"INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC) VALUES (9042, 'Libs test group')",
				"INSERT INTO USERS_IN_GROUP (GROUP_CODE, LOGIN_NAME) VALUES (9042, 'LIBS_TEST')",
				"INSERT INTO SECURITY_RIGHTS (OBJECT_TYPE, OBJECT_ID, ACCESS_TYPE, LOGIN_NAME, GROUP_CODE) VALUES (5, -1, 6, NULL, 9042)",
				"INSERT INTO SECURITY_RIGHTS (OBJECT_TYPE, OBJECT_ID, ACCESS_TYPE, LOGIN_NAME, GROUP_CODE) VALUES (0, 12, 3, 'LIBS_TEST', NULL)");
			WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);
			string sMsg = string.Empty;

			// Save on project 77 is expected to come from the group row, whose id -1 is not tied
			// to one object. ReadAndWrite on document 12 comes from the login's own row, and
			// neither success writes to sMsg.
			Assert.True(oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.PROJECT, 77, "LIBS_TEST", WSecurity.CSecurity.SecurityAccess.Save, ref sMsg));
			Assert.True(oSecurity.SM_CheckGenealogySecurity(NucleusEnumerators.Nucleus_Objects.Document, 12, "LIBS_TEST", WSecurity.CSecurity.SecurityAccess.ReadAndWrite, ref sMsg));
			Assert.Equal(string.Empty, sMsg);

			// The same project with Update is refused, and the reason written to sMsg names the
			// access that was asked for.
			Assert.False(oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.PROJECT, 77, "LIBS_TEST", WSecurity.CSecurity.SecurityAccess.Update, ref sMsg));
			Assert.Contains("Update", sMsg);
			// sMsg is cleared so the next assertion sees only the message written for document 13,
			// which has no row of its own.
			sMsg = string.Empty;
			Assert.False(oSecurity.SM_CheckGenealogySecurity(NucleusEnumerators.Nucleus_Objects.Document, 13, "LIBS_TEST", WSecurity.CSecurity.SecurityAccess.ReadAndWrite, ref sMsg));
			Assert.NotEqual(string.Empty, sMsg);
			// A login outside group 9042 gets nothing from the group row.
			Assert.False(oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.PROJECT, 77, "SOMEONE_ELSE", WSecurity.CSecurity.SecurityAccess.Save, ref sMsg));
		}

		[Fact]
		public void NumberIsMadeFromTheTemplatesBlocksAndTheSerialCountsOn()
		{
			Tools oTools = Program.CreateTools();
			// Blocks are inserted with SL_NO 1, 3, 2, so the year block sits between the prefix
			// and the serial. The serial block is three digits wide and starts at 7.
			Exec(oTools, "DELETE FROM NUM_TEMPLATE_BLOCKS WHERE NUM_TEMPLATE_ID = 9001", "DELETE FROM DOC_NUM_TEMPLATE_MSTR WHERE DOC_NUM_TEMPLATE_ID = 9001",
				"INSERT INTO DOC_NUM_TEMPLATE_MSTR (DOC_NUM_TEMPLATE_ID, TEMPLATE_NAME, CATEGORY) VALUES (9001, 'Libs test number', 5)",
				"INSERT INTO NUM_TEMPLATE_BLOCKS (NUM_TEMPLATE_ID, BLOCK_ID, SL_NO, BLOCK_NAME, BLOCK_TYPE, BLOCK_VALUE, FIELD_SIZE, START_SERIAL_NO, LAST_SERIAL_NO) VALUES " +
				"(9001, 1, 1, 'Prefix', 0, 'T-', 0, 1, NULL), (9001, 2, 3, 'Serial', 1, NULL, 3, 7, NULL), (9001, 3, 2, 'Year', 2, 'yyyy', 0, 1, NULL)");
			NumberGenerator.NumberGen oNumGen = new NumberGenerator.NumberGen(ref oTools);
			string sNumber = string.Empty, sMsg = string.Empty;
			DataSet oDsFlag = null;
			int iTemplateId = 9001;

			// Traced: 'T-' plus the year plus 7 padded to three digits gives T-<year>007, and
			// UPDATE_FLAG carries the serial 7 that was used. The second call gives 008, so the
			// serial moves on from the last one issued.
			Assert.Equal(1, oNumGen.Generate((int)NucleusEnumerators.Nucleus_Objects.PROJECT_MASTER, "MODULE", Type.Missing, ref sNumber, ref sMsg, new DataSet(), ref oDsFlag, ref iTemplateId, false));
			Assert.Equal("T-" + DateTime.Now.Year + "007", sNumber);
			Assert.Equal(7L, Convert.ToInt64(oDsFlag.Tables["UPDATE_FLAG"].Rows[0]["SERIAL_NO"]));
			Assert.Equal(1, oNumGen.Generate(5, "MODULE", Type.Missing, ref sNumber, ref sMsg, new DataSet(), ref oDsFlag, ref iTemplateId, false));
			Assert.Equal("T-" + DateTime.Now.Year + "008", sNumber);

			// A start number at or below the serials already given, or wider than the block, is refused.
			DataSet oDsBlocks = null, oDsInvalid = null;
			Assert.Equal(1, oNumGen.GetListofAutoGenBlocks(iTemplateId, 1, "TR", ref oDsBlocks, ref sMsg));
			Assert.Single(oDsBlocks.Tables[0].Rows);
			// 8 is the last serial already issued above, and 1000 needs four digits where the
			// block holds three. Each of them puts one row into oDsInvalid.
			foreach (int iStart in new[] { 8, 1000 })
			{
				oDsBlocks.Tables[0].Rows[0]["START_SERIAL_NO"] = iStart;
				Assert.Equal((int)NucleusEnumerators.MethodReturnCodes.Failure, oNumGen.ValidateStartNumberForAutoGenBlocks(ref oDsBlocks, ref oDsInvalid, ref sMsg));
				Assert.Single(oDsInvalid.Tables[0].Rows);
			}
			// 9 is past the last serial issued and fits in three digits.
			oDsBlocks.Tables[0].Rows[0]["START_SERIAL_NO"] = 9;
			Assert.Equal((int)NucleusEnumerators.MethodReturnCodes.Success, oNumGen.ValidateStartNumberForAutoGenBlocks(ref oDsBlocks, ref oDsInvalid, ref sMsg));
		}

		[Fact]
		public void AreaTemplateIsWrittenAndReadBackAsText()
		{
			// sFile is also passed by ref below, and the finally block deletes whatever path it
			// holds at the end.
			string sFile = Path.Combine(Path.GetTempPath(), "libs-area-" + Guid.NewGuid().ToString("N") + ".xlsx");
			try
			{
				DataSet oDsLists = new DataSet();
				oDsLists.Tables.Add("IP").Columns.Add("WF_TEAM_NAME");
				oDsLists.Tables["IP"].Rows.Add("Document Review");
				string sErr = string.Empty;
				AppLink.ExcelInterface oExcel = new AppLink.ExcelInterface();
				// AREA_7 is stored as the ORDER_ID custom property, which is read back below.
				Assert.Equal(1, oExcel.GenerateAreaExcelTemplateZALRANEX("Hierarchy*,Area Code*,Description*,Weightage,Workflow", "AREA_7", "P-1", oDsLists, ref sFile, ref sErr));

				using (XLWorkbook oWb = new XLWorkbook(sFile))
				{
					IXLWorksheet oWs = oWb.Worksheet(1);
					// Row 2 is filled fully, row 3 is left blank and row 4 has only a description.
					// The 5 goes in as a number, not as text.
					oWs.Cell(2, 1).Value = "1.10";
					oWs.Cell(2, 2).Value = "A1";
					oWs.Cell(2, 3).Value = "Area one";
					oWs.Cell(2, 4).Value = 5;
					oWs.Cell(2, 5).Value = "Document Review";
					oWs.Cell(4, 3).Value = "Area two";
					oWb.Save();
				}

				Assert.Equal(new[] { "Areas", "Lists" }, new AppLink.WrenchExcelLink().GetExcelSheetNamesZALRANEX(sFile));
				string sProperty = string.Empty;
				Assert.Equal(1, oExcel.GetCustomPropertyValueZALRANEX(sFile, "ORDER_ID", ref sProperty));
				Assert.Equal("AREA_7", sProperty);

				DataSet oDs = null;
				// Reading back skips the blank row 3, so two rows remain. '1.10' keeps its
				// trailing zero, and the numeric 5 comes back as the string '5' in a string-typed
				// Weightage column.
				Assert.Equal(1, oExcel.GetExcelDataToDataSetZALRANEX(sFile, ref oDs));
				DataTable oDt = oDs.Tables[0];
				Assert.Equal(new[] { "Hierarchy*", "Area Code*", "Description*", "Weightage", "Workflow" }, new[] { oDt.Columns[0].ColumnName, oDt.Columns[1].ColumnName, oDt.Columns[2].ColumnName, oDt.Columns[3].ColumnName, oDt.Columns[4].ColumnName });
				Assert.Equal(2, oDt.Rows.Count);
				Assert.Equal("1.10", oDt.Rows[0][0]);
				Assert.Equal("5", oDt.Rows[0]["Weightage"]);
				Assert.Equal(typeof(string), oDt.Columns["Weightage"].DataType);
				Assert.Equal("Area two", oDt.Rows[1]["Description*"]);
			}
			finally
			{
				File.Delete(sFile);
			}
		}

		[Fact]
		public void DocumentIsCheckedOutToTheWorkingFolderAndCheckedInAsANewVersion()
		{
			Tools oTools = Program.CreateTools();
			Document.DocumentTools oDocTools = new Document.DocumentTools(ref oTools);
			string sSource = Path.Combine(Path.GetTempPath(), "libs-doc-" + Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllText(sSource, "first");
			string sMsg = string.Empty, sWorkFile = string.Empty, sAgain = string.Empty;
			DataSet oDsDocs = null;

			Assert.Equal(1, oDocTools.AddDocuments(new[] { sSource }, 1, ref oDsDocs, ref sMsg));
			int iDocId = (int)oDsDocs.Tables[0].Rows[0]["IDOC_ID"];

			// Check-out copies the stored content to a working file and records the login, ADMIN
			// for these Tools, in COUT_BY. A second check-out of the same document returns -1.
			Assert.Equal(1, oDocTools.CheckOut(iDocId, ref sWorkFile, ref sMsg));
			Assert.Equal("first", File.ReadAllText(sWorkFile));
			Assert.Equal("ADMIN", CheckedOutBy(oTools, iDocId));
			Assert.Equal(-1, oDocTools.CheckOut(iDocId, ref sAgain, ref sMsg));

			File.WriteAllText(sWorkFile, "second");
			// Check-in takes the edited working file as the new content, removes that file and
			// clears COUT_BY. Checking in again without a check-out returns -1.
			Assert.Equal(1, oDocTools.CheckIn(iDocId, ref sMsg));
			Assert.False(File.Exists(sWorkFile));
			Assert.Equal(string.Empty, CheckedOutBy(oTools, iDocId));
			Assert.Equal(-1, oDocTools.CheckIn(iDocId, ref sMsg));

			// A fresh check-out yields 'second', which shows that the checked-in content became
			// current.
			Assert.Equal(1, oDocTools.CheckOut(iDocId, ref sWorkFile, ref sMsg));
			Assert.Equal("second", File.ReadAllText(sWorkFile));
			Assert.Equal(1, oDocTools.CheckIn(iDocId, ref sMsg));
			File.Delete(sSource);
		}

		private static string CheckedOutBy(Tools oTools, int iDocId)
		{
			using (System.Data.Common.DbCommand oCmd = oTools.Native.CreateCommand())
			{
				// A NULL COUT_BY comes back as DBNull, whose ToString is empty; the check made
				// after check-in compares against that empty string.
				oCmd.CommandText = "SELECT COUT_BY FROM DOC_INFO WHERE IDOC_ID = " + iDocId;
				return oCmd.ExecuteScalar().ToString();
			}
		}

		[Fact]
		public void EvaluatorWorksSumsWithPrecedenceAndParentheses()
		{
			// Traced: 2*(3) binds first, so 1+6 gives 7, and both groupings of 1+2+2 give 5.
			// 2-(1+2) subtracts the whole group to give -1, not 2-1+2 = 3. An unclosed parenthesis
			// raises FormatException.
			Assert.Equal("7", Evaluator.Evaluator.EvalToString("1+2*(3)"));
			Assert.Equal(Evaluator.Evaluator.EvalToString("(1+2)+2"), Evaluator.Evaluator.EvalToString("1+2+(2)"));
			Assert.Equal("-1", Evaluator.Evaluator.EvalToString("2-(1+2)"));
			Assert.Throws<FormatException>(() => Evaluator.Evaluator.EvalToString("1+(2"));
		}
	}
}
