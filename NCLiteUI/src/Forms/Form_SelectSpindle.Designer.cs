namespace NCLiteUI.Forms
{
    partial class Form_SelectSpindle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SelectSpindle));
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_spindle = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_subSpindle = new System.Windows.Forms.RadioButton();
            this.rb_mainSpindle = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel6.SuspendLayout();
            this.gb_spindle.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.gb_spindle, 5, 5);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // gb_spindle
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.gb_spindle, 6);
            this.gb_spindle.Controls.Add(this.tableLayoutPanel14);
            resources.ApplyResources(this.gb_spindle, "gb_spindle");
            this.gb_spindle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_spindle.Name = "gb_spindle";
            this.tableLayoutPanel6.SetRowSpan(this.gb_spindle, 5);
            this.gb_spindle.TabStop = false;
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.rb_subSpindle, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.rb_mainSpindle, 0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // rb_subSpindle
            // 
            resources.ApplyResources(this.rb_subSpindle, "rb_subSpindle");
            this.rb_subSpindle.Name = "rb_subSpindle";
            this.rb_subSpindle.TabStop = true;
            this.rb_subSpindle.UseVisualStyleBackColor = true;
            this.rb_subSpindle.CheckedChanged += new System.EventHandler(this.spindleSaveTypeChanged);
            // 
            // rb_mainSpindle
            // 
            resources.ApplyResources(this.rb_mainSpindle, "rb_mainSpindle");
            this.rb_mainSpindle.Name = "rb_mainSpindle";
            this.rb_mainSpindle.TabStop = true;
            this.rb_mainSpindle.UseVisualStyleBackColor = true;
            this.rb_mainSpindle.CheckedChanged += new System.EventHandler(this.spindleSaveTypeChanged);
            // 
            // Form_SelectSpindle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel6);
            this.Name = "Form_SelectSpindle";
            this.Load += new System.EventHandler(this.Form_SelectSpindle_Load);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.gb_spindle.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.GroupBox gb_spindle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.RadioButton rb_subSpindle;
        private System.Windows.Forms.RadioButton rb_mainSpindle;
    }
}
