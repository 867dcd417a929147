namespace WorkOrder
{
    partial class frmPersonalFolderView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPersonalFolderView));
            this.gdPersonalView = new DevExpress.XtraGrid.GridControl();
            this.gView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcItemId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcItemNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gComments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gCustomFail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rComboEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.rSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.rbuttonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gdPersonalView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rComboEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbuttonEdit)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gdPersonalView
            // 
            resources.ApplyResources(this.gdPersonalView, "gdPersonalView");
            this.gdPersonalView.MainView = this.gView;
            this.gdPersonalView.Name = "gdPersonalView";
            this.gdPersonalView.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rTextEdit,
            this.rComboEdit,
            this.rDateEdit,
            this.rSpinEdit,
            this.rbuttonEdit});
            this.gdPersonalView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gView});
            this.gdPersonalView.Click += new System.EventHandler(this.gdPersonalView_Click);
            // 
            // gView
            // 
            this.gView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcItemId,
            this.gcItemNo,
            this.gComments,
            this.gCustomFail});
            this.gView.GridControl = this.gdPersonalView;
            this.gView.Name = "gView";
            this.gView.OptionsView.ColumnAutoWidth = false;
            this.gView.OptionsView.ShowGroupPanel = false;
            this.gView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gView_SelectionChanged);
            this.gView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gView_FocusedRowChanged);
            this.gView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gView_FocusedColumnChanged);
            // 
            // gcItemId
            // 
            resources.ApplyResources(this.gcItemId, "gcItemId");
            this.gcItemId.Name = "gcItemId";
            this.gcItemId.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcItemId.OptionsColumn.FixedWidth = true;
            // 
            // gcItemNo
            // 
            resources.ApplyResources(this.gcItemNo, "gcItemNo");
            this.gcItemNo.FieldName = "ITEM_NO";
            this.gcItemNo.Name = "gcItemNo";
            // 
            // gComments
            // 
            resources.ApplyResources(this.gComments, "gComments");
            this.gComments.FieldName = "ERROR";
            this.gComments.Name = "gComments";
            // 
            // gCustomFail
            // 
            resources.ApplyResources(this.gCustomFail, "gCustomFail");
            this.gCustomFail.FieldName = "IS_CUST_FAIL";
            this.gCustomFail.Name = "gCustomFail";
            // 
            // rTextEdit
            // 
            resources.ApplyResources(this.rTextEdit, "rTextEdit");
            this.rTextEdit.Name = "rTextEdit";
            // 
            // rComboEdit
            // 
            resources.ApplyResources(this.rComboEdit, "rComboEdit");
            this.rComboEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rComboEdit.Buttons"))))});
            this.rComboEdit.Name = "rComboEdit";
            // 
            // rDateEdit
            // 
            resources.ApplyResources(this.rDateEdit, "rDateEdit");
            this.rDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rDateEdit.Buttons"))))});
            this.rDateEdit.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.rDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.rDateEdit.Name = "rDateEdit";
            this.rDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // rSpinEdit
            // 
            resources.ApplyResources(this.rSpinEdit, "rSpinEdit");
            this.rSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rSpinEdit.Name = "rSpinEdit";
            // 
            // rbuttonEdit
            // 
            resources.ApplyResources(this.rbuttonEdit, "rbuttonEdit");
            this.rbuttonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rbuttonEdit.Name = "rbuttonEdit";
            this.rbuttonEdit.ReadOnly = true;
            this.rbuttonEdit.Click += new System.EventHandler(this.rbuttonEdit_Click);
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
            this.btnApply.Tag = "";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gdPersonalView);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // frmPersonalFolderView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPersonalFolderView";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmPersonalFolderView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gdPersonalView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rComboEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbuttonEdit)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gdPersonalView;
        private DevExpress.XtraGrid.Views.Grid.GridView gView;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private DevExpress.XtraGrid.Columns.GridColumn gcItemId;
        private DevExpress.XtraGrid.Columns.GridColumn gcItemNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rComboEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rbuttonEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gComments;
        private DevExpress.XtraGrid.Columns.GridColumn gCustomFail;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;

    }
}
