/*
 * Defines a fixed-size 284 by 262 form with one button at (162, 162) whose text is button1; no
 * event handlers are wired, so the form only displays and disposes its container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WorkOrder
{
    public class frmDistributionListOrder : Form
    {
        private Button button1;
        private System.ComponentModel.IContainer components = null;
        public frmDistributionListOrder()
        {
            InitializeComponent();
        }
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
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.button1.Location = new System.Drawing.Point(162, 162);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.button1);
            this.Name = "frmDistributionListOrder";
            this.Text = "frmDistributionListOrder";
            this.ResumeLayout(false);

        }
    }
}
