using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace CustomProperties
{
	/// <summary>
	/// Picks values from a characteristic's list of values (CUSTOM_LOV_MSTR of the class and
	/// characteristic). The caller's current values (LOV_ID of its table, else the LOV_DISPLAY texts
	/// of sLOVvalues) start ticked. On OK coDs.Tables[0] holds the ticked values; coDs is never null.
	/// </summary>
	public class frmSearchLOV : Search.frmGridDialog
	{
		public int iOrderID;
		public string sLOVvalues = string.Empty;
		public bool bfromTaskDetails;
		public DataSet coDs = new DataSet();

		private Tools oTools;
		private int iClassId;
		private int iCharId;
		private DataTable oDtCurrent;

		public frmSearchLOV(ref Tools roTools, int iClass, int iChar, int iObjectType, int iObjectId, int iFlag, DataTable oDtValues, bool bFlag)
		{
			oTools = roTools;
			iClassId = iClass;
			iCharId = iChar;
			oDtCurrent = oDtValues;
			lstHiddenColumns.AddRange(new string[] { "LOV_ID", "CLASS_ID", "CHAR_ID" });
			this.Text = "Select Values";
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				ShowRows(Query(oTools, "SELECT LOV_ID, CLASS_ID, CHAR_ID, LOV_VALUE, LOV_DISPLAY, LOV_DESCRIPTION FROM CUSTOM_LOV_MSTR " +
					"WHERE CLASS_ID = @CLASS_ID AND CHAR_ID = @CHAR_ID ORDER BY LOV_DISPLAY", "@CLASS_ID", iClassId, "@CHAR_ID", iCharId), true);
				List<string> lstCurrent = new List<string>();
				if (oDtCurrent != null && oDtCurrent.Rows.Count > 0 && oDtCurrent.Columns.Contains("LOV_ID"))
				{
					foreach (DataRow oDr in oDtCurrent.Rows)
					{
						lstCurrent.Add(oDr["LOV_ID"].ToString());
					}
					Tick("LOV_ID", lstCurrent);
				}
				else
				{
					Tick("LOV_DISPLAY", (sLOVvalues ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
				}
			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "OnLoad", this.Name, "CustomProperties");
				}
				catch
				{
				}
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			base.OnLoad(e);
		}

		protected override void btnOK_Click(object sender, EventArgs e)
		{
			if (oDtRows == null)
			{
				return;
			}
			coDs = new DataSet();
			coDs.Tables.Add(ChosenRows());
			base.btnOK_Click(sender, e);
		}
	}
}
