namespace WorkOrder
{
    partial class frmRuleSetMaster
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuleSetMaster));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnnApply = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fltrRule = new DevExpress.XtraEditors.FilterControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbtnHybrid = new System.Windows.Forms.RadioButton();
            this.rdbQuantity = new System.Windows.Forms.RadioButton();
            this.rbtnParallel = new System.Windows.Forms.RadioButton();
            this.rbtnSequencial = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRuleSet = new System.Windows.Forms.TextBox();
            this.cboCopyFrom = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnnApply);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnnApply
            // 
            resources.ApplyResources(this.btnnApply, "btnnApply");
            this.btnnApply.Name = "btnnApply";
            this.btnnApply.UseVisualStyleBackColor = true;
            this.btnnApply.Click += new System.EventHandler(this.btnnApply_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fltrRule);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // fltrRule
            // 
            this.fltrRule.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.fltrRule, "fltrRule");
            this.fltrRule.Name = "fltrRule";
            this.fltrRule.FilterChanged += new DevExpress.XtraEditors.FilterChangedEventHandler(this.fltrRule_FilterChanged);
            this.fltrRule.FilterStringChanged += new System.EventHandler(this.fltrRule_FilterStringChanged);
            this.fltrRule.BeforeShowValueEditor += new DevExpress.XtraEditors.Filtering.ShowValueEditorEventHandler(this.fltrRule_BeforeShowValueEditor);
            this.fltrRule.DisposeValueEditor += new DevExpress.XtraEditors.Filtering.DisposeValueEditorEventHandler(this.fltrRule_DisposeValueEditor);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.txtRuleSet);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cboCopyFrom);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbtnHybrid);
            this.panel2.Controls.Add(this.rdbQuantity);
            this.panel2.Controls.Add(this.rbtnParallel);
            this.panel2.Controls.Add(this.rbtnSequencial);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // rbtnHybrid
            // 
            resources.ApplyResources(this.rbtnHybrid, "rbtnHybrid");
            this.rbtnHybrid.Name = "rbtnHybrid";
            this.rbtnHybrid.TabStop = true;
            this.rbtnHybrid.UseVisualStyleBackColor = true;
            this.rbtnHybrid.CheckedChanged += new System.EventHandler(this.rbtnHybrid_CheckedChanged);
            // 
            // rdbQuantity
            // 
            resources.ApplyResources(this.rdbQuantity, "rdbQuantity");
            this.rdbQuantity.Name = "rdbQuantity";
            this.rdbQuantity.TabStop = true;
            this.rdbQuantity.UseVisualStyleBackColor = true;
            this.rdbQuantity.CheckedChanged += new System.EventHandler(this.rdbQuantity_CheckedChanged);
            // 
            // rbtnParallel
            // 
            resources.ApplyResources(this.rbtnParallel, "rbtnParallel");
            this.rbtnParallel.Name = "rbtnParallel";
            this.rbtnParallel.TabStop = true;
            this.rbtnParallel.UseVisualStyleBackColor = true;
            this.rbtnParallel.CheckedChanged += new System.EventHandler(this.rbtnParallel_CheckedChanged);
            // 
            // rbtnSequencial
            // 
            resources.ApplyResources(this.rbtnSequencial, "rbtnSequencial");
            this.rbtnSequencial.Checked = true;
            this.rbtnSequencial.Name = "rbtnSequencial";
            this.rbtnSequencial.TabStop = true;
            this.rbtnSequencial.UseVisualStyleBackColor = true;
            this.rbtnSequencial.CheckedChanged += new System.EventHandler(this.rbtnSequencial_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtRuleSet
            // 
            resources.ApplyResources(this.txtRuleSet, "txtRuleSet");
            this.txtRuleSet.Name = "txtRuleSet";
            this.txtRuleSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRuleSet_KeyPress);
            this.txtRuleSet.Leave += new System.EventHandler(this.txtRuleSet_Leave);
            // 
            // cboCopyFrom
            // 
            this.cboCopyFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCopyFrom.FormattingEnabled = true;
            resources.ApplyResources(this.cboCopyFrom, "cboCopyFrom");
            this.cboCopyFrom.Name = "cboCopyFrom";
            this.cboCopyFrom.SelectedIndexChanged += new System.EventHandler(this.cboCopyFrom_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupBox1);
            // 
            // frmRuleSetMaster
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRuleSetMaster";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmRuleSetMaster_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRuleSet;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cboCopyFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnnApply;
        private DevExpress.XtraEditors.FilterControl fltrRule;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbtnParallel;
        private System.Windows.Forms.RadioButton rbtnSequencial;
        private System.Windows.Forms.RadioButton rdbQuantity;
        private System.Windows.Forms.RadioButton rbtnHybrid;
    }
}
