using System;
using System.Windows.Forms;
using GlobalResource;
using NCLiteUI.Forms.CustomControl;
using Utilities;

namespace NCLiteUI.Forms.Calibration
{
    /// <summary>
    /// The calibration menu screen: the probe files to choose from, the chosen probe's tip offsets,
    /// diameters, pocket and instructions, and the probe in use.
    /// </summary>
    public partial class CalibrationLanding : baseForm
    {
        /// <summary>
        /// Called with the list box on every selection change.
        /// </summary>
        internal ancestorForm.InvokingObject frmEventProbeChange = null;

        public CalibrationLanding()
        {
            InitializeComponent();
            this.SetTopLevel(false);
            InitialResourceString();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x40000000 | 0x04000000;    // WS_CHILD | WS_CLIPSIBLINGS
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        protected override void InitialResourceString()
        {
            gb_probe.Text = StringRes.PCD_TIP_NOMINAL;
            lbl_nominal.Text = StringRes.PCD_TIP_NOMINAL;
            lbl_measured.Text = StringRes.Form_Caption_Measured;
        }

        public ProbeCalibrationGadget ProbeGadget
        {
            get { return probeCalibrationGadget; }
        }

        public void RefreshProbeFileList(string[] probeFileNameList)
        {
            lb_probeFile.Items.Clear();
            lb_probeFile.SelectedItem = null;
            foreach (string fileName in probeFileNameList)
            {
                if (globalManager.IsSubSpindle != SpindleUntity.IsSubSpindleProbeFile(fileName))
                    continue;
                string displayName = SpindleUntity.GetProbeDisplayNameFromFileName(System.IO.Path.GetFileName(fileName));
                if (!string.IsNullOrEmpty(displayName))
                    lb_probeFile.Items.Add(displayName);
            }
        }

        public override void ClearAllInput()
        {
            foreach (Label l in new[] { lbl_offMeasX, lbl_offMeasY, lbl_offMeasZ, lbl_offNomX, lbl_offNomY, lbl_offNomZ, lbl_diaNom, lbl_diaMeas, lbl_pocket })
                l.Text = string.Empty;
            rtb_instructions.Text = string.Empty;
        }

        public string FileName
        {
            get { return lb_probeFile.SelectedItem == null ? string.Empty : lb_probeFile.SelectedItem.ToString(); }
            set { lb_probeFile.SelectedItem = value; }
        }

        public double[] TipOffset_Measured
        {
            set
            {
                lbl_offMeasX.Text = globalManager.FormatValue(value[0], false, ConvertType.TypeLengthNoOffset);
                lbl_offMeasY.Text = globalManager.FormatValue(value[1], false, ConvertType.TypeLengthNoOffset);
                lbl_offMeasZ.Text = globalManager.FormatValue(value[2], false, ConvertType.TypeLengthNoOffset);
            }
        }

        public double[] TipOffset_Nominal
        {
            set
            {
                lbl_offNomX.Text = globalManager.FormatValue(value[0], false, ConvertType.TypeLengthNoOffset);
                lbl_offNomY.Text = globalManager.FormatValue(value[1], false, ConvertType.TypeLengthNoOffset);
                lbl_offNomZ.Text = globalManager.FormatValue(value[2], false, ConvertType.TypeLengthNoOffset);
            }
        }

        public double NominalTipDiameter
        {
            set { lbl_diaNom.Text = globalManager.FormatValue(value, true, ConvertType.TypeLengthNoOffset); }
        }

        public double ActualTipDiameter
        {
            set { lbl_diaMeas.Text = globalManager.FormatValue(value, false, ConvertType.TypeLengthNoOffset); }
        }

        public int ProbePocket
        {
            get { return Global.ConvertToInt(lbl_pocket.Text); }
            set { lbl_pocket.Text = value.ToString(); }
        }

        public string Instructions
        {
            get { return rtb_instructions.Text; }
            set { rtb_instructions.Text = value; }
        }

        private void lb_probeFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (frmEventProbeChange != null)
                frmEventProbeChange(sender);
        }

        private void lb_probeFile_DrawItem(object sender, DrawItemEventArgs e)
        {
            Forms.Utility.ListBoxHelper.DrawItemEvent(sender, e, 9);
        }

        private void CalibrationLanding_Load(object sender, EventArgs e)
        {
            SetFormImage(this, null);
            SetFormTitle(this, StringRes.PCD_SELECT_PROBE);
            pb_Image.Hide();
            lb_probeFile.Focus();
        }
    }
}
