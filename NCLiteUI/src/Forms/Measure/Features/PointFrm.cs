using System;
using System.Drawing;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using GlobalResource;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Measure.Features
{
    /// <summary>
    /// The point screen: nominal and measured position, and for a point on a skewed face its
    /// nominal direction, typed as a vector or as two angles.
    /// </summary>
    public partial class PointFrm : Feature
    {
        public PointFrm()
        {
            InitializeComponent();
            this.SetTopLevel(false);
            AddCounter(panel_forCounter);
            ChangeForMode(editingMode);
            InitialResourceString();
        }

        protected override void InitialResourceString()
        {
            gb_parameters.Text = StringRes.Form_Caption_Parameters;
            lbl_nominal.Text = StringRes.PCD_TIP_NOMINAL;
            lbl_measured.Text = StringRes.Form_Caption_Measured;
            rb_vector.Text = "IJK";
            rb_angles.Text = StringRes.PCD_ANGLE;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = (int)(KeyBoard.Flags.WindowStyles.WS_CHILD | KeyBoard.Flags.WindowStyles.WS_CLIPSIBLINGS);
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;
                return cp;
            }
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["POINT"];
        }

        #region Public Property
        public double[] Position_Nominal
        {
            get
            {
                double[] t = new double[3];
                t[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_x.PCDText));
                t[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_y.PCDText));
                t[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_z.PCDText));
                return t;
            }
            set
            {
                textControl(tb_x, globalManager.FormatValue(value[0], true));
                textControl(tb_y, globalManager.FormatValue(value[1], true));
                textControl(tb_z, globalManager.FormatValue(value[2], true));
            }
        }

        public double[] Position_Actual
        {
            set
            {
                textControl(tb_x_actual, globalManager.FormatValue(value[0], false));
                textControl(tb_y_actual, globalManager.FormatValue(value[1], false));
                textControl(tb_z_actual, globalManager.FormatValue(value[2], false));
            }
        }

        public double[] Vector_Nominal
        {
            get
            {
                return new double[] { Global.ConvertToDouble(tb_i.PCDText), Global.ConvertToDouble(tb_j.PCDText), Global.ConvertToDouble(tb_k.PCDText) };
            }
            set
            {
                textControl(tb_i, globalManager.FormatValue(value[0], true, Utilities.ConvertType.NoConvertLinear));
                textControl(tb_j, globalManager.FormatValue(value[1], true, Utilities.ConvertType.NoConvertLinear));
                textControl(tb_k, globalManager.FormatValue(value[2], true, Utilities.ConvertType.NoConvertLinear));
            }
        }

        public double[] VectorAngles_Nominal
        {
            get
            {
                return new double[] { Global.ConvertToDouble(tb_angle1.PCDText), Global.ConvertToDouble(tb_angle2.PCDText) };
            }
            set
            {
                textControl(tb_angle1, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_angle2, globalManager.FormatAngleValue(value[1], true));
            }
        }

        /// <summary>
        /// True when the skewed direction is typed as a vector, false for two angles.
        /// </summary>
        public bool IsVectorUse
        {
            get { return rb_vector.Checked; }
            set { rb_vector.Checked = value; rb_angles.Checked = !value; }
        }
        #endregion

        /// <summary>
        /// The direction rows show only for a skewed face; then the vector or the angle rows, as
        /// isVector says.
        /// </summary>
        public void ShowVectorAngles(bool show, bool isVector)
        {
            IsVectorUse = isVector;
            rb_vector.Visible = rb_angles.Visible = show;
            for (int row = 4; row <= 6; row++)
                Global.EnableRowofTableLayoutPanel(tableLayoutPanel1, row, show && isVector);
            for (int row = 7; row <= 8; row++)
                Global.EnableRowofTableLayoutPanel(tableLayoutPanel1, row, show && !isVector);
            if (show && !isVector)
            {
                string[] names = Global.GetVectorAngleNamesFromWorkFace(Utilities.MeasurementFace.Skew);
                lbl_angle1.Text = names[0];
                lbl_angle2.Text = names[1];
            }
        }

        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write("Nominal Position:");
            LogFileOutput.MenuLogOut.Write("X:" + tb_x.PCDText);
            LogFileOutput.MenuLogOut.Write("Y:" + tb_y.PCDText);
            LogFileOutput.MenuLogOut.Write("Z:" + tb_z.PCDText);
            if (rb_vector.Visible)
            {
                if (IsVectorUse)
                    LogFileOutput.MenuLogOut.Write("Vector:" + tb_i.PCDText + "," + tb_j.PCDText + "," + tb_k.PCDText);
                else
                    LogFileOutput.MenuLogOut.Write("Vector Angles:" + tb_angle1.PCDText + "," + tb_angle2.PCDText);
            }
            base.LogScreen();
        }

        /// <summary>
        /// While the point is still to be measured the nominal boxes may be blank.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bInputValid = ValidateCommons();
            bool nominalNeeded = !MeasureFeature || m_bLearnCompleted;
            if (bInputValid && nominalNeeded)
            {
                bInputValid = tb_x.ValueOkay && tb_y.ValueOkay && tb_z.ValueOkay;
                if (bInputValid && rb_vector.Visible)
                    bInputValid = IsVectorUse ? tb_i.ValueOkay && tb_j.ValueOkay && tb_k.ValueOkay : tb_angle1.ValueOkay && tb_angle2.ValueOkay;
            }
            m_bIsInputFieldsReady = bInputValid;
            if (bMsgRequired) FireMsgtoUI(bInputValid, StringRes.MSG_INPUT_VALUE_REQUIRED);
            return bInputValid;
        }

        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        public override void ClearResults()
        {
            ClearText(tb_x_actual);
            ClearText(tb_y_actual);
            ClearText(tb_z_actual);
        }

        public override void ClearAllInput()
        {
            ClearResults();
            ClearText(tb_x);
            ClearText(tb_y);
            ClearText(tb_z);
            ClearText(tb_i);
            ClearText(tb_j);
            ClearText(tb_k);
            ClearText(tb_angle1);
            ClearText(tb_angle2);
        }

        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);
            foreach (PCDStarTextBox tb in new[] { tb_x, tb_y, tb_z, tb_i, tb_j, tb_k, tb_angle1, tb_angle2 })
            {
                tb.ReadOnly = !bEnabled;
                tb.TabStop = bEnabled;
            }
            rb_vector.Enabled = rb_angles.Enabled = bEnabled;
        }

        protected override void GenerateListOfPCDStarTextboxes()
        {
            boxesCheckedForMode.Add(tb_x);
            boxesCheckedForMode.Add(tb_y);
            boxesCheckedForMode.Add(tb_z);
        }

        public override MeasureOptionControl get_OptionObj() { return measureOptionControl1; }
        public override MotionParamControl get_MotionParamObj() { return motionParamControl1; }
        public override CommentControl get_CommentObj() { return commentControl1; }

        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI) ValidateInputs(true);
        }

        private void rb_vector_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_vector.Visible)
                ShowVectorAngles(true, rb_vector.Checked);
            if (NeedUpdateUI) ValidateInputs(true);
        }

        private void PointFrm_Load(object sender, EventArgs e)
        {
            InitialFeatureLoad();
            tb_x.Focus();
        }
    }
}
