using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Search
{
	/// <summary>
	/// A status-code picker. The codes a query lists start ticked when they are in the caller's
	/// attribute table (ATTRIBUTE_VALUE) or already on the order (ORDER_ID not 0). On OK the
	/// attribute table is edited in place to hold exactly the chosen codes, sDispCode lists them
	/// and coDs holds every listed code with CHK 1 (chosen) or 0.
	/// </summary>
	public class frmCodeSearch : frmGridDialog
	{
		public string sDispCode = string.Empty;
		public DataSet coDs;

		protected Tools oTools;
		protected bool bTick = true;
		private DataTable oDtAttributes;
		private int iAttributeId;
		private string sCodeColumn;

		protected frmCodeSearch(ref Tools roTools, DataTable oDtAttribute, int iAttribute, string sCode)
		{
			oTools = roTools;
			oDtAttributes = oDtAttribute;
			iAttributeId = iAttribute;
			sCodeColumn = sCode;
			lstHiddenColumns.Add("ORDER_ID");
		}

		/// <summary>The codes to list.</summary>
		protected virtual DataTable LoadCodes()
		{
			return null;
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				ShowRows(LoadCodes(), bTick);
				List<string> lstTicked = new List<string>();
				if (oDtAttributes != null && oDtAttributes.Columns.Contains("ATTRIBUTE_VALUE"))
				{
					foreach (DataRow oDr in oDtAttributes.Rows)
					{
						lstTicked.Add(oDr["ATTRIBUTE_VALUE"].ToString());
					}
				}
				else if (oDtRows.Columns.Contains("ORDER_ID"))
				{
					foreach (DataRow oDr in oDtRows.Rows)
					{
						if (Convert.ToInt32(oDr["ORDER_ID"]) != 0)
						{
							lstTicked.Add(oDr[sCodeColumn].ToString());
						}
					}
				}
				if (bTick)
				{
					Tick(sCodeColumn, lstTicked);
				}
			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "OnLoad", this.Name, "Search");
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
			List<DataRow> lstChosen = Chosen();
			List<string> lstCodes = new List<string>();
			foreach (DataRow oDr in lstChosen)
			{
				lstCodes.Add(oDr[sCodeColumn].ToString().Trim());
			}
			sDispCode = string.Join(",", lstCodes.ToArray());
			if (oDtAttributes != null)
			{
				WriteAttributes(lstCodes);
			}
			DataTable oDtAll = oDtRows.Copy();
			oDtAll.Columns.Add("CHK", typeof(int));
			for (int i = 0; i < oDtRows.Rows.Count; i++)
			{
				oDtAll.Rows[i]["CHK"] = lstChosen.Contains(oDtRows.Rows[i]) ? 1 : 0;
			}
			if (oDtAll.Columns.Contains(SELECTED))
			{
				oDtAll.Columns.Remove(SELECTED);
			}
			oDtAll.AcceptChanges();
			coDs = new DataSet();
			coDs.Tables.Add(oDtAll);
			base.btnOK_Click(sender, e);
		}

		/// <summary>Leaves one attribute row per chosen code: rows of unchosen codes go, new codes get a row (same RULE_ID).</summary>
		private void WriteAttributes(List<string> lstCodes)
		{
			if (!oDtAttributes.Columns.Contains("ATTRIBUTE_VALUE"))
			{
				oDtAttributes.Columns.Add("ATTRIBUTE_VALUE", typeof(string));
			}
			object oRuleId = DBNull.Value;
			HashSet<string> oKept = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			for (int i = oDtAttributes.Rows.Count - 1; i >= 0; i--)
			{
				DataRow oDr = oDtAttributes.Rows[i];
				if (oDtAttributes.Columns.Contains("RULE_ID"))
				{
					oRuleId = oDr["RULE_ID"];
				}
				string sCode = oDr["ATTRIBUTE_VALUE"].ToString().Trim();
				if (lstCodes.Exists(s => string.Equals(s, sCode, StringComparison.OrdinalIgnoreCase)) && oKept.Add(sCode))
				{
					continue;
				}
				oDtAttributes.Rows.Remove(oDr);
			}
			foreach (string sCode in lstCodes)
			{
				if (oKept.Contains(sCode))
				{
					continue;
				}
				DataRow oDrNew = oDtAttributes.NewRow();
				oDrNew["ATTRIBUTE_VALUE"] = sCode;
				if (oDtAttributes.Columns.Contains("ATTRIBUTE_ID"))
				{
					oDrNew["ATTRIBUTE_ID"] = iAttributeId;
				}
				if (oDtAttributes.Columns.Contains("RULE_ID"))
				{
					oDrNew["RULE_ID"] = oRuleId;
				}
				oDtAttributes.Rows.Add(oDrNew);
			}
		}
	}
}
