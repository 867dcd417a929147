namespace WorkOrder
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors.Repository;

    public partial class frmOrder : Form
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrder));
            resources.ApplyResources(this.gcCompany, "gcCompany");
            this.gcCompany.FieldName = "COMPANY";
            this.gcCompany.Name = "gcCompany";
            this.gcCompany.OptionsColumn.AllowEdit = false;
            this.gcCompany.OptionsColumn.AllowMove = false;
            this.gcCompany.OptionsColumn.ShowInCustomizationForm = false;
            //
            //panel42
            //
            this.panel42.Controls.Add(this.btnRemoveExtResource);
            this.panel42.Controls.Add(this.btnEditExtResource);
            this.panel42.Controls.Add(this.btnAddExtResource);
            resources.ApplyResources(this.panel42, "panel42");
            this.panel42.Name = "panel42";
            //
            // btnRemoveExtResource
            //
            resources.ApplyResources(this.btnRemoveExtResource, "btnRemoveExtResource");
            this.btnRemoveExtResource.Name = "btnRemoveExtResource";
            this.btnRemoveExtResource.UseVisualStyleBackColor = true;
            this.btnRemoveExtResource.Click += new System.EventHandler(this.btnRemoveExtResource_Click);
            //
            // btnEditExtResource
            //
            resources.ApplyResources(this.btnEditExtResource, "btnEditExtResource");
            this.btnEditExtResource.Name = "btnEditExtResource";
            this.btnEditExtResource.UseVisualStyleBackColor = true;
            this.btnEditExtResource.Click += new System.EventHandler(this.btnEditExtResource_Click);
            //
            // btnAddExtResource
            //
            resources.ApplyResources(this.btnAddExtResource, "btnAddExtResource");
            this.btnAddExtResource.Name = "btnAddExtResource";
            this.btnAddExtResource.UseVisualStyleBackColor = true;
            this.btnAddExtResource.Click += new System.EventHandler(this.btnAddExtResource_Click);
            //
            // panelControl6
            //
            this.panelControl6.Controls.Add(this.hyperLinkHideHeader);
            this.panelControl6.Controls.Add(this.lblProjDet);
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            //
            // hyperLinkHideHeader
            //
            resources.ApplyResources(this.hyperLinkHideHeader, "hyperLinkHideHeader");
            this.hyperLinkHideHeader.Name = "hyperLinkHideHeader";
            this.hyperLinkHideHeader.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("hyperLinkHideHeader.Properties.Appearance.BackColor");
            this.hyperLinkHideHeader.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("hyperLinkHideHeader.Properties.Appearance.Font");
            this.hyperLinkHideHeader.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkHideHeader.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkHideHeader.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkHideHeader.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkHideHeader_OpenLink);
            //
            // lblProjDet
            //
            resources.ApplyResources(this.lblProjDet, "lblProjDet");
            this.lblProjDet.Name = "lblProjDet";
            //
            // panelControl3
            //
            this.panelControl3.Controls.Add(this.nvbrProject);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            //
            // nvbrProject
            //
            this.nvbrProject.ActiveGroup = this.nbrGPoptions;
            this.nvbrProject.ContentButtonHint = null;
            resources.ApplyResources(this.nvbrProject, "nvbrProject");
            this.nvbrProject.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] { this.nbrGPoptions, this.nbrGrpAdvncd });
            this.nvbrProject.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbrShowWBS,
            this.nbrComplete,
            this.nbrRemove,
            this.nbrArchive,
            this.nbrDefault,
            this.nbrMDetails,
            this.nbrReopenHistory,
            this.nbrSendToPFolder,
            this.nbiCreateFrom});
            this.nvbrProject.Name = "nvbrProject";
            this.nvbrProject.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.nvbrProject.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
            //
            // nbrGPoptions
            //
            resources.ApplyResources(this.nbrGPoptions, "nbrGPoptions");
            this.nbrGPoptions.Expanded = true;
            this.nbrGPoptions.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.nbrGPoptions.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbrShowWBS),
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbrComplete),
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbrRemove),
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbrArchive),
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbrReopenHistory)});
            this.nbrGPoptions.Name = "nbrGPoptions";
            //
            // nbrShowWBS
            //
            resources.ApplyResources(this.nbrShowWBS, "nbrShowWBS");
            this.nbrShowWBS.Name = "nbrShowWBS";
            this.nbrShowWBS.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrShowWBS_LinkClicked);
            //
            // nbrComplete
            //
            resources.ApplyResources(this.nbrComplete, "nbrComplete");
            this.nbrComplete.Name = "nbrComplete";
            this.nbrComplete.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrComplete_LinkClicked);
            //
            // nbrRemove
            //
            resources.ApplyResources(this.nbrRemove, "nbrRemove");
            this.nbrRemove.Name = "nbrRemove";
            this.nbrRemove.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrRemove_LinkClicked);
            //
            // nbrArchive
            //
            resources.ApplyResources(this.nbrArchive, "nbrArchive");
            this.nbrArchive.Name = "nbrArchive";
            this.nbrArchive.SmallImage = global::WorkOrder.Properties.Resources.Archive1_16;
            this.nbrArchive.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrArchive_LinkClicked);
            //
            // nbrReopenHistory
            //
            resources.ApplyResources(this.nbrReopenHistory, "nbrReopenHistory");
            this.nbrReopenHistory.Name = "nbrReopenHistory";
            this.nbrReopenHistory.SmallImage = global::WorkOrder.Properties.Resources.Program_Group_icon16x16;
            this.nbrReopenHistory.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrReopenHistory_LinkClicked);
            //
            // nbrGrpAdvncd
            //
            resources.ApplyResources(this.nbrGrpAdvncd, "nbrGrpAdvncd");
            this.nbrGrpAdvncd.Expanded = true;
            this.nbrGrpAdvncd.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.nbrGrpAdvncd.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbrDefault),
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbrSendToPFolder),
                new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCreateFrom)});
            this.nbrGrpAdvncd.Name = "nbrGrpAdvncd";
            //
            // nbrDefault
            //
            resources.ApplyResources(this.nbrDefault, "nbrDefault");
            this.nbrDefault.Name = "nbrDefault";
            this.nbrDefault.Visible = false;
            this.nbrDefault.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrDefault_LinkClicked);
            //
            // nbrSendToPFolder
            //
            resources.ApplyResources(this.nbrSendToPFolder, "nbrSendToPFolder");
            this.nbrSendToPFolder.Name = "nbrSendToPFolder";
            this.nbrSendToPFolder.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrSendToPFolder_LinkClicked);
            //
            // nbiCreateFrom
            //
            resources.ApplyResources(this.nbiCreateFrom, "nbiCreateFrom");
            this.nbiCreateFrom.Name = "nbiCreateFrom";
            this.nbiCreateFrom.Visible = false;
            this.nbiCreateFrom.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiCreateFrom_LinkClicked);
            //
            // nbrMDetails
            //
            resources.ApplyResources(this.nbrMDetails, "nbrMDetails");
            this.nbrMDetails.Name = "nbrMDetails";
            this.nbrMDetails.Visible = false;
            //
            // panelControl2
            //
            this.panelControl2.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            //
            // cmnuOrder3
            //
            this.cmnuOrder3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmView3,
            this.tsmShow3,
            this.toolStripSeparator6,
            this.tsmAdd3,
            this.tsmAddchildCorr,
            this.tsmCopy3,
            this.tsmDetach3,
            this.tsmCheckOut3,
            this.tsmCheckIn3,
            this.toolStripSeparator7,
            this.tsmAssignWF,
            this.tsmShowWF, 
            this.toolStripSeparator12,
            this.tsmUpdate,
            this.tsmSetNotification,
            this.toolStripSeparator13,
            this.tsmEditGroupHeader,
            this.tsmReplace});
            this.cmnuOrder3.Name = "cmnuOrder2";
            resources.ApplyResources(this.cmnuOrder3, "cmnuOrder3");
            this.cmnuOrder3.Opening += new System.ComponentModel.CancelEventHandler(this.cmnuOrder3_Opening);
            //
            // tsmView3
            //
            resources.ApplyResources(this.tsmView3, "tsmView3");
            this.tsmView3.Name = "tsmView3";
            this.tsmView3.Click += new System.EventHandler(this.tsmView3_Click);
            //
            // tsmShow3
            //
            resources.ApplyResources(this.tsmShow3, "tsmShow3");
            this.tsmShow3.Name = "tsmShow3";
            this.tsmShow3.Click += new System.EventHandler(this.tsmShow3_Click);
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            //
            // tsmAdd3
            //
            this.tsmAdd3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleCorrespondanceToolStripMenuItem,
            this.multipleCorrespondenceToolStripMenuItem,
            this.referExistingCorrespondenceToolStripMenuItem});
            resources.ApplyResources(this.tsmAdd3, "tsmAdd3");
            this.tsmAdd3.Name = "tsmAdd3";
            this.tsmAdd3.Click += new System.EventHandler(this.tsmAdd3_Click);
            //
            // singleCorrespondanceToolStripMenuItem
            //
            this.singleCorrespondanceToolStripMenuItem.Name = "singleCorrespondanceToolStripMenuItem";
            resources.ApplyResources(this.singleCorrespondanceToolStripMenuItem, "singleCorrespondanceToolStripMenuItem");
            this.singleCorrespondanceToolStripMenuItem.Click += new System.EventHandler(this.singleCorrespondanceToolStripMenuItem_Click);
            //
            // multipleCorrespondenceToolStripMenuItem
            //
            this.multipleCorrespondenceToolStripMenuItem.Name = "multipleCorrespondenceToolStripMenuItem";
            resources.ApplyResources(this.multipleCorrespondenceToolStripMenuItem, "multipleCorrespondenceToolStripMenuItem");
            this.multipleCorrespondenceToolStripMenuItem.Click += new System.EventHandler(this.multipleCorrespondenceToolStripMenuItem_Click);
            //
            // referExistingCorrespondenceToolStripMenuItem
            //
            this.referExistingCorrespondenceToolStripMenuItem.Name = "referExistingCorrespondenceToolStripMenuItem";
            resources.ApplyResources(this.referExistingCorrespondenceToolStripMenuItem, "referExistingCorrespondenceToolStripMenuItem");
            this.referExistingCorrespondenceToolStripMenuItem.Click += new System.EventHandler(this.referExistingCorrespondenceToolStripMenuItem_Click);
            //
            // tsmAddchildCorr
            //
            this.tsmAddchildCorr.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.exisitingFromWrenchToolStripMenuItem});
            this.tsmAddchildCorr.Image = global::WorkOrder.Properties.Resources.mail_add_icon16x16;
            this.tsmAddchildCorr.Name = "tsmAddchildCorr";
            resources.ApplyResources(this.tsmAddchildCorr, "tsmAddchildCorr");
            this.tsmAddchildCorr.Click += new System.EventHandler(this.tsmAddchildCorr_Click);
            //
            // newToolStripMenuItem
            //
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            //
            // exisitingFromWrenchToolStripMenuItem
            //
            this.exisitingFromWrenchToolStripMenuItem.Name = "exisitingFromWrenchToolStripMenuItem";
            resources.ApplyResources(this.exisitingFromWrenchToolStripMenuItem, "exisitingFromWrenchToolStripMenuItem");
            this.exisitingFromWrenchToolStripMenuItem.Click += new System.EventHandler(this.exisitingFromWrenchToolStripMenuItem_Click);
            //
            // tsmCopy3
            //
            resources.ApplyResources(this.tsmCopy3, "tsmCopy3");
            this.tsmCopy3.Name = "tsmCopy3";
            this.tsmCopy3.Click += new System.EventHandler(this.tsmCopy3_Click);
            //
            // tsmDetach3
            //
            resources.ApplyResources(this.tsmDetach3, "tsmDetach3");
            this.tsmDetach3.Name = "tsmDetach3";
            this.tsmDetach3.Click += new System.EventHandler(this.tsmDetach3_Click);
            //
            // tsmCheckOut3
            //
            resources.ApplyResources(this.tsmCheckOut3, "tsmCheckOut3");
            this.tsmCheckOut3.Name = "tsmCheckOut3";
            this.tsmCheckOut3.Click += new System.EventHandler(this.tsmCheckOut3_Click);
            //
            // tsmCheckIn3
            //
            resources.ApplyResources(this.tsmCheckIn3, "tsmCheckIn3");
            this.tsmCheckIn3.Name = "tsmCheckIn3";
            this.tsmCheckIn3.Click += new System.EventHandler(this.tsmCheckIn3_Click);
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            //
            // tsmAssignWF
            //
            resources.ApplyResources(this.tsmAssignWF, "tsmAssignWF");
            this.tsmAssignWF.Name = "tsmAssignWF";
            this.tsmAssignWF.Click += new System.EventHandler(this.tsmAssignWF_Click);
            //
            // tsmShowWF
            //
            resources.ApplyResources(this.tsmShowWF, "tsmShowWF");
            this.tsmShowWF.Name = "tsmShowWF";
            this.tsmShowWF.Click += new System.EventHandler(this.tsmShowWF_Click);
            //
            // toolStripSeparator12
            //
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            //
            // tsmUpdate
            //
            resources.ApplyResources(this.tsmUpdate, "tsmUpdate");
            this.tsmUpdate.Name = "tsmUpdate";
            this.tsmUpdate.Click += new System.EventHandler(this.tsmUpdate_Click);
            //
            // tsmSetNotification
            //
            this.tsmSetNotification.Image = global::WorkOrder.Properties.Resources.mail_icon_3;
            this.tsmSetNotification.Name = "tsmSetNotification";
            resources.ApplyResources(this.tsmSetNotification, "tsmSetNotification");
            this.tsmSetNotification.Click += new System.EventHandler(this.tsmSetNotification_Click);
            //
            // toolStripSeparator13
            //
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            //
            // tsmEditGroupHeader
            //
            this.tsmEditGroupHeader.Image = global::WorkOrder.Properties.Resources.Program_Group_icon16x16;
            this.tsmEditGroupHeader.Name = "tsmEditGroupHeader";
            resources.ApplyResources(this.tsmEditGroupHeader, "tsmEditGroupHeader");
            this.tsmEditGroupHeader.Click += new System.EventHandler(this.tsmEditGroupHeader_Click);
            //
            // tsmReplace
            //
            this.tsmReplace.Image = global::WorkOrder.Properties.Resources.Replace;
            this.tsmReplace.Name = "tsmReplace";
            resources.ApplyResources(this.tsmReplace, "tsmReplace");
            //
            // treeListColumn4
            //
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "ID";
            this.treeListColumn4.Name = "treeListColumn4";
            //
            // treeListColumn5
            //
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "REV_SERIES_ID";
            this.treeListColumn5.Name = "treeListColumn5";
            //
            // treeListColumn6
            //
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "STATUS_TYPE";
            this.treeListColumn6.Name = "treeListColumn6";
            //
            // treeListColumn8
            //
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "USE_EXT_REV_SERIES";
            this.treeListColumn8.Name = "treeListColumn8";
            //
            // navBarItem2
            //
            resources.ApplyResources(this.navBarItem2, "navBarItem2");
            this.navBarItem2.Name = "navBarItem2";
            //
            // toolTip1
            //
            this.toolTip1.ShowAlways = true;
            //
            // frmOrder
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Name = "frmOrder";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.frmOrder_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOrder_FormClosing);
            this.Load += new System.EventHandler(this.frmOrder_Load);
            this.Resize += new System.EventHandler(this.frmOrder_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.rpiSearchPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiUsersGroup)).EndInit();
            this.cmnuOrder2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nUpPercetageCompletion)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlPrjGenealogy)).EndInit();
            this.tcWO.ResumeLayout(false);
            this.tpProjectTeam.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrjTeam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrjTeam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCalendar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBudget1)).EndInit();
            this.panel30.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel28.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimalPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudManHourRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeingDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercentageWork)).EndInit();
            this.tpSystems.ResumeLayout(false);
            this.panel37.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSystemDes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiVendore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiResource)).EndInit();
            this.panel40.ResumeLayout(false);
            this.panel39.ResumeLayout(false);
            this.tpTransmittal.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTypeMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTypeMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRouteOnRelease)).EndInit();
            this.panel7.ResumeLayout(false);
            this.tpAM.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAppStatusCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAppStatusCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riCRev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPercentage)).EndInit();
            this.tpISCMapping.ResumeLayout(false);
            this.panel35.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcISCMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvISCMApping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRevReq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).EndInit();
            this.tpBoards.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit6)).EndInit();
            this.panel9.ResumeLayout(false);
            this.tpDocuments.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicAssociationStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            this.tpCorrespondence.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcCorrespondence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCorrespondence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rimInOutCorrDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rimAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView15)).EndInit();
            this.panel26.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.tpReference.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlRO)).EndInit();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlRefO)).EndInit();
            this.panel13.ResumeLayout(false);
            this.tpNotes.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tpArea.ResumeLayout(false);
            this.panel34.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlArea)).EndInit();
            this.cmnuArea.ResumeLayout(false);
            this.pnlAreaUpDown.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tpPlanningTemplate.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.gbRefreshWBS.ResumeLayout(false);
            this.gbRefreshWBS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRuleOfCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRuleSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView30)).EndInit();
            this.pnlUpDown.ResumeLayout(false);
            this.tlpPlanningProperties.ResumeLayout(false);
            this.tpLCS.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit3)).EndInit();
            this.panel17.ResumeLayout(false);
            this.tpTemplate.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlTemplates)).EndInit();
            this.panel16.ResumeLayout(false);
            this.tpLineItems.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLineItems)).EndInit();
            this.cmnuLineItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripClip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripstatus)).EndInit();
            this.panel19.ResumeLayout(false);
            this.tpProjectSites.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPtype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rTemplate)).EndInit();
            this.panel23.ResumeLayout(false);
            this.tpcustomProperties.ResumeLayout(false);
            this.tpProjectViewResource.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPVResource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView16)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tbWrenchDrive.ResumeLayout(false);
            this.gbWrenchDrive.ResumeLayout(false);
            this.gbWrenchDrive.PerformLayout();
            this.tbExternalResources.ResumeLayout(false);
            this.panel41.ResumeLayout(false);
            this.panel43.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExternalResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExternalResources)).EndInit();
            this.panel42.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkHideHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nvbrProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.cmnuOrder3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
