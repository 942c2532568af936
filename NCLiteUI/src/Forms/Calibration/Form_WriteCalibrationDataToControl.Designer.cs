namespace NCLiteUI.Forms.Calibration 
{
    partial class Form_WriteCalibrationDataToControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_WriteCalibrationDataToControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_counter = new System.Windows.Forms.Panel();
            this.axisParameterControl1 = new NCLiteUI.Forms.CustomControl.AxisParameterControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel_counter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.axisParameterControl1, 7, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel_counter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_counter, 6);
            resources.ApplyResources(this.panel_counter, "panel_counter");
            this.panel_counter.Name = "panel_counter";
            this.tableLayoutPanel1.SetRowSpan(this.panel_counter, 7);
            // 
            // axisParameterControl1
            // 
            this.axisParameterControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel1.SetColumnSpan(this.axisParameterControl1, 10);
            resources.ApplyResources(this.axisParameterControl1, "axisParameterControl1");
            this.axisParameterControl1.IsAllValid = false;
            this.axisParameterControl1.Name = "axisParameterControl1";
            this.tableLayoutPanel1.SetRowSpan(this.axisParameterControl1, 18);
            // 
            // Form_WriteCalibrationDataToControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form_WriteCalibrationDataToControl";
            this.Load += new System.EventHandler(this.Form_UpdateVar_Load);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_counter;
        private CustomControl.AxisParameterControl axisParameterControl1;
    }
}
