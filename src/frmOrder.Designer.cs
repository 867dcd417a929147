namespace WorkOrder
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Card;
    
    
    public partial class frmOrder : Form
    {
        
        private void InitializeComponentPart2()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrder));
			this.panelControl2.SuspendLayout();
			this.cmnuOrder3.SuspendLayout();
			this.SuspendLayout();
			// 
			// rpiSearchPosition
			// 
			resources.ApplyResources(this.rpiSearchPosition, "rpiSearchPosition");
			this.rpiSearchPosition.Name = "rpiSearchPosition";
			// 
			// rpiUsersGroup
			// 
			resources.ApplyResources(this.rpiUsersGroup, "rpiUsersGroup");
			this.rpiUsersGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiUsersGroup.Buttons"))))});
			this.rpiUsersGroup.Name = "rpiUsersGroup";
			this.rpiUsersGroup.ReadOnly = true;
			this.rpiUsersGroup.ShowIcon = false;
			// 
			// imgFileTypes
			// 
			this.imgFileTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFileTypes.ImageStream")));
			this.imgFileTypes.TransparentColor = System.Drawing.Color.Transparent;
			this.imgFileTypes.Images.SetKeyName(0, "");
			this.imgFileTypes.Images.SetKeyName(1, "");
			this.imgFileTypes.Images.SetKeyName(2, "");
			this.imgFileTypes.Images.SetKeyName(3, "");
			this.imgFileTypes.Images.SetKeyName(4, "");
			this.imgFileTypes.Images.SetKeyName(5, "");
			this.imgFileTypes.Images.SetKeyName(6, "");
			this.imgFileTypes.Images.SetKeyName(7, "");
			this.imgFileTypes.Images.SetKeyName(8, "");
			this.imgFileTypes.Images.SetKeyName(9, "");
			this.imgFileTypes.Images.SetKeyName(10, "");
			this.imgFileTypes.Images.SetKeyName(11, "");
			this.imgFileTypes.Images.SetKeyName(12, "");
			this.imgFileTypes.Images.SetKeyName(13, "");
			this.imgFileTypes.Images.SetKeyName(14, "");
			this.imgFileTypes.Images.SetKeyName(15, "");
			this.imgFileTypes.Images.SetKeyName(16, "A98.ICO");
			this.imgFileTypes.Images.SetKeyName(17, "mail.ico");
			// 
			// imglstCorr
			// 
			this.imglstCorr.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstCorr.ImageStream")));
			this.imglstCorr.TransparentColor = System.Drawing.Color.Transparent;
			this.imglstCorr.Images.SetKeyName(0, "Actions-go-next-icon16x16_ Incoming.png");
			this.imglstCorr.Images.SetKeyName(1, "Actions-go-previous-icon16x16_outgoing.png");
			this.imglstCorr.Images.SetKeyName(2, "");
			this.imglstCorr.Images.SetKeyName(3, "");
			this.imglstCorr.Images.SetKeyName(4, "");
			// 
			// cmnuOrder2
			// 
			this.cmnuOrder2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuView2,
            this.tsmOpenWith,
            this.cmnuShowDetails2,
            this.toolStripSeparator9,
            this.cmnuAdd2,
            this.cmnuCheckOut2,
            this.cmnucheckIn2,
            this.cmnuReplace,
            this.cmnuCopy2,
            this.cmnuRemove,
            this.toolStripSeparator1,
            this.cmnuStartWorkflow2,
            this.cmnuShowWorkflow2,
            this.toolStripSeparator2,
            this.tsmIUpdateDocDet,
            this.tsmViewComments});
			this.cmnuOrder2.Name = "cmnuOrder2";
			resources.ApplyResources(this.cmnuOrder2, "cmnuOrder2");
			this.cmnuOrder2.Opening += new System.ComponentModel.CancelEventHandler(this.cmnuOrder2_Opening);
			// 
			// cmnuView2
			// 
			resources.ApplyResources(this.cmnuView2, "cmnuView2");
			this.cmnuView2.Name = "cmnuView2";
			this.cmnuView2.Click += new System.EventHandler(this.cmnuView2_Click);
			// 
			// tsmOpenWith
			// 
			resources.ApplyResources(this.tsmOpenWith, "tsmOpenWith");
			this.tsmOpenWith.Name = "tsmOpenWith";
			this.tsmOpenWith.Click += new System.EventHandler(this.tsmOpenWith_Click);
			// 
			// cmnuShowDetails2
			// 
			resources.ApplyResources(this.cmnuShowDetails2, "cmnuShowDetails2");
			this.cmnuShowDetails2.Name = "cmnuShowDetails2";
			this.cmnuShowDetails2.Click += new System.EventHandler(this.cmnuShowDetails2_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// cmnuAdd2
			// 
			this.cmnuAdd2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addSingleDocumentToolStripMenuItem,
            this.addMultipleDocumentsToolStripMenuItem,
            this.addReferedDocumentsToolStripMenuItem});
			resources.ApplyResources(this.cmnuAdd2, "cmnuAdd2");
			this.cmnuAdd2.Name = "cmnuAdd2";
			this.cmnuAdd2.Click += new System.EventHandler(this.cmnuAdd2_Click);
			// 
			// addSingleDocumentToolStripMenuItem
			// 
			this.addSingleDocumentToolStripMenuItem.Name = "addSingleDocumentToolStripMenuItem";
			resources.ApplyResources(this.addSingleDocumentToolStripMenuItem, "addSingleDocumentToolStripMenuItem");
			this.addSingleDocumentToolStripMenuItem.Click += new System.EventHandler(this.addSingleDocumentToolStripMenuItem_Click);
			// 
			// addMultipleDocumentsToolStripMenuItem
			// 
			this.addMultipleDocumentsToolStripMenuItem.Name = "addMultipleDocumentsToolStripMenuItem";
			resources.ApplyResources(this.addMultipleDocumentsToolStripMenuItem, "addMultipleDocumentsToolStripMenuItem");
			this.addMultipleDocumentsToolStripMenuItem.Click += new System.EventHandler(this.addMultipleDocumentsToolStripMenuItem_Click);
			// 
			// addReferedDocumentsToolStripMenuItem
			// 
			this.addReferedDocumentsToolStripMenuItem.Name = "addReferedDocumentsToolStripMenuItem";
			resources.ApplyResources(this.addReferedDocumentsToolStripMenuItem, "addReferedDocumentsToolStripMenuItem");
			this.addReferedDocumentsToolStripMenuItem.Click += new System.EventHandler(this.addReferedDocumentsToolStripMenuItem_Click);
			// 
			// cmnuCheckOut2
			// 
			resources.ApplyResources(this.cmnuCheckOut2, "cmnuCheckOut2");
			this.cmnuCheckOut2.Name = "cmnuCheckOut2";
			this.cmnuCheckOut2.Click += new System.EventHandler(this.cmnuCheckOut2_Click);
			// 
			// cmnucheckIn2
			// 
			resources.ApplyResources(this.cmnucheckIn2, "cmnucheckIn2");
			this.cmnucheckIn2.Name = "cmnucheckIn2";
			this.cmnucheckIn2.Click += new System.EventHandler(this.cmnucheckIn2_Click);
			// 
			// cmnuReplace
			// 
			resources.ApplyResources(this.cmnuReplace, "cmnuReplace");
			this.cmnuReplace.Name = "cmnuReplace";
			this.cmnuReplace.Click += new System.EventHandler(this.cmnuReplace_Click);
			// 
			// cmnuCopy2
			// 
			resources.ApplyResources(this.cmnuCopy2, "cmnuCopy2");
			this.cmnuCopy2.Name = "cmnuCopy2";
			this.cmnuCopy2.Click += new System.EventHandler(this.cmnuCopy2_Click);
			// 
			// cmnuRemove
			// 
			resources.ApplyResources(this.cmnuRemove, "cmnuRemove");
			this.cmnuRemove.Name = "cmnuRemove";
			this.cmnuRemove.Click += new System.EventHandler(this.cmnuRemove_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// cmnuStartWorkflow2
			// 
			resources.ApplyResources(this.cmnuStartWorkflow2, "cmnuStartWorkflow2");
			this.cmnuStartWorkflow2.Name = "cmnuStartWorkflow2";
			this.cmnuStartWorkflow2.Click += new System.EventHandler(this.cmnuStartWorkflow2_Click);
			// 
			// cmnuShowWorkflow2
			// 
			resources.ApplyResources(this.cmnuShowWorkflow2, "cmnuShowWorkflow2");
			this.cmnuShowWorkflow2.Name = "cmnuShowWorkflow2";
			this.cmnuShowWorkflow2.Click += new System.EventHandler(this.cmnuShowWorkflow2_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsmIUpdateDocDet
			// 
			resources.ApplyResources(this.tsmIUpdateDocDet, "tsmIUpdateDocDet");
			this.tsmIUpdateDocDet.Name = "tsmIUpdateDocDet";
			this.tsmIUpdateDocDet.Click += new System.EventHandler(this.tsmIUpdateDocDet_Click);
			// 
			// tsmViewComments
			// 
			this.tsmViewComments.Image = global::WorkOrder.Properties.Resources.comment;
			this.tsmViewComments.Name = "tsmViewComments";
			resources.ApplyResources(this.tsmViewComments, "tsmViewComments");
			this.tsmViewComments.Click += new System.EventHandler(this.tsmViewComments_Click);
			// 
			// cmnuOrder
			// 
			this.cmnuOrder.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuShowDetails,
            this.menuItem2,
            this.mnuAdd,
            this.mnuRemove,
            this.mnuCheckOut,
            this.mnuCheckIn,
            this.mnuCopyOut,
            this.mnuView,
            this.menuItem7,
            this.mnuStartWorkflow,
            this.mnuWorkflow});
			// 
			// mnuShowDetails
			// 
			this.mnuShowDetails.Index = 0;
			resources.ApplyResources(this.mnuShowDetails, "mnuShowDetails");
			this.mnuShowDetails.Click += new System.EventHandler(this.mnuShowDetails_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			resources.ApplyResources(this.menuItem2, "menuItem2");
			// 
			// mnuAdd
			// 
			this.mnuAdd.Index = 2;
			resources.ApplyResources(this.mnuAdd, "mnuAdd");
			this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
			// 
			// mnuRemove
			// 
			this.mnuRemove.Index = 3;
			resources.ApplyResources(this.mnuRemove, "mnuRemove");
			// 
			// mnuCheckOut
			// 
			this.mnuCheckOut.Index = 4;
			resources.ApplyResources(this.mnuCheckOut, "mnuCheckOut");
			this.mnuCheckOut.Click += new System.EventHandler(this.mnuCheckOut_Click);
			// 
			// mnuCheckIn
			// 
			this.mnuCheckIn.Index = 5;
			resources.ApplyResources(this.mnuCheckIn, "mnuCheckIn");
			this.mnuCheckIn.Click += new System.EventHandler(this.mnuCheckIn_Click);
			// 
			// mnuCopyOut
			// 
			this.mnuCopyOut.Index = 6;
			resources.ApplyResources(this.mnuCopyOut, "mnuCopyOut");
			// 
			// mnuView
			// 
			this.mnuView.Index = 7;
			resources.ApplyResources(this.mnuView, "mnuView");
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 8;
			resources.ApplyResources(this.menuItem7, "menuItem7");
			// 
			// mnuStartWorkflow
			// 
			this.mnuStartWorkflow.Index = 9;
			resources.ApplyResources(this.mnuStartWorkflow, "mnuStartWorkflow");
			// 
			// mnuWorkflow
			// 
			this.mnuWorkflow.Index = 10;
			resources.ApplyResources(this.mnuWorkflow, "mnuWorkflow");
			this.mnuWorkflow.Click += new System.EventHandler(this.mnuWorkflow_Click);
			// 
			// imgTemp
			// 
			this.imgTemp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTemp.ImageStream")));
			this.imgTemp.TransparentColor = System.Drawing.Color.Transparent;
			this.imgTemp.Images.SetKeyName(0, "");
			this.imgTemp.Images.SetKeyName(1, "");
			this.imgTemp.Images.SetKeyName(2, "");
			this.imgTemp.Images.SetKeyName(3, "");
			this.imgTemp.Images.SetKeyName(4, "");
			this.imgTemp.Images.SetKeyName(5, "");
			this.imgTemp.Images.SetKeyName(6, "");
			this.imgTemp.Images.SetKeyName(7, "");
			this.imgTemp.Images.SetKeyName(8, "");
			this.imgTemp.Images.SetKeyName(9, "");
			this.imgTemp.Images.SetKeyName(10, "");
			this.imgTemp.Images.SetKeyName(11, "");
			this.imgTemp.Images.SetKeyName(12, "");
			this.imgTemp.Images.SetKeyName(13, "");
			this.imgTemp.Images.SetKeyName(14, "");
			this.imgTemp.Images.SetKeyName(15, "");
			this.imgTemp.Images.SetKeyName(16, "");
			this.imgTemp.Images.SetKeyName(17, "");
			// 
			// llblAssignServers
			// 
			resources.ApplyResources(this.llblAssignServers, "llblAssignServers");
			this.llblAssignServers.Name = "llblAssignServers";
			this.llblAssignServers.TabStop = true;
			this.ttipMsg.SetToolTip(this.llblAssignServers, resources.GetString("llblAssignServers.ToolTip"));
			this.llblAssignServers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblAssignServers_LinkClicked);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.btnNew,
            this.btnOpenForEdit,
            this.toolStripSeparator3,
            this.btnEdit,
            this.btnSave,
            this.btnDeleteOrder,
            this.toolStripSeparator4,
            this.btnMoreInfo,
            this.toolStripSeparator5,
            this.btnOpen,
            this.tsbApprove,
            this.btnComplete,
            this.btnShowWbs,
            this.toolStripSeparator8,
            this.btnClear,
            this.btnClose,
            this.tsbCloseProject,
            this.tsbRestore,
            this.tsbMinimize,
            this.tsbHelp});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.TabStop = true;
			// 
			// tsbNew
			// 
			this.tsbNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssNewProject,
            this.tsiNewEnquiry});
			resources.ApplyResources(this.tsbNew, "tsbNew");
			this.tsbNew.Name = "tsbNew";
			this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
			// 
			// tssNewProject
			// 
			this.tssNewProject.Name = "tssNewProject";
			resources.ApplyResources(this.tssNewProject, "tssNewProject");
			this.tssNewProject.Click += new System.EventHandler(this.tssNewProject_Click);
			// 
			// tsiNewEnquiry
			// 
			this.tsiNewEnquiry.Name = "tsiNewEnquiry";
			resources.ApplyResources(this.tsiNewEnquiry, "tsiNewEnquiry");
			this.tsiNewEnquiry.Click += new System.EventHandler(this.tsiNewEnquiry_Click);
			// 
			// btnNew
			// 
			resources.ApplyResources(this.btnNew, "btnNew");
			this.btnNew.Name = "btnNew";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnOpenForEdit
			// 
			resources.ApplyResources(this.btnOpenForEdit, "btnOpenForEdit");
			this.btnOpenForEdit.Name = "btnOpenForEdit";
			this.btnOpenForEdit.ButtonClick += new System.EventHandler(this.btnOpenForEdit_ButtonClick);
			this.btnOpenForEdit.Click += new System.EventHandler(this.btnOpenForEdit_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// btnEdit
			// 
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDeleteOrder
			// 
			resources.ApplyResources(this.btnDeleteOrder, "btnDeleteOrder");
			this.btnDeleteOrder.Name = "btnDeleteOrder";
			this.btnDeleteOrder.Click += new System.EventHandler(this.btnDeleteOrder_Click_1);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// btnMoreInfo
			// 
			this.btnMoreInfo.Name = "btnMoreInfo";
			resources.ApplyResources(this.btnMoreInfo, "btnMoreInfo");
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// btnOpen
			// 
			resources.ApplyResources(this.btnOpen, "btnOpen");
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click_1);
			// 
			// tsbApprove
			// 
			resources.ApplyResources(this.tsbApprove, "tsbApprove");
			this.tsbApprove.Name = "tsbApprove";
			this.tsbApprove.Click += new System.EventHandler(this.tsbApprove_Click);
			// 
			// btnComplete
			// 
			resources.ApplyResources(this.btnComplete, "btnComplete");
			this.btnComplete.Name = "btnComplete";
			this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click_1);
			// 
			// btnShowWbs
			// 
			resources.ApplyResources(this.btnShowWbs, "btnShowWbs");
			this.btnShowWbs.Name = "btnShowWbs";
			this.btnShowWbs.Click += new System.EventHandler(this.btnShowWbs_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// btnClear
			// 
			resources.ApplyResources(this.btnClear, "btnClear");
			this.btnClear.Name = "btnClear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click_1);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// tsbCloseProject
			// 
			this.tsbCloseProject.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbCloseProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbCloseProject, "tsbCloseProject");
			this.tsbCloseProject.Name = "tsbCloseProject";
			this.tsbCloseProject.Click += new System.EventHandler(this.tsbCloseProject_Click);
			// 
			// tsbRestore
			// 
			this.tsbRestore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbRestore, "tsbRestore");
			this.tsbRestore.Name = "tsbRestore";
			this.tsbRestore.Click += new System.EventHandler(this.tsbRestore_Click);
			// 
			// tsbMinimize
			// 
			this.tsbMinimize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbMinimize, "tsbMinimize");
			this.tsbMinimize.Name = "tsbMinimize";
			this.tsbMinimize.Click += new System.EventHandler(this.tsbMinimize_Click);
			// 
			// tsbHelp
			// 
			resources.ApplyResources(this.tsbHelp, "tsbHelp");
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panelControl1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.panelControl7);
			this.panelControl1.Controls.Add(this.panelControl6);
			this.panelControl1.Controls.Add(this.panelControl3);
			this.panelControl1.Controls.Add(this.panelControl2);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// panelControl7
			// 
			this.panelControl7.Controls.Add(this.splitContainer1);
			resources.ApplyResources(this.panelControl7, "panelControl7");
			this.panelControl7.Name = "panelControl7";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.txtProjRevNo);
			this.splitContainer1.Panel1.Controls.Add(this.lblRevisionNo);
			this.splitContainer1.Panel1.Controls.Add(this.label17);
			this.splitContainer1.Panel1.Controls.Add(this.nUpPercetageCompletion);
			this.splitContainer1.Panel1.Controls.Add(this.dtpEndDate);
			this.splitContainer1.Panel1.Controls.Add(this.lblEndDate);
			this.splitContainer1.Panel1.Controls.Add(this.lblOrderNO);
			this.splitContainer1.Panel1.Controls.Add(this.lblStartDate);
			this.splitContainer1.Panel1.Controls.Add(this.txtOrderNo);
			this.splitContainer1.Panel1.Controls.Add(this.txtDescription);
			this.splitContainer1.Panel1.Controls.Add(this.lblOrderDescription);
			this.splitContainer1.Panel1.Controls.Add(this.dtpStartDate);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			// 
			// txtProjRevNo
			// 
			resources.ApplyResources(this.txtProjRevNo, "txtProjRevNo");
			this.txtProjRevNo.Name = "txtProjRevNo";
			this.txtProjRevNo.ReadOnly = true;
			// 
			// lblRevisionNo
			// 
			resources.ApplyResources(this.lblRevisionNo, "lblRevisionNo");
			this.lblRevisionNo.Name = "lblRevisionNo";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// nUpPercetageCompletion
			// 
			this.nUpPercetageCompletion.DecimalPlaces = 2;
			resources.ApplyResources(this.nUpPercetageCompletion, "nUpPercetageCompletion");
			this.nUpPercetageCompletion.Name = "nUpPercetageCompletion";
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Checked = false;
			resources.ApplyResources(this.dtpEndDate, "dtpEndDate");
			this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.ShowCheckBox = true;
			this.dtpEndDate.Validating += new System.ComponentModel.CancelEventHandler(this.dtpEndDate_Validating);
			// 
			// lblEndDate
			// 
			resources.ApplyResources(this.lblEndDate, "lblEndDate");
			this.lblEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblEndDate.Name = "lblEndDate";
			// 
			// lblOrderNO
			// 
			resources.ApplyResources(this.lblOrderNO, "lblOrderNO");
			this.lblOrderNO.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblOrderNO.Name = "lblOrderNO";
			// 
			// lblStartDate
			// 
			resources.ApplyResources(this.lblStartDate, "lblStartDate");
			this.lblStartDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblStartDate.Name = "lblStartDate";
			// 
			// txtOrderNo
			// 
			resources.ApplyResources(this.txtOrderNo, "txtOrderNo");
			this.txtOrderNo.Name = "txtOrderNo";
			this.txtOrderNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOrderNo_KeyDown);
			// 
			// txtDescription
			// 
			resources.ApplyResources(this.txtDescription, "txtDescription");
			this.txtDescription.Name = "txtDescription";
			// 
			// lblOrderDescription
			// 
			resources.ApplyResources(this.lblOrderDescription, "lblOrderDescription");
			this.lblOrderDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblOrderDescription.Name = "lblOrderDescription";
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.Checked = false;
			resources.ApplyResources(this.dtpStartDate, "dtpStartDate");
			this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Validating += new System.ComponentModel.CancelEventHandler(this.dtpStartDate_Validating);
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.txtPrjctStatus);
			this.splitContainer2.Panel1.Controls.Add(this.lblProjStatus);
			this.splitContainer2.Panel1.Controls.Add(this.linkLabel1);
			this.splitContainer2.Panel1.Controls.Add(this.btnRemoveENQM);
			this.splitContainer2.Panel1.Controls.Add(this.btnSearchCustomer);
			this.splitContainer2.Panel1.Controls.Add(this.btnSelectPE);
			this.splitContainer2.Panel1.Controls.Add(this.lblPPE);
			this.splitContainer2.Panel1.Controls.Add(this.chkConfidentialProject);
			this.splitContainer2.Panel1.Controls.Add(this.chkPackageBased);
			this.splitContainer2.Panel1.Controls.Add(this.lblCustomer);
			this.splitContainer2.Panel1.Controls.Add(this.btnPrjGeno);
			this.splitContainer2.Panel1.Controls.Add(this.txtCustomer);
			this.splitContainer2.Panel1.Controls.Add(this.lblShortDescription);
			this.splitContainer2.Panel1.Controls.Add(this.txtShortDesc);
			this.splitContainer2.Panel1.Controls.Add(this.txtPPE);
			this.splitContainer2.Panel1.Controls.Add(this.btnPrjGenClear);
			this.splitContainer2.Panel1.Controls.Add(this.label9);
			this.splitContainer2.Panel1.Controls.Add(this.lblPPEDesignation);
			this.splitContainer2.Panel1.Controls.Add(this.txtPPEDesi);
			this.splitContainer2.Panel1.Controls.Add(this.xtlPrjGenealogy);
			this.splitContainer2.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel1_Paint);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.tcWO);
			// 
			// txtPrjctStatus
			// 
			resources.ApplyResources(this.txtPrjctStatus, "txtPrjctStatus");
			this.txtPrjctStatus.Name = "txtPrjctStatus";
			this.txtPrjctStatus.ReadOnly = true;
			// 
			// lblProjStatus
			// 
			resources.ApplyResources(this.lblProjStatus, "lblProjStatus");
			this.lblProjStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblProjStatus.Name = "lblProjStatus";
			// 
			// linkLabel1
			// 
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// btnRemoveENQM
			// 
			resources.ApplyResources(this.btnRemoveENQM, "btnRemoveENQM");
			this.btnRemoveENQM.Name = "btnRemoveENQM";
			this.btnRemoveENQM.Click += new System.EventHandler(this.btnRemoveENQM_Click_1);
			// 
			// btnSearchCustomer
			// 
			resources.ApplyResources(this.btnSearchCustomer, "btnSearchCustomer");
			this.btnSearchCustomer.Name = "btnSearchCustomer";
			this.btnSearchCustomer.Click += new System.EventHandler(this.btnSearchCustomer_Click);
			// 
			// btnSelectPE
			// 
			resources.ApplyResources(this.btnSelectPE, "btnSelectPE");
			this.btnSelectPE.Name = "btnSelectPE";
			this.btnSelectPE.Click += new System.EventHandler(this.btnSelectPE_Click);
			// 
			// lblPPE
			// 
			resources.ApplyResources(this.lblPPE, "lblPPE");
			this.lblPPE.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPPE.Name = "lblPPE";
			// 
			// chkConfidentialProject
			// 
			resources.ApplyResources(this.chkConfidentialProject, "chkConfidentialProject");
			this.chkConfidentialProject.Name = "chkConfidentialProject";
			this.chkConfidentialProject.UseVisualStyleBackColor = true;
			this.chkConfidentialProject.CheckedChanged += new System.EventHandler(this.chkConfidentialProject_CheckedChanged);
			// 
			// chkPackageBased
			// 
			resources.ApplyResources(this.chkPackageBased, "chkPackageBased");
			this.chkPackageBased.Name = "chkPackageBased";
			this.chkPackageBased.UseVisualStyleBackColor = true;
			this.chkPackageBased.CheckedChanged += new System.EventHandler(this.chkPackageBased_CheckedChanged);
			this.chkPackageBased.CheckStateChanged += new System.EventHandler(this.chkPackageBased_CheckStateChanged);
			// 
			// lblCustomer
			// 
			resources.ApplyResources(this.lblCustomer, "lblCustomer");
			this.lblCustomer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCustomer.Name = "lblCustomer";
			// 
			// btnPrjGeno
			// 
			resources.ApplyResources(this.btnPrjGeno, "btnPrjGeno");
			this.btnPrjGeno.Name = "btnPrjGeno";
			this.btnPrjGeno.Click += new System.EventHandler(this.btnPrjGeno_Click);
			// 
			// txtCustomer
			// 
			resources.ApplyResources(this.txtCustomer, "txtCustomer");
			this.txtCustomer.Name = "txtCustomer";
			this.txtCustomer.ReadOnly = true;
			// 
			// lblShortDescription
			// 
			resources.ApplyResources(this.lblShortDescription, "lblShortDescription");
			this.lblShortDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblShortDescription.Name = "lblShortDescription";
			this.lblShortDescription.Click += new System.EventHandler(this.lblShortDescription_Click);
			// 
			// txtShortDesc
			// 
			resources.ApplyResources(this.txtShortDesc, "txtShortDesc");
			this.txtShortDesc.Name = "txtShortDesc";
			this.txtShortDesc.ReadOnly = true;
			this.txtShortDesc.TextChanged += new System.EventHandler(this.txtShortDesc_TextChanged);
			// 
			// txtPPE
			// 
			resources.ApplyResources(this.txtPPE, "txtPPE");
			this.txtPPE.Name = "txtPPE";
			this.txtPPE.ReadOnly = true;
			// 
			// btnPrjGenClear
			// 
			resources.ApplyResources(this.btnPrjGenClear, "btnPrjGenClear");
			this.btnPrjGenClear.Name = "btnPrjGenClear";
			this.btnPrjGenClear.Click += new System.EventHandler(this.btnPrjGenClear_Click);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label9.Name = "label9";
			// 
			// lblPPEDesignation
			// 
			resources.ApplyResources(this.lblPPEDesignation, "lblPPEDesignation");
			this.lblPPEDesignation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPPEDesignation.Name = "lblPPEDesignation";
			// 
			// txtPPEDesi
			// 
			resources.ApplyResources(this.txtPPEDesi, "txtPPEDesi");
			this.txtPPEDesi.Name = "txtPPEDesi";
			this.txtPPEDesi.ReadOnly = true;
			this.txtPPEDesi.TextChanged += new System.EventHandler(this.txtPPEDesi_TextChanged);
			// 
			// xtlPrjGenealogy
			// 
			this.xtlPrjGenealogy.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn16,
            this.treeListColumn17,
            this.treeListColumn18,
            this.treeListColumn19,
            this.treeListColumn20,
            this.treeListColumn21,
            this.treeListColumn22,
            this.treeListColumn23});
			resources.ApplyResources(this.xtlPrjGenealogy, "xtlPrjGenealogy");
			this.xtlPrjGenealogy.Name = "xtlPrjGenealogy";
			this.xtlPrjGenealogy.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlPrjGenealogy.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.xtlPrjGenealogy.OptionsView.ShowColumns = false;
			this.xtlPrjGenealogy.OptionsView.ShowHorzLines = false;
			this.xtlPrjGenealogy.OptionsView.ShowIndicator = false;
			this.xtlPrjGenealogy.OptionsView.ShowRoot = false;
			// 
			// treeListColumn16
			// 
			resources.ApplyResources(this.treeListColumn16, "treeListColumn16");
			this.treeListColumn16.FieldName = "DOC_GENO_KEY";
			this.treeListColumn16.Name = "treeListColumn16";
			this.treeListColumn16.OptionsColumn.AllowEdit = false;
			this.treeListColumn16.OptionsColumn.AllowFocus = false;
			this.treeListColumn16.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn16.OptionsColumn.AllowSort = false;
			this.treeListColumn16.OptionsColumn.FixedWidth = true;
			this.treeListColumn16.OptionsColumn.ReadOnly = true;
			this.treeListColumn16.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// treeListColumn17
			// 
			resources.ApplyResources(this.treeListColumn17, "treeListColumn17");
			this.treeListColumn17.FieldName = "PARENT_GENO_KEY";
			this.treeListColumn17.Name = "treeListColumn17";
			this.treeListColumn17.OptionsColumn.AllowEdit = false;
			this.treeListColumn17.OptionsColumn.AllowFocus = false;
			this.treeListColumn17.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn17.OptionsColumn.AllowSort = false;
			this.treeListColumn17.OptionsColumn.FixedWidth = true;
			this.treeListColumn17.OptionsColumn.ReadOnly = true;
			this.treeListColumn17.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// treeListColumn18
			// 
			resources.ApplyResources(this.treeListColumn18, "treeListColumn18");
			this.treeListColumn18.FieldName = "OBJECT";
			this.treeListColumn18.Name = "treeListColumn18";
			this.treeListColumn18.OptionsColumn.AllowEdit = false;
			this.treeListColumn18.OptionsColumn.AllowFocus = false;
			this.treeListColumn18.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn18.OptionsColumn.AllowSort = false;
			this.treeListColumn18.OptionsColumn.FixedWidth = true;
			this.treeListColumn18.OptionsColumn.ReadOnly = true;
			this.treeListColumn18.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// treeListColumn19
			// 
			resources.ApplyResources(this.treeListColumn19, "treeListColumn19");
			this.treeListColumn19.FieldName = "LEVEL_NUMBER";
			this.treeListColumn19.Name = "treeListColumn19";
			this.treeListColumn19.OptionsColumn.AllowEdit = false;
			this.treeListColumn19.OptionsColumn.AllowFocus = false;
			this.treeListColumn19.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn19.OptionsColumn.AllowSort = false;
			this.treeListColumn19.OptionsColumn.FixedWidth = true;
			this.treeListColumn19.OptionsColumn.ReadOnly = true;
			this.treeListColumn19.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// treeListColumn20
			// 
			resources.ApplyResources(this.treeListColumn20, "treeListColumn20");
			this.treeListColumn20.FieldName = "LEVEL_CODE";
			this.treeListColumn20.Name = "treeListColumn20";
			this.treeListColumn20.OptionsColumn.AllowEdit = false;
			this.treeListColumn20.OptionsColumn.AllowFocus = false;
			this.treeListColumn20.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn20.OptionsColumn.ReadOnly = true;
			this.treeListColumn20.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// treeListColumn21
			// 
			resources.ApplyResources(this.treeListColumn21, "treeListColumn21");
			this.treeListColumn21.FieldName = "LEVEL_DESCRIPTION";
			this.treeListColumn21.Name = "treeListColumn21";
			this.treeListColumn21.OptionsColumn.AllowEdit = false;
			this.treeListColumn21.OptionsColumn.AllowFocus = false;
			this.treeListColumn21.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn21.OptionsColumn.ReadOnly = true;
			this.treeListColumn21.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// treeListColumn22
			// 
			resources.ApplyResources(this.treeListColumn22, "treeListColumn22");
			this.treeListColumn22.FieldName = "IS_HIDDEN_IN_TREE";
			this.treeListColumn22.Name = "treeListColumn22";
			this.treeListColumn22.OptionsColumn.AllowEdit = false;
			this.treeListColumn22.OptionsColumn.AllowFocus = false;
			this.treeListColumn22.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn22.OptionsColumn.AllowSort = false;
			this.treeListColumn22.OptionsColumn.FixedWidth = true;
			this.treeListColumn22.OptionsColumn.ReadOnly = true;
			this.treeListColumn22.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// treeListColumn23
			// 
			this.treeListColumn23.FieldName = "GENEALOGY_COMBINATION";
			this.treeListColumn23.Name = "treeListColumn23";
			this.treeListColumn23.OptionsColumn.AllowEdit = false;
			this.treeListColumn23.OptionsColumn.AllowFocus = false;
			this.treeListColumn23.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn23.OptionsColumn.ReadOnly = true;
			this.treeListColumn23.OptionsColumn.ShowInCustomizationForm = false;
			resources.ApplyResources(this.treeListColumn23, "treeListColumn23");
			// 
			// tcWO
			// 
			this.tcWO.Controls.Add(this.tpProjectTeam);
			this.tcWO.Controls.Add(this.tpGeneral);
			this.tcWO.Controls.Add(this.tpSystems);
			this.tcWO.Controls.Add(this.tpTransmittal);
			this.tcWO.Controls.Add(this.tpAM);
			this.tcWO.Controls.Add(this.tpISCMapping);
			this.tcWO.Controls.Add(this.tpBoards);
			this.tcWO.Controls.Add(this.tpDocuments);
			this.tcWO.Controls.Add(this.tpCorrespondence);
			this.tcWO.Controls.Add(this.tpReference);
			this.tcWO.Controls.Add(this.tpNotes);
			this.tcWO.Controls.Add(this.tpArea);
			this.tcWO.Controls.Add(this.tpPlanningTemplate);
			this.tcWO.Controls.Add(this.tpLCS);
			this.tcWO.Controls.Add(this.tpTemplate);
			this.tcWO.Controls.Add(this.tpLineItems);
			this.tcWO.Controls.Add(this.tpProjectSites);
			this.tcWO.Controls.Add(this.tpcustomProperties);
			this.tcWO.Controls.Add(this.tpProjectViewResource);
			this.tcWO.Controls.Add(this.tbWrenchDrive);
			this.tcWO.Controls.Add(this.tbExternalResources);
			resources.ApplyResources(this.tcWO, "tcWO");
			this.tcWO.Multiline = true;
			this.tcWO.Name = "tcWO";
			this.tcWO.SelectedIndex = 0;
			this.tcWO.SelectedIndexChanged += new System.EventHandler(this.tcWO_SelectedIndexChanged);
			this.tcWO.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcWO_Selecting);
			this.tcWO.TabIndexChanged += new System.EventHandler(this.tcWO_TabIndexChanged);
			// 
			// tpProjectTeam
			// 
			this.tpProjectTeam.BackColor = System.Drawing.Color.Transparent;
			this.tpProjectTeam.Controls.Add(this.panel2);
			resources.ApplyResources(this.tpProjectTeam, "tpProjectTeam");
			this.tpProjectTeam.Name = "tpProjectTeam";
			this.tpProjectTeam.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel31);
			this.panel2.Controls.Add(this.panel30);
			this.panel2.Controls.Add(this.panel29);
			this.panel2.Controls.Add(this.panel28);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// panel31
			// 
			this.panel31.Controls.Add(this.panel36);
			resources.ApplyResources(this.panel31, "panel31");
			this.panel31.Name = "panel31";
			// 
			// panel36
			// 
			this.panel36.Controls.Add(this.chkProjectEdit);
			this.panel36.Controls.Add(this.chkWBSEdit);
			this.panel36.Controls.Add(this.grdPrjTeam);
			resources.ApplyResources(this.panel36, "panel36");
			this.panel36.Name = "panel36";
			// 
			// chkProjectEdit
			// 
			resources.ApplyResources(this.chkProjectEdit, "chkProjectEdit");
			this.chkProjectEdit.Name = "chkProjectEdit";
			this.chkProjectEdit.UseVisualStyleBackColor = true;
			this.chkProjectEdit.CheckedChanged += new System.EventHandler(this.chkProjectEdit_CheckedChanged);
			// 
			// chkWBSEdit
			// 
			resources.ApplyResources(this.chkWBSEdit, "chkWBSEdit");
			this.chkWBSEdit.Name = "chkWBSEdit";
			this.chkWBSEdit.UseVisualStyleBackColor = true;
			this.chkWBSEdit.CheckedChanged += new System.EventHandler(this.chkWBSEdit_CheckedChanged);
			// 
			// grdPrjTeam
			// 
			resources.ApplyResources(this.grdPrjTeam, "grdPrjTeam");
			this.grdPrjTeam.MainView = this.gvPrjTeam;
			this.grdPrjTeam.Name = "grdPrjTeam";
			this.grdPrjTeam.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiCheck,
            this.rpiBudget1,
            this.rpiCalendar1,
            this.rpiCost});
			this.grdPrjTeam.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrjTeam});
			this.grdPrjTeam.Click += new System.EventHandler(this.grdPrjTeam_Click);
			this.grdPrjTeam.Validating += new System.ComponentModel.CancelEventHandler(this.grdPrjTeam_Validating);
			// 
			// gvPrjTeam
			// 
			this.gvPrjTeam.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcProject,
            this.gcWBS,
            this.gcCalendar,
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.gridColumn34,
            this.gridColumn35,
            this.gcCost,
            this.gcBudget,
            this.gcDurationOrg,
            this.gcActual,
            this.gridColumn39,
            this.gridColumn40,
            this.gridColumn41,
            this.gridColumn42,
            this.gridColumn43});
			this.gvPrjTeam.GridControl = this.grdPrjTeam;
			this.gvPrjTeam.Name = "gvPrjTeam";
			this.gvPrjTeam.OptionsBehavior.Editable = false;
			this.gvPrjTeam.OptionsCustomization.AllowColumnMoving = false;
			this.gvPrjTeam.OptionsCustomization.AllowColumnResizing = false;
			this.gvPrjTeam.OptionsCustomization.AllowFilter = false;
			this.gvPrjTeam.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvPrjTeam.OptionsView.ColumnAutoWidth = false;
			this.gvPrjTeam.OptionsView.ShowGroupPanel = false;
			this.gvPrjTeam.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvPrjTeam_RowStyle);
			this.gvPrjTeam.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPrjTeam_FocusedRowChanged);
			this.gvPrjTeam.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPrjTeam_CellValueChanged);
			this.gvPrjTeam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvPrjTeam_KeyDown);
			this.gvPrjTeam.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gvPrjTeam_KeyUp);
			this.gvPrjTeam.Click += new System.EventHandler(this.gvPrjTeam_Click);
			this.gvPrjTeam.DoubleClick += new System.EventHandler(this.gvPrjTeam_DoubleClick);
			// 
			// gcProject
			// 
			resources.ApplyResources(this.gcProject, "gcProject");
			this.gcProject.ColumnEdit = this.rpiCheck;
			this.gcProject.FieldName = "EDIT_PROJECT";
			this.gcProject.Name = "gcProject";
			this.gcProject.OptionsColumn.AllowMove = false;
			this.gcProject.OptionsColumn.ShowInCustomizationForm = false;
			//
			// rpiCheck
			// 
			resources.ApplyResources(this.rpiCheck, "rpiCheck");
			this.rpiCheck.Name = "rpiCheck";
			this.rpiCheck.ValueChecked = 1;
			this.rpiCheck.ValueUnchecked = 0;
			// 
			// gcWBS
			// 
			resources.ApplyResources(this.gcWBS, "gcWBS");
			this.gcWBS.ColumnEdit = this.rpiCheck;
			this.gcWBS.FieldName = "EDIT_WBS";
			this.gcWBS.Name = "gcWBS";
			this.gcWBS.OptionsColumn.AllowMove = false;
			this.gcWBS.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gcCalendar
			// 
			resources.ApplyResources(this.gcCalendar, "gcCalendar");
			this.gcCalendar.ColumnEdit = this.rpiCalendar1;
			this.gcCalendar.FieldName = "CALENDAR_NAME";
			this.gcCalendar.Name = "gcCalendar";
			this.gcCalendar.OptionsColumn.AllowMove = false;
			this.gcCalendar.OptionsColumn.ShowInCustomizationForm = false;
			//
			// rpiCalendar1
			// 
			resources.ApplyResources(this.rpiCalendar1, "rpiCalendar1");
			this.rpiCalendar1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiCalendar1.Buttons"))))});
			this.rpiCalendar1.Name = "rpiCalendar1";
			this.rpiCalendar1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiCalendar_ButtonClick);
			// 
			// gridColumn31
			// 
			resources.ApplyResources(this.gridColumn31, "gridColumn31");
			this.gridColumn31.ColumnEdit = this.rpiCheck;
			this.gridColumn31.FieldName = "ALLOW_TIMELOG";
			this.gridColumn31.Name = "gridColumn31";
			this.gridColumn31.OptionsColumn.AllowMove = false;
			this.gridColumn31.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gridColumn32
			// 
			resources.ApplyResources(this.gridColumn32, "gridColumn32");
			this.gridColumn32.FieldName = "USER_NAME";
			this.gridColumn32.Name = "gridColumn32";
			this.gridColumn32.OptionsColumn.AllowEdit = false;
			this.gridColumn32.OptionsColumn.AllowMove = false;
			this.gridColumn32.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gridColumn33
			// 
			resources.ApplyResources(this.gridColumn33, "gridColumn33");
			this.gridColumn33.FieldName = "LOGIN_NAME";
			this.gridColumn33.Name = "gridColumn33";
			this.gridColumn33.OptionsColumn.AllowEdit = false;
			this.gridColumn33.OptionsColumn.AllowMove = false;
			this.gridColumn33.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gridColumn34
			// 
			resources.ApplyResources(this.gridColumn34, "gridColumn34");
			this.gridColumn34.FieldName = "GROUP_DESC";
			this.gridColumn34.Name = "gridColumn34";
			this.gridColumn34.OptionsColumn.AllowEdit = false;
			this.gridColumn34.OptionsColumn.AllowMove = false;
			this.gridColumn34.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gridColumn35
			// 
			resources.ApplyResources(this.gridColumn35, "gridColumn35");
			this.gridColumn35.FieldName = "POSITION_NAME";
			this.gridColumn35.Name = "gridColumn35";
			this.gridColumn35.OptionsColumn.AllowEdit = false;
			this.gridColumn35.OptionsColumn.AllowMove = false;
			this.gridColumn35.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gcCost
			// 
			resources.ApplyResources(this.gcCost, "gcCost");
			this.gcCost.ColumnEdit = this.rpiCost;
			this.gcCost.FieldName = "COST_PER_HOUR";
			this.gcCost.Name = "gcCost";
			this.gcCost.OptionsColumn.AllowMove = false;
			this.gcCost.OptionsColumn.ShowInCustomizationForm = false;
			//
			// rpiCost
			// 
			resources.ApplyResources(this.rpiCost, "rpiCost");
			this.rpiCost.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rpiCost.Mask.EditMask = resources.GetString("rpiCost.Mask.EditMask");
			this.rpiCost.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            131072});
			this.rpiCost.Name = "rpiCost";
			// 
			// gcBudget
			// 
			resources.ApplyResources(this.gcBudget, "gcBudget");
			this.gcBudget.ColumnEdit = this.rpiBudget1;
			this.gcBudget.FieldName = "BUDGETED_DURATION";
			this.gcBudget.Name = "gcBudget";
			this.gcBudget.OptionsColumn.AllowMove = false;
			this.gcBudget.OptionsColumn.ShowInCustomizationForm = false;
			//
			// rpiBudget1
			// 
			resources.ApplyResources(this.rpiBudget1, "rpiBudget1");
			this.rpiBudget1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.rpiBudget1.EditFormat.FormatString = "################.##";
			this.rpiBudget1.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
			this.rpiBudget1.Name = "rpiBudget1";
			// 
			// gcDurationOrg
			// 
			this.gcDurationOrg.FieldName = "B_DURATION_ORG";
			this.gcDurationOrg.Name = "gcDurationOrg";
			this.gcDurationOrg.OptionsColumn.AllowEdit = false;
			this.gcDurationOrg.OptionsColumn.AllowMove = false;
			this.gcDurationOrg.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gcActual
			// 
			resources.ApplyResources(this.gcActual, "gcActual");
			this.gcActual.FieldName = "A_DURATION";
			this.gcActual.Name = "gcActual";
			this.gcActual.OptionsColumn.AllowEdit = false;
			this.gcActual.OptionsColumn.AllowMove = false;
			this.gcActual.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gridColumn39
			// 
			resources.ApplyResources(this.gridColumn39, "gridColumn39");
			this.gridColumn39.FieldName = "POSITION_CODE";
			this.gridColumn39.Name = "gridColumn39";
			this.gridColumn39.OptionsColumn.ShowInCustomizationForm = false;
			//
			// gridColumn40
			// 
			resources.ApplyResources(this.gridColumn40, "gridColumn40");
			this.gridColumn40.FieldName = "ORIGIN_CODE";
			this.gridColumn40.Name = "gridColumn40";
			this.gridColumn40.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gridColumn41
			// 
			resources.ApplyResources(this.gridColumn41, "gridColumn41");
			this.gridColumn41.FieldName = "DIFFERENCE";
			this.gridColumn41.Name = "gridColumn41";
			this.gridColumn41.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gridColumn42
			// 
			resources.ApplyResources(this.gridColumn42, "gridColumn42");
			this.gridColumn42.FieldName = "CALENDAR_ID";
			this.gridColumn42.Name = "gridColumn42";
			this.gridColumn42.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gridColumn43
			// 
			resources.ApplyResources(this.gridColumn43, "gridColumn43");
			this.gridColumn43.FieldName = "ROLE_B_DURATION_HR";
			this.gridColumn43.Name = "gridColumn43";
			this.gridColumn43.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// panel30
			// 
			this.panel30.Controls.Add(this.groupBox4);
			resources.ApplyResources(this.panel30, "panel30");
			this.panel30.Name = "panel30";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.rdbProject);
			this.groupBox4.Controls.Add(this.rdbWbs);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// label18
			// 
			this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// rdbProject
			// 
			resources.ApplyResources(this.rdbProject, "rdbProject");
			this.rdbProject.Checked = true;
			this.rdbProject.Name = "rdbProject";
			this.rdbProject.TabStop = true;
			this.rdbProject.UseVisualStyleBackColor = true;
			this.rdbProject.CheckedChanged += new System.EventHandler(this.rdbProject_CheckedChanged);
			// 
			// rdbWbs
			// 
			resources.ApplyResources(this.rdbWbs, "rdbWbs");
			this.rdbWbs.Name = "rdbWbs";
			this.rdbWbs.UseVisualStyleBackColor = true;
			this.rdbWbs.CheckedChanged += new System.EventHandler(this.rdbWbs_CheckedChanged);
			// 
			// panel29
			// 
			this.panel29.Controls.Add(this.label6);
			resources.ApplyResources(this.panel29, "panel29");
			this.panel29.Name = "panel29";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// panel28
			// 
			this.panel28.Controls.Add(this.panel3);
			resources.ApplyResources(this.panel28, "panel28");
			this.panel28.Name = "panel28";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btnRefreshWF);
			this.panel3.Controls.Add(this.btnDiscpl);
			this.panel3.Controls.Add(this.btnApprover);
			this.panel3.Controls.Add(this.btnRmovePosition);
			this.panel3.Controls.Add(this.btnAddPosition);
			this.panel3.Controls.Add(this.btnResPool);
			this.panel3.Controls.Add(this.btnAddUsers);
			this.panel3.Controls.Add(this.button1);
			this.panel3.Controls.Add(this.btnRemovePrjTeam);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// btnRefreshWF
			// 
			this.btnRefreshWF.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnRefreshWF, "btnRefreshWF");
			this.btnRefreshWF.Name = "btnRefreshWF";
			this.btnRefreshWF.Click += new System.EventHandler(this.btnRefreshWF_Click);
			// 
			// btnDiscpl
			// 
			this.btnDiscpl.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnDiscpl, "btnDiscpl");
			this.btnDiscpl.Name = "btnDiscpl";
			this.btnDiscpl.Click += new System.EventHandler(this.btnDiscpl_Click);
			//
			// btnApprover
			// 
			this.btnApprover.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnApprover, "btnApprover");
			this.btnApprover.Name = "btnApprover";
			this.btnApprover.Click += new System.EventHandler(this.btnApprover_Click);
			// 
			// btnRmovePosition
			// 
			this.btnRmovePosition.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnRmovePosition, "btnRmovePosition");
			this.btnRmovePosition.Name = "btnRmovePosition";
			this.btnRmovePosition.Click += new System.EventHandler(this.btnRmovePosition_Click);
			// 
			// btnAddPosition
			// 
			this.btnAddPosition.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnAddPosition, "btnAddPosition");
			this.btnAddPosition.Name = "btnAddPosition";
			this.btnAddPosition.Click += new System.EventHandler(this.btnAddPosition_Click);
			// 
			// btnResPool
			// 
			this.btnResPool.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnResPool, "btnResPool");
			this.btnResPool.Name = "btnResPool";
			this.btnResPool.Click += new System.EventHandler(this.btnResPool_Click);
			// 
			// btnAddUsers
			// 
			this.btnAddUsers.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnAddUsers, "btnAddUsers");
			this.btnAddUsers.Name = "btnAddUsers";
			this.btnAddUsers.Click += new System.EventHandler(this.btnAddUsers_Click);
			// 
			// button1
			// 
			this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// btnRemovePrjTeam
			// 
			this.btnRemovePrjTeam.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.btnRemovePrjTeam, "btnRemovePrjTeam");
			this.btnRemovePrjTeam.Name = "btnRemovePrjTeam";
			this.btnRemovePrjTeam.Click += new System.EventHandler(this.btnRemovePrjTeam_Click);
			// 
			// tpGeneral
			// 
			this.tpGeneral.BackColor = System.Drawing.Color.Transparent;
			this.tpGeneral.Controls.Add(this.panel5);
			resources.ApplyResources(this.tpGeneral, "tpGeneral");
			this.tpGeneral.Name = "tpGeneral";
			this.tpGeneral.UseVisualStyleBackColor = true;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.groupBox3);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.chkInheritTaskCustomProperties);
			this.groupBox3.Controls.Add(this.chkAllowEditTaskSchedule);
			this.groupBox3.Controls.Add(this.groupBox5);
			this.groupBox3.Controls.Add(this.chkRetainManualRes);
			this.groupBox3.Controls.Add(this.chkRestrictTransReleasedRev);
			this.groupBox3.Controls.Add(this.chkCompTskOnWFComp);
			this.groupBox3.Controls.Add(this.chkRestrictTimelog);
			this.groupBox3.Controls.Add(this.groupBox1);
			this.groupBox3.Controls.Add(this.chkAllowDuplicateFileName);
			this.groupBox3.Controls.Add(this.chkProjectProgressCWF);
			this.groupBox3.Controls.Add(this.chkBlockManualReplica);
			this.groupBox3.Controls.Add(this.btnRevClear);
			this.groupBox3.Controls.Add(this.llblAssignServers);
			this.groupBox3.Controls.Add(this.llblCustomizeRevisionSeriesSettings);
			this.groupBox3.Controls.Add(this.txtWBSDescription);
			this.groupBox3.Controls.Add(this.txtWBSCode);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.txtRevisionSeries);
			this.groupBox3.Controls.Add(this.btnSelectRevSeries);
			this.groupBox3.Controls.Add(this.nudPercentageWork);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.label20);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// chkInheritTaskCustomProperties
			// 
			resources.ApplyResources(this.chkInheritTaskCustomProperties, "chkInheritTaskCustomProperties");
			this.chkInheritTaskCustomProperties.Name = "chkInheritTaskCustomProperties";
			this.chkInheritTaskCustomProperties.UseVisualStyleBackColor = true;
			// 
			// chkAllowEditTaskSchedule
			// 
			resources.ApplyResources(this.chkAllowEditTaskSchedule, "chkAllowEditTaskSchedule");
			this.chkAllowEditTaskSchedule.Name = "chkAllowEditTaskSchedule";
			this.chkAllowEditTaskSchedule.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.nudDecimalPercentage);
			this.groupBox5.Controls.Add(this.lnkNumberingTemplate);
			this.groupBox5.Controls.Add(this.txtProjectCalendar);
			this.groupBox5.Controls.Add(this.btnProjectCalendarBrowse);
			this.groupBox5.Controls.Add(this.btnProjectCalendarDelete);
			this.groupBox5.Controls.Add(this.btnBrowseXrefs);
			this.groupBox5.Controls.Add(this.lblProjectCalendar);
			this.groupBox5.Controls.Add(this.cmboPersonalFolder);
			this.groupBox5.Controls.Add(this.txtCurrencySymbol);
			this.groupBox5.Controls.Add(this.chkXrefEnabled);
			this.groupBox5.Controls.Add(this.lnkConfigurePersonalFolder);
			this.groupBox5.Controls.Add(this.label24);
			this.groupBox5.Controls.Add(this.lblPersonalFolder);
			this.groupBox5.Controls.Add(this.btnView);
			this.groupBox5.Controls.Add(this.label4);
			this.groupBox5.Controls.Add(this.nudManHourRate);
			this.groupBox5.Controls.Add(this.nudAgeingDays);
			this.groupBox5.Controls.Add(this.lblCostPerHr);
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// nudDecimalPercentage
			// 
			resources.ApplyResources(this.nudDecimalPercentage, "nudDecimalPercentage");
			this.nudDecimalPercentage.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.nudDecimalPercentage.Name = "nudDecimalPercentage";
			this.nudDecimalPercentage.ValueChanged += new System.EventHandler(this.nudDecimalPercentage_ValueChanged);
			this.nudDecimalPercentage.Validating += new System.ComponentModel.CancelEventHandler(this.nudDecimalPercentage_Validating);
			// 
			// lnkNumberingTemplate
			// 
			this.lnkNumberingTemplate.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
			resources.ApplyResources(this.lnkNumberingTemplate, "lnkNumberingTemplate");
			this.lnkNumberingTemplate.Name = "lnkNumberingTemplate";
			this.lnkNumberingTemplate.TabStop = true;
			this.lnkNumberingTemplate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNumberingTemplate_LinkClicked);
			// 
			// txtProjectCalendar
			// 
			resources.ApplyResources(this.txtProjectCalendar, "txtProjectCalendar");
			this.txtProjectCalendar.Name = "txtProjectCalendar";
			this.txtProjectCalendar.ReadOnly = true;
			// 
			// btnProjectCalendarBrowse
			// 
			resources.ApplyResources(this.btnProjectCalendarBrowse, "btnProjectCalendarBrowse");
			this.btnProjectCalendarBrowse.Name = "btnProjectCalendarBrowse";
			this.btnProjectCalendarBrowse.Click += new System.EventHandler(this.btnProjectCalendarBrowse_Click);
			// 
			// btnProjectCalendarDelete
			// 
			resources.ApplyResources(this.btnProjectCalendarDelete, "btnProjectCalendarDelete");
			this.btnProjectCalendarDelete.Name = "btnProjectCalendarDelete";
			this.btnProjectCalendarDelete.Click += new System.EventHandler(this.btnProjectCalendarDelete_Click);
			// 
			// btnBrowseXrefs
			// 
			resources.ApplyResources(this.btnBrowseXrefs, "btnBrowseXrefs");
			this.btnBrowseXrefs.Name = "btnBrowseXrefs";
			this.btnBrowseXrefs.Click += new System.EventHandler(this.btnBrowseXrefs_Click);
			// 
			// lblProjectCalendar
			// 
			this.lblProjectCalendar.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.lblProjectCalendar, "lblProjectCalendar");
			this.lblProjectCalendar.Name = "lblProjectCalendar";
			// 
			// cmboPersonalFolder
			// 
			this.cmboPersonalFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmboPersonalFolder.FormattingEnabled = true;
			resources.ApplyResources(this.cmboPersonalFolder, "cmboPersonalFolder");
			this.cmboPersonalFolder.Name = "cmboPersonalFolder";
			this.cmboPersonalFolder.Click += new System.EventHandler(this.cmboPersonalFolder_Click);
			// 
			// txtCurrencySymbol
			// 
			resources.ApplyResources(this.txtCurrencySymbol, "txtCurrencySymbol");
			this.txtCurrencySymbol.Name = "txtCurrencySymbol";
			// 
			// chkXrefEnabled
			// 
			resources.ApplyResources(this.chkXrefEnabled, "chkXrefEnabled");
			this.chkXrefEnabled.Name = "chkXrefEnabled";
			this.chkXrefEnabled.UseVisualStyleBackColor = true;
			this.chkXrefEnabled.CheckedChanged += new System.EventHandler(this.chkXrefEnabled_CheckedChanged);
			this.chkXrefEnabled.CheckStateChanged += new System.EventHandler(this.chkXrefEnabled_CheckStateChanged);
			// 
			// lnkConfigurePersonalFolder
			// 
			this.lnkConfigurePersonalFolder.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
			resources.ApplyResources(this.lnkConfigurePersonalFolder, "lnkConfigurePersonalFolder");
			this.lnkConfigurePersonalFolder.Name = "lnkConfigurePersonalFolder";
			this.lnkConfigurePersonalFolder.TabStop = true;
			this.lnkConfigurePersonalFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkConfigurePersonalFolder_LinkClicked);
			// 
			// label24
			// 
			this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// lblPersonalFolder
			// 
			resources.ApplyResources(this.lblPersonalFolder, "lblPersonalFolder");
			this.lblPersonalFolder.Name = "lblPersonalFolder";
			this.lblPersonalFolder.Click += new System.EventHandler(this.lblPersonalFolder_Click);
			// 
			// btnView
			// 
			resources.ApplyResources(this.btnView, "btnView");
			this.btnView.Name = "btnView";
			this.btnView.UseVisualStyleBackColor = true;
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// nudManHourRate
			// 
			resources.ApplyResources(this.nudManHourRate, "nudManHourRate");
			this.nudManHourRate.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nudManHourRate.Name = "nudManHourRate";
			this.nudManHourRate.Validating += new System.ComponentModel.CancelEventHandler(this.nudManHourRate_Validating);
			// 
			// nudAgeingDays
			// 
			resources.ApplyResources(this.nudAgeingDays, "nudAgeingDays");
        }
    }
}
