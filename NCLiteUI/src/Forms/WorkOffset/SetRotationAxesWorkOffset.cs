/*
 * Form page for setting a rotary-axis work offset: the user picks a rotary axis, enters a target
 * offset angle and a number of points, and the page reports whether those inputs are ready. A
 * caller fills the axis combo box through LoadRotaryAxes, and the selected AxisDef then drives
 * both RotaryAxis and RotaryAxisWorkFace. Changing the axis selection, typing in the axis box, or
 * editing the offset angle while NeedUpdateUI is set reruns ValidateInputs(true). That call sets
 * m_bIsInputFieldsReady and posts a guide or error message. Angle properties are formatted with
 * globalManager.FormatAngleValue when set and parsed with Global.ConvertToDouble when read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;
using Kinematics;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteUI.Forms.CustomControl;
using NCLiteCore;

namespace NCLiteUI.Forms.WorkOffset
{
    public partial class SetRotationAxesWorkOffset : Form_SetWorkOffsetBase
    {
        /// <summary>
        /// Sentinel value made by casting -1 to the enum. RotaryAxis returns it when nothing usable
        /// is selected, and ValidateInputs compares against it to decide whether the axis warning
        /// label shows.
        /// </summary>
        private const MachineAxesEnum UndefinedAxis = (MachineAxesEnum)(-1);
        /// <summary>
        /// Sentinel returned by RotaryAxisWorkFace when the selected axis has no face mapping.
        /// </summary>
        private const MeasurementFace UndefinedFace = (MeasurementFace)(-1);

        /// <summary>
        /// Optional callback run on every axis selection change, before validation; when it is
        /// null, nothing is notified.
        /// </summary>
        public ancestorForm.Invokingdelegate TriggerRotaryAxisChanged = null;

        //
        // constructor
        //
        public SetRotationAxesWorkOffset()
        {
            InitializeComponent();
            // Makes the form a non-top-level window so it can be placed inside another control
            // instead of opening as its own window.
            this.SetTopLevel(false);

            // Must run after InitializeComponent, because it writes to labels and group boxes that
            // InitializeComponent creates.
            InitialResourceString();
            AddCounter(panel_forCounter);
        }

        protected override void InitialResourceString()
        {
            gb_rotTable.Text = GlobalResource.StringRes.PCD_ROTARY_TABLE;
            label9.Text = GlobalResource.StringRes.PCD_AXIS_ID;
            gb_measurement.Text = GlobalResource.StringRes.Form_Work_Offset_Set_Rotary_Axis_Measurement;
            label8.Text = GlobalResource.StringRes.Form_Caption_Angle;
            label10.Text = GlobalResource.StringRes.Form_Caption_Measured;
            label12.Text = GlobalResource.StringRes.Form_Caption_Target;
            gb_properties.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label7.Text = GlobalResource.StringRes.PCD_NUM_OF_POINTS;
        }

        public override MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        /// <summary>
        /// Clears the measured angle and sets the offset back to a formatted 0; the point count is
        /// left unchanged.
        /// </summary>
        public override void ClearAllInput()
        {
            tb_Angle.Text = string.Empty;
            OffsetAngle = 0;
            SetDefaultAxis();
        }

        public void SetDefaultAxis()
        {
            // Auto-selects only when exactly one axis is loaded; with zero or several axes the
            // current selection stays as it is.
            if (cb_axis.Items.Count == 1)
            {
                cb_axis.SelectedIndex = 0;
            }
        }

        public override bool CheckNominalAvailable()
        {
            // Same checks as a normal validation, but no message is posted to the UI.
            return ValidateInputs(false);
        }

        public override void EnableControls(bool bEnabled)
        {
            cb_axis.Enabled = bEnabled;
            tb_numPt.ReadOnly = !bEnabled;
            tb_numPt.TabStop = bEnabled;
            // The measured angle box stays read-only and out of the tab order whatever bEnabled
            // is, because only code writes to it.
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

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // Local checks run only when the base validation passes; if the base fails, bRet stays
            // false and the axis warning label is not refreshed.
            bool bRet = base.ValidateInputs(bMsgRequired);
            if (bRet == true)
            {
                // i-5 setting for learned sub program, label name does not need to be defined
                if (this.m_bLearnCompleted && string.IsNullOrEmpty(wkoListControl1.workOffsetName))
                {
                    bRet = false;
                    m_bIsInputFieldsReady = bRet;
                    if (bMsgRequired)
                    {
                        FireMsgtoUI(bRet, GlobalResource.StringRes.MSG_SELECT_WORKOFFSET);
                        bMsgRequired = false;
                    }

                    return bRet;
                }

                // The following checks do not short-circuit, so every one runs and the axis
                // warning label always gets updated.
                if (tb_offsetAngle.ValueOkay == false)
                {
                    bRet = false;
                }

                // The assignment inside the condition sets the label's visibility on each pass,
                // showing it exactly when no AxisDef is selected.
                if ((lbl_warningAxisID.Visible = (RotaryAxis == UndefinedAxis)) == true)
                {
                    bRet = false;
                }

                if (tb_numPt.ValueOkay == false)
                {
                    bRet = false;
                }
            }
            // Recorded on every path, including when the base validation fails.
            m_bIsInputFieldsReady = bRet;

            if (bRet)
            {
                if (bMsgRequired) FireMsgtoUI(bRet, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired) FireMsgtoUI(bRet, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }

            return bRet;
        }

        private void SetRotationAxesWorkOffset_Load(object sender, EventArgs e)
        {
            // Sets the tab order to move down the columns first, then gives focus to the axis
            // selector.
            InitTabOrderManager(SMcMaster.TabOrderManager.TabScheme.DownFirst);
            SetFormTitle(this, GlobalResource.StringRes.PCD_TITLE_SET_ROT_AXES_LINE);

            UpdateMachineStatusInfo("");

            pb_Image.Hide();
            cb_axis.Focus();
        }

        #region CurrentPosShiftForm Public Method
        //
        // properties
        //
        public double OffsetAngle
        {
            get { return Global.ConvertToDouble(tb_offsetAngle.PCDText); }
            set { textControl(tb_offsetAngle, globalManager.FormatAngleValue(value, true)); }
        }

        public double RotationAngle
        {
            // tb_Angle is a plain TextBox, so this reads Text, unlike the other properties, which
            // read PCDText.
            get { return Global.ConvertToDouble(tb_Angle.Text); }
            set { textControl(tb_Angle, globalManager.FormatAngleValue(value, true)); }
        }

        public int NumberOfPoints
        {
            get { return Global.ConvertToInt(tb_numPt.PCDText); }
            set { textControl(tb_numPt, value.ToString()); }
        }

        /// <summary>
        /// Returns the selected AxisDef's MaptoNCGAxisID; a null selection or a non-AxisDef item
        /// gives UndefinedAxis. The setter selects whatever GetAxis returns for the value.
        /// </summary>
        public MachineAxesEnum RotaryAxis
        {
            get
            {
                if (cb_axis.SelectedItem == null)
                    return UndefinedAxis;

                if (cb_axis.SelectedItem is AxisDef)
                {
                    AxisDef item = (AxisDef)cb_axis.SelectedItem;
                    return item.MaptoNCGAxisID;
                }

                return UndefinedAxis;
            }
            set
            {
                cb_axis.SelectedItem = GetAxis(value);
            }
        }

        /// <summary>
        /// Primary or Carriage axes map A to X, B to Y and C to Z. For Secondary axes only C maps:
        /// to Z2 on Vision and to Z on SingleClearImage. Any other combination returns
        /// UndefinedFace; for example, a Secondary B axis on Vision gives UndefinedFace.
        /// </summary>
        public MeasurementFace RotaryAxisWorkFace
        {
            get
            {
                MeasurementFace ret = UndefinedFace;

                if (cb_axis.SelectedItem != null)
                {
                    if (cb_axis.SelectedItem is AxisDef)
                    {
                        AxisDef item = (AxisDef)cb_axis.SelectedItem;

                        if (item.GroupedPart == eConnectType.Primary || item.GroupedPart == eConnectType.Carriage)
                        {
                            switch (item.MaptoNCGAxisID)
                            {
                                case MachineAxesEnum.eA:
                                    ret = MeasurementFace.X;
                                    break;
                                case MachineAxesEnum.eB:
                                    ret = MeasurementFace.Y;
                                    break;
                                case MachineAxesEnum.eC:
                                    ret = MeasurementFace.Z;
                                    break;
                            }
                        }
                        else if (item.GroupedPart == eConnectType.Secondary)
                        {
                            eControlModel eModel = NCLiteCore.Core.MachineManager.ControlModel;

                            if (eModel == eControlModel.Vision)
                            {
                                switch (item.MaptoNCGAxisID)
                                {
                                    case MachineAxesEnum.eC:
                                        ret = MeasurementFace.Z2;
                                        break;
                                }
                            }
                            else if (eModel == eControlModel.SingleClearImage)
                            {
                                switch (item.MaptoNCGAxisID)
                                {
                                    case MachineAxesEnum.eC:
                                        ret = MeasurementFace.Z;
                                        break;
                                }
                            }

                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Appends to the existing items without clearing them, so loading twice lists each axis
        /// twice. A null list throws on axes.Count.
        /// </summary>
        public void LoadRotaryAxes(List<AxisDef> axes)
        {
            for (int i = 0; i < axes.Count; i++)
            {
                cb_axis.Items.Add(axes[i]);
            }
        }
        #endregion

        #region TextBox events
        //
        // if any text is changing, run ValidateInputs to update the UI
        //
        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            // Only update UI status if requested to update
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        private void cb_axis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The callback runs before validation, so any state it changes is already in place
            // when ValidateInputs reads RotaryAxis.
            if (TriggerRotaryAxisChanged != null)
            {
                TriggerRotaryAxisChanged();
            }
            ValidateInputs(true);
        }

        private void cb_axis_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Maps typed text to an axis. If GetAxis throws, the selection and text are
                // cleared, the error is logged and reported, and validation still runs afterwards.
                cb_axis.SelectedItem = GetAxis(cb_axis.Text.ToString());
            }
            catch (Exception exc)
            {
                cb_axis.SelectedItem = null;
                cb_axis.Text = string.Empty;
                Console.WriteLine("Cb_axis Text is not illegal after text change. Assign null to select Item>>" + exc.Message);
                Bugout.CreateException(exc);
            }
            ValidateInputs(true);
        }
        #endregion

        public override Control GetSubForm()
        {
            // Returns the root layout panel that holds all of this page's controls.
            return tableLayoutPanel2;
        }

        public override WkoListControl GetWKOListControl()
        {
            return wkoListControl1;
        }

        protected override ComboBox GetAxisCombobox()
        {
            return cb_axis;
        }
    }
}
