/*
 * Checks Tools' data calls against the test database; each test builds its own Tools through
 * Program.CreateTools and reads results through ref outputs, where 1 means success and -1 failure.
 * GetData fills a DataSet from "name,SQL" entries, ExecuteSQL runs a batch as one unit, and
 * GetFieldValue reads back what was written.
 */
using System;
using System.Data;
using Shared;
using Xunit;

namespace WorkOrder.Tests
{
	/// <summary>The data members of Tools as the forms call them.</summary>
	public class ToolsDataTests
	{
		[Fact]
		public void GetDataGivesOneTablePerQueryInOrderSkippingNullEntries()
		{
			Tools oTools = Program.CreateTools();
			DataSet oDs = new DataSet();
			// The "OLD" table lets the test show that GetData drops tables already in the set
			// rather than appending to them.
			oDs.Tables.Add("OLD");
			string sErr = string.Empty;
			// Each entry is "table name,SQL"; the "*" tables are reached by position below, and
			// the null entry and the leading spaces must be tolerated.
			string[] asSql = {
				"*,SELECT LOGIN_NAME, USER_ID FROM USER_MSTR ORDER BY USER_ID",
				null,
				" *,  SELECT ORDER_NO FROM ORDER_MASTER WHERE 1=2",
				"LOV_DETAILS,SELECT LOV_ID, LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE LOV_DISPLAY = N'" + oTools.CompileSQL(" Civil ") + "'" };

			// Four entries give three tables: the null entry is skipped, and the WHERE 1=2 query
			// still yields an empty table that keeps its columns.
			Assert.Equal(1, oTools.GetData(oTools.Native, asSql, ref oDs, ref sErr));

			Assert.Equal(3, oDs.Tables.Count);
			Assert.False(oDs.Tables.Contains("OLD"));
			Assert.Equal("ADMIN", (string)oDs.Tables[0].Rows[0]["LOGIN_NAME"]);
			// Column types come from the server, so USER_ID stays int.
			Assert.Equal(typeof(int), oDs.Tables[0].Columns["USER_ID"].DataType);
			Assert.Empty(oDs.Tables[1].Rows);
			Assert.True(oDs.Tables[1].Columns.Contains("ORDER_NO"));
			Assert.Equal(oDs.Tables[2], oDs.Tables["LOV_DETAILS"]);
			Assert.Equal(2, oDs.Tables["LOV_DETAILS"].Select("LOV_DISPLAY='Civil'").Length);
		}

		[Fact]
		public void ExecuteSqlRunsTheStatementsInOneTransactionAndReportsTheServersMessage()
		{
			Tools oTools = Program.CreateTools();
			string sErr = string.Empty, sValue = string.Empty;
			string[] asResult = new string[3];
			// A quote and backslashes make the round trip at the read-back prove CompileSQL
			// escapes them for the N'...' literal.
			string sName = "O'Brien \\ C:\\temp";
			string sDelete = "DELETE FROM ORDER_MASTER WHERE ORDER_NO LIKE N'TOOLS-%'";

			Assert.Equal(1, oTools.ExecuteSQL(oTools.Native, new[] { sDelete,
				"INSERT INTO ORDER_MASTER (ORDER_NO, ORDER_DESCRIPTION) VALUES (N'TOOLS-1', N'" + oTools.CompileSQL(sName) + "')", null }, ref asResult, ref sErr));
			// asResult[1] holds "1" on success and the server's message on failure.
			Assert.Equal("1", asResult[1]);
			Assert.Equal(1, oTools.GetFieldValue("SELECT ORDER_DESCRIPTION FROM ORDER_MASTER WHERE ORDER_NO = N'TOOLS-1'", ref sValue, ref sErr));
			Assert.Equal(sName, sValue);

			// The first insert succeeds before the second fails; the count of 0 below shows it was
			// undone with the batch.
			Assert.Equal(-1, oTools.ExecuteSQL(oTools.Native, new[] {
				"INSERT INTO ORDER_MASTER (ORDER_NO) VALUES (N'TOOLS-2')", "INSERT INTO NO_SUCH_TABLE (X) VALUES (1)" }, ref asResult, ref sErr));
			Assert.Contains("no_such_table", sErr, StringComparison.OrdinalIgnoreCase);
			Assert.Equal(sErr, asResult[1]);
			Assert.Equal(1, oTools.GetFieldValue("SELECT COUNT(*) FROM ORDER_MASTER WHERE ORDER_NO = N'TOOLS-2'", ref sValue, ref sErr));
			Assert.Equal("0", sValue);

			// Removes the TOOLS- rows again; its result is not checked.
			oTools.ExecuteSQL(oTools.Native, new[] { sDelete }, ref asResult, ref sErr);
		}

		[Fact]
		public void GetNextIdCountsOnAndGetDateGivesTheServersTime()
		{
			Tools oTools = Program.CreateTools();
			int iFirst = 0, iSecond = 0;
			string sErr = string.Empty, sDate = string.Empty;

			Assert.Equal(1, oTools.GetNextID("BLK_RESERVE_ID", "SYS_COUNTERS", ref iFirst, ref sErr));
			Assert.Equal(1, oTools.GetNextID("BLK_RESERVE_ID", "SYS_COUNTERS", ref iSecond, ref sErr));
			Assert.True(iFirst >= 1);
			Assert.Equal(iFirst + 1, iSecond);
			Assert.Equal(-1, oTools.GetNextID("NO_SUCH_COUNTER", "SYS_COUNTERS", ref iSecond, ref sErr));
			Assert.Contains("NO_SUCH_COUNTER", sErr);

			Assert.Equal(1, oTools.GetDate(ref sDate, ref sErr));
			DateTime dtServer;
			Assert.True(DateTime.TryParse(sDate, out dtServer));
			// Five minutes of slack allows for clock drift between this machine and the server.
			Assert.True(Math.Abs((dtServer - DateTime.Now).TotalMinutes) < 5);
		}
	}
}
