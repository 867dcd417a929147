/*
 * Reads a rule-set planning template from an Excel workbook and writes its rule sets into the
 * destination project through the Nucleus gateway. SelectAndReadDataImportFile lets the user pick
 * a workbook and checks that it can be written. It requires an ORDER_ID custom property starting
 * with "RULE_SET_", asks for confirmation when that property names another project, and hands a
 * copy of the first loaded table to GenerateDataset. ImportPlanningTemplateNuclues takes imported
 * data, with rules in table 0 and rule attributes in table 1, plus custom rule rows from
 * oDsCustom. It fills the schema DataSet returned by GetSchemaUpdateProject and submits everything
 * in one UpdateProject call. Both methods share the form's oTools and iDestProjectId.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Linq;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Base;


using AppLink;
using CommonBlocks;
using Shared ;

using WMsg;

using Nucleus_GateWay;
using NumberGenerator;

using WBizLogics;
using Workflow;
using CustomProperties;
using System.Data.Common;

namespace WorkOrder
{
	public partial class frmImportPlanningTemplates : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Groups the rows of table 0 by rule set and gives each group its own PROCESS_ID, counting
		/// from 1. That one number links the group's INPUT_MAIN, ADD_RULE_SET, rule, attribute and
		/// custom-rule rows, so the gateway can relate them. sErr receives the gateway's error
		/// text, and exceptions are shown to the user and logged rather than rethrown.
		/// </summary>
		private void ImportPlanningTemplateNuclues(ref DataSet oDsImportedData, ref string sErr)
		{
			DataTable dtDistinctRuleSets = new DataTable();

			Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);

			NucleusEnumerators.ReturnCode_Nucleus oTrnRetCode = NucleusEnumerators.ReturnCode_Nucleus.Undefined;

			try
			{
				// A DevExpress column with VisibleIndex -1 is hidden, so the error column
				// disappears from the grid.
				gcError.VisibleIndex = -1;

				// Makes sure these two columns exist on table 0. This method adds them but never
				// writes values into them.
				if (!oDsImportedData.Tables[0].Columns.Contains("NEW_RULE_SET_ID"))
					oDsImportedData.Tables[0].Columns.Add("NEW_RULE_SET_ID", typeof(int));

				if (!oDsImportedData.Tables[0].Columns.Contains("PROCESS_ID"))
					oDsImportedData.Tables[0].Columns.Add("PROCESS_ID", typeof(int));



				dtDistinctRuleSets = new DataTable();
				// ToTable with true keeps one row per distinct combination of the four columns;
				// for example, six rule rows spread over two rule sets give two rows.
				dtDistinctRuleSets = new DataView(oDsImportedData.Tables[0]).ToTable(true, "RULE_SET_ID", "RULE_SET_NAME", "RULE_SET_TYPE", "PROGRESS_VALUE_TYPE");

				if (dtDistinctRuleSets == null)
					return;

				// With no rule sets the method returns without calling the gateway or showing any
				// message.
				if (!(dtDistinctRuleSets.Rows.Count > 0))
					return;


				int[] Mode = new int[2];
				DataSet ods = new DataSet();

				Mode[0] = (int)NucleusEnumerators.Criteria_Project.ProjectId;
				Mode[1] = (int)NucleusEnumerators.Criteria_Project.NoControl;

				// The returned DataSet is expected to contain the empty tables INPUT_MAIN,
				// ADD_RULE_SET, ADD_RULE_WITH_RULESET, ADD_RULE_DTL_WITH_RULESET and
				// ADD_CUSTOM_RULE_DTL_WITH_RULESET, which the loop then fills.
				NucleusEnumerators.ReturnCode_Nucleus oResult = oProject.GetSchemaUpdateProject(ref ods, Mode, ref sErr);
				if (oResult != NucleusEnumerators.ReturnCode_Nucleus.Success)
				{
					MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				int iPROCESS_ID = 0;

				DataRow odr = null;
				for (int l = 0; l < dtDistinctRuleSets.Rows.Count; l++)
				{
					// With three distinct rule sets, PROCESS_ID takes the values 1, 2 and 3, and
					// each value is also used as that set's RULE_SET_SL_NO.
					iPROCESS_ID++;

					odr = null;
					odr = ods.Tables["INPUT_MAIN"].NewRow();
					odr["PROCESS_ID"] = iPROCESS_ID;
					// Every process targets the same destination project, iDestProjectId.
					odr["ORDER_ID"] = iDestProjectId;

					ods.Tables["INPUT_MAIN"].Rows.Add(odr);
					ods.AcceptChanges();


					// START ADD RULE_SET 
					odr = null;
					odr = ods.Tables["ADD_RULE_SET"].NewRow();
					odr["PROCESS_ID"] = iPROCESS_ID;
					odr["RULE_SET_NAME"] = dtDistinctRuleSets.Rows[l]["RULE_SET_NAME"].ToString();
					odr["RULE_SET_TYPE"] = dtDistinctRuleSets.Rows[l]["RULE_SET_TYPE"].ToString();
					odr["PROGRESS_VALUE_TYPE"] = dtDistinctRuleSets.Rows[l]["PROGRESS_VALUE_TYPE"].ToString();
					odr["RULE_SET_SL_NO"] = iPROCESS_ID;
					ods.Tables["ADD_RULE_SET"].Rows.Add(odr);
					ods.AcceptChanges();



					//START ADD_RULE
					DataRow[] drs = null;
					// The RULE_SET_ID value is placed into the filter without quotes, so it is
					// compared as a number.
					drs = oDsImportedData.Tables[0].Select("RULE_SET_ID" + "=" + dtDistinctRuleSets.Rows[l]["RULE_SET_ID"]);
					if (drs != null)
						if (drs.Length > 0)
						{
							for (int k = 0; k < drs.Length; k++)
							{
								odr = null;
								odr = ods.Tables["ADD_RULE_WITH_RULESET"].NewRow();
								odr["PROCESS_ID"] = iPROCESS_ID;
								odr["RULE_DESCRIPTION"] = drs[k]["RULE_DESCRIPTION"];
								odr["RULE_TEXT"] = drs[k]["RULE_TEXT"];
								odr["RULE_TEXT_INTERNAL"] = drs[k]["RULE_TEXT_INTERNAL"];
								odr["COMPLETION_PERCENTAGE_RULE"] = drs[k]["COMPLETION_PERCENTAGE_RULE"];
								odr["APPLY_ONLY_WHILE_ROUTING"] = drs[k]["APPLY_ONLY_WHILE_ROUTING"];


								// The date is parsed with the current culture and rewritten as
								// "yyyy/MMM/dd HH:mm" with English month abbreviations. An empty
								// value leaves the column unset.
								if (drs[k]["PLAN_FINISH_DATE"].ToString().Length > 0)
								{
									odr["PLAN_FINISH_DATE"] = Convert.ToDateTime(drs[k]["PLAN_FINISH_DATE"].ToString().Trim()).ToString("yyyy/MMM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
								}

								if (drs[k]["FORECAST_FINISH_DATE"].ToString().Length > 0)
									odr["FORECAST_FINISH_DATE"] = Convert.ToDateTime(drs[k]["FORECAST_FINISH_DATE"].ToString().Trim()).ToString("yyyy/MMM/dd HH:mm", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));

								odr["RULE_SET_SL_NO"] = iPROCESS_ID;
								ods.Tables["ADD_RULE_WITH_RULESET"].Rows.Add(odr);


								// Looks up the attribute rows for this rule in table 1 by RULE_ID.
								DataRow[] drsRuleAttributes = oDsImportedData.Tables[1].Select("RULE_ID" + "=" + drs[k]["RULE_ID"]);
								if (drsRuleAttributes != null)
									if (drsRuleAttributes.Length > 0)
									{
										for (int l1 = 0; l1 < drsRuleAttributes.Length; l1++)
										{
											odr = null;

											// Attributes whose value is blank are skipped, so only
											// filled values reach ADD_RULE_DTL_WITH_RULESET.
											if (drsRuleAttributes[l1]["ATTRIBUTE_VALUE"].ToString().Length > 0)
											{
												odr = ods.Tables["ADD_RULE_DTL_WITH_RULESET"].NewRow();
												odr["PROCESS_ID"] = iPROCESS_ID;
												odr["ATTRIBUTE_ID"] = drsRuleAttributes[l1]["ATTRIBUTE_ID"];
												odr["ATTRIBUTE_VALUE"] = drsRuleAttributes[l1]["ATTRIBUTE_VALUE"];
												odr["RULE_DESCRIPTION"] = drs[k]["RULE_DESCRIPTION"];
												odr["RULE_ID"] = drs[k]["RULE_ID"];
												ods.Tables["ADD_RULE_DTL_WITH_RULESET"].Rows.Add(odr);
											}
										}
									}

								if (oDsCustom != null)
									if (oDsCustom.Tables.Count > 0)
										if (oDsCustom.Tables[0].Rows.Count > 0)
										{
											DataRow[] drsCustomRule = null;
											// Matches custom rows by RULE_ID as text and keeps
											// only rows whose LOV_VALUE is neither null nor empty,
											// using ISNULL(LOV_VALUE,'')<>''.
											drsCustomRule = oDsCustom.Tables[0].Select("RULE_ID" + "='" + drs[k]["RULE_ID"].ToString() +
																			 "' " + "AND " + " ISNULL(" + "LOV_VALUE" + ",'')" + "<>''");
											if (drsCustomRule != null)
												if (drsCustomRule.Length > 0)
												{
													for (int l1 = 0; l1 < drsCustomRule.Length; l1++)
													{
														odr = null;
														odr = ods.Tables["ADD_CUSTOM_RULE_DTL_WITH_RULESET"].NewRow();
														odr["PROCESS_ID"] = iPROCESS_ID;
														odr["RULE_DESCRIPTION"] = drs[k]["RULE_DESCRIPTION"];
														// The source column OBJECT feeds OBJECT_TYPE, and
														// LOV_VALUE feeds VALUE.
														odr["OBJECT_TYPE"] = drsCustomRule[l1]["OBJECT"];
														odr["CONSIDER_ALL_LOV"] = drsCustomRule[l1]["CONSIDER_ALL_LOV"];
														odr["CLASS_ID"] = drsCustomRule[l1]["CLASS_ID"];
														odr["CHAR_ID"] = drsCustomRule[l1]["CHAR_ID"];
														odr["LOV_ID"] = drsCustomRule[l1]["LOV_ID"];
														odr["VALUE"] = drsCustomRule[l1]["LOV_VALUE"];
														ods.Tables["ADD_CUSTOM_RULE_DTL_WITH_RULESET"].Rows.Add(odr);
													}
												}
										}

							}
						}
				}

				// All processes built above go to the gateway together in this single call.
				oTrnRetCode = oProject.UpdateProject(ref ods, ref sErr);
				// Only Failed and Success are handled; any other return code produces no message.
				if (oTrnRetCode == NucleusEnumerators.ReturnCode_Nucleus.Failed)
				{
					MessageBox.Show("Import Failed", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				if (oTrnRetCode == NucleusEnumerators.ReturnCode_Nucleus.Success)
				{
					// On success, feedback appears only if INPUT_MAIN has the _PROCESS_STATUS_
					// column. A row with status -1 means at least one rule set was not imported.
					// In either case the form closes with DialogResult OK.
					if (ods.Tables["INPUT_MAIN"].Columns.Contains("_PROCESS_STATUS_"))
					{
						DataRow[] arrDrProcessStatus = ods.Tables["INPUT_MAIN"].Select("_PROCESS_STATUS_" + "='-1'");
						if (arrDrProcessStatus != null && arrDrProcessStatus.Length != 0)
						{
							MessageBox.Show("All rules are not imported. ", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							this.DialogResult = DialogResult.OK;
							this.Close();
						}
						else
						{
							MessageBox.Show(MsgManager.GetMessage("M_3666"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							this.DialogResult = DialogResult.OK;
							this.Close();
						}
					}
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				try
				{
					// A failure while writing the log is swallowed so that the original
					// exception's handling completes.
					oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "ImportPlanningTemplate");
				}
				catch { }
			}
			finally
			{
				oProject = null;
			}
		}

		/// <summary>
		/// Returns 1 once the workbook is loaded and handed to GenerateDataset, and -1 otherwise.
		/// rsErr holds an error text, or stays empty when the user has already been shown a
		/// message.
		/// </summary>
		private int SelectAndReadDataImportFile(ref string rsErr)
		{
			int iRetVal = -1;

			System.Data.DataSet ds = new System.Data.DataSet();
			DataSet oDsImportedData = new DataSet();
			try
			{
				oDsExcelData = new DataSet();

				OpenFileDialog file = new OpenFileDialog();

				file.Filter = "Excel Files|*.xls;*.xlsx";
				// If the dialog is cancelled, ds stays an empty DataSet, so the check below
				// returns -1 with message M_458 in rsErr.
				if (file.ShowDialog() != DialogResult.Cancel)  // continue only if the user did not cancel or press escape
				{
					Cursor.Current = Cursors.WaitCursor;
					oTools.Msg("Importing Documents...");

					string sExcelFilename = file.FileName.ToString().Trim();

					string sWriteResult = string.Empty;

					// When oTools.CanWrite reports false, the user is warned, the path box is
					// cleared and rsErr is left empty.
					if (!oTools.CanWrite(sExcelFilename, ref sWriteResult))
					{
						System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_9440"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						rsErr = string.Empty;
						txtOrder.Text = string.Empty;
						return -1;
					}
					txtOrder.Text = sExcelFilename;
					Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


					int iRetSES = 0;
					string sORDER_ID = string.Empty;

					AppLink.ExcelInterface oExcelInterface = new AppLink.ExcelInterface(ref oTools);
					iRetSES = oExcelInterface.GetCustomPropertyValueSSG(sExcelFilename, @"ORDER_ID", ref sORDER_ID);

					// The length test comes before Substring, so ORDER_ID values shorter than nine
					// characters are rejected without an exception.
					if (sORDER_ID.Trim().Length == 0 || (sORDER_ID.Length < 9 || sORDER_ID.Substring(0, 9).Equals("RULE_SET_") == false))
					{
						Cursor.Current = System.Windows.Forms.Cursors.Default;
						MessageBox.Show(MsgManager.GetMessage("M_6689"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						rsErr = string.Empty;
						return -1;
					}

					// For example, with iDestProjectId 42 only "RULE_SET_42" matches.
					// "RULE_SET_17" passes the prefix check but triggers the confirmation below.
					string sImportFrom = "RULE_SET_" + iDestProjectId.ToString();
					if (sORDER_ID.Equals(sImportFrom) == false)
					{
						Cursor.Current = System.Windows.Forms.Cursors.Default;

						if (MessageBox.Show(MsgManager.GetMessage("M_9203"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							rsErr = string.Empty;
							return -1;
						}
					}

					AppLink.WrenchExcelLink oExcelLink;

					int iReturn;
					try
					{
						// Forces a garbage collection and waits for finalizers before the file is
						// checked again. Errors here are only logged.
						System.GC.Collect();
						System.GC.WaitForPendingFinalizers();

					}
					catch (Exception mye)
					{
						try { oTools.ErrorLog(mye.ToString(), mye.Message, "", Name, "Document"); }
						catch { }
					}


					// Second writability check; unlike the first one, it reports through rsErr
					// instead of a message box.
					if (!oTools.CanWrite(sExcelFilename, ref sWriteResult))
					{
						rsErr = MsgManager.GetMessage("M_3870");
						return -1;
					}
					string sSheetName = string.Empty;
					oExcelLink = new AppLink.WrenchExcelLink();


					string[] arrSheetNames = oExcelLink.GetExcelSheetNamesSSG(sExcelFilename);

					if (arrSheetNames.Length < 1)
					{
						// Thrown to the outer catch, which puts "No sheets" into rsErr and returns
						// -1.
						throw new Exception("No sheets");
					}

					sSheetName = arrSheetNames[0].ToString();
					iReturn = -1;
					iReturn = oExcelInterface.GetExcelDataToDataSetSSG(sExcelFilename, ref ds);
					// Returns -1 when fewer than one result comes back, without changing rsErr.
					if (iReturn < 1)
						return -1;

					iRetVal = 0;

					try
					{
						System.GC.Collect();
						System.GC.WaitForPendingFinalizers();
					}
					catch (Exception mye)
					{
						try { oTools.ErrorLog(mye.ToString(), mye.Message, "", Name, "Document"); }
						catch { }
					}
				}

				if (ds == null || ds.Tables.Count == 0)
				{
					rsErr = WMsg.MsgManager.GetMessage("M_458");
					return -1;
				}
				if (ds.Tables[0].Rows.Count == 0)
				{
					rsErr = WMsg.MsgManager.GetMessage("M_9420");
					return -1;
				}

				if (ds != null)
					if (ds.Tables.Count > 0)
						if (ds.Tables[0].Rows.Count > 0)
						{
							this.btnValidateImport.Enabled = true;

							// Enables validation and passes a copy of the first table, so
							// GenerateDataset does not work on ds itself.
							GenerateDataset(ds.Tables[0].Copy(), false);
						}
				rsErr = string.Empty;

				return (1); // OK
			}
			catch (Exception ex)
			{
				rsErr = ex.Message;
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "ImportPlanningTemplate");
				}
				catch { }

				return -1;
			}
			finally
			{
				// Runs on every return path, including the early ones: it clears the status
				// message, restores the cursor and closes oOledbExcelConnection if it is set.
				oTools.Msg();
				Cursor.Current = Cursors.Default;
				ds = null;
				oDsImportedData = null;
				if (oOledbExcelConnection != null)
					oOledbExcelConnection.Close();
			}

		}
	}
}
