using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Kinematics;
using NCLiteUI.Forms.CustomControl;
using SMcMaster;
using Utilities;
using Utility.NC.Metrology;
using LangRes = GlobalResource.StringRes;

namespace NCLiteUI.Forms.Move
{
	///<summary>
	/// Form used for moving the rotary axes
	///</summary>
	public partial class Form_MoveRotaryAxes : Feature
    {
		public ancestorForm.Invokingdelegate eInputAngleChanged = null;
		public ancestorForm.Invokingdelegate eInputRefreshBtnStatus = null;

        /// <summary>
        /// flags of the axes enabled.
        /// </summary>
        protected bool[] m_axesEnable = new bool[3];

        /// <summary>
        /// Constructor
        /// </summary>
        public Form_MoveRotaryAxes()
        {
			InitializeComponent();
			InitialResourceString();
            SetTopLevel(false);
			AddCounter(this.panelCounter);
        }

		protected override void InitialResourceString()
		{
			groupBox3.Text = LangRes.PCD_SAFE_POINT;
			gb_Rotation.Text = LangRes.PCD_ROTARY_AXES;
			groupBox1.Text = LangRes.PCD_PRIMARY_DIRECTION;
		}

        /// <summary>
        /// Fix the AlwaysOnTop problem when creating the form
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Style 0x44000000 is applied in place of the base style so the form is created as
                // a child of the feature handle, with size and location taken from the shared
                // sub-form settings.
                createParams.Style = 0x44000000; 
				createParams.Height = Global.SubFormHeight;
				createParams.Width = Global.SubFormWidth;
				createParams.X = Global.SubFormLocation.X;
				createParams.Y = Global.SubFormLocation.Y;
                createParams.Parent = Global.FeatureHandle;
                return createParams;
            }
        }

		public override void CheckCounterExist()
		{
			AddCounter(this.panelCounter);
		}

		#region Accessible properties
        /// <summary>
        /// Get : getting the x,y,z safe position.
        /// Set : setting the x,y,z safe position.
        /// </summary>
        public double[] SafePoint
        {
			get
			{
				double[] safePoint = new double[3];
				// Empty or non-numeric text is passed through ConvertToDouble before formatting in
				// machine units; the result depends on that conversion.
				safePoint[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_x.PCDText), ConvertType.MACHINE);
				safePoint[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_y.PCDText), ConvertType.MACHINE);
				safePoint[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_z.PCDText), ConvertType.MACHINE);
				return safePoint;
			}
			set
			{
				textControl(tb_safePos_x, globalManager.FormatValue(value[0], false, ConvertType.MACHINE));
				textControl(tb_safePos_y, globalManager.FormatValue(value[1], false, ConvertType.MACHINE));
				textControl(tb_safePos_z, globalManager.FormatValue(value[2], false, ConvertType.MACHINE));
			}
        }

        public double Position_W //For TC45 only
		{
			get
			{
				return globalManager.FormatValue(Global.ConvertToDouble(tb_safepos_W.PCDText),ConvertType.STROKEEND_AXIS);
            }
            set
            {
                textControl(tb_safepos_W, globalManager.FormatValue(value, false ,ConvertType.STROKEEND_AXIS));
            }
		}
        /// <summary>
        /// Get : getting the primary direction radio button selected.
        /// Set : setting the primary direction radio button.
        /// </summary>
		public Kinematics.PrimaryDirectionType PrimaryDirection
		{
			get
			{
				int iPrimaryDirectionTypeIndex = 0;
				// The loop stops at the first checked button; if none is checked the index ends at
				// MAXINDEX, so the getter returns MAXINDEX rather than a real direction.
				for (iPrimaryDirectionTypeIndex = 0; iPrimaryDirectionTypeIndex < (int)Kinematics.PrimaryDirectionType.MAXINDEX; iPrimaryDirectionTypeIndex++)
				{
					if (this.GetPrimaryDirectionOptionRadioButton((Kinematics.PrimaryDirectionType)(iPrimaryDirectionTypeIndex)).Checked)
					{
						break;
					}
				}
			    return ((Kinematics.PrimaryDirectionType)(iPrimaryDirectionTypeIndex));
			}
			set
			{
				// The new RadioButton is replaced at once; an unmatched direction still gets a
				// detached button, so the setter does nothing visible instead of throwing.
				RadioButton rb_Primary = new RadioButton();
				rb_Primary = GetPrimaryDirectionOptionRadioButton(value);

				rb_Primary.Visible = true;
				rb_Primary.Checked = true;
			}
		}
		#endregion
		#region Base-abstract method
		/// <summary>
		/// Getting the CommentObj used for the form
		/// </summary>
		/// <returns>The commentobj object</returns>
		public override NCLiteUI.Forms.CustomControl.CommentControl get_CommentObj()
		{
			return commentControl1;
		}
		/// <summary>
		/// Obtain the form icon defined in the imagelist
		/// </summary>
		/// <returns>The icon for the form</returns>
		public override Image getIconImage()
		{
		    return Global.LogoImageList.Images["MOVERTAXES"];
		}
		/// <summary>
		/// Pass to True, when the form is active for taking in input.
		/// </summary>
		public override void SetDefaultFocus()
		{
			tb_safePos_x.Focus();
		}
		/// <summary>
		/// Checking whether the form is a feature form, return true
		/// </summary>
		public override bool IsFeature()
		{
			return true;
		}
		/// <summary>
		/// Checking whether the form is ready to taking in the nominal to construct a feature
		/// </summary>
		/// <returns>true: ready, false: not ready</returns>
		public override bool CheckNominalAvailable()
		{
			return ValidateInputs(true);
		}
		/// <summary>
		/// The warning star visibility is not changed by this form
		/// </summary>
		/// <param name="ob">The control object concerned</param>
		protected override void ChangeWarningStatus(TextBox ob)
		{
		}
		/// <summary>
		/// Log on the screen
		/// </summary>
		public override void LogScreen()
		{
            // log the content of the form out
			base.LogScreen();
        }
		/// <summary>
		/// Check whether all the input are valid without warning star visible
		/// </summary>
		/// <returns>true: valid, false: invalid</returns>
		private bool CheckWarning()
		{
		    bool bValid = true;
		    if (!tb_angle1.ValueOkay 
				|| !tb_angle2.ValueOkay 
				|| !tb_angle3.ValueOkay 
                || !tb_safePos_x.ValueOkay 
				|| !tb_safePos_y.ValueOkay 
				|| !tb_safePos_z.ValueOkay
                || ((Control)tb_safepos_W).Visible && !tb_safepos_W.ValueOkay)
					bValid = false;
		    return bValid;
        }

        /// <summary>
        /// Checking all input are valid for the current form.
        /// </summary>
        /// <param name="bMsgRequired">parameter indicate whether the warning message is used.</param>
        /// <returns>true : valid, false : invalid</returns>
        public override bool ValidateInputs(bool bMsgRequired)
        {
		    bool bValid = false;
			// CheckWarning reads control state, so it is marshalled onto the UI thread when called
			// from a worker thread.
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate
				{
					bValid = CheckWarning();
				});
			}
			else
			{
				bValid = CheckWarning(); 
			}
		    // The ready flag is updated on every validation, whether or not a message is shown.
		    m_bIsInputFieldsReady = bValid;
		    if (bMsgRequired)
                FireMsgtoUI(bValid, LangRes.MSG_INPUT_VALUE_REQUIRED);
		    return bValid;
        }
		/// <summary>
		/// Clearing all the user input for the current form.
		/// </summary>
		public override void ClearAllInput()
		{
		    // Only enabled angle boxes are cleared, so hidden axes keep their text; the safe point
		    // and stroke-end boxes are always cleared.
		    if (m_axesEnable[0])
				ClearText(tb_angle1); if (m_axesEnable[1])
				ClearText(tb_angle2); if (m_axesEnable[2])
				ClearText(tb_angle3);
			ClearText(tb_safePos_x);
			ClearText(tb_safePos_y);
			ClearText(tb_safePos_z);
            ClearText(tb_safepos_W);
		}
		/// <summary>
		/// Enable/or disable the input controls
		/// </summary>
		/// <param name="bEnabled">true : enable, false : disable</param>
		public override void EnableControls(bool bEnabled)
		{
		    enableControl(tb_safePos_x, bEnabled);
		    enableControl(tb_safePos_y, bEnabled);
		    enableControl(tb_safePos_z, bEnabled);
            // The stroke-end box is enabled only while visible, so hiding it through
            // EnableStrokeEndAxis keeps it out of enable and disable cycles.
            if (((Control)tb_safepos_W).Visible) // only enable if TC45
				enableControl(tb_safepos_W, bEnabled);
		    if (m_axesEnable[0])
				enableControl(tb_angle1, bEnabled);
		    if (m_axesEnable[1])
				enableControl(tb_angle2, bEnabled);
		    if (m_axesEnable[2])
				enableControl(tb_angle3, bEnabled);
		}
        #endregion

		/// <summary>
		/// The loading event of the form
		/// </summary>
		/// <param name="sender">The object which represent the source of the event</param>
		/// <param name="e">A System.EventArgs that contains the event data</param>
		private void Form_MoveRotaryAxes_Load(object sender, EventArgs e)
		{
            // Hide all the controls at the beginning
            for (int iIndex = 0; iIndex < 3; iIndex++)
			{
				// Axes start hidden; EnableAxes shows only the ones present in the axis list.
				this.SetVisibleAxis(iIndex + 1, false); // set the visibility to false
			}
            // display the primary direction definition information
            lbl_primary_direction_definition.Text = LangRes.MSG_PRIMARY_DIRECTION_DEFINITION;
            // Seting the TabOrder
            TabOrderManager tabOrderMgr = new TabOrderManager(this);
			tabOrderMgr.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AutoTabOrder);

		}
        /// <summary>
        /// Thread-safe call
        /// Enable specific controls for respective axis.
        /// </summary>
        /// <param name="optionsEnableArray">
        /// arraydata indciates which primary direction option are enabled.
        /// </param>
		public void EnablePrimaryDirectionOptions(bool[] optionsEnableArray)
		{
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    EnablePrimaryDirectionOptionsOperation(
                        optionsEnableArray);
                });
            }
            else
            {
                EnablePrimaryDirectionOptionsOperation(
                    optionsEnableArray);
            }
		}
        /// <summary>
        /// enable radiobuttons according to the selected primary direction
        /// </summary>
        /// <param name="optionsEnableArray">
        /// arraydata indciates which primary direction option are enabled.
        /// </param>
        private void EnablePrimaryDirectionOptionsOperation(bool[] optionsEnableArray)
        {
            // Walking the options from the last index down to zero and checking each visible one
            // means the lowest-index enabled direction ends up checked, because each later Checked
            // assignment clears the earlier one in the same group.
            for (int iPrimaryDirectionTypeIndex = ((int)Kinematics.PrimaryDirectionType.MAXINDEX) - 1; iPrimaryDirectionTypeIndex >= 0; iPrimaryDirectionTypeIndex--)
            {
                RadioButton rb_Primary = GetPrimaryDirectionOptionRadioButton(
                    (Kinematics.PrimaryDirectionType)(iPrimaryDirectionTypeIndex));
                // The array must hold at least MAXINDEX entries, one per direction in enum order.
                rb_Primary.Visible = optionsEnableArray[iPrimaryDirectionTypeIndex];
                if (rb_Primary.Visible)
                {
                    rb_Primary.Checked = true;
                }
            }
        }

        /// <summary>
        /// Getting the radiobutton according to the given parameter
        /// </summary>
        /// <param name="type">the primary direction of the radio button</param>
        /// <returns>radiobutton object</returns>
		public RadioButton GetPrimaryDirectionOptionRadioButton(Kinematics.PrimaryDirectionType type)
		{
			// For a value outside the six directions, such as MAXINDEX, a fresh unattached button
			// is returned, so callers never receive null.
			RadioButton rb_Primary = new RadioButton();
			switch (type)
			{
				case PrimaryDirectionType.XPLUS:
                    rb_Primary = rb_xp;
					break;
				case PrimaryDirectionType.XMINUS:
                    rb_Primary = rb_xm;
					break;
				case PrimaryDirectionType.YPLUS:
                    rb_Primary = rb_yp;
					break;
				case PrimaryDirectionType.YMINUS:
                    rb_Primary = rb_ym;
					break;
				case PrimaryDirectionType.ZPLUS:
                    rb_Primary = rb_zp;
					break;
				case PrimaryDirectionType.ZMINUS:
                    rb_Primary = rb_zm;
					break;
			}

			return rb_Primary;
        }

        #region Control related method
        /// <summary>
        /// Enable the controls for the given list
        /// </summary>
        /// <param name="axesList">The rotary axis list</param>
        public void EnableAxes(List<RotaryAxisData> axesList)
        {
            for (int iAxesIndex = 0; iAxesIndex < axesList.Count; iAxesIndex++)
            {
                RotaryAxisData data = axesList[iAxesIndex];
                // Axis enum values are mapped to slots by their offset from B_Axis (the A axis), so
                // A, B and C take slots 0 to 2; any other axis name would index outside the
                // three-element flag array.
                m_axesEnable[(int)(data.AxisName - MachineAxesEnum.B_Axis)] = true;

                if (data.AxisName == MachineAxesEnum.W_Axis)
                    // set the relevant name as W
                    lbl_axis3.Text = data.DisplayName;

                if (NCGUtility.OEM == eOEMType.REXTON)
                {
                    int degreeIndex = 0;
                    NCLiteCore.Core.MachineManager.GetRotaryAxisDegreeIndex(data.AxisName, out degreeIndex);
                    // On this OEM a degree index of 1 requests the integer form of the axis entry.
                    this.SetVisibleAxis((int)(data.AxisName - MachineAxesEnum.B_Axis) + 1, true, degreeIndex == 1);
                }
                else
                    this.SetVisibleAxis((int)(data.AxisName - MachineAxesEnum.B_Axis) + 1, true); // Display the control
            }
        }
        /// <summary>
        /// Setting the visible of the axis text box and label according to the index
        /// </summary>
        /// <param name="index">The one base value denoted the order of the controls to set the visibility</param>
        /// <param name="bVisible">The visible flag to set</param>
        private bool SetVisibleAxis(int index, bool bVisible, bool eInteger = false)
		{
		    Control ob = Global.GetControl(this, string.Format("lbl_axis{0}", index));
		    ob.Visible = bVisible;
            ob = Global.GetControl(this, string.Format("tb_angle{0}", index));
		    ob.Visible = bVisible;
            // The returned flag is false whenever the angle box already holds text, even if the
            // axis is being shown; the eInteger argument is not used in this body.
            String target = (Global.GetControl(this, string.Format("tb_angle{0}", index)) as PCDStarTextBox).PCDText.Trim();
            if (!string.IsNullOrEmpty(target))
                bVisible = false;

            return bVisible;
        }
        /// <summary>
        /// Setting the axis name according to the index
        /// </summary>
        /// <param name="index">The one base value denoted the order of the controls to set the axis name</param>
        /// <param name="sName">The name to set</param>
        private void SetAxisName(int index, string sName)
        {
		    Control ob = Global.GetControl(this, string.Format("lbl_axis{0}", index));
            if (ob != null)
            {
                ob.Text = sName;
            }
        }

        /// <summary>
        /// Setting the axis position according to the axis enum
        /// </summary>
        /// <param name="axis">The axis to determine the position</param>
        /// <param name="angle">The position to set</param>
        public void SetAxisPos(MachineAxesEnum axis, double angle)
		{
		    // The same B_Axis offset plus one gives the one-based text box suffix, for example
		    // B_Axis gives "tb_angle1"; an axis outside that range finds no control.
		    int index = (int)(axis - MachineAxesEnum.B_Axis) + 1;
			textControl(Global.GetControl(this, string.Format("tb_angle{0}", index)) as PCDStarTextBox, (globalManager.FormatAngleValue(angle, false)));
        }
        /// <summary>
        /// Setting the axis integer position according to the axis enum
        /// </summary>
        /// <param name="axis">The axis to determine the position</param>
        /// <param name="angle">The position to set</param>
        public void SetAxisPos(MachineAxesEnum axis, int angle)
        {
            int index = (int)(axis - MachineAxesEnum.B_Axis) + 1;
            textControl(Global.GetControl(this, string.Format("tb_angle{0}", index)) as PCDStarTextBox, angle.ToString());
        }

		/// <summary>
		/// Loading the user data from the form to the rotary axis list.
		/// </summary>
		/// <param name="axesList">data list</param>
		public void LoadAxisData(ref List<RotaryAxisData> axesList)
		{
		    for (int iAxesIndex = 0; iAxesIndex < axesList.Count; iAxesIndex++)
		    {
		        RotaryAxisData data = axesList[iAxesIndex];
		        int index = (int)(data.AxisName - MachineAxesEnum.B_Axis) + 1;
				// The target angle is stored as parsed, without the angle formatting that
				// SetAxisData applies when writing it back.
				data.TargetValue = Global.ConvertToDouble((Global.GetControl(this, string.Format("tb_angle{0}", index)) as PCDStarTextBox).PCDText);
                // Every axis entry receives its own copy of the same safe point read from the X, Y
                // and Z boxes.
                data.SafePosition = new double[]
                {
                    globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_x.PCDText), ConvertType.MACHINE),
                    globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_y.PCDText), ConvertType.MACHINE),
                    globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_z.PCDText), ConvertType.MACHINE)
                };
		    }
		}

        /// <summary>
        /// Setting the data from the rotary axis list to the form
        /// </summary>
        /// <param name="axesList">data list</param>
        public void SetAxisData(List<RotaryAxisData> axesList)
        {
            // Each entry must carry a SafePosition of at least three values.
            for (int iAxesIndex = 0; iAxesIndex < axesList.Count; iAxesIndex++)
            {
                RotaryAxisData data = axesList[iAxesIndex];
                int index = (int)(data.AxisName - MachineAxesEnum.B_Axis) + 1;
				textControl(Global.GetControl(this, string.Format("tb_angle{0}", index)) as PCDStarTextBox, globalManager.FormatValue(data.TargetValue, false, ConvertType.ANGLE));
				// The safe point boxes are rewritten for each axis, so the last entry in the list
				// decides what is shown.
				textControl(tb_safePos_x, globalManager.FormatValue(data.SafePosition[0], false, ConvertType.MACHINE));
				textControl(tb_safePos_y, globalManager.FormatValue(data.SafePosition[1], false, ConvertType.MACHINE));
				textControl(tb_safePos_z, globalManager.FormatValue(data.SafePosition[2], false, ConvertType.MACHINE));
			}
		}
        #endregion

        #region Work-thread safe-methods
        private void chk_LearnUsingValue_CheckedChanged(object sender, EventArgs e)
		{
			MeasureOptionChangedEvent(MeasureOptionControl.OptionType.eLearnUseValues);
		}
		
        private void CheckAndFireEventOfAngleChange(object sender, EventArgs e)
		{
			PCDTextChanged(sender, e);
			// The angle-change handler fires only when UI updates are on, after the shared
			// validation has already run.
			if (this.NeedUpdateUI)
			{
                if (eInputAngleChanged != null)
                    eInputAngleChanged();
			}
		}

        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (this.NeedUpdateUI)
            {
                ValidateInputs(true);
                if ((this.eInputRefreshBtnStatus != null))
                    eInputRefreshBtnStatus();
            }
        }

		/// <summary>
		/// Determine the Input value data is valid
		/// </summary>
		/// <param name="ctrlobj">The control concerned</param>
		/// <param name="textValue">The text used for determination</param>
		/// <returns>true : valid, false: invalid</returns>
		private bool value_event_RuleForInputValue(Control ctrlobj, string textValue)
		{
			PCDStarTextBox tb = ctrlobj as PCDStarTextBox;
			// Only decimal text is accepted; empty text fails this check and leaves the warning
			// star shown.
			if (!IsDecimal(tb.PCDText)) //文字格式不対
			{
				return false;
			}

            return true;
        }

		private bool IsDecimal(string str)
		{
			decimal cFlag;
			// TryParse uses the current culture, so the decimal separator follows the system
			// locale.
			if (System.Decimal.TryParse(str, out cFlag))
				return true;
			return false;
		}

		#endregion

		public void EnablePrimaryDirectionDef(bool bEnabled)
        {
			tablelayout_PrimaryDirection.Enabled = bEnabled;
        }

		/// <summary>
		/// Directly hide the primary direction option control in MMD, since the rotation axis control will use these radio button, but has not been set self selective option.
		/// </summary>
		public void HidePrimaryDirectionOption()
		{ 
			// Undocking and shrinking to one pixel hides the group while the radio buttons keep
			// existing for code that reads or sets them.
			groupBox1.Dock = DockStyle.None;
			groupBox1.Size = new System.Drawing.Size(1,1);
		}

		public void EnableStrokeEndAxis(bool bVisible) //For TC45 only
		{
			// The stroke-end control is cast to Control so the base Visible property is set
			// directly.
			this.lbl_W.Visible = bVisible;
            ((Control)this.tb_safepos_W).Visible = bVisible;
        }
    }
}
