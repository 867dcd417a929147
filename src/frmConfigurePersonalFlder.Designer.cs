namespace WorkOrder
{
    partial class frmConfigurePersonalFlder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigurePersonalFlder));
            this.gdConfigurePersonalFlder = new DevExpress.XtraGrid.GridControl();
            this.gConfigureView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcFolderId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFolderName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rchkView = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.gcFolderString = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gdConfigurePersonalFlder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gConfigureView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchkView)).BeginInit();
            this.SuspendLayout();
            // 
            // gdConfigurePersonalFlder
            // 
            resources.ApplyResources(this.gdConfigurePersonalFlder, "gdConfigurePersonalFlder");
            this.gdConfigurePersonalFlder.MainView = this.gConfigureView;
            this.gdConfigurePersonalFlder.Name = "gdConfigurePersonalFlder";
            this.gdConfigurePersonalFlder.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rchkView});
            this.gdConfigurePersonalFlder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gConfigureView});
            // 
            // gConfigureView
            // 
            this.gConfigureView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcFolderId,
            this.gcFolderName,
            this.gcFolderString,
            this.gcView});
            this.gConfigureView.GridControl = this.gdConfigurePersonalFlder;
            this.gConfigureView.Name = "gConfigureView";
            this.gConfigureView.OptionsView.ShowAutoFilterRow = true;
            this.gConfigureView.OptionsView.ShowGroupPanel = false;
            this.gConfigureView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gConfigureView_FocusedRowChanged);
            // 
            // gcFolderId
            // 
            resources.ApplyResources(this.gcFolderId, "gcFolderId");
            this.gcFolderId.Name = "gcFolderId";
            this.gcFolderId.OptionsColumn.AllowEdit = false;
            this.gcFolderId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcFolderName
            // 
            resources.ApplyResources(this.gcFolderName, "gcFolderName");
            this.gcFolderName.FieldName = "FOLDER_NAME";
            this.gcFolderName.Name = "gcFolderName";
            this.gcFolderName.OptionsColumn.AllowEdit = false;
            this.gcFolderName.OptionsColumn.AllowMove = false;
            this.gcFolderName.OptionsColumn.ReadOnly = true;
            // 
            // gcView
            // 
            resources.ApplyResources(this.gcView, "gcView");
            this.gcView.ColumnEdit = this.rchkView;
            this.gcView.FieldName = "IS_VIEW";
            this.gcView.Name = "gcView";
            // 
            // rchkView
            // 
            resources.ApplyResources(this.rchkView, "rchkView");
            this.rchkView.Name = "rchkView";
            this.rchkView.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.rchkView.ValueChecked = 1;
            this.rchkView.ValueUnchecked = 0;
            this.rchkView.Click += new System.EventHandler(this.rchkView_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // gcFolderString
            // 
            resources.ApplyResources(this.gcFolderString, "gcFolderString");
            this.gcFolderString.FieldName = "FOLDER_STRING";
            this.gcFolderString.Name = "gcFolderString";
            this.gcFolderString.OptionsColumn.AllowEdit = false;
            this.gcFolderString.OptionsColumn.AllowMove = false;
            this.gcFolderString.OptionsColumn.ReadOnly = true;
            // 
            // frmConfigurePersonalFlder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gdConfigurePersonalFlder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigurePersonalFlder";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmConfigurePersonalFlder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdConfigurePersonalFlder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gConfigureView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchkView)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gdConfigurePersonalFlder;
        private DevExpress.XtraGrid.Views.Grid.GridView gConfigureView;
        private DevExpress.XtraGrid.Columns.GridColumn gcFolderId;
        private DevExpress.XtraGrid.Columns.GridColumn gcFolderName;
        private DevExpress.XtraGrid.Columns.GridColumn gcView;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchkView;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private DevExpress.XtraGrid.Columns.GridColumn gcFolderString;
    }
}
