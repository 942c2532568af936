/*
 * Shows a sphere-tool calibration page hosted inside the main window, built on TeachInBase. The
 * sphere center (X, Y, Z), vector (I, J, K) and table angles (A, B, C) appear in read-only boxes,
 * and the diameter is the only field the user types into. The typed properties convert between box
 * text and doubles through globalManager, and their setters write through ControlManager so they
 * work from any thread. Editing the diameter leads to ValidateInputs, which sets the readiness
 * flag and sends a guide or error message. EnableAxes rebuilds the angle rows so only angles of
 * enabled external axes are shown.
 */
namespace NCLiteUI.Forms.FindSphereTool
{
    using Kinematics;
    using static NCLiteCore.Core;
    using NCLiteUI.Forms.CustomControl;
    using NCLiteUI.Forms.TeachTransform;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Utilities;
    using Utility;

    public class TeachInSphereForWrist : TeachInBase
    {
        private IContainer components;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel8;
        private Panel panel_forCounter;
        private MotionParamControl motionParamControl1;
        private GroupBox gb_inputValues;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label20;
        private Label label10;
        private Label label8;
        private Label label6;
        private Label label22;
        private Label label24;
        private Label label26;
        private Label lbl_A;
        private Label lbl_B;
        private Label lbl_C;
        /// <summary>
        /// The nine boxes X to C are set ReadOnly in InitializeComponent, so their values arrive
        /// only through the SphereTool_* setters below.
        /// </summary>
        private PCDTextBox tb_sphereToolX;
        private PCDTextBox tb_sphereToolY;
        private PCDTextBox tb_sphereToolZ;
        private PCDTextBox tb_sphereToolI;
        private PCDTextBox tb_sphereToolJ;
        private PCDTextBox tb_sphereToolK;
        private PCDTextBox tb_sphereToolA;
        private PCDTextBox tb_sphereToolB;
        private PCDTextBox tb_sphereToolC;
        /// <summary>
        /// The diameter box, typed ePositive with a warning star; its TextChangedEvent is wired to
        /// PCDTextChanged, which is what drives validation.
        /// </summary>
        private PCDStarTextBox tb_sphereToolD;

        public TeachInSphereForWrist()
        {
            // InitializeComponent must run first because InitialResourceString and AddCounter read
            // fields it creates; SetTopLevel(false) lets the form sit as a child inside another
            // window.
            this.InitializeComponent();
            this.InitialResourceString();
            this.SetTopLevel(false);
            base.AddCounter(this.panel_forCounter);
        }

        /// <summary>
        /// Sets six captions from the string resources at run time; every other caption comes from
        /// the form's resource file through ApplyResources.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.gb_inputValues.Text = GlobalResource.StringRes.PCD_INPUT_VALUES;
            this.label20.Text = GlobalResource.StringRes.PCD_MSG_DIAMETER + ":";
            this.groupBox3.Text = GlobalResource.StringRes.PCD_CALIBRATION_SPHERE_TOOL;
            this.label8.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterX;
            this.label6.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterY;
            this.label10.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterZ;
        }

        /// <summary>
        /// Places the window at 0,0 inside Global.MainHandle and sizes it to Global.FrameWidth by
        /// Global.FrameHeight, using the fixed style value shown.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style = 0x44000000;
                createParams.Height = Global.FrameHeight;
                createParams.Width = Global.FrameWidth;
                createParams.X = 0;
                createParams.Y = 0;
                createParams.Parent = Global.MainHandle;
                return createParams;
            }
        }

        /// <summary>
        /// Each read allocates a new zero array of length 3, so a caller that changes the returned
        /// array changes nothing here.
        /// </summary>
        public override double[] PartCoord
        {
            get
            {
                return new double[3];
            }
        }

        public override double[] RotatedWko
        {
            get
            {
                return new double[3];
            }
        }

        /// <summary>
        /// Reads X, Y, Z in that order: each box text goes through Global.ConvertToDouble, then
        /// FormatValue with ConvertType.Revert.
        /// </summary>
        public double[] SphereTool_Center
        {
            get
            {
                double[] numArray = new double[3];
                numArray[0] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_sphereToolX.Text), ConvertType.Revert);
                numArray[1] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_sphereToolY.Text), ConvertType.Revert);
                numArray[2] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_sphereToolZ.Text), ConvertType.Revert);
                return numArray;
            }
            // value needs at least three elements; double.NegativeInfinity marks an unknown
            // coordinate and clears that box. Example: {10, -Infinity, 5} fills X and Z and leaves
            // Y empty.
            set
            {
                string[] strArray = new string[3];
                for (int i = 0; i < 3; i++)
                {
                    if (value[i] != double.NegativeInfinity)
                    {
                        strArray[i] = globalManager.FormatValue(value[i], false, ConvertType.Revert);
                    }
                    else
                    {
                        strArray[i] = string.Empty;
                    }
                }
                ControlManager.textControl(this.tb_sphereToolX, strArray[0]);
                ControlManager.textControl(this.tb_sphereToolY, strArray[1]);
                ControlManager.textControl(this.tb_sphereToolZ, strArray[2]);
            }
        }

        /// <summary>
        /// Same pattern as the center but with ConvertType.Vector, and with no -Infinity check, so
        /// every component is formatted.
        /// </summary>
        public double[] SphereTool_Vector
        {
            get
            {
                double[] numArray = new double[3];
                numArray[0] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_sphereToolI.Text), ConvertType.Vector);
                numArray[1] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_sphereToolJ.Text), ConvertType.Vector);
                numArray[2] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_sphereToolK.Text), ConvertType.Vector);
                return numArray;
            }
            set
            {
                ControlManager.textControl(this.tb_sphereToolI, globalManager.FormatValue(value[0], false, ConvertType.Vector));
                ControlManager.textControl(this.tb_sphereToolJ, globalManager.FormatValue(value[1], false, ConvertType.Vector));
                ControlManager.textControl(this.tb_sphereToolK, globalManager.FormatValue(value[2], false, ConvertType.Vector));
            }
        }

        /// <summary>
        /// The getter returns the parsed box text with no FormatValue step, while the setter
        /// formats each angle with FormatAngleValue(..., true).
        /// </summary>
        public double[] SphereTool_TableAngle
        {
            get
            {
                double[] numArray = new double[3];
                numArray[0] = Global.ConvertToDouble(this.tb_sphereToolA.Text);
                numArray[1] = Global.ConvertToDouble(this.tb_sphereToolB.Text);
                numArray[2] = Global.ConvertToDouble(this.tb_sphereToolC.Text);
                return numArray;
            }
            set
            {
                ControlManager.textControl(this.tb_sphereToolA, globalManager.FormatAngleValue(value[0], true));
                ControlManager.textControl(this.tb_sphereToolB, globalManager.FormatAngleValue(value[1], true));
                ControlManager.textControl(this.tb_sphereToolC, globalManager.FormatAngleValue(value[2], true));
            }
        }

        /// <summary>
        /// Uses PCDText rather than Text because the diameter box is a PCDStarTextBox; the value is
        /// converted with ConvertType.Revert in both directions.
        /// </summary>
        public double SphereTool_Diameter
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(this.tb_sphereToolD.PCDText), ConvertType.Revert);
            }
            set
            {
                this.tb_sphereToolD.PCDText = globalManager.FormatValue(value, false, ConvertType.Revert);
            }
        }

        private void TeachInSphereForWrist_Load(object sender, EventArgs e)
        {
            base.SetFormImage(this, null);
            base.SetFormTitle(this, GlobalResource.StringRes.PCD_TITLE_FIND_SPHERE_FOR_CAL);
        }

        /// <summary>
        /// Runs the full validation without showing messages, so a call here still updates
        /// m_bIsInputFieldsReady.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return this.ValidateInputs(false);
        }

        public override MotionParamControl get_MotionParamObj()
        {
            return this.motionParamControl1;
        }

        public override void LogScreen()
        {
            base.LogScreen();
        }

        /// <summary>
        /// Toggles only the diameter group and the motion parameters; the read-only result boxes
        /// are not touched here.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            ControlManager.enableControl(this.gb_inputValues, bEnabled);
            ControlManager.enableControl(this.motionParamControl1, bEnabled);
        }

        /// <summary>
        /// The decision rests entirely on the box's own ValueOkay check.
        /// </summary>
        private bool ValidateDiameterInput()
        {
            bool bResult = true;
            if (!this.tb_sphereToolD.ValueOkay)
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Base validation comes first, and the diameter is checked only if it passes.
        /// m_bIsInputFieldsReady is stored on both paths. With bMsgRequired true, success re-sends
        /// m_CurrentGuideMsg and failure sends the input-required message; with false, no message
        /// is sent.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bResult = base.ValidateInputs(bMsgRequired);
            if (bResult)
            {
                bResult = this.ValidateDiameterInput();
            }
            m_bIsInputFieldsReady = bResult;
            if (bResult)
            {
                if (bMsgRequired)
                {
                    FireMsgtoUI(bResult, m_CurrentGuideMsg);
                }
                return bResult;
            }
            if (bMsgRequired)
            {
                FireMsgtoUI(bResult, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            return bResult;
        }

        public void EnableAxes(AxisDef[] axesList)
        {
            int num = 0;
            foreach (AxisDef def in axesList)
            {
                if (def.AxisEnabled && (def.KinematicsType == AxisType.eExternal))
                {
                    num++;
                }
            }
            // Rows 0 to 5 hold X, Y, Z, I, J, K and stay fixed; every cell from row 6 down is
            // emptied before the angle rows are rebuilt.
            int rowIndex = 6;
            for (int i = rowIndex; i < this.tableLayoutPanel8.RowCount; i++)
            {
                for (int j = 0; j < this.tableLayoutPanel8.ColumnCount; j++)
                {
                    Control controlFromPosition = this.tableLayoutPanel8.GetControlFromPosition(j, i);
                    this.tableLayoutPanel8.Controls.Remove(controlFromPosition);
                }
            }
            // All three angle boxes start disabled, so any angle with no matching enabled external
            // axis stays disabled and off the layout.
            ControlManager.enableControl(this.tb_sphereToolA, false);
            ControlManager.enableControl(this.tb_sphereToolB, false);
            ControlManager.enableControl(this.tb_sphereToolC, false);
            // num3 is the next free row, and rows are filled in axesList order rather than A, B, C
            // order. Example: enabled external axes mapped to ZC_C and then XC_A put C in row 6
            // and A in row 7, leaving num3 at 8.
            int num3 = rowIndex;
            foreach (AxisDef def2 in axesList)
            {
                if (def2.AxisEnabled && (def2.KinematicsType == AxisType.eExternal))
                {
                    if (def2.MaptoNCGAxisID == MachineAxesEnum.XC_A)
                    {
                        ControlManager.enableControl(this.tb_sphereToolA, true);
                        this.tableLayoutPanel8.Controls.Add(this.lbl_A, 0, num3);
                        this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolA, 1, num3);
                        num3++;
                    }
                    else if (def2.MaptoNCGAxisID == MachineAxesEnum.YC_B)
                    {
                        ControlManager.enableControl(this.tb_sphereToolB, true);
                        this.tableLayoutPanel8.Controls.Add(this.lbl_B, 0, num3);
                        this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolB, 1, num3);
                        num3++;
                    }
                    else if (def2.MaptoNCGAxisID == MachineAxesEnum.ZC_C)
                    {
                        ControlManager.enableControl(this.tb_sphereToolC, true);
                        this.tableLayoutPanel8.Controls.Add(this.lbl_C, 0, num3);
                        this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolC, 1, num3);
                        num3++;
                    }
                }
            }
            // The row count shrinks to the rows actually used, and groupBox3's span in the outer
            // table follows it. Example: no angle axes gives 6 rows and a span of 4; all three
            // gives 9 rows and a span of 7, the span InitializeComponent sets.
            this.tableLayoutPanel8.RowCount = num3;
            this.tableLayoutPanel1.SetRowSpan(this.groupBox3, num3 - 2);
        }

        /// <summary>
        /// Validation with messages runs only while base.NeedUpdateUI is true.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (base.NeedUpdateUI)
            {
                this.ValidateInputs(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the diameter box sits in gb_inputValues, the result boxes sit in
        /// groupBox3 at rows 0 to 8, and the final SetChildIndex calls move tableLayoutPanel1 to
        /// the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TeachInSphereForWrist));
            this.groupBox3 = new GroupBox();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label6 = new Label();
            this.label22 = new Label();
            this.label24 = new Label();
            this.label26 = new Label();
            this.lbl_A = new Label();
            this.lbl_B = new Label();
            this.lbl_C = new Label();
            this.tb_sphereToolX = new PCDTextBox();
            this.tb_sphereToolY = new PCDTextBox();
            this.tb_sphereToolZ = new PCDTextBox();
            this.tb_sphereToolI = new PCDTextBox();
            this.tb_sphereToolJ = new PCDTextBox();
            this.tb_sphereToolK = new PCDTextBox();
            this.tb_sphereToolA = new PCDTextBox();
            this.tb_sphereToolB = new PCDTextBox();
            this.tb_sphereToolC = new PCDTextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.motionParamControl1 = new MotionParamControl();
            this.panel_forCounter = new Panel();
            this.gb_inputValues = new GroupBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label20 = new Label();
            this.tb_sphereToolD = new PCDStarTextBox();
            ((ISupportInitialize)this.pb_grapicHelp).BeginInit();
            ((ISupportInitialize)this.pb_Image).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_inputValues.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_grapicHelp
            // 
            this.pb_grapicHelp.BackColor = Color.FromArgb(250, 250, 250);
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this.pb_Image, "pb_Image");
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = Color.FromArgb(0, 0, 0);
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = Color.FromArgb(0, 94, 184);
            // 
            // groupBox3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox3, 4);
            this.groupBox3.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.FlatStyle = FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox3, 7);
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.label22, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.label24, 0, 4);
            this.tableLayoutPanel8.Controls.Add(this.label26, 0, 5);
            this.tableLayoutPanel8.Controls.Add(this.lbl_A, 0, 6);
            this.tableLayoutPanel8.Controls.Add(this.lbl_B, 0, 7);
            this.tableLayoutPanel8.Controls.Add(this.lbl_C, 0, 8);
            this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolX, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolY, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolZ, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolI, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolJ, 1, 4);
            this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolK, 1, 5);
            this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolA, 1, 6);
            this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolB, 1, 7);
            this.tableLayoutPanel8.Controls.Add(this.tb_sphereToolC, 1, 8);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.FlatStyle = FlatStyle.System;
            this.label22.Name = "label22";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.FlatStyle = FlatStyle.System;
            this.label24.Name = "label24";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.FlatStyle = FlatStyle.System;
            this.label26.Name = "label26";
            // 
            // lbl_A
            // 
            resources.ApplyResources(this.lbl_A, "lbl_A");
            this.lbl_A.FlatStyle = FlatStyle.System;
            this.lbl_A.Name = "lbl_A";
            // 
            // lbl_B
            // 
            resources.ApplyResources(this.lbl_B, "lbl_B");
            this.lbl_B.FlatStyle = FlatStyle.System;
            this.lbl_B.Name = "lbl_B";
            // 
            // lbl_C
            // 
            resources.ApplyResources(this.lbl_C, "lbl_C");
            this.lbl_C.FlatStyle = FlatStyle.System;
            this.lbl_C.Name = "lbl_C";
            // 
            // tb_sphereToolX
            // 
            this.tb_sphereToolX.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.tb_sphereToolX, "tb_sphereToolX");
            this.tb_sphereToolX.Name = "tb_sphereToolX";
            this.tb_sphereToolX.NeedUpdateUI = true;
            this.tb_sphereToolX.ReadOnly = true;
            this.tb_sphereToolX.TabStop = false;
            this.tb_sphereToolX.ValueType = eTextType.eDecimal;
            // 
            // tb_sphereToolY
            // 
            this.tb_sphereToolY.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.tb_sphereToolY, "tb_sphereToolY");
            this.tb_sphereToolY.Name = "tb_sphereToolY";
            this.tb_sphereToolY.NeedUpdateUI = true;
            this.tb_sphereToolY.ReadOnly = true;
            this.tb_sphereToolY.TabStop = false;
            this.tb_sphereToolY.ValueType = eTextType.eDecimal;
            // 
            // tb_sphereToolZ
            // 
            this.tb_sphereToolZ.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.tb_sphereToolZ, "tb_sphereToolZ");
            this.tb_sphereToolZ.Name = "tb_sphereToolZ";
            this.tb_sphereToolZ.NeedUpdateUI = true;
            this.tb_sphereToolZ.ReadOnly = true;
            this.tb_sphereToolZ.TabStop = false;
            this.tb_sphereToolZ.ValueType = eTextType.eDecimal;
            // 
            // tb_sphereToolI
            // 
            this.tb_sphereToolI.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.tb_sphereToolI, "tb_sphereToolI");
            this.tb_sphereToolI.Name = "tb_sphereToolI";
            this.tb_sphereToolI.NeedUpdateUI = true;
            this.tb_sphereToolI.ReadOnly = true;
            this.tb_sphereToolI.TabStop = false;
            this.tb_sphereToolI.ValueType = eTextType.eDecimal;
            // 
            // tb_sphereToolJ
            // 
            this.tb_sphereToolJ.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.tb_sphereToolJ, "tb_sphereToolJ");
            this.tb_sphereToolJ.Name = "tb_sphereToolJ";
            this.tb_sphereToolJ.NeedUpdateUI = true;
            this.tb_sphereToolJ.ReadOnly = true;
            this.tb_sphereToolJ.TabStop = false;
            this.tb_sphereToolJ.ValueType = eTextType.eDecimal;
            // 
            // tb_sphereToolK
            // 
            this.tb_sphereToolK.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.tb_sphereToolK, "tb_sphereToolK");
            this.tb_sphereToolK.Name = "tb_sphereToolK";
            this.tb_sphereToolK.NeedUpdateUI = true;
            this.tb_sphereToolK.ReadOnly = true;
            this.tb_sphereToolK.TabStop = false;
            this.tb_sphereToolK.ValueType = eTextType.eDecimal;
            // 
            // tb_sphereToolA
            // 
            this.tb_sphereToolA.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.tb_sphereToolA, "tb_sphereToolA");
            this.tb_sphereToolA.Name = "tb_sphereToolA";
            this.tb_sphereToolA.NeedUpdateUI = true;
            this.tb_sphereToolA.ReadOnly = true;
            this.tb_sphereToolA.TabStop = false;
            this.tb_sphereToolA.ValueType = eTextType.eDecimal;
            // 
            // tb_sphereToolB
            // 
            this.tb_sphereToolB.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.tb_sphereToolB, "tb_sphereToolB");
            this.tb_sphereToolB.Name = "tb_sphereToolB";
            this.tb_sphereToolB.NeedUpdateUI = true;
            this.tb_sphereToolB.ReadOnly = true;
            this.tb_sphereToolB.TabStop = false;
            this.tb_sphereToolB.ValueType = eTextType.eDecimal;
            // 
            // tb_sphereToolC
            // 
            this.tb_sphereToolC.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.tb_sphereToolC, "tb_sphereToolC");
            this.tb_sphereToolC.Name = "tb_sphereToolC";
            this.tb_sphereToolC.NeedUpdateUI = true;
            this.tb_sphereToolC.ReadOnly = true;
            this.tb_sphereToolC.TabStop = false;
            this.tb_sphereToolC.ValueType = eTextType.eDecimal;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_inputValues, 5, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = Color.FromArgb(11, 11, 11);
            this.tableLayoutPanel1.SetColumnSpan(this.motionParamControl1, 4);
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel1.SetRowSpan(this.motionParamControl1, 2);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // panel_forCounter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_forCounter, 4);
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel1.SetRowSpan(this.panel_forCounter, 4);
            // 
            // gb_inputValues
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_inputValues, 4);
            this.gb_inputValues.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_inputValues, "gb_inputValues");
            this.gb_inputValues.Name = "gb_inputValues";
            this.tableLayoutPanel1.SetRowSpan(this.gb_inputValues, 2);
            this.gb_inputValues.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_sphereToolD, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.FlatStyle = FlatStyle.System;
            this.label20.Name = "label20";
            // 
            // tb_sphereToolD
            // 
            resources.ApplyResources(this.tb_sphereToolD, "tb_sphereToolD");
            ((Control)this.tb_sphereToolD).Name = "tb_sphereToolD";
            this.tb_sphereToolD.PCDText = "";
            this.tb_sphereToolD.ReadOnly = false;
            this.tb_sphereToolD.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_sphereToolD.ValueType = eTextType.ePositive;
            this.tb_sphereToolD.WarningStarVisibility = true;
            this.tb_sphereToolD.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // TeachInSphereForWrist
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TeachInSphereForWrist";
            this.PartCoord = new double[3];
            this.RotatedWko = new double[3];
            this.Load += new EventHandler(this.TeachInSphereForWrist_Load);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((ISupportInitialize)this.pb_grapicHelp).EndInit();
            ((ISupportInitialize)this.pb_Image).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_inputValues.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
