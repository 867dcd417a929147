/*
 * Configures several tabs of the order form: grids and tree lists bound to named data fields,
 * buttons, and event handlers, with captions, colors and layout loaded from the form's resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace WorkOrder
{
    public partial class frmOrder : Form
    {
        /// <summary>
        /// The fields it sets, such as gdcDoc, must already be constructed before this runs,
        /// because it only assigns properties and never creates them.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrder));
            this.gdcDoc.Name = "gdcDoc";
            this.gdcDoc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiImages,
            this.riicAssociationStatus});
            this.gdcDoc.ToolTipController = this.toolTipController;
            this.gdcDoc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView,
            this.gridView7,
            this.gridView1,
            this.gridView2,
            this.gridView3,
            this.gridView4,
            this.gridView5,
            this.gridView6});
            this.gdcDoc.DoubleClick += new System.EventHandler(this.gdcDoc_DoubleClick);
            this.gdcDoc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gdcDoc_MouseMove);
            // 
            // gridView
            // 
            this.gridView.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupPanel.BackColor")));
            this.gridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor")));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.HeaderPanel.BackColor")));
            this.gridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gdcDocumentGenealogy,
            this.gdcFileType,
            this.gcAssociation,
            this.gdcDocumentNo,
            this.gdcRevisionNo,
            this.gdcUserRevisionNo,
            this.gcLCSRevNo,
            this.gdcDocumentDescription,
            this.gdcSheetNo,
            this.gdcFile,
            this.gdcChekINOUT,
            this.gdDocumentBrand,
            this.gcDocID,
            this.grdType,
            this.gridColumn1});
            this.gridView.GridControl = this.gdcDoc;
            this.gridView.GroupCount = 1;
            resources.ApplyResources(this.gridView, "gridView");
            this.gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridView.GroupSummary"))), resources.GetString("gridView.GroupSummary1"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("gridView.GroupSummary2"))), resources.GetString("gridView.GroupSummary3"))});
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gdcDocumentGenealogy, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gdcDocumentGenealogy
            // 
            resources.ApplyResources(this.gdcDocumentGenealogy, "gdcDocumentGenealogy");
            this.gdcDocumentGenealogy.FieldName = "GENEALOGY_STRING";
            this.gdcDocumentGenealogy.Name = "gdcDocumentGenealogy";
            this.gdcDocumentGenealogy.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gdcDocumentGenealogy.OptionsColumn.AllowMove = false;
            this.gdcDocumentGenealogy.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gdcFileType
            // 
            resources.ApplyResources(this.gdcFileType, "gdcFileType");
            this.gdcFileType.ColumnEdit = this.rpiImages;
            this.gdcFileType.FieldName = "FILE_ICONS";
            this.gdcFileType.Name = "gdcFileType";
            this.gdcFileType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gdcFileType.OptionsColumn.AllowMove = false;
            this.gdcFileType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiImages
            // 
            resources.ApplyResources(this.rpiImages, "rpiImages");
            this.rpiImages.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiImages.Buttons"))))});
            this.rpiImages.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items"), resources.GetString("rpiImages.Items1"), ((int)(resources.GetObject("rpiImages.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items3"), resources.GetString("rpiImages.Items4"), ((int)(resources.GetObject("rpiImages.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items6"), resources.GetString("rpiImages.Items7"), ((int)(resources.GetObject("rpiImages.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items9"), resources.GetString("rpiImages.Items10"), ((int)(resources.GetObject("rpiImages.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items12"), resources.GetString("rpiImages.Items13"), ((int)(resources.GetObject("rpiImages.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items15"), resources.GetString("rpiImages.Items16"), ((int)(resources.GetObject("rpiImages.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items18"), resources.GetString("rpiImages.Items19"), ((int)(resources.GetObject("rpiImages.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items21"), resources.GetString("rpiImages.Items22"), ((int)(resources.GetObject("rpiImages.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items24"), resources.GetString("rpiImages.Items25"), ((int)(resources.GetObject("rpiImages.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items27"), resources.GetString("rpiImages.Items28"), ((int)(resources.GetObject("rpiImages.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items30"), resources.GetString("rpiImages.Items31"), ((int)(resources.GetObject("rpiImages.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items33"), resources.GetString("rpiImages.Items34"), ((int)(resources.GetObject("rpiImages.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items36"), resources.GetString("rpiImages.Items37"), ((int)(resources.GetObject("rpiImages.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items39"), resources.GetString("rpiImages.Items40"), ((int)(resources.GetObject("rpiImages.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items42"), resources.GetString("rpiImages.Items43"), ((int)(resources.GetObject("rpiImages.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items45"), resources.GetString("rpiImages.Items46"), ((int)(resources.GetObject("rpiImages.Items47")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items48"), resources.GetString("rpiImages.Items49"), ((int)(resources.GetObject("rpiImages.Items50")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiImages.Items51"), resources.GetString("rpiImages.Items52"), ((int)(resources.GetObject("rpiImages.Items53"))))});
            this.rpiImages.LargeImages = this.imgFileTypes;
            this.rpiImages.Name = "rpiImages";
            this.rpiImages.SmallImages = this.imgFileIcons;
            // 
            // imgFileIcons
            // 
            this.imgFileIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFileIcons.ImageStream")));
            this.imgFileIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgFileIcons.Images.SetKeyName(0, "attachment-16x16.png");
            // 
            // gcAssociation
            // 
            this.gcAssociation.ColumnEdit = this.riicAssociationStatus;
            this.gcAssociation.FieldName = "HAS_FILES_ATTACHED";
            this.gcAssociation.Name = "gcAssociation";
            this.gcAssociation.OptionsColumn.AllowEdit = false;
            this.gcAssociation.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcAssociation.OptionsColumn.ShowCaption = false;
            this.gcAssociation.OptionsFilter.AllowAutoFilter = false;
            this.gcAssociation.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.gcAssociation, "gcAssociation");
            // 
            // riicAssociationStatus
            // 
            resources.ApplyResources(this.riicAssociationStatus, "riicAssociationStatus");
            this.riicAssociationStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicAssociationStatus.Buttons"))))});
            this.riicAssociationStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicAssociationStatus.Items"), resources.GetObject("riicAssociationStatus.Items1"), ((int)(resources.GetObject("riicAssociationStatus.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicAssociationStatus.Items3"), resources.GetObject("riicAssociationStatus.Items4"), ((int)(resources.GetObject("riicAssociationStatus.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicAssociationStatus.Items6"), resources.GetObject("riicAssociationStatus.Items7"), ((int)(resources.GetObject("riicAssociationStatus.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicAssociationStatus.Items9"), resources.GetObject("riicAssociationStatus.Items10"), ((int)(resources.GetObject("riicAssociationStatus.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicAssociationStatus.Items12"), resources.GetObject("riicAssociationStatus.Items13"), ((int)(resources.GetObject("riicAssociationStatus.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicAssociationStatus.Items15"), resources.GetObject("riicAssociationStatus.Items16"), ((int)(resources.GetObject("riicAssociationStatus.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicAssociationStatus.Items18"), resources.GetObject("riicAssociationStatus.Items19"), ((int)(resources.GetObject("riicAssociationStatus.Items20"))))});
            this.riicAssociationStatus.Name = "riicAssociationStatus";
            this.riicAssociationStatus.SmallImages = this.imgFileIcons;
            // 
            // gdcDocumentNo
            // 
            resources.ApplyResources(this.gdcDocumentNo, "gdcDocumentNo");
            this.gdcDocumentNo.FieldName = "DOC_NO";
            this.gdcDocumentNo.Name = "gdcDocumentNo";
            this.gdcDocumentNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gdcDocumentNo.OptionsColumn.AllowMove = false;
            this.gdcDocumentNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gdcRevisionNo
            // 
            resources.ApplyResources(this.gdcRevisionNo, "gdcRevisionNo");
            this.gdcRevisionNo.FieldName = "INT_REV_NO";
            this.gdcRevisionNo.Name = "gdcRevisionNo";
            this.gdcRevisionNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gdcRevisionNo.OptionsColumn.AllowMove = false;
            this.gdcRevisionNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gdcUserRevisionNo
            // 
            resources.ApplyResources(this.gdcUserRevisionNo, "gdcUserRevisionNo");
            this.gdcUserRevisionNo.FieldName = "REV_NO_VALUE";
            this.gdcUserRevisionNo.Name = "gdcUserRevisionNo";
            this.gdcUserRevisionNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gdcUserRevisionNo.OptionsColumn.AllowMove = false;
            this.gdcUserRevisionNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcLCSRevNo
            // 
            resources.ApplyResources(this.gcLCSRevNo, "gcLCSRevNo");
            this.gcLCSRevNo.FieldName = "USER_REV_NO_VALUE";
            this.gcLCSRevNo.Name = "gcLCSRevNo";
            this.gcLCSRevNo.OptionsColumn.AllowMove = false;
            // 
            // gdcDocumentDescription
            // 
            resources.ApplyResources(this.gdcDocumentDescription, "gdcDocumentDescription");
            this.gdcDocumentDescription.FieldName = "DOC_DESCRIPTION";
            this.gdcDocumentDescription.Name = "gdcDocumentDescription";
            this.gdcDocumentDescription.OptionsColumn.AllowEdit = false;
            this.gdcDocumentDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gdcDocumentDescription.OptionsColumn.AllowMove = false;
            this.gdcDocumentDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gdcSheetNo
            // 
            resources.ApplyResources(this.gdcSheetNo, "gdcSheetNo");
            this.gdcSheetNo.FieldName = "SHEET_NO";
            this.gdcSheetNo.Name = "gdcSheetNo";
            this.gdcSheetNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gdcSheetNo.OptionsColumn.AllowMove = false;
            this.gdcSheetNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gdcFile
            // 
            resources.ApplyResources(this.gdcFile, "gdcFile");
            this.gdcFile.FieldName = "ORIGINAL_F_NAME";
            this.gdcFile.Name = "gdcFile";
            this.gdcFile.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gdcFile.OptionsColumn.AllowMove = false;
            this.gdcFile.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gdcChekINOUT
            // 
            resources.ApplyResources(this.gdcChekINOUT, "gdcChekINOUT");
            this.gdcChekINOUT.FieldName = "CHECK_INOUT";
            this.gdcChekINOUT.Name = "gdcChekINOUT";
            this.gdcChekINOUT.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gdcChekINOUT.OptionsColumn.AllowMove = false;
            this.gdcChekINOUT.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gdDocumentBrand
            // 
            resources.ApplyResources(this.gdDocumentBrand, "gdDocumentBrand");
            this.gdDocumentBrand.FieldName = "DOC_TYPE";
            this.gdDocumentBrand.Name = "gdDocumentBrand";
            // 
            // gcDocID
            // 
            resources.ApplyResources(this.gcDocID, "gcDocID");
            this.gcDocID.FieldName = "IDOC_ID";
            this.gcDocID.Name = "gcDocID";
            // 
            // grdType
            // 
            resources.ApplyResources(this.grdType, "grdType");
            this.grdType.FieldName = "LINK_TYPE";
            this.grdType.Name = "grdType";
            this.grdType.OptionsColumn.AllowFocus = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "PROJ_DOC_LINK";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridView7
            // 
            this.gridView7.GridControl = this.gdcDoc;
            this.gridView7.Name = "gridView7";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gdcDoc;
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gdcDoc;
            this.gridView2.Name = "gridView2";
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gdcDoc;
            this.gridView3.Name = "gridView3";
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.gdcDoc;
            this.gridView4.Name = "gridView4";
            // 
            // gridView5
            // 
            this.gridView5.GridControl = this.gdcDoc;
            this.gridView5.Name = "gridView5";
            // 
            // gridView6
            // 
            this.gridView6.GridControl = this.gdcDoc;
            this.gridView6.Name = "gridView6";
            // 
            // tpCorrespondence
            // 
            this.tpCorrespondence.Controls.Add(this.panel27);
            this.tpCorrespondence.Controls.Add(this.panel26);
            this.tpCorrespondence.Controls.Add(this.panel25);
            resources.ApplyResources(this.tpCorrespondence, "tpCorrespondence");
            this.tpCorrespondence.Name = "tpCorrespondence";
            this.tpCorrespondence.UseVisualStyleBackColor = true;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.gcCorrespondence);
            resources.ApplyResources(this.panel27, "panel27");
            this.panel27.Name = "panel27";
            // 
            // gcCorrespondence
            // 
            this.gcCorrespondence.AllowDrop = true;
            resources.ApplyResources(this.gcCorrespondence, "gcCorrespondence");
            this.gcCorrespondence.MainView = this.gvCorrespondence;
            this.gcCorrespondence.Name = "gcCorrespondence";
            this.gcCorrespondence.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.rimInOutCorrDocs,
            this.rimAttachments});
            this.gcCorrespondence.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCorrespondence,
            this.gridView9,
            this.gridView10,
            this.gridView11,
            this.gridView12,
            this.gridView13,
            this.gridView14,
            this.gridView15});
            this.gcCorrespondence.DockChanged += new System.EventHandler(this.gcCorrespondence_DockChanged);
            this.gcCorrespondence.DragDrop += new System.Windows.Forms.DragEventHandler(this.gcCorrespondence_DragDrop);
            this.gcCorrespondence.DragEnter += new System.Windows.Forms.DragEventHandler(this.gcCorrespondence_DragEnter);
            this.gcCorrespondence.DoubleClick += new System.EventHandler(this.gcCorrespondence_DoubleClick);
            this.gcCorrespondence.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gcCorrespondence_MouseMove);
            // 
            // gvCorrespondence
            // 
            this.gvCorrespondence.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gvCorrespondence.Appearance.GroupPanel.BackColor")));
            this.gvCorrespondence.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvCorrespondence.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvCorrespondence.Appearance.GroupRow.BackColor")));
            this.gvCorrespondence.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvCorrespondence.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gvCorrespondence.Appearance.HeaderPanel.BackColor")));
            this.gvCorrespondence.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvCorrespondence.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gdcGroupCaption,
            this.gridColumn9,
            this.gridColumn18,
            this.gridColumn19,
            this.gdcDOCNo,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn10,
            this.gdcSendBy,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gdcParentMailId,
            this.gdcMailId,
            this.gcProjectID,
            this.gcProjetDesc,
            this.gridColumn2});
            this.gvCorrespondence.GridControl = this.gcCorrespondence;
            this.gvCorrespondence.GroupCount = 1;
            resources.ApplyResources(this.gvCorrespondence, "gvCorrespondence");
            this.gvCorrespondence.Name = "gvCorrespondence";
            this.gvCorrespondence.OptionsBehavior.Editable = false;
            this.gvCorrespondence.OptionsCustomization.AllowFilter = false;
            this.gvCorrespondence.OptionsMenu.EnableColumnMenu = false;
            this.gvCorrespondence.OptionsMenu.EnableFooterMenu = false;
            this.gvCorrespondence.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvCorrespondence.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvCorrespondence.OptionsSelection.MultiSelect = true;
            this.gvCorrespondence.OptionsView.ColumnAutoWidth = false;
            this.gvCorrespondence.OptionsView.ShowGroupPanel = false;
            this.gvCorrespondence.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gdcGroupCaption, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gdcGroupCaption
            // 
            resources.ApplyResources(this.gdcGroupCaption, "gdcGroupCaption");
            this.gdcGroupCaption.FieldName = "GROUP_CAPTION";
            this.gdcGroupCaption.Name = "gdcGroupCaption";
            this.gdcGroupCaption.OptionsColumn.AllowMove = false;
            this.gdcGroupCaption.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "CHECK_INOUT";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn9.OptionsColumn.AllowMove = false;
            this.gridColumn9.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            // 
            // gridColumn18
            // 
            this.gridColumn18.ColumnEdit = this.rimInOutCorrDocs;
            this.gridColumn18.FieldName = "MAIL_DIRECTION";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.AllowMove = false;
            this.gridColumn18.OptionsColumn.ShowCaption = false;
            this.gridColumn18.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.gridColumn18, "gridColumn18");
            // 
            // rimInOutCorrDocs
            // 
            resources.ApplyResources(this.rimInOutCorrDocs, "rimInOutCorrDocs");
            this.rimInOutCorrDocs.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rimInOutCorrDocs.Buttons"))))});
            this.rimInOutCorrDocs.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rimInOutCorrDocs.Items"), resources.GetObject("rimInOutCorrDocs.Items1"), ((int)(resources.GetObject("rimInOutCorrDocs.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rimInOutCorrDocs.Items3"), resources.GetObject("rimInOutCorrDocs.Items4"), ((int)(resources.GetObject("rimInOutCorrDocs.Items5"))))});
            this.rimInOutCorrDocs.Name = "rimInOutCorrDocs";
            this.rimInOutCorrDocs.SmallImages = this.imglstCorr;
            // 
            // gridColumn19
            // 
            this.gridColumn19.ColumnEdit = this.rimAttachments;
            this.gridColumn19.FieldName = "HAS_ATTACHMENT";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.AllowMove = false;
            this.gridColumn19.OptionsColumn.ShowCaption = false;
            this.gridColumn19.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.gridColumn19, "gridColumn19");
            // 
            // rimAttachments
            // 
            resources.ApplyResources(this.rimAttachments, "rimAttachments");
            this.rimAttachments.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rimAttachments.Buttons"))))});
            this.rimAttachments.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rimAttachments.Items"), resources.GetObject("rimAttachments.Items1"), ((int)(resources.GetObject("rimAttachments.Items2"))))});
            this.rimAttachments.Name = "rimAttachments";
            this.rimAttachments.SmallImages = this.imglstCorr;
            // 
            // gdcDOCNo
            // 
            resources.ApplyResources(this.gdcDOCNo, "gdcDOCNo");
            this.gdcDOCNo.FieldName = "DOC_NO";
            this.gdcDOCNo.Name = "gdcDOCNo";
            this.gdcDOCNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gdcDOCNo.OptionsColumn.AllowMove = false;
            this.gdcDOCNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "INT_REV_NO";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn4.OptionsColumn.AllowMove = false;
            this.gridColumn4.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "MAIL_SUBJECT";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn5.OptionsColumn.AllowMove = false;
            this.gridColumn5.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "SHEET_NO";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn6.OptionsColumn.AllowMove = false;
            this.gridColumn6.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "ORIGINAL_F_NAME";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn7.OptionsColumn.AllowMove = false;
            this.gridColumn7.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "DOC_TYPE";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowMove = false;
            this.gridColumn10.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gdcSendBy
            // 
            resources.ApplyResources(this.gdcSendBy, "gdcSendBy");
            this.gdcSendBy.FieldName = "MAIL_FROM";
            this.gdcSendBy.Name = "gdcSendBy";
            this.gdcSendBy.OptionsColumn.AllowMove = false;
            this.gdcSendBy.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn21
            // 
            resources.ApplyResources(this.gridColumn21, "gridColumn21");
            this.gridColumn21.FieldName = "MAIL_TO";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.AllowMove = false;
            this.gridColumn21.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn22
            // 
            resources.ApplyResources(this.gridColumn22, "gridColumn22");
            this.gridColumn22.FieldName = "MAIL_RECEIPT_DATE";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.AllowMove = false;
            this.gridColumn22.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn23
            // 
            resources.ApplyResources(this.gridColumn23, "gridColumn23");
            this.gridColumn23.DisplayFormat.FormatString = "dd-MMM-yyyy";
            this.gridColumn23.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn23.FieldName = "EXPECTED_REPLY_RECEIPT_DATE";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.AllowMove = false;
            this.gridColumn23.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gdcParentMailId
            // 
            resources.ApplyResources(this.gdcParentMailId, "gdcParentMailId");
            this.gdcParentMailId.FieldName = "PARENT_CORR_ID";
            this.gdcParentMailId.Name = "gdcParentMailId";
            this.gdcParentMailId.OptionsColumn.AllowMove = false;
            this.gdcParentMailId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gdcMailId
            // 
            resources.ApplyResources(this.gdcMailId, "gdcMailId");
            this.gdcMailId.FieldName = "CORR_ID";
            this.gdcMailId.Name = "gdcMailId";
            this.gdcMailId.OptionsColumn.AllowMove = false;
            this.gdcMailId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcProjectID
            // 
            resources.ApplyResources(this.gcProjectID, "gcProjectID");
            this.gcProjectID.FieldName = "ORDER_NO";
            this.gcProjectID.Name = "gcProjectID";
            this.gcProjectID.OptionsColumn.AllowMove = false;
            this.gcProjectID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcProjetDesc
            // 
            resources.ApplyResources(this.gcProjetDesc, "gcProjetDesc");
            this.gcProjetDesc.FieldName = "ORDER_NAME";
            this.gcProjetDesc.Name = "gcProjetDesc";
            this.gcProjetDesc.OptionsColumn.AllowMove = false;
            this.gcProjetDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "IDOC_ID";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items"), resources.GetString("repositoryItemImageComboBox1.Items1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items3"), resources.GetString("repositoryItemImageComboBox1.Items4"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items6"), resources.GetString("repositoryItemImageComboBox1.Items7"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items9"), resources.GetString("repositoryItemImageComboBox1.Items10"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items12"), resources.GetString("repositoryItemImageComboBox1.Items13"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items15"), resources.GetString("repositoryItemImageComboBox1.Items16"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items18"), resources.GetString("repositoryItemImageComboBox1.Items19"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items21"), resources.GetString("repositoryItemImageComboBox1.Items22"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items24"), resources.GetString("repositoryItemImageComboBox1.Items25"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items27"), resources.GetString("repositoryItemImageComboBox1.Items28"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items30"), resources.GetString("repositoryItemImageComboBox1.Items31"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items33"), resources.GetString("repositoryItemImageComboBox1.Items34"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items36"), resources.GetString("repositoryItemImageComboBox1.Items37"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items39"), resources.GetString("repositoryItemImageComboBox1.Items40"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items42"), resources.GetString("repositoryItemImageComboBox1.Items43"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items45"), resources.GetString("repositoryItemImageComboBox1.Items46"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items47")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items48"), resources.GetString("repositoryItemImageComboBox1.Items49"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items50")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox1.Items51"), resources.GetString("repositoryItemImageComboBox1.Items52"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Items53"))))});
            this.repositoryItemImageComboBox1.LargeImages = this.imgFileTypes;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imgFileTypes;
            // 
            // gridView9
            // 
            this.gridView9.GridControl = this.gcCorrespondence;
            this.gridView9.Name = "gridView9";
            // 
            // gridView10
            // 
            this.gridView10.GridControl = this.gcCorrespondence;
            this.gridView10.Name = "gridView10";
            // 
            // gridView11
            // 
            this.gridView11.GridControl = this.gcCorrespondence;
            this.gridView11.Name = "gridView11";
            // 
            // gridView12
            // 
            this.gridView12.GridControl = this.gcCorrespondence;
            this.gridView12.Name = "gridView12";
            // 
            // gridView13
            // 
            this.gridView13.GridControl = this.gcCorrespondence;
            this.gridView13.Name = "gridView13";
            // 
            // gridView14
            // 
            this.gridView14.GridControl = this.gcCorrespondence;
            this.gridView14.Name = "gridView14";
            // 
            // gridView15
            // 
            this.gridView15.GridControl = this.gcCorrespondence;
            this.gridView15.Name = "gridView15";
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.lblDropBox);
            resources.ApplyResources(this.panel26, "panel26");
            this.panel26.Name = "panel26";
            // 
            // lblDropBox
            // 
            this.lblDropBox.AllowDrop = true;
            this.lblDropBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDropBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblDropBox, "lblDropBox");
            this.lblDropBox.ForeColor = System.Drawing.SystemColors.Window;
            this.lblDropBox.Name = "lblDropBox";
            this.lblDropBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.lblDropBox_DragDrop);
            this.lblDropBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.lblDropBox_DragEnter);
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.btnAgeingDaysSettings);
            this.panel25.Controls.Add(this.btnConfigMail);
            this.panel25.Controls.Add(this.btnFetchMails);
            resources.ApplyResources(this.panel25, "panel25");
            this.panel25.Name = "panel25";
            // 
            // btnAgeingDaysSettings
            // 
            resources.ApplyResources(this.btnAgeingDaysSettings, "btnAgeingDaysSettings");
            this.btnAgeingDaysSettings.Name = "btnAgeingDaysSettings";
            this.btnAgeingDaysSettings.UseVisualStyleBackColor = true;
            this.btnAgeingDaysSettings.Click += new System.EventHandler(this.btnAgeingDaysSettings_Click);
            // 
            // btnConfigMail
            // 
            resources.ApplyResources(this.btnConfigMail, "btnConfigMail");
            this.btnConfigMail.Name = "btnConfigMail";
            this.btnConfigMail.UseVisualStyleBackColor = true;
            this.btnConfigMail.Click += new System.EventHandler(this.btnConfigMail_Click);
            // 
            // btnFetchMails
            // 
            resources.ApplyResources(this.btnFetchMails, "btnFetchMails");
            this.btnFetchMails.Name = "btnFetchMails";
            this.btnFetchMails.UseVisualStyleBackColor = true;
            this.btnFetchMails.Click += new System.EventHandler(this.btnFetchMails_Click);
            // 
            // tpReference
            // 
            this.tpReference.BackColor = System.Drawing.Color.Transparent;
            this.tpReference.Controls.Add(this.tableLayoutPanel12);
            resources.ApplyResources(this.tpReference, "tpReference");
            this.tpReference.Name = "tpReference";
            this.tpReference.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel13, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel15, 1, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel14, 0, 1);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.panel11, 1, 0);
            this.tableLayoutPanel14.Controls.Add(this.xtlRO, 0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnAddlineitems);
            this.panel11.Controls.Add(this.btnAdd);
            this.panel11.Controls.Add(this.btnDelete);
            this.panel11.Controls.Add(this.btnGoto);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // btnAddlineitems
            // 
            resources.ApplyResources(this.btnAddlineitems, "btnAddlineitems");
            this.btnAddlineitems.Name = "btnAddlineitems";
            this.btnAddlineitems.Click += new System.EventHandler(this.btnAddlineitems_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnGoto
            // 
            resources.ApplyResources(this.btnGoto, "btnGoto");
            this.btnGoto.Name = "btnGoto";
            this.btnGoto.Click += new System.EventHandler(this.btnGoto_Click);
            // 
            // xtlRO
            // 
            this.xtlRO.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcRefOrderNo,
            this.tlcOrderName});
            resources.ApplyResources(this.xtlRO, "xtlRO");
            this.xtlRO.Name = "xtlRO";
            this.xtlRO.OptionsBehavior.Editable = false;
            this.xtlRO.OptionsMenu.EnableColumnMenu = false;
            this.xtlRO.OptionsMenu.EnableFooterMenu = false;
            this.xtlRO.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlRO.OptionsView.ShowFocusedFrame = false;
            this.xtlRO.OptionsView.ShowRoot = false;
            this.xtlRO.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlRO_AfterFocusNode);
            this.xtlRO.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlRO_FocusedNodeChanged);
            this.xtlRO.SelectionChanged += new System.EventHandler(this.xtlRO_SelectionChanged);
            this.xtlRO.Click += new System.EventHandler(this.xtlRO_Click);
            this.xtlRO.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlRO_MouseDown);
            // 
            // tlcRefOrderNo
            // 
            resources.ApplyResources(this.tlcRefOrderNo, "tlcRefOrderNo");
            this.tlcRefOrderNo.FieldName = "ORDER_NO";
            this.tlcRefOrderNo.Name = "tlcRefOrderNo";
            this.tlcRefOrderNo.OptionsColumn.AllowEdit = false;
            this.tlcRefOrderNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRefOrderNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcOrderName
            // 
            resources.ApplyResources(this.tlcOrderName, "tlcOrderName");
            this.tlcOrderName.FieldName = "ORDER_DESCRIPTION";
            this.tlcOrderName.Name = "tlcOrderName";
            this.tlcOrderName.OptionsColumn.AllowEdit = false;
            this.tlcOrderName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcOrderName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.tableLayoutPanel16, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // tableLayoutPanel16
            // 
            resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
            this.tableLayoutPanel16.Controls.Add(this.xtlRefO, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.panel13, 1, 0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // xtlRefO
            // 
            this.xtlRefO.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcOrderNo,
            this.tlcOrderDesc});
            resources.ApplyResources(this.xtlRefO, "xtlRefO");
            this.xtlRefO.Name = "xtlRefO";
            this.xtlRefO.OptionsBehavior.Editable = false;
            this.xtlRefO.OptionsMenu.EnableColumnMenu = false;
            this.xtlRefO.OptionsMenu.EnableFooterMenu = false;
            this.xtlRefO.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlRefO.OptionsView.ShowFocusedFrame = false;
            this.xtlRefO.OptionsView.ShowRoot = false;
            this.xtlRefO.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlRefO_AfterFocusNode);
            this.xtlRefO.SelectionChanged += new System.EventHandler(this.xtlRefO_SelectionChanged);
            this.xtlRefO.Click += new System.EventHandler(this.xtlRefO_Click);
            this.xtlRefO.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlRefO_MouseDown);
            // 
            // tlcOrderNo
            // 
            resources.ApplyResources(this.tlcOrderNo, "tlcOrderNo");
            this.tlcOrderNo.FieldName = "ORDER_NO";
            this.tlcOrderNo.Name = "tlcOrderNo";
            this.tlcOrderNo.OptionsColumn.AllowEdit = false;
            this.tlcOrderNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcOrderDesc
            // 
            resources.ApplyResources(this.tlcOrderDesc, "tlcOrderDesc");
            this.tlcOrderDesc.FieldName = "ORDER_DESCRIPTION";
            this.tlcOrderDesc.Name = "tlcOrderDesc";
            this.tlcOrderDesc.OptionsColumn.AllowEdit = false;
            this.tlcOrderDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.btnGotoNew);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // btnGotoNew
            // 
            resources.ApplyResources(this.btnGotoNew, "btnGotoNew");
            this.btnGotoNew.Name = "btnGotoNew";
            this.btnGotoNew.Click += new System.EventHandler(this.btnGotoNew_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tpNotes
            // 
            this.tpNotes.BackColor = System.Drawing.Color.Transparent;
            this.tpNotes.Controls.Add(this.panel12);
            resources.ApplyResources(this.tpNotes, "tpNotes");
            this.tpNotes.Name = "tpNotes";
            this.tpNotes.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.txtNotes);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ReadOnly = true;
            // 
            // tpArea
            // 
            this.tpArea.Controls.Add(this.panel34);
            this.tpArea.Controls.Add(this.pnlAreaUpDown);
            this.tpArea.Controls.Add(this.panel33);
            this.tpArea.Controls.Add(this.panel32);
            resources.ApplyResources(this.tpArea, "tpArea");
            this.tpArea.Name = "tpArea";
            this.tpArea.UseVisualStyleBackColor = true;
            // 
            // panel34
            // 
            this.panel34.Controls.Add(this.xtlArea);
            resources.ApplyResources(this.panel34, "panel34");
            this.panel34.Name = "panel34";
            // 
            // xtlArea
            // 
            this.xtlArea.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcAreaCodeId,
            this.tlcAreaCode,
            this.treeListColumn24,
            this.tlcAreaDescr,
            this.tlcAreaWfTeamId,
            this.tlcAreaWfTeamName,
            this.treeListColumn25});
            this.xtlArea.ContextMenuStrip = this.cmnuArea;
            resources.ApplyResources(this.xtlArea, "xtlArea");
            this.xtlArea.Name = "xtlArea";
            this.xtlArea.OptionsMenu.EnableColumnMenu = false;
            this.xtlArea.OptionsMenu.EnableFooterMenu = false;
            this.xtlArea.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlArea.OptionsView.ShowFocusedFrame = false;
            this.xtlArea.OptionsView.ShowRoot = false;
            this.xtlArea.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlArea_AfterExpand);
            this.xtlArea.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlArea_AfterCollapse);
            this.xtlArea.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlArea_AfterFocusNode);
            this.xtlArea.SelectionChanged += new System.EventHandler(this.xtlArea_SelectionChanged);
            this.xtlArea.Click += new System.EventHandler(this.xtlArea_Click);
            // 
            // tlcAreaCodeId
            // 
            resources.ApplyResources(this.tlcAreaCodeId, "tlcAreaCodeId");
            this.tlcAreaCodeId.FieldName = "AREACODE_ID";
            this.tlcAreaCodeId.Name = "tlcAreaCodeId";
            this.tlcAreaCodeId.OptionsColumn.AllowEdit = false;
            // 
            // tlcAreaCode
            // 
            resources.ApplyResources(this.tlcAreaCode, "tlcAreaCode");
            this.tlcAreaCode.FieldName = "AREA_CODE";
            this.tlcAreaCode.Name = "tlcAreaCode";
            this.tlcAreaCode.OptionsColumn.AllowEdit = false;
            this.tlcAreaCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn24
            // 
            resources.ApplyResources(this.treeListColumn24, "treeListColumn24");
            this.treeListColumn24.FieldName = "WEIGHTAGE";
            this.treeListColumn24.Name = "treeListColumn24";
            this.treeListColumn24.OptionsColumn.AllowEdit = false;
            // 
            // tlcAreaDescr
            // 
            resources.ApplyResources(this.tlcAreaDescr, "tlcAreaDescr");
            this.tlcAreaDescr.FieldName = "AREA_DESCRIPTION";
            this.tlcAreaDescr.Name = "tlcAreaDescr";
            this.tlcAreaDescr.OptionsColumn.AllowEdit = false;
            this.tlcAreaDescr.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcAreaWfTeamId
            // 
            resources.ApplyResources(this.tlcAreaWfTeamId, "tlcAreaWfTeamId");
            this.tlcAreaWfTeamId.FieldName = "WF_TEAM_ID";
            this.tlcAreaWfTeamId.Name = "tlcAreaWfTeamId";
            this.tlcAreaWfTeamId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAreaWfTeamName
            // 
            resources.ApplyResources(this.tlcAreaWfTeamName, "tlcAreaWfTeamName");
            this.tlcAreaWfTeamName.FieldName = "WF_TEAM_NAME";
            this.tlcAreaWfTeamName.Name = "tlcAreaWfTeamName";
            this.tlcAreaWfTeamName.OptionsColumn.AllowEdit = false;
            this.tlcAreaWfTeamName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn25
            // 
            resources.ApplyResources(this.treeListColumn25, "treeListColumn25");
            this.treeListColumn25.FieldName = "PARENT_ORD_AREA_ID";
            this.treeListColumn25.Name = "treeListColumn25";
            this.treeListColumn25.OptionsColumn.AllowEdit = false;
            this.treeListColumn25.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // cmnuArea
            // 
            this.cmnuArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuAddArea,
            this.cmnuSubArea});
            this.cmnuArea.Name = "cmnuArea";
            resources.ApplyResources(this.cmnuArea, "cmnuArea");
            this.cmnuArea.Opening += new System.ComponentModel.CancelEventHandler(this.cmnuArea_Opening);
            // 
            // cmnuAddArea
            // 
            this.cmnuAddArea.Name = "cmnuAddArea";
            resources.ApplyResources(this.cmnuAddArea, "cmnuAddArea");
            this.cmnuAddArea.Click += new System.EventHandler(this.cmnuAddArea_Click);
            // 
            // cmnuSubArea
            // 
            this.cmnuSubArea.Name = "cmnuSubArea";
            resources.ApplyResources(this.cmnuSubArea, "cmnuSubArea");
            this.cmnuSubArea.Click += new System.EventHandler(this.cmnuSubArea_Click);
            // 
            // pnlAreaUpDown
            // 
            this.pnlAreaUpDown.Controls.Add(this.btnAreaUp);
            this.pnlAreaUpDown.Controls.Add(this.btnAreaDown);
            resources.ApplyResources(this.pnlAreaUpDown, "pnlAreaUpDown");
            this.pnlAreaUpDown.Name = "pnlAreaUpDown";
            // 
            // btnAreaUp
            // 
            resources.ApplyResources(this.btnAreaUp, "btnAreaUp");
            this.btnAreaUp.Name = "btnAreaUp";
            this.btnAreaUp.UseVisualStyleBackColor = true;
            this.btnAreaUp.Click += new System.EventHandler(this.btnAreaUp_Click);
            // 
            // btnAreaDown
            // 
            resources.ApplyResources(this.btnAreaDown, "btnAreaDown");
            this.btnAreaDown.Name = "btnAreaDown";
            this.btnAreaDown.UseVisualStyleBackColor = true;
            this.btnAreaDown.Click += new System.EventHandler(this.btnAreaDown_Click);
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.label1);
            resources.ApplyResources(this.panel33, "panel33");
            this.panel33.Name = "panel33";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.panel4);
            resources.ApplyResources(this.panel32, "panel32");
            this.panel32.Name = "panel32";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnRevokeArea);
            this.panel4.Controls.Add(this.btnReleaseArea);
            this.panel4.Controls.Add(this.btnImportArea);
            this.panel4.Controls.Add(this.btnAreaProp);
            this.panel4.Controls.Add(this.btnAreaRemove);
            this.panel4.Controls.Add(this.btnAreaAdd);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btnRevokeArea
            // 
            resources.ApplyResources(this.btnRevokeArea, "btnRevokeArea");
            this.btnRevokeArea.Name = "btnRevokeArea";
            this.btnRevokeArea.UseVisualStyleBackColor = true;
            this.btnRevokeArea.Click += new System.EventHandler(this.btnRevokeArea_Click);
            // 
            // btnReleaseArea
            // 
            resources.ApplyResources(this.btnReleaseArea, "btnReleaseArea");
            this.btnReleaseArea.Name = "btnReleaseArea";
            this.btnReleaseArea.UseVisualStyleBackColor = true;
            this.btnReleaseArea.Click += new System.EventHandler(this.btnReleaseArea_Click);
            // 
            // btnImportArea
            // 
            resources.ApplyResources(this.btnImportArea, "btnImportArea");
            this.btnImportArea.Name = "btnImportArea";
            this.btnImportArea.UseVisualStyleBackColor = true;
            this.btnImportArea.Click += new System.EventHandler(this.btnImportArea_Click);
            // 
            // btnAreaProp
            // 
            resources.ApplyResources(this.btnAreaProp, "btnAreaProp");
            this.btnAreaProp.Name = "btnAreaProp";
            this.btnAreaProp.UseVisualStyleBackColor = true;
            this.btnAreaProp.Click += new System.EventHandler(this.btnAreaProp_Click);
            // 
            // btnAreaRemove
            // 
            resources.ApplyResources(this.btnAreaRemove, "btnAreaRemove");
            this.btnAreaRemove.Name = "btnAreaRemove";
            this.btnAreaRemove.UseVisualStyleBackColor = true;
            this.btnAreaRemove.Click += new System.EventHandler(this.btnAreaRemove_Click);
            // 
            // btnAreaAdd
            // 
            resources.ApplyResources(this.btnAreaAdd, "btnAreaAdd");
            this.btnAreaAdd.Name = "btnAreaAdd";
            this.btnAreaAdd.UseVisualStyleBackColor = true;
            this.btnAreaAdd.Click += new System.EventHandler(this.btnAreaAdd_Click);
            // 
            // tpPlanningTemplate
            // 
            this.tpPlanningTemplate.Controls.Add(this.splitContainer3);
            resources.ApplyResources(this.tpPlanningTemplate, "tpPlanningTemplate");
            this.tpPlanningTemplate.Name = "tpPlanningTemplate";
            this.tpPlanningTemplate.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer6);
            this.splitContainer3.Panel1.Controls.Add(this.grdRuleOfCredit);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.pnlUpDown);
            this.splitContainer3.Panel2.Controls.Add(this.tlpPlanningProperties);
            // 
            // splitContainer6
            // 
            resources.ApplyResources(this.splitContainer6, "splitContainer6");
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.gbRefreshWBS);
            this.splitContainer6.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer6_Panel1_Paint);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer6_Panel2_Paint);
            this.splitContainer6.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer6_SplitterMoved);
            // 
            // gbRefreshWBS
            // 
            this.gbRefreshWBS.Controls.Add(this.label2);
            this.gbRefreshWBS.Controls.Add(this.chkUpdatePercentage);
            this.gbRefreshWBS.Controls.Add(this.cmdCancelRefresh);
            this.gbRefreshWBS.Controls.Add(this.btnRefresh);
            this.gbRefreshWBS.Controls.Add(this.label14);
            this.gbRefreshWBS.Controls.Add(this.chkUpdateCriteria);
            this.gbRefreshWBS.Controls.Add(this.chkPercentage);
            this.gbRefreshWBS.Controls.Add(this.chkScheduledDate);
            this.gbRefreshWBS.Controls.Add(this.chkPlannedComp);
            resources.ApplyResources(this.gbRefreshWBS, "gbRefreshWBS");
            this.gbRefreshWBS.Name = "gbRefreshWBS";
            this.gbRefreshWBS.TabStop = false;
            this.gbRefreshWBS.Enter += new System.EventHandler(this.gbRefreshWBS_Enter);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // chkUpdatePercentage
            // 
            resources.ApplyResources(this.chkUpdatePercentage, "chkUpdatePercentage");
            this.chkUpdatePercentage.Name = "chkUpdatePercentage";
            this.chkUpdatePercentage.UseVisualStyleBackColor = true;
            // 
            // cmdCancelRefresh
            // 
            resources.ApplyResources(this.cmdCancelRefresh, "cmdCancelRefresh");
            this.cmdCancelRefresh.Name = "cmdCancelRefresh";
            this.cmdCancelRefresh.UseVisualStyleBackColor = true;
            this.cmdCancelRefresh.Click += new System.EventHandler(this.cmdCancelRefresh_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.label14.Click += new System.EventHandler(this.label14_Click);
            // 
            // chkUpdateCriteria
            // 
            resources.ApplyResources(this.chkUpdateCriteria, "chkUpdateCriteria");
            this.chkUpdateCriteria.Name = "chkUpdateCriteria";
            this.chkUpdateCriteria.UseVisualStyleBackColor = true;
            // 
            // chkPercentage
            // 
            resources.ApplyResources(this.chkPercentage, "chkPercentage");
            this.chkPercentage.Name = "chkPercentage";
            this.chkPercentage.UseVisualStyleBackColor = true;
            // 
            // chkScheduledDate
            // 
            resources.ApplyResources(this.chkScheduledDate, "chkScheduledDate");
            this.chkScheduledDate.Name = "chkScheduledDate";
            this.chkScheduledDate.UseVisualStyleBackColor = true;
            // 
            // chkPlannedComp
            // 
            resources.ApplyResources(this.chkPlannedComp, "chkPlannedComp");
            this.chkPlannedComp.Name = "chkPlannedComp";
            this.chkPlannedComp.UseVisualStyleBackColor = true;
            // 
            // grdRuleOfCredit
            // 
            this.grdRuleOfCredit.AllowDrop = true;
            resources.ApplyResources(this.grdRuleOfCredit, "grdRuleOfCredit");
            this.grdRuleOfCredit.MainView = this.gvRuleSet;
            this.grdRuleOfCredit.Name = "grdRuleOfCredit";
            this.grdRuleOfCredit.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1,
            this.repositoryItemDateEdit1});
            this.grdRuleOfCredit.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRuleSet,
            this.gridView24,
            this.gridView25,
            this.gridView26,
            this.gridView27,
            this.gridView28,
            this.gridView29,
            this.gridView30});
            this.grdRuleOfCredit.Click += new System.EventHandler(this.grdRuleOfCredit_Click);
            this.grdRuleOfCredit.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdRuleOfCredit_MouseDoubleClick);
            this.grdRuleOfCredit.Validating += new System.ComponentModel.CancelEventHandler(this.grdRuleOfCredit_Validating);
            // 
            // gvRuleSet
            // 
            this.gvRuleSet.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gvRuleSet.Appearance.GroupPanel.BackColor")));
            this.gvRuleSet.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvRuleSet.Appearance.GroupPanel.ForeColor")));
            this.gvRuleSet.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvRuleSet.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gvRuleSet.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvRuleSet.Appearance.GroupRow.BackColor")));
            this.gvRuleSet.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvRuleSet.Appearance.GroupRow.ForeColor")));
            this.gvRuleSet.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvRuleSet.Appearance.GroupRow.Options.UseForeColor = true;
            this.gvRuleSet.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gvRuleSet.Appearance.HeaderPanel.BackColor")));
            this.gvRuleSet.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvRuleSet.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn29,
            this.gridColumn3,
            this.gridColumn8,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn20,
            this.gridColumn24,
            this.gridColumn25,
            this.gcPlanFinshDate,
            this.gcForeCastFinishDate,
            this.gridColumn28,
            this.gcCustomerPercentage,
            this.gcRuleText});
            this.gvRuleSet.GridControl = this.grdRuleOfCredit;
            this.gvRuleSet.GroupCount = 1;
            resources.ApplyResources(this.gvRuleSet, "gvRuleSet");
            this.gvRuleSet.Name = "gvRuleSet";
            this.gvRuleSet.OptionsCustomization.AllowFilter = false;
            this.gvRuleSet.OptionsMenu.EnableColumnMenu = false;
            this.gvRuleSet.OptionsMenu.EnableFooterMenu = false;
            this.gvRuleSet.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvRuleSet.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvRuleSet.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvRuleSet.OptionsView.ColumnAutoWidth = false;
            this.gvRuleSet.OptionsView.ShowGroupPanel = false;
            this.gvRuleSet.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn29, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn13, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvRuleSet.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvRuleSet_CustomSummaryCalculate_1);
            this.gvRuleSet.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvRuleSet_FocusedRowChanged);
            this.gvRuleSet.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvRuleSet_FocusedColumnChanged);
        }
    }
}
