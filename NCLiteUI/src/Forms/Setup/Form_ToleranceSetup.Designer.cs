namespace NCLiteUI.Forms.Setup
{
    partial class Form_ToleranceSetup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgv_tolerance;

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
            this.dgv_tolerance = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            // 
            // dgv_tolerance
            // 
            this.dgv_tolerance.Location = new System.Drawing.Point(200, 130);
            this.dgv_tolerance.Size = new System.Drawing.Size(880, 640);
            this.dgv_tolerance.AllowUserToAddRows = false;
            this.dgv_tolerance.AllowUserToDeleteRows = false;
            this.dgv_tolerance.AllowUserToResizeRows = false;
            this.dgv_tolerance.RowHeadersVisible = false;
            this.dgv_tolerance.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_tolerance.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_tolerance_CellValueChanged);
            this.dgv_tolerance.Name = "dgv_tolerance";
            // 
            // Form_ToleranceSetup
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1280, 870);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ToleranceSetup";
            this.Load += new System.EventHandler(this.Form_ToleranceSetup_Load);
            this.Controls.Add(this.dgv_tolerance);
            this.ResumeLayout(false);
        }
    }
}
