/*
 * Backs a sphere feature form whose public properties read and write its text boxes: nominal
 * center and diameter, measured center and diameter, point count and two angle levels. Length
 * values pass through globalManager.FormatValue both when read and when written, while angles are
 * formatted only when written. Every editable star text box raises PCDTextChanged, which reruns
 * ValidateInputs while NeedUpdateUI is true; the result is kept in m_bIsInputFieldsReady. The
 * constructor builds the controls, embeds the form as a child window and applies the editing mode
 * and localized captions; Load then runs InitialFeatureLoad and focuses nominal X.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using Utilities;
using NCLiteUI.Forms.CustomControl;
using LogFileOutput = Utilities.LogFileOutput;

#endregion

namespace NCLiteUI.Forms.Measure.Features
{
    /// <summary>
    /// Summary description for Sphere.
    /// </summary>
    public class Sphere : Feature
    {
        #region Class Private Variables
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_center_y;
        private System.Windows.Forms.TextBox tb_center_z;
        private System.Windows.Forms.TextBox tb_Diameter;
        private System.Windows.Forms.TextBox tb_center_x;
        private System.Windows.Forms.TextBox tb_centerx_actual;
        private System.Windows.Forms.TextBox tb_centery_actual;
        private System.Windows.Forms.TextBox tb_centerz_actual;
        private System.Windows.Forms.TextBox tb_Diameter_Actual;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel_forCounter;

        private NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl1;
        private NCLiteUI.Forms.CustomControl.MeasureOptionControl measureOptionControl1;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited tb_NumberofPoints;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_LowerAngle;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_UpperAngle;
        /// <summary>
        /// Editable nominal boxes for the center and diameter; they are the only boxes placed in
        /// boxesCheckedForMode, and their ValueOkay checks are waived while a feature is being
        /// measured before learning has completed.
        /// </summary>
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nominal_x;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nominal_y;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nominal_z;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nominal_diam;
        /// <summary>
        /// Read-only measured boxes; Center_Actual and Diameter_Actual are the only properties that
        /// fill them, and ClearResults empties them.
        /// </summary>
        private System.Windows.Forms.TextBox tb_meas_diam;
        private System.Windows.Forms.TextBox tb_meas_z;
        private System.Windows.Forms.TextBox tb_meas_y;
        private System.Windows.Forms.TextBox tb_meas_x;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
        #endregion

        public double Diameter_Nominal
        {
            // The text is converted to a double and then passed through FormatValue for LENGTH, so
            // the caller gets the formatted number rather than the raw text.
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_nominal_diam.PCDText), ConvertType.LENGTH); }
            set { textControl(tb_nominal_diam, globalManager.FormatValue(value, true, ConvertType.LENGTH)); }
        }

        public double Diameter_Actual
        {
            set { textControl(tb_meas_diam, globalManager.FormatValue(value, false, ConvertType.LENGTH)); }
        }

        /// <summary>
        /// The getter always returns a new three-element array in X, Y, Z order; the setter reads
        /// value[0] to value[2], so the array it is given needs at least three elements.
        /// </summary>
        public double[] Center
        {
            get
            {
                double[] res = new double[3];
                res[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_nominal_x.PCDText), ConvertType.LENGTH);
                res[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_nominal_y.PCDText), ConvertType.LENGTH);
                res[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_nominal_z.PCDText), ConvertType.LENGTH);

                return res;
            }

            set
            {
                textControl(tb_nominal_x, globalManager.FormatValue(value[0], true, ConvertType.LENGTH));
                textControl(tb_nominal_y, globalManager.FormatValue(value[1], true, ConvertType.LENGTH));
                textControl(tb_nominal_z, globalManager.FormatValue(value[2], true, ConvertType.LENGTH));
            }
        }

        /// <summary>
        /// Write-only; the setter passes false to FormatValue where the nominal setters pass true.
        /// </summary>
        public double[] Center_Actual
        {
            set
            {
                textControl(tb_meas_x, globalManager.FormatValue(value[0], false, ConvertType.LENGTH));
                textControl(tb_meas_y, globalManager.FormatValue(value[1], false, ConvertType.LENGTH));
                textControl(tb_meas_z, globalManager.FormatValue(value[2], false, ConvertType.LENGTH));
            }
        }


        public int NumberOfPoints
        {
            get
            {
                // The box is set up with a lower limit of 4 and starts at "5"; the setter writes
                // value.ToString() without any formatting.
                return Global.ConvertToInt(tb_NumberofPoints.PCDText);
            }
            set
            {
                textControl(tb_NumberofPoints, value.ToString());
            }
        }

        /// <summary>
        /// The getter returns a three-element array but fills only index 0 (lower angle) and index
        /// 1 (upper angle), so index 2 is always 0. Unlike the setter, it reads the raw text
        /// without FormatAngleValue. The setter needs at least two elements.
        /// </summary>
        public double[] Levels
        {
            get
            {
                double[] res = new double[3];
                res[0] = Global.ConvertToDouble(tb_LowerAngle.PCDText);
                res[1] = Global.ConvertToDouble(tb_UpperAngle.PCDText);
                return res;
            }
            set
            {
                textControl(tb_LowerAngle, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_UpperAngle, globalManager.FormatAngleValue(value[1], true));
            }
        }
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Sphere()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // SetTopLevel(false) lets the form be hosted inside another window, matching
            // CreateParams, which sets its parent to Global.FeatureHandle.
            SetTopLevel(false);
            // panel_forCounter sits at column 0, row 0 of tableLayoutPanel5 and spans seven rows.
            AddCounter(panel_forCounter);

            ChangeForMode(editingMode);

            InitialResourceString();
        }

        /// <summary>
        /// Replaces the resource-applied captions of these eight controls with localized strings;
        /// four of them get a trailing colon added.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.gb_properties.Text = GlobalResource.StringRes.Form_Caption_Properties;
            this.label14.Text = GlobalResource.StringRes.PCD_NUM_OF_POINTS + ":";
            this.label7.Text = GlobalResource.StringRes.Form_Caption_Lower_Level_Angle;
            this.label5.Text = GlobalResource.StringRes.Form_Caption_Upper_Level_Angle;
            this.gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            this.label15.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            this.label13.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
            this.label1.Text = GlobalResource.StringRes.PCD_MSG_DIAMETER + ":";
        }
        #region "Windows Form Designer generated code"

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sphere));
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_center_y = new System.Windows.Forms.TextBox();
            this.tb_center_z = new System.Windows.Forms.TextBox();
            this.tb_Diameter = new System.Windows.Forms.TextBox();
            this.tb_center_x = new System.Windows.Forms.TextBox();
            this.tb_centerx_actual = new System.Windows.Forms.TextBox();
            this.tb_centery_actual = new System.Windows.Forms.TextBox();
            this.tb_centerz_actual = new System.Windows.Forms.TextBox();
            this.tb_Diameter_Actual = new System.Windows.Forms.TextBox();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_NumberofPoints = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tb_LowerAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_UpperAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_meas_diam = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_meas_z = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_meas_y = new System.Windows.Forms.TextBox();
            this.tb_meas_x = new System.Windows.Forms.TextBox();
            this.tb_nominal_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_nominal_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nominal_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nominal_diam = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // tb_center_y
            // 
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            // 
            // tb_center_z
            // 
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tb_center_z.Name = "tb_center_z";
            // 
            // tb_Diameter
            // 
            resources.ApplyResources(this.tb_Diameter, "tb_Diameter");
            this.tb_Diameter.Name = "tb_Diameter";
            // 
            // tb_center_x
            // 
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tb_center_x.Name = "tb_center_x";
            // 
            // tb_centerx_actual
            // 
            resources.ApplyResources(this.tb_centerx_actual, "tb_centerx_actual");
            this.tb_centerx_actual.Name = "tb_centerx_actual";
            this.tb_centerx_actual.ReadOnly = true;
            this.tb_centerx_actual.TabStop = false;
            // 
            // tb_centery_actual
            // 
            resources.ApplyResources(this.tb_centery_actual, "tb_centery_actual");
            this.tb_centery_actual.Name = "tb_centery_actual";
            this.tb_centery_actual.ReadOnly = true;
            this.tb_centery_actual.TabStop = false;
            // 
            // tb_centerz_actual
            // 
            resources.ApplyResources(this.tb_centerz_actual, "tb_centerz_actual");
            this.tb_centerz_actual.Name = "tb_centerz_actual";
            this.tb_centerz_actual.ReadOnly = true;
            this.tb_centerz_actual.TabStop = false;
            // 
            // tb_Diameter_Actual
            // 
            resources.ApplyResources(this.tb_Diameter_Actual, "tb_Diameter_Actual");
            this.tb_Diameter_Actual.Name = "tb_Diameter_Actual";
            this.tb_Diameter_Actual.ReadOnly = true;
            this.tb_Diameter_Actual.TabStop = false;
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel5.SetRowSpan(this.gb_properties, 5);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_NumberofPoints, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_LowerAngle, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_UpperAngle, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // tb_NumberofPoints
            // 
            resources.ApplyResources(this.tb_NumberofPoints, "tb_NumberofPoints");
            this.tb_NumberofPoints.LowerLimit = 4D;
            this.tb_NumberofPoints.Name = "tb_NumberofPoints";
            this.tb_NumberofPoints.PCDText = "5";
            this.tb_NumberofPoints.ReadOnly = false;
            this.tb_NumberofPoints.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_NumberofPoints.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_NumberofPoints.WarningStarVisibility = true;
            this.tb_NumberofPoints.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_LowerAngle
            // 
            resources.ApplyResources(this.tb_LowerAngle, "tb_LowerAngle");
            this.tb_LowerAngle.Name = "tb_LowerAngle";
            this.tb_LowerAngle.PCDText = "0";
            this.tb_LowerAngle.ReadOnly = false;
            this.tb_LowerAngle.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LowerAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_LowerAngle.WarningStarVisibility = false;
            this.tb_LowerAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_UpperAngle
            // 
            resources.ApplyResources(this.tb_UpperAngle, "tb_UpperAngle");
            this.tb_UpperAngle.Name = "tb_UpperAngle";
            this.tb_UpperAngle.PCDText = "90";
            this.tb_UpperAngle.ReadOnly = false;
            this.tb_UpperAngle.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_UpperAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_UpperAngle.WarningStarVisibility = false;
            this.tb_UpperAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel5.SetRowSpan(this.gb_parameters, 7);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tb_meas_diam, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.label15, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_meas_z, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.label13, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_meas_y, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.tb_meas_x, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_nominal_x, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label18, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_nominal_y, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tb_nominal_z, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_nominal_diam, 1, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tb_meas_diam
            // 
            resources.ApplyResources(this.tb_meas_diam, "tb_meas_diam");
            this.tb_meas_diam.Name = "tb_meas_diam";
            this.tb_meas_diam.ReadOnly = true;
            this.tb_meas_diam.TabStop = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // tb_meas_z
            // 
            resources.ApplyResources(this.tb_meas_z, "tb_meas_z");
            this.tb_meas_z.Name = "tb_meas_z";
            this.tb_meas_z.ReadOnly = true;
            this.tb_meas_z.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tb_meas_y
            // 
            resources.ApplyResources(this.tb_meas_y, "tb_meas_y");
            this.tb_meas_y.Name = "tb_meas_y";
            this.tb_meas_y.ReadOnly = true;
            this.tb_meas_y.TabStop = false;
            // 
            // tb_meas_x
            // 
            resources.ApplyResources(this.tb_meas_x, "tb_meas_x");
            this.tb_meas_x.Name = "tb_meas_x";
            this.tb_meas_x.ReadOnly = true;
            this.tb_meas_x.TabStop = false;
            // 
            // tb_nominal_x
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_nominal_x, 2);
            resources.ApplyResources(this.tb_nominal_x, "tb_nominal_x");
            this.tb_nominal_x.Name = "tb_nominal_x";
            this.tb_nominal_x.PCDText = "";
            this.tb_nominal_x.ReadOnly = false;
            this.tb_nominal_x.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_nominal_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nominal_x.WarningStarVisibility = true;
            this.tb_nominal_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label12.Name = "label12";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Name = "label11";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label18.Name = "label18";
            // 
            // tb_nominal_y
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_nominal_y, 2);
            resources.ApplyResources(this.tb_nominal_y, "tb_nominal_y");
            this.tb_nominal_y.Name = "tb_nominal_y";
            this.tb_nominal_y.PCDText = "";
            this.tb_nominal_y.ReadOnly = false;
            this.tb_nominal_y.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_nominal_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nominal_y.WarningStarVisibility = true;
            this.tb_nominal_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nominal_z
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_nominal_z, 2);
            resources.ApplyResources(this.tb_nominal_z, "tb_nominal_z");
            this.tb_nominal_z.Name = "tb_nominal_z";
            this.tb_nominal_z.PCDText = "";
            this.tb_nominal_z.ReadOnly = false;
            this.tb_nominal_z.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_nominal_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nominal_z.WarningStarVisibility = true;
            this.tb_nominal_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nominal_diam
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_nominal_diam, 2);
            resources.ApplyResources(this.tb_nominal_diam, "tb_nominal_diam");
            this.tb_nominal_diam.Name = "tb_nominal_diam";
            this.tb_nominal_diam.PCDText = "";
            this.tb_nominal_diam.ReadOnly = false;
            this.tb_nominal_diam.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_nominal_diam.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_nominal_diam.WarningStarVisibility = true;
            this.tb_nominal_diam.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label9.Name = "label9";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_properties, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.motionParamControl1, 0, 12);
            this.tableLayoutPanel5.Controls.Add(this.measureOptionControl1, 0, 16);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 1, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel5.SetRowSpan(this.panel_forCounter, 7);
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel5.SetRowSpan(this.motionParamControl1, 4);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0D;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.Manual;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel5.SetRowSpan(this.measureOptionControl1, 4);
            this.measureOptionControl1.UseLCP = false;
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Alphanumeric;
            // 
            // Sphere
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Sphere";
            this.Load += new System.EventHandler(this.Sphere_Load);
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Assigns the style outright instead of combining it with the base style, then
                // sizes and places the window from Global's sub-form settings.
                cp.Style = 0x40000000 | 0x04000000;
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;
                return cp;
            }
        }
        #endregion

        #region Public override functions and function
        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["SPHERE"];
        }

        #endregion

        private void Sphere_Load(object sender, System.EventArgs e)
        {
            InitialFeatureLoad();
            // Focus goes to nominal X once loading has finished, because it is the first nominal
            // input.
            tb_nominal_x.Focus();
        }

        #region "CheckValid"
        public override bool CheckNominalAvailable()
        {
            // Runs the full validation with no message, so calling it still updates
            // m_bIsInputFieldsReady.
            return ValidateInputs(false);
        }
        #endregion

        #region "Log Data to Screen"
        public override void LogScreen()
        {
            // Property values are written as raw text, not formatted, before base.LogScreen adds
            // its own output.
            LogFileOutput.MenuLogOut.Write("Nominal Position:");
            LogFileOutput.MenuLogOut.Write("Points Number:" + tb_NumberofPoints.PCDText);
            LogFileOutput.MenuLogOut.Write("Lower Angle:" + tb_LowerAngle.PCDText);
            LogFileOutput.MenuLogOut.Write("Upper Angle:" + tb_UpperAngle.PCDText);
            base.LogScreen();

        }
        #endregion

        /// <summary>
        /// ValidateCommons runs first, and the field checks below run only if it passes. Because
        /// &amp;&amp; binds tighter than ||, each nominal term passes when MeasureFeature is true
        /// and m_bLearnCompleted is false, or when that box's ValueOkay is true. Example:
        /// MeasureFeature true, learning incomplete, X empty gives !(true || false) = false, which
        /// does not fail the check. The point count and both angles must always be ValueOkay. The
        /// result is stored before any message, so it is kept even when bMsgRequired is false.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bInputFieldsReady = ValidateCommons();

            if (bInputFieldsReady)
            {
                if (!(MeasureFeature && !m_bLearnCompleted || tb_nominal_x.ValueOkay)
                    || !(MeasureFeature && !m_bLearnCompleted || tb_nominal_y.ValueOkay)
                    || !(MeasureFeature && !m_bLearnCompleted || tb_nominal_z.ValueOkay)
                    || !(MeasureFeature && !m_bLearnCompleted || tb_nominal_diam.ValueOkay)
                    || !tb_NumberofPoints.ValueOkay || !tb_LowerAngle.ValueOkay
                    || !tb_UpperAngle.ValueOkay)
                {
                    bInputFieldsReady = false;
                }
            }            
            m_bIsInputFieldsReady = bInputFieldsReady;
            // The flag and the message go to FireMsgtoUI together, so that method sees whether
            // input is ready.
            if (bMsgRequired) FireMsgtoUI(bInputFieldsReady,GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return bInputFieldsReady;
        }

        #region "Clear all input"
        /// <summary>
        /// Clears only the four measured boxes and leaves nominals and properties untouched.
        /// </summary>
        public override void ClearResults()
        {
            ClearText(tb_meas_x);
            ClearText(tb_meas_y);
            ClearText(tb_meas_z);
            ClearText(tb_meas_diam);
        }

        /// <summary>
        /// Clears the measured and nominal boxes but not the point count or angles; SetWarningStars
        /// runs last, after the nominal boxes are emptied.
        /// </summary>
        public override void ClearAllInput()
        {
           
            ClearText(tb_meas_x);
            ClearText(tb_meas_y);
            ClearText(tb_meas_z);
            ClearText(tb_meas_diam);

            ClearText(tb_nominal_x);
            ClearText(tb_nominal_y);
            ClearText(tb_nominal_z);
            ClearText(tb_nominal_diam);
            SetWarningStars();
        }
        #endregion
    
        #region Enable / Disable Controls
        /// <summary>
        /// Wired in InitializeComponent to the TextChangedEvent of all seven star text boxes; when
        /// NeedUpdateUI is false an edit triggers no validation.
        /// </summary>
        void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {                
                ValidateInputs(true);                
            }
        }

        /// <summary>
        /// Common controls go first, then the nominal and property boxes.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);

            EnableParameters(bEnabled);
            EnableProperties(bEnabled);
        }

        private void EnableProperties(bool bEnabled)
        {
            // ReadOnly is the inverse of bEnabled while TabStop follows it, so disabled boxes are
            // also skipped by Tab.
            tb_NumberofPoints.ReadOnly = !bEnabled;
            tb_LowerAngle.ReadOnly = !bEnabled;
            tb_UpperAngle.ReadOnly = !bEnabled;
            tb_NumberofPoints.TabStop = bEnabled;
            tb_LowerAngle.TabStop = bEnabled;
            tb_UpperAngle.TabStop = bEnabled;
        }

         private void EnableParameters(bool bEnabled)
        {
            tb_nominal_x.ReadOnly = !bEnabled;
            tb_nominal_y.ReadOnly = !bEnabled;
            tb_nominal_z.ReadOnly = !bEnabled;
            tb_nominal_diam.ReadOnly = !bEnabled;

            tb_nominal_x.TabStop = bEnabled;
            tb_nominal_y.TabStop = bEnabled;
            tb_nominal_z.TabStop = bEnabled;
            tb_nominal_diam.TabStop = bEnabled;

        }
        #endregion

        /// <summary>
        /// Only the four nominal boxes are added; the point count and angle boxes are not in
        /// boxesCheckedForMode.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {
            boxesCheckedForMode.Add(tb_nominal_x);
            boxesCheckedForMode.Add(tb_nominal_y);
            boxesCheckedForMode.Add(tb_nominal_z);
            boxesCheckedForMode.Add(tb_nominal_diam);
        }

       
        
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added container-owned components; only the
            // managed container is disposed here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These three accessors hand the embedded option, motion and comment controls to callers
        /// that work through the Feature base type.
        /// </summary>
        public override CustomControl.MeasureOptionControl get_OptionObj()
        {
            return measureOptionControl1;
        }

        public override CustomControl.MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }
        public override NCLiteUI.Forms.CustomControl.CommentControl get_CommentObj()
        {
            return commentControl1;
        }
    }
}
