// The constructor, the state the other pieces share, the load and the handlers the designer wires.
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using WBizLogic;

namespace WorkOrder
{
	public partial class frmTransDetails : System.Windows.Forms.Form
	{
		#region Declarations
		/// <summary>The order's transmittal types (Tables[0], one row per type with TRANS_TYPE_ID), as the caller shows them.</summary>
		private DataSet oDsShared;
		/// <summary>
		/// The type's TRANS_TYPE_ID. It comes from the caller when editing and is replaced by the
		/// picked type's id when adding. The shared mailbox link needs it to be above 0.
		/// </summary>
		private int iTransTypeId;
		/// <summary>
		/// Every query here filters on this order id. ManageDistributionGroups builds and sends
		/// nothing unless it is above 0.
		/// </summary>
		private int iSharedOrderId;
		/// <summary>The type picked from the master when adding (TRANS_CODE, TRANS_DESC); null when editing.</summary>
		private DataSet oDsSearch;
		/// <summary>
		/// Cleared when another numbering template is picked, so the blocks are read again for that
		/// template.
		/// </summary>
		private DataSet oDsAutogenBlocks;
		/// <summary>
		/// The start serial number read from the edited row. It stays 0 when adding or when the
		/// stored text does not parse, and 0 shows message M_16492 instead of a number.
		/// </summary>
		private long iStartSerilaNoForm;
		private DataTable oDtMailTemplate;
		/// <summary>
		/// Filled only when the shared mailbox dialog returns OK. A non-blank value here wins over
		/// the stored EMAIL_ADDRESS when the dialog opens again.
		/// </summary>
		private string CommonEmailId = string.Empty;
		private string CommonEmailPwd = string.Empty;
		private bool bModifiedDistribution;
		private bool bExternalResourcesReceived;
		/// <summary>
		/// Set by FilterResources. Group adds are queued only when it is above 0, and saved groups
		/// under any other list id are queued for removal.
		/// </summary>
		private int iDisListId;
		/// <summary>
		/// The groups on the form (Tables[0] with GROUP_CODE and USER_TYPE).
		/// ManageDistributionGroups compares them with the saved groups in oDtGroup.
		/// </summary>
		private DataSet oDsUsers = new DataSet();
		private DataSet oDsGroup = new DataSet();
		private DataTable oDtUsers;
		private DataTable oDtGroup;
		private DataSet oDsTemp;
		private DataSet oDsExternalResources;
		private DataSet oDsDistList;
		private DataSet oDsDitnOpn;
		private DataSet oDSOption;
		private DataSet oDsLCS;
		/// <summary>
		/// Set by ShowCategory. It is 0 both for master category values other than 1 or 2 and for a
		/// code missing from the master.
		/// </summary>
		private int iCatgry;
		/// <summary>Tables[0] the transmittal type master (with CATEGORY), Tables[1] the order's mail templates per type.</summary>
		private DataSet oDsTransMital;
		#endregion

		/// <summary>
		/// iTypeId is the TRANS_TYPE_ID of the row of oDs to edit (isSelectedLineItem 1); for a new type
		/// (isSelectedLineItem 0) the type is picked on the form.
		/// </summary>
		public frmTransDetails(int iOrderID, int iTypeId, ref DataSet oDs, ref Shared.Tools roTools)
		{
			InitializeComponent();
			oTools = roTools;
			iSharedOrderId = iOrderID;
			iTransTypeId = iTypeId;
			// The caller's DataSet object is kept, not copied.
			oDsShared = oDs;
			oCSecurity = new WSecurity.CSecurity(ref oTools);
		}

		private void frmTransDetails_Load(object sender, EventArgs e)
		{
			try
			{
				// The master must be loaded before FillDetails, because ShowCategory selects from
				// Tables[0].
				oDsTransMital = new DataSet();
				oDsTransMital.Tables.Add(LibData.Query(oTools, "SELECT TRANS_TYPE_ID, TRANS_TYPE_CODE, TRANS_DESC, CATEGORY, CASE CATEGORY WHEN 1 THEN 'Submittal' " +
					"WHEN 2 THEN 'Internal' ELSE 'Transmittal' END AS CATEGORY_DESC FROM TRANSMITTAL_TYPE_MSTR ORDER BY TRANS_TYPE_CODE"));
				// The inner join drops template rows whose code is not in the master. The left
				// join keeps rows whose MAIL_TMPL_ID has no template, with a null DESCRIPTION.
				oDsTransMital.Tables.Add(LibData.Query(oTools, "SELECT M.ORDER_TRANS_TYPE_MAIL_TMPL_ID, M.TRANS_TYPE_CODE, T.CATEGORY, M.OPERATION_ID AS MAIL_OPERATION_ID, " +
					"M.MAIL_TMPL_ID, MT.DESCRIPTION FROM ORDER_TRANS_TYPE_MAIL_TMPL M INNER JOIN TRANSMITTAL_TYPE_MSTR T ON T.TRANS_TYPE_CODE = M.TRANS_TYPE_CODE " +
					"LEFT JOIN MAIL_TEMPLATE_MSTR MT ON MT.MAIL_TMPL_ID = M.MAIL_TMPL_ID WHERE M.ORDER_ID = @ORDER_ID", "@ORDER_ID", iSharedOrderId));
				// FillDetails runs first because FilterResources reads the type code it puts in
				// txtTranmitalType.
				FillDetails();
				FilterResources();
				// Called directly because setting Checked raises no event when the value does not
				// change. This keeps the link's state in line with the loaded checkbox either way.
				chkTransReleaseCommonMailId_CheckedChanged(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				// A failure while logging is swallowed, so the message box still shows.
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmTransDetails_Load", this.Name, "WorkOrder"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Shows the type being edited (from its row of oDsShared), the start number, the stored
		/// distribution options and the linked life-cycle statuses, and reads its distribution.
		/// </summary>
		private void FillDetails()
		{
			DataRow[] aoRows = oDsShared.Tables[0].Select("TRANS_TYPE_ID = " + iTransTypeId);
			iStartSerilaNoForm = 0;
			// The fields are filled only when editing and the row exists. Otherwise the start
			// number stays 0.
			if (isSelected != 0 && aoRows.Length > 0)
			{
				DataRow oDr = aoRows[0];
				// The type and template cannot be changed on an existing type.
				btnSelectTransmittalType.Enabled = false;
				btnTemplate.Enabled = false;
				txtTranmitalType.Text = oDr["TRANS_TYPE_CODE"].ToString();
				ShowCategory();
				txttemplate.Text = oDr["TEMPLATE_NAME"].ToString();
				txttemplate.Tag = oDr["NUM_TEMPLATE_ID"];
				txtDistributionOpn.Text = oDr["DISTRIBUTIONOPTIONDESC"].ToString();
				// Checkbox and column pairs: each even index is a CheckBox, and the next index is
				// the column it reads. A stored 1 checks the box, and any other value unchecks it.
				object[] aoOptions = { chkConvertToPDF, "CONVERT_RPT_TO_PDF", chkRefDocDetInCoversheet, "REF_DOC_DET_IN_COVERSHEET", chkLcsMandatory, "IS_LCS_MANDATORY",
					chkAssignTransRecToWFStage, "ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE", chkSendMailsInBcc, "SEND_MAILS_IN_BCC", chkTransCoverSheetMandatory, "IS_TRANS_REPORT_MANDATORY",
					chkOverrideDistributionOption, "OVERRIDE_DISTR_OPTION", chkIsMailAttReq, "REQ_MAIL_ATTACH_DISTR_USERS", chkRouteonRelease, "ROUTE_ON_RELEASE",
					chkFilterResoucesBasedOnProject, "FILTER_RESOURCES", chkLiveCommenting, "AUTOMATIC_LIVE_COMMENTS", chkSendMailAutomatically, "RELEASE_MAIL_MODE",
					chkSameIssuePurposeForAll, "ALLOW_DOC_WITH_TRANS_LCS", chkSameIssuePurposeForAllDocuments, "ALLOW_DOC_WITH_SAME_LCS",
					chkTransReleaseCommonMailId, "USE_COMMON_EMAIL_ID_FOR_TRANSMITTAL_RELEASE", chkAllowMultiTransOnARevision, "ALLOW_MULT_TRANS_FOR_SAME_DOC_REV",
					chkClientDocNoMandatory, "IS_CLIENT_DOC_NO_MANDATORY" };
				// The step of 2 needs the array to stay in pairs. An odd length makes aoOptions[i
				// + 1] go out of range.
				for (int i = 0; i < aoOptions.Length; i += 2)
					((CheckBox)aoOptions[i]).Checked = oTools.ConvertToInt(oDr[(string)aoOptions[i + 1]]) == 1;
				// Clamped so that setting Value does not throw for a stored value above Maximum.
				// For example, with Maximum 100 and 250 stored, 100 is shown.
				nudAgeingDays.Value = Math.Min(nudAgeingDays.Maximum, oTools.ConvertToInt(oDr["AGING_DAYS"]));
				txtLastGeneratedNumber.Text = oDr["LAST_GENERATED_NO"].ToString();
				// On a failed parse TryParse sets 0, so "" gives 0.
				long.TryParse(oDr["START_SERIAL_NO"].ToString(), out iStartSerilaNoForm);
				oDsDitnOpn = new DataSet();
				oDsDitnOpn.Tables.Add(LibData.Query(oTools, "SELECT DOC_TYPE, NEED_REF_DOC FROM DISTRIBUTION_OPTION_ORDER WHERE ORDER_ID = @ORDER_ID AND TRANS_TYPE_CODE = @TRANS_TYPE_CODE",
					"@ORDER_ID", iSharedOrderId, "@TRANS_TYPE_CODE", txtTranmitalType.Text));
				// Both fields refer to the same DataSet.
				oDSOption = oDsDitnOpn;
			}
			txtStartSerialNumber.Text = iStartSerilaNoForm > 0 ? iStartSerilaNoForm.ToString() : WMsg.MsgManager.GetMessage("M_16492");
			LoadDistributionList();
			GetDistList();
			FillExternalResourceDetails();
			// The grid is bound only when linked statuses exist. Otherwise btnOK_Click finds no
			// DataView and leaves oDtTransLinkedLCS as it is.
			if (oDtTransLinkedLCS != null && oDtTransLinkedLCS.Rows.Count > 0)
				grdTransLCS.DataSource = oDtTransLinkedLCS.DefaultView;
		}

		/// <summary>The category of the type in txtTranmitalType, from the master.</summary>
		private void ShowCategory()
		{
			// The code goes through CompileSQL because it sits inside a quoted filter literal.
			DataRow[] aoRows = oDsTransMital.Tables[0].Select("TRANS_TYPE_CODE = '" + oTools.CompileSQL(txtTranmitalType.Text) + "'");
			// For example, CATEGORY 1 shows 'Submittal', 2 shows 'Internal', and any other value
			// shows 'Transmittal'.
			iCatgry = aoRows.Length > 0 ? oTools.ConvertToInt(aoRows[0]["CATEGORY"]) : 0;
			txtCategory.Text = aoRows.Length > 0 ? aoRows[0]["CATEGORY_DESC"].ToString() : string.Empty;
		}

		/// <summary>The external recipients of the type's distribution list (the list its users or groups are on).</summary>
		private void FilterResources()
		{
			int iDistListId = 0;
			// The id comes back through the ref argument and is kept in iDisListId for
			// ManageDistributionGroups.
			GetDistListId(iSharedOrderId, txtTranmitalType.Text.Trim(), ref iDistListId);
			iDisListId = iDistListId;
			FilterExtRes(iDistListId, txtTranmitalType.Text.Trim());
		}

		/// <summary>iExists gets the number of this order's types with the code. 1, or Failure with the message in sErr.</summary>
		private int FindIfSeriesExists(string sTransCode, ref int iExists, ref string sErr)
		{
			try
			{
				// A count of 0 means the order has no type with this code yet.
				iExists = LibData.ToInt(LibData.Scalar(oTools, "SELECT COUNT(*) FROM ORDER_TRANSMITTAL_TYPES WHERE ORDER_ID = @ORDER_ID AND TRANS_TYPE_CODE = @TRANS_TYPE_CODE",
					"@ORDER_ID", iSharedOrderId, "@TRANS_TYPE_CODE", sTransCode));
				return 1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "FindIfSeriesExists", this.Name, "WorkOrder"); }
				catch { }
				return (int)NucleusEnumerators.MethodReturnCodes.Failure;
			}
		}

		/// <summary>Picks a transmittal type of the master that the order does not have yet.</summary>
		private void btnSelectTransmittalType_Click(object sender, EventArgs e)
		{
			try
			{
				// The subquery leaves out types the order already has. A null result means nothing
				// was picked.
				DataTable oDtPicked = frmPickList.Pick("Transmittal Types", LibData.Query(oTools, "SELECT TRANS_TYPE_ID, TRANS_TYPE_CODE AS TRANS_CODE, TRANS_DESC " +
					"FROM TRANSMITTAL_TYPE_MSTR WHERE TRANS_TYPE_CODE NOT IN (SELECT TRANS_TYPE_CODE FROM ORDER_TRANSMITTAL_TYPES WHERE ORDER_ID = @ORDER_ID) " +
					"ORDER BY TRANS_TYPE_CODE", "@ORDER_ID", iSharedOrderId), false);
				if (oDtPicked == null)
					return;
				oDsSearch = new DataSet();
				oDsSearch.Tables.Add(oDtPicked);
				// Only the first picked row is used.
				iTransTypeId = oTools.ConvertToInt(oDtPicked.Rows[0]["TRANS_TYPE_ID"]);
				txtTranmitalType.Text = oDtPicked.Rows[0]["TRANS_CODE"].ToString();
				ShowCategory();
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnSelectTransmittalType_Click", this.Name, "WorkOrder"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>Picks the numbering template; the blocks of another template are read again.</summary>
		private void btnTemplate_Click(object sender, EventArgs e)
		{
			// The -1 sentinel stays negative when no template is chosen, and the method then
			// returns without changes.
			int iTemplateId = -1;
			string sTemplateName = string.Empty;
			string sErr = string.Empty;
			try
			{
				NumberGenerator.NumberGen oNumGen = new NumberGenerator.NumberGen(ref oTools);
				// Any return other than 1 is raised with sErr and shown by the catch.
				if (oNumGen.Get_Template((int)NucleusEnumerators.Nucleus_Objects.Document, ref iTemplateId, ref sTemplateName, ref sErr) != 1)
					throw new Exception(sErr);
				if (iTemplateId < 0)
					return;
				txttemplate.Text = sTemplateName;
				txttemplate.Tag = iTemplateId;
				oDsAutogenBlocks = null;
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnTemplate_Click", this.Name, "WorkOrder"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnDetails_Click(object sender, EventArgs e)
		{
			ListofAutogeneratedBlocks();
		}

		/// <summary>Saves the type; the linked life-cycle statuses shown go back to the caller in oDtTransLinkedLCS.</summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			string sErr = string.Empty;
			try
			{
				// A blank type is rejected before anything is saved.
				if (txtTranmitalType.Text.Trim().Length == 0)
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_2518"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				Cursor.Current = Cursors.WaitCursor;
				// When the save fails with an empty sErr, no message is shown and the form stays
				// open.
				if (InsertToOrder_Trans_Series(ref sErr) != (int)NucleusEnumerators.MethodReturnCodes.Success)
				{
					if (sErr.Length > 0)
						MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// ToTable gives a new table with only the rows the view shows.
				if (grdTransLCS.DataSource is DataView)
					oDtTransLinkedLCS = ((DataView)grdTransLCS.DataSource).ToTable();
				// DialogResult is set before Close so the caller sees OK.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "WorkOrder"); }
				catch { }
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// The cursor is restored on every path, including the early returns.
				Cursor.Current = Cursors.Default;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void nudNextTransNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Math.Round on a decimal rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
			nudNextTransNo.Value = Math.Round(nudNextTransNo.Value);
		}

		private void nudNumberOfDegits_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			nudNumberOfDegits.Value = Math.Round(nudNumberOfDegits.Value);
		}

		/// <summary>The start number takes digits only.</summary>
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Control keys such as Backspace still pass. For example, '7' is accepted and 'a' is
			// dropped.
			e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
		}
	}
}
