using System.Windows.Forms;
using NCLiteCore;
using Utilities;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// The probe in use on the start and calibration screens: its file, pocket, tip diameters and when it was calibrated.
    /// </summary>
    public class ProbeCalibrationGadget : UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_probeCaption;
        private System.Windows.Forms.Label lbl_probe;
        private System.Windows.Forms.Label lbl_pocketCaption;
        private System.Windows.Forms.Label lbl_pocket;
        private System.Windows.Forms.Label lbl_nominalCaption;
        private System.Windows.Forms.Label lbl_nominal;
        private System.Windows.Forms.Label lbl_measuredCaption;
        private System.Windows.Forms.Label lbl_measured;
        private System.Windows.Forms.Label lbl_dateCaption;
        private System.Windows.Forms.Label lbl_date;

        public ProbeCalibrationGadget()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the probe file and its default tip; an uncalibrated tip shows no measured values.
        /// </summary>
        public void Init(TipManager probe)
        {
            if (probe == null) return;
            GlobalManager gm = Core.GlobalManager;
            TipObject tip = probe.GetDefaultTip();
            lbl_probe.Text = SpindleUntity.GetProbeDisplayNameFromFileName(probe.FileName);
            lbl_pocket.Text = probe.PocketNumber.ToString();
            lbl_nominal.Text = tip != null ? gm.FormatValue(tip.Diameter_Nominal, false) : string.Empty;
            lbl_measured.Text = tip != null && tip.IsCalibrated ? gm.FormatValue(tip.Diameter_Measured, false) : string.Empty;
            lbl_date.Text = tip != null && tip.IsCalibrated ? tip.CalibrationTime.ToString() : string.Empty;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_probeCaption = new System.Windows.Forms.Label();
            this.lbl_probe = new System.Windows.Forms.Label();
            this.lbl_pocketCaption = new System.Windows.Forms.Label();
            this.lbl_pocket = new System.Windows.Forms.Label();
            this.lbl_nominalCaption = new System.Windows.Forms.Label();
            this.lbl_nominal = new System.Windows.Forms.Label();
            this.lbl_measuredCaption = new System.Windows.Forms.Label();
            this.lbl_measured = new System.Windows.Forms.Label();
            this.lbl_dateCaption = new System.Windows.Forms.Label();
            this.lbl_date = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_probeCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_probe, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_pocketCaption, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_pocket, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_nominalCaption, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_nominal, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_measuredCaption, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_measured, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_dateCaption, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_date, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.lbl_probeCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_probeCaption.Name = "lbl_probeCaption";
            this.lbl_probeCaption.Tag = "";
            this.lbl_probeCaption.Text = "Probe:";
            this.lbl_probeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_probe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_probe.Name = "lbl_probe";
            this.lbl_probe.Tag = "";
            this.lbl_probe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_pocketCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pocketCaption.Name = "lbl_pocketCaption";
            this.lbl_pocketCaption.Tag = "";
            this.lbl_pocketCaption.Text = "Pocket:";
            this.lbl_pocketCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_pocket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_pocket.Name = "lbl_pocket";
            this.lbl_pocket.Tag = "";
            this.lbl_pocket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_nominalCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_nominalCaption.Name = "lbl_nominalCaption";
            this.lbl_nominalCaption.Tag = "";
            this.lbl_nominalCaption.Text = "D nominal:";
            this.lbl_nominalCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_nominal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_nominal.Name = "lbl_nominal";
            this.lbl_nominal.Tag = "";
            this.lbl_nominal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_measuredCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_measuredCaption.Name = "lbl_measuredCaption";
            this.lbl_measuredCaption.Tag = "";
            this.lbl_measuredCaption.Text = "D measured:";
            this.lbl_measuredCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_measured.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_measured.Name = "lbl_measured";
            this.lbl_measured.Tag = "";
            this.lbl_measured.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_dateCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_dateCaption.Name = "lbl_dateCaption";
            this.lbl_dateCaption.Tag = "";
            this.lbl_dateCaption.Text = GlobalResource.StringRes.MSG_CALIBRATE_ON;
            this.lbl_dateCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Tag = "";
            this.lbl_date.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ProbeCalibrationGadget";
            this.Size = new System.Drawing.Size(300, 150);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
