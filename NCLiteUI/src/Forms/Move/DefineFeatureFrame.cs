/*
 * Edits a feature frame: a zero point (X/Y/Z), a choice between two origin types shown as radio
 * buttons, a safe point, and up to three rotation angles A/B/C. The constructor hides every angle
 * row, and EnableAxes then shows the rows for the machine's axes and sets the flags that the
 * WristAngles and RotTableAngles properties check. Callers read and write values through
 * properties that format or parse the PCDStarTextBox text with globalManager and Global. Every
 * text change in the nine value boxes runs ValidateInputs, which stores its result in
 * m_bIsInputFieldsReady and sends a message unless NeedUpdateUI is false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GlobalResource;
using HelperLib.Constant;
using Kinematics;
using KeyBoard;
using NCLiteUI.Forms.CustomControl;
using UserControlLibrary;
using Utilities;

namespace NCLiteUI.Forms.Move
{
    public class DefineFeatureFrame : Feature
    {
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label8;
        private Label label6;
        private Label label1;
        protected GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label labelA;
        private Label labelB;
        private Label labelC;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label2;
        private Label label3;
        private Label label4;
        private RadioButton rb_TransPtFeatureFrame;
        private RadioButton rb_TransPtRotate;
        private Label label5;
        private TextBox tb_measedAxes;
        private TableLayoutPanel tableLayoutPanel6;
        private Panel panel_forCounter;
        private CommentControl commentControl1;
        private PCDStarTextBox tb_pos_x;
        private PCDStarTextBox tb_pos_y;
        private PCDStarTextBox tb_pos_z;
        private PCDStarTextBox tb_safePos_x;
        private PCDStarTextBox tb_safePos_y;
        private PCDStarTextBox tb_safePos_z;
        private PCDStarTextBox tb_angleA;
        private PCDStarTextBox tb_angleB;
        private PCDStarTextBox tb_angleC;

        /// <summary>
        /// Called with no arguments from the CheckedChanged handler shared by both radio buttons.
        /// Switching the selection normally changes both buttons, so one user switch can call it
        /// twice.
        /// </summary>
        public ancestorForm.Invokingdelegate _eFeatureFrameTypeChanged = null;
        /// <summary>
        /// Index 0, 1 and 2 stand for axes A, B and C. EnableAxes sets an entry to true for a wrist
        /// axis, and WristAngles reads or writes only the flagged slots. Nothing in this class sets
        /// an entry back to false.
        /// </summary>
        private bool[] m_wristEnableArray = new bool[3];
        /// <summary>
        /// Same indexing as m_wristEnableArray, but EnableAxes sets these entries for rotary axes,
        /// and RotTableAngles checks them.
        /// </summary>
        private bool[] m_rotTableEnableArray = new bool[3];
        private IContainer components = null;

        /// <summary>
        /// The designer controls must exist before InitialResourceString sets their captions.
        /// m_counterView is set before AddCounter runs, and DisableAllAngles runs last so that the
        /// designer's angle rows are removed until EnableAxes is called.
        /// </summary>
        public DefineFeatureFrame()
        {
            InitializeComponent();
            InitialResourceString();
            this.SetTopLevel(false);
            m_counterView = eView.eProbe;
            AddCounter(panel_forCounter);
            DisableAllAngles();
        }

        /// <summary>
        /// Runs after InitializeComponent, so these StringRes captions replace the captions loaded
        /// from the form's resources. label5 gets a trailing colon.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.groupBox3.Text = StringRes.PCD_SAFE_POINT;
            this.groupBox1.Text = StringRes.PCD_ZERO_POINT;
            this.rb_TransPtFeatureFrame.Text = StringRes.PCD_OPTION_DFF_PART;
            this.rb_TransPtRotate.Text = StringRes.PCD_OPTION_DFF_ROTATED_WKO;
            this.label5.Text = StringRes.PCD_NUMBER_AXES_LEARNED + ":";
            this.groupBox2.Text = StringRes.PCD_ROTATION;
        }

        /// <summary>
        /// Making the boxes read-only also excludes them from the angle checks in
        /// ValidateSafePointAnglePositionInputs. Clearing tableLayoutPanel3 removes labelA to
        /// labelC and their boxes from the layout. EnableAxes adds back only the rows it needs.
        /// </summary>
        private void DisableAllAngles()
        {
            SetReadOnly(tb_angleA, true);
            SetReadOnly(tb_angleB, true);
            SetReadOnly(tb_angleC, true);
            tableLayoutPanel3.Controls.Clear();
        }

        public void EnableCoordType(bool bEnabled)
        {
            rb_TransPtFeatureFrame.Enabled = bEnabled;
            rb_TransPtRotate.Enabled = bEnabled;
        }

        /// <summary>
        /// Places the counter in panel_forCounter again, with the same call the constructor uses.
        /// </summary>
        public override void CheckCounterExist()
        {
            AddCounter(panel_forCounter);
        }

        /// <summary>
        /// The style is replaced, not combined with the base style. Size and position come from the
        /// shared sub-form values in Global, and the window's parent is Global.FeatureHandle. These
        /// values apply each time the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style = 0x44000000;
                createParams.Height = Global.SubFormHeight;
                createParams.Width = Global.SubFormWidth;
                createParams.X = Global.SubFormLocation.X;
                createParams.Y = Global.SubFormLocation.Y;
                createParams.Parent = Global.FeatureHandle;
                return createParams;
            }
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["FEATUREFRAME"];
        }

        /// <summary>
        /// Sets the radio captions again at load, then puts focus on the zero point X box.
        /// </summary>
        private void DefineFeatureFrame_Load(object sender, EventArgs e)
        {
            this.rb_TransPtFeatureFrame.Text = StringRes.PCD_OPTION_DFF_PART;
            this.rb_TransPtRotate.Text = StringRes.PCD_OPTION_DFF_ROTATED_WKO;
            SetDefaultFocus();
        }

        public override void SetDefaultFocus()
        {
            this.tb_pos_x.Focus();
        }

        public override void LogScreen()
        {
            base.LogScreen();
        }

        /// <summary>
        /// Empty text reads as 0. Otherwise the text is converted with Global.ConvertToInt. The
        /// setter writes the integer as text through textControl.
        /// </summary>
        public int DegreeOfFreedom
        {
            get
            {
                if (!string.IsNullOrEmpty(tb_measedAxes.Text)) return Global.ConvertToInt(tb_measedAxes.Text);
                else return 0;
            }
            set { textControl(tb_measedAxes, value.ToString()); }
        }

        /// <summary>
        /// The getter parses each box's PCDText and then passes the number through FormatValue as a
        /// position. The setter writes the formatted text of value[0], value[1] and value[2], so
        /// the array needs at least three elements.
        /// </summary>
        public double[] TranslatePoint
        {
            get
            {
                double[] rtnArray = new double[3];
                rtnArray[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_pos_x.PCDText), ConvertType.ePosition);
                rtnArray[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_pos_y.PCDText), ConvertType.ePosition);
                rtnArray[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_pos_z.PCDText), ConvertType.ePosition);
                return rtnArray;
            }
            set
            {
                textControl(tb_pos_x, globalManager.FormatValue(value[0], false, ConvertType.ePosition));
                textControl(tb_pos_y, globalManager.FormatValue(value[1], false, ConvertType.ePosition));
                textControl(tb_pos_z, globalManager.FormatValue(value[2], false, ConvertType.ePosition));
            }
        }
        /// <summary>
        /// Write-only. A null or empty entry leaves its box as it was, so {"5", null, ""} changes
        /// only X. The array still needs three elements.
        /// </summary>
        public string[] TranslatePointText
        {
            set
            {
                if (!string.IsNullOrEmpty(value[0])) textControl(tb_pos_x, value[0]);
                if (!string.IsNullOrEmpty(value[1])) textControl(tb_pos_y, value[1]);
                if (!string.IsNullOrEmpty(value[2])) textControl(tb_pos_z, value[2]);
            }
        }
        /// <summary>
        /// Works like TranslatePoint, but on the three safe point boxes.
        /// </summary>
        public double[] SafePoint
        {
            get
            {
                double[] rtnArray = new double[3];
                rtnArray[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_x.PCDText), ConvertType.ePosition);
                rtnArray[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_y.PCDText), ConvertType.ePosition);
                rtnArray[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_z.PCDText), ConvertType.ePosition);
                return rtnArray;
            }
            set
            {
                textControl(tb_safePos_x, globalManager.FormatValue(value[0], false, ConvertType.ePosition));
                textControl(tb_safePos_y, globalManager.FormatValue(value[1], false, ConvertType.ePosition));
                textControl(tb_safePos_z, globalManager.FormatValue(value[2], false, ConvertType.ePosition));
            }
        }

        /// <summary>
        /// Any state in which rb_TransPtFeatureFrame is not checked reads as eWKO, including when
        /// neither button is checked. The setter checks rb_TransPtRotate for every value other than
        /// ePart.
        /// </summary>
        public FeatureFrameOriginType FeatureFrameType
        {
            get
            {
                FeatureFrameOriginType type = FeatureFrameOriginType.ePart;
                if (!this.rb_TransPtFeatureFrame.Checked) type = FeatureFrameOriginType.eWKO;
                return type;
            }
            set
            {
                if (value == FeatureFrameOriginType.ePart) rb_TransPtFeatureFrame.Checked = true;
                else rb_TransPtRotate.Checked = true;
            }
        }

        /// <summary>
        /// A slot whose wrist flag is not set reads as 0, and the setter leaves that slot's text
        /// unchanged. Angles are not passed through position formatting. Text is written with
        /// FormatAngleValue(value, true).
        /// </summary>
        public double[] WristAngles
        {
            get
            {
                double[] rtnArray = new double[3];
                if (m_wristEnableArray[0]) rtnArray[0] = Global.ConvertToDouble(tb_angleA.PCDText);
                if (m_wristEnableArray[1]) rtnArray[1] = Global.ConvertToDouble(tb_angleB.PCDText);
                if (m_wristEnableArray[2]) rtnArray[2] = Global.ConvertToDouble(tb_angleC.PCDText);
                return rtnArray;
            }
            set
            {
                if (m_wristEnableArray[0]) textControl(tb_angleA, globalManager.FormatAngleValue(value[0], true));
                if (m_wristEnableArray[1]) textControl(tb_angleB, globalManager.FormatAngleValue(value[1], true));
                if (m_wristEnableArray[2]) textControl(tb_angleC, globalManager.FormatAngleValue(value[2], true));
            }
        }

        /// <summary>
        /// Uses the same three angle boxes as WristAngles, but checks m_rotTableEnableArray. A box
        /// serves whichever property flagged its slot.
        /// </summary>
        public double[] RotTableAngles
        {
            get
            {
                double[] rtnArray = new double[3];
                if (m_rotTableEnableArray[0])
                    rtnArray[0] = Global.ConvertToDouble(this.tb_angleA.PCDText);
                if (m_rotTableEnableArray[1])
                    rtnArray[1] = Global.ConvertToDouble(this.tb_angleB.PCDText);
                if (m_rotTableEnableArray[2])
                    rtnArray[2] = Global.ConvertToDouble(this.tb_angleC.PCDText);
                return rtnArray;
            }
            set
            {
                if (m_rotTableEnableArray[0])
                    textControl(this.tb_angleA, globalManager.FormatAngleValue(value[0], true));
                if (m_rotTableEnableArray[1])
                    textControl(this.tb_angleB, globalManager.FormatAngleValue(value[1], true));
                if (m_rotTableEnableArray[2])
                    textControl(this.tb_angleC, globalManager.FormatAngleValue(value[2], true));
            }
        }

        /// <summary>
        /// The first pass counts enabled axes that are not positioners and sets RowCount to that
        /// count. The second pass gives each A, B or C axis the next row and makes its box
        /// editable. Example: A as an enabled wrist axis, B as a positioner and C as an enabled
        /// rotary axis give RowCount 2. A goes to row 0 and C to row 1. The wrist flag is set at
        /// index 0 and the rotary flag at index 2, and B stays read-only and hidden. An enabled
        /// axis mapped to none of A, B or C is counted but gets no row.
        /// </summary>
        public void EnableAxes(AxisDef[] axesList)
        {
            int iCounter = 0;
            foreach (AxisDef axisDef in axesList)
            {
                if (!axisDef.AxisEnabled || axisDef.KinematicsType == AxisType.ePositioner) continue;
                iCounter++;
            }
            this.tableLayoutPanel3.RowCount = iCounter;
            int id = 0;
            foreach (AxisDef axisDef in axesList)
            {
                if (!axisDef.AxisEnabled || axisDef.KinematicsType == AxisType.ePositioner) continue;

                bool bIsWrist = (axisDef.KinematicsType == AxisType.eWrist);
                bool bIsRotTable = (axisDef.KinematicsType == AxisType.eRotary);

                if (axisDef.MaptoNCGAxisID == MachineAxesEnum.A)
                {
                    if (bIsWrist)
                        m_wristEnableArray[0] = true;
                    if (bIsRotTable)
                        m_rotTableEnableArray[0] = true;
                    SetReadOnly(tb_angleA, false);
                    tableLayoutPanel3.Controls.Add(labelA, 0, id);
                    tableLayoutPanel3.Controls.Add(tb_angleA, 1, id);
                    id++;
                }
                else if (axisDef.MaptoNCGAxisID == MachineAxesEnum.B)
                {
                    if (bIsWrist)
                        m_wristEnableArray[1] = true;
                    if (bIsRotTable)
                        m_rotTableEnableArray[1] = true;
                    SetReadOnly(tb_angleB, false);
                    tableLayoutPanel3.Controls.Add(labelB, 0, id);
                    tableLayoutPanel3.Controls.Add(tb_angleB, 1, id);
                    id++;
                }
                else if (axisDef.MaptoNCGAxisID == MachineAxesEnum.C)
                {
                    if (bIsWrist)
                        m_wristEnableArray[2] = true;
                    if (bIsRotTable)
                        m_rotTableEnableArray[2] = true;
                    SetReadOnly(tb_angleC, false);
                    tableLayoutPanel3.Controls.Add(labelC, 0, id);
                    tableLayoutPanel3.Controls.Add(tb_angleC, 1, id);
                    id++;
                }
            }
        }

        /// <summary>
        /// Turning NeedUpdateUI off stops each removeText from running ValidateInputs and sending a
        /// message. It is turned back on at the end. The radio selection and tb_measedAxes are not
        /// cleared.
        /// </summary>
        public override void ClearAllInput()
        {
            NeedUpdateUI = false;
            removeText(tb_safePos_x);
            removeText(tb_safePos_y);
            removeText(tb_safePos_z);
            removeText(tb_pos_x);
            removeText(tb_pos_y);
            removeText(tb_pos_z);
            removeText(tb_angleA);
            removeText(tb_angleB);
            removeText(tb_angleC);
            NeedUpdateUI = true;
        }

        /// <summary>
        /// Starts from ValidateCommons. It then requires all three safe point boxes to pass, and
        /// each angle box to be read-only or pass. Zero point boxes are not checked here. From
        /// another thread, the check runs on the UI thread through Invoke, which waits for the
        /// delegate to finish, so bValid is updated before it is stored. The result overwrites
        /// m_bIsInputFieldsReady. With bMsgRequired, FireMsgtoUI receives the result whether or not
        /// it is valid.
        /// </summary>
        public bool ValidateSafePointAnglePositionInputs(bool bMsgRequired)
        {
            bool bValid = ValidateCommons();
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate()
                {
                    if ((tb_safePos_x.ValueOkay && tb_safePos_y.ValueOkay && tb_safePos_z.ValueOkay) &&
                        (tb_angleA.ReadOnly || tb_angleA.ValueOkay) && (tb_angleB.ReadOnly || tb_angleB.ValueOkay) && (tb_angleC.ReadOnly || tb_angleC.ValueOkay)) { }
                    else { bValid = false; }
                });
            }
            else
            {
                if ((tb_safePos_x.ValueOkay && tb_safePos_y.ValueOkay && tb_safePos_z.ValueOkay) &&
                    (tb_angleA.ReadOnly || tb_angleA.ValueOkay) && (tb_angleB.ReadOnly || tb_angleB.ValueOkay) && (tb_angleC.ReadOnly || tb_angleC.ValueOkay)) { }
                else { bValid = false; }
            }
            this.m_bIsInputFieldsReady = bValid;
            if (bMsgRequired) FireMsgtoUI(bValid, StringRes.MSG_INPUT_VALUE_REQUIRED);
            return bValid;
        }
        /// <summary>
        /// Checks only the zero point boxes on top of ValidateCommons, even though edits to the
        /// safe point and angle boxes also run this method through PCDTextChanged. Threading and
        /// the stored result work as in ValidateSafePointAnglePositionInputs.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bValid = ValidateCommons();
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate()
                {
                    if (tb_pos_x.ValueOkay && tb_pos_y.ValueOkay && tb_pos_z.ValueOkay) { }
                    else { bValid = false; }
                });
            }
            else
            {
                if (tb_pos_x.ValueOkay && tb_pos_y.ValueOkay && tb_pos_z.ValueOkay) { }
                else { bValid = false; }
            }
            this.m_bIsInputFieldsReady = bValid;
            if (bMsgRequired) FireMsgtoUI(bValid, StringRes.MSG_INPUT_VALUE_REQUIRED);
            return bValid;
        }

        /// <summary>
        /// Runs the same validation without sending a message, but it still updates
        /// m_bIsInputFieldsReady.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        /// <summary>
        /// InitializeComponent attaches this handler to all nine PCDStarTextBoxes.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// When canRemove is true, the zero point boxes and radio buttons follow bEnabled. When it
        /// is false, they take the opposite. Example: bEnabled true and canRemove false disables
        /// the zero point, enables the safe point and focuses safe X. The angle boxes are disabled
        /// in every case.
        /// </summary>
        public void EnableEditControls(bool bEnabled, bool canRemove)
        {
            enableControl(tb_pos_x, canRemove ? bEnabled : !bEnabled);
            enableControl(tb_pos_y, canRemove ? bEnabled : !bEnabled);
            enableControl(tb_pos_z, canRemove ? bEnabled : !bEnabled);
            enableControl(rb_TransPtFeatureFrame, canRemove ? bEnabled : !bEnabled);
            enableControl(rb_TransPtRotate, canRemove ? bEnabled : !bEnabled);
            enableControl(tb_safePos_x, bEnabled);
            enableControl(tb_safePos_y, bEnabled);
            enableControl(tb_safePos_z, bEnabled);
            enableControl(tb_angleA, false);
            enableControl(tb_angleB, false);
            enableControl(tb_angleC, false);
            if (bEnabled) setfocusControl(tb_safePos_x);
            else setfocusControl(tb_pos_x);
        }

        /// <summary>
        /// Only the zero point and safe point boxes count. Angle text and tb_measedAxes are
        /// ignored.
        /// </summary>
        public bool TestAnyInput()
        {
            bool bRtn = false;
            if (!string.IsNullOrEmpty(tb_pos_x.PCDText) || !string.IsNullOrEmpty(tb_pos_y.PCDText) || !string.IsNullOrEmpty(tb_pos_z.PCDText))
                bRtn = true;
            else if (!string.IsNullOrEmpty(tb_safePos_x.PCDText) || !string.IsNullOrEmpty(tb_safePos_y.PCDText) || !string.IsNullOrEmpty(tb_safePos_z.PCDText))
                bRtn = true;
            return bRtn;
        }

        /// <summary>
        /// Both radio buttons' CheckedChanged events come here.
        /// </summary>
        private void rb_TransPtFeatureFrame_CheckedChanged(object sender, EventArgs e)
        {
            if (_eFeatureFrameTypeChanged != null) _eFeatureFrameTypeChanged();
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
        /// Layout, captions and sizes come from the form's resources through
        /// ComponentResourceManager. This method also connects the events the class relies on: the
        /// nine value boxes to PCDTextChanged, both radio buttons to one handler, and Load. The
        /// angle rows added here are later removed by DisableAllAngles.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefineFeatureFrame));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_pos_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rb_TransPtRotate = new System.Windows.Forms.RadioButton();
            this.rb_TransPtFeatureFrame = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_measedAxes = new System.Windows.Forms.TextBox();
            this.tb_pos_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_pos_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelA = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelC = new System.Windows.Forms.Label();
            this.tb_angleA = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_angleB = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_angleC = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_safePos_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_safePos_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_safePos_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel6.SetRowSpan(this.groupBox1, 11);
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_pos_x, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.rb_TransPtRotate, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.rb_TransPtFeatureFrame, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.tb_measedAxes, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.tb_pos_y, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_pos_z, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // tb_pos_x
            // 
            resources.ApplyResources(this.tb_pos_x, "tb_pos_x");
            this.tb_pos_x.Name = "tb_pos_x";
            this.tb_pos_x.PCDText = "";
            this.tb_pos_x.ReadOnly = false;
            this.tb_pos_x.TextEntryMode = KeyBoard.EntryMode.BigNumPad;
            this.tb_pos_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_pos_x.WarningStarVisibility = true;
            this.tb_pos_x.TextChangedEvent += PCDTextChanged;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // rb_TransPtRotate
            // 
            resources.ApplyResources(this.rb_TransPtRotate, "rb_TransPtRotate");
            this.tableLayoutPanel2.SetColumnSpan(this.rb_TransPtRotate, 2);
            this.rb_TransPtRotate.Name = "rb_TransPtRotate";
            this.rb_TransPtRotate.TabStop = true;
            this.rb_TransPtRotate.UseVisualStyleBackColor = true;
            this.rb_TransPtRotate.CheckedChanged += new System.EventHandler(this.rb_TransPtFeatureFrame_CheckedChanged);
            // 
            // rb_TransPtFeatureFrame
            // 
            resources.ApplyResources(this.rb_TransPtFeatureFrame, "rb_TransPtFeatureFrame");
            this.tableLayoutPanel2.SetColumnSpan(this.rb_TransPtFeatureFrame, 2);
            this.rb_TransPtFeatureFrame.Name = "rb_TransPtFeatureFrame";
            this.rb_TransPtFeatureFrame.TabStop = true;
            this.rb_TransPtFeatureFrame.UseVisualStyleBackColor = true;
            this.rb_TransPtFeatureFrame.CheckedChanged += new System.EventHandler(this.rb_TransPtFeatureFrame_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tb_measedAxes
            // 
            resources.ApplyResources(this.tb_measedAxes, "tb_measedAxes");
            this.tb_measedAxes.Name = "tb_measedAxes";
            this.tb_measedAxes.TabStop = false;
            // 
            // tb_pos_y
            // 
            resources.ApplyResources(this.tb_pos_y, "tb_pos_y");
            this.tb_pos_y.Name = "tb_pos_y";
            this.tb_pos_y.PCDText = "";
            this.tb_pos_y.ReadOnly = false;
            this.tb_pos_y.TextEntryMode = KeyBoard.EntryMode.BigNumPad;
            this.tb_pos_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_pos_y.WarningStarVisibility = true;
            this.tb_pos_y.TextChangedEvent += PCDTextChanged;
            // 
            // tb_pos_z
            // 
            resources.ApplyResources(this.tb_pos_z, "tb_pos_z");
            this.tb_pos_z.Name = "tb_pos_z";
            this.tb_pos_z.PCDText = "";
            this.tb_pos_z.ReadOnly = false;
            this.tb_pos_z.TextEntryMode = KeyBoard.EntryMode.BigNumPad;
            this.tb_pos_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_pos_z.WarningStarVisibility = true;
            this.tb_pos_z.TextChangedEvent += PCDTextChanged;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel6.SetRowSpan(this.groupBox2, 6);
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelA, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelB, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelC, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tb_angleA, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_angleB, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_angleC, 1, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelA
            // 
            resources.ApplyResources(this.labelA, "labelA");
            this.labelA.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelA.Name = "labelA";
            // 
            // labelB
            // 
            resources.ApplyResources(this.labelB, "labelB");
            this.labelB.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelB.Name = "labelB";
            // 
            // labelC
            // 
            resources.ApplyResources(this.labelC, "labelC");
            this.labelC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelC.Name = "labelC";
            // 
            // tb_angleA
            // 
            resources.ApplyResources(this.tb_angleA, "tb_angleA");
            this.tb_angleA.Name = "tb_angleA";
            this.tb_angleA.PCDText = "";
            this.tb_angleA.ReadOnly = false;
            this.tb_angleA.TabStop = false;
            this.tb_angleA.TextEntryMode = KeyBoard.EntryMode.BigNumPad;
            this.tb_angleA.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_angleA.WarningStarVisibility = false;
            this.tb_angleA.TextChangedEvent += PCDTextChanged;
            // 
            // tb_angleB
            // 
            resources.ApplyResources(this.tb_angleB, "tb_angleB");
            this.tb_angleB.Name = "tb_angleB";
            this.tb_angleB.PCDText = "";
            this.tb_angleB.ReadOnly = false;
            this.tb_angleB.TabStop = false;
            this.tb_angleB.TextEntryMode = KeyBoard.EntryMode.BigNumPad;
            this.tb_angleB.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_angleB.WarningStarVisibility = false;
            this.tb_angleB.TextChangedEvent += PCDTextChanged;
            // 
            // tb_angleC
            // 
            resources.ApplyResources(this.tb_angleC, "tb_angleC");
            this.tb_angleC.Name = "tb_angleC";
            this.tb_angleC.PCDText = "";
            this.tb_angleC.ReadOnly = false;
            this.tb_angleC.TabStop = false;
            this.tb_angleC.TextEntryMode = KeyBoard.EntryMode.BigNumPad;
            this.tb_angleC.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_angleC.WarningStarVisibility = false;
            this.tb_angleC.TextChangedEvent += PCDTextChanged;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.tableLayoutPanel6.SetRowSpan(this.groupBox3, 6);
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_safePos_x, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_safePos_y, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_safePos_z, 1, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // tb_safePos_x
            // 
            resources.ApplyResources(this.tb_safePos_x, "tb_safePos_x");
            this.tb_safePos_x.Name = "tb_safePos_x";
            this.tb_safePos_x.PCDText = "";
            this.tb_safePos_x.ReadOnly = false;
            this.tb_safePos_x.TextEntryMode = KeyBoard.EntryMode.BigNumPad;
            this.tb_safePos_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_safePos_x.WarningStarVisibility = true;
            this.tb_safePos_x.TextChangedEvent += PCDTextChanged;
            // 
            // tb_safePos_y
            // 
            resources.ApplyResources(this.tb_safePos_y, "tb_safePos_y");
            this.tb_safePos_y.Name = "tb_safePos_y";
            this.tb_safePos_y.PCDText = "";
            this.tb_safePos_y.ReadOnly = false;
            this.tb_safePos_y.TextEntryMode = KeyBoard.EntryMode.BigNumPad;
            this.tb_safePos_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_safePos_y.WarningStarVisibility = true;
            this.tb_safePos_y.TextChangedEvent += PCDTextChanged;
            // 
            // tb_safePos_z
            // 
            resources.ApplyResources(this.tb_safePos_z, "tb_safePos_z");
            this.tb_safePos_z.Name = "tb_safePos_z";
            this.tb_safePos_z.PCDText = "";
            this.tb_safePos_z.ReadOnly = false;
            this.tb_safePos_z.TextEntryMode = KeyBoard.EntryMode.BigNumPad;
            this.tb_safePos_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_safePos_z.WarningStarVisibility = true;
            this.tb_safePos_z.TextChangedEvent += PCDTextChanged;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.groupBox3, 0, 7);
            this.tableLayoutPanel6.Controls.Add(this.groupBox2, 1, 10);
            this.tableLayoutPanel6.Controls.Add(this.commentControl1, 0, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel6.SetRowSpan(this.panel_forCounter, 7);
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel6.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.TypeKeyPad;
            // 
            // DefineFeatureFrame
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel6);
            this.Name = "DefineFeatureFrame";
            this.Load += new System.EventHandler(this.DefineFeatureFrame_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the comment control that InitializeComponent places at the bottom of
        /// tableLayoutPanel6.
        /// </summary>
        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }
    }
}
