using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GlobalResource;
using Kinematics;
using NCLiteUI.Forms.CustomControl;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Calibration
{
    /// <summary>
    /// Mill-turn (wrist head) probe calibration: the probe in the spindle, the sphere tool taught
    /// for it, the wrist axis with the angles it is calibrated at, the work offset and the moves.
    /// Learned values (sphere tool, wrist vectors) are shown; the rest is typed in.
    /// </summary>
    public partial class Form_WristHead_Calibration : baseForm
    {
        public Invokingdelegate pWorkOffsetChanged = null;

        private double[] m_sphereCenter = new double[3];
        private double[] m_sphereVector = new double[3];
        private double[] m_sphereTableAngles = new double[3];
        private List<double> m_wristAngles = new List<double>();
        private MachineAxesEnum m_axisID = MachineAxesEnum.eCCAxis4;

        public Form_WristHead_Calibration()
        {
            InitializeComponent();
            this.SetTopLevel(false);
            InitialResourceString();
            wkoListControl1.SelectIndexChangedCallback += WorkOffset_SelectIndexChanged;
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
            gb_probe.Text = StringRes.PCD_AVERAGE_TOTAL_LENGTH;
            gb_sphere.Text = StringRes.PCD_CALIBRATION_SPHERE_TOOL;
            gb_wrist.Text = StringRes.PCD_AXIS_TYPE_WRIST;
            lbl_feedCaption.Text = StringRes.PARAM_UI_PROBING_FEED;
        }

        #region probe
        public string ProbeFileName { get { return lbl_probeFile.Text; } set { textControl(lbl_probeFile, value); } }
        public int ProbePocketNumber { get { return Global.ConvertToInt(lbl_pocket.Text); } set { textControl(lbl_pocket, value.ToString()); } }
        public double AverageTotalLengthNorminal { set { textControl(lbl_lengthNominal, globalManager.FormatValue(value, false)); } }
        public double AverageTotalLengthActual { set { textControl(lbl_lengthActual, globalManager.FormatValue(value, false)); } }
        public double TipNominalDiameter { set { textControl(lbl_tipNominal, globalManager.FormatValue(value, false)); } }
        public double TipMeasuredDiameter { set { textControl(lbl_tipMeasured, globalManager.FormatValue(value, false)); } }

        /// <summary>
        /// A probe file is loaded and its tip has a measured diameter.
        /// </summary>
        public bool IsProbeLoaded
        {
            get { return !string.IsNullOrEmpty(lbl_probeFile.Text) && !string.IsNullOrEmpty(lbl_tipMeasured.Text); }
        }
        #endregion

        #region sphere tool (learned)
        public double[] SphereTool_Center
        {
            get { return (double[])m_sphereCenter.Clone(); }
            set { m_sphereCenter = (double[])value.Clone(); textControl(lbl_sphereCenter, globalManager.XYZToString(value, false)); }
        }

        public double[] SphereTool_Vector
        {
            get { return (double[])m_sphereVector.Clone(); }
            set { m_sphereVector = (double[])value.Clone(); textControl(lbl_sphereVector, VectorText(value)); }
        }

        public double SphereTool_Diameter
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(lbl_sphereDiameter.Text)); }
            set { textControl(lbl_sphereDiameter, globalManager.FormatValue(value, false)); }
        }

        public double[] SphereTool_TableAngles
        {
            get { return (double[])m_sphereTableAngles.Clone(); }
            set
            {
                m_sphereTableAngles = (double[])value.Clone();
                textControl(lbl_sphereAngles, string.Join(", ", Array.ConvertAll(value, a => globalManager.FormatAngleValue(a, true))));
            }
        }
        #endregion

        #region wrist
        public MachineAxesEnum AxisID
        {
            get { return m_axisID; }
            set { m_axisID = value; textControl(lbl_axis, value.ToString()); }
        }

        public List<double> WristAngleList
        {
            get { return new List<double>(m_wristAngles); }
            set
            {
                m_wristAngles = value == null ? new List<double>() : new List<double>(value);
                lb_angles.Items.Clear();
                foreach (double a in m_wristAngles)
                    lb_angles.Items.Add(globalManager.FormatAngleValue(a, true));
                if (NeedUpdateUI) ValidateInputs(true);
            }
        }

        public int NumPointsPerSphere
        {
            get { return Global.ConvertToInt(tb_numPoints.PCDText); }
            set { textControl(tb_numPoints, value.ToString()); }
        }

        public double SafeRotationPivotHeight
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_safeHeight.PCDText)); }
            set { textControl(tb_safeHeight, globalManager.FormatValue(value, true)); }
        }

        public double[] WristIJK_Nominal { set { textControl(lbl_ijkNominal, VectorText(value)); } }
        public double[] WristIJK_Actual { set { textControl(lbl_ijkActual, VectorText(value)); } }

        public string CalibratedAxisInformation
        {
            get { return lbl_calInfo.Text; }
            set { textControl(lbl_calInfo, value); }
        }

        public override void ClearCalibrateDate()
        {
            CalibratedAxisInformation = string.Empty;
        }
        #endregion

        #region moves
        public double FeedRate
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_feed.PCDText)); }
            set { textControl(tb_feed, globalManager.FormatValue(value, true)); }
        }

        public double Prehit
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_prehit.PCDText)); }
            set { textControl(tb_prehit, globalManager.FormatValue(value, true)); }
        }
        #endregion

        #region work offset
        public string workOffsetName
        {
            get { return wkoListControl1.workOffsetName; }
            set { wkoListControl1.workOffsetName = value; }
        }

        /// <summary>
        /// Lists the machine's work offsets and chooses the given one.
        /// </summary>
        public void LocateActiveWorkOffset(string name)
        {
            wkoListControl1.init_WorkOffset();
            wkoListControl1.workOffsetName = name;
        }

        public void set_WorkOffset()
        {
            wkoListControl1.set_WorkOffset();
        }

        private void WorkOffset_SelectIndexChanged(object sender, EventArgs e)
        {
            if (pWorkOffsetChanged != null) pWorkOffsetChanged();
        }
        #endregion

        private string VectorText(double[] v)
        {
            return string.Join(", ", Array.ConvertAll(v, c => globalManager.FormatValue(c, false, Utilities.ConvertType.NoConvertLinear)));
        }

        /// <summary>
        /// Entries typed in must be valid, a work offset chosen and at least one wrist angle set.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool ok = tb_numPoints.ValueOkay && tb_safeHeight.ValueOkay && tb_feed.ValueOkay && tb_prehit.ValueOkay;
            string msg = StringRes.MSG_INPUT_VALUE_REQUIRED;
            if (ok && m_wristAngles.Count == 0)
            {
                ok = false;
                msg = StringRes.MSG_WRIST_CALIBRATION_OPTIONS_EMPTY;
            }
            if (ok && string.IsNullOrEmpty(workOffsetName))
            {
                ok = false;
                msg = StringRes.MSG_SELECT_WORKOFFSET;
            }
            m_bIsInputFieldsReady = ok;
            if (bMsgRequired) FireMsgtoUI(ok, ok ? m_CurrentGuideMsg : msg);
            return ok;
        }

        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        public override void EnableControls(bool bEnabled)
        {
            foreach (PCDStarTextBox tb in new PCDStarTextBox[] { tb_numPoints, tb_safeHeight, tb_feed, tb_prehit })
            {
                tb.ReadOnly = !bEnabled;
                tb.TabStop = bEnabled;
            }
            wkoListControl1.EnableControls(bEnabled);
        }

        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write("Wrist axis:" + lbl_axis.Text);
            LogFileOutput.MenuLogOut.Write("Angles:" + string.Join(", ", m_wristAngles));
            LogFileOutput.MenuLogOut.Write("Points per sphere:" + tb_numPoints.PCDText);
            LogFileOutput.MenuLogOut.Write("Work Offset:" + workOffsetName);
            base.LogScreen();
        }

        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI) ValidateInputs(true);
        }

        private void Form_WristHead_Calibration_Load(object sender, EventArgs e)
        {
            SetFormImage(this, null);
            SetFormTitle(this, StringRes.PCD_AXIS_TYPE_WRIST);
            pb_Image.Hide();
        }
    }
}
