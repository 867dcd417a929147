/*
 * Saves a transmittal type's settings for the current order, either as a new type or as changes to
 * an existing one, and then rewrites that type's distribution options. Checkbox states are turned
 * into 0/1 flags. These flags go into a schema dataset that cProject.GetSchemaUpdateProject
 * supplies. The dataset gets an INPUT_MAIN row, mail-template add and remove rows, and one
 * ADD_TRANS_TYPE or UPDATE_TRANS_TYPE row, and UpdateProject submits it. Numbering blocks are
 * validated through NumberGen, and per-block SQL for ORDER_TRANS_AUTO_GEN_VALUES runs only after
 * UpdateProject succeeds. Form fields such as isSelected, iSharedOrderId, oDsAutogenBlocks,
 * oDsDitnOpn and bModifiedDistribution steer the path, and some of them are reassigned along the
 * way.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Shared;
using Utilities;
using Nucleus_GateWay;
using System.Text;

namespace WorkOrder
{
	public partial class frmTransDetails: System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns the Success code when everything is saved. Any other return is a Failure code, a
		/// code passed through from a NumberGen or validation call, or -1 from the outer catch. In
		/// each of these cases srErrIns carries the message to show, and the return can come after
		/// the type row has already been submitted.
		/// </summary>
		private int InsertToOrder_Trans_Series(ref string srErrIns)
		{
			// Both arrays are rebuilt at block count plus one when blocks are written, and slot 0
			// is never filled by the loops below. The path without blocks passes these two-element
			// arrays to ExecuteSQL as they are.
			string[] sSqlStrings = new string [2];
			string[] sErrSeries = new string [2];
			string sErrMsg = string.Empty;
			string sProjectErrMsg = string.Empty;
			string sDateStamp = string.Empty;
			string ssr_TransCode = string.Empty;
			// Reservation id written with each block row. It comes from the largest BLK_RESERVE_ID
			// among the blocks, or from GetNextID when there is none.
			int iMaxReserve = -1;
			int iRetVal = 0;
			int iRetVal_2 = -1;
			int iRetVal_3 = -1;
			int iExists = 0;
			int iAutoID = -1;
			int iRefDocInCoversheet = 0;
			int iClientDocNoMandatory = 0;
			int iConvertRptToPDF = 0;
			int iLCSMandatory = 0;
			int iTransRepMandatory = 0 ;
			int iAssignTransferRecipientToWf = 0;
			long iStartSerialNo = -1;
			long iNewStartSerialNo = -1;
			object oMax;
			// Starts at -1 so it matches no ReturnCode_Nucleus value until UpdateProject has run.
			NucleusEnumerators.ReturnCode_Nucleus eReturnCode = (NucleusEnumerators.ReturnCode_Nucleus)(-1);
			// Lists the numbering blocks of a template and checks the start numbers chosen for
			// them; built with the shared oTools instance.
			NumberGenerator.NumberGen oNumGen = new NumberGenerator.NumberGen(ref oTools);
			// Filled by ValidateStartNumberForAutoGenBlocks with the blocks it rejects, so the
			// user can be shown them in a grid.
			System.Data.DataSet oDsInValid = new DataSet();
			int iOverrideDistLogic =0;
			int iIsMailAttReq = 0 ;
			int iRouteOnRelease=0;
            int iFilterResoucesBasedOnProject = 0;
            int iLiveCommenting = 0;
            int iSendMailAutomatically = 0;
            int iSameLCSPermittedAllDocuments = 0;
            int iSameLCSPermitted = 0;
            int iSendMailsInBCC = 0;
            int iUseCommonEmailIdForTransmitalRelease = 0;

			try
			{
				// Every option is stored as 1 when checked and 0 otherwise, because the dataset
				// columns below take integer flags rather than booleans.
				iConvertRptToPDF = this.chkConvertToPDF.Checked == true ? 1 : 0;

				iRefDocInCoversheet = this.chkRefDocDetInCoversheet.Checked == true ? 1 : 0;

				iLCSMandatory = this.chkLcsMandatory.Checked == true ? 1 : 0;

				iAssignTransferRecipientToWf = this.chkAssignTransRecToWFStage.Checked == true ? 1 : 0;

                iSendMailsInBCC = this.chkSendMailsInBcc.Checked == true ? 1 : 0;

				iTransRepMandatory = this.chkTransCoverSheetMandatory.Checked == true ? 1 : 0;

				iOverrideDistLogic = this.chkOverrideDistributionOption.Checked == true ? 1 : 0;

				iIsMailAttReq = this.chkIsMailAttReq.Checked == true ? 1 : 0;

				iRouteOnRelease = this.chkRouteonRelease.Checked == true ? 1 : 0;
                
				iFilterResoucesBasedOnProject = this.chkFilterResoucesBasedOnProject.Checked == true ? 1 : 0;

                iLiveCommenting = this.chkLiveCommenting.Checked == true ? 1 : 0;

                iSendMailAutomatically = this.chkSendMailAutomatically.Checked == true ? 1 : 0;

                iSameLCSPermittedAllDocuments = this.chkSameIssuePurposeForAll.Checked == true ? 1 : 0;

                iSameLCSPermitted = this.chkSameIssuePurposeForAllDocuments.Checked == true ? 1 : 0;

                iUseCommonEmailIdForTransmitalRelease = this.chkTransReleaseCommonMailId.Checked == true ? 1 : 0;

				// Reads CheckState rather than Checked, so an indeterminate box also gives 0.
				int iAllowMultiTransOnARevision = 0;
				if (chkAllowMultiTransOnARevision.CheckState == CheckState.Checked)  iAllowMultiTransOnARevision = 1;
			
				// Rows of the shared dataset for the current transmittal type id. Stays null when
				// oDsShared has no tables. The add path uses it only as a fallback source of the
				// type code, and the edit path takes both code and template id from it.
				DataRow [] dr =null;
				if (oDsShared != null && oDsShared.Tables.Count > 0)
					dr = oDsShared.Tables[0].Select("TRANS_TYPE_ID = " + iTransTypeId);

				//Scripts for adding Transmittal type
				Nucleus_GateWay.cProject oProjectObject = new  Nucleus_GateWay.cProject(ref oTools);
				System.Data.DataSet oDsUpdateProject = null;
				// Only the transmittal screen process is requested, so the schema holds the tables
				// filled below: INPUT_MAIN, the mail-template add and remove tables,
				// ADD_TRANS_TYPE and UPDATE_TRANS_TYPE.
				int [] iProcessCodes = new int[]{(int)NucleusEnumerators.ProcessCodes.TRANSMITTAL_SCREEN_UPDATE};
				
				// A schema failure throws, and the outer catch logs it and returns -1 before
				// anything is written.
				if(oProjectObject.GetSchemaUpdateProject(ref oDsUpdateProject,iProcessCodes, ref sProjectErrMsg)!=NucleusEnumerators.ReturnCode_Nucleus.Success)
				{	
					throw new Exception(sProjectErrMsg);			
				}
				DataRow drUpdate=null;
				// The INPUT_MAIN row ties the batch to the order, and every other row here uses
				// the same PROCESS_ID of 1 to belong to it.
				drUpdate=oDsUpdateProject.Tables["INPUT_MAIN"].NewRow();
				drUpdate["PROCESS_ID"]=1;
				drUpdate["ORDER_ID"]=iSharedOrderId;
				oDsUpdateProject.Tables["INPUT_MAIN"].Rows.Add(drUpdate);
				oDsUpdateProject.AcceptChanges();	
				
				if(oDtMailTemplate!=null && oDtMailTemplate.Rows.Count>0)
				{
					drUpdate=null;
					// Each template row becomes one add row, with its type code, mail operation id
					// and template id copied as strings.
					for (int iTemIndex=0;iTemIndex<oDtMailTemplate.Rows.Count;iTemIndex++)
					{
						drUpdate=oDsUpdateProject.Tables["ADD_TRANS_TYPE_MAIL_TMPL"].NewRow();
						drUpdate["PROCESS_ID"]=1;
						drUpdate["TRANS_TYPE_CODE"]=oDtMailTemplate.Rows[iTemIndex]["TRANS_TYPE_CODE"].ToString();
						drUpdate["OPERATION_ID"]=oDtMailTemplate.Rows[iTemIndex]["MAIL_OPERATION_ID"].ToString();
						drUpdate["MAIL_TMPL_ID"]=oDtMailTemplate.Rows[iTemIndex]["MAIL_TMPL_ID"].ToString();
						oDsUpdateProject.Tables["ADD_TRANS_TYPE_MAIL_TMPL"].Rows.Add(drUpdate);
						oDsUpdateProject.AcceptChanges();

					}

					// Remove rows are built only when the template table carries
					// ORDER_TRANS_TYPE_MAIL_TMPL_ID. In that case each template row with a saved id
					// produces a remove row besides its add row.
					if(oDtMailTemplate.Columns.Contains("ORDER_TRANS_TYPE_MAIL_TMPL_ID"))
					{
						drUpdate=null;
						for (int iTemIndex=0;iTemIndex<oDtMailTemplate.Rows.Count;iTemIndex++)
						{
							// Rows without a saved id have no earlier record to remove, so they
							// only get an add row.
							if (oDtMailTemplate.Rows[iTemIndex]["ORDER_TRANS_TYPE_MAIL_TMPL_ID"] == DBNull.Value) continue;
							drUpdate=oDsUpdateProject.Tables["REMOVE_TRANS_TYPE_MAIL_TMPL"].NewRow();
							drUpdate["PROCESS_ID"]=1;
							drUpdate["ORDER_TRANS_TYPE_MAIL_TMPL_ID"]= oDtMailTemplate.Rows[iTemIndex]["ORDER_TRANS_TYPE_MAIL_TMPL_ID"];
							oDsUpdateProject.Tables["REMOVE_TRANS_TYPE_MAIL_TMPL"].Rows.Add(drUpdate);
							oDsUpdateProject.AcceptChanges();
						}
					}
				}

				// isSelected of 0 takes the path that creates a new transmittal type with
				// ADD_TRANS_TYPE. Any other value edits the existing type through
				// UPDATE_TRANS_TYPE.
				if (isSelected==0)  
				{
					// If the server date cannot be read, the method stops here with the failure
					// code before any check or write.
					iRetVal = oTools.GetDate(ref sDateStamp, ref sErrMsg);
				
					if (iRetVal == (int)Shared.NucleusEnumerators.MethodReturnCodes.Failure)
					{
						iRetVal_3 = iRetVal;
						srErrIns = sErrMsg;
						return iRetVal_3;
					}

					// The type code comes from the first search row when a search dataset exists.
					// That dataset's row is read without a count check, so an empty table throws
					// and reaches the outer catch. Without a search dataset, the code comes from
					// the shared row.
					if(oDsSearch!=null)
					{
						ssr_TransCode= oDsSearch.Tables[0].Rows[0]["TRANS_CODE"].ToString();
					}

					if (oDsSearch==null)
					{
						if(dr !=null && dr.Length > 0)
						{
							ssr_TransCode = dr[0]["TRANS_TYPE_CODE"].ToString();
						}
					}

					// A Failure return stops the save. A positive return with iExists above zero
					// means this type already has a series for the order, so the user is sent back
					// to the series identifier.
					iRetVal_2 = FindIfSeriesExists(ssr_TransCode, ref iExists, ref srErrIns);
					if (iRetVal_2 == (int)Shared.NucleusEnumerators.MethodReturnCodes.Failure)
					{
						return iRetVal_2;
					}
					else if (iRetVal_2 > 0) //If transmittal series exists 
					{
						if (iExists > 0)
						{
							// A series already exists for the selected transmittal type
							srErrIns = "This combination already exists, please select another transmittal type or template";
							this.txtSeriesIdentifier.Focus();
							return  (int)Shared.NucleusEnumerators.MethodReturnCodes.Failure;
						}
					}

					// These checkboxes are read again here with the same mapping, so their values
					// match the earlier flags.
					iClientDocNoMandatory = this.chkClientDocNoMandatory.Checked == true ? 1 : 0;
					iIsMailAttReq = this.chkIsMailAttReq.Checked == true ? 1 : 0;
					iRouteOnRelease = this.chkRouteonRelease.Checked == true ? 1 : 0;
		
					try
					{
						// The template box's Tag holds the numbering template id. A null Tag
						// converts to 0, and a non-numeric one throws into the catch below.
						iAutoID = Convert.ToInt32(this.txttemplate.Tag);

						// TryParse sets iStartSerialNo to 0 when the text is blank or not a whole
						// number, so such text does not trigger the block refetch.
						Int64.TryParse(this.txtStartSerialNumber.Text, out iStartSerialNo);

						//get all the autogeneric response datasets
						#region SEARCH_N_VALIDATE_ASSIGNED_BLOCKS
						if(iStartSerialNo > 0 || (oDsAutogenBlocks != null && oDsAutogenBlocks.Tables.Count > 0 && oDsAutogenBlocks.Tables[0].Rows.Count > 0))
						{
							// The block path runs when the user typed a positive start number or
							// blocks are already loaded. A typed start replaces the form's
							// oDsAutogenBlocks with a fresh list for this template, order and type
							// code.
							if (iStartSerialNo > 0)
							{
								oDsAutogenBlocks = new DataSet();
								iRetVal=oNumGen.GetListofAutoGenBlocks(iAutoID, iSharedOrderId, ssr_TransCode, ref oDsAutogenBlocks, ref sErrMsg);
								// GetListofAutoGenBlocks reports success with DataManager_Full, so
								// any other code is returned to the caller unchanged along with
								// its message.
								if (iRetVal != (int)NucleusEnumerators.ReturnCodes_E.DataManager_Full) 
								{
									srErrIns = sErrMsg;
									return iRetVal;
								}

								// A successful lookup that finds no blocks is turned into a
								// Failure with message M_408.
								if (iRetVal == (int)NucleusEnumerators.ReturnCodes_E.DataManager_Full && (oDsAutogenBlocks==null || oDsAutogenBlocks.Tables.Count==0 || oDsAutogenBlocks.Tables[0].Rows.Count == 0))
								{
									srErrIns = WMsg.MsgManager.GetMessage("M_408");
									iRetVal = (int)NucleusEnumerators.MethodReturnCodes.Failure;
									return iRetVal;
								}

								// The same start text is parsed as a decimal and copied onto every
								// block. For example, "500" gives each of three blocks a
								// START_SERIAL_NO of 500, and text that does not parse gives 0.
								decimal iblkSerialNumer = -1;
								Decimal.TryParse(this.txtStartSerialNumber.Text.ToString(), out iblkSerialNumer);
								foreach (DataRow drAutoGenBlocks in oDsAutogenBlocks.Tables[0].Rows)
								{
									drAutoGenBlocks["START_SERIAL_NO"] = iblkSerialNumer;
								}
								oDsAutogenBlocks.AcceptChanges();
							}

							//validation block
							iRetVal = oNumGen.ValidateStartNumberForAutoGenBlocks(ref oDsAutogenBlocks, ref oDsInValid, ref sErrMsg);
							// A rejected start number ends the save. When rejected rows exist, the
							// user can choose to view them in a grid first, and either way the
							// validator's return code is handed back.
							if (iRetVal != (int)NucleusEnumerators.MethodReturnCodes.Success)
							{
								if (oDsInValid.Tables.Count > 0 && oDsInValid.Tables[0].Rows.Count > 0)
								{
									if (System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_3575"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
									{
										frmHelpDataGrid oFrmHelpDataGrid = new frmHelpDataGrid(WMsg.MsgManager.GetMessage("M_16682"), oDsInValid);
										oFrmHelpDataGrid.ShowDialog();
									}
								}
								else
								{
									//WMsg.MsgManager.GetMessage("M_16677") - Block Unavailability Warning
									srErrIns = WMsg.MsgManager.GetMessage("M_16677");
								}

								//WMsg.MsgManager.GetMessage("M_16677") - Block Unavailability Warning
								srErrIns = WMsg.MsgManager.GetMessage("M_16677");
								
								return iRetVal;
							}

							// Arrays are sized one past the block count because statements start
							// at index 1. With three blocks, for example, the length is 4 and
							// slots 1 to 3 are used.
							if (oDsAutogenBlocks != null && oDsAutogenBlocks.Tables.Count > 0 && oDsAutogenBlocks.Tables[0].Rows.Count > 0)
							{
								sSqlStrings = new string[oDsAutogenBlocks.Tables[0].Rows.Count + 1];
								sErrSeries = new string[oDsAutogenBlocks.Tables[0].Rows.Count + 1];
								Int64.TryParse(this.txtStartSerialNumber.Text, out iNewStartSerialNo);

								DataRow drContractSeries=null;
								drContractSeries=oDsUpdateProject.Tables["ADD_TRANS_TYPE"].NewRow();
								drContractSeries["PROCESS_ID"]=1;
								drContractSeries["TRANS_TYPE_CODE"]= ssr_TransCode;
								drContractSeries["NUM_TEMPLATE_ID"]= this.txttemplate.Tag;
								drContractSeries["IS_CLIENT_DOC_NO_MANDATORY"]= iClientDocNoMandatory;
								drContractSeries["CONVERT_RPT_TO_PDF"]= iConvertRptToPDF;
								drContractSeries["REF_DOC_DET_IN_COVERSHEET"]= iRefDocInCoversheet;
								// The start number is stored on the type only when it is positive
								// and the box text differs from message M_16492. Otherwise the
								// column is set to DBNull.
								if (txtStartSerialNumber.Text != WMsg.MsgManager.GetMessage("M_16492") && iNewStartSerialNo > 0)
									drContractSeries["START_SERIAL_NO"]= iNewStartSerialNo;
								else
									drContractSeries["START_SERIAL_NO"]= DBNull.Value;
								// A newly added type has no generated number yet, so an empty
								// string is stored.
								drContractSeries["LAST_GENERATED_NO"]= string.Empty;
								drContractSeries["IS_LCS_MANDATORY"]= iLCSMandatory;
								drContractSeries["ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE"]=iAssignTransferRecipientToWf;
								drContractSeries["OVERRIDE_DISTR_OPTION"] = iOverrideDistLogic;
								drContractSeries["REQ_MAIL_ATTACH_DISTR_USERS"] = iIsMailAttReq;
								drContractSeries["ROUTE_ON_RELEASE"] = iRouteOnRelease;
								drContractSeries["AGING_DAYS"] = this.nudAgeingDays.Value;
								drContractSeries["FILTER_RESOURCES"] = iFilterResoucesBasedOnProject;
								drContractSeries["ALLOW_MULT_TRANS_FOR_SAME_DOC_REV"] = iAllowMultiTransOnARevision;
								drContractSeries["AUTOMATIC_LIVE_COMMENTS"] = iLiveCommenting;
								drContractSeries["SEND_MAILS_IN_BCC"] = iSendMailsInBCC;
								drContractSeries["IS_TRANS_REPORT_MANDATORY"] = iTransRepMandatory;
								drContractSeries["RELEASE_MAIL_MODE"] = iSendMailAutomatically;
								drContractSeries["ALLOW_DOC_WITH_TRANS_LCS"] = iSameLCSPermittedAllDocuments;
								drContractSeries["ALLOW_DOC_WITH_SAME_LCS"] = iSameLCSPermitted;
								drContractSeries["USE_COMMON_EMAIL_ID_FOR_TRANSMITTAL_RELEASE"] = iUseCommonEmailIdForTransmitalRelease;
								// The shared sender address and password are copied only when that
								// option is on and the form holds a non-blank address. Otherwise
								// these columns keep their defaults.
								if(iUseCommonEmailIdForTransmitalRelease == 1 && !string.IsNullOrWhiteSpace(this.CommonEmailId))
								{
									drContractSeries["EMAIL_ADDRESS"] = this.CommonEmailId;
									drContractSeries["EMAIL_PWD"] = this.CommonEmailPwd;
								}
								oDsUpdateProject.Tables["ADD_TRANS_TYPE"].Rows.Add(drContractSeries);
								oDsUpdateProject.AcceptChanges();
						
								// Reuses the highest reservation id already on the blocks. For
								// example, blocks carrying 4 and 7 give 7. A missing or DBNull
								// maximum parses to 0, and a new id is then taken from
								// SYS_COUNTERS.
								oMax = oDsAutogenBlocks.Tables[0].Compute("MAX(BLK_RESERVE_ID)", string.Empty);
								int.TryParse(oMax.ToString(), out iMaxReserve);

								if (iMaxReserve < 1)
								{
									iRetVal = oTools.GetNextID("BLK_RESERVE_ID", "SYS_COUNTERS", ref iMaxReserve, ref sErrMsg);
								}

								// Each block gets one statement keyed by order, type code,
								// template and block id. It updates START_SERIAL_NO when the row
								// exists and inserts it with the reservation id otherwise. In this
								// add path an existing row keeps its old reservation id.
								int sqlCount=1;
								foreach(DataRow drAutoGenBlocks in oDsAutogenBlocks.Tables[0].Rows)
								{
									sSqlStrings[sqlCount] = " IF EXISTS (SELECT ORDER_ID FROM ORDER_TRANS_AUTO_GEN_VALUES WHERE ORDER_ID = " + iSharedOrderId + " AND TRANS_TYPE_CODE =  N'" + oTools.CompileSQL(ssr_TransCode) + "' AND NUM_TEMPLATE_ID = " + iAutoID + " AND BLK_ID = " + drAutoGenBlocks["BLOCK_ID"].ToString() + " ) BEGIN "+
										 " UPDATE ORDER_TRANS_AUTO_GEN_VALUES SET START_SERIAL_NO = " + drAutoGenBlocks["START_SERIAL_NO"].ToString().Trim() + " WHERE ORDER_ID = " + iSharedOrderId + " AND TRANS_TYPE_CODE =  N'" +oTools.CompileSQL(ssr_TransCode)+"' AND NUM_TEMPLATE_ID = "+iAutoID+"AND BLK_ID = "+drAutoGenBlocks["BLOCK_ID"].ToString().Trim()+" END "+
										 " ELSE " +
										 " BEGIN " +
										 " INSERT INTO ORDER_TRANS_AUTO_GEN_VALUES ( ORDER_ID,TRANS_TYPE_CODE,NUM_TEMPLATE_ID,BLK_ID,START_SERIAL_NO,BLK_RESERVE_ID) VALUES(" + iSharedOrderId +",'"+oTools.CompileSQL(ssr_TransCode)+"',"+iAutoID +","+drAutoGenBlocks["BLOCK_ID"].ToString().Trim()+","+drAutoGenBlocks["START_SERIAL_NO"].ToString().Trim()+","+iMaxReserve+") END ";

									sqlCount++;
								}

								// The type is saved first, and the block statements run only when
								// that save succeeds. A failed type save therefore leaves
								// ORDER_TRANS_AUTO_GEN_VALUES untouched.
								eReturnCode = oProjectObject.UpdateProject(ref oDsUpdateProject,ref sProjectErrMsg);
	                            //Update Block Information
	                            if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Success)
	                            {
	                              if(sSqlStrings.Length>0)
	                              {
	                                  iRetVal = oTools.ExecuteSQL(oTools.Native, sSqlStrings, ref sErrSeries, ref sErrMsg);
	                                  if (iRetVal == (int)NucleusEnumerators.MethodReturnCodes.Failure)
	                                  {
	                                      srErrIns = sErrMsg;
	                                      iRetVal_3 = iRetVal;
	                                      return iRetVal;
	                                  }
	                              }
	                            }
								else
								{
									srErrIns = sProjectErrMsg;
									iRetVal_3 = (int)NucleusEnumerators.MethodReturnCodes.Failure;
									return iRetVal_3;
								}
								// The distribution list is rewritten here only when the user
								// changed it.
								if (bModifiedDistribution) UpdateDistributionList(ssr_TransCode, ref sErrMsg);
							}
						}
						else
						{
							// Without blocks, the type is added with no start number.
							DataRow drContractSeries=null;
							drContractSeries=oDsUpdateProject.Tables["ADD_TRANS_TYPE"].NewRow();
							drContractSeries["PROCESS_ID"]=1;
							drContractSeries["TRANS_TYPE_CODE"]= ssr_TransCode;
							drContractSeries["NUM_TEMPLATE_ID"]= this.txttemplate.Tag;
							drContractSeries["IS_CLIENT_DOC_NO_MANDATORY"]= iClientDocNoMandatory;
							drContractSeries["CONVERT_RPT_TO_PDF"]= iConvertRptToPDF;
							drContractSeries["REF_DOC_DET_IN_COVERSHEET"]= iRefDocInCoversheet;
							drContractSeries["START_SERIAL_NO"]= DBNull.Value;
							drContractSeries["LAST_GENERATED_NO"]= string.Empty;
							drContractSeries["IS_LCS_MANDATORY"]= iLCSMandatory;
							drContractSeries["ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE"]=iAssignTransferRecipientToWf;
							drContractSeries["OVERRIDE_DISTR_OPTION"] = iOverrideDistLogic;
							drContractSeries["REQ_MAIL_ATTACH_DISTR_USERS"] = iIsMailAttReq;
							drContractSeries["ROUTE_ON_RELEASE"] = iRouteOnRelease;
							drContractSeries["AGING_DAYS"] = this.nudAgeingDays.Value;
							drContractSeries["FILTER_RESOURCES"] = iFilterResoucesBasedOnProject;
							drContractSeries["ALLOW_MULT_TRANS_FOR_SAME_DOC_REV"] = iAllowMultiTransOnARevision;
							drContractSeries["AUTOMATIC_LIVE_COMMENTS"] = iLiveCommenting;
							drContractSeries["SEND_MAILS_IN_BCC"] = iSendMailsInBCC;
							drContractSeries["IS_TRANS_REPORT_MANDATORY"] = iTransRepMandatory;
							drContractSeries["RELEASE_MAIL_MODE"] = iSendMailAutomatically;
							drContractSeries["ALLOW_DOC_WITH_TRANS_LCS"] = iSameLCSPermittedAllDocuments;
							drContractSeries["ALLOW_DOC_WITH_SAME_LCS"] = iSameLCSPermitted;
							drContractSeries["USE_COMMON_EMAIL_ID_FOR_TRANSMITTAL_RELEASE"] = iUseCommonEmailIdForTransmitalRelease;
							if(iUseCommonEmailIdForTransmitalRelease == 1 && !string.IsNullOrWhiteSpace(this.CommonEmailId))
							{
								drContractSeries["EMAIL_ADDRESS"] = this.CommonEmailId;
								drContractSeries["EMAIL_PWD"] = this.CommonEmailPwd;
							}
							oDsUpdateProject.Tables["ADD_TRANS_TYPE"].Rows.Add(drContractSeries);
							oDsUpdateProject.AcceptChanges();

							eReturnCode = oProjectObject.UpdateProject(ref oDsUpdateProject,ref sProjectErrMsg);
							if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Success)
							{
								iRetVal = oTools.ExecuteSQL(oTools.Native, sSqlStrings, ref sErrSeries, ref sErrMsg);
								if (iRetVal == (int)NucleusEnumerators.MethodReturnCodes.Failure)
								{
									srErrIns = sErrMsg;
									iRetVal_3 = iRetVal;
									return iRetVal;
								}
							}
							else if ((int)eReturnCode == (int)NucleusEnumerators.MethodReturnCodes.Failure)
							{
								srErrIns = sProjectErrMsg;
								iRetVal_3 = (int)NucleusEnumerators.MethodReturnCodes.Failure;
								return iRetVal_3;
							}

							// When the distribution was not changed, the form is refilled and
							// filtered before the list is written, so the list reflects the new
							// type.
							if (bModifiedDistribution) UpdateDistributionList(ssr_TransCode, ref sErrMsg);
							else
							{
								FillDetails();
								FilterResources();
								UpdateDistributionList(ssr_TransCode, ref sErrMsg);
							}
						}
						#endregion
					}
					catch(Exception ex)
					{
						// Logs the exception and returns Failure with its message. A failure while
						// logging is swallowed so that the original message is still reported.
						sErrMsg = ex.Message;
						srErrIns = sErrMsg;
						iRetVal_3 = (int)NucleusEnumerators.MethodReturnCodes.Failure;

						try
						{
							oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "WorkOrder");
						}
						catch
						{
						}
                        return iRetVal_3;
					}//catch
				} //If (isSelect==0)
				else //The user is not creating a new transmittal type
				{
					try
					{
						iClientDocNoMandatory = this.chkClientDocNoMandatory.Checked == true ? 1 : 0;
						
						// The type code and template id of the edited type come from the shared
						// row. Without one, the code stays empty and the template id stays -1.
						if (dr !=null && dr.Length>0)
						{
							ssr_TransCode = dr[0]["TRANS_TYPE_CODE"].ToString();
							iAutoID=Convert.ToInt32(dr[0]["NUM_TEMPLATE_ID"].ToString());
						}
						iRouteOnRelease = this.chkRouteonRelease.Checked == true ? 1 : 0;

						Int64.TryParse(this.txtStartSerialNumber.Text, out iStartSerialNo);
						
						//get all the autogeneric response datasets
						#region SEARCH_N_VALIDATE_ASSIGNED_BLOCKS
                        if (iStartSerialNo > 0 || (oDsAutogenBlocks != null && oDsAutogenBlocks.Tables.Count > 0 && oDsAutogenBlocks.Tables[0].Rows.Count > 0))
						{
							if (iStartSerialNo > 0)
							{
								oDsAutogenBlocks = new DataSet();
								// Same refetch as the add path: DataManager_Full means success,
								// and an empty result becomes message M_408.
								iRetVal=oNumGen.GetListofAutoGenBlocks(iAutoID, iSharedOrderId, ssr_TransCode, ref oDsAutogenBlocks, ref sErrMsg);
								if (iRetVal != (int)NucleusEnumerators.ReturnCodes_E.DataManager_Full) 
								{
									srErrIns = sErrMsg;
									return iRetVal;
								}

								if (iRetVal == (int)NucleusEnumerators.ReturnCodes_E.DataManager_Full && (oDsAutogenBlocks==null || oDsAutogenBlocks.Tables.Count==0 || oDsAutogenBlocks.Tables[0].Rows.Count == 0))
								{
									srErrIns = WMsg.MsgManager.GetMessage("M_408");
									iRetVal = (int)NucleusEnumerators.MethodReturnCodes.Failure;
									return iRetVal;
								}

								decimal iblkSerialNumer = -1;
								Decimal.TryParse(this.txtStartSerialNumber.Text.ToString(), out iblkSerialNumer);
								foreach (DataRow drAutoGenBlocks in oDsAutogenBlocks.Tables[0].Rows)
								{
									drAutoGenBlocks["START_SERIAL_NO"] = iblkSerialNumer;
								}
								oDsAutogenBlocks.AcceptChanges();
							}

							//validation block
							iRetVal = oNumGen.ValidateStartNumberForAutoGenBlocks(ref oDsAutogenBlocks, ref oDsInValid, ref sErrMsg);
							// Same rejection handling as the add path, but the prompt is M_3574
							// and the message returned is the validator's own.
							if (iRetVal != (int)NucleusEnumerators.MethodReturnCodes.Success)
							{
								if (oDsInValid.Tables.Count > 0 && oDsInValid.Tables[0].Rows.Count > 0)
								{
									if (System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_3574"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
									{
										frmHelpDataGrid oFrmHelpDataGrid = new frmHelpDataGrid(WMsg.MsgManager.GetMessage("M_16682"), oDsInValid);
										oFrmHelpDataGrid.ShowDialog();
									}
								}
								else
								{
									srErrIns = sErrMsg;
								}

								srErrIns = sErrMsg;
								return iRetVal;
							}

							// The edit row goes to UPDATE_TRANS_TYPE and leaves LAST_GENERATED_NO
							// unset, so the stored last number is not sent.
							if (oDsAutogenBlocks != null && oDsAutogenBlocks.Tables.Count > 0 && oDsAutogenBlocks.Tables[0].Rows.Count > 0)
							{
								sSqlStrings = new string[oDsAutogenBlocks.Tables[0].Rows.Count + 1];
								sErrSeries = new string[oDsAutogenBlocks.Tables[0].Rows.Count + 1];
								Int64.TryParse(this.txtStartSerialNumber.Text, out iNewStartSerialNo);

								DataRow drContractSeries=null;
								drContractSeries=oDsUpdateProject.Tables["UPDATE_TRANS_TYPE"].NewRow();
								drContractSeries["PROCESS_ID"]=1;
								drContractSeries["TRANS_TYPE_CODE"]= ssr_TransCode;
								drContractSeries["NUM_TEMPLATE_ID"]= iAutoID;
								drContractSeries["IS_CLIENT_DOC_NO_MANDATORY"]= iClientDocNoMandatory;
								drContractSeries["CONVERT_RPT_TO_PDF"]= iConvertRptToPDF;
								drContractSeries["REF_DOC_DET_IN_COVERSHEET"]= iRefDocInCoversheet;
								if (txtStartSerialNumber.Text != WMsg.MsgManager.GetMessage("M_16492") && iNewStartSerialNo > 0)
									drContractSeries["START_SERIAL_NO"]= iNewStartSerialNo;
								else
									drContractSeries["START_SERIAL_NO"]=DBNull.Value;
								drContractSeries["IS_LCS_MANDATORY"]= iLCSMandatory;
								drContractSeries["ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE"]=iAssignTransferRecipientToWf;
								drContractSeries["OVERRIDE_DISTR_OPTION"] = iOverrideDistLogic;
								drContractSeries["REQ_MAIL_ATTACH_DISTR_USERS"] = iIsMailAttReq;
								drContractSeries["ROUTE_ON_RELEASE"] = iRouteOnRelease;
								drContractSeries["AGING_DAYS"] = this.nudAgeingDays.Value;
								drContractSeries["FILTER_RESOURCES"] = iFilterResoucesBasedOnProject;
								drContractSeries["ALLOW_MULT_TRANS_FOR_SAME_DOC_REV"] = iAllowMultiTransOnARevision;
								drContractSeries["SEND_MAILS_IN_BCC"] = iSendMailsInBCC;
								drContractSeries["AUTOMATIC_LIVE_COMMENTS"] = iLiveCommenting;
								drContractSeries["IS_TRANS_REPORT_MANDATORY"] = iTransRepMandatory;
								drContractSeries["RELEASE_MAIL_MODE"] = iSendMailAutomatically;
								drContractSeries["ALLOW_DOC_WITH_TRANS_LCS"] = iSameLCSPermittedAllDocuments;
								drContractSeries["ALLOW_DOC_WITH_SAME_LCS"] = iSameLCSPermitted;
								drContractSeries["USE_COMMON_EMAIL_ID_FOR_TRANSMITTAL_RELEASE"] = iUseCommonEmailIdForTransmitalRelease;
								if (iUseCommonEmailIdForTransmitalRelease == 1 && !string.IsNullOrWhiteSpace(this.CommonEmailId))
								{
									drContractSeries["EMAIL_ADDRESS"] = this.CommonEmailId;
									drContractSeries["EMAIL_PWD"] = this.CommonEmailPwd;
								}
								oDsUpdateProject.Tables["UPDATE_TRANS_TYPE"].Rows.Add(drContractSeries);
								oDsUpdateProject.AcceptChanges();

								int iSqlCoutn = 1;
								// For example, if the form loaded a start of 100 and the box still
								// reads 100, no reservation id is taken and no block SQL runs. If
								// it reads 150, every block is rewritten.
								bool bUpdateSeries = true;
								//the serial number already shown on the form is unchanged
								if(iStartSerilaNoForm > 0 && iStartSerilaNoForm == iNewStartSerialNo)
									bUpdateSeries = false;

								if(bUpdateSeries)
								{
									// A new reservation id is taken each time the series is
									// rewritten. The save stops only when the call failed and also
									// left no usable id.
									iRetVal = oTools.GetNextID("BLK_RESERVE_ID", "SYS_COUNTERS", ref iMaxReserve, ref sErrMsg);
									if(iRetVal != (int)NucleusEnumerators.MethodReturnCodes.Success && iMaxReserve < 1)
									{
										srErrIns = sErrMsg;
										return iRetVal;
									}

									foreach(DataRow drAutoGenBlocks in oDsAutogenBlocks.Tables[0].Rows)
									{
										// Unlike the add path, the update here also moves existing
										// block rows onto the new reservation id.
										sSqlStrings[iSqlCoutn] = " IF EXISTS (SELECT ORDER_ID FROM ORDER_TRANS_AUTO_GEN_VALUES WHERE ORDER_ID = " + iSharedOrderId + " AND TRANS_TYPE_CODE =  N'" + oTools.CompileSQL(ssr_TransCode) + "' AND NUM_TEMPLATE_ID = " + iAutoID + " AND BLK_ID = " + drAutoGenBlocks["BLOCK_ID"].ToString() + " ) BEGIN "+
											" UPDATE ORDER_TRANS_AUTO_GEN_VALUES SET START_SERIAL_NO = " + drAutoGenBlocks["START_SERIAL_NO"].ToString().Trim() + ",BLK_RESERVE_ID = " + iMaxReserve + " WHERE ORDER_ID = " + iSharedOrderId + " AND TRANS_TYPE_CODE =  N'" +oTools.CompileSQL(ssr_TransCode)+"' AND NUM_TEMPLATE_ID = "+iAutoID+"AND BLK_ID = "+drAutoGenBlocks["BLOCK_ID"].ToString().Trim()+" END "+
											" ELSE " +
											" BEGIN " +
											" INSERT INTO ORDER_TRANS_AUTO_GEN_VALUES ( ORDER_ID,TRANS_TYPE_CODE,NUM_TEMPLATE_ID,BLK_ID,START_SERIAL_NO,BLK_RESERVE_ID ) VALUES(" + iSharedOrderId +", N'"+oTools.CompileSQL(ssr_TransCode)+"',"+iAutoID +","+drAutoGenBlocks["BLOCK_ID"].ToString().Trim()+","+drAutoGenBlocks["START_SERIAL_NO"].ToString().Trim()+","+ iMaxReserve +") END ";
										iSqlCoutn++;
									}
								}

								// The type row is submitted whether or not the blocks changed, and
								// the block statements run only after it succeeds.
								eReturnCode=oProjectObject.UpdateProject(ref oDsUpdateProject,ref sProjectErrMsg);
								//Update Block Information
								if (eReturnCode == NucleusEnumerators.ReturnCode_Nucleus.Success)
								{
									if(bUpdateSeries)
									{
										iRetVal = oTools.ExecuteSQL(oTools.Native, sSqlStrings, ref sErrSeries, ref sErrMsg);
										if (iRetVal == (int)NucleusEnumerators.MethodReturnCodes.Failure)
										{
											srErrIns = sErrMsg;
											iRetVal_3 = iRetVal;
											return iRetVal;
										}
									}
								}
								else
								{
									srErrIns = sProjectErrMsg;
									return (int)NucleusEnumerators.MethodReturnCodes.Failure;
								}

								if (bModifiedDistribution) UpdateDistributionList (ssr_TransCode, ref sErrMsg); 
							}
						}
						else
						{
							DataRow drContractSeries=null;
							drContractSeries=oDsUpdateProject.Tables["UPDATE_TRANS_TYPE"].NewRow();
							drContractSeries["PROCESS_ID"]=1;
							drContractSeries["TRANS_TYPE_CODE"]= ssr_TransCode;
							drContractSeries["NUM_TEMPLATE_ID"]= iAutoID;
							drContractSeries["IS_CLIENT_DOC_NO_MANDATORY"]= iClientDocNoMandatory;
							drContractSeries["CONVERT_RPT_TO_PDF"]= iConvertRptToPDF;
							drContractSeries["REF_DOC_DET_IN_COVERSHEET"]= iRefDocInCoversheet;							
							drContractSeries["START_SERIAL_NO"]=DBNull.Value;
							// The later assignment from txtLastGeneratedNumber replaces this empty
							// value, so the edit path without blocks keeps the number shown on the
							// form.
							drContractSeries["LAST_GENERATED_NO"]= string.Empty;
							drContractSeries["IS_LCS_MANDATORY"]= iLCSMandatory;
							drContractSeries["ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE"]=iAssignTransferRecipientToWf;
							drContractSeries["OVERRIDE_DISTR_OPTION"] = iOverrideDistLogic;
							drContractSeries["REQ_MAIL_ATTACH_DISTR_USERS"] = iIsMailAttReq;
							drContractSeries["ROUTE_ON_RELEASE"] = iRouteOnRelease;
							drContractSeries["AGING_DAYS"] = this.nudAgeingDays.Value;
							drContractSeries["FILTER_RESOURCES"] = iFilterResoucesBasedOnProject;
							drContractSeries["ALLOW_MULT_TRANS_FOR_SAME_DOC_REV"] = iAllowMultiTransOnARevision;
							drContractSeries["SEND_MAILS_IN_BCC"] = iSendMailsInBCC;
							drContractSeries["AUTOMATIC_LIVE_COMMENTS"] = iLiveCommenting;
							drContractSeries["IS_TRANS_REPORT_MANDATORY"] = iTransRepMandatory;
							drContractSeries["RELEASE_MAIL_MODE"] = iSendMailAutomatically;
							drContractSeries["LAST_GENERATED_NO"] = this.txtLastGeneratedNumber.Text;
							drContractSeries["ALLOW_DOC_WITH_TRANS_LCS"] = iSameLCSPermittedAllDocuments;
							drContractSeries["ALLOW_DOC_WITH_SAME_LCS"] = iSameLCSPermitted;
							drContractSeries["USE_COMMON_EMAIL_ID_FOR_TRANSMITTAL_RELEASE"] = iUseCommonEmailIdForTransmitalRelease;
							if (iUseCommonEmailIdForTransmitalRelease == 1 && !string.IsNullOrWhiteSpace(this.CommonEmailId))
							{
								drContractSeries["EMAIL_ADDRESS"] = this.CommonEmailId;
								drContractSeries["EMAIL_PWD"] = this.CommonEmailPwd;
							}
							oDsUpdateProject.Tables["UPDATE_TRANS_TYPE"].Rows.Add(drContractSeries);
							oDsUpdateProject.AcceptChanges();

							eReturnCode=oProjectObject.UpdateProject(ref oDsUpdateProject,ref sProjectErrMsg);
							// Here any result other than Success stops the save.
							if (eReturnCode != NucleusEnumerators.ReturnCode_Nucleus.Success)
							{
								srErrIns = sProjectErrMsg;
								return (int)NucleusEnumerators.MethodReturnCodes.Failure;
							}

							// Unlike the add path, an unchanged distribution only refreshes the
							// form and does not rewrite the list.
							if (bModifiedDistribution) UpdateDistributionList (ssr_TransCode, ref sErrMsg); 
							else
							{
								FillDetails();
								FilterResources();
							}
						}
						#endregion
					}
					catch(Exception ex)
					{
						sErrMsg = ex.Message;
						srErrIns = sErrMsg;
						iRetVal_3 = (int)Shared.NucleusEnumerators.MethodReturnCodes.Failure;

						try
						{
							oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "WorkOrder");
						}
						catch
						{
						}
                        return iRetVal_3;
					}
				}


				// Every statement is appended to one builder, so a single batch string is
				// executed. It holds the DELETE followed by one INSERT per option row. The
				// Capacity increments do not add items, so the list holds one string.
				ArrayList oArrlstDistributionOption = new ArrayList();
				string[] sqlStatements = null;
				StringBuilder sbQuery = new StringBuilder();
				string[] sErrorStrings = null;
				//delete the distribution option for the order
				sbQuery.Append("DELETE FROM DISTRIBUTION_OPTION_ORDER   where ORDER_ID =" + iSharedOrderId + " and TRANS_TYPE_CODE =  N'" + oTools.CompileSQL(ssr_TransCode) + "'");
				oArrlstDistributionOption.Capacity++;

				DataRow drDistOrder = null;
			   
				// An existing but empty option table gets a default row (DOC_TYPE 1, NEED_REF_DOC
				// 0). This happens only when adding a new type with distribution text present.
				if(oDsDitnOpn != null && oDsDitnOpn.Tables.Count>0)
				{
					if(oDsDitnOpn.Tables[0].Rows.Count < 1) //if the dataset is empty then add default value
					{
						if (isSelected==0 && txtDistributionOpn.Text.ToString().Length>0)
						{
							drDistOrder = oDsDitnOpn.Tables[0].NewRow();
							drDistOrder["DOC_TYPE"] = 1;
							drDistOrder["NEED_REF_DOC"] = 0;
							oDsDitnOpn.Tables[0].Rows.Add(drDistOrder);
							oDsDitnOpn.AcceptChanges();
						}

					}
				}
				else
				{
					// With no option dataset, a table with the same four columns is built. It
					// replaces oDsDitnOpn only when the default row is added. Otherwise oDsDitnOpn
					// stays null and only the DELETE runs.
					DataSet oTempDsDitnOpn = new DataSet();
					DataRow oDrTemp= null;

					if (oTempDsDitnOpn == null || oTempDsDitnOpn.Tables.Count == 0)
					{
						oTempDsDitnOpn.Tables.Add();

						oTempDsDitnOpn.Tables[0].Columns.Add("ORDER_ID",typeof(Int32));
						oTempDsDitnOpn.Tables[0].Columns.Add("TRANS_TYPE_CODE",typeof(string));
						oTempDsDitnOpn.Tables[0].Columns.Add("DOC_TYPE",typeof(Int32));
						oTempDsDitnOpn.Tables[0].Columns.Add("NEED_REF_DOC",typeof(Int32));
						oTempDsDitnOpn.AcceptChanges();
					}

					if (isSelected==0 && txtDistributionOpn.Text.ToString().Length>0)
					{
						oDrTemp=oTempDsDitnOpn.Tables[0].NewRow();
						oDrTemp["ORDER_ID"] = iSharedOrderId;
						// The code stored in this row is escaped, but the INSERT below takes
						// ssr_TransCode directly rather than this column.
						oDrTemp["TRANS_TYPE_CODE"] = oTools.CompileSQL(ssr_TransCode);
						oDrTemp["DOC_TYPE"] = 1;
						oDrTemp["NEED_REF_DOC"] = 0;
						oTempDsDitnOpn.Tables[0].Rows.Add(oDrTemp);
						oTempDsDitnOpn.AcceptChanges();

						oDsDitnOpn = oTempDsDitnOpn.Copy();
					}
				}

				// Each option row contributes its DOC_TYPE and NEED_REF_DOC. For example, two rows
				// give one DELETE and two INSERTs in the same string.
				if(oDsDitnOpn != null && oDsDitnOpn.Tables.Count>0 && oDsDitnOpn.Tables[0].Rows.Count >0)
				{
					for(int iDistIndex=0;iDistIndex<oDsDitnOpn.Tables[0].Rows.Count;iDistIndex++)
					{
						sbQuery.Append(" INSERT INTO DISTRIBUTION_OPTION_ORDER (ORDER_ID, TRANS_TYPE_CODE ,DOC_TYPE,NEED_REF_DOC )" +"VALUES("+iSharedOrderId+", N'"+oTools.CompileSQL(ssr_TransCode) +"' ,"+oDsDitnOpn.Tables[0].Rows[iDistIndex]["DOC_TYPE"].ToString()+","+ oDsDitnOpn.Tables[0].Rows[iDistIndex]["NEED_REF_DOC"].ToString()+")");
						oArrlstDistributionOption.Capacity++;
					
					}
				}
				oArrlstDistributionOption.Add(sbQuery.ToString());
				if(oArrlstDistributionOption.Count>0)
				{
					sqlStatements = new string[oArrlstDistributionOption.Count];
					sErrorStrings = new string[oArrlstDistributionOption.Count];
					oArrlstDistributionOption.CopyTo(sqlStatements);
					iRetVal = oTools.ExecuteSQL(oTools.Native, sqlStatements, ref sErrorStrings,ref sErrMsg);
					// A result below 1 throws only when a message came back. With an empty
					// message, the method goes on to return Success.
					if (iRetVal<1)
					{
						if(sErrMsg.Length>0)
							throw new Exception(sErrMsg);
					}
				}

			}// Try
			catch(Exception ex)
			{
				// Exceptions outside the inner blocks return -1 rather than the Failure enum
				// value, with the message in srErrIns.
				sErrMsg = ex.Message;
				srErrIns = sErrMsg;
				iRetVal_3 = -1;
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "WorkOrder");
				}
				catch
				{
				}
				return iRetVal_3;
			}
			// Reached only when every step above completed without an early return.
			iRetVal = (int)Shared.NucleusEnumerators.MethodReturnCodes.Success;

			oNumGen = null;
			oDsInValid = null;
			return iRetVal;

		}//InsertToOrder_Trans_Series

	} //Class
} //Namespace
