/*
 * Gathers input for setting rotary axis rotation from a measured plane: the work offset from the
 * list control, a grid or circular pattern, point counts and motion parameters. The form is made a
 * child control, so it is shown inside another container instead of as its own window. The two
 * angle boxes are read-only and are labelled after the first two enabled rotation-table axes.
 * Picking a pattern sets MeasureMethod, which relabels the count box, shows or hides the
 * points-per-row row and raises TriggerPatternChanged. Edits in either count box rerun
 * ValidateInputs with messages while NeedUpdateUI is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SMcMaster;

using GlobalResource;
using Kinematics;
using NCLiteCore;
using Utilities;




namespace NCLiteUI.Forms.WorkOffset
{
    public partial class SetRotationFromPlane : Form_SetWorkOffsetBase
    {
        /// <summary>
        /// Called with no arguments after a radio button changes; when it is null, nothing is
        /// notified.
        /// </summary>
        public ancestorForm.Invokingdelegate TriggerPatternChanged = null;

		public SetRotationFromPlane()
		{
			InitializeComponent();
            InitialResourceString();

            // A top-level form cannot be added to another control's collection, so this must be
            // cleared before a host embeds it.
            this.SetTopLevel(false);
            AddCounter(panel_forCounter);
		}

        protected override void InitialResourceString()
        {
            gb_measurement.Text = StringRes.Form_Work_Offset_Set_Rotary_Axis_Measurement;
            label8.Text = StringRes.PCD_ZERO_ANGLES + ":";
            gb_measuremethod.Text = StringRes.PCD_MEASURE_METHOD;
            rb_gridpattern.Text = StringRes.PCD_GRID_PATTERN;
            rb_circularpattern.Text = StringRes.PCD_CIRCULAR_PATTERN;
            gb_properties.Text = StringRes.Form_Caption_Properties;
            lbl_nameOfroworpoints.Text = StringRes.PCD_NUM_OF_ROWS;
            label1.Text = StringRes.PCD_POINTS_PER_ROW+ ":";
        }

        public override NCLiteUI.Forms.CustomControl.MotionParamControl get_MotionParamObj()
        {
            return motionParamControl;
        }

		/// <summary>
		/// Only the two angle boxes are cleared; the counts, the pattern and the work offset keep
		/// their values.
		/// </summary>
		public override void ClearAllInput()
		{
            tb_Angle1.Text = string.Empty;
            tb_Angle2.Text = string.Empty;
		}

		public override bool CheckNominalAvailable()
		{
			return ValidateInputs(false);
		}

        public override void LogScreen()
        {
            base.LogScreen();
        }

		/// <summary>
		/// The base checks run first. After a completed learn, an empty work offset name fails at
		/// once, posts its own message and returns early, so the generic message below is skipped.
		/// Otherwise an invalid value in either count box fails with the required-value message,
		/// and success reposts the current guide message. On every path m_bIsInputFieldsReady holds
		/// the result.
		/// </summary>
		public override bool ValidateInputs(bool bMsgRequired)
		{
			bool b = base.ValidateInputs(bMsgRequired);

			if (b)
			{
				if(m_bLearnCompleted && string.IsNullOrEmpty(wkoListControl1.workOffsetName))
				{
					b = false;
					m_bIsInputFieldsReady = b;
					if (bMsgRequired)
					{
						FireMsgtoUI(b, StringRes.MSG_SELECT_WORKOFFSET);
						bMsgRequired = false;
					}
					return b;
				}

                if (!tb_numPointsPerRow.ValueOkay)
                {
                    b = false;
                }
				if (!tb_numRows.ValueOkay)
				{
					b = false;
				}
			}

			m_bIsInputFieldsReady = b;
			if (b)
			{
                if (bMsgRequired) FireMsgtoUI(b, m_CurrentGuideMsg);
			}
			else
			{
				if (bMsgRequired) FireMsgtoUI(b, StringRes.MSG_INPUT_VALUE_REQUIRED);
			}
			return b;
        }

		private void SetRotationFromPlane_Load(object sender, EventArgs e)
		{
            InitTabOrderManager(TabOrderManager.TabScheme.DownFirst);

            SetFormTitle(this, StringRes.PCD_SET_ROT_AXIS_WITH_PLANE);
    
            UpdateMachineStatusInfo("");
            pb_Image.Hide();
            wkoListControl1.WKOFocus();
    
            SetupRotaryAxisLabels();
        }

        /// <summary>
        /// The getter parses whatever text the box holds; the setter formats the value as an angle
        /// before writing it.
        /// </summary>
        public double RotationAngle2
        {
            get { return Global.ConvertToDouble(tb_Angle2.Text); }
            set { textControl(tb_Angle2, globalManager.FormatAngleValue(value, true)); }
        }

        public double RotationAngle1
        {
            get { return Global.ConvertToDouble(tb_Angle1.Text); }
            set { textControl(tb_Angle1, globalManager.FormatAngleValue(value, true)); }
        }

        /// <summary>
        /// This reads and writes the same tb_numRows box as NumberOfRows, so both properties share
        /// one value. In circular mode that box is labelled as a point count.
        /// </summary>
        public int NumberOfPoints
		{
            get { return Global.ConvertToInt(tb_numRows.PCDText); }
			set { textControl(tb_numRows, value.ToString()); }
		}

        public int NumberOfRows
        {
            get { return Global.ConvertToInt(tb_numRows.PCDText); }
            set { textControl(tb_numRows, value.ToString()); }
        }

        public int PointsPerRow
		{
            get { return Global.ConvertToInt(tb_numPointsPerRow.PCDText); }
			set { textControl(tb_numPointsPerRow, value.ToString()); }
		}
   

        /// <summary>
        /// Collects the NCG axis IDs of enabled rotation-table axes, in machine axis order. With
        /// two or more, the first two name the angle labels; with fewer, the labels keep their
        /// designer text. Either way, both boxes become read-only and are skipped by Tab.
        /// </summary>
        private void SetupRotaryAxisLabels()
        {
            MachineManager machineMgr = Core.MachineManager;
	        AxisDef[] axes = machineMgr.Axes;
	        List<string> axs = new List<string>();

	        foreach(AxisDef ax in axes)
	        {
		        if( ax.AxisEnabled && ax.KinematicsType == AxisType.ROTATION_TABLE)
		        {
                    axs.Add(ax.MaptoNCGAxisID.ToString());
		        }
	        }

            string formatString = "{0} " + StringRes.PCD_AXIS;

	        if(axs.Count > 1)
	        {
		        lbl_Angle1.Text = string.Format(formatString,axs[0]);
		        lbl_Angle2.Text = string.Format(formatString,axs[1]);
	        }
            tb_Angle1.ReadOnly = true;
            tb_Angle2.ReadOnly = true;
            tb_Angle1.TabStop = false;
            tb_Angle2.TabStop = false;
        }

        /// <summary>
        /// Both count boxes share this handler.
        /// </summary>
        protected void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// Both radio buttons use this handler, so a single switch can run it, and the delegate,
        /// twice.
        /// </summary>
        private void rb_gridpattern_CheckedChanged(object sender, EventArgs e)
        {
            MeasureMethod = rb_gridpattern.Checked ? PlaneMeasureMethod.GRID : PlaneMeasureMethod.CIRCLE;
            if (TriggerPatternChanged != null) TriggerPatternChanged();
        }
      

        /// <summary>
        /// The setter maps any value other than CIRCLE to grid. Checking a button re-enters this
        /// setter through the CheckedChanged handler. The loop stops because the button is already
        /// checked on the second pass, and ShowProperties then runs on each pass.
        /// </summary>
        public PlaneMeasureMethod MeasureMethod
        {
            get
            {
                return rb_gridpattern.Checked ? PlaneMeasureMethod.GRID : PlaneMeasureMethod.CIRCLE;
            }
            set
            {
                if (value == PlaneMeasureMethod.CIRCLE)
                    rb_circularpattern.Checked = true;
                else
                    rb_gridpattern.Checked = true;

                ShowProperties(value);
            }
        }
        /// <summary>
        /// For circular mode the points-per-row row is hidden and the shared count box is labelled
        /// as a point count; for grid mode the row is shown and the box is labelled as rows.
        /// </summary>
        private void ShowProperties(PlaneMeasureMethod mmtype)
        {
            if (mmtype == PlaneMeasureMethod.CIRCLE)
            {
                lbl_nameOfroworpoints.Text = StringRes.PCD_NUM_OF_POINTS;
                tlp_gridPattenOption.Visible = false; 
            }
            else
            {
                lbl_nameOfroworpoints.Text = StringRes.PCD_NUM_OF_ROWS;
                tlp_gridPattenOption.Visible = true;
            }
        }

        /// <summary>
        /// The method group box is not toggled itself; only its two radio buttons are.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            enableControl(motionParamControl, bEnabled);
            enableControl(gb_properties, bEnabled);
            enableControl(gb_measurement, bEnabled);
            enableControl(wkoListControl1, bEnabled);

            enableControl(tlp_gridPattenOption, bEnabled);
            enableControl(rb_circularpattern, bEnabled);
            enableControl(rb_gridpattern, bEnabled);
        }

        /// <summary>
        /// Returns the root layout panel that holds all of this form's own controls.
        /// </summary>
        public override Control GetSubForm()
        {
            return tableLayoutPanel1;
        }

        public override CustomControl.WkoListControl GetWKOListControl()
        {
            return wkoListControl1;
        }
    }
}
