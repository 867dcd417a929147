/*
 * Sends T-SQL straight through the Tools connection and checks that names, literals, functions,
 * unions and multi-statement batches come back as SQL Server would give them. Query fills a
 * DataTable through the connection's provider factory, Execute runs a batch for its effects, and
 * both build their command in Command, which binds name/value parameter pairs.
 */
using System;
using System.Data;
using System.Data.Common;
using Shared;
using Xunit;

namespace WorkOrder.Tests
{
	/// <summary>The T-SQL the forms send, run on MariaDB through the SQL Server replacement that App.config names.</summary>
	public class SqlServerTests
	{
		[Fact]
		public void ExpressionsNamesAndLiteralsOfTSqlRunAndComeBackAsWritten()
		{
			Tools oTools = Program.CreateTools();
			// One statement packs in a bracketed alias assigned with =, an N'' literal with a
			// doubled quote and a single backslash, dbo-qualified function calls in two letter
			// cases, a number run into AND, and a -- comment ended by CRLF so that ORDER BY still
			// applies.
			DataTable oDt = Query(oTools, "SELECT TOP 1 [Rule Set Name] = N'It''s C:\\new', ISNULL(NULL, 5) AS I, CONVERT(INT, '7') AS C, " +
				"CAST(12 AS nvarchar) + '-' + UM.LOGIN_NAME AS S, LEN(N'abc') L, dbo.fnGetuserID(N'admin') U, DBO.FNGETUSERID(@LOGIN) U2, GETDATE() D " +
				"FROM dbo.USER_MSTR um WHERE UM.USER_ID >= 1AND LOGIN_NAME <> N'x' --AND 1=0\r\n ORDER BY UM.USER_ID", "@LOGIN", "JSMITH");

			Assert.Single(oDt.Rows);
			DataRow oRow = oDt.Rows[0];
			Assert.Equal("Rule Set Name", oDt.Columns[0].ColumnName);
			Assert.Equal("It's C:\\new", oRow[0]);
			Assert.Equal(5, Convert.ToInt32(oRow["I"]));
			Assert.Equal(7, Convert.ToInt32(oRow["C"]));
			Assert.Equal("12-ADMIN", oRow["S"]);
			Assert.Equal(3, Convert.ToInt32(oRow["L"]));
			// The function matches logins regardless of case: 'admin' gives 1 and the JSMITH
			// parameter gives 2.
			Assert.Equal(1, oRow["U"]);
			Assert.Equal(2, oRow["U2"]);
			Assert.IsType<DateTime>(oRow["D"]);
		}

		[Fact]
		public void SelectListAliasesAndUnionsKeepTheFirstSelectsNames()
		{
			Tools oTools = Program.CreateTools();
			// Columns are aliased as NAME = value; a UNION takes its names from the first SELECT,
			// and ORDER BY puts activity 1 (CHECKED 1) first.
			DataTable oDt = Query(oTools, "SELECT TM.ACTIVITY_ID, CHECKED = 1, ORIGINAL = 1 FROM TSHT_ACTIVITY_MASTER TM WHERE TM.ACTIVITY_ID = 1 UNION " +
				"SELECT TM.ACTIVITY_ID, CHECKED = 0, ORIGINAL = 0 FROM TSHT_ACTIVITY_MASTER TM WHERE TM.ACTIVITY_ID <> 1 ORDER BY ACTIVITY_ID");

			Assert.Equal(new[] { "ACTIVITY_ID", "CHECKED", "ORIGINAL" }, new[] { oDt.Columns[0].ColumnName, oDt.Columns[1].ColumnName, oDt.Columns[2].ColumnName });
			Assert.Equal(typeof(int), oDt.Columns["CHECKED"].DataType);
			Assert.Equal(1, oDt.Rows[0]["CHECKED"]);
			Assert.Equal(0, oDt.Rows[1]["CHECKED"]);
		}

		[Fact]
		public void BatchesWithoutSemicolonsAndIfExistsBlocksRunInOrder()
		{
			Tools oTools = Program.CreateTools();
			// {0} is the serial number; run with 10 and then 20, the first batch inserts through
			// ELSE and the second updates through IF EXISTS, leaving one row with 20.
			string sUpsert = " IF EXISTS (SELECT ORDER_ID FROM ORDER_TRANS_AUTO_GEN_VALUES WHERE ORDER_ID = 9101 AND TRANS_TYPE_CODE =  N'TR' AND NUM_TEMPLATE_ID = 5 AND BLK_ID = 2 ) BEGIN " +
				" UPDATE ORDER_TRANS_AUTO_GEN_VALUES SET START_SERIAL_NO = {0} WHERE ORDER_ID = 9101 AND TRANS_TYPE_CODE =  N'TR' AND NUM_TEMPLATE_ID = 5AND BLK_ID = 2 END " +
				" ELSE  BEGIN  INSERT INTO ORDER_TRANS_AUTO_GEN_VALUES ( ORDER_ID,TRANS_TYPE_CODE,NUM_TEMPLATE_ID,BLK_ID,START_SERIAL_NO,BLK_RESERVE_ID) VALUES(9101,'TR',5,2,{0},1) END ";
			Execute(oTools, "DELETE FROM ORDER_TRANS_AUTO_GEN_VALUES WHERE ORDER_ID = 9101 DELETE FROM FOUR_R_CONFIGURATION WHERE PROJECT_ID = 9101");

			Execute(oTools, string.Format(sUpsert, 10));
			Execute(oTools, string.Format(sUpsert, 20));
			// Statements follow each other with no separator, one straight after a closing quote;
			// the INSERT ... SELECT adds the second folder only when DOC_LINK_TYPES has link type
			// 1.
			Execute(oTools, "DELETE FROM FOUR_R_CONFIGURATION WHERE PROJECT_ID=9101 and login_name=N'ADMIN'" +
				"INSERT INTO FOUR_R_CONFIGURATION (FOLDER_ID,FOLDER_NAME,LOGIN_NAME,PROJECT_ID,IS_VIEW)VALUES(1,N'A',N'ADMIN',9101,1)" +
				"INSERT INTO FOUR_R_CONFIGURATION (FOLDER_ID,FOLDER_NAME,LOGIN_NAME,PROJECT_ID,IS_VIEW) SELECT 2, N'B', N'ADMIN', 9101, 0 FROM DOC_LINK_TYPES WHERE LINK_TYPE_ID = 1");

			DataTable oDt = Query(oTools, "SELECT START_SERIAL_NO FROM ORDER_TRANS_AUTO_GEN_VALUES WHERE ORDER_ID = 9101");
			Assert.Single(oDt.Rows);
			Assert.Equal(20, oDt.Rows[0][0]);
			Assert.Equal(2, Query(oTools, "SELECT FOLDER_ID FROM FOUR_R_CONFIGURATION WHERE PROJECT_ID = 9101").Rows.Count);
			Execute(oTools, "DELETE FROM ORDER_TRANS_AUTO_GEN_VALUES WHERE ORDER_ID = 9101 DELETE FROM FOUR_R_CONFIGURATION WHERE PROJECT_ID = 9101");
		}

		private static DataTable Query(Tools oTools, string sSql, params object[] aoParams)
		{
			DataTable oDt = new DataTable();
			using (DbCommand oCmd = Command(oTools, sSql, aoParams))
			using (DbDataAdapter oDa = DbProviderFactories.GetFactory(oTools.Native).CreateDataAdapter())
			{
				oDa.SelectCommand = oCmd;
				oDa.Fill(oDt);
			}
			return oDt;
		}

		private static void Execute(Tools oTools, string sSql)
		{
			using (DbCommand oCmd = Command(oTools, sSql))
				oCmd.ExecuteNonQuery();
		}

		private static DbCommand Command(Tools oTools, string sSql, params object[] aoParams)
		{
			DbCommand oCmd = oTools.Native.CreateCommand();
			oCmd.CommandText = sSql;
			// aoParams alternates names and values, e.g. ("@LOGIN", "JSMITH"); an odd count makes
			// aoParams[i + 1] throw.
			for (int i = 0; i < aoParams.Length; i += 2)
			{
				DbParameter oParam = oCmd.CreateParameter();
				oParam.ParameterName = (string)aoParams[i];
				oParam.Value = aoParams[i + 1];
				oCmd.Parameters.Add(oParam);
			}
			return oCmd;
		}
	}
}
