/*
 * A measurement-program sub-form defines a cylindrical clearance zone from a plane height and a
 * diameter. It also has a check box that chooses whether those values are taken from the screen.
 * Both text boxes feed one change handler, which revalidates only when the base class's
 * NeedUpdateUI flag allows it. Validation requires both values, but only when the form is not
 * measuring or learning has finished. The check box is exposed twice, through the
 * ParameterGetMethod override and the public UsingValue property. The window is created as a child
 * of Global.FeatureHandle, using the shared sub-form size and location.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using Utilities;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Move
{
    public class Cylinder_Clearance_Plane : Feature
    {
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelCounter;
        private GroupBox groupBox1;
        private CheckBox chk_UseValuesInControl;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label2;
        private Label label3;
        PCDStarTextBox tb_Height;
        PCDStarTextBox tb_Diameter;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// InitializeComponent must come before InitialResourceString and AddCounter, since both
        /// touch controls it creates.
        /// </summary>
        public Cylinder_Clearance_Plane()
        {
            InitializeComponent();
            InitialResourceString();

            this.SetTopLevel(false);
            AddCounter(panelCounter);
            ChangeForMode(editingMode);
        }

        protected override void InitialResourceString()
        {
            groupBox2.Text = GlobalResource.StringRes.PCD_CYLINDER_DEFINITION;
            label2.Text = GlobalResource.StringRes.PCD_MSG_PLANE_HEIGHT + ":";
            label3.Text = GlobalResource.StringRes.PCD_MSG_DIAMETER + ":";

            chk_UseValuesInControl.Text = GlobalResource.StringRes.PCD_LEARN_USING_VALUES_ON_SCREEN;
        }


        /// <summary>
        /// Only eUseValueShownOnCOntrol ticks the box; any other value clears it and raises
        /// CheckedChanged.
        /// </summary>
        protected override Utilities.eParameterGetMethod ParameterGetMethod
        {
            get
            {
                Utilities.eParameterGetMethod eRet = eParameterGetMethod.eManual;

                eRet = chk_UseValuesInControl.Checked ? eParameterGetMethod.eUseValueShownOnCOntrol : eParameterGetMethod.eManual;

                return eRet;
            }

            set
            {
                chk_UseValuesInControl.Checked = (value == Utilities.eParameterGetMethod.eUseValueShownOnCOntrol);
            }
        }

        /// <summary>
        /// The fixed style replaces the base style. Bounds and parent come from Global, matching
        /// the other sub-forms.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x44000000;
                
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;
                return cp;

            }
        }
        public override System.Drawing.Image getIconImage()
        {
            return Global.LogoImageList.Images["CLEARANCE_PLANE"];
        }
        /// <summary>
        /// Focus goes to the diameter box, although the height box sits in the first row.
        /// </summary>
        public override void SetDefaultFocus()
        {
            tb_Diameter.Focus();
        }
        public override bool IsFeature()
        {
            return true;
        }

        /// <summary>
        /// Parses the height text and formats it in millimetres. The setter writes the formatted
        /// value back through textControl.
        /// </summary>
        public double CylinderHeight
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Height.PCDText), ConvertType.eMM); }
            set { textControl(tb_Height, globalManager.FormatValue(value, true, ConvertType.eMM)); }
        }

        /// <summary>
        /// Same conversion as CylinderHeight, applied to the diameter box.
        /// </summary>
        public double CylinderDiameter
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Diameter.PCDText), ConvertType.eMM); }
            set { textControl(tb_Diameter, globalManager.FormatValue(value, true, ConvertType.eMM)); }
        }



        public override bool CheckNominalAvailable()
        {
            return (ValidateInputs(true));
        }
        public override void LogScreen()
        {
            Utilities.LogFileOutput.MenuLogOut.Write("Cylinder height :" + tb_Height.PCDText);
            Utilities.LogFileOutput.MenuLogOut.Write("Cylinder diameter :" + tb_Diameter.PCDText);
            base.LogScreen();
        }



        /// <summary>
        /// The else-if stops at the first invalid box. Either box failing gives false, so both must
        /// be valid whenever the check applies.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {

            bool bRet = ValidateCommons();
            if (MeasureFeature == false || m_bLearnCompleted==true)
            {
                if (!tb_Height.ValueOkay) { bRet = false; }
                else if (!tb_Diameter.ValueOkay) { bRet = false; }
            }
            m_bIsInputFieldsReady = bRet;
            if (bMsgRequired) FireMsgtoUI(bRet, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return bRet;
        }

        /// <summary>
        /// Unlike the plain plane form, this handler revalidates only when NeedUpdateUI is true and
        /// never refreshes the warning stars.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if(NeedUpdateUI)
            {ValidateInputs(true);}
        }

        /// <summary>
        /// Both boxes are cleared through the base ClearText helper, then the stars are reset to
        /// match the check box.
        /// </summary>
        public override void ClearAllInput()
        {
            ClearText(tb_Diameter);
            ClearText(tb_Height);
            SetWarningStars();
            
        }
        

        /// <summary>
        /// Reads and writes the same check box as ParameterGetMethod. The setter goes through
        /// checkControl rather than setting Checked directly.
        /// </summary>
        public bool UsingValue
        {
            get { return chk_UseValuesInControl.Checked; }
            set { checkControl(chk_UseValuesInControl, value); }
        }
        /// <summary>
        /// Uses Enabled, so the box is greyed out rather than only made non-toggling. The change is
        /// marshalled to the UI thread when needed.
        /// </summary>
        public void EnableUseValueInControl(bool bEnabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    chk_UseValuesInControl.Enabled = bEnabled;
                }));
            }
            else
            {
                chk_UseValuesInControl.Enabled = bEnabled;
            }
        }
        private void chk_LearnUsingValue_CheckedChanged(object sender, EventArgs e)
        {
            MeasureOptionChangedEvent(CustomControl.MeasureOptionControl.OptionType.eLearnUseValues);
        }




        private void Cylinder_Clearance_Plane_Load(object sender, EventArgs e)
        {
           
        }




        /// <summary>
        /// Registers both boxes so the base class can check them when the mode changes.
        /// </summary>
        protected override void GenerateListOfPCDStarTextboxes()
        {

            boxesCheckedForMode.Add(tb_Height);
            boxesCheckedForMode.Add(tb_Diameter);

        }

        /// <summary>
        /// Both stars follow the use-values check box together.
        /// </summary>
        public override void SetWarningStars()
        {
            bool isShow = this.chk_UseValuesInControl.Checked;

            tb_Height.WarningStarVisibility = isShow;
            tb_Diameter.WarningStarVisibility = isShow;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The height box accepts eDecimal input and the diameter box ePositive. Both report edits
        /// to PCDTextChanged, and tab order inside the definition group runs down first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cylinder_Clearance_Plane));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_UseValuesInControl = new System.Windows.Forms.CheckBox();
            this.panelCounter = new System.Windows.Forms.Panel();
            this.tb_Height = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_Diameter = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.panelCounter, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 5);
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox2, 5);
            this.tabSchemeProvider1.SetTabScheme(this.groupBox2, SMcMaster.TabOrderManager.TabScheme.DownFirst);
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_Height, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_Diameter, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 5);
            this.groupBox1.Controls.Add(this.chk_UseValuesInControl);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox1, 2);
            this.groupBox1.TabStop = false;
            // 
            // chk_UseValuesInControl
            // 
            resources.ApplyResources(this.chk_UseValuesInControl, "chk_UseValuesInControl");
            this.chk_UseValuesInControl.Name = "chk_UseValuesInControl";
            this.chk_UseValuesInControl.UseVisualStyleBackColor = true;
            this.chk_UseValuesInControl.CheckedChanged += new System.EventHandler(this.chk_LearnUsingValue_CheckedChanged);
            // 
            // panelCounter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panelCounter, 5);
            resources.ApplyResources(this.panelCounter, "panelCounter");
            this.panelCounter.Name = "panelCounter";
            this.tableLayoutPanel1.SetRowSpan(this.panelCounter, 7);
            // 
            // tb_Height
            // 
            resources.ApplyResources(this.tb_Height, "tb_Height");
            this.tb_Height.Name = "tb_Height";
            this.tb_Height.PCDText = "";
            this.tb_Height.ReadOnly = false;
            this.tb_Height.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_Height.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_Diameter
            // 
            resources.ApplyResources(this.tb_Diameter, "tb_Diameter");
            this.tb_Diameter.Name = "tb_Diameter";
            this.tb_Diameter.PCDText = "";
            this.tb_Diameter.ReadOnly = false;
            this.tb_Diameter.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_Diameter.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // Cylinder_Clearance_Plane
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Cylinder_Clearance_Plane";
            this.Load += new System.EventHandler(this.Cylinder_Clearance_Plane_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
