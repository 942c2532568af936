/*
 * Builds a child window for entering a cylinder-bore feature and showing its measured results. The
 * typed properties move values between the text boxes and doubles: getters parse with
 * Global.ConvertToDouble or ConvertToInt, setters format through globalManager and write with
 * textControl. Every editable box and the axis control send their text changes to ValidateInputs,
 * but only while NeedUpdateUI is set. ValidateInputs decides which boxes must hold valid values
 * from MeasureFeature, m_bLearnCompleted and whether panel_option is visible, and it stores the
 * outcome in m_bIsInputFieldsReady. The constructor must call InitializeComponent first, because
 * every later step reads the controls it creates.
 */
using System;
using System.Windows.Forms;
using SMcMaster;
using Utilities;
using GlobalResource;
using LogFileOutput = Utilities.LogFileOutput;


namespace NCLiteUI.Forms.Measure.Features
{
    /// <summary>
    /// Overrides the Feature hooks for validation, logging, clearing and enabling, and returns its
    /// option, motion, comment and axis controls through the get_ accessors at the end.
    /// </summary>
    public class Cylinder_Bore : Feature
    {
        /// <summary>
        /// The getter parses each box and then passes the number through FormatValue with
        /// eDisplayType, so callers get the display-formatted value rather than the raw parse. The
        /// setter needs an array of at least three elements and throws IndexOutOfRangeException
        /// with fewer.
        /// </summary>
        public double[] Center
        {
            get 
            {
                double[] temp=new double[3];
                temp[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_x.PCDText), ConvertType.eDisplayType);
                temp[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_y.PCDText), ConvertType.eDisplayType);
                temp[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_center_z.PCDText), ConvertType.eDisplayType);
                return temp;
            }
            set
            {
                // The nominal setters pass true as the second FormatValue argument, while
                // Center_Actual and Diameter_Actual pass false for the same call.
                textControl(tb_center_x, globalManager.FormatValue(value[0], true,ConvertType.eDisplayType));
                textControl(tb_center_y, globalManager.FormatValue(value[1], true, ConvertType.eDisplayType));
                textControl(tb_center_z, globalManager.FormatValue(value[2], true, ConvertType.eDisplayType));
            }
        }

        /// <summary>
        /// Write-only; fills the read-only measured boxes that ClearResults empties. Needs at least
        /// three elements.
        /// </summary>
        public double[] Center_Actual
        {
            set
            {
                textControl(tb_centerx_actual, globalManager.FormatValue(value[0], false, ConvertType.eDisplayType));
                textControl(tb_centery_actual, globalManager.FormatValue(value[1], false, ConvertType.eDisplayType));
                textControl(tb_centerz_actual, globalManager.FormatValue(value[2], false, ConvertType.eDisplayType));
            }
        }
        
        /// <summary>
        /// Unlike Center, the getter returns the parsed numbers without a FormatValue pass. Both
        /// accessors work on exactly indices 0 and 1.
        /// </summary>
        public double[] NominalVectorAngles
        {
            get
            {
                double[] temp = new double[2];
                temp[0] = Global.ConvertToDouble(tb_VectorAngle1.PCDText);
                temp[1] = Global.ConvertToDouble(tb_VectorAngle2.PCDText);
                return temp;
            }
            set
            {
                textControl(tb_VectorAngle1, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_VectorAngle2, globalManager.FormatAngleValue(value[1], true));
            }
        }
        /// <summary>
        /// Write-only. It passes true to FormatAngleValue, the same flag the nominal angle setter
        /// uses.
        /// </summary>
        public double[] ActualVectorAngles
        {
            set
            {
                textControl(tb_VectorAngle1_Actual, globalManager.FormatAngleValue(value[0], true));
                textControl(tb_VectorAngle2_Actual, globalManager.FormatAngleValue(value[1], true));
            }
        }        

        /// <summary>
        /// Same parse-then-format pattern as Center. ValidateInputs only checks this box while
        /// panel_option is visible.
        /// </summary>
        public double TopLevel_Height
        {
            get 
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_TopLevel_Height.PCDText), ConvertType.eDisplayType);
            }
            set
            {
                textControl(tb_TopLevel_Height, globalManager.FormatValue(value, true, ConvertType.eDisplayType));
            }
        }

        public double BottomLevel_Height
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_BottomLevel_Height.PCDText), ConvertType.eDisplayType);
            }
            set
            {
                textControl(tb_BottomLevel_Height, globalManager.FormatValue(value, true, ConvertType.eDisplayType));
            }
        }

        /// <summary>
        /// Reads tb_LowerAngle, which the designer starts at "0". No formatting is applied on read.
        /// </summary>
        public double StartAngle
        {
            get
            {
                return Global.ConvertToDouble(tb_LowerAngle.PCDText);
            }
            set
            {
                textControl(tb_LowerAngle, globalManager.FormatAngleValue(value, true));
            }
        }

        /// <summary>
        /// Reads tb_UpperAngle, which the designer starts at "360".
        /// </summary>
        public double EndAngle
        {
            get
            {
                return Global.ConvertToDouble(tb_UpperAngle.PCDText);
            }
            set
            {
                textControl(tb_UpperAngle, globalManager.FormatAngleValue(value, true));
            }
        }

        /// <summary>
        /// The box is a PCDStarTextBoxLimited with LowerLimit 2 and a default of "2". The setter
        /// writes the plain integer text with no globalManager formatting.
        /// </summary>
        public int NumberLevels
        {
            get
            {
                return Global.ConvertToInt(tb_num_level.PCDText);
            }
            set
            {
                textControl(tb_num_level, value.ToString());
            }
        }

        /// <summary>
        /// Same parse-then-format pattern as Center. The box's value type is ePositive, unlike the
        /// eDecimal center boxes.
        /// </summary>
        public double Diameter_Nominal
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_Diameter.PCDText), ConvertType.eDisplayType);
            }
            set
            {
                textControl(tb_Diameter, globalManager.FormatValue(value, true, ConvertType.eDisplayType));
            }
        }

        /// <summary>
        /// Write-only measured diameter; ClearResults and ClearAllInput empty it.
        /// </summary>
        public double Diameter_Actual
        {

            set
            {
                textControl(tb_Diameter_Actual, globalManager.FormatValue(value, false, ConvertType.eDisplayType));
            }
        }

        /// <summary>
        /// Reads the points-per-level box, which has LowerLimit 3 and a default of "4".
        /// </summary>
        public int NumberOfPoints
        {
            get
            {
                return Global.ConvertToInt(tb_NumberofPoints.PCDText);
            }
            set
            {
                textControl(tb_NumberofPoints, value.ToString());
            }
        }

        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters. InitializeComponent creates the controls, and SetTopLevel(false) lets
        /// the form be hosted as a child. AddCounter and ChangeForMode run next.
        /// InitialResourceString then overwrites the designer label texts. The axis control starts
        /// hidden, but ValidateInputs still checks it.
        /// </summary>
        public Cylinder_Bore()
        {            
            InitializeComponent();
            this.SetTopLevel(false);
            AddCounter(panel_forCounter);            
            ChangeForMode(editingMode);
            InitialResourceString();
            axisMeasCtrl.Visible = false;            
        }

        /// <summary>
        /// Appends a colon to each localized string. label4, label8 and label6 are left out, so
        /// they keep their resource text. lbl_vectorAngle1 and lbl_vectorAngle2 can later be
        /// replaced by InitVectorAngleNames.
        /// </summary>
        protected override void InitialResourceString()
        {
            gb_properties.Text = StringRes.Form_Caption_Properties;

            //properties
            label14.Text = StringRes.PCD_POINTS_PER_LEVEL+":";
            label5.Text = StringRes.PCD_NUMBER_OF_LEVELS+":";
            label13.Text = StringRes.PCD_START_ANGLE+":";
            label12.Text = StringRes.PCD_END_ANGLE+":";
            label3.Text = StringRes.PCD_TOP_HEIGHT+":";
            lbl_btm.Text = StringRes.PCD_BOTTOM_HEIGHT+":";

            //parameters
            gb_parameters.Text = StringRes.Form_Caption_Parameters;
            label1.Text = StringRes.PCD_TIP_NOMINAL+":";
            label2.Text = StringRes.Form_Caption_Measured+":";            
            lbl_Nom.Text = StringRes.PCD_MSG_DIAMETER+":";
            lbl_vectorAngle1.Text = StringRes.PCD_ANGLE_TO_Z+":";
            lbl_vectorAngle2.Text = StringRes.PCD_ANGLE_TO_X+":";
        }

        /// <summary>
        /// Window geometry and parent come from Global each time the handle is created, so the form
        /// opens inside the handle from get_FeatureHandle at the sub-form location and size.
        /// Assigning Style replaces the base style outright instead of OR-ing into it.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x44000000;
                cp.Height = Global.get_SubFormHeight();
                cp.Width = Global.get_SubFormWidth();
                cp.X = Global.get_SubFormLocation().X;
                cp.Y = Global.get_SubFormLocation().Y;
                cp.Parent = Global.get_FeatureHandle();
                return cp;
            }
        }

        /// <summary>
        /// Looks the image up by key in the shared list; the ImageList string indexer returns null
        /// when the key is missing.
        /// </summary>
        public override System.Drawing.Image getIconImage()
        {
            return Global.get_LogoImageList().Images["CYLINDER_BORE"];
        }

        /// <summary>
        /// Assigning TextChangeUpdateUI replaces any earlier callback rather than adding one, so
        /// edits in the axis control revalidate this form alone.
        /// </summary>
        private void Cylinder_Bore_Load(object sender, EventArgs e)
        {
            InitialFeatureLoad();
            axisMeasCtrl.TextChangeUpdateUI = new NCLiteUI.Forms.CustomControl.ZAxisMeasControl.TriggerUpdateUIEvent(this.ReportingAxisTextChange);
            tb_center_x.Focus();
        }

        /// <summary>
        /// Same gate as PCDTextChanged, so edits in the axis control revalidate only while
        /// NeedUpdateUI is true.
        /// </summary>
        void ReportingAxisTextChange()
        {
            if (NeedUpdateUI) ValidateInputs(true);
        }

        public NCLiteUI.Forms.CustomControl.ZAxisMeasControl AxisMeasControl
        {
            get
            {
                return axisMeasCtrl;
            }
        }
        
        /// <summary>
        /// Needs at least two names and replaces the localized captions set by
        /// InitialResourceString.
        /// </summary>
        public void InitVectorAngleNames(string[] names)
        {
            lbl_vectorAngle1.Text = names[0];
            lbl_vectorAngle2.Text = names[1];
        }

        /// <summary>
        /// Validates without a message, but as a side effect it still updates
        /// m_bIsInputFieldsReady.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        /// <summary>
        /// Writes the raw box text, not parsed values. The height lines are skipped when
        /// MeasureFeature is true. The base class logs its own part last.
        /// </summary>
        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write("Nominal Position:");
            LogFileOutput.MenuLogOut.Write("X:" + tb_center_x.PCDText);
            LogFileOutput.MenuLogOut.Write("Y:" + tb_center_y.PCDText);
            LogFileOutput.MenuLogOut.Write("Z:" + tb_center_z.PCDText);
            LogFileOutput.MenuLogOut.Write("Nominal Diameter:" + tb_Diameter.PCDText);
            LogFileOutput.MenuLogOut.Write("Nominal Vector Angle 1:" + tb_VectorAngle1.PCDText);
            LogFileOutput.MenuLogOut.Write("Nominal Vector Angle 2:" + tb_VectorAngle2.PCDText);
            LogFileOutput.MenuLogOut.Write("Points per Level:" + tb_NumberofPoints.PCDText);
            LogFileOutput.MenuLogOut.Write("Level number:" + tb_num_level.PCDText);
            LogFileOutput.MenuLogOut.Write("Start Angle:" + tb_LowerAngle.PCDText);
            LogFileOutput.MenuLogOut.Write("End Angle:" + tb_UpperAngle.PCDText);
            if (!MeasureFeature)
            {
                LogFileOutput.MenuLogOut.Write("Top Level Height:" + tb_TopLevel_Height.PCDText);
                LogFileOutput.MenuLogOut.Write("Bottom Level Height:" + tb_BottomLevel_Height.PCDText);
            }
            base.LogScreen();
        }

        /// <summary>
        /// Returns false at once in effect when ValidateCommons fails, because the field checks
        /// below are then skipped.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bResult = ValidateCommons();

            if (bResult)
            {
                // && binds tighter than ||, so each nominal box (center, diameter, both vector
                // angles) counts only when MeasureFeature is false or learning has completed. For
                // example, with MeasureFeature true and m_bLearnCompleted false, an empty
                // tb_center_x does not fail validation; after learning completes, the same empty
                // box makes the result false. Points, levels, both angles and the axis control are
                // always checked, and the heights only while panel_option is visible.
                if ((!MeasureFeature || m_bLearnCompleted) && !tb_center_x.ValueOkay
                    || (!MeasureFeature || m_bLearnCompleted) && !tb_center_y.ValueOkay
                    || (!MeasureFeature || m_bLearnCompleted) && !tb_center_z.ValueOkay
                    || (!MeasureFeature || m_bLearnCompleted) && !tb_Diameter.ValueOkay
                    || !tb_NumberofPoints.ValueOkay
                    || (!MeasureFeature || m_bLearnCompleted) && !tb_VectorAngle1.ValueOkay
                    || (!MeasureFeature || m_bLearnCompleted) && !tb_VectorAngle2.ValueOkay
                    || !tb_num_level.ValueOkay
                    || !tb_LowerAngle.ValueOkay
                    || !tb_UpperAngle.ValueOkay
                     || panel_option.Visible && !tb_BottomLevel_Height.ValueOkay
                    || panel_option.Visible && !tb_TopLevel_Height.ValueOkay
                    || !axisMeasCtrl.IsInputOkay)
                {
                    bResult = false;                    
                }
            }
            // Stored on both success and failure, so the flag always reflects the last validation.
            m_bIsInputFieldsReady = bResult;

            // The message call receives the result either way; only bMsgRequired decides whether
            // it is made.
            if(bMsgRequired)FireMsgtoUI(bResult, StringRes.MSG_INPUT_VALUE_REQUIRED);

            return bResult;
        }

        /// <summary>
        /// Empties only the measured boxes and leaves every input in place.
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
        /// Clears measured and nominal boxes but keeps the sampling properties (points, levels,
        /// angles, heights). It then refreshes the warning stars for the now-empty nominal boxes.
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

            SetWarningStars();            
        }

        /// <summary>
        /// Wired in InitializeComponent to TextChangedEvent on every PCDStarTextBox, so any edit
        /// revalidates and shows the message while NeedUpdateUI is true.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if(NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// Visibility also decides whether ValidateInputs checks the two height boxes. Tab order
        /// across gb_properties is rebuilt only when the panel is shown, not when it is hidden.
        /// </summary>
        public override void ShowOption(bool bVisible)
        {
            panel_option.Visible = bVisible;
            if (bVisible)
            {
                TabOrderManager tomForTabIndexes = new TabOrderManager(gb_properties);
                tomForTabIndexes.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
            }
        }

        /// <summary>
        /// The null check on axisMeasCtrl only matters if this is reached before
        /// InitializeComponent has run or after it has been cleared.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);

            EnableProperties(bEnabled);
            EnableParameters(bEnabled);

            if (axisMeasCtrl != null) axisMeasCtrl.EnableControls(bEnabled);
        }

        /// <summary>
        /// Locks the boxes through ReadOnly instead of Enabled, and removes them from TabStop so
        /// tabbing skips locked fields.
        /// </summary>
        private void EnableProperties(bool bEnabled)
        {
            tb_NumberofPoints.ReadOnly = !bEnabled;
            tb_num_level.ReadOnly = !bEnabled;
            tb_LowerAngle.ReadOnly = !bEnabled;
            tb_UpperAngle.ReadOnly = !bEnabled;
            tb_TopLevel_Height.ReadOnly = !bEnabled;
            tb_BottomLevel_Height.ReadOnly = !bEnabled;

            tb_NumberofPoints.TabStop = bEnabled;
            tb_num_level.TabStop = bEnabled;
            tb_LowerAngle.TabStop = bEnabled;
            tb_UpperAngle.TabStop = bEnabled;
            tb_TopLevel_Height.TabStop = bEnabled;
            tb_BottomLevel_Height.TabStop = bEnabled;
        }

        /// <summary>
        /// Covers the same six nominal boxes that ValidateInputs gates and ClearAllInput empties.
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
        /// Adds the six nominal boxes to boxesCheckedForMode; the sampling property boxes are not
        /// included.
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

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components stays null unless it is assigned elsewhere, and the check skips it in
            // that case. Child controls are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cylinder_Bore));
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_option = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_btm = new System.Windows.Forms.Label();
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
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_center_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_centerz_actual = new System.Windows.Forms.TextBox();
            this.tb_VectorAngle2_Actual = new System.Windows.Forms.TextBox();
            this.tb_Diameter_Actual = new System.Windows.Forms.TextBox();
            this.tb_VectorAngle1_Actual = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_centery_actual = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_centerx_actual = new System.Windows.Forms.TextBox();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.lbl_vectorAngle1 = new System.Windows.Forms.Label();
            this.lbl_vectorAngle2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_center_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_center_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Diameter = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle1 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_VectorAngle2 = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.measureOptionControl1 = new NCLiteUI.Forms.CustomControl.MeasureOptionControl();
            this.axisMeasCtrl = new NCLiteUI.Forms.CustomControl.ZAxisMeasControl();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_option.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.tableLayoutPanel4.SetRowSpan(this.gb_properties, 7);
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
            this.panel_option.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.panel_option, "panel_option");
            this.panel_option.Name = "panel_option";
            this.tableLayoutPanel2.SetRowSpan(this.panel_option, 2);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbl_btm, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_TopLevel_Height, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_BottomLevel_Height, 1, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // lbl_btm
            // 
            resources.ApplyResources(this.lbl_btm, "lbl_btm");
            this.lbl_btm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_btm.Name = "lbl_btm";
            // 
            // tb_TopLevel_Height
            // 
            resources.ApplyResources(this.tb_TopLevel_Height, "tb_TopLevel_Height");
            this.tb_TopLevel_Height.Name = "tb_TopLevel_Height";
            this.tb_TopLevel_Height.PCDText = "";
            this.tb_TopLevel_Height.ReadOnly = false;
            this.tb_TopLevel_Height.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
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
            this.tb_BottomLevel_Height.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
            this.tb_BottomLevel_Height.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_BottomLevel_Height.WarningStarVisibility = true;
            this.tb_BottomLevel_Height.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // tb_NumberofPoints
            // 
            resources.ApplyResources(this.tb_NumberofPoints, "tb_NumberofPoints");
            this.tb_NumberofPoints.LowerLimit = 3;
            this.tb_NumberofPoints.Name = "tb_NumberofPoints";
            this.tb_NumberofPoints.PCDText = "4";
            this.tb_NumberofPoints.ReadOnly = false;
            this.tb_NumberofPoints.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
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
            this.tb_num_level.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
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
            this.tb_LowerAngle.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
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
            this.tb_UpperAngle.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
            this.tb_UpperAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_UpperAngle.WarningStarVisibility = false;
            this.tb_UpperAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.gb_parameters, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.commentControl1, 1, 17);
            this.tableLayoutPanel4.Controls.Add(this.measureOptionControl1, 0, 16);
            this.tableLayoutPanel4.Controls.Add(this.axisMeasCtrl, 1, 9);
            this.tableLayoutPanel4.Controls.Add(this.motionParamControl1, 1, 15);
            this.tableLayoutPanel4.Controls.Add(this.gb_properties, 0, 9);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel4.SetRowSpan(this.panel_forCounter, 9);
            // 
            // gb_parameters
            // 
            this.gb_parameters.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel4.SetRowSpan(this.gb_parameters, 9);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.tb_center_x, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.tb_centerz_actual, 3, 3);
            this.tableLayoutPanel5.Controls.Add(this.tb_VectorAngle2_Actual, 3, 6);
            this.tableLayoutPanel5.Controls.Add(this.tb_Diameter_Actual, 3, 4);
            this.tableLayoutPanel5.Controls.Add(this.tb_VectorAngle1_Actual, 3, 5);
            this.tableLayoutPanel5.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tb_centery_actual, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.tb_centerx_actual, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbl_Nom, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.lbl_vectorAngle1, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.lbl_vectorAngle2, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label1, 2, 0);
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
            this.label4.Name = "label4";
            // 
            // tb_center_x
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tb_center_x, 2);
            resources.ApplyResources(this.tb_center_x, "tb_center_x");
            this.tb_center_x.Name = "tb_center_x";
            this.tb_center_x.PCDText = "";
            this.tb_center_x.ReadOnly = false;
            this.tb_center_x.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
            this.tb_center_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_x.WarningStarVisibility = true;
            this.tb_center_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_centerz_actual
            // 
            resources.ApplyResources(this.tb_centerz_actual, "tb_centerz_actual");
            this.tb_centerz_actual.Name = "tb_centerz_actual";
            this.tb_centerz_actual.ReadOnly = true;
            this.tb_centerz_actual.TabStop = false;
            // 
            // tb_VectorAngle2_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle2_Actual, "tb_VectorAngle2_Actual");
            this.tb_VectorAngle2_Actual.Name = "tb_VectorAngle2_Actual";
            this.tb_VectorAngle2_Actual.ReadOnly = true;
            this.tb_VectorAngle2_Actual.TabStop = false;
            // 
            // tb_Diameter_Actual
            // 
            resources.ApplyResources(this.tb_Diameter_Actual, "tb_Diameter_Actual");
            this.tb_Diameter_Actual.Name = "tb_Diameter_Actual";
            this.tb_Diameter_Actual.ReadOnly = true;
            this.tb_Diameter_Actual.TabStop = false;
            // 
            // tb_VectorAngle1_Actual
            // 
            resources.ApplyResources(this.tb_VectorAngle1_Actual, "tb_VectorAngle1_Actual");
            this.tb_VectorAngle1_Actual.Name = "tb_VectorAngle1_Actual";
            this.tb_VectorAngle1_Actual.ReadOnly = true;
            this.tb_VectorAngle1_Actual.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tb_centery_actual
            // 
            resources.ApplyResources(this.tb_centery_actual, "tb_centery_actual");
            this.tb_centery_actual.Name = "tb_centery_actual";
            this.tb_centery_actual.ReadOnly = true;
            this.tb_centery_actual.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tb_centerx_actual
            // 
            resources.ApplyResources(this.tb_centerx_actual, "tb_centerx_actual");
            this.tb_centerx_actual.Name = "tb_centerx_actual";
            this.tb_centerx_actual.ReadOnly = true;
            this.tb_centerx_actual.TabStop = false;
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // lbl_vectorAngle1
            // 
            resources.ApplyResources(this.lbl_vectorAngle1, "lbl_vectorAngle1");
            this.lbl_vectorAngle1.Name = "lbl_vectorAngle1";
            // 
            // lbl_vectorAngle2
            // 
            resources.ApplyResources(this.lbl_vectorAngle2, "lbl_vectorAngle2");
            this.lbl_vectorAngle2.Name = "lbl_vectorAngle2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tb_center_y
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tb_center_y, 2);
            resources.ApplyResources(this.tb_center_y, "tb_center_y");
            this.tb_center_y.Name = "tb_center_y";
            this.tb_center_y.PCDText = "";
            this.tb_center_y.ReadOnly = false;
            this.tb_center_y.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
            this.tb_center_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_y.WarningStarVisibility = true;
            this.tb_center_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_center_z
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tb_center_z, 2);
            resources.ApplyResources(this.tb_center_z, "tb_center_z");
            this.tb_center_z.Name = "tb_center_z";
            this.tb_center_z.PCDText = "";
            this.tb_center_z.ReadOnly = false;
            this.tb_center_z.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
            this.tb_center_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_center_z.WarningStarVisibility = true;
            this.tb_center_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Diameter
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tb_Diameter, 2);
            resources.ApplyResources(this.tb_Diameter, "tb_Diameter");
            this.tb_Diameter.Name = "tb_Diameter";
            this.tb_Diameter.PCDText = "";
            this.tb_Diameter.ReadOnly = false;
            this.tb_Diameter.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
            this.tb_Diameter.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_Diameter.WarningStarVisibility = true;
            this.tb_Diameter.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle1
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tb_VectorAngle1, 2);
            resources.ApplyResources(this.tb_VectorAngle1, "tb_VectorAngle1");
            this.tb_VectorAngle1.Name = "tb_VectorAngle1";
            this.tb_VectorAngle1.PCDText = "";
            this.tb_VectorAngle1.ReadOnly = false;
            this.tb_VectorAngle1.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
            this.tb_VectorAngle1.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_VectorAngle1.WarningStarVisibility = true;
            this.tb_VectorAngle1.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_VectorAngle2
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tb_VectorAngle2, 2);
            resources.ApplyResources(this.tb_VectorAngle2, "tb_VectorAngle2");
            this.tb_VectorAngle2.Name = "tb_VectorAngle2";
            this.tb_VectorAngle2.PCDText = "";
            this.tb_VectorAngle2.ReadOnly = false;
            this.tb_VectorAngle2.TextEntryMode = KeyBoard.EntryMode.NumericCrosshair;
            this.tb_VectorAngle2.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_VectorAngle2.WarningStarVisibility = true;
            this.tb_VectorAngle2.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel4.SetRowSpan(this.commentControl1, 3);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.QWERTY;
            // 
            // measureOptionControl1
            // 
            this.measureOptionControl1.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.measureOptionControl1, "measureOptionControl1");
            this.measureOptionControl1.LCPHeight = 0D;
            this.measureOptionControl1.MeasMode = Utilities.MeasurementMode.eManual;
            this.measureOptionControl1.MeasureFeature = false;
            this.measureOptionControl1.Name = "measureOptionControl1";
            this.tableLayoutPanel4.SetRowSpan(this.measureOptionControl1, 4);
            this.measureOptionControl1.UseLCP = false;
            // 
            // axisMeasCtrl
            // 
            this.axisMeasCtrl.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.axisMeasCtrl, "axisMeasCtrl");
            this.axisMeasCtrl.MeasureRequired = false;
            this.axisMeasCtrl.Name = "axisMeasCtrl";
            this.tableLayoutPanel4.SetRowSpan(this.axisMeasCtrl, 6);
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel4.SetRowSpan(this.motionParamControl1, 2);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // Cylinder_Bore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Cylinder_Bore";
            this.Load += new System.EventHandler(this.Cylinder_Bore_Load);
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel_option.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Designer-created controls. They are null until InitializeComponent runs in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.GroupBox gb_properties;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel_forCounter;
        private NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl1;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
        private NCLiteUI.Forms.CustomControl.MeasureOptionControl measureOptionControl1;
        private NCLiteUI.Forms.CustomControl.ZAxisMeasControl axisMeasCtrl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel_option;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_btm;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_TopLevel_Height;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_BottomLevel_Height;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label14;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited tb_NumberofPoints;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited tb_num_level;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_LowerAngle;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_UpperAngle;
        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label4;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_center_x;
        private System.Windows.Forms.TextBox tb_centerz_actual;
        private System.Windows.Forms.TextBox tb_VectorAngle2_Actual;
        private System.Windows.Forms.TextBox tb_Diameter_Actual;
        private System.Windows.Forms.TextBox tb_VectorAngle1_Actual;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_centery_actual;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_centerx_actual;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.Label lbl_vectorAngle1;
        private System.Windows.Forms.Label lbl_vectorAngle2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_center_y;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_center_z;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_Diameter;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_VectorAngle1;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_VectorAngle2;

        /// <summary>
        /// Each accessor returns the same instance created in InitializeComponent, so the base
        /// class works on the live controls on this form.
        /// </summary>
        public override NCLiteUI.Forms.CustomControl.MeasureOptionControl get_OptionObj()
        {
            return measureOptionControl1;
        }

        public override NCLiteUI.Forms.CustomControl.MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        public override NCLiteUI.Forms.CustomControl.CommentControl get_CommentObj()
        {
            return commentControl1;
        }

        /// <summary>
        /// Returns the same object as the AxisMeasControl property.
        /// </summary>
        public override NCLiteUI.Forms.CustomControl.ZAxisMeasControl get_3AxesReportingObj()
        {
            return axisMeasCtrl;
        }

    }
}
