using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;
using Shared;

namespace Utilities
{
	/// <summary>Document helpers of the project module: grid selections, opening files and folders, dates.</summary>
	public class DocumentTools
	{
		private Tools oTools;

		public DocumentTools(ref Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// The distinct key values of the view's selected rows, the rows of selected groups included, as one
		/// table (one column, sKeyColumn) in oDsSelected. 1, or -1 when the view is missing.
		/// </summary>
		public int GetGridsSelectedObjectsAndGroupedObjects(GridView oView, string sKeyColumn, ref DataSet oDsSelected)
		{
			if (oView == null)
				return -1;
			DataTable oDtKeys = new DataTable();
			oDtKeys.Columns.Add(sKeyColumn);
			oDtKeys.PrimaryKey = new DataColumn[] { oDtKeys.Columns[0] };
			foreach (int iHandle in oView.GetSelectedRows())
				AddKeys(oView, iHandle, oDtKeys);
			oDsSelected = new DataSet();
			oDsSelected.Tables.Add(oDtKeys);
			return 1;
		}

		private void AddKeys(GridView oView, int iHandle, DataTable oDtKeys)
		{
			if (oView.IsGroupRow(iHandle))
			{
				for (int i = 0; i < oView.GetChildRowCount(iHandle); i++)
					AddKeys(oView, oView.GetChildRowHandle(iHandle, i), oDtKeys);
				return;
			}
			DataRow oRow = oView.GetDataRow(iHandle);
			if (oRow != null && oRow[oDtKeys.Columns[0].ColumnName] != DBNull.Value && oDtKeys.Rows.Find(oRow[oDtKeys.Columns[0].ColumnName]) == null)
				oDtKeys.Rows.Add(oRow[oDtKeys.Columns[0].ColumnName]);
		}

		/// <summary>Opens the file with the program the system associates with it. 1, or -1 with sErr.</summary>
		public int OpenFile(string sPath, out string sErr)
		{
			sErr = string.Empty;
			try
			{
				Process.Start(new ProcessStartInfo(sPath) { UseShellExecute = true });
				return 1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}

		/// <summary>Opens the folder of the path (the path itself when it is a folder).</summary>
		public int OpenFolder(string sPath)
		{
			try
			{
				string sFolder = Directory.Exists(sPath) ? sPath : Path.GetDirectoryName(sPath);
				Process.Start(new ProcessStartInfo(sFolder) { UseShellExecute = true });
				return 1;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>The last minute of the value's day (23:59) in dtEndOfDay; false when the value is no date.</summary>
		public bool SetTimeToEndOfDay(object oValue, ref DateTime dtEndOfDay)
		{
			DateTime dtValue;
			if (oValue is DateTime)
				dtValue = (DateTime)oValue;
			else if (oValue == null || !DateTime.TryParse(oValue.ToString(), out dtValue))
				return false;
			dtEndOfDay = dtValue.Date.AddHours(23).AddMinutes(59);
			return true;
		}

		/// <summary>1 when the document can be checked out; otherwise 0 with who has it checked out.</summary>
		public int ValidateDocAlreadyCheckout(int iDocId, ref string sErrMsg)
		{
			try
			{
				object oOwner = WBizLogic.LibData.Scalar(oTools, "SELECT COUT_BY FROM DOC_INFO WHERE IDOC_ID = @IDOC_ID", "@IDOC_ID", iDocId);
				if (oOwner == null || oOwner.ToString().Trim().Length == 0)
					return 1;
				sErrMsg = oOwner.ToString().Equals(oTools.LoginName, StringComparison.OrdinalIgnoreCase)
					? "You have already checked out the document."
					: "The document is already checked out by '" + oOwner + "'.";
				return 0;
			}
			catch (Exception ex)
			{
				sErrMsg = ex.Message;
				return -1;
			}
		}
	}
}
