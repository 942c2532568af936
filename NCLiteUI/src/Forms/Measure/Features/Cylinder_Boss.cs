/*
 * A child form for a cylinder boss feature. It collects the nominal center X/Y/Z, diameter and two
 * vector angles, plus sampling properties: points per level, number of levels, start and end
 * angles, and an optional top and bottom height. It also shows the measured results in read-only
 * boxes. Typed properties convert between numbers and the text boxes through globalManager
 * formatting and Global parsing. Every editable box's TextChangedEvent, and the axis control's
 * callback once Load has run, lead to ValidateInputs while NeedUpdateUI is set; that method stores
 * its verdict in m_bIsInputFieldsReady and passes it to FireMsgtoUI. CreateParams embeds the
 * window under Global.FeatureHandle at the size and position Global holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using Utilities.LogFileOutput;
using System.Drawing.Drawing2D;
using SMcMaster;

namespace NCLiteUI.Forms.Measure.Features
{
    /// <summary>
    /// Feature subclass that hands its own controls to the base class through overrides:
    /// get_OptionObj, get_MotionParamObj, get_CommentObj, get_3AxesReportingObj and
    /// GenerateListOfPCDStarTextboxes.
    /// </summary>
    public class Cylinder_Boss : Feature
    {
        #region def variables

        #region controls

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbl_vectorAngle2;
        private System.Windows.Forms.Label lbl_vectorAngle1;
        /// <summary>
        /// The *_actual and *_Actual boxes are plain TextBoxes that the designer makes ReadOnly
        /// with TabStop off; only the *_Actual property setters fill them, and ClearResults empties
        /// them.
        /// </summary>
        private System.Windows.Forms.TextBox tb_centerx_actual;
        private System.Windows.Forms.TextBox tb_VectorAngle1_Actual;
        private System.Windows.Forms.TextBox tb_centery_actual;
        private System.Windows.Forms.TextBox tb_VectorAngle2_Actual;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.TextBox tb_Diameter_Actual;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel_option;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_btm;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel_forCounter;
        private Forms.CustomControl.MeasureOptionControl measureOptionControl1;
        private Forms.CustomControl.MotionParamControl motionParamControl1;
        private Forms.CustomControl.CommentControl commentControl1;
        private Forms.CustomControl.ZAxisMeasControl axisMeasCtrl;
        
        private System.Windows.Forms.TextBox tb_centerz_actual;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The designer turns warning stars on for the center, diameter, vector angle and height
        /// boxes, and off for the property boxes.
        /// </summary>
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_center_x;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_center_y;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_center_z;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_Diameter;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_VectorAngle1;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_VectorAngle2;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_TopLevel_Height;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_BottomLevel_Height;
        /// <summary>
        /// Limited boxes: the designer sets LowerLimit 3 with default "4" for points per level, and
        /// LowerLimit 2 with default "2" for levels.
        /// </summary>
        private NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited tb_NumberofPoints;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited tb_num_level;
        /// <summary>
        /// Angle boxes default to "0" and "360" in the designer.
        /// </summary>
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_LowerAngle;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_UpperAngle;
        #endregion

        #region Public Properties

        /// <summary>
        /// The getter parses PCDText with Global.ConvertToDouble and then passes the number through
        /// globalManager.FormatValue again, so a read returns the formatted value, not the raw
        /// typed text; the setter formats with the flag true, while the measured setters pass
        /// false.
        /// </summary>
        public double Diameter_Nominal
        {
            set
            {
                textControl( tb_Diameter, globalManager.FormatValue(value,true, Utilities.ConvertType.ePosition));
            }
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_Diameter.PCDText), Utilities.ConvertType.ePosition);
            }
        }
        /// <summary>
        /// Write-only; the measured diameter is never read back from the form.
        /// </summary>
        public double Diameter_Actual
        {
            set
            {
                textControl(tb_Diameter_Actual, globalManager.FormatValue(value, false, Utilities.ConvertType.ePosition));
            }
        }


        /// <summary>
        /// Parsed straight from tb_num_level text with no FormatValue step, unlike the position
        /// properties.
        /// </summary>
        public int NumberLevels
        {
            set
            {
                textControl(tb_num_level, value.ToString());
            }
            get
            {
                return Global.ConvertToInt(tb_num_level.PCDText);
            }
        }

        public double TopLevel_Height
        {
            set
            {
                textControl(tb_TopLevel_Height, globalManager.FormatValue(value, true, Utilities.ConvertType.ePosition));
            }
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_TopLevel_Height.PCDText), Utilities.ConvertType.ePosition);
            }
        }

        public double BottomLevel_Height
        {
            set
            {
                textControl(tb_BottomLevel_Height, globalManager.FormatValue(value, true, Utilities.ConvertType.ePosition));
            }
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_BottomLevel_Height.PCDText), Utilities.ConvertType.ePosition);
            }
        }

        /// <summary>
        /// The setter reads indexes 0, 1 and 2, so a shorter array throws IndexOutOfRangeException
        /// and extra elements are ignored; the getter builds a new three-element array on each
        /// call.
        /// </summary>
        public double[] Center
        {
            set
            {
                textControl(tb_center_x, globalManager.FormatValue(value[0], true, Utilities.ConvertType.ePosition));
                textControl(tb_center_y, globalManager.FormatValue(value[1], true, Utilities.ConvertType.ePosition));
                textControl(tb_center_z, globalManager.FormatValue(value[2], true, Utilities.ConvertType.ePosition));
            }
            get
            {
                double[] retVal = new double[3];
                retVal[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.PCDText), Utilities.ConvertType.ePosition);
                retVal[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.PCDText), Utilities.ConvertType.ePosition);
                retVal[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.PCDText), Utilities.ConvertType.ePosition);
                return retVal;
            }

        }
        /// <summary>
        /// Write-only; needs at least three elements, in X, Y, Z order.
        /// </summary>
        public double[] Center_Actual
        {
            set
            {
                textControl(tb_centerx_actual, globalManager.FormatValue(value[0], false, Utilities.ConvertType.ePosition));
                textControl(tb_centery_actual, globalManager.FormatValue(value[1], false, Utilities.ConvertType.ePosition));
                textControl(tb_centerz_actual, globalManager.FormatValue(value[2], false, Utilities.ConvertType.ePosition));
            }
        }
        public int NumberOfPoints
        {
            set
            {
                textControl(tb_NumberofPoints, value.ToString());
            }
            get
            {
                return Global.ConvertToInt(tb_NumberofPoints.PCDText);
            }
        }
        /// <summary>
        /// Unlike the position getters, angle getters return ConvertToDouble of the text without a
        /// FormatValue pass; the setter writes through FormatAngleValue.
        /// </summary>
        public double StartAngle
        {
            get
            {
                return Global.ConvertToDouble(tb_LowerAngle.PCDText);
            }
            set
            {
                textControl(tb_LowerAngle, globalManager.FormatAngleValue(value,true));
            }
        }

        public double EndAngle
        {
            set
            {
                textControl(tb_UpperAngle, globalManager.FormatAngleValue(value, true));
            }
            get
            {
                return Global.ConvertToDouble(tb_UpperAngle.PCDText);
            }
        }

        /// <summary>
        /// Index 0 maps to tb_VectorAngle1 (labelled angle to Z by default) and index 1 to
        /// tb_VectorAngle2 (angle to X); the setter needs at least two elements.
        /// </summary>
        public double[] NominalVectorAngles
        {
            get
            {
                double[] retVal = new double[2];
                retVal[0] = Global.ConvertToDouble(tb_VectorAngle1.PCDText);
                retVal[1] = Global.ConvertToDouble(tb_VectorAngle2.PCDText);
                return retVal;

            }
            set
            {
                textControl(tb_VectorAngle1, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_VectorAngle2, globalManager.FormatAngleValue(value[1], true));
            }
        }
        /// <summary>
        /// Write-only; needs at least two elements, in the same order as NominalVectorAngles.
        /// </summary>
        public double[] ActualVectorAngles
        {
            set
            {
                textControl(tb_VectorAngle1_Actual, globalManager.FormatAngleValue(value[0],true));
                textControl(tb_VectorAngle2_Actual, globalManager.FormatAngleValue(value[1], true));
            }

        }
        
        #endregion

        #endregion



        #region windows forms designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because every later call touches designer-created
        /// controls (panel_forCounter, axisMeasCtrl, labels). The axis control starts hidden;
        /// callers can reach it through AxisMeasControl.
        /// </summary>
        public Cylinder_Boss()
        {

            InitializeComponent();

            // Turns off top-level status so the form can live as a child window under the parent
            // that CreateParams supplies.
            this.SetTopLevel(false);

            // The counter goes into panel_forCounter, which spans seven rows of the main layout.
            AddCounter(panel_forCounter);

            ChangeForMode(editingMode);

            // Runs after InitializeComponent so these strings overwrite the label texts that
            // ApplyResources loaded.
            InitialResourceString();          
            axisMeasCtrl.Visible = false;
        }

        #region override methods

        /// <summary>
        /// Replaces the designer label texts with GlobalResource strings plus a trailing colon;
        /// label4, label6 and label8 are not touched and keep their designer text.
        /// </summary>
        protected override void InitialResourceString()
        {

            gb_properties.Text          = GlobalResource.StringRes.Form_Caption_Properties;
            label14.Text                = GlobalResource.StringRes.PCD_POINTS_PER_LEVEL + ":";
            label5.Text                 = GlobalResource.StringRes.PCD_NUMBER_OF_LEVELS + ":";
            label13.Text                = GlobalResource.StringRes.PCD_START_ANGLE + ":";
            label12.Text                = GlobalResource.StringRes.PCD_END_ANGLE + ":";
            label3.Text                 = GlobalResource.StringRes.PCD_TOP_HEIGHT + ":";
            lbl_btm.Text                = GlobalResource.StringRes.PCD_BOTTOM_HEIGHT + ":";

            gb_parameters.Text          = GlobalResource.StringRes.Form_Caption_Parameters;
            label1.Text                 = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            label2.Text                 = GlobalResource.StringRes.Form_Caption_Measured + ":";
            lbl_Nom.Text                = GlobalResource.StringRes.PCD_MSG_DIAMETER + ":";

            // Default vector angle captions; InitVectorAngleNames can replace them after
            // construction.
            lbl_vectorAngle1.Text       = GlobalResource.StringRes.PCD_ANGLE_TO_Z + ":";
            lbl_vectorAngle2.Text       = GlobalResource.StringRes.PCD_ANGLE_TO_X + ":";
        }
        #endregion

        /// <summary>
        /// Read when the window handle is created. Style is assigned rather than OR'd, so any style
        /// bits from base.CreateParams are dropped. Size, position and parent are taken from Global
        /// at that moment; later changes to Global do not move a window that already exists.
        /// </summary>
        override protected CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x40000000 | 0x04000000;

                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;
                return cp;
            }
        }

        /// <summary>
        /// Looks up the "CYLINDER_BOSS" key in the shared ImageList; an ImageList key lookup yields
        /// null when the key is absent.
        /// </summary>
        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["CYLINDER_BOSS"];
        }
        #endregion

        #region window event handlers

        /// <summary>
        /// Load runs InitialFeatureLoad before the callback is wired and focus is set, so axis text
        /// changes made before Load do not trigger validation.
        /// </summary>
        private void Cylinder_Boss_Load(object sender, EventArgs e)
        {
           
            InitialFeatureLoad();
            // Assignment, not +=, so any callback set earlier is replaced.
            axisMeasCtrl.TextChangeUpdateUI = new Forms.CustomControl.ZAxisMeasControl.TriggerUpdateUIEvent(ReportingAxisTextChange);
            motionParamControl1.EnableSearchDistance(false);
            
            tb_center_x.Focus();
        }
        
        /// <summary>
        /// Same NeedUpdateUI guard as PCDTextChanged, so axis edits and text edits validate under
        /// the same condition.
        /// </summary>
        private void ReportingAxisTextChange()
        {
            if (NeedUpdateUI)
                ValidateInputs(true);
        }

        public CustomControl.ZAxisMeasControl AxisMeasControl
        {
            get
            {
                return axisMeasCtrl;
            }
        }
        /// <summary>
        /// Uses names[0] and names[1]; fewer than two entries throws, and extras are ignored.
        /// </summary>
        public void InitVectorAngleNames(string[] names)
        {
            lbl_vectorAngle1.Text = names[0];
            lbl_vectorAngle2.Text = names[1];
        }
        #endregion

        #region override methods

        /// <summary>
        /// Validates silently, but still updates m_bIsInputFieldsReady as a side effect.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        /// <summary>
        /// Logs raw PCDText, not formatted values. Heights are logged only when MeasureFeature is
        /// false, whereas validation gates them on panel_option visibility; base.LogScreen runs
        /// last.
        /// </summary>
        public override void LogScreen()
        {
            MenuLogOut.Write("Nominal Position:");
            MenuLogOut.Write("X:" + tb_center_x.PCDText);
            MenuLogOut.Write("Y:" + tb_center_y.PCDText);
            MenuLogOut.Write("Z:" + tb_center_z.PCDText);
            MenuLogOut.Write("Nominal Diameter:" + tb_Diameter.PCDText);
            MenuLogOut.Write("Nominal Vector Angle 1:" + tb_VectorAngle1.PCDText);
            MenuLogOut.Write("Nominal Vector Angle 2:" + tb_VectorAngle2.PCDText);
            MenuLogOut.Write("Points per Level:" + tb_NumberofPoints.PCDText);
            MenuLogOut.Write("Level number:" + tb_num_level.PCDText);
            MenuLogOut.Write("Start Angle:" + tb_LowerAngle.PCDText);
            MenuLogOut.Write("End Angle:" + tb_UpperAngle.PCDText);

            if (!MeasureFeature)
            {
                MenuLogOut.Write("Top Level Height:" + tb_TopLevel_Height.PCDText);
                MenuLogOut.Write("Bottom Level Height:" + tb_BottomLevel_Height.PCDText);
            }
            base.LogScreen();
        }


        /// <summary>
        /// Each nominal clause reads (MeasureFeature &amp;&amp; !m_bLearnCompleted) ||
        /// box.ValueOkay, because &amp;&amp; binds tighter than ||. While measuring before learning
        /// completes, the center, diameter and vector boxes are not required. Example:
        /// MeasureFeature true, m_bLearnCompleted false, tb_center_x invalid and the rest fine
        /// gives true; once m_bLearnCompleted is true, the same input gives false. Points, levels
        /// and angles are always checked, heights only when panel_option is visible, and
        /// axisMeasCtrl.IsInputOkay must hold in every case.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool retVal;

            // If the common checks fail, the per-field checks are skipped and false stands.
            retVal = ValidateCommons();

            if (retVal)
            {
                if (!((MeasureFeature && !m_bLearnCompleted || tb_center_x.ValueOkay) && (MeasureFeature && !m_bLearnCompleted || tb_center_y.ValueOkay) && (MeasureFeature && !m_bLearnCompleted || tb_center_z.ValueOkay) &&
                   (MeasureFeature && !m_bLearnCompleted || tb_Diameter.ValueOkay) &&
                   tb_NumberofPoints.ValueOkay &&
                   (MeasureFeature && !m_bLearnCompleted || tb_VectorAngle1.ValueOkay) && (MeasureFeature && !m_bLearnCompleted || tb_VectorAngle2.ValueOkay) &&
                   tb_num_level.ValueOkay && tb_LowerAngle.ValueOkay && tb_UpperAngle.ValueOkay &&
                   (!panel_option.Visible || tb_BottomLevel_Height.ValueOkay) && (!panel_option.Visible || tb_TopLevel_Height.ValueOkay))
                  || !axisMeasCtrl.IsInputOkay)
                {
                    retVal = false;
                }
            } 
            // Stored for the base class before any message is raised.
            m_bIsInputFieldsReady = retVal;

            // FireMsgtoUI receives the result whether it is true or false, so the UI gets the
            // outcome of each run when a message is requested.
            if (bMsgRequired)
                FireMsgtoUI(retVal, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return retVal;
        }

        /// <summary>
        /// Clears only the measured boxes; nominal and property inputs are kept.
        /// </summary>
        public override void ClearResults()
        {
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);
            ClearText(tb_Diameter_Actual);
            ClearText(tb_VectorAngle1_Actual);
            ClearText(tb_VectorAngle2_Actual);
        }

        /// <summary>
        /// Clears measured and nominal boxes, but points, levels, angles and heights keep their
        /// values.
        /// </summary>
        public override void ClearAllInput()
        {
            ClearText(tb_centerx_actual);
            ClearText(tb_centery_actual);
            ClearText(tb_centerz_actual);
            ClearText(tb_Diameter_Actual);
            ClearText(tb_VectorAngle1_Actual);
            ClearText(tb_VectorAngle2_Actual);
               
            ClearText(tb_center_x);
            ClearText(tb_center_y);
            ClearText(tb_center_z);
            ClearText(tb_Diameter);
            ClearText(tb_VectorAngle1);
            ClearText(tb_VectorAngle2);
            
            // Called after the boxes are emptied, so it sees the cleared state.
            SetWarningStars();

        }

        #region Events for input Validation

        /// <summary>
        /// Shared by all ten editable PCDStarTextBoxes through TextChangedEvent.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }
        #endregion

        /// <summary>
        /// panel_option visibility also decides whether ValidateInputs requires the top and bottom
        /// heights.
        /// </summary>
        public override void ShowOption(bool bVisible)
        {
            panel_option.Visible = bVisible;

            if (bVisible)
            {
                // Tab order over gb_properties is rebuilt across-first only when the panel is
                // shown, so the height boxes join the sequence.
                TabOrderManager GP = new TabOrderManager(gb_properties);
                GP.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);               
            }           
        }

        /// <summary>
        /// Delegates to the common controls, the nominal boxes, the property boxes and, if present,
        /// the axis control.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);
            EnableParameters(bEnabled);
            EnableProperties(bEnabled);
            if (axisMeasCtrl != null)
                axisMeasCtrl.EnableControls(bEnabled);    
        }

        /// <summary>
        /// ReadOnly and TabStop are switched together, so boxes that are not editable are also
        /// skipped by Tab.
        /// </summary>
        private void EnableProperties(bool bEnabled)
        {
            tb_NumberofPoints.ReadOnly      = !bEnabled;
            tb_num_level.ReadOnly           = !bEnabled;
            tb_LowerAngle.ReadOnly          = !bEnabled;
            tb_UpperAngle.ReadOnly          = !bEnabled;  
            tb_TopLevel_Height.ReadOnly     = !bEnabled;
            tb_BottomLevel_Height.ReadOnly  = !bEnabled;
            
            tb_NumberofPoints.TabStop       = bEnabled;
            tb_num_level.TabStop            = bEnabled;
            tb_LowerAngle.TabStop           = bEnabled;
            tb_UpperAngle.TabStop           = bEnabled;
            tb_TopLevel_Height.TabStop      = bEnabled;
            tb_BottomLevel_Height.TabStop   = bEnabled;
            


        }
        /// <summary>
        /// Same ReadOnly/TabStop pairing as EnableProperties, applied to the six nominal boxes.
        /// </summary>
        private void EnableParameters(bool bEnabled)
        {
            tb_center_x.ReadOnly = !bEnabled;
            tb_center_y.ReadOnly = !bEnabled;
            tb_center_z.ReadOnly = !bEnabled;
            tb_Diameter.ReadOnly = !bEnabled;
            tb_VectorAngle1.ReadOnly = !bEnabled;
            tb_VectorAngle2.ReadOnly = !bEnabled;
            tb_center_x.TabStop = bEnabled;
            tb_center_y.TabStop = bEnabled;
            tb_center_z.TabStop = bEnabled;
            tb_Diameter.TabStop = bEnabled;
            tb_VectorAngle1.TabStop = bEnabled;
            tb_VectorAngle2.TabStop = bEnabled;
        }
        /// <summary>
        /// Returns the same instance as the AxisMeasControl property.
        /// </summary>
        public override CustomControl.ZAxisMeasControl get_3AxesReportingObj()
        {
            return axisMeasCtrl;
        }

        /// <summary>
        /// Only the six nominal boxes are appended to boxesCheckedForMode; the property and height
        /// boxes are not.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {
            boxesCheckedForMode.Add(tb_center_x);
            boxesCheckedForMode.Add(tb_center_y);
            boxesCheckedForMode.Add(tb_center_z);
            boxesCheckedForMode.Add(tb_Diameter);
            boxesCheckedForMode.Add(tb_VectorAngle1);
            boxesCheckedForMode.Add(tb_VectorAngle2);


        }
        #endregion



        #region windows forms designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cylinder_Boss));
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_vectorAngle2 = new System.Windows.Forms.Label();
            this.lbl_vectorAngle1 = new System.Windows.Forms.Label();
            this.tb_centerx_actual = new System.Windows.Forms.TextBox();
            this.tb_VectorAngle1_Actual = new System.Windows.Forms.TextBox();
            this.tb_centery_actual = new System.Windows.Forms.TextBox();
            this.tb_VectorAngle2_Actual = new System.Windows.Forms.TextBox();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.tb_Diameter_Actual = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_centerz_actual = new System.Windows.Forms.TextBox();
            this.tb_center_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_center_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_center_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Diameter = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle1 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_option = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_btm = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_TopLevel_Height = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_BottomLevel_Height = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_NumberofPoints = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tb_num_level = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tb_LowerAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_UpperAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.axisMeasCtrl = new NCLiteUI.Forms.CustomControl.ZAxisMeasControl();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_option.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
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
            // lbl_vectorAngle2
            // 
            resources.ApplyResources(this.lbl_vectorAngle2, "lbl_vectorAngle2");
            this.lbl_vectorAngle2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_vectorAngle2.Name = "lbl_vectorAngle2";
            // 
            // lbl_vectorAngle1
            // 
            resources.ApplyResources(this.lbl_vectorAngle1, "lbl_vectorAngle1");
            this.lbl_vectorAngle1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_vectorAngle1.Name = "lbl_vectorAngle1";
            // 
            // tb_centerx_actual
            // 
            resources.ApplyResources(this.tb_centerx_actual, "tb_centerx_actual");
            this.tb_centerx_actual.Name = "tb_centerx_actual";
            this.tb_centerx_actual.ReadOnly = true;
            this.tb_centerx_actual.TabStop = false;
            // 
            // tb_VectorAngle1_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle1_Actual, "tb_VectorAngle1_Actual");
            this.tb_VectorAngle1_Actual.Name = "tb_VectorAngle1_Actual";
            this.tb_VectorAngle1_Actual.ReadOnly = true;
            this.tb_VectorAngle1_Actual.TabStop = false;
            // 
            // tb_centery_actual
            // 
            resources.ApplyResources(this.tb_centery_actual, "tb_centery_actual");
            this.tb_centery_actual.Name = "tb_centery_actual";
            this.tb_centery_actual.ReadOnly = true;
            this.tb_centery_actual.TabStop = false;
            // 
            // tb_VectorAngle2_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle2_Actual, "tb_VectorAngle2_Actual");
            this.tb_VectorAngle2_Actual.Name = "tb_VectorAngle2_Actual";
            this.tb_VectorAngle2_Actual.ReadOnly = true;
            this.tb_VectorAngle2_Actual.TabStop = false;
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // tb_Diameter_Actual
            // 
            resources.ApplyResources(this.tb_Diameter_Actual, "tb_Diameter_Actual");
            this.tb_Diameter_Actual.Name = "tb_Diameter_Actual";
            this.tb_Diameter_Actual.ReadOnly = true;
            this.tb_Diameter_Actual.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel3.SetRowSpan(this.gb_parameters, 9);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.tb_centerz_actual, 3, 3);
            this.tableLayoutPanel5.Controls.Add(this.tb_VectorAngle2_Actual, 3, 6);
            this.tableLayoutPanel5.Controls.Add(this.tb_center_x, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.tb_Diameter_Actual, 3, 4);
            this.tableLayoutPanel5.Controls.Add(this.tb_VectorAngle1_Actual, 3, 5);
            this.tableLayoutPanel5.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tb_centery_actual, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.tb_centerx_actual, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbl_Nom, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.lbl_vectorAngle1, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.lbl_vectorAngle2, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.tb_center_y, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.tb_center_z, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.tb_Diameter, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.tb_VectorAngle1, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.tb_VectorAngle2, 1, 6);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // tb_centerz_actual
            // 
            resources.ApplyResources(this.tb_centerz_actual, "tb_centerz_actual");
            this.tb_centerz_actual.Name = "tb_centerz_actual";
            this.tb_centerz_actual.ReadOnly = true;
            this.tb_centerz_actual.TabStop = false;
            // 
            // tb_center_x
            // 
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tableLayoutPanel5.SetColumnSpan(this.tb_center_x, 2);
            this.tb_center_x.Name = "tb_center_x";
            this.tb_center_x.PCDText = "";
            this.tb_center_x.ReadOnly = false;
            this.tb_center_x.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_center_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_x.WarningStarVisibility = true;
            this.tb_center_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_center_y
            // 
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tableLayoutPanel5.SetColumnSpan(this.tb_center_y, 2);
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.PCDText = "";
            this.tb_center_y.ReadOnly = false;
            this.tb_center_y.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_center_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_y.WarningStarVisibility = true;
            this.tb_center_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_center_z
            // 
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tableLayoutPanel5.SetColumnSpan(this.tb_center_z, 2);
            this.tb_center_z.Name = "tb_center_z";
            this.tb_center_z.PCDText = "";
            this.tb_center_z.ReadOnly = false;
            this.tb_center_z.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_center_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_z.WarningStarVisibility = true;
            this.tb_center_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Diameter
            // 
            resources.ApplyResources(this.tb_Diameter, "tb_Diameter");
            this.tableLayoutPanel5.SetColumnSpan(this.tb_Diameter, 2);
            this.tb_Diameter.Name = "tb_Diameter";
            this.tb_Diameter.PCDText = "";
            this.tb_Diameter.ReadOnly = false;
            this.tb_Diameter.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_Diameter.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_Diameter.WarningStarVisibility = true;
            this.tb_Diameter.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle1
            // 
            resources.ApplyResources(this.tb_VectorAngle1, "tb_VectorAngle1");
            this.tableLayoutPanel5.SetColumnSpan(this.tb_VectorAngle1, 2);
            this.tb_VectorAngle1.Name = "tb_VectorAngle1";
            this.tb_VectorAngle1.PCDText = "";
            this.tb_VectorAngle1.ReadOnly = false;
            this.tb_VectorAngle1.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_VectorAngle1.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_VectorAngle1.WarningStarVisibility = true;
            this.tb_VectorAngle1.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle2
            // 
            resources.ApplyResources(this.tb_VectorAngle2, "tb_VectorAngle2");
            this.tableLayoutPanel5.SetColumnSpan(this.tb_VectorAngle2, 2);
            this.tb_VectorAngle2.Name = "tb_VectorAngle2";
            this.tb_VectorAngle2.PCDText = "";
            this.tb_VectorAngle2.ReadOnly = false;
            this.tb_VectorAngle2.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_VectorAngle2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_VectorAngle2.WarningStarVisibility = true;
            this.tb_VectorAngle2.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel3.SetRowSpan(this.gb_properties, 8);
            this.tabSchemeProvider1.SetTabScheme(this.gb_properties, SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel_option, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.label12, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_NumberofPoints, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_num_level, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_LowerAngle, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_UpperAngle, 1, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel_option
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel_option, 2);
            this.panel_option.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.panel_option, "panel_option");
            this.panel_option.Name = "panel_option";
            this.tableLayoutPanel2.SetRowSpan(this.panel_option, 2);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.lbl_btm, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_TopLevel_Height, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_BottomLevel_Height, 1, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lbl_btm
            // 
            resources.ApplyResources(this.lbl_btm, "lbl_btm");
            this.lbl_btm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_btm.Name = "lbl_btm";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // tb_TopLevel_Height
            // 
            resources.ApplyResources(this.tb_TopLevel_Height, "tb_TopLevel_Height");
            this.tb_TopLevel_Height.Name = "tb_TopLevel_Height";
            this.tb_TopLevel_Height.PCDText = "";
            this.tb_TopLevel_Height.ReadOnly = false;
            this.tb_TopLevel_Height.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_TopLevel_Height.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_TopLevel_Height.WarningStarVisibility = true;
            this.tb_TopLevel_Height.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_BottomLevel_Height
            // 
            resources.ApplyResources(this.tb_BottomLevel_Height, "tb_BottomLevel_Height");
            this.tb_BottomLevel_Height.Name = "tb_BottomLevel_Height";
            this.tb_BottomLevel_Height.PCDText = "";
            this.tb_BottomLevel_Height.ReadOnly = false;
            this.tb_BottomLevel_Height.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_BottomLevel_Height.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_BottomLevel_Height.WarningStarVisibility = true;
            this.tb_BottomLevel_Height.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label13.Name = "label13";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Name = "label5";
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
            this.tb_NumberofPoints.LowerLimit = 3;
            this.tb_NumberofPoints.Name = "tb_NumberofPoints";
            this.tb_NumberofPoints.PCDText = "4";
            this.tb_NumberofPoints.ReadOnly = false;
            this.tb_NumberofPoints.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_NumberofPoints.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_NumberofPoints.WarningStarVisibility = false;
            this.tb_NumberofPoints.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_num_level
            // 
            resources.ApplyResources(this.tb_num_level, "tb_num_level");
            this.tb_num_level.LowerLimit = 2;
            this.tb_num_level.Name = "tb_num_level";
            this.tb_num_level.PCDText = "2";
            this.tb_num_level.ReadOnly = false;
            this.tb_num_level.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_num_level.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_num_level.WarningStarVisibility = false;
            this.tb_num_level.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_LowerAngle
            // 
            resources.ApplyResources(this.tb_LowerAngle, "tb_LowerAngle");
            this.tb_LowerAngle.Name = "tb_LowerAngle";
            this.tb_LowerAngle.PCDText = "0";
            this.tb_LowerAngle.ReadOnly = false;
            this.tb_LowerAngle.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_LowerAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_LowerAngle.WarningStarVisibility = false;
            this.tb_LowerAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_UpperAngle
            // 
            resources.ApplyResources(this.tb_UpperAngle, "tb_UpperAngle");
            this.tb_UpperAngle.Name = "tb_UpperAngle";
            this.tb_UpperAngle.PCDText = "360";
            this.tb_UpperAngle.ReadOnly = false;
            this.tb_UpperAngle.TextEntryMode = KeyBoard.EntryMode.Standard;
            this.tb_UpperAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_UpperAngle.WarningStarVisibility = false;
            this.tb_UpperAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.gb_properties, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.measureOptionControl1, 0, 15);
            this.tableLayoutPanel3.Controls.Add(this.motionParamControl1, 1, 14);
            this.tableLayoutPanel3.Controls.Add(this.commentControl1, 1, 17);
            this.tableLayoutPanel3.Controls.Add(this.axisMeasCtrl, 1, 9);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel3.SetRowSpan(this.panel_forCounter, 7);
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0D;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.eManual;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel3.SetRowSpan(this.measureOptionControl1, 5);
            this.measureOptionControl1.UseLCP = false;
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel3.SetRowSpan(this.motionParamControl1, 3);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel3.SetRowSpan(this.commentControl1, 3);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Category;
            // 
            // axisMeasCtrl
            // 
            this.axisMeasCtrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.axisMeasCtrl, "axisMeasCtrl");
            this.axisMeasCtrl.MeasureRequired = false;
            this.axisMeasCtrl.Name = "axisMeasCtrl";
            this.tableLayoutPanel3.SetRowSpan(this.axisMeasCtrl, 5);
            // 
            // Cylinder_Boss
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "Cylinder_Boss";
            this.Load += new System.EventHandler(this.Cylinder_Boss_Load);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel_option.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Accessors that hand the base class the designer-created option, motion and comment
        /// controls.
        /// </summary>
        public override Forms.CustomControl.MeasureOptionControl get_OptionObj()
        {
            return measureOptionControl1;
        }

        public override Forms.CustomControl.MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        public override Forms.CustomControl.CommentControl get_CommentObj()
        {
            return commentControl1;
        }

    }
}
