/*
 * Hosts, inside a parent form, the inputs for setting a rotary axis offset from a keyway: the
 * operator picks a rotary axis, sees a read-only measured angle and enters a target offset angle,
 * with motion parameters and a work offset list alongside. Each edit to a text box or the axis
 * combo box reruns ValidateInputs, which reports to the status line through FireMsgtoUI. The base
 * class reaches the panel, combo box, motion and work offset controls through the overridden
 * getters. An optional helical section, shown when the pitch check box is ticked, turns helix
 * angle, shift distance and radius into the offset angle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;

namespace NCLiteUI.Forms.WorkOffset
{
    public partial class SetRotaryAxisWithKeyWay : Form_SetWorkOffsetBase
    {
        
        public SetRotaryAxisWithKeyWay()
        {
            // InitializeComponent must run first, because InitialResourceString and AddCounter use
            // the controls it creates.
            InitializeComponent();

            // A form that is not top level can be placed as a child inside another control.
            this.SetTopLevel(false);
            InitialResourceString();
            this.AddCounter(panel_forCounter);
        }

        #region property

        public Utilities.HelixDirectionMethod DirectionMethod
        {
            // Returns RIGHT only when rb_right is checked, so with neither button checked the
            // result is LEFT.
            get
            {
                if (rb_right.Checked)
                    return Utilities.HelixDirectionMethod.RIGHT;
                else
                    return Utilities.HelixDirectionMethod.LEFT;
            }
            // Checking one radio button unchecks the other, because both share tableLayoutPanel3
            // as their container.
            set
            {
                if (value == Utilities.HelixDirectionMethod.LEFT)
                {
                    rb_left.Checked = true;
                }
                else
                {
                    rb_right.Checked = true;
                }
            }
        }

        public bool ShowGear
        {
            get { return chk_meaPitch.Checked; }
            set { checkControl(chk_meaPitch, value); }
        }
        /// <summary>
        /// Shows or hides the pitch check box only; the helical fields follow that check box's own
        /// state.
        /// </summary>
        public void LicensePitchCalc(bool bEnabled)
        {
            visibleControl(chk_meaPitch, bEnabled);

        }
        #endregion

        #region override functions
        protected override void InitialResourceString()
        {
            gb_rotTable.Text = GlobalResource.StringRes.PCD_ROTARY_TABLE;
            label9.Text = GlobalResource.StringRes.PCD_AXIS_ID;
            gb_measurement.Text = GlobalResource.StringRes.Form_Work_Offset_Set_Rotary_Axis_Measurement;
            label8.Text = GlobalResource.StringRes.Form_Caption_Angle;
            label10.Text = GlobalResource.StringRes.Form_Caption_Measured;
            label12.Text = GlobalResource.StringRes.Form_Caption_Target;
            btnHelical.Text = GlobalResource.StringRes.PCD_Helical_Adjustment;
            lblHelixAngle.Text = GlobalResource.StringRes.PCD_Helix_Angle;
            lblShifDis.Text = GlobalResource.StringRes.PCD_Shift_Distance_Z;
            lblHelixRadius.Text = GlobalResource.StringRes.PCD_Helix_Radius_X;
            lblHelixDirection.Text = GlobalResource.StringRes.PCD_Helix_Direction;
            rb_left.Text = GlobalResource.StringRes.PCD_LEFT;
            rb_right.Text = GlobalResource.StringRes.PCD_RIGHT;
            chk_meaPitch.Text = GlobalResource.StringRes.PCD_MEASURE_PITCH;
        }
        
        public override CustomControl.MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        /// <summary>
        /// Leaves the axis selection alone unless the combo box holds exactly one axis, in which
        /// case SetDefaultAxis selects it.
        /// </summary>
        public override void ClearAllInput()
        {
            tb_Angle.Text = string.Empty;
            OffsetAngle = 0.0;

            SetDefaultAxis();

            
        }

        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        /// <summary>
        /// The measured angle box stays read-only and out of the tab order whatever bEnabled is,
        /// since only the target angle is typed.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            cb_axis.Enabled = bEnabled;
            tb_Angle.ReadOnly = true;
            tb_offsetAngle.ReadOnly = !bEnabled;

            tb_Angle.TabStop = false;
            tb_offsetAngle.TabStop = bEnabled;
            motionParamControl1.EnableControls(bEnabled);
            wkoListControl1.EnableControls(bEnabled);
        }
        public override void LogScreen()
        {
            base.LogScreen();
        }
        /// <summary>
        /// Validity needs, in order: not design mode; a selected work offset once learning is
        /// complete (an empty name returns at once with its own message); a target angle that
        /// passes its own check; and a rotary axis other than None. With bMsgRequired false, only
        /// m_bIsInputFieldsReady and the warning label change.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bAllValid = ! this.DesignMode;
            if (bAllValid)
            {
                if (m_bLearnCompleted)
                {
                    if ((string.IsNullOrEmpty(wkoListControl1.workOffsetName)))
                    {
                        bAllValid = false;
                        m_bIsInputFieldsReady = bAllValid;
                        if (bMsgRequired)
                        {
                            FireMsgtoUI(bAllValid, GlobalResource.StringRes.MSG_SELECT_WORKOFFSET);
                            bMsgRequired = false;
                        }
                        return bAllValid;
                    }
                }

                if (!tb_offsetAngle.ValueOkay)
                {
                    bAllValid = false;
                }


                // The assignment sets the warning label's visibility and the tested value
                // together, so the label shows exactly when no axis is selected.
                if (lbl_warningAxisID.Visible = (RotaryAxis == MachineAxesEnum.None))
                {
                    bAllValid = false;
                }

            }

            m_bIsInputFieldsReady = bAllValid;
            if (bAllValid)
            {
                if(bMsgRequired)
                    FireMsgtoUI(bAllValid, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired)
                    FireMsgtoUI(bAllValid, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            return bAllValid;
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Turning on IsAngle and the angle titles makes the motion control ask for an angle range
        /// and prehit angle rather than distances.
        /// </summary>
        private void SetRotaryAxisWithMidpoint_Load(object sender, System.EventArgs e)
        {
            InitTabOrderManager(SMcMaster.TabOrderManager.TabScheme.DownFirst);
            SetFormTitle(this, GlobalResource.StringRes.PCD_SET_ROT_AXIS_ANGLE_KEYWAY);
            motionParamControl1.UpdateSearchAngleTitle(GlobalResource.StringRes.PCD_ANGLE_RANGE + ":");
            motionParamControl1.UpdatePrehitTitle(GlobalResource.StringRes.PCD_PREHIT_ANGLE + ":");

            motionParamControl1.IsAngle = true;
            UpdateMachineStatusInfo("");
            pb_Image.Hide();
            cb_axis.Focus();
            // Hides the helical fields at start; the pitch check box is then shown only when the
            // dynamic work offset license category is granted.
            ShowGearSettings(false);

            if (LicenseModelLib.LicenseCategory.Instance.IsLicensedCategory(LicenseModelLib.eFunctionCategory.dynamicWorkoffset))
                chk_meaPitch.Visible = true;

            // Subscribed on Load, so each Load adds one more handler.
            wkoListControl1.SelectIndexChangedCallback += WorkOffsetSelectedChanged;
        }

        /// <summary>
        /// Recomputes the shift distance against the newly chosen work offset. Example: current
        /// axis value 25 and the offset's rotary value 5 show a shift of 20.
        /// </summary>
        void WorkOffsetSelectedChanged(object sender, EventArgs e)
        {
            string wkoName = wkoListControl1.workOffsetName;
            // Names of zero or one character leave the stored offset value and the shift field
            // unchanged.
            if (wkoName.Length > 1)
            {
                NCLiteCore.MachineManager machine = NCLiteCore.Core.MachineManager;
                Kinematics.MachineAxes wkoAxes = new Kinematics.MachineAxes();
                machine.GetWorkOffsetAxes(wkoName, ref wkoAxes);

                // Turns the rotary axis enum into an index into wkoAxes.XYZ by subtracting 6. This
                // relies on the rotary members of MachineAxesEnum following a fixed order.
                // RotaryAxis None is skipped; any other axis outside that block gives an index
                // out of range.
                int axisIndex = (int)RotaryAxis - 6;
                if (axisIndex < 0)
                    return;

                m_selectedOffsetValue = wkoAxes.XYZ[axisIndex];

                this.textControl(tb_ShiftDistance, globalManager.FormatValue(updateDistance(m_currentAxisValue, m_selectedOffsetValue), true, Utilities.ConvertType.Distance));
            }
        }

        public double OffsetAngle
        {
            get
            {
                return Global.ConvertToDouble(tb_offsetAngle.PCDText);
            }
            set
            {
                textControl(tb_offsetAngle, globalManager.FormatAngleValue(value, true));
            }
        }

        public double RotationAngle
        {
            get
            {
                return Global.ConvertToDouble(tb_Angle.Text);
            }
            set
            {
                textControl(tb_Angle, globalManager.FormatAngleValue(value, true));
            }
        }

        /// <summary>
        /// Returns None when nothing is selected or the selected item is not an AxisDef; otherwise
        /// the AxisDef's MaptoNCGAxisID.
        /// </summary>
        public MachineAxesEnum RotaryAxis
        {
            get
            {
                if (cb_axis.SelectedItem == null)
                    return MachineAxesEnum.None;
                else
                {
                    if (cb_axis.SelectedItem is AxisDef)
                    {
                        AxisDef axis = cb_axis.SelectedItem as AxisDef;
                        return axis.MaptoNCGAxisID;
                    }
                    else
                        return MachineAxesEnum.None;
                }
            }
            set
            {
                cb_axis.SelectedItem = GetAxis(value);
            }
        }

        /// <summary>
        /// Appends to the existing items without clearing them, so a second call adds the axes
        /// again.
        /// </summary>
        public void LoadRotaryAxes(System.Collections.Generic.List<AxisDef> axes)
        {
            for (int index = 0; index < axes.Count; index++)
            {
                cb_axis.Items.Add(axes[index]);
            }
        }

        public void SetDefaultAxis()
        {
            if (cb_axis.Items.Count == 1)
            {
                cb_axis.SelectedIndex = 0;
            }
        }

        #region Event Handlers

        /// <summary>
        /// NeedUpdateUI gates validation, so text written while it is false does not produce status
        /// messages.
        /// </summary>
        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                // update status field
                ValidateInputs(true);
            }
        }



        /// <summary>
        /// Subscribers to TriggerRotaryAxisChanged run before validation, with the new selection
        /// already in place.
        /// </summary>
        private void cb_axis_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TriggerRotaryAxisChanged != null)
            {
                TriggerRotaryAxisChanged();
            }
            ValidateInputs(true);
        }

        /// <summary>
        /// Typed text is matched to an axis through GetAxis; if that throws, the selection and text
        /// are cleared, so RotaryAxis becomes None and validation shows the axis warning.
        /// </summary>
        private void cb_axis_TextChanged(object sender, EventArgs e)
        {
            try
            {
                cb_axis.SelectedItem = GetAxis(cb_axis.Text.ToString());
            }
            catch (Exception ex)
            {
                cb_axis.SelectedItem = null;
                cb_axis.Text = string.Empty;
                Console.WriteLine("Cb_axis Text is not illegal after text change. Assign null to select Item>>" + ex.Message);
                Bugout.CreateException(ex);
            }
            ValidateInputs(true);
        }

        #endregion

        #endregion

        #region overrided properties

        public override System.Windows.Forms.Control GetSubForm()
        {
            return tableLayoutPanel2;
        }

        public override NCLiteUI.Forms.CustomControl.WkoListControl GetWKOListControl()
        {
            return wkoListControl1;
        }

        protected override ComboBox GetAxisCombobox()
        {
            return cb_axis;
        }

        #endregion

        /// <summary>
        /// Optional callback that cb_axis_SelectedIndexChanged invokes when the axis selection
        /// changes; null means nobody is told.
        /// </summary>
        public ancestorForm.Invokingdelegate TriggerRotaryAxisChanged = null;
       

        #region  Helical
        /// <summary>
        /// Also sets rb_left.Checked to isVisible, so showing the section starts with left selected
        /// and hiding it unchecks left.
        /// </summary>
        private void ShowGearSettings(bool isVisible)
        {
            btnHelical.Visible = isVisible;
            btnHelical.FlatStyle = FlatStyle.Popup;
            lblHelixAngle.Visible = isVisible;
            tb_helixAngle.Visible = isVisible;
            lblShifDis.Visible = isVisible;
            tb_ShiftDistance.Visible = isVisible;
            lblHelixRadius.Visible = isVisible;
            tb_HelixRadius.Visible = isVisible;
            lblHelixDirection.Visible = isVisible;
            rb_left.Visible = isVisible;
            rb_left.Checked = isVisible;
            rb_right.Visible = isVisible;
        }
        private void chk_showGear_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            bool isVisible = chk.Checked;
            ShowGearSettings(isVisible);
        }

        /// <summary>
        /// Converts the axial shift into a rotation: shift × tan(helix angle) is the arc length on
        /// the helix radius, and dividing by the circumference 2πR and scaling by 360 gives
        /// degrees. Example: shift 10, angle 45°, radius 10 gives 10 × 360 × 1 / 62.83 ≈ 57.3°,
        /// positive for left and negative for right. An empty helix angle leaves the offset
        /// untouched; unparsable text gives an angle of 0 and so an offset of 0.
        /// </summary>
        private void btnHelical_Click(object sender, EventArgs e)
        {
            string helixAngle = tb_helixAngle.PCDText;
            if (!string.IsNullOrEmpty(helixAngle))
            {
                double angle;
                double.TryParse(helixAngle, out angle);
                double diffAngle = Math.Abs(ShiftDistance) * 360 * Math.Tan(angle * Math.PI / 180) / (2 * Math.PI * HelixRadius);
                diffAngle *= IsLeftDirection ? 1 : -1;
                OffsetAngle = diffAngle;
            }
        }

        /// <summary>
        /// Shift distance is the axis value measured from the selected work offset: current minus
        /// offset.
        /// </summary>
        private double updateDistance(double curValue, double wkoValue)
        {
            return curValue - wkoValue;
        }

        private void rb_left_Right_CheckedChanged(object sender, EventArgs e)
        {
           
        }


        #region  GUI param
        public bool IsLeftDirection
        {
            get
            {
                return rb_left.Checked;
            }
        }

        public double HelixAngle
        {
            get
            {
                return Global.ConvertToDouble(tb_helixAngle.PCDText);
            }
            set
            {
                textControl(tb_helixAngle, globalManager.FormatAngleValue(value, true));
            }
        }

        public double ShiftDistance
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_ShiftDistance.PCDText), Utilities.ConvertType.Distance);
            }
            // Stores the raw axis value so a later work offset change can recompute the shift, and
            // shows that value minus the selected offset's value.
            set
            {
                double distanceOffset = updateDistance(value, m_selectedOffsetValue);
                m_currentAxisValue=value;
                textControl(tb_ShiftDistance, globalManager.FormatValue(distanceOffset, false, Utilities.ConvertType.Distance));
            }
        }


        public double HelixRadius
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_HelixRadius.PCDText), Utilities.ConvertType.Distance);
            }

            set
            {
                textControl(tb_HelixRadius, globalManager.FormatValue(value, false, Utilities.ConvertType.Distance));
            }
        }

        /// <summary>
        /// Rotary-axis value of the selected work offset, set by WorkOffsetSelectedChanged; it
        /// stays 0 until an offset is chosen, so the shift then equals the raw axis value.
        /// </summary>
        double m_selectedOffsetValue = 0.0;
        /// <summary>
        /// Last raw axis value passed to the ShiftDistance setter, kept for recomputing the shift.
        /// </summary>
        double m_currentAxisValue = 0.0;
        #endregion
        #endregion
    }
}
