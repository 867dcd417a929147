using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Shared
{
	/// <summary>
	/// The session side of Tools: messages and status text, settings of App.config, conversions, files,
	/// recent items and the object SQL of the explorer.
	/// </summary>
	public partial class Tools
	{
		private Form oStatusForm;
		private CShowObj oShowObj;

		/// <summary>Zoom of the workflow preview, kept for the session across forms.</summary>
		public int WFZoomLevel { get; set; }

		/// <summary>The order the shell has open (0 when none).</summary>
		public int OrderID { get; set; }

		/// <summary>Set before a workflow refresh that the caller does not wait for.</summary>
		public bool bRefreshWFAsynchCall { get; set; }

		public int IntegratePart { get { return ReadIntSetting("IntegratePart"); } }
		public int IntegrateBOM { get { return ReadIntSetting("IntegrateBOM"); } }
		public int IntegrateWrenchDrive { get { return ReadIntSetting("IntegrateWrenchDrive"); } }
		public int DecimalPlaceForPercentage { get { return ReadIntSetting("DecimalPlaceForPercentage"); } }

		public string sLocalDateFormat
		{
			get { return ConfigurationManager.AppSettings["LocalDateFormat"] ?? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; }
		}

		/// <summary>Date and time format; the forms expect it to hold "HH:mm" (24-hour) or "hh:mm tt" (12-hour).</summary>
		public string sLocalDateTimeFormat
		{
			get { return ConfigurationManager.AppSettings["LocalDateTimeFormat"] ?? sLocalDateFormat + " HH:mm"; }
		}

		/// <summary>The SQL pieces of the object types the explorer shows.</summary>
		public CShowObj oIShowObj
		{
			get { return oShowObj ?? (oShowObj = new CShowObj()); }
		}

		private int ReadIntSetting(string sKey)
		{
			return ConvertToInt(ConfigurationManager.AppSettings[sKey]);
		}

		/// <summary>The text of a message; with bShowCode its message number follows in brackets.</summary>
		public string GetMessage(string sText, int iCode, bool bShowCode = true)
		{
			return bShowCode ? sText + " [" + iCode.ToString() + "]" : sText;
		}

		public string GetMessage(string sText, WMsgEnumerators.Msgs eCode, bool bShowCode)
		{
			return GetMessage(sText, (int)eCode, bShowCode);
		}

		/// <summary>Shows a status text (a small window over the active form) while a long step runs.</summary>
		public void Msg(string sText)
		{
			if (oStatusForm == null || oStatusForm.IsDisposed)
			{
				oStatusForm = new Form { Text = ApplicationName, FormBorderStyle = FormBorderStyle.FixedToolWindow, ControlBox = false,
					ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(320, 60) };
				oStatusForm.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
			}
			oStatusForm.Controls[0].Text = sText;
			if (!oStatusForm.Visible)
				oStatusForm.Show(Form.ActiveForm);
			oStatusForm.Refresh();
			Cursor.Current = Cursors.WaitCursor;
		}

		/// <summary>Clears the status text.</summary>
		public void Msg()
		{
			if (oStatusForm != null && !oStatusForm.IsDisposed)
				oStatusForm.Hide();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>Applies the catalogue's captions for the form (keys "FormID.ControlName").</summary>
		public void Localize(Form oForm, Enumerators.FormID eFormID)
		{
			UIOperations.ApplyCaptions(oForm, eFormID.ToString());
		}

		/// <summary>The whole number a value holds; 0 for null, DBNull, empty or non-numeric text.</summary>
		public int ConvertToInt(object oValue)
		{
			int iValue;
			if (oValue == null || !int.TryParse(oValue.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
				return 0;
			return iValue;
		}

		public static bool IsNumeric(object oValue)
		{
			double dValue;
			return oValue != null && double.TryParse(oValue.ToString().Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out dValue);
		}

		/// <summary>True when the file can be opened for writing (or, when it does not exist, created in its folder).</summary>
		public bool CanWrite(string sPath, ref string sErr)
		{
			try
			{
				if (File.Exists(sPath))
				{
					using (new FileStream(sPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
					return true;
				}
				string sProbe = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(sPath)), Path.GetRandomFileName());
				using (File.Create(sProbe)) { }
				File.Delete(sProbe);
				return true;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return false;
			}
		}

		/// <summary>The name without the characters a Windows or Unix file name may not hold.</summary>
		public string RemoveIllegalCharacters_In_FileNames(string sName)
		{
			foreach (char cIllegal in "\\/:*?\"<>|" + new string(Path.GetInvalidFileNameChars()))
				sName = sName.Replace(cIllegal.ToString(), string.Empty);
			return sName;
		}

		/// <summary>The table holding the custom property values of an object type (one column per FIELD_NAME).</summary>
		public string GetCustomObjectTableName(int iObjectType, bool bWithSchema)
		{
			string sTable;
			switch (iObjectType)
			{
				case (int)NucleusEnumerators.ObjectType.Task: sTable = "CUSTOM_TASK_DATA"; break;
				case (int)NucleusEnumerators.Nucleus_Objects.Document: sTable = "CUSTOM_DOC_DATA"; break;
				case (int)NucleusEnumerators.ObjectType.OJ_Project: sTable = "CUSTOM_ORDER_DATA"; break;
				default: return string.Empty;
			}
			return bWithSchema ? "dbo." + sTable : sTable;
		}

		/// <summary>Records that the login opened an object, for its list of recent items.</summary>
		public int saveRecentItems(int iObjectId, int iObjectType, int iObjectSubType, string sObjectNo, string sObjectDesc, string sLoginName, ref string sStatus)
		{
			try
			{
				RunSQL("DELETE FROM RECENT_ITEMS WHERE LOGIN_NAME = @p0 AND OBJECT_TYPE = @p1 AND OBJECT_ID = @p2", sLoginName, iObjectType, iObjectId);
				RunSQL("INSERT INTO RECENT_ITEMS (LOGIN_NAME, OBJECT_TYPE, OBJECT_SUB_TYPE, OBJECT_ID, OBJECT_NO, OBJECT_DESC, ACCESSED_ON) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
					sLoginName, iObjectType, iObjectSubType, iObjectId, sObjectNo, sObjectDesc, DateTime.Now);
				return 1;
			}
			catch (Exception ex)
			{
				sStatus = ex.Message;
				return -1;
			}
		}

		/// <summary>Shows a BOM's header in a dialog.</summary>
		public void ShowBOMDetails(int iCategory, int iGenoKey, int iBomId, int iVersion)
		{
			DataTable oDtBom = new DataTable("BOM_HDR");
			using (DbCommand oCmd = CreateCommand("SELECT * FROM BOM_HDR WHERE BOM_ID = @p0", iBomId))
			using (DbDataReader oReader = oCmd.ExecuteReader())
				oDtBom.Load(oReader);
			using (Form oForm = new Form { Text = "BOM " + iBomId + " (category " + iCategory + ")", ClientSize = new Size(640, 240), StartPosition = FormStartPosition.CenterParent })
			{
				oForm.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = oDtBom });
				oForm.ShowDialog(Form.ActiveForm);
			}
		}

		private int RunSQL(string sSql, params object[] aoValues)
		{
			using (DbCommand oCmd = CreateCommand(sSql, aoValues))
				return oCmd.ExecuteNonQuery();
		}

		internal DbCommand CreateCommand(string sSql, params object[] aoValues)
		{
			DbCommand oCmd = Native.CreateCommand();
			oCmd.CommandText = sSql;
			for (int i = 0; i < aoValues.Length; i++)
			{
				DbParameter oParam = oCmd.CreateParameter();
				oParam.ParameterName = "@p" + i;
				oParam.Value = aoValues[i] ?? DBNull.Value;
				oCmd.Parameters.Add(oParam);
			}
			return oCmd;
		}
	}

	/// <summary>The FROM/WHERE pieces that select the objects of a type inside their container.</summary>
	public class CShowObj
	{
		/// <summary>
		/// For tasks: sSelect the task columns, sFrom the task tables (aliases WD, WH), sIn the condition of the
		/// container's tasks (the caller appends "and WH.ORDER_ID=..."), sOut its opposite. 1, or -1 with sErr
		/// for another object type.
		/// </summary>
		public int GetObjectTypeSQL(Enumerators.Objects eObject, int iObjectId, Enumerators.EnumExplorerView eView, ref string sSelect, ref string sFrom, ref string sIn, ref string sOut, ref string sErr)
		{
			if (eObject != Enumerators.Objects.Task)
			{
				sErr = "The object type " + eObject + " has no explorer SQL.";
				return -1;
			}
			sSelect = "SELECT WD.TASK_ID, WD.TASK_NAME";
			sFrom = " FROM WBS_DETAILS WD INNER JOIN WBS_HEADER WH ON WH.WBS_ID = WD.WBS_ID";
			sIn = " WHERE WD.TASK_ID IS NOT NULL";
			sOut = " WHERE WD.TASK_ID IS NULL";
			return 1;
		}
	}
}
