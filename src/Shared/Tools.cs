using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;

namespace Shared
{
	/// <summary>
	/// The larger program's data layer and session: the connection the forms pass as Native,
	/// the signed-in login and the application's name.
	/// </summary>
	public partial class Tools
	{
		public DbConnection Native;
		public string LoginName;
		public string ApplicationName;

		public Tools(string sProviderName, string sConnectionString, string sLoginName, string sApplicationName)
		{
			Native = DbProviderFactories.GetFactory(sProviderName).CreateConnection();
			Native.ConnectionString = sConnectionString;
			Native.Open();
			LoginName = sLoginName;
			ApplicationName = sApplicationName;
		}

		/// <summary>The kind of database behind Native; the given SQL is SQL Server's.</summary>
		public Enumerators.ControlData.DatabaseType DB_Type
		{
			get { return Enumerators.ControlData.DatabaseType.SqlServer; }
		}

		/// <summary>
		/// Runs each query of asSql into its own table of roDs, in array order; null entries are skipped.
		/// Each entry is "name,query": the name is the table's name, "*" keeps the default (Table, Table1, ...).
		/// Returns 1, or -1 with the server's message in rsErr (roDs then holds the tables read before).
		/// </summary>
		public int GetData(DbConnection roNative, string[] asSql, ref DataSet roDs, ref string rsErr)
		{
			if (roDs == null)
				roDs = new DataSet();
			else
				roDs.Reset();
			try
			{
				for (int i = 0; i < asSql.Length; i++)
				{
					if (asSql[i] == null)
						continue;
					string sQuery = asSql[i].Trim(), sName = "*";
					int iComma = sQuery.IndexOf(',');
					if (iComma > 0 && IsTableName(sQuery.Substring(0, iComma).Trim()))
					{
						sName = sQuery.Substring(0, iComma).Trim();
						sQuery = sQuery.Substring(iComma + 1);
					}
					if (sName == "*")
						sName = roDs.Tables.Count == 0 ? "Table" : "Table" + roDs.Tables.Count;
					DataTable oDt = new DataTable(sName);
					using (DbCommand oCmd = roNative.CreateCommand())
					using (DbDataAdapter oDa = DbProviderFactories.GetFactory(roNative).CreateDataAdapter())
					{
						oCmd.CommandText = sQuery;
						oDa.SelectCommand = oCmd;
						oDa.Fill(oDt);
					}
					roDs.Tables.Add(oDt);
				}
				return 1;
			}
			catch (Exception ex)
			{
				rsErr = ex.Message;
				return -1;
			}
		}

		private static bool IsTableName(string sPrefix)
		{
			if (sPrefix == "*")
				return true;
			foreach (char c in sPrefix)
				if (!char.IsLetterOrDigit(c) && c != '_')
					return false;
			return sPrefix.Length > 0 && !char.IsDigit(sPrefix[0]);
		}

		/// <summary>
		/// Runs the statements of asSql in order in one transaction (null entries are skipped); rasResult gets
		/// each statement's affected row count, or the error of the one that failed. Returns 1, or -1 with the
		/// server's message in rsErr after rolling everything back.
		/// </summary>
		public int ExecuteSQL(DbConnection roNative, string[] asSql, ref string[] rasResult, ref string rsErr)
		{
			if (rasResult == null || rasResult.Length < asSql.Length)
				rasResult = new string[asSql.Length];
			DbTransaction oTran = null;
			int i = 0;
			try
			{
				oTran = roNative.BeginTransaction();
				for (; i < asSql.Length; i++)
				{
					if (asSql[i] == null || asSql[i].Trim().Length == 0)
						continue;
					using (DbCommand oCmd = roNative.CreateCommand())
					{
						oCmd.Transaction = oTran;
						oCmd.CommandText = asSql[i];
						rasResult[i] = oCmd.ExecuteNonQuery().ToString();
					}
				}
				oTran.Commit();
				return 1;
			}
			catch (Exception ex)
			{
				if (i < rasResult.Length)
					rasResult[i] = ex.Message;
				rsErr = ex.Message;
				try
				{
					if (oTran != null)
						oTran.Rollback();
				}
				catch
				{
				}
				return -1;
			}
			finally
			{
				if (oTran != null)
					oTran.Dispose();
			}
		}

		/// <summary>The first column of the first row of sSql as text ("" when there is none). 1, or -1 with rsErr.</summary>
		public int GetFieldValue(string sSql, ref string rsValue, ref string rsErr)
		{
			try
			{
				using (DbCommand oCmd = Native.CreateCommand())
				{
					oCmd.CommandText = sSql;
					object oValue = oCmd.ExecuteScalar();
					rsValue = oValue == null || oValue == DBNull.Value ? string.Empty : oValue.ToString();
				}
				return 1;
			}
			catch (Exception ex)
			{
				rsErr = ex.Message;
				return -1;
			}
		}

		/// <summary>Increments the counter column sColumn of the one-row table sTable and hands back its new value.</summary>
		public int GetNextID(string sColumn, string sTable, ref int riId, ref string rsErr)
		{
			try
			{
				using (DbCommand oCmd = Native.CreateCommand())
				{
					oCmd.CommandText = "UPDATE " + sTable + " SET " + sColumn + " = LAST_INSERT_ID(" + sColumn + " + 1)";
					if (oCmd.ExecuteNonQuery() != 1)
						throw new Exception("The counter " + sColumn + " needs exactly one row in " + sTable + ".");
					oCmd.CommandText = "SELECT LAST_INSERT_ID()";
					riId = Convert.ToInt32(oCmd.ExecuteScalar());
				}
				return 1;
			}
			catch (Exception ex)
			{
				rsErr = ex.Message;
				return -1;
			}
		}

		/// <summary>The server's date and time as "yyyy-MM-dd HH:mm:ss". 1, or -1 with rsErr.</summary>
		public int GetDate(ref string rsDate, ref string rsErr)
		{
			try
			{
				using (DbCommand oCmd = Native.CreateCommand())
				{
					oCmd.CommandText = "SELECT GETDATE()";
					rsDate = Convert.ToDateTime(oCmd.ExecuteScalar()).ToString("yyyy-MM-dd HH:mm:ss");
				}
				return 1;
			}
			catch (Exception ex)
			{
				rsErr = ex.Message;
				return -1;
			}
		}

		/// <summary>A typed value made ready to sit between the quotes of an N'...' literal: trimmed, quotes doubled.</summary>
		public string CompileSQL(string sValue)
		{
			return sValue == null ? string.Empty : sValue.Trim().Replace("'", "''");
		}

		/// <summary>Appends an error to ErrorLog.txt in the folder named by LogFolder in App.config; never throws.</summary>
		public void ErrorLog(string sDetail, string sMessage, string sMethod, string sForm, string sModule)
		{
			try
			{
				string sFolder = ConfigurationManager.AppSettings["LogFolder"] ?? "logs";
				sFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sFolder);
				Directory.CreateDirectory(sFolder);
				File.AppendAllText(Path.Combine(sFolder, "ErrorLog.txt"), string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}{7}{8}{7}",
					DateTime.Now, LoginName, sModule, sForm, sMethod, sMessage, Environment.NewLine, Environment.NewLine, sDetail));
			}
			catch
			{
			}
		}
	}
}
