using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Shared;

namespace Nucleus_GateWay
{
	/// <summary>
	/// The gateway's database access: parameterised commands on the data layer's connection (oTools.Native),
	/// inside the transaction the gateway opened, and the column list of each database table.
	/// </summary>
	internal class cDatabase
	{
		private static readonly Dictionary<string, DataTable> oColumns = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);
		private readonly Tools oTools;
		private DbTransaction oTran;

		internal cDatabase(Tools roTools)
		{
			oTools = roTools;
		}

		internal void Begin()
		{
			oTran = oTools.Native.BeginTransaction();
		}

		internal void Commit()
		{
			oTran.Commit();
			oTran = null;
		}

		internal void Rollback()
		{
			try
			{
				if (oTran != null)
					oTran.Rollback();
			}
			catch
			{
			}
			oTran = null;
		}

		/// <summary>A command for sSql; aoParams holds pairs of parameter name ("@X") and value.</summary>
		private DbCommand Command(string sSql, object[] aoParams)
		{
			DbCommand oCmd = oTools.Native.CreateCommand();
			oCmd.CommandText = sSql;
			oCmd.Transaction = oTran;
			for (int i = 0; i + 1 < aoParams.Length; i += 2)
			{
				DbParameter oParam = oCmd.CreateParameter();
				oParam.ParameterName = (string)aoParams[i];
				oParam.Value = aoParams[i + 1] ?? DBNull.Value;
				oCmd.Parameters.Add(oParam);
			}
			return oCmd;
		}

		internal int Execute(string sSql, params object[] aoParams)
		{
			using (DbCommand oCmd = Command(sSql, aoParams))
				return oCmd.ExecuteNonQuery();
		}

		internal object Scalar(string sSql, params object[] aoParams)
		{
			using (DbCommand oCmd = Command(sSql, aoParams))
				return oCmd.ExecuteScalar();
		}

		/// <summary>The rows of sSql as a table named sName (editable, without keys, as the forms expect).</summary>
		internal DataTable Fill(string sName, string sSql, params object[] aoParams)
		{
			DataTable oDt = new DataTable(sName);
			using (DbCommand oCmd = Command(sSql, aoParams))
			using (DbDataAdapter oDa = DbProviderFactories.GetFactory(oTools.Native).CreateDataAdapter())
			{
				oDa.SelectCommand = oCmd;
				oDa.Fill(oDt);
			}
			return oDt;
		}

		/// <summary>The columns of a database table: rows of ColumnName, DataType and AllowDBNull.</summary>
		internal DataTable Columns(string sTable)
		{
			DataTable oSchema;
			lock (oColumns)
			{
				if (oColumns.TryGetValue(sTable, out oSchema))
					return oSchema;
			}
			using (DbCommand oCmd = Command("SELECT * FROM " + sTable + " WHERE 1 = 0", new object[0]))
			using (DbDataReader oReader = oCmd.ExecuteReader())
				oSchema = oReader.GetSchemaTable();
			oSchema.PrimaryKey = new DataColumn[] { oSchema.Columns["ColumnName"] };
			oSchema.CaseSensitive = false;
			lock (oColumns)
				oColumns[sTable] = oSchema;
			return oSchema;
		}

		internal DataRow Column(string sTable, string sColumn)
		{
			return Columns(sTable).Rows.Find(sColumn);
		}

		/// <summary>The next free value of a key column (one more than the largest), within sScope = @SCOPE if given.</summary>
		internal int NextId(string sTable, string sColumn, string sScope = null, object oScope = null)
		{
			string sSql = "SELECT COALESCE(MAX(" + sColumn + "), 0) + 1 FROM " + sTable + (sScope == null ? "" : " WHERE " + sScope + " = @SCOPE");
			return Convert.ToInt32(Scalar(sSql, "@SCOPE", oScope));
		}

		/// <summary>
		/// A value of an input row made ready for a column of type tType: text becomes a number or a date
		/// (invariant first, then the user's culture), empty text in a column that is not text becomes DBNull.
		/// </summary>
		internal static object ToDb(object oValue, Type tType)
		{
			string sValue = oValue as string;
			if (sValue == null || tType == typeof(string))
				return oValue ?? DBNull.Value;
			sValue = sValue.Trim();
			if (sValue.Length == 0)
				return DBNull.Value;
			if (tType == typeof(DateTime))
			{
				DateTime dtValue;
				if (DateTime.TryParse(sValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue) || DateTime.TryParse(sValue, out dtValue))
					return dtValue;
			}
			else
			{
				decimal dValue;
				bool bValue;
				if (decimal.TryParse(sValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) || decimal.TryParse(sValue, out dValue))
					return dValue;
				if (bool.TryParse(sValue, out bValue))
					return bValue ? 1 : 0;
			}
			return sValue;
		}

		internal static int ToInt(object oValue)
		{
			decimal dValue;
			if (oValue == null || oValue == DBNull.Value || !decimal.TryParse(oValue.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
				return 0;
			return (int)dValue;
		}
	}
}
