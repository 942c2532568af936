/*
 * Hosts the rotary-table calibration form: the user picks a rotary-table axis, enters nominal
 * table centre and axis direction, sphere-tool position, diameter and vector, and run parameters,
 * and the form shows measured results. Typed properties convert between the text boxes and
 * numbers: lengths go through globalManager with unit_type_point, while I/J/K and angle values are
 * parsed raw. InitializeAxisList must run before Load, EnableControls, ValidateInputs or AxisID,
 * because it is the only code that creates cb_axisID and fills the display-name dictionary and
 * axis copy that later lookups use. EnableAxes rebuilds the A/B/C sphere-tool rows. Any text
 * change re-runs ValidateInputs once NeedUpdateUI is true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GlobalResource;
using Kinematics;
using NCLiteCore;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Schema;
using SMcMaster;
using static SMcMaster.TabOrderManager;
using System.Drawing;



using MachineAxesEnum = Kinematics.MachineAxesEnum;
using Utilities;

namespace NCLiteUI.Forms.Calibration
{
    public partial class Form_RotTable_Calibration : baseForm
    {


        /// <summary>
        /// Display names of the enabled rotary-table axes, in axesList order; this is the combo's
        /// DataSource and the bound checked by Cb_axisID_DrawItem.
        /// </summary>
        List<string> axisStrings;
        /// <summary>
        /// Copy of the axis array given to InitializeAxisList; ValidateInputs scans it and returns
        /// false while it is null or empty.
        /// </summary>
        AxisDef[] m_axesList;
        /// <summary>
        /// Maps each listed display name to its MaptoNCGAxisID; AxisID reads and writes the combo
        /// selection through it. A repeated display name would make Dictionary.Add throw.
        /// </summary>
        Dictionary<string, MachineAxesEnum> dictionary;
      

        #region >> Public methods
        /// <summary>
        /// Steps run in order: controls are built, styled and given resource text, the counter view
        /// is attached, then NeedUpdateUI is set true and the angle rules are hooked.
        /// </summary>
        public Form_RotTable_Calibration()
        {
            // Kept false until construction ends, so TextChangedEvent fired while controls are
            // built and styled does not reach ValidateInputs through PCDTextChanged.
            NeedUpdateUI = false;
            InitializeComponent();
            BackColor = NCStyle.Instance().BackColor;
            //To assign length units.
            var styleVisitor = new NCStyleVisitor();
            // Must come after InitializeComponent, since the visitor walks controls that have to
            // exist already.
            styleVisitor.Apply(this);
            //Assign Message strings to UI.
            InitialResourceString();

            // Attaches the counter view to panel_counter once; see AddCounter.
            AddCounter();


            //Make Top Level submission value false so that while updating message using main thread(1) it won't throw a thread error message.
            SetTopLevel(false);

            NeedUpdateUI = true;

            //Inject event handlers
            this.tb_StartAngle.event_RuleForInputValue += Tb_StartAngle_event_RuleForInputValue;
            // These rules run on text entered in the two angle boxes and can reject a value
            // outside the selected axis travel.
            this.tb_EndAngle.event_RuleForInputValue += Tb_EndAngle_event_RuleForInputValue;
        }

        /// <summary>
        /// Returning false tells the base form to skip its load-time style change.
        /// </summary>
        protected override bool NeedStyleChangedWhenLoad()
        {
            return false; //8/30 To prevent counter control area overlap issue
        }

        #region >> Drawing of RotTable combo list
        /// <summary>
        /// Owner-draw handler: paints each axis name in the header font and white text on the
        /// default background.
        /// </summary>
        void Cb_axisID_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            var ft = NCStyle.Instance().HeaderFont;
            // DrawItem can be raised with an index outside the list, for example -1 when nothing
            // is selected. The bounds check then skips the text and still draws background and
            // focus.
            if (e.Index >= 0 && e.Index < axisStrings.Count)
                e.Graphics.DrawString(axisStrings[e.Index], ft, Brushes.White, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Required because the combo uses OwnerDrawVariable. Every item gets a fixed 30-pixel
        /// height.
        /// </summary>
        void Cb_axisID_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 30;
        }
        #endregion

        #region >> Angle set callback
        /// <summary>
        /// Rejects a start angle below the selected axis's negative limit. It returns false when no
        /// axis definition is found for AxisID. It reads the current RotTableStartAngle, not
        /// textValue. No check is made when IsSameLimit() is true. Example: NegtiveLimit -90 and
        /// start -120 show the out-of-limit message and return false.
        /// </summary>
        private bool Tb_StartAngle_event_RuleForInputValue(Control ctrlobj, string textValue)
        {
            //Find the enum name
            var axisdef = NCLiteCore.Core.MachineManager.GetMachineAxis(AxisID);
            if (axisdef == null) return false;
            // Check axis travel range
            var Negative = axisdef.NegtiveLimit;
            if (!axisdef.IsSameLimit() && this.RotTableStartAngle < Negative)
            {
                FireMsgtoUI(false, StringRes.MSG_INPUT_VALUE_OUT_OF_LIMIT);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Mirror of the start-angle rule on the plus side. Example: PlusLimit 270 and end 300 are
        /// rejected; end 180 passes.
        /// </summary>
        private bool Tb_EndAngle_event_RuleForInputValue(Control ctrlobj, string textValue)
        {
            //Find the enum name
            var axisdef = NCLiteCore.Core.MachineManager.GetMachineAxis(AxisID);
            if (axisdef == null) return false;
            // Check axis travel range
            var Plus = axisdef.PlusLimit;
            if (!axisdef.IsSameLimit() && this.RotTableEndAngle > Plus)
            {
                FireMsgtoUI(false, StringRes.MSG_INPUT_VALUE_OUT_OF_LIMIT);
                return false;
            }
            return true;

        }
        #endregion

        /// <summary>
        /// Sets caption text from StringRes; several labels get a ":" appended here. The A/B/C
        /// sphere-tool labels are not set here because EnableAxes gives them the axis display
        /// names.
        /// </summary>
        protected override void InitialResourceString()
        {
            //gb_param
            gb_param.Text = StringRes.Form_Caption_Parameters;
            lb_feedRate.Text = StringRes.Form_Caption_FeedRate;
            label12.Text = StringRes.Form_Caption_Prehit;
            label13.Text = StringRes.PCD_SAFE_ROTATION_HEIGHT + ":";
            label14.Text = StringRes.PCD_NUMBER_OF_POSITIONS + ":";
            label2.Text = StringRes.PCD_START_ANGLE + ":";
            label4.Text = StringRes.PCD_END_ANGLE + ":";
            label33.Text = StringRes.PCD_POINTS_PER_SPHERE + ":";
            //gb_rotTable
            gb_rotTable.Text = StringRes.PCD_TABLE_CALIBRATION;
            label7.Text = StringRes.PCD_AXIS_ID + ":";
            label3.Text = StringRes.Form_Base_Calibration_CenterX;
            lbl_txt_Y.Text = StringRes.Form_Base_Calibration_CenterY;
            lbl_txt_z.Text = StringRes.Form_Base_Calibration_CenterZ;
            label23.Text = StringRes.PCD_ROTATION_AXIS_I + ":";
            label27.Text = StringRes.PCD_ROTATION_AXIS_J + ":";
            label31.Text = StringRes.PCD_ROTATION_AXIS_K + ":";
            label1.Text = StringRes.Form_Select_Probe_Nominal;
            label5.Text = StringRes.Form_Select_Probe_Measured;
            groupBox1.Text = StringRes.PCD_INFORMATION;
            //gb_sphereTool
            gb_sphereTool.Text = StringRes.PCD_SPHERE_TOOL_DEFINITION;
            label11.Text = StringRes.Form_Base_Calibration_CenterX;
            label20.Text = StringRes.Form_Base_Calibration_CenterY;
            label6.Text = StringRes.Form_Base_Calibration_CenterZ;
            label21.Text = StringRes.Form_Caption_Diameter;

        }
        /// <summary>
        /// Supplies window creation parameters for an embedded form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The style is replaced outright rather than OR-ed into the base style. The window
                // is placed at 0,0 inside Global.MainHandle at the full frame size.
                cp.Style = 0x40000000 | 0x04000000;
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }
        #endregion

        /// <summary>
        /// Safe to call repeatedly: AddCounter only adds a view while panel_counter is empty.
        /// </summary>
        public override void CheckCounterExist()
        {
            AddCounter();
        }


        /// <summary>
        /// Hands the probe data to probeControl, whose HasCalibratedProbe is the first gate in
        /// ValidateInputs.
        /// </summary>
        public void SetProbeInfo(TipManager probe)
        {
            this.probeControl.SetProbeInfo(probe);
        }

        /// <summary>
        /// Same check ValidateInputs uses before any field validation.
        /// </summary>
        public bool IsProbeLoaded { get { return probeControl.HasCalibratedProbe; } }


        /// <summary>
        /// Adds the counter view from Global.CounterManager in normal view, docked to fill
        /// panel_counter. It does nothing in design mode, when the panel already has a child, or
        /// when no counter manager exists.
        /// </summary>
        protected void AddCounter()
        {

            if (!DesignMode)
            {
                if (panel_counter != null)
                {

                    if (panel_counter.Controls.Count == 0)
                    {
                        var cm = Global.CounterManager;
                        if (cm != null)
                        {
                            m_counterView = eView.eView_Normal;
                            var ctrl = cm.set_View(m_counterView);
                            m_bHasCounterView = true;

                            panel_counter.Controls.Add(ctrl);
                            ctrl.Dock = DockStyle.Fill;
                            ctrl.TabStop = false;
                        }
                    }
                }
            }
        }

        #region >> General Calibration Parameters
        public double FeedRate
        {
            // Design mode returns 0 without reading the box or calling globalManager. At run time
            // the text is parsed and passed through the point-unit conversion; the setter formats
            // the other way.
            get { return !DesignMode ? globalManager.FormatValue(Global.ConvertToDouble(tb_feedRate.PCDText), ConvertType.unit_type_point) : 0d; }
            set { textControl(tb_feedRate, globalManager.FormatValue(value, true, ConvertType.unit_type_point)); }
        }
        public double Prehit
        {
            get { return !DesignMode ? globalManager.FormatValue(Global.ConvertToDouble(tb_prehit.PCDText), ConvertType.unit_type_point) : 0d; }
            set { textControl(tb_prehit, globalManager.FormatValue(value, true, ConvertType.unit_type_point)); }
        }
        public double SafeRotationTipHeight
        {
            get { return !DesignMode ? globalManager.FormatValue(Global.ConvertToDouble(tb_clearancePlaneHeight.PCDText), ConvertType.unit_type_point) : 0d; }
            set { textControl(tb_clearancePlaneHeight, globalManager.FormatValue(value, true, ConvertType.unit_type_point)); }

        }
        #endregion

        #region >> Table Center
        //calibration date
        public string CalibratedDate
        {

            // The getter reads the label directly; the setter goes through textControl like the
            // other setters.
            get { return lbl_date.Text; }
            set { textControl(lbl_date, value); }
        }

        /// <summary>
        /// Each read returns a new 3-element array of X, Y, Z converted with the point-unit type.
        /// The setter reads value[0..2], so it needs an array of at least three elements.
        /// </summary>
        public double[] TableCenter_Nominal
        {
            get
            {
                var value = new double[3];
                //unit conversion
                value[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_nominal_ptX.PCDText), ConvertType.unit_type_point);
                value[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_nominal_ptY.PCDText), ConvertType.unit_type_point);
                value[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_nominal_ptZ.PCDText), ConvertType.unit_type_point);

                return value;
            }
            set
            {
                textControl(tb_nominal_ptX, globalManager.FormatValue(value[0], false, ConvertType.unit_type_point));
                textControl(tb_nominal_ptY, globalManager.FormatValue(value[1], false, ConvertType.unit_type_point));
                textControl(tb_nominal_ptZ, globalManager.FormatValue(value[2], false, ConvertType.unit_type_point));
            }
        }

        /// <summary>
        /// Write-only; the targets are read-only, non-tab-stop boxes that show the measured centre.
        /// </summary>
        public double[] TableCenter_Actual
        {
            set
            {
                textControl(tb_actual_ptX, globalManager.FormatValue(value[0], false, ConvertType.unit_type_point));
                textControl(tb_actual_ptY, globalManager.FormatValue(value[1], false, ConvertType.unit_type_point));
                textControl(tb_actual_ptZ, globalManager.FormatValue(value[2], false, ConvertType.unit_type_point));
            }
        }
        #endregion

        #region >> Rot Table I,J K
        /// <summary>
        /// I/J/K are direction components, so they are parsed with no unit conversion, unlike the
        /// centre. Nominal values are formatted with FormatAngleValue(..., true); the actual setter
        /// below passes false.
        /// </summary>
        public double[] TableIJK_Nominal
        {
            get
            {
                var value = new double[3];

                value[0] = Global.ConvertToDouble(tb_nominal_ptI.PCDText);
                value[1] = Global.ConvertToDouble(tb_nominal_ptJ.PCDText);
                value[2] = Global.ConvertToDouble(tb_nominal_ptK.PCDText);
                return value;
            }
            set
            {
                textControl(tb_nominal_ptI, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_nominal_ptJ, globalManager.FormatAngleValue(value[1], true));
                textControl(tb_nominal_ptK, globalManager.FormatAngleValue(value[2], true));
            }
        }

        /// <summary>
        /// Write-only display of the measured axis direction in the read-only boxes.
        /// </summary>
        public double[] TableIJK_Actual
        {
            set
            {
                textControl(tb_actual_ptI, globalManager.FormatAngleValue(value[0], false));
                textControl(tb_actual_ptJ, globalManager.FormatAngleValue(value[1], false));
                textControl(tb_actual_ptK, globalManager.FormatAngleValue(value[2], false));
            }
        }
        #endregion

        #region >> Sphere Tool
        //Spehre center position
        //x,y,z
        public double[] SphereTool_Center
        {
            //double? length conversion
            get
            {
                // Same point-unit conversion as the table centre, applied to the sphere-tool
                // position.
                var value = new double[3];
                value[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_sphereToolX.PCDText), ConvertType.unit_type_point);
                value[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_sphereToolY.PCDText), ConvertType.unit_type_point);
                value[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_sphereToolZ.PCDText), ConvertType.unit_type_point);
                return value;
            }
            set
            {
                textControl(tb_sphereToolX, globalManager.FormatValue(value[0], false, ConvertType.unit_type_point));
                textControl(tb_sphereToolY, globalManager.FormatValue(value[1], false, ConvertType.unit_type_point));
                textControl(tb_sphereToolZ, globalManager.FormatValue(value[2], false, ConvertType.unit_type_point));
            }
        }
        /// <summary>
        /// Read by CheckVectorValid, which normalizes this copy rather than the text boxes.
        /// </summary>
        public double[] SphereTool_Vector
        {
            get
            {
                var value = new double[3];
                value[0] = Global.ConvertToDouble(tb_sphereToolI.PCDText);
                value[1] = Global.ConvertToDouble(tb_sphereToolJ.PCDText);
                value[2] = Global.ConvertToDouble(tb_sphereToolK.PCDText);
                return value;
            }

            set
            {
                textControl(tb_sphereToolI, globalManager.FormatAngleValue(value[0], false));
                textControl(tb_sphereToolJ, globalManager.FormatAngleValue(value[1], false));
                textControl(tb_sphereToolK, globalManager.FormatAngleValue(value[2], false));
            }

        }

        /// <summary>
        /// Gets the sphere diameter in machine's current units.
        /// </summary>
        public double SphereTool_Diameter
        {
            // Parsed and unit-converted like the other lengths; the designer marks this box
            // ePositive.
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_sphereToolD.PCDText), ConvertType.unit_type_point); }
            set { tb_sphereToolD.PCDText = globalManager.FormatValue(value, false, ConvertType.unit_type_point); }
        }

        //Table position of during defining
        public double[] SphereTool_TableAngle
        {
            // All three angles are read even when EnableAxes has disabled a box with no matching
            // rotary-table axis.
            get
            {
                var value = new double[3];
                value[0] = Global.ConvertToDouble(tb_sphereToolA.PCDText);
                value[1] = Global.ConvertToDouble(tb_sphereToolB.PCDText);
                value[2] = Global.ConvertToDouble(tb_sphereToolC.PCDText);
                return value;
            }

            set
            {
                textControl(tb_sphereToolA, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_sphereToolB, globalManager.FormatAngleValue(value[1], true));
                textControl(tb_sphereToolC, globalManager.FormatAngleValue(value[2], true));
            }


        }

        #endregion

        /// <summary>
        /// Parsed as integers. The designer gives these boxes lower limits of 3 positions and 4
        /// points per sphere.
        /// </summary>
        public int NumPositions { get { return Global.ConvertToInt(tb_NumberofPositions.PCDText); } set { textControl(tb_NumberofPositions, value.ToString()); } }
        public int PointsPerSphere { get { return Global.ConvertToInt(tb_PointsPerSphere.PCDText); } set { textControl(tb_PointsPerSphere, value.ToString()); } }

        //Kinematics end effector 
        public string CalibratedAxisInformation1
        {
            // Write-only; ClearAllInput empties this label.
            set { textControl(lbl_axis1_info, value); }
        }

        //Table safe angle
        public double RotTableStartAngle
        {
            // Read by Tb_StartAngle_event_RuleForInputValue for the limit check.
            get { return Global.ConvertToDouble(tb_StartAngle.PCDText); }
            set { textControl(tb_StartAngle, globalManager.FormatAngleValue(value, true)); }
        }
        /// <summary>
        /// Double overload formats through FormatAngleValue; the int overload below writes the
        /// plain integer text, e.g. 90 becomes "90".
        /// </summary>
        public void SetRotTableStartAngle(double angle)
        {
            textControl(tb_StartAngle, globalManager.FormatAngleValue(angle,true));
        }
        public void SetRotTableStartAngle(int angle)
        {
            textControl(tb_StartAngle, angle.ToString());
        }

        public double RotTableEndAngle
        {
            // Read by Tb_EndAngle_event_RuleForInputValue.
            get { return Global.ConvertToDouble(tb_EndAngle.PCDText); }
            set { textControl(tb_EndAngle, globalManager.FormatAngleValue(value, true)); }
        }
        public void SetRotTableEndAngle(double angle)
        {
            textControl(tb_EndAngle, globalManager.FormatAngleValue(angle, true));
        }
        public void SetRotTableEndAngle(int angle)
        {
            textControl(tb_EndAngle, angle.ToString());
        }

        #region >> Event-Methods
        /// <summary>
        /// cb_axisID.Focus needs InitializeAxisList to have run before the form loads.
        /// </summary>
        void Form_RotTable_Calibration_Load(object sender, EventArgs e)
        {
            SetFormImage(this, Global.LogoImageList.Images["ROTARY_TABLE_CALIBRATIOIN"]);
            SetFormTitle(this, StringRes.PCD_ROT_TABLE_CALIBRATION);
            cb_axisID.Focus();

            // tab order manager
            tabSchemeProvider = new TabSchemeProvider();
            // Replaces the default tab order with the list-based scheme over this form's controls.
            tabSchemeProvider.SetTabScheme(this, TabScheme.ListBasedTab);

            this.lbl_Title.Size = new System.Drawing.Size(Global.FrameWidthOffset(0.5), Global.FrameHeightOffset(0.06));//set default value.
            // Centres the title horizontally. Example: frame width 1024 and title width 512 give
            // left = 256.
            int left = (Global.FrameWidth - lbl_Title.Size.Width) / 2;
            lbl_Title.Location = new System.Drawing.Point(left, 4);
            lbl_Title.TextAlign = ContentAlignment.BottomCenter;


        }
        #endregion

        #region >> Enable Disable controls
        /// <summary>
        /// The actual-value boxes are enabled and disabled too, although they stay read-only.
        /// cb_axisID must already exist.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {

            tb_feedRate.Enabled = bEnabled;
            tb_prehit.Enabled = bEnabled;
            tb_clearancePlaneHeight.Enabled = bEnabled;
            tb_NumberofPositions.Enabled = bEnabled;
            tb_StartAngle.Enabled = bEnabled;
            tb_EndAngle.Enabled = bEnabled;
            tb_PointsPerSphere.Enabled = bEnabled;

            //Table position
            tb_nominal_ptX.Enabled = bEnabled;
            tb_nominal_ptY.Enabled = bEnabled;
            tb_nominal_ptZ.Enabled = bEnabled;
            tb_nominal_ptI.Enabled = bEnabled;
            tb_nominal_ptJ.Enabled = bEnabled;
            tb_nominal_ptK.Enabled = bEnabled;
            tb_actual_ptX.Enabled = bEnabled;
            tb_actual_ptY.Enabled = bEnabled;
            tb_actual_ptZ.Enabled = bEnabled;

            tb_actual_ptI.Enabled = bEnabled;
            tb_actual_ptJ.Enabled = bEnabled;
            tb_actual_ptK.Enabled = bEnabled;

            //Sphere tool table position
            tb_sphereToolX.Enabled = bEnabled;
            tb_sphereToolY.Enabled = bEnabled;
            tb_sphereToolZ.Enabled = bEnabled;
            tb_sphereToolD.Enabled = bEnabled;
            tb_sphereToolI.Enabled = bEnabled;
            tb_sphereToolJ.Enabled = bEnabled;
            tb_sphereToolK.Enabled = bEnabled;
            tb_sphereToolA.Enabled = bEnabled;
            tb_sphereToolB.Enabled = bEnabled;
            tb_sphereToolC.Enabled = bEnabled;
            cb_axisID.Enabled = bEnabled;
        }


        /// <summary>
        /// Rebuilds the optional sphere-tool angle rows. It removes everything at row 7 and below,
        /// disables all three angle boxes, then adds back a label and box row for each enabled
        /// rotary-table axis mapped to A, B or C.
        /// </summary>
        public void EnableAxes(AxisDef[] axesList)
        {
            int i;

            // Rows 0 to 6 hold the fixed X, Y, Z, diameter, I, J, K fields from the designer;
            // dynamic rows start after them.
            var NoAxisInARow = 7;

            #region >> Remove existing Controls on Sphere grp
            for (i = NoAxisInARow; i < tableLayoutPanel9.RowCount; i++)
            {
                for (int j = 0; j < tableLayoutPanel9.ColumnCount; j++)
                {

                    var ctrl = tableLayoutPanel9.GetControlFromPosition(j, i);
                    tableLayoutPanel9.Controls.Remove(ctrl);
                }
            }
            #endregion
            
            // All three start disabled. Only a matching axis re-enables its box, and
            // ValidateInputs checks A/B/C only when enabled.
            enableControl(tb_sphereToolA, false);
            enableControl(tb_sphereToolB, false);
            enableControl(tb_sphereToolC, false);
            
            int rowcnt = NoAxisInARow;
            // The scan starts at index (int)MachineAxesEnum.X. Disabled axes, non-rotary-table
            // axes and rotary-table axes mapped to other IDs add no row.
            for (i = (int)MachineAxesEnum.X; i < axesList.Length; ++i)
            {
                var axis = axesList[i];
                
                if (!axis.AxisEnabled) continue;
                else if (axis.KinematicsType != AxisType.eAxisType_RotaryTable)
                {
                    continue;
                }
                else if (axis.MaptoNCGAxisID == MachineAxesEnum.A)
                {
                    
                    enableControl(tb_sphereToolA, true);
                    lbl_STA.Text = axis.DisplayedName;
                    tableLayoutPanel9.Controls.Add(lbl_STA, 0, rowcnt);
                    tableLayoutPanel9.Controls.Add(tb_sphereToolA, 1, rowcnt);
                    rowcnt++;
                }
                else if (axis.MaptoNCGAxisID == MachineAxesEnum.B)
                {
                    enableControl(tb_sphereToolB, true);
                    lbl_STB.Text = axis.DisplayedName;
                    tableLayoutPanel9.Controls.Add(lbl_STB, 0, rowcnt);
                    tableLayoutPanel9.Controls.Add(tb_sphereToolB, 1, rowcnt);
                    rowcnt++;
                }
                else if (axis.MaptoNCGAxisID == MachineAxesEnum.C)
                {
                    enableControl(tb_sphereToolC, true);
                    lbl_STC.Text = axis.DisplayedName;
                    tableLayoutPanel9.Controls.Add(lbl_STC, 0, rowcnt);
                    tableLayoutPanel9.Controls.Add(tb_sphereToolC, 1, rowcnt);
                    rowcnt++;
                }
            }
            // Example: only a C table axis enabled puts C at row 7 and leaves RowCount 8.
            tableLayoutPanel9.RowCount = rowcnt;
        }
        #endregion

        #region >> Semantic Checking API
        /// <summary>
        /// Validation order: axis list present, calibrated probe, every required field ValueOkay,
        /// then unit-vector check. A failure sets m_bIsInputFieldsReady false and, if bMsgRequired,
        /// sends its message. An empty axis list returns false with no message.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool isGood = true;



            if (this.m_axesList == null || this.m_axesList.Length < 1) return false;

            AxisDef axis = null;
            for (int i1 = 0; i1 < this.m_axesList.Length; i1++)
            {
                axis = this.m_axesList[i1];
                if (axis.MaptoNCGAxisID == this.AxisID)
                {
                    break;
                }
            }

            if (axis == null) return false;

            //Required Probe Tip
            if (!this.probeControl.HasCalibratedProbe)
            {
                // A missing probe stops further checks: the field and vector checks below are
                // skipped.
                m_bIsInputFieldsReady = isGood = false;
                if (bMsgRequired)
                    FireMsgtoUI(isGood, StringRes.MSG_CALIBRATED_PROBE_REQUIRED);
            }

            else if ((lbl_warningAxisID.Visible = cb_axisID.SelectedItem == null || cb_axisID.Text == "")||
                  !tb_nominal_ptX.ValueOkay || !tb_nominal_ptY.ValueOkay ||
                  !tb_nominal_ptZ.ValueOkay || !tb_nominal_ptI.ValueOkay ||
                  !tb_nominal_ptJ.ValueOkay || !tb_nominal_ptK.ValueOkay ||
                  !tb_sphereToolX.ValueOkay || !tb_sphereToolY.ValueOkay ||
                  !tb_sphereToolZ.ValueOkay || !tb_sphereToolD.ValueOkay ||
                  !tb_sphereToolI.ValueOkay || !tb_sphereToolJ.ValueOkay ||
                  !tb_sphereToolK.ValueOkay || (tb_sphereToolA.Enabled && !tb_sphereToolA.ValueOkay) ||
                  (tb_sphereToolB.Enabled && !tb_sphereToolB.ValueOkay) || (tb_sphereToolC.Enabled && !tb_sphereToolC.ValueOkay) ||
                  !tb_clearancePlaneHeight.ValueOkay || !tb_StartAngle.ValueOkay ||
                  !tb_EndAngle.ValueOkay || !tb_feedRate.ValueOkay ||
                  !tb_prehit.ValueOkay || !tb_NumberofPositions.ValueOkay ||
                  !tb_PointsPerSphere.ValueOkay)
            {
                // The warning label is assigned inside the condition, so it shows when no axis is
                // selected and hides otherwise. This happens only when a probe is present.
                m_bIsInputFieldsReady = isGood = false;
                if (bMsgRequired)
                    FireMsgtoUI(isGood, StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            if (isGood)
            {
                // Runs only after every field passed, so the vector is parsed from valid numbers.
                if (!CheckVectorValid())
                {
                    m_bIsInputFieldsReady = isGood = false;
                    if (bMsgRequired)
                        FireMsgtoUI(isGood, StringRes.MSG_INVALID_UNIT_VECTOR);
                }
            }

            // Final result is stored for the rest of the form even when no message is wanted.
            m_bIsInputFieldsReady = isGood;

            if (isGood && bMsgRequired)
                FireMsgtoUI(isGood, StringRes.MSG_INPUT_VALUE_REQUIRED);

            return isGood;
        }
        #endregion

        #region <> KINEMATICS: comboBox1
        /// <summary>
        /// Creates cb_axisID in code, fills it with enabled rotary-table axes, places it at column
        /// 2, row 0 of tableLayoutPanel3 spanning two columns, and selects the first entry.
        /// </summary>
        public void InitializeAxisList(AxisDef[] axesList)
        {
            this.cb_axisID = new ComboBox();
            this.cb_axisID.DrawMode = DrawMode.OwnerDrawVariable;
            resources.ApplyResources(this.cb_axisID, "cb_axisID");
            this.cb_axisID.Size = new System.Drawing.Size(300, 480);
            this.cb_axisID.DropDownHeight = 500;
            this.cb_axisID.TabIndex = 0;
            this.cb_axisID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_axisID.FormattingEnabled = true;
            this.cb_axisID.BackColor = System.Drawing.Color.Black;
            this.cb_axisID.Name = "cb_axisID";
            this.axisStrings = new List<string>();
            this.dictionary = new Dictionary<string, MachineAxesEnum>();
            m_axesList = new AxisDef[axesList.Length];
            // The form keeps its own array for ValidateInputs.
            axesList.CopyTo(m_axesList, 0);

            foreach (var axis in axesList)
            {
                if (!axis.AxisEnabled) continue;
                else if (axis.KinematicsType != AxisType.eAxisType_RotaryTable)
                {
                    continue;
                }

                axisStrings.Add(axis.DisplayedName);
                this.dictionary.Add(axis.DisplayedName, axis.MaptoNCGAxisID);
            }

            this.cb_axisID.DataSource = this.axisStrings;
            this.tableLayoutPanel3.Controls.Add(this.cb_axisID, 2, 0);
            this.tableLayoutPanel3.SetColumnSpan(this.cb_axisID, 2);
            // With no rotary-table axes the list is empty and nothing is selected, so
            // ValidateInputs shows the axis warning.
            if (this.cb_axisID.Items.Count > 0)
            {
                this.cb_axisID.SelectedIndex = 0;
            }

            // Handlers are attached after the initial selection, so selecting index 0 above does
            // not call cb_axisID_SelectedIndexChanged.
            cb_axisID.MeasureItem += Cb_axisID_MeasureItem;
            cb_axisID.DrawItem += Cb_axisID_DrawItem;
            cb_axisID.SelectedIndexChanged += new System.EventHandler(this.cb_axisID_SelectedIndexChanged);

        }

        public MachineAxesEnum AxisID
        {
            get
            {
                MachineAxesEnum id = MachineAxesEnum.Maximum;
                string strID = string.Empty;
                // When read off the UI thread, the combo is read through Invoke, which blocks
                // until the UI thread runs the lambda.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(()=> {
                        strID = cb_axisID.SelectedItem == null ? string.Empty : GlobalUtility.GetName(dictionary, cb_axisID.SelectedItem.ToString());
                    }));
                }
                else strID = cb_axisID.SelectedItem == null ? string.Empty : GlobalUtility.GetName(dictionary, cb_axisID.SelectedItem.ToString());
                    

                // The selected display name is looked up through GlobalUtility.GetName with the
                // dictionary, and the result is parsed into the enum; an empty string is passed
                // when nothing is selected.
                id = ParseUtility.ParseAxesID(strID);
                return id;
            }
            set
            {
                // FindStringExact returns -1 when the name is absent, and SelectedIndex -1 clears
                // the selection.
                int index = cb_axisID.FindStringExact(GlobalUtility.GetDisplayName(dictionary, value), 0);
                cb_axisID.SelectedIndex = index;
            }

        }
        #endregion
        /// <summary>
        /// Normalizes a copy of the sphere-tool vector and accepts it only if its length is within
        /// 0.001 of 1. If normalize scales (3,4,0) to (0.6,0.8,0), the length is 1 and the vector
        /// passes.
        /// </summary>
        public bool CheckVectorValid()
        {
            var ret = true;
            var sphereToolVector = this.SphereTool_Vector;
            NCLiteCore.MathRoutines.NCMath.normalize(3, ref sphereToolVector);
            var size = Math.Sqrt(sphereToolVector[0] * sphereToolVector[0] + sphereToolVector[1] * sphereToolVector[1] + sphereToolVector[2] * sphereToolVector[2]);
            if (size > 1.001 || size < 0.999) ret = false;

            // Side effect: stars on I, J and K appear when the vector fails and disappear when it
            // passes.
            ShowWarningStarsForVector(ret);
            return ret;
        }

        void PCDTextChanged(object sender, EventArgs e)
        {
            
            // Every PCDStarTextBox in the designer routes here, so each edit revalidates and shows
            // a message once construction has finished.
            if (this.NeedUpdateUI)
            {
                ValidateInputs(true);
            }
          
        }

        void ShowWarningStarsForVector(bool vectOk)
        {
            tb_sphereToolI.WarningStarVisibility = !vectOk;
            tb_sphereToolJ.WarningStarVisibility = !vectOk;
            tb_sphereToolK.WarningStarVisibility = !vectOk;
        }

        void cb_axisID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.NeedUpdateUI)
            {

                // Without a frmAxisIDChanged delegate, a selection change neither notifies nor
                // revalidates.
                if (this.frmAxisIDChanged != null)
                {
                    this.frmAxisIDChanged();
                    ValidateInputs(true);
                }
            }
        }
        /// <summary>
        /// Clears measured results, safe rotation height, sphere-tool X to K and diameter, and the
        /// axis info. Feed rate, prehit, nominal values, angles, counts and A/B/C are left
        /// unchanged.
        /// </summary>
        public override void ClearAllInput()
        {
            textControl(tb_actual_ptX, string.Empty);
            textControl(tb_actual_ptY, string.Empty);
            textControl(tb_actual_ptZ, string.Empty);

            textControl(tb_actual_ptI, string.Empty);
            textControl(tb_actual_ptJ, string.Empty);
            textControl(tb_actual_ptK, string.Empty);

            textControl(tb_clearancePlaneHeight, string.Empty);

            textControl(tb_sphereToolX, string.Empty);
            textControl(tb_sphereToolY, string.Empty);
            textControl(tb_sphereToolZ, string.Empty);
            textControl(tb_sphereToolI, string.Empty);
            textControl(tb_sphereToolJ, string.Empty);
            textControl(tb_sphereToolK, string.Empty);
            textControl(tb_sphereToolD, string.Empty);

            textControl(lbl_axis1_info, string.Empty);
        }

        /// <summary>
        /// With isInteger the current start and end texts are rounded but ValueType is not changed;
        /// otherwise both boxes are set to decimal and their text is left as it is.
        /// </summary>
        public void ChangeTextboxProperty(bool isInteger = false)
        {
            //Table center
            if (isInteger)
            {
                textControl(tb_StartAngle, RoundoffValue(this.getControlText(tb_StartAngle)));
                textControl(tb_EndAngle, RoundoffValue(this.getControlText(tb_EndAngle)));
            }
            else
            {
                tb_EndAngle.ValueType = tb_StartAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            }
        }

        /// <summary>
        /// Blank or whitespace text returns empty. Other text goes through double.Parse, which
        /// throws on non-numeric input. Math.Round rounds halves to even, so "2.5" becomes "2" and
        /// "3.5" becomes "4".
        /// </summary>
        private string RoundoffValue(string target)
        {
            if (string.IsNullOrEmpty(target.Trim())) return string.Empty;
            double value = double.Parse(target);
            return Math.Round(value).ToString();
        }

        #region Private methods

        delegate bool callback_ValidateInputs(bool bMsgRequired);
        #endregion

    }

}
