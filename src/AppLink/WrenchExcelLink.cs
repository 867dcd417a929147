using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace AppLink
{
	/// <summary>What a workbook (.xls, .xlsx, .xlsm) holds, read with ExcelDataReader.</summary>
	public class WrenchExcelLink
	{
		/// <summary>The names of the workbook's sheets in order; none when it cannot be read.</summary>
		public string[] GetExcelSheetNamesSSG(string sFile)
		{
			List<string> lstNames = new List<string>();
			try
			{
				using (FileStream oStream = File.Open(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (IExcelDataReader oReader = ExcelReaderFactory.CreateReader(oStream))
				{
					do
					{
						lstNames.Add(oReader.Name);
					} while (oReader.NextResult());
				}
			}
			catch (Exception)
			{
				lstNames.Clear();
			}
			return lstNames.ToArray();
		}

		public string[] GetExcelSheetNamesZALRANEX(string sFile)
		{
			return GetExcelSheetNamesSSG(sFile);
		}
	}
}
