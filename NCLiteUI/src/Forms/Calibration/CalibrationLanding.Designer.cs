namespace NCLiteUI.Forms.Calibration
{
    partial class CalibrationLanding
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lb_probeFile;
        private System.Windows.Forms.GroupBox gb_probe;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RichTextBox rtb_instructions;
        private NCLiteUI.Forms.CustomControl.ProbeCalibrationGadget probeCalibrationGadget;
        private System.Windows.Forms.Label lbl_nominal;
        private System.Windows.Forms.Label lbl_measured;
        private System.Windows.Forms.Label lbl_xCap;
        private System.Windows.Forms.Label lbl_offNomX;
        private System.Windows.Forms.Label lbl_offMeasX;
        private System.Windows.Forms.Label lbl_yCap;
        private System.Windows.Forms.Label lbl_offNomY;
        private System.Windows.Forms.Label lbl_offMeasY;
        private System.Windows.Forms.Label lbl_zCap;
        private System.Windows.Forms.Label lbl_offNomZ;
        private System.Windows.Forms.Label lbl_offMeasZ;
        private System.Windows.Forms.Label lbl_dCap;
        private System.Windows.Forms.Label lbl_diaNom;
        private System.Windows.Forms.Label lbl_diaMeas;
        private System.Windows.Forms.Label lbl_pocketCap;
        private System.Windows.Forms.Label lbl_pocket;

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
            this.lb_probeFile = new System.Windows.Forms.ListBox();
            this.gb_probe = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rtb_instructions = new System.Windows.Forms.RichTextBox();
            this.probeCalibrationGadget = new NCLiteUI.Forms.CustomControl.ProbeCalibrationGadget();
            this.lbl_nominal = new System.Windows.Forms.Label();
            this.lbl_measured = new System.Windows.Forms.Label();
            this.lbl_xCap = new System.Windows.Forms.Label();
            this.lbl_offNomX = new System.Windows.Forms.Label();
            this.lbl_offMeasX = new System.Windows.Forms.Label();
            this.lbl_yCap = new System.Windows.Forms.Label();
            this.lbl_offNomY = new System.Windows.Forms.Label();
            this.lbl_offMeasY = new System.Windows.Forms.Label();
            this.lbl_zCap = new System.Windows.Forms.Label();
            this.lbl_offNomZ = new System.Windows.Forms.Label();
            this.lbl_offMeasZ = new System.Windows.Forms.Label();
            this.lbl_dCap = new System.Windows.Forms.Label();
            this.lbl_diaNom = new System.Windows.Forms.Label();
            this.lbl_diaMeas = new System.Windows.Forms.Label();
            this.lbl_pocketCap = new System.Windows.Forms.Label();
            this.lbl_pocket = new System.Windows.Forms.Label();
            this.gb_probe.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_probeFile
            // 
            this.lb_probeFile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lb_probeFile.ItemHeight = 30;
            this.lb_probeFile.Location = new System.Drawing.Point(20, 130);
            this.lb_probeFile.Name = "lb_probeFile";
            this.lb_probeFile.Size = new System.Drawing.Size(380, 600);
            this.lb_probeFile.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_probeFile_DrawItem);
            this.lb_probeFile.SelectedIndexChanged += new System.EventHandler(this.lb_probeFile_SelectedIndexChanged);
            // 
            // gb_probe
            // 
            this.gb_probe.Controls.Add(this.tableLayoutPanel1);
            this.gb_probe.ForeColor = System.Drawing.Color.White;
            this.gb_probe.Location = new System.Drawing.Point(420, 130);
            this.gb_probe.Name = "gb_probe";
            this.gb_probe.Size = new System.Drawing.Size(520, 260);
            this.gb_probe.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_nominal, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_measured, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_xCap, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_offNomX, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_offMeasX, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_yCap, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_offNomY, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_offMeasY, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_zCap, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_offNomZ, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_offMeasZ, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_dCap, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_diaNom, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_diaMeas, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_pocketCap, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_pocket, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.lbl_nominal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_nominal.Name = "lbl_nominal";
            this.lbl_measured.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_measured.Name = "lbl_measured";
            this.lbl_xCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_xCap.Name = "lbl_xCap";
            this.lbl_xCap.Text = "X:";
            this.lbl_offNomX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_offNomX.Name = "lbl_offNomX";
            this.lbl_offMeasX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_offMeasX.Name = "lbl_offMeasX";
            this.lbl_yCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_yCap.Name = "lbl_yCap";
            this.lbl_yCap.Text = "Y:";
            this.lbl_offNomY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_offNomY.Name = "lbl_offNomY";
            this.lbl_offMeasY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_offMeasY.Name = "lbl_offMeasY";
            this.lbl_zCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_zCap.Name = "lbl_zCap";
            this.lbl_zCap.Text = "Z:";
            this.lbl_offNomZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_offNomZ.Name = "lbl_offNomZ";
            this.lbl_offMeasZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_offMeasZ.Name = "lbl_offMeasZ";
            this.lbl_dCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_dCap.Name = "lbl_dCap";
            this.lbl_dCap.Text = "D:";
            this.lbl_diaNom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_diaNom.Name = "lbl_diaNom";
            this.lbl_diaMeas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_diaMeas.Name = "lbl_diaMeas";
            this.lbl_pocketCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pocketCap.Name = "lbl_pocketCap";
            this.lbl_pocketCap.Text = "Pocket:";
            this.lbl_pocket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pocket.Name = "lbl_pocket";
            // 
            // rtb_instructions
            // 
            this.rtb_instructions.Location = new System.Drawing.Point(420, 410);
            this.rtb_instructions.Name = "rtb_instructions";
            this.rtb_instructions.ReadOnly = true;
            this.rtb_instructions.Size = new System.Drawing.Size(520, 320);
            this.rtb_instructions.TabStop = false;
            // 
            // probeCalibrationGadget
            // 
            this.probeCalibrationGadget.Location = new System.Drawing.Point(960, 130);
            this.probeCalibrationGadget.Name = "probeCalibrationGadget";
            this.probeCalibrationGadget.Size = new System.Drawing.Size(300, 200);
            this.probeCalibrationGadget.TabStop = false;
            // 
            // CalibrationLanding
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1280, 870);
            this.Controls.Add(this.lb_probeFile);
            this.Controls.Add(this.gb_probe);
            this.Controls.Add(this.rtb_instructions);
            this.Controls.Add(this.probeCalibrationGadget);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CalibrationLanding";
            this.Load += new System.EventHandler(this.CalibrationLanding_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_probe.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
