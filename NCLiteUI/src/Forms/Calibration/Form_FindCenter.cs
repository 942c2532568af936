/*
 * Hosts a calibration step as a child window. The user enters a diameter, reads back X, Y and Z
 * center values, and sees motion prehit and search distances in an embedded control. The
 * constructor stores the title and image name, seeds the motion distances from the global manager,
 * docks a counter view and loads localized labels. When the title matches the ring-finding title,
 * it also hides the distance field. The Load handler later applies the stored title and image.
 * Editing the diameter runs ValidateInputs, which records readiness and reports a message, while
 * Center and Diameter convert between on-screen text and internal values through the global
 * manager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Kinematics;
using NCLiteCore;
using Utilities;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.CustomControl.Counter;
using NCLiteUI.Forms;
using SMcMaster;
using KeyBoard;
using UserControlLibrary.Views.Controls;



namespace NCLiteUI.Forms.Calibration
{
    public partial class Form_FindCenter : baseForm
    {
        /// <summary>
        /// m_title sets the form title on Load and also decides whether the search distance is
        /// hidden, so it must be assigned before HideSearchDistance runs.
        /// </summary>
        string m_title = "";
        string m_image = "";

        public Form_FindCenter(string title, string imageName)
            : base()
        {
            InitializeComponent();
            m_title = title;
            m_image = imageName;

            // Passing true makes the Z label and box visible; ShowZOptions or the checkbox handler
            // can change this later.
            HideZAxis(true);

            GlobalManager gManager = Core.GlobalManager;
            motionParamControl1.PrehitDistance = gManager.PreHit;
            motionParamControl1.SearchDistance = gManager.SearchDistance;

            this.SetTopLevel(false);

            AddCounter(panel_forCounter);
            
            InitialResourceString();

            // Runs after m_title is stored; called earlier, it would compare an empty title and
            // never hide the distance.
            HideSearchDistance();
        }

        protected override void InitialResourceString()
        {
            gb_inputValues.Text = GlobalResource.StringRes.PCD_INPUT_VALUES;
            label20.Text = GlobalResource.StringRes.PCD_MSG_DIAMETER + ":";
            gb_learningResults.Text = GlobalResource.StringRes.PCD_CALIBRATION_SPHERE_TOOL;
            label8.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterX;
            label6.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterY;
            lbl_centerZ.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterZ;
            ck_zSet.Text = GlobalResource.StringRes.PCD_Probe_Length_Has_Been_Calibrated;
        }

        protected void AddCounter(Control ctrlContainer)
        {
            // With no counter manager the panel stays empty and m_bHasCounterView is left
            // unchanged.
            CounterManager cm = Global.CounterManager;
            if (cm != null)
            {
                m_counterView = eView.Form_PartCoordinateDefinition;
                Control ctrl = cm.set_View(m_counterView);
                m_bHasCounterView = true;
                ctrlContainer.Controls.Add(ctrl);
                ctrl.Dock = DockStyle.Fill;
                ctrl.TabStop = false;
            }
        }

        private void HideSearchDistance() 
        {
            if (m_title == GlobalResource.StringRes.PCD_TITLE_FIND_RING)
            {
                if (MotionParamObj != null)
                    MotionParamObj.ShowDistance(false);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // Replaces the base style with a child, sibling-clipping window placed at the
                // origin of the main frame and sized to it.
                param.Style = WS_CHILD | WS_CLIPSIBLINGS;

                param.Height = Global.FrameHeight;
                param.Width = Global.FrameWidth;
                param.X = 0;
                param.Y = 0;
                param.Parent = Global.MainHandle;
                return param;
            }
        }

        public void HideZAxis(bool bEnabled)
        {
            lbl_centerZ.Visible = bEnabled;
            tb_artifactZ.Visible = bEnabled;
        }

        public void UpdateToolTile(string title)
        {
            gb_learningResults.Text = title;
        }

        public double[] Center
        {
            get
            {
                double[] value = new double[3];

                // Return internal repsentation
                value[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_artifactX.PCDText), ConvertType.USER2INTERNAL_VALUE);
                value[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_artifactY.PCDText), ConvertType.USER2INTERNAL_VALUE);

                // Z is read only while its box is visible and non-empty; otherwise negative
                // infinity marks it as not supplied, so with the box hidden the result is {x, y,
                // -Infinity}.
                if (tb_artifactZ.Visible && !String.IsNullOrEmpty(tb_artifactZ.PCDText))
                   value[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_artifactZ.PCDText), ConvertType.USER2INTERNAL_VALUE);
                else
                    value[2] = Double.NegativeInfinity;
                return value;
            }
            set 
            {
                // The array needs at least two elements, or three while the Z box is visible,
                // because index 2 is read only in that case.
                textControl(tb_artifactX, globalManager.FormatValue(value[0], false));
                textControl(tb_artifactY, globalManager.FormatValue(value[1], false));
                if (tb_artifactZ.Visible)
                    textControl(tb_artifactZ, globalManager.FormatValue(value[2], false));
            } 
        }

        public void ShowZOptions(bool isShow)
        {
            // The Z fields appear only when isShow and the checkbox are both true, so isShow true
            // with the box unchecked shows the checkbox but hides the Z fields.
            lbl_centerZ.Visible = isShow && ck_zSet.Checked;
            tb_artifactZ.Visible = isShow && ck_zSet.Checked;
            ck_zSet.Visible = isShow;
        }

        public double Diameter
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_artifactD.PCDText), ConvertType.USER2INTERNAL_VALUE);
            }
            set
            {
                tb_artifactD.PCDText = globalManager.FormatValue(value, false);
            }
        }

        public bool HasProbeLengthCalibrated
        {
            get
            {
                return ck_zSet.Checked;
            }
        }

        public double PrehitDistance
        {
            get
            {
                // Returns 0 in design mode or without a motion control, so callers get a number
                // instead of a null dereference.
                if (!DesignMode && MotionParamObj != null)
                    return MotionParamObj.PrehitDistance;
                else
                    return 0;
            }
            set
            {
                if (!DesignMode && MotionParamObj != null)
                    MotionParamObj.PrehitDistance = value;
            }
        }

        public double SearchDistance
        {
            get
            {
                if (!DesignMode && MotionParamObj != null)
                    return MotionParamObj.SearchDistance;
                else
                    return 0;
            }
            set
            {
                if (!DesignMode && MotionParamObj != null)
                    MotionParamObj.SearchDistance = value;
            }
        }

        public MotionParamControl MotionParamObj
        {
            get
            {
                return motionParamControl1;
            }
        }

        public override void LogScreen()
        {
        }

        private bool ValidateDiameterInput()
        {
            bool isValid = true;
            if (!tb_artifactD.ValueOkay) { isValid = false; }

            return isValid;
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // The result is stored in m_bIsInputFieldsReady as well as returned.
            bool isValid = m_bIsInputFieldsReady = ValidateDiameterInput();

            if (isValid)
            {
                // On success the current guide message is shown and on failure the input-required
                // message; with bMsgRequired false nothing is reported.
                if (bMsgRequired)
                    FireMsgtoUI(isValid, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired)
                    FireMsgtoUI(isValid, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }

            return isValid;
        }

        #region ------------------EventHandled------------------
        protected void Form_FindCenter_Load(Object sender, EventArgs e)
        {
            SetFormImage(this, Global.LogoImageList.Images[m_image]);
            SetFormTitle(this, m_title);

            tabSchemeProvider = new TabSchemeProvider();
            tabSchemeProvider.SetTabScheme(this, TabOrderManager.TabScheme.AcrossFirst);

            ck_zSet.Checked = false;
        }
        #endregion

        private void TextChangedEvent(Object sender, EventArgs e)
        {
            // Each edit of the diameter box revalidates and reports a message to the UI.
            ValidateInputs(true);
        }

        public override void EnableControls(bool bEnabled)
        {
            // Read-only and tab stop change together, so a disabled diameter box is also skipped
            // by tab navigation.
            tb_artifactD.ReadOnly = !bEnabled;
            tb_artifactD.TabStop = bEnabled;

            motionParamControl1.EnableControls(bEnabled);
        }

        private void ck_zSet_CheckedChanged(object sender, EventArgs e)
        {
            // The Z label and box follow the checkbox directly, whatever isShow value ShowZOptions
            // last received.
            lbl_centerZ.Visible = ck_zSet.Checked;
            tb_artifactZ.Visible = ck_zSet.Checked;
        }
    }
}
