namespace WorkOrder
{
    partial class frmTimeLogActivity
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimeLogActivity));
            this.gpActivity = new System.Windows.Forms.GroupBox();
            this.grdActivities = new DevExpress.XtraGrid.GridControl();
            this.gvActivity = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcActivity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcActivityDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiChkSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gpOkCancel = new System.Windows.Forms.GroupBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.gpActivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdActivities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkSelect)).BeginInit();
            this.gpOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpActivity
            // 
            this.gpActivity.Controls.Add(this.chkSelectAll);
            this.gpActivity.Controls.Add(this.grdActivities);
            resources.ApplyResources(this.gpActivity, "gpActivity");
            this.gpActivity.Name = "gpActivity";
            this.gpActivity.TabStop = false;
            // 
            // grdActivities
            // 
            resources.ApplyResources(this.grdActivities, "grdActivities");
            this.grdActivities.MainView = this.gvActivity;
            this.grdActivities.Name = "grdActivities";
            this.grdActivities.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiChkSelect});
            this.grdActivities.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvActivity});
            // 
            // gvActivity
            // 
            this.gvActivity.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcActivity,
            this.gcActivityDescription,
            this.gcSelect});
            this.gvActivity.GridControl = this.grdActivities;
            this.gvActivity.Name = "gvActivity";
            this.gvActivity.OptionsCustomization.AllowColumnMoving = false;
            this.gvActivity.OptionsCustomization.AllowGroup = false;
            this.gvActivity.OptionsView.ShowAutoFilterRow = true;
            this.gvActivity.OptionsView.ShowGroupPanel = false;
            // 
            // gcActivity
            // 
            resources.ApplyResources(this.gcActivity, "gcActivity");
            this.gcActivity.FieldName = "ACTIVITY_ID";
            this.gcActivity.Name = "gcActivity";
            // 
            // gcActivityDescription
            // 
            resources.ApplyResources(this.gcActivityDescription, "gcActivityDescription");
            this.gcActivityDescription.FieldName = "ACTIVITY_DESCRIPTION";
            this.gcActivityDescription.Name = "gcActivityDescription";
            this.gcActivityDescription.OptionsColumn.AllowEdit = false;
            this.gcActivityDescription.OptionsColumn.AllowMove = false;
            this.gcActivityDescription.OptionsColumn.ReadOnly = true;
            // 
            // gcSelect
            // 
            resources.ApplyResources(this.gcSelect, "gcSelect");
            this.gcSelect.ColumnEdit = this.rpiChkSelect;
            this.gcSelect.FieldName = "CHECKED";
            this.gcSelect.Name = "gcSelect";
            this.gcSelect.OptionsColumn.AllowMove = false;
            this.gcSelect.OptionsColumn.AllowSize = false;
            // 
            // rpiChkSelect
            // 
            resources.ApplyResources(this.rpiChkSelect, "rpiChkSelect");
            this.rpiChkSelect.Name = "rpiChkSelect";
            this.rpiChkSelect.ValueChecked = 1;
            this.rpiChkSelect.ValueUnchecked = 0;
            // 
            // gpOkCancel
            // 
            this.gpOkCancel.Controls.Add(this.btnOk);
            this.gpOkCancel.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.gpOkCancel, "gpOkCancel");
            this.gpOkCancel.Name = "gpOkCancel";
            this.gpOkCancel.TabStop = false;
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
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkSelectAll
            // 
            resources.ApplyResources(this.chkSelectAll, "chkSelectAll");
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // frmTimeLogActivity
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.gpOkCancel);
            this.Controls.Add(this.gpActivity);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTimeLogActivity";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmTimeLogActivity_Load);
            this.gpActivity.ResumeLayout(false);
            this.gpActivity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdActivities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkSelect)).EndInit();
            this.gpOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gpActivity;
        private System.Windows.Forms.GroupBox gpOkCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraGrid.GridControl grdActivities;
        private DevExpress.XtraGrid.Views.Grid.GridView gvActivity;
        private DevExpress.XtraGrid.Columns.GridColumn gcActivity;
        private DevExpress.XtraGrid.Columns.GridColumn gcActivityDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChkSelect;
        private System.Windows.Forms.CheckBox chkSelectAll;
    }
}
