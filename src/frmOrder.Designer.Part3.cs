using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace WorkOrder
{
    public partial class frmOrder : Form
    {
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrder));
            this.nudAgeingDays.Maximum = new decimal(new int[] {999, 0, 0, 0});
            this.nudAgeingDays.Name = "nudAgeingDays";
            this.nudAgeingDays.Validating += new System.ComponentModel.CancelEventHandler(this.nudAgeingDays_Validating);
            this.lblCostPerHr.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblCostPerHr, "lblCostPerHr");
            this.lblCostPerHr.Name = "lblCostPerHr";
            resources.ApplyResources(this.chkRetainManualRes, "chkRetainManualRes");
            this.chkRetainManualRes.Name = "chkRetainManualRes";
            this.chkRetainManualRes.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkRestrictTransReleasedRev, "chkRestrictTransReleasedRev");
            this.chkRestrictTransReleasedRev.Name = "chkRestrictTransReleasedRev";
            this.chkRestrictTransReleasedRev.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkCompTskOnWFComp, "chkCompTskOnWFComp");
            this.chkCompTskOnWFComp.Name = "chkCompTskOnWFComp";
            this.chkCompTskOnWFComp.UseVisualStyleBackColor = true;
            this.chkCompTskOnWFComp.CheckStateChanged += new System.EventHandler(this.chkCompTskOnWFComp_CheckStateChanged);
            resources.ApplyResources(this.chkRestrictTimelog, "chkRestrictTimelog");
            this.chkRestrictTimelog.Checked = true;
            this.chkRestrictTimelog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRestrictTimelog.Name = "chkRestrictTimelog";
            this.chkRestrictTimelog.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.chkAllowDuplicateFileName, "chkAllowDuplicateFileName");
            this.chkAllowDuplicateFileName.Name = "chkAllowDuplicateFileName";
            this.chkAllowDuplicateFileName.UseVisualStyleBackColor = true;
            this.chkAllowDuplicateFileName.CheckedChanged += new System.EventHandler(this.chkAllowDuplicateFileName_CheckedChanged);
            resources.ApplyResources(this.chkProjectProgressCWF, "chkProjectProgressCWF");
            this.chkProjectProgressCWF.Name = "chkProjectProgressCWF";
            this.chkProjectProgressCWF.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkBlockManualReplica, "chkBlockManualReplica");
            this.chkBlockManualReplica.Name = "chkBlockManualReplica";
            this.chkBlockManualReplica.UseVisualStyleBackColor = true;
            this.chkBlockManualReplica.CheckStateChanged += new System.EventHandler(this.chkBlockManualReplica_CheckStateChanged);
            resources.ApplyResources(this.btnRevClear, "btnRevClear");
            this.btnRevClear.Name = "btnRevClear";
            this.btnRevClear.Click += new System.EventHandler(this.btnRevClear_Click);
            resources.ApplyResources(this.llblCustomizeRevisionSeriesSettings, "llblCustomizeRevisionSeriesSettings");
            this.llblCustomizeRevisionSeriesSettings.Name = "llblCustomizeRevisionSeriesSettings";
            this.llblCustomizeRevisionSeriesSettings.TabStop = true;
            this.llblCustomizeRevisionSeriesSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblCustomizeRevisionSeriesSettings_LinkClicked);
            resources.ApplyResources(this.txtWBSDescription, "txtWBSDescription");
            this.txtWBSDescription.Name = "txtWBSDescription";
            this.txtWBSDescription.ReadOnly = true;
            resources.ApplyResources(this.txtWBSCode, "txtWBSCode");
            this.txtWBSCode.Name = "txtWBSCode";
            this.txtWBSCode.ReadOnly = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            resources.ApplyResources(this.txtRevisionSeries, "txtRevisionSeries");
            this.txtRevisionSeries.Name = "txtRevisionSeries";
            this.txtRevisionSeries.ReadOnly = true;
            resources.ApplyResources(this.btnSelectRevSeries, "btnSelectRevSeries");
            this.btnSelectRevSeries.Name = "btnSelectRevSeries";
            this.btnSelectRevSeries.Click += new System.EventHandler(this.btnSelectRevSeries_Click);
            resources.ApplyResources(this.nudPercentageWork, "nudPercentageWork");
            this.nudPercentageWork.Name = "nudPercentageWork";
            this.nudPercentageWork.ValueChanged += new System.EventHandler(this.nudPercentageWork_ValueChanged);
            this.nudPercentageWork.Validating += new System.ComponentModel.CancelEventHandler(this.nudPercentageWork_Validating);
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.tpSystems.BackColor = System.Drawing.Color.Transparent;
            this.tpSystems.Controls.Add(this.panel37);
            resources.ApplyResources(this.tpSystems, "tpSystems");
            this.tpSystems.Name = "tpSystems";
            this.tpSystems.UseVisualStyleBackColor = true;
            this.panel37.Controls.Add(this.panel6);
            this.panel37.Controls.Add(this.panel40);
            this.panel37.Controls.Add(this.panel39);
            resources.ApplyResources(this.panel37, "panel37");
            this.panel37.Name = "panel37";
            this.panel6.Controls.Add(this.grdSystem);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            resources.ApplyResources(this.grdSystem, "grdSystem");
            this.grdSystem.MainView = this.gvSystem;
            this.grdSystem.Name = "grdSystem";
            this.grdSystem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiVendore,
            this.rpiResource,
            this.rpiSystemDes});
            this.grdSystem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSystem});
            this.grdSystem.Click += new System.EventHandler(this.grdSystem_Click);
            this.grdSystem.DoubleClick += new System.EventHandler(this.grdSystem_DoubleClick);
            this.grdSystem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdSystem_MouseClick);
            this.gvSystem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPartNo,
            this.gcPartDesc,
            this.gcSystemidentifier,
            this.gcCode,
            this.gcGroupDescription,
            this.gcSysWfTeamName,
            this.gcUOM,
            this.gcQuantity,
            this.gcStructureId,
            this.gcVendorList,
            this.gcSystemResources,
            this.gcSysWfTeamId});
            this.gvSystem.GridControl = this.grdSystem;
            this.gvSystem.Name = "gvSystem";
            this.gvSystem.OptionsBehavior.Editable = false;
            this.gvSystem.OptionsCustomization.AllowColumnMoving = false;
            this.gvSystem.OptionsCustomization.AllowColumnResizing = false;
            this.gvSystem.OptionsCustomization.AllowFilter = false;
            this.gvSystem.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSystem.OptionsView.ColumnAutoWidth = false;
            this.gvSystem.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gcPartNo, "gcPartNo");
            this.gcPartNo.FieldName = "PART_NO";
            this.gcPartNo.Name = "gcPartNo";
            this.gcPartNo.OptionsColumn.AllowEdit = false;
            this.gcPartNo.OptionsColumn.AllowIncrementalSearch = false;
            this.gcPartNo.OptionsColumn.AllowShowHide = false;
            this.gcPartNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcPartNo.OptionsColumn.ShowInCustomizationForm = false;
            this.gcPartNo.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcPartDesc, "gcPartDesc");
            this.gcPartDesc.ColumnEdit = this.rpiSystemDes;
            this.gcPartDesc.FieldName = "DESCRIPTION";
            this.gcPartDesc.Name = "gcPartDesc";
            this.gcPartDesc.OptionsColumn.AllowIncrementalSearch = false;
            this.gcPartDesc.OptionsColumn.AllowShowHide = false;
            this.gcPartDesc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcPartDesc.OptionsColumn.ShowInCustomizationForm = false;
            this.gcPartDesc.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.rpiSystemDes, "rpiSystemDes");
            this.rpiSystemDes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiSystemDes.Buttons"))))});
            this.rpiSystemDes.Name = "rpiSystemDes";
            this.rpiSystemDes.ReadOnly = true;
            this.rpiSystemDes.ShowIcon = false;
            resources.ApplyResources(this.gcSystemidentifier, "gcSystemidentifier");
            this.gcSystemidentifier.FieldName = "SI_NO";
            this.gcSystemidentifier.Name = "gcSystemidentifier";
            this.gcSystemidentifier.OptionsColumn.AllowEdit = false;
            this.gcSystemidentifier.OptionsColumn.AllowIncrementalSearch = false;
            this.gcSystemidentifier.OptionsColumn.AllowShowHide = false;
            this.gcSystemidentifier.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcSystemidentifier.OptionsColumn.ShowInCustomizationForm = false;
            this.gcSystemidentifier.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcCode, "gcCode");
            this.gcCode.FieldName = "SYSTEM_CODE";
            this.gcCode.Name = "gcCode";
            this.gcCode.OptionsColumn.AllowEdit = false;
            this.gcCode.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCode.OptionsColumn.AllowShowHide = false;
            this.gcCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcCode.OptionsColumn.ShowInCustomizationForm = false;
            this.gcCode.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcGroupDescription, "gcGroupDescription");
            this.gcGroupDescription.FieldName = "GROUP_DESC";
            this.gcGroupDescription.Name = "gcGroupDescription";
            this.gcGroupDescription.OptionsColumn.AllowEdit = false;
            this.gcGroupDescription.OptionsColumn.AllowIncrementalSearch = false;
            this.gcGroupDescription.OptionsColumn.AllowShowHide = false;
            this.gcGroupDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcGroupDescription.OptionsColumn.ShowInCustomizationForm = false;
            this.gcGroupDescription.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcSysWfTeamName, "gcSysWfTeamName");
            this.gcSysWfTeamName.FieldName = "WF_TEAM_NAME";
            this.gcSysWfTeamName.Name = "gcSysWfTeamName";
            this.gcSysWfTeamName.OptionsColumn.AllowEdit = false;
            this.gcSysWfTeamName.OptionsColumn.AllowIncrementalSearch = false;
            this.gcSysWfTeamName.OptionsColumn.AllowShowHide = false;
            this.gcSysWfTeamName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcSysWfTeamName.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcUOM, "gcUOM");
            this.gcUOM.FieldName = "UOM";
            this.gcUOM.Name = "gcUOM";
            this.gcUOM.OptionsColumn.AllowEdit = false;
            this.gcUOM.OptionsColumn.AllowIncrementalSearch = false;
            this.gcUOM.OptionsColumn.AllowShowHide = false;
            this.gcUOM.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcUOM.OptionsColumn.ShowCaption = false;
            this.gcUOM.OptionsColumn.ShowInCustomizationForm = false;
            this.gcUOM.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcQuantity, "gcQuantity");
            this.gcQuantity.FieldName = "QTY";
            this.gcQuantity.Name = "gcQuantity";
            this.gcQuantity.OptionsColumn.AllowEdit = false;
            this.gcQuantity.OptionsColumn.AllowIncrementalSearch = false;
            this.gcQuantity.OptionsColumn.AllowShowHide = false;
            this.gcQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcQuantity.OptionsColumn.ShowCaption = false;
            this.gcQuantity.OptionsColumn.ShowInCustomizationForm = false;
            this.gcQuantity.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcStructureId, "gcStructureId");
            this.gcStructureId.FieldName = "STRUCTURE_ID";
            this.gcStructureId.Name = "gcStructureId";
            this.gcStructureId.OptionsColumn.AllowEdit = false;
            this.gcStructureId.OptionsColumn.AllowIncrementalSearch = false;
            this.gcStructureId.OptionsColumn.AllowShowHide = false;
            this.gcStructureId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcStructureId.OptionsColumn.ShowCaption = false;
            this.gcStructureId.OptionsColumn.ShowInCustomizationForm = false;
            this.gcStructureId.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcVendorList, "gcVendorList");
            this.gcVendorList.ColumnEdit = this.rpiVendore;
            this.gcVendorList.FieldName = "VENDOR_NAME";
            this.gcVendorList.Name = "gcVendorList";
            this.gcVendorList.OptionsColumn.AllowIncrementalSearch = false;
            this.gcVendorList.OptionsColumn.AllowShowHide = false;
            this.gcVendorList.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcVendorList.OptionsColumn.ShowInCustomizationForm = false;
            this.gcVendorList.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.rpiVendore, "rpiVendore");
            this.rpiVendore.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiVendore.Buttons"))))});
            this.rpiVendore.Name = "rpiVendore";
            this.rpiVendore.ReadOnly = true;
            this.rpiVendore.ShowIcon = false;
            resources.ApplyResources(this.gcSystemResources, "gcSystemResources");
            this.gcSystemResources.ColumnEdit = this.rpiResource;
            this.gcSystemResources.FieldName = "SYSTEM_RES";
            this.gcSystemResources.Name = "gcSystemResources";
            this.gcSystemResources.OptionsColumn.AllowIncrementalSearch = false;
            this.gcSystemResources.OptionsColumn.AllowShowHide = false;
            this.gcSystemResources.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcSystemResources.OptionsColumn.ShowInCustomizationForm = false;
            this.gcSystemResources.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.rpiResource, "rpiResource");
            this.rpiResource.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiResource.Buttons"))))});
            this.rpiResource.Name = "rpiResource";
            this.rpiResource.ReadOnly = true;
            this.rpiResource.ShowIcon = false;
            this.gcSysWfTeamId.FieldName = "WF_TEAM_ID";
            this.gcSysWfTeamId.Name = "gcSysWfTeamId";
            this.gcSysWfTeamId.OptionsColumn.AllowIncrementalSearch = false;
            this.gcSysWfTeamId.OptionsColumn.AllowShowHide = false;
            this.gcSysWfTeamId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcSysWfTeamId.OptionsColumn.ShowCaption = false;
            this.gcSysWfTeamId.OptionsColumn.ShowInCustomizationForm = false;
            this.gcSysWfTeamId.OptionsColumn.TabStop = false;
            this.panel40.Controls.Add(this.btnStructureDetails);
            this.panel40.Controls.Add(this.btnAddSystem);
            this.panel40.Controls.Add(this.btnRemoveSystem);
            resources.ApplyResources(this.panel40, "panel40");
            this.panel40.Name = "panel40";
            resources.ApplyResources(this.btnStructureDetails, "btnStructureDetails");
            this.btnStructureDetails.Name = "btnStructureDetails";
            this.btnStructureDetails.Click += new System.EventHandler(this.btnStructureDetails_Click);
            resources.ApplyResources(this.btnAddSystem, "btnAddSystem");
            this.btnAddSystem.Name = "btnAddSystem";
            this.btnAddSystem.Click += new System.EventHandler(this.btnAddSystem_Click);
            resources.ApplyResources(this.btnRemoveSystem, "btnRemoveSystem");
            this.btnRemoveSystem.Name = "btnRemoveSystem";
            this.btnRemoveSystem.Click += new System.EventHandler(this.btnRemoveSystem_Click);
            this.panel39.Controls.Add(this.label7);
            resources.ApplyResources(this.panel39, "panel39");
            this.panel39.Name = "panel39";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.tpTransmittal.BackColor = System.Drawing.Color.Transparent;
            this.tpTransmittal.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.tpTransmittal, "tpTransmittal");
            this.tpTransmittal.Name = "tpTransmittal";
            this.tpTransmittal.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel9, 0, 1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.grdTypeMaster, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.panel7, 1, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            resources.ApplyResources(this.grdTypeMaster, "grdTypeMaster");
            this.grdTypeMaster.MainView = this.gvTypeMaster;
            this.grdTypeMaster.Name = "grdTypeMaster";
            this.grdTypeMaster.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiRouteOnRelease,
            this.rpiCategory});
            this.grdTypeMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTypeMaster});
            this.grdTypeMaster.Click += new System.EventHandler(this.grdTypeMaster_Click);
            this.grdTypeMaster.DoubleClick += new System.EventHandler(this.grdTypeMaster_DoubleClick);
            this.grdTypeMaster.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdTypeMaster_MouseClick);
            this.gvTypeMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTransMitalTypeCode,
            this.gcTransMitalDescription,
            this.gctemplate,
            this.gctemplateName,
            this.gcCategory,
            this.gcIDA,
            this.gcClientDocApprovalRequired,
            this.gcTransTemplate,
            this.START_SERIAL_NO,
            this.LAST_GENERATED_NO,
            this.gcConvertTransRptToPdf,
            this.gcAutoAttachSpecter,
            this.gcLcsMandatory,
            this.gcAgingDays,
            this.gcDistributionOption,
            this.gcIsOverrideDistributionOption,
            this.gcRouteOnRelease});
            this.gvTypeMaster.GridControl = this.grdTypeMaster;
            this.gvTypeMaster.Name = "gvTypeMaster";
            this.gvTypeMaster.OptionsBehavior.Editable = false;
            this.gvTypeMaster.OptionsCustomization.AllowColumnMoving = false;
            this.gvTypeMaster.OptionsCustomization.AllowColumnResizing = false;
            this.gvTypeMaster.OptionsCustomization.AllowFilter = false;
            this.gvTypeMaster.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTypeMaster.OptionsView.ColumnAutoWidth = false;
            this.gvTypeMaster.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gcTransMitalTypeCode, "gcTransMitalTypeCode");
            this.gcTransMitalTypeCode.FieldName = "TRANS_TYPE_CODE";
            this.gcTransMitalTypeCode.Name = "gcTransMitalTypeCode";
            this.gcTransMitalTypeCode.OptionsColumn.AllowEdit = false;
            this.gcTransMitalTypeCode.OptionsColumn.AllowIncrementalSearch = false;
            this.gcTransMitalTypeCode.OptionsColumn.AllowShowHide = false;
            this.gcTransMitalTypeCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcTransMitalTypeCode.OptionsColumn.ShowInCustomizationForm = false;
            this.gcTransMitalTypeCode.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcTransMitalDescription, "gcTransMitalDescription");
            this.gcTransMitalDescription.FieldName = "TRANS_DESC";
            this.gcTransMitalDescription.Name = "gcTransMitalDescription";
            this.gcTransMitalDescription.OptionsColumn.AllowEdit = false;
            this.gcTransMitalDescription.OptionsColumn.AllowIncrementalSearch = false;
            this.gcTransMitalDescription.OptionsColumn.AllowShowHide = false;
            this.gcTransMitalDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcTransMitalDescription.OptionsColumn.ShowInCustomizationForm = false;
            this.gcTransMitalDescription.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gctemplate, "gctemplate");
            this.gctemplate.FieldName = "NUM_TEMPLATE_ID";
            this.gctemplate.Name = "gctemplate";
            this.gctemplate.OptionsColumn.AllowIncrementalSearch = false;
            this.gctemplate.OptionsColumn.AllowShowHide = false;
            this.gctemplate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gctemplate.OptionsColumn.ShowCaption = false;
            this.gctemplate.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gctemplateName, "gctemplateName");
            this.gctemplateName.FieldName = "TEMPLATE_DESC";
            this.gctemplateName.Name = "gctemplateName";
            this.gctemplateName.OptionsColumn.AllowEdit = false;
            this.gctemplateName.OptionsColumn.AllowIncrementalSearch = false;
            this.gctemplateName.OptionsColumn.AllowShowHide = false;
            this.gctemplateName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gctemplateName.OptionsColumn.ShowInCustomizationForm = false;
            this.gctemplateName.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcCategory, "gcCategory");
            this.gcCategory.ColumnEdit = this.rpiCategory;
            this.gcCategory.FieldName = "CATEGORY";
            this.gcCategory.Name = "gcCategory";
            this.gcCategory.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCategory.OptionsColumn.AllowShowHide = false;
            this.gcCategory.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcCategory.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.rpiCategory, "rpiCategory");
            this.rpiCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiCategory.Buttons"))))});
            this.rpiCategory.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiCategory.Items"), resources.GetObject("rpiCategory.Items1"), ((int)(resources.GetObject("rpiCategory.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiCategory.Items3"), resources.GetObject("rpiCategory.Items4"), ((int)(resources.GetObject("rpiCategory.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiCategory.Items6"), resources.GetObject("rpiCategory.Items7"), ((int)(resources.GetObject("rpiCategory.Items8"))))});
            this.rpiCategory.Name = "rpiCategory";
            this.rpiCategory.ReadOnly = true;
            resources.ApplyResources(this.gcIDA, "gcIDA");
            this.gcIDA.FieldName = "IMP_DOC_APP";
            this.gcIDA.Name = "gcIDA";
            this.gcIDA.OptionsColumn.AllowEdit = false;
            this.gcIDA.OptionsColumn.AllowIncrementalSearch = false;
            this.gcIDA.OptionsColumn.AllowShowHide = false;
            this.gcIDA.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcIDA.OptionsColumn.ShowInCustomizationForm = false;
            this.gcIDA.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcClientDocApprovalRequired, "gcClientDocApprovalRequired");
            this.gcClientDocApprovalRequired.FieldName = "CLIENT_DOC_NO_MANDATORY";
            this.gcClientDocApprovalRequired.Name = "gcClientDocApprovalRequired";
            this.gcClientDocApprovalRequired.OptionsColumn.AllowEdit = false;
            this.gcClientDocApprovalRequired.OptionsColumn.AllowIncrementalSearch = false;
            this.gcClientDocApprovalRequired.OptionsColumn.AllowShowHide = false;
            this.gcClientDocApprovalRequired.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcClientDocApprovalRequired.OptionsColumn.ShowInCustomizationForm = false;
            this.gcClientDocApprovalRequired.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcTransTemplate, "gcTransTemplate");
            this.gcTransTemplate.FieldName = "TEMPLATE_NAME";
            this.gcTransTemplate.Name = "gcTransTemplate";
            this.gcTransTemplate.OptionsColumn.AllowEdit = false;
            this.gcTransTemplate.OptionsColumn.AllowIncrementalSearch = false;
            this.gcTransTemplate.OptionsColumn.AllowShowHide = false;
            this.gcTransTemplate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcTransTemplate.OptionsColumn.ShowInCustomizationForm = false;
            this.gcTransTemplate.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.START_SERIAL_NO, "START_SERIAL_NO");
            this.START_SERIAL_NO.FieldName = "START_SERIAL_NO";
            this.START_SERIAL_NO.Name = "START_SERIAL_NO";
            this.START_SERIAL_NO.OptionsColumn.AllowEdit = false;
            this.START_SERIAL_NO.OptionsColumn.AllowIncrementalSearch = false;
            this.START_SERIAL_NO.OptionsColumn.AllowShowHide = false;
            this.START_SERIAL_NO.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.START_SERIAL_NO.OptionsColumn.ShowInCustomizationForm = false;
            this.START_SERIAL_NO.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.LAST_GENERATED_NO, "LAST_GENERATED_NO");
            this.LAST_GENERATED_NO.FieldName = "LAST_GENERATED_NO";
            this.LAST_GENERATED_NO.Name = "LAST_GENERATED_NO";
            this.LAST_GENERATED_NO.OptionsColumn.AllowEdit = false;
            this.LAST_GENERATED_NO.OptionsColumn.AllowIncrementalSearch = false;
            this.LAST_GENERATED_NO.OptionsColumn.AllowShowHide = false;
            this.LAST_GENERATED_NO.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.LAST_GENERATED_NO.OptionsColumn.ShowInCustomizationForm = false;
            this.LAST_GENERATED_NO.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcConvertTransRptToPdf, "gcConvertTransRptToPdf");
            this.gcConvertTransRptToPdf.FieldName = "CONVERT_RPT_TO_PDF_REQ";
            this.gcConvertTransRptToPdf.Name = "gcConvertTransRptToPdf";
            this.gcConvertTransRptToPdf.OptionsColumn.AllowEdit = false;
            this.gcConvertTransRptToPdf.OptionsColumn.AllowIncrementalSearch = false;
            this.gcConvertTransRptToPdf.OptionsColumn.AllowShowHide = false;
            this.gcConvertTransRptToPdf.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcConvertTransRptToPdf.OptionsColumn.ShowInCustomizationForm = false;
            this.gcConvertTransRptToPdf.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcAutoAttachSpecter, "gcAutoAttachSpecter");
            this.gcAutoAttachSpecter.FieldName = "AUTO_ATTACH_SPECTER_REQ";
            this.gcAutoAttachSpecter.Name = "gcAutoAttachSpecter";
            this.gcAutoAttachSpecter.OptionsColumn.AllowIncrementalSearch = false;
            this.gcAutoAttachSpecter.OptionsColumn.AllowShowHide = false;
            this.gcAutoAttachSpecter.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcAutoAttachSpecter.OptionsColumn.ShowInCustomizationForm = false;
            this.gcAutoAttachSpecter.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcLcsMandatory, "gcLcsMandatory");
            this.gcLcsMandatory.FieldName = "LCS_MANDATORY";
            this.gcLcsMandatory.Name = "gcLcsMandatory";
            this.gcLcsMandatory.OptionsColumn.AllowEdit = false;
            this.gcLcsMandatory.OptionsColumn.AllowIncrementalSearch = false;
            this.gcLcsMandatory.OptionsColumn.AllowShowHide = false;
            this.gcLcsMandatory.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcLcsMandatory.OptionsColumn.ShowInCustomizationForm = false;
            this.gcLcsMandatory.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcAgingDays, "gcAgingDays");
            this.gcAgingDays.FieldName = "AGING_DAYS";
            this.gcAgingDays.Name = "gcAgingDays";
            resources.ApplyResources(this.gcDistributionOption, "gcDistributionOption");
            this.gcDistributionOption.FieldName = "DISTRIBUTIONOPTIONDESC";
            this.gcDistributionOption.Name = "gcDistributionOption";
            this.gcDistributionOption.OptionsColumn.AllowEdit = false;
            this.gcDistributionOption.OptionsColumn.AllowIncrementalSearch = false;
            this.gcDistributionOption.OptionsColumn.AllowShowHide = false;
            this.gcDistributionOption.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcDistributionOption.OptionsColumn.ShowInCustomizationForm = false;
            this.gcDistributionOption.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcIsOverrideDistributionOption, "gcIsOverrideDistributionOption");
            this.gcIsOverrideDistributionOption.FieldName = "OVERRIDE_DISTRIBUTIONOPTION";
            this.gcIsOverrideDistributionOption.Name = "gcIsOverrideDistributionOption";
            this.gcIsOverrideDistributionOption.OptionsColumn.AllowEdit = false;
            this.gcIsOverrideDistributionOption.OptionsColumn.AllowIncrementalSearch = false;
            this.gcIsOverrideDistributionOption.OptionsColumn.AllowShowHide = false;
            this.gcIsOverrideDistributionOption.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcIsOverrideDistributionOption.OptionsColumn.ShowInCustomizationForm = false;
            this.gcIsOverrideDistributionOption.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcRouteOnRelease, "gcRouteOnRelease");
            this.gcRouteOnRelease.ColumnEdit = this.rpiRouteOnRelease;
            this.gcRouteOnRelease.FieldName = "ROUTE_ON_RELEASE";
            this.gcRouteOnRelease.Name = "gcRouteOnRelease";
            this.gcRouteOnRelease.OptionsColumn.AllowEdit = false;
            this.gcRouteOnRelease.OptionsColumn.AllowIncrementalSearch = false;
            this.gcRouteOnRelease.OptionsColumn.AllowShowHide = false;
            this.gcRouteOnRelease.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcRouteOnRelease.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.rpiRouteOnRelease, "rpiRouteOnRelease");
            this.rpiRouteOnRelease.Name = "rpiRouteOnRelease";
            this.panel7.Controls.Add(this.btnUserGroups);
            this.panel7.Controls.Add(this.btnTransView);
            this.panel7.Controls.Add(this.btnTemplate);
            this.panel7.Controls.Add(this.btnAddTransmittal);
            this.panel7.Controls.Add(this.btnRemoveTransmittal);
            this.panel7.Controls.Add(this.btnTransDetails);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            resources.ApplyResources(this.btnUserGroups, "btnUserGroups");
            this.btnUserGroups.Name = "btnUserGroups";
            this.btnUserGroups.UseVisualStyleBackColor = true;
            this.btnUserGroups.Click += new System.EventHandler(this.btnUserGroups_Click);
            resources.ApplyResources(this.btnTransView, "btnTransView");
            this.btnTransView.Name = "btnTransView";
            this.btnTransView.Click += new System.EventHandler(this.btnTransView_Click);
            resources.ApplyResources(this.btnTemplate, "btnTemplate");
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            resources.ApplyResources(this.btnAddTransmittal, "btnAddTransmittal");
            this.btnAddTransmittal.Name = "btnAddTransmittal";
            this.btnAddTransmittal.Click += new System.EventHandler(this.btnAddTransmittal_Click);
            resources.ApplyResources(this.btnRemoveTransmittal, "btnRemoveTransmittal");
            this.btnRemoveTransmittal.Name = "btnRemoveTransmittal";
            this.btnRemoveTransmittal.Click += new System.EventHandler(this.btnRemoveTransmittal_Click);
            resources.ApplyResources(this.btnTransDetails, "btnTransDetails");
            this.btnTransDetails.Name = "btnTransDetails";
            this.btnTransDetails.Click += new System.EventHandler(this.btnTransDetails_Click);
            this.tpAM.BackColor = System.Drawing.Color.Transparent;
            this.tpAM.Controls.Add(this.panel8);
            resources.ApplyResources(this.tpAM, "tpAM");
            this.tpAM.Name = "tpAM";
            this.tpAM.UseVisualStyleBackColor = true;
            this.panel8.Controls.Add(this.splitContainer5);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            resources.ApplyResources(this.splitContainer5, "splitContainer5");
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Panel1.Controls.Add(this.grdAppStatusCode);
            this.splitContainer5.Panel2.Controls.Add(this.btnAppImport);
            this.splitContainer5.Panel2.Controls.Add(this.btnUpdate);
            this.splitContainer5.Panel2.Controls.Add(this.btnResetApprCode);
            resources.ApplyResources(this.grdAppStatusCode, "grdAppStatusCode");
            this.grdAppStatusCode.MainView = this.gvAppStatusCode;
            this.grdAppStatusCode.Name = "grdAppStatusCode";
            this.grdAppStatusCode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riCheck,
            this.riteText,
            this.riCRev,
            this.rpiPercentage});
            this.grdAppStatusCode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAppStatusCode});
            this.gvAppStatusCode.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCustomercode,
            this.gcApprovalCode,
            this.gcDescription,
            this.gcPercentage,
            this.gcFirstAnticipated,
            this.gcCustomerApprovalCode,
            this.gcRevisionRequired});
            this.gvAppStatusCode.GridControl = this.grdAppStatusCode;
            this.gvAppStatusCode.Name = "gvAppStatusCode";
            this.gvAppStatusCode.OptionsBehavior.Editable = false;
            this.gvAppStatusCode.OptionsCustomization.AllowColumnMoving = false;
            this.gvAppStatusCode.OptionsCustomization.AllowColumnResizing = false;
            this.gvAppStatusCode.OptionsCustomization.AllowFilter = false;
            this.gvAppStatusCode.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAppStatusCode.OptionsView.ColumnAutoWidth = false;
            this.gvAppStatusCode.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gcCustomercode, "gcCustomercode");
            this.gcCustomercode.FieldName = "CUSTOMER";
            this.gcCustomercode.Name = "gcCustomercode";
            this.gcCustomercode.OptionsColumn.AllowEdit = false;
            this.gcCustomercode.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCustomercode.OptionsColumn.AllowShowHide = false;
            this.gcCustomercode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcCustomercode.OptionsColumn.ShowInCustomizationForm = false;
            this.gcCustomercode.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcApprovalCode, "gcApprovalCode");
            this.gcApprovalCode.FieldName = "APP_STAT_CODE";
            this.gcApprovalCode.Name = "gcApprovalCode";
            this.gcApprovalCode.OptionsColumn.AllowEdit = false;
            this.gcApprovalCode.OptionsColumn.AllowIncrementalSearch = false;
            this.gcApprovalCode.OptionsColumn.AllowShowHide = false;
            this.gcApprovalCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcApprovalCode.OptionsColumn.ShowInCustomizationForm = false;
            this.gcApprovalCode.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcDescription, "gcDescription");
            this.gcDescription.FieldName = "DESCRIPTION";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.OptionsColumn.AllowEdit = false;
            this.gcDescription.OptionsColumn.AllowIncrementalSearch = false;
            this.gcDescription.OptionsColumn.AllowShowHide = false;
            this.gcDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcDescription.OptionsColumn.ShowInCustomizationForm = false;
            this.gcDescription.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcPercentage, "gcPercentage");
            this.gcPercentage.FieldName = "PERCENTAGE_APPROVAL";
            this.gcPercentage.Name = "gcPercentage";
            this.gcPercentage.OptionsColumn.AllowEdit = false;
            this.gcPercentage.OptionsColumn.AllowIncrementalSearch = false;
            this.gcPercentage.OptionsColumn.AllowShowHide = false;
            this.gcPercentage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcPercentage.OptionsColumn.ShowInCustomizationForm = false;
            this.gcPercentage.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcFirstAnticipated, "gcFirstAnticipated");
            this.gcFirstAnticipated.ColumnEdit = this.riCheck;
            this.gcFirstAnticipated.FieldName = "FIRST_ANTICIPATED";
            this.gcFirstAnticipated.Name = "gcFirstAnticipated";
            this.gcFirstAnticipated.OptionsColumn.AllowEdit = false;
            this.gcFirstAnticipated.OptionsColumn.AllowIncrementalSearch = false;
            this.gcFirstAnticipated.OptionsColumn.AllowShowHide = false;
            this.gcFirstAnticipated.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcFirstAnticipated.OptionsColumn.ShowInCustomizationForm = false;
            this.gcFirstAnticipated.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.riCheck, "riCheck");
            this.riCheck.Name = "riCheck";
            this.riCheck.ValueChecked = 1;
            this.riCheck.ValueUnchecked = 0;
            resources.ApplyResources(this.gcCustomerApprovalCode, "gcCustomerApprovalCode");
            this.gcCustomerApprovalCode.FieldName = "CLIENT_CODE";
            this.gcCustomerApprovalCode.Name = "gcCustomerApprovalCode";
            this.gcCustomerApprovalCode.OptionsColumn.AllowEdit = false;
            this.gcCustomerApprovalCode.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCustomerApprovalCode.OptionsColumn.AllowShowHide = false;
            this.gcCustomerApprovalCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcCustomerApprovalCode.OptionsColumn.ShowInCustomizationForm = false;
            this.gcCustomerApprovalCode.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcRevisionRequired, "gcRevisionRequired");
            this.gcRevisionRequired.ColumnEdit = this.riCRev;
            this.gcRevisionRequired.FieldName = "REVISION_REQUIRED";
            this.gcRevisionRequired.Name = "gcRevisionRequired";
            this.gcRevisionRequired.OptionsColumn.AllowEdit = false;
            this.gcRevisionRequired.OptionsColumn.AllowIncrementalSearch = false;
            this.gcRevisionRequired.OptionsColumn.AllowShowHide = false;
            this.gcRevisionRequired.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcRevisionRequired.OptionsColumn.ShowInCustomizationForm = false;
            this.gcRevisionRequired.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.riCRev, "riCRev");
            this.riCRev.Name = "riCRev";
            resources.ApplyResources(this.riteText, "riteText");
            this.riteText.Name = "riteText";
            resources.ApplyResources(this.rpiPercentage, "rpiPercentage");
            this.rpiPercentage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiPercentage.Name = "rpiPercentage";
            this.btnAppImport.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnAppImport, "btnAppImport");
            this.btnAppImport.Name = "btnAppImport";
            this.btnAppImport.Click += new System.EventHandler(this.btnAppImport_Click);
            this.btnUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnUpdate.MouseEnter += new System.EventHandler(this.btnUpdate_MouseEnter);
            this.btnResetApprCode.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnResetApprCode, "btnResetApprCode");
            this.btnResetApprCode.Name = "btnResetApprCode";
            this.btnResetApprCode.Click += new System.EventHandler(this.btnResetApprCode_Click);
            this.btnResetApprCode.MouseEnter += new System.EventHandler(this.btnResetApprCode_MouseEnter);
            this.tpISCMapping.Controls.Add(this.panel35);
            resources.ApplyResources(this.tpISCMapping, "tpISCMapping");
            this.tpISCMapping.Name = "tpISCMapping";
            this.toolTipController.SetToolTipIconType(this.tpISCMapping, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tpISCMapping.ToolTipIconType"))));
            this.tpISCMapping.UseVisualStyleBackColor = true;
            this.panel35.Controls.Add(this.splitContainer4);
            resources.ApplyResources(this.panel35, "panel35");
            this.panel35.Name = "panel35";
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.gcISCMapping);
            this.splitContainer4.Panel2.Controls.Add(this.btnImpISC);
            this.splitContainer4.Panel2.Controls.Add(this.btnISCEdit);
            this.splitContainer4.Panel2.Controls.Add(this.btnISCRestore);
            this.gcISCMapping.AllowDrop = true;
            resources.ApplyResources(this.gcISCMapping, "gcISCMapping");
            this.gcISCMapping.MainView = this.gvISCMApping;
            this.gcISCMapping.Name = "gcISCMapping";
            this.gcISCMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiRevReq});
            this.gcISCMapping.ToolTipController = this.toolTipController;
            this.gcISCMapping.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvISCMApping,
            this.gridView17,
            this.gridView18,
            this.gridView19,
            this.gridView20,
            this.gridView21,
            this.gridView22,
            this.gridView23});
            this.gvISCMApping.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gvISCMApping.Appearance.GroupPanel.BackColor")));
            this.gvISCMApping.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvISCMApping.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvISCMApping.Appearance.GroupRow.BackColor")));
            this.gvISCMApping.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvISCMApping.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gvISCMApping.Appearance.HeaderPanel.BackColor")));
            this.gvISCMApping.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvISCMApping.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcOrderID,
            this.gcISCode,
            this.gcISDesc,
            this.gcRevReq});
            this.gvISCMApping.GridControl = this.gcISCMapping;
            resources.ApplyResources(this.gvISCMApping, "gvISCMApping");
            this.gvISCMApping.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gvISCMApping.GroupSummary"))), resources.GetString("gvISCMApping.GroupSummary1"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("gvISCMApping.GroupSummary2"))), resources.GetString("gvISCMApping.GroupSummary3"))});
            this.gvISCMApping.Name = "gvISCMApping";
            this.gvISCMApping.OptionsBehavior.Editable = false;
            this.gvISCMApping.OptionsMenu.EnableColumnMenu = false;
            this.gvISCMApping.OptionsMenu.EnableFooterMenu = false;
            this.gvISCMApping.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvISCMApping.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvISCMApping.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gcOrderID, "gcOrderID");
            this.gcOrderID.FieldName = "ORDER_ID";
            this.gcOrderID.Name = "gcOrderID";
            this.gcOrderID.OptionsColumn.AllowMove = false;
            this.gcOrderID.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.gcISCode, "gcISCode");
            this.gcISCode.FieldName = "INT_STATUS_CODE";
            this.gcISCode.Name = "gcISCode";
            this.gcISCode.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.gcISDesc, "gcISDesc");
            this.gcISDesc.FieldName = "INT_STATUS_DESC";
            this.gcISDesc.Name = "gcISDesc";
            resources.ApplyResources(this.gcRevReq, "gcRevReq");
            this.gcRevReq.ColumnEdit = this.rpiRevReq;
            this.gcRevReq.FieldName = "REVISION_REQUIRED";
            this.gcRevReq.Name = "gcRevReq";
            resources.ApplyResources(this.rpiRevReq, "rpiRevReq");
            this.rpiRevReq.Name = "rpiRevReq";
            this.rpiRevReq.ValueChecked = 1;
            this.rpiRevReq.ValueUnchecked = 0;
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.toolTip1.SetToolTip(this.btnImport, resources.GetString("btnImport.ToolTip"));
            this.toolTipController.SetToolTip(this.btnImport, resources.GetString("btnImport.ToolTip1"));
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnImport.MouseHover += new System.EventHandler(this.btnImport_MouseHover);
            resources.ApplyResources(this.btnConfigurePath, "btnConfigurePath");
            this.btnConfigurePath.Name = "btnConfigurePath";
            this.toolTipController.SetToolTip(this.btnConfigurePath, resources.GetString("btnConfigurePath.ToolTip"));
            this.toolTip1.SetToolTip(this.btnConfigurePath, resources.GetString("btnConfigurePath.ToolTip1"));
            this.btnConfigurePath.UseVisualStyleBackColor = true;
            this.btnConfigurePath.Click += new System.EventHandler(this.btnConfigurePath_Click);
            this.gridView17.GridControl = this.gcISCMapping;
            this.gridView17.Name = "gridView17";
            this.gridView18.GridControl = this.gcISCMapping;
            this.gridView18.Name = "gridView18";
            this.gridView19.GridControl = this.gcISCMapping;
            this.gridView19.Name = "gridView19";
            this.gridView20.GridControl = this.gcISCMapping;
            this.gridView20.Name = "gridView20";
            this.gridView21.GridControl = this.gcISCMapping;
            this.gridView21.Name = "gridView21";
            this.gridView22.GridControl = this.gcISCMapping;
            this.gridView22.Name = "gridView22";
            this.gridView23.GridControl = this.gcISCMapping;
            this.gridView23.Name = "gridView23";
            resources.ApplyResources(this.btnImpISC, "btnImpISC");
            this.btnImpISC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImpISC.Name = "btnImpISC";
            this.btnImpISC.Click += new System.EventHandler(this.btnImpISC_Click);
            resources.ApplyResources(this.btnISCEdit, "btnISCEdit");
            this.btnISCEdit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnISCEdit.Name = "btnISCEdit";
            this.btnISCEdit.Click += new System.EventHandler(this.btnISCEdit_Click_1);
            this.btnISCEdit.MouseEnter += new System.EventHandler(this.btnISCEdit_MouseEnter_1);
            resources.ApplyResources(this.btnISCRestore, "btnISCRestore");
            this.btnISCRestore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnISCRestore.Name = "btnISCRestore";
            this.btnISCRestore.Click += new System.EventHandler(this.btnISCRestore_Click_1);
            this.btnISCRestore.MouseEnter += new System.EventHandler(this.btnISCRestore_MouseEnter_1);
            this.tpBoards.BackColor = System.Drawing.Color.Transparent;
            this.tpBoards.Controls.Add(this.tableLayoutPanel10);
            resources.ApplyResources(this.tpBoards, "tpBoards");
            this.tpBoards.Name = "tpBoards";
            this.tpBoards.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel11, 0, 1);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.grdBoard, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.panel9, 1, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            resources.ApplyResources(this.grdBoard, "grdBoard");
            this.grdBoard.MainView = this.gvBoard;
            this.grdBoard.Name = "grdBoard";
            this.grdBoard.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoExEdit4,
            this.repositoryItemMemoExEdit5,
            this.repositoryItemMemoExEdit6});
            this.grdBoard.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBoard});
            this.grdBoard.Click += new System.EventHandler(this.grdBoard_Click);
            this.grdBoard.DoubleClick += new System.EventHandler(this.grdBoard_DoubleClick);
            this.grdBoard.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdBoard_MouseDoubleClick);
            this.grdBoard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdBoard_MouseDown);
            this.gvBoard.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcBoardName,
            this.gcNextSerialNumber,
            this.gcDefault,
            this.tlcOrderId,
            this.gcBoardCode});
            this.gvBoard.GridControl = this.grdBoard;
            this.gvBoard.Name = "gvBoard";
            this.gvBoard.OptionsBehavior.Editable = false;
            this.gvBoard.OptionsCustomization.AllowColumnMoving = false;
            this.gvBoard.OptionsCustomization.AllowColumnResizing = false;
            this.gvBoard.OptionsCustomization.AllowFilter = false;
            this.gvBoard.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvBoard.OptionsView.ColumnAutoWidth = false;
            this.gvBoard.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gcBoardName, "gcBoardName");
            this.gcBoardName.FieldName = "DESCRIPTION";
            this.gcBoardName.Name = "gcBoardName";
            this.gcBoardName.OptionsColumn.AllowEdit = false;
            this.gcBoardName.OptionsColumn.AllowIncrementalSearch = false;
            this.gcBoardName.OptionsColumn.AllowShowHide = false;
            this.gcBoardName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcBoardName.OptionsColumn.ShowInCustomizationForm = false;
            this.gcBoardName.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcNextSerialNumber, "gcNextSerialNumber");
            this.gcNextSerialNumber.FieldName = "NEXT_SERIAL_NO";
            this.gcNextSerialNumber.Name = "gcNextSerialNumber";
            this.gcNextSerialNumber.OptionsColumn.AllowEdit = false;
            this.gcNextSerialNumber.OptionsColumn.AllowIncrementalSearch = false;
            this.gcNextSerialNumber.OptionsColumn.AllowShowHide = false;
            this.gcNextSerialNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcNextSerialNumber.OptionsColumn.ShowInCustomizationForm = false;
            this.gcNextSerialNumber.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcDefault, "gcDefault");
            this.gcDefault.FieldName = "IS_DEFAULT";
            this.gcDefault.Name = "gcDefault";
            this.gcDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcDefault.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.tlcOrderId, "tlcOrderId");
            this.tlcOrderId.FieldName = "ORDER_ID";
            this.tlcOrderId.Name = "tlcOrderId";
            this.tlcOrderId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.tlcOrderId.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gcBoardCode, "gcBoardCode");
            this.gcBoardCode.FieldName = "BOARD_CODE";
            this.gcBoardCode.Name = "gcBoardCode";
            resources.ApplyResources(this.repositoryItemMemoExEdit4, "repositoryItemMemoExEdit4");
            this.repositoryItemMemoExEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit4.Buttons"))))});
            this.repositoryItemMemoExEdit4.Name = "repositoryItemMemoExEdit4";
            this.repositoryItemMemoExEdit4.ReadOnly = true;
            this.repositoryItemMemoExEdit4.ShowIcon = false;
            resources.ApplyResources(this.repositoryItemMemoExEdit5, "repositoryItemMemoExEdit5");
            this.repositoryItemMemoExEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit5.Buttons"))))});
            this.repositoryItemMemoExEdit5.Name = "repositoryItemMemoExEdit5";
            this.repositoryItemMemoExEdit5.ReadOnly = true;
            this.repositoryItemMemoExEdit5.ShowIcon = false;
            resources.ApplyResources(this.repositoryItemMemoExEdit6, "repositoryItemMemoExEdit6");
            this.repositoryItemMemoExEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit6.Buttons"))))});
            this.repositoryItemMemoExEdit6.Name = "repositoryItemMemoExEdit6";
            this.repositoryItemMemoExEdit6.ReadOnly = true;
            this.repositoryItemMemoExEdit6.ShowIcon = false;
            this.panel9.Controls.Add(this.btnDefaultBRD);
            this.panel9.Controls.Add(this.btnAddBoard);
            this.panel9.Controls.Add(this.btnBoardDetails);
            this.panel9.Controls.Add(this.btnRemoveBoard);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            resources.ApplyResources(this.btnDefaultBRD, "btnDefaultBRD");
            this.btnDefaultBRD.Name = "btnDefaultBRD";
            this.btnDefaultBRD.UseVisualStyleBackColor = true;
            this.btnDefaultBRD.Click += new System.EventHandler(this.btnDefaultBRD_Click);
            resources.ApplyResources(this.btnAddBoard, "btnAddBoard");
            this.btnAddBoard.Name = "btnAddBoard";
            this.btnAddBoard.Click += new System.EventHandler(this.btnAddBoard_Click);
            resources.ApplyResources(this.btnBoardDetails, "btnBoardDetails");
            this.btnBoardDetails.Name = "btnBoardDetails";
            this.btnBoardDetails.Click += new System.EventHandler(this.btnBoardDetails_Click);
            resources.ApplyResources(this.btnRemoveBoard, "btnRemoveBoard");
            this.btnRemoveBoard.Name = "btnRemoveBoard";
            this.btnRemoveBoard.Click += new System.EventHandler(this.btnRemoveBoard_Click);
            this.tpDocuments.BackColor = System.Drawing.Color.Transparent;
            this.tpDocuments.Controls.Add(this.panel10);
            resources.ApplyResources(this.tpDocuments, "tpDocuments");
            this.tpDocuments.Name = "tpDocuments";
            this.tpDocuments.UseVisualStyleBackColor = true;
            this.panel10.Controls.Add(this.gdcDoc);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            this.gdcDoc.AllowDrop = true;
            resources.ApplyResources(this.gdcDoc, "gdcDoc");
            this.gdcDoc.MainView = this.gridView;
        }
        #endregion
    }
}
