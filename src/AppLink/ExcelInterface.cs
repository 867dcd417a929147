using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using ExcelDataReader;
using WBizLogic;

namespace AppLink
{
	/// <summary>
	/// The import workbooks: templates written with ClosedXML (a header row, pick lists for the
	/// columns that have them, the workbook's custom property ORDER_ID naming what it imports
	/// into) and read back with ExcelDataReader (the first sheet, header texts as column names,
	/// every cell as text, empty rows left out).
	/// </summary>
	public class ExcelInterface
	{
		private const string PROPERTY_ORDER_ID = "ORDER_ID";
		private const int TEMPLATE_ROWS = 1000;

		/// <summary>The rule template's columns whose picks come from the master lists (GetMasterDetails' tables).</summary>
		private static readonly Dictionary<string, string> dicRuleMasters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Workflow Team", "IP" }, { "Stage Name", "IO" }, { "Life Cycle Status/Issue Purpose", "IN" },
			{ "Approval Status Code", "IM" }, { "Internal Status Code", "IL" }, { "Document Genealogy", "IK" }
		};

		/// <summary>The rule template's columns with fixed vocabularies (what the import understands).</summary>
		private static readonly Dictionary<string, string[]> dicRuleValues = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Stage Mode", new[] { "Entry", "Exit" } },
			{ "Evaluate rule only during workflow SEND operation (Yes/No)", new[] { "Yes", "No" } },
			{ "Document Attachment Mode", new[] { "Link Document", "Refer Document", "Link/Refer Document", "Link Document with Physical File", "Refer Document with Physical File", "Link/Refer Document with Physical File" } },
			{ "Type of attachment to document", new[] { "Specter", "Related Files", "Comments", "Client Comments", "Markups", "Squad Check Comments", "Referenced Documents" } },
			{ "Type of Host Document", new[] { "Link", "Refer", "Link/Refer" } }
		};

		private Shared.Tools oTools;

		public ExcelInterface()
		{
		}

		public ExcelInterface(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>The workbook's custom document property into sValue (empty when it has none). 1 = read, -1 = not readable.</summary>
		public int GetCustomPropertyValueSSG(string sFile, string sPropertyName, ref string sValue)
		{
			try
			{
				using (XLWorkbook oWb = new XLWorkbook(sFile))
				{
					IXLCustomProperty oProperty = oWb.CustomProperties.FirstOrDefault(p => p.Name.Equals(sPropertyName, StringComparison.OrdinalIgnoreCase));
					sValue = oProperty == null ? string.Empty : oProperty.Value.ToString();
				}
				return 1;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		public int GetCustomPropertyValueZALRANEX(string sFile, string sPropertyName, ref string sValue)
		{
			return GetCustomPropertyValueSSG(sFile, sPropertyName, ref sValue);
		}

		/// <summary>The first sheet as oDs.Tables[0]: header texts as column names, each non-empty row as text. 1 = read, -1 = failure.</summary>
		public int GetExcelDataToDataSetSSG(string sFile, ref DataSet oDs)
		{
			try
			{
				DataTable oDt = new DataTable();
				using (FileStream oStream = File.Open(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (IExcelDataReader oReader = ExcelReaderFactory.CreateReader(oStream))
				{
					oDt.TableName = oReader.Name;
					if (oReader.Read())
					{
						for (int i = 0; i < oReader.FieldCount; i++)
						{
							string sHeader = Text(oReader.GetValue(i)).Trim();
							if (sHeader.Length == 0 || oDt.Columns.Contains(sHeader))
								sHeader = "Column" + (i + 1);
							oDt.Columns.Add(sHeader, typeof(string));
						}
					}
					while (oReader.Read())
					{
						object[] aoValues = new object[oDt.Columns.Count];
						bool bEmpty = true;
						for (int i = 0; i < aoValues.Length && i < oReader.FieldCount; i++)
						{
							string sText = Text(oReader.GetValue(i));
							aoValues[i] = sText;
							bEmpty &= sText.Trim().Length == 0;
						}
						if (!bEmpty)
							oDt.Rows.Add(aoValues);
					}
				}
				oDs = new DataSet();
				oDs.Tables.Add(oDt);
				return 1;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		public int GetExcelDataToDataSetZALRANEX(string sFile, ref DataSet oDs)
		{
			return GetExcelDataToDataSetSSG(sFile, ref oDs);
		}

		/// <summary>A cell as the text it shows: whole numbers without decimals, others in the user's format.</summary>
		private static string Text(object oValue)
		{
			if (oValue == null)
				return string.Empty;
			if (oValue is double)
				return ((double)oValue).ToString();
			if (oValue is DateTime && ((DateTime)oValue).TimeOfDay == TimeSpan.Zero)
				return ((DateTime)oValue).ToShortDateString();
			return oValue.ToString();
		}

		/// <summary>
		/// Writes the rule-set template of a project to a file the user picks (starting in sFolder):
		/// the columns of sColumns, pick lists for the master and fixed-value columns and for the
		/// custom properties in oDsLovs, ORDER_ID = sSheetName. 1 = written (sWrittenFile), 0 = cancelled.
		/// </summary>
		public int GenerateExcelTemplateforProjectRulesSSG(DataSet oDsLovs, DataSet oDsMasters, string sColumns, string sSheetName, string sProject, int iOrderId, ref string sFolder, out string sWrittenFile, out string sErrMsg)
		{
			sWrittenFile = string.Empty;
			sErrMsg = string.Empty;
			try
			{
				Dictionary<string, List<string>> dicLists = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
				foreach (KeyValuePair<string, string> oMaster in dicRuleMasters)
				{
					if (oDsMasters != null && oDsMasters.Tables.Contains(oMaster.Value))
						dicLists[oMaster.Key] = Column(oDsMasters.Tables[oMaster.Value]);
				}
				foreach (KeyValuePair<string, string[]> oValues in dicRuleValues)
					dicLists[oValues.Key] = new List<string>(oValues.Value);
				if (oDsLovs != null)
				{
					foreach (DataTable oDt in oDsLovs.Tables)
					{
						foreach (DataRow oRow in oDt.Rows)
						{
							dicLists[oRow["CHAR_NAME"].ToString()] = Column(LibData.Query(oTools, "SELECT LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE CLASS_ID = @CLASS_ID AND CHAR_ID = @CHAR_ID ORDER BY LOV_DISPLAY",
								"@CLASS_ID", oRow["CLASS_ID"], "@CHAR_ID", oRow["CHAR_ID"]));
						}
					}
				}
				using (SaveFileDialog oDlg = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", InitialDirectory = sFolder, FileName = sProject + ".xlsx" })
				{
					if (oDlg.ShowDialog() != DialogResult.OK)
						return 0;
					sWrittenFile = oDlg.FileName;
				}
				Write(sWrittenFile, sSheetName, sColumns, sSheetName, dicLists);
				sFolder = Path.GetDirectoryName(sWrittenFile);
				return 1;
			}
			catch (Exception ex)
			{
				sWrittenFile = string.Empty;
				sErrMsg = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Writes the area template of a project: the columns of sColumns, the active workflow teams
		/// (oDsLists table IP) as the Workflow column's picks, ORDER_ID = sCustomProperty. The file is
		/// sFileName when given, else one the user picks. 1 = written, 0 = cancelled.
		/// </summary>
		public int GenerateAreaExcelTemplateZALRANEX(string sColumns, string sCustomProperty, string sModule, DataSet oDsLists, ref string sFileName, ref string sErrMsg)
		{
			try
			{
				if (sFileName.Trim().Length == 0)
				{
					using (SaveFileDialog oDlg = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = sModule + " Areas.xlsx" })
					{
						if (oDlg.ShowDialog() != DialogResult.OK)
							return 0;
						sFileName = oDlg.FileName;
					}
				}
				Dictionary<string, List<string>> dicLists = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
				if (oDsLists != null && oDsLists.Tables.Contains("IP"))
					dicLists["Workflow"] = Column(oDsLists.Tables["IP"]);
				Write(sFileName, "Areas", sColumns, sCustomProperty, dicLists);
				return 1;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}

		private static List<string> Column(DataTable oDt)
		{
			List<string> lstValues = new List<string>();
			foreach (DataRow oRow in oDt.Rows)
			{
				if (oRow[0].ToString().Trim().Length > 0 && !lstValues.Contains(oRow[0].ToString()))
					lstValues.Add(oRow[0].ToString());
			}
			lstValues.Sort(StringComparer.CurrentCultureIgnoreCase);
			return lstValues;
		}

		private static void Write(string sFile, string sSheetName, string sColumns, string sOrderIdProperty, Dictionary<string, List<string>> dicLists)
		{
			using (XLWorkbook oWb = new XLWorkbook())
			{
				IXLWorksheet oWs = oWb.AddWorksheet(sSheetName);
				IXLWorksheet oWsLists = null;
				string[] asColumns = sColumns.Split(',');
				for (int i = 0; i < asColumns.Length; i++)
				{
					string sHeader = asColumns[i].Trim();
					oWs.Cell(1, i + 1).Value = sHeader;
					oWs.Cell(1, i + 1).Style.Font.Bold = true;
					oWs.Column(i + 1).Width = Math.Max(12, sHeader.Length + 2);
					// Text cells, so that a hierarchy such as 1.10 stays as typed.
					oWs.Range(2, i + 1, TEMPLATE_ROWS, i + 1).Style.NumberFormat.Format = "@";
					List<string> lstValues;
					if (!dicLists.TryGetValue(sHeader, out lstValues) || lstValues.Count == 0)
						continue;
					if (oWsLists == null)
						oWsLists = oWb.AddWorksheet("Lists");
					int iListColumn = oWsLists.ColumnsUsed().Count() + 1;
					for (int j = 0; j < lstValues.Count; j++)
						oWsLists.Cell(j + 1, iListColumn).Value = lstValues[j];
					oWs.Range(2, i + 1, TEMPLATE_ROWS, i + 1).CreateDataValidation().List(oWsLists.Range(1, iListColumn, lstValues.Count, iListColumn));
				}
				if (oWsLists != null)
					oWsLists.Hide();
				oWb.CustomProperties.Add(PROPERTY_ORDER_ID, sOrderIdProperty);
				oWb.SaveAs(sFile);
			}
		}
	}
}
