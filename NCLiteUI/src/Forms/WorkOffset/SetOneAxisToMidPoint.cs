/*
 * Runs a work-offset screen where the operator picks one axis (X, Y or Z) and a shape (step, web
 * or pocket), sees a read-only measured center and enters a target offset for that axis. Checking
 * an axis radio button moves that axis's panel into the parameters group and hides the other two.
 * Axis and shape changes both raise eventUpdateAxisOptionChanged. Position and OffsetValue turn
 * the center and offset text boxes into three-element arrays ordered X, Y, Z, and back again.
 * ValidateInputs adds offset and work-offset checks on top of the base checks and sends either a
 * guide message or an error message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Kinematics;
using NCLiteUI.Forms.CustomControl;
using Utilities;
using GlobalResource;
using LogFileOutput = Utilities.LogFileOutput;


namespace NCLiteUI.Forms.WorkOffset
{
    public partial class SetOneAxisToMidPoint : Form_SetWorkOffsetBase
    {
        /// <summary>
        /// Raised with no arguments when an axis or shape radio button becomes checked; while it is
        /// null, no notification is sent.
        /// </summary>
        public ancestorForm.Invokingdelegate eventUpdateAxisOptionChanged = null;

        /// <summary>
        /// InitializeComponent has to run first, because InitialResourceString and AddCounter use
        /// the controls that the designer creates; SetTopLevel(false) lets the form be hosted as a
        /// child window.
        /// </summary>
        public SetOneAxisToMidPoint()
        {
            InitializeComponent();
            this.SetTopLevel(false);
            InitialResourceString();
            AddCounter(panel_forCounter);
        }

        /// <summary>
        /// The window is created at the origin of Global.MainHandle and sized to the global frame
        /// width and height, so it fills the host frame.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x44000000;
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }

        }

        /// <summary>
        /// Each axis panel gets its own Measured caption over the center box and Target caption
        /// over the offset box; the web caption is upper-cased and the other two are not.
        /// </summary>
        protected override void InitialResourceString()
        {
            gb_parameters.Text = StringRes.Form_Caption_Parameters;
            label8.Text = StringRes.Form_Caption_X;
            label12.Text = StringRes.Form_Caption_Y;
            label10.Text = StringRes.Form_Caption_Z;
            label14.Text = StringRes.Form_Caption_Measured;
            label13.Text = StringRes.Form_Caption_Target;
            label7.Text = StringRes.Form_Caption_Measured;
            label9.Text = StringRes.Form_Caption_Target;
            label16.Text = StringRes.Form_Caption_Measured;
            label15.Text = StringRes.Form_Caption_Target;

            gb_AxisSettings.Text = StringRes.PCD_AXIS;
            gb_shape.Text = StringRes.PCD_SHAPE;
            rb_web.Text = StringRes.PCD_WEB.ToUpper();
            rb_pocket.Text = StringRes.PCD_MSG_POCKET;
            rb_step.Text = StringRes.PCD_STEP;
        }

        public override MotionParamControl get_MotionParamObj()
        {
            return motionParamControl;
        }

        public override void ClearAllInput()
        {
            tb_center_x.Text = string.Empty;
            tb_center_y.Text = string.Empty;
            tb_center_z.Text = string.Empty;
           
            // The OffsetValue setter with a zero array writes FormatValue(0, false) into each
            // offset box, so the offsets show a formatted zero rather than being left blank like
            // the centers.
            OffsetValue = new double[3]; 
        }

        public override bool CheckNominalAvailable()
        {
            // Nominal availability is the same check as ValidateInputs but with no messages sent
            // to the UI.
            return ValidateInputs(false);
        }

        /// <summary>
        /// The center boxes are ReadOnly when the designer builds them, and stay so here.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            // The center boxes stay read-only whatever bEnabled is; only the offsets, motion
            // parameters and work-offset list follow the flag.
            EnableChangeSetTypeControls(bEnabled);

            tb_center_x.ReadOnly = true;
            tb_center_y.ReadOnly = true;
            tb_center_z.ReadOnly = true;

            tb_offsetx.ReadOnly = !bEnabled;
            tb_offsety.ReadOnly = !bEnabled;
            tb_offsetz.ReadOnly = !bEnabled;

            motionParamControl.EnableControls(bEnabled);

            wkoListControl1.EnableControls(bEnabled);
        }

        /// <summary>
        /// With AutoCheck false, clicking a radio button no longer changes its state, so the user
        /// cannot change the axis or shape; setting Checked from code, as the Load handler does,
        /// still works and still raises the handlers.
        /// </summary>
        public void EnableChangeSetTypeControls(bool bEnabled)
        {
            rb_x.AutoCheck = bEnabled;
            rb_y.AutoCheck = bEnabled;
            rb_z.AutoCheck = bEnabled;

            rb_web.AutoCheck = bEnabled;
            rb_step.AutoCheck = bEnabled;
            rb_pocket.AutoCheck = bEnabled;
        }

        public override void LogScreen()
        {
            // In WinForms a child control reads as not Visible while its parent panel is hidden,
            // so only the axis that ShowAxisPanel is showing gets logged.
            if (tb_center_x.Visible) LogFileOutput.MenuLogOut.Write("X:" + tb_center_x.Text + " offset:" + tb_offsetx.PCDText);
            if (tb_center_y.Visible) LogFileOutput.MenuLogOut.Write("Y:" + tb_center_y.Text + " offset:" + tb_offsety.PCDText);
            if (tb_center_z.Visible) LogFileOutput.MenuLogOut.Write("Z:" + tb_center_z.Text + " offset:" + tb_offsetz.PCDText);

            base.LogScreen();
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // The offset boxes are checked only if the base validation passes; otherwise bReady
            // stays false and the generic input-required message is sent.
            bool bReady = base.ValidateInputs(bMsgRequired);

            if (bReady)
            {
                // All three offset boxes are checked, whichever axis panel is showing.
                if (!tb_offsetx.ValueOkay)
                {
                    bReady = false;
                }

                if (!tb_offsety.ValueOkay)
                {
                    bReady = false;
                }

                if (!tb_offsetz.ValueOkay)
                {
                    bReady = false;
                }

                // Once learning is complete a work offset must be selected; clearing bMsgRequired
                // after the select-work-offset message stops the generic message at the end from
                // replacing it.
                if (m_bLearnCompleted && string.IsNullOrEmpty(wkoListControl1.workOffsetName))
                {
                    bReady = false;
                    m_bIsInputFieldsReady = bReady;

                    if (bMsgRequired)
                    {
                        FireMsgtoUI(bReady, StringRes.MSG_SELECT_WORKOFFSET);
                        bMsgRequired = false;
                    }
                }
            }

            // This runs on every path, so m_bIsInputFieldsReady always matches the returned value.
            m_bIsInputFieldsReady = bReady;
            if (bReady)
            {
                if(bMsgRequired) FireMsgtoUI(bReady, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired) FireMsgtoUI(bReady, StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            return bReady;
        }

        public void ShowAxisPanel(MachineAxesEnum axis)
        {
            // Clearing the group detaches the previously shown panel, and adding forShow moves it
            // from the form into the group. For MachineAxesEnum.Null the group is left empty and
            // the other panels are not touched.
            gb_parameters.Controls.Clear();

            Panel forShow = null;

            switch (axis)
            {
                case MachineAxesEnum.X:
                    this.panely.Hide();
                    // Turning off tab stops on the hidden panel's boxes keeps keyboard tabbing
                    // within the visible axis.
                    tb_center_y.TabStop = false;
                    tb_offsety.TabStop = false;
                    this.panelz.Hide();
                    tb_center_z.TabStop = false;
                    tb_offsetz.TabStop = false;
                    this.panelx.Show();
                    tb_center_x.TabStop = true;
                    tb_offsetx.TabStop = true;
                    forShow = panelx;
                    break;
                case MachineAxesEnum.Y:
                    this.panelx.Hide();
                    tb_center_x.TabStop = false;
                    tb_offsetx.TabStop = false;
                    this.panelz.Hide();
                    tb_center_z.TabStop = false;
                    tb_offsetz.TabStop = false;
                    this.panely.Show();
                    tb_center_y.TabStop = true;
                    tb_offsety.TabStop = true;
                    forShow = panely;
                    break;
                case MachineAxesEnum.Z:
                    this.panelx.Hide();
                    tb_center_x.TabStop = false;
                    tb_offsetx.TabStop = false;
                    this.panely.Hide();
                    tb_center_y.TabStop = false;
                    tb_offsety.TabStop = false;
                    this.panelz.Show();
                    tb_center_z.TabStop = true;
                    tb_offsetz.TabStop = true;
                    forShow = panelz;
                    break;
            }

            if (forShow != null)
            {
                gb_parameters.Controls.Add(forShow);
                forShow.Dock = DockStyle.Fill;                
            }
        }

        #region Form events
        private void SetOneAxisToMidPoint_Load(object sender, EventArgs e)
        {
            // Setting rb_z and rb_step checked below raises their CheckedChanged handlers, so the
            // Z panel is placed in the group, and eventUpdateAxisOptionChanged fires if it is
            // already set.
            InitTabOrderManager(SMcMaster.TabOrderManager.TabScheme.DownFirst);

            SetFormImage(this, null);
            SetFormTitle(this, StringRes.PCD_TITLE_SET_WKO_TO_MID_POINT);

            UpdateMachineStatusInfo("");

            motionParamControl.ShowDistance(true);
            motionParamControl.ShowPrehitDistance(true);

            NCLiteCore.GlobalManager glb = NCLiteCore.Core.GlobalManager;
            // Search and pre-hit distances start from the global manager's values, replacing the
            // designer's zeros.
            motionParamControl.SearchDistance = glb.SearchDistance;
            motionParamControl.PrehitDistance = glb.PreHit;

            rb_z.Checked = true;
            rb_step.Checked = true;
            pb_Image.Hide();            
            wkoListControl1.WKOFocus();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Index 0 is X, 1 is Y and 2 is Z. The getter parses each center box and passes it through
        /// FormatValue; the setter writes formatted strings through textControl.
        /// </summary>
        public double[] Position
        {
            get
            {
                double[] val = new double[3];
                val[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.Text));
                val[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.Text));
                val[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.Text));
                return val;
            }
            set
            {
                textControl(tb_center_x, globalManager.FormatValue(value[0], false));
                textControl(tb_center_y, globalManager.FormatValue(value[1], false));
                textControl(tb_center_z, globalManager.FormatValue(value[2], false));
            }
        }

        /// <summary>
        /// This reads and writes PCDText on the custom offset boxes, not Text, and uses the same X,
        /// Y, Z index order as Position.
        /// </summary>
        public double[] OffsetValue
        {
            get
            {
                double[] val = new double[3];
                val[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsetx.PCDText));
                val[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsety.PCDText));
                val[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_offsetz.PCDText));
                return val;
            }
            set
            {
                textControl(tb_offsetx, globalManager.FormatValue(value[0], false));
                textControl(tb_offsety, globalManager.FormatValue(value[1], false));
                textControl(tb_offsetz, globalManager.FormatValue(value[2], false));
            }
        }

        public MachineAxesEnum TargetAxis
        {
            get
            {
                // The checks run in X, Y, Z order. Null is returned only when no axis button is
                // checked, for example before the Load handler has run.
                if (rb_x.Checked) return MachineAxesEnum.X;
                else if (rb_y.Checked) return MachineAxesEnum.Y;
                else if (rb_z.Checked) return MachineAxesEnum.Z;
                else return MachineAxesEnum.Null;
            }
        }

        public eSetMidPointShape TargetShape
        {
            get
            {
                // Step is the fallback, so the property returns Step even when no shape button is
                // checked.
                if (rb_web.Checked) return eSetMidPointShape.Web;
                else if (rb_pocket.Checked) return eSetMidPointShape.Pocket;
                else return eSetMidPointShape.Step;
            }
        }
        #endregion        

        #region Control events
        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            // Typing in an offset box re-validates with messages, but only while NeedUpdateUI is
            // set.
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        private void rb_Axis_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being unchecked and the one being checked.
            // The panel is refreshed each time, but the event is raised only for the newly checked
            // sender, so each switch gives one notification.
            MachineAxesEnum axis = TargetAxis;
            ShowAxisPanel(axis);
            if(eventUpdateAxisOptionChanged != null && (sender as RadioButton).Checked) 
                eventUpdateAxisOptionChanged();
        }

        private void rb_Shape_CheckedChanged(object sender, EventArgs e)
        {
            eSetMidPointShape shape = TargetShape;
            // As with the axis handler, only the button that becomes checked raises the event.
            if (eventUpdateAxisOptionChanged != null && (sender as RadioButton).Checked) eventUpdateAxisOptionChanged();
        }
        #endregion

        public override Control GetSubForm()
        {
            // This returns the main layout panel, whose parameters group holds the axis panel
            // placed there by ShowAxisPanel.
            return tableLayoutPanel1;
        }

        public override NCLiteUI.Forms.CustomControl.WkoListControl GetWKOListControl()
        {
            return wkoListControl1;
        }
    }
}
