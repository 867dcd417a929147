using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Utilities
{
	/// <summary>
	/// Picks genealogy levels of the object iObject (GENEALOGY.OBJECT: 0 documents). The levels of
	/// the caller's key list start ticked. On OK GetFormResult is true, sGeno holds the chosen keys
	/// and sDocLevels their GENEALOGY_STRING, each joined with commas.
	/// </summary>
	public class frmDocGenealogy : Search.frmGridDialog
	{
		public int iObject;
		public bool GetFrmProject;
		public bool GetFormResult;
		public string sGeno;
		public string sDocLevels;

		private Tools oTools;

		public frmDocGenealogy(ref Tools roTools, ref string sGenoKeys, ref string sLevelText, int iFlag, bool bChoose)
		{
			oTools = roTools;
			sGeno = sGenoKeys;
			sDocLevels = sLevelText;
			this.Text = "Select Genealogy";
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				lstHiddenColumns.Add("GENO_KEY");
				ShowRows(Query(oTools, "SELECT GENO_KEY, GENEALOGY_STRING, LEVEL_DESCRIPTION FROM GENEALOGY WHERE OBJECT = @OBJECT ORDER BY GENEALOGY_STRING",
					"@OBJECT", iObject), true);
				Tick("GENO_KEY", (sGeno ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "OnLoad", this.Name, "Utilities");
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
			List<string> lstKeys = new List<string>();
			List<string> lstLevels = new List<string>();
			foreach (DataRow oDr in Chosen())
			{
				lstKeys.Add(oDr["GENO_KEY"].ToString());
				lstLevels.Add(oDr["GENEALOGY_STRING"].ToString());
			}
			sGeno = string.Join(",", lstKeys.ToArray());
			sDocLevels = string.Join(",", lstLevels.ToArray());
			GetFormResult = true;
			base.btnOK_Click(sender, e);
		}
	}
}
