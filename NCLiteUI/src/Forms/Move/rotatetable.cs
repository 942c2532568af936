/*
 * Builds a child window that collects a safe point (X, Y, Z) and up to three rotation angles (A,
 * B, C) for a move feature, then checks those fields and reports whether they are ready. The
 * constructor removes every angle row, and EnableAxes then adds back one row for each matching
 * axis in the machine's axis list. The m_axesEnable flags that EnableAxes sets decide which angle
 * boxes validation, clearing and enabling will touch. Edits flow from TextBoxs_TextChanged to
 * ValidateInputs, then ValidateInputWork, and end in a message to the UI. Rotate_Head reuses the
 * whole form but takes angle rows from kinematics-type axes instead of rotary ones.
 */
using Kinematics;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using Utilities;
namespace NCLiteUI.Forms.Move
{
    public class RotateTable : Feature
    {
        /// <summary>
        /// Designer-created controls, kept protected so Rotate_Head can reach the panels, the
        /// rotation group and the angle rows.
        /// </summary>
        protected TableLayoutPanel tableLayoutPanel1;
        protected Panel panelCounter;
        protected GroupBox groupBox3;
        protected TableLayoutPanel tableLayoutPanel4;
        protected TextBox tb_safePos_z;
        protected Label label2;
        protected TextBox tb_safePos_y;
        protected Label label3;
        protected TextBox tb_safePos_x;
        protected Label label4;
        protected Label lbl_warningSZ;
        protected Label lbl_warningSY;
        protected Label lbl_warningSX;
        protected GroupBox groupBox1;
        protected CheckBox chk_UseValuesInControl;
        protected GroupBox gb_Rotation;
        protected TableLayoutPanel tableLayoutPanel3;
        protected TextBox tb_angleC;
        protected Label labelA;
        protected TextBox tb_angleB;
        protected Label labelB;
        protected TextBox tb_angleA;
        protected Label labelC;
        protected Label lbl_warningC;
        protected Label lbl_warningB;
        protected Label lbl_warningA;
        protected CommentControl commentControl1;

        #region Properties
        /// <summary>
        /// Get or Set Parameter Get Method
        /// </summary>
        protected override Utilities.eParameterGetMethod ParameterGetMethod
        {
            get
            {
                // The starting value is always overwritten below, so only the checkbox state
                // decides the method.
                eParameterGetMethod getMethod = eParameterGetMethod.eCollectCommandandMotionData;
                if (chk_UseValuesInControl.Checked)
                    getMethod = eParameterGetMethod.eUseValuesShowinOnScreen;
                else
                    getMethod = eParameterGetMethod.eCollectCommandandMotionData;
                return getMethod;
            }
            set
            {
                // Only eUseValuesShowinOnScreen checks the box; any other value unchecks it.
                chk_UseValuesInControl.Checked = (value == eParameterGetMethod.eUseValuesShowinOnScreen) ? true : false;
            }
        }

        /// <summary>
        /// Set/Get safety point coordinates
        /// </summary>
        public double[] SafePoint
        {
            get
            {
                var xyz = new double[3];
                // Each box's text is parsed and then passed through FormatValue as an absolute
                // value, so callers get the formatted number rather than the raw text; indexes 0,
                // 1, 2 hold X, Y, Z.
                xyz[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_x.Text), ConvertType.eAbsolute);
                xyz[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_y.Text), ConvertType.eAbsolute);
                xyz[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_z.Text), ConvertType.eAbsolute);

                return xyz;
            }
            set
            {
                // The array must have at least three elements, or indexing throws.
                textControl(tb_safePos_x, globalManager.FormatValue(value[0], false, ConvertType.eAbsolute));
                textControl(tb_safePos_y, globalManager.FormatValue(value[1], false, ConvertType.eAbsolute));
                textControl(tb_safePos_z, globalManager.FormatValue(value[2], false, ConvertType.eAbsolute));
            }
        }

        /// <summary>
        /// Get or set rotation angles
        /// </summary>
        public double[] RotAngles
        {
            get
            {
                var xyz = new double[3];
                // Unlike SafePoint, angles are returned as parsed with no formatting, in A, B, C
                // order, and boxes for axes that are not enabled are still read.
                xyz[0] = Global.ConvertToDouble(tb_angleA.Text);
                xyz[1] = Global.ConvertToDouble(tb_angleB.Text);
                xyz[2] = Global.ConvertToDouble(tb_angleC.Text);

                return xyz;
            }
            set
            {
                // Needs an array of at least three elements; every angle box is written, even ones
                // EnableAxes did not add to the table.
                textControl(tb_angleA, globalManager.FormatAngleValue(value[0],true));
                textControl(tb_angleB, globalManager.FormatAngleValue(value[1],true));
                textControl(tb_angleC, globalManager.FormatAngleValue(value[2],true));
            }
        }

        /// <summary>
        /// Returns the m_axesEnable array itself, not a copy, so a caller writing to it changes
        /// what validation, clearing and enabling act on.
        /// </summary>
        public bool[] RotAxesEnable
        {
            get
            {
                return m_axesEnable;
            }
        }

        #endregion

        //Check if A,B and C axis are enable
        protected bool[] m_axesEnable = new bool[3];
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public RotateTable() : base()
        {
            // Controls must exist before the resource strings, the counter and the angle-row
            // removal below can use them.
            InitializeComponent();

            // Initial Resource String
            InitialResourceString();

            this.SetTopLevel(false);

            // Places the shared counter inside panelCounter; CheckCounterExist repeats this if it
            // is needed again.
            AddCounter(panelCounter);

            // Remove angle controls until axes are enabled
            DisableAllAngles();
        }
        #endregion
        #region Internal Methods
        /// <summary>
        /// Initialize Resource String.
        /// </summary>
        protected override void InitialResourceString()
        {
            groupBox3.Text = GlobalResource.StringRes.PCD_SAFE_POINT;

            gb_Rotation.Text = GlobalResource.StringRes.PCD_MSG_POSITION;
            chk_UseValuesInControl.Text = GlobalResource.StringRes.PCD_LEARN_USING_VALUES_ON_SCREEN;
        }

        private void DisableAllAngles()
        {
            // The nine angle-row controls are only detached, not disposed; the fields still hold
            // them so EnableAxes can add them back.
            tableLayoutPanel3.Controls.Clear();
        }

        public override void CheckCounterExist()
        {
            AddCounter(panelCounter);
        }
        #endregion
        #region Subclass override methods
        /// <summary>
        /// Modify window's create parameters to display this window when parent form activates
        /// Subclass override methods
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Assigns the style outright rather than OR-ing it in, so any style bits set by
                // base.CreateParams are dropped.
                cp.Style = 0x40000000 | 0x04000000;
                // Size, position and parent handle all come from Global, so the window is created
                // inside the feature host's area.
                cp.Height = Global.get_SubFormHeight();
                cp.Width = Global.get_SubFormWidth();
                cp.X = Global.get_SubFormLocation().X;
                cp.Y = Global.get_SubFormLocation().Y;
                cp.Parent = Global.get_FeatureHandle();
                return cp;
            }
        }

        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }

        public override Image getIconImage()
        {
            return Global.get_LogoImageList().Images["ROTARY_TABLE"];
        }

        /// <summary>
        /// Subclass override methods
        /// </summary>
        public override void SetDefaultFocus()
        {
            tb_safePos_x.Focus();
        }

        /// <summary>
        /// Subclass override methods
        /// </summary>
        public override bool IsFeature()
        {
            return true;
        }

        /// <summary>
        /// Subclass override methods
        /// </summary>
        /// <returns>True if input fields are ready</returns>
        public override bool CheckNominalAvailable()
        {
            // Runs full validation with a message, so asking for availability also updates the
            // warning labels.
            return ValidateInputs(true);
        }

        /// <summary>
        /// Left empty, so the text handlers' calls to it do nothing here; ValidateInputWork sets
        /// the warnings instead.
        /// </summary>
        protected override void ChangeWarningStatus(TextBox ob)
        {
        }
        /// <summary>
        /// Support logging screen
        /// </summary>
        public override void LogScreen()
        {
            base.LogScreen();
        }
        private bool ValidateInputWork()
        {
            var resullt = ValidateCommons();

            // When MeasureFeature is false the fields are checked at once; when it is true they
            // are checked only after learning completes.
            var learnReady = !MeasureFeature || m_bLearnCompleted;

            // The || chain stops at the first failing field, so later warning labels keep their
            // earlier Visible state; for example, if X is empty, SX is shown and the SY through C
            // labels are left as they were. Angle fields count only when their axis is enabled.
            bool hasWarning = (lbl_warningSX.Visible = (learnReady && !IsDoubleValid(tb_safePos_x.Text)))
                || (lbl_warningSY.Visible = (learnReady && !IsDoubleValid(tb_safePos_y.Text)))
                || (lbl_warningSZ.Visible = (learnReady && !IsDoubleValid(tb_safePos_z.Text)))
                || (lbl_warningA.Visible = (m_axesEnable[0] && learnReady && !IsDoubleValid(tb_angleA.Text)))
                || (lbl_warningB.Visible = (m_axesEnable[1] && learnReady && !IsDoubleValid(tb_angleB.Text)))
                || (lbl_warningC.Visible = (m_axesEnable[2] && learnReady && !IsDoubleValid(tb_angleC.Text)));

            // A field warning can only force false; it never turns a failed ValidateCommons result
            // into true.
            if (hasWarning)
            {
                resullt = false;
            }

            return resullt;
        }
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bValid = false;

            if (this.InvokeRequired)
            {
                // Invoke runs on the UI thread and waits, so bValid is set before it is stored
                // below.
                this.Invoke(new MethodInvoker(() =>
                {
                    bValid = ValidateInputWork();
                }));
            }
            else
            {
                bValid = ValidateInputWork();
            }
            // The result is stored for the base class as well as returned.
            m_bIsInputFieldsReady = bValid;

            if (bMsgRequired)
                FireMsgtoUI(bValid, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return bValid;
        }

        private void TextBoxs_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxs_KeyPress(sender, e);
        }

        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            // When NeedUpdateUI is false, text changes skip formatting and validation entirely.
            if (NeedUpdateUI)
            {
                Global.TextBoxs_TextChanged(sender, e);
                ChangeWarningStatus(sender as TextBox);

                // Every edit revalidates all fields and sends the message, not just the changed
                // box.
                ValidateInputs(true);
            }
        }

        private void TextBoxs_LostFocus(object sender, EventArgs e)
        {
            Global.TextBoxs_LostFocus(sender, e);
            ChangeWarningStatus(sender as TextBox);
        }

        public override void ClearAllInput()
        {
            // Angle boxes are cleared only for enabled axes; the safe point boxes are always
            // cleared.
            if (m_axesEnable[0])
                ClearText(tb_angleA);
            if (m_axesEnable[1])
                ClearText(tb_angleB);
            if (m_axesEnable[2])
                ClearText(tb_angleC);
            ClearText(tb_safePos_x);
            ClearText(tb_safePos_y);
            ClearText(tb_safePos_z);
        }

        public override void EnableControls(bool bEnabled)
        {
            enableControl(tb_safePos_x, bEnabled);
            enableControl(tb_safePos_y, bEnabled);
            enableControl(tb_safePos_z, bEnabled);

            if (m_axesEnable[0])
                enableControl(tb_angleA, bEnabled);
            if (m_axesEnable[1])
                enableControl(tb_angleB, bEnabled);
            if (m_axesEnable[2])
                enableControl(tb_angleC, bEnabled);
        }

        /// <summary>
        /// Runs in two passes: the first counts every enabled axis whose type is not eNone to set
        /// the row count, and the second adds rows only for enabled rotary axes mapped to A, B or
        /// C. Columns are label 0, warning 1, text box 2. For example, three enabled kinematics
        /// axes plus a rotary A give RowCount 4 but one row at index 0. Flags are only set true,
        /// never reset.
        /// </summary>
        public virtual void EnableAxes(AxisDef[] axesList)
        {
            int i = 0;
            foreach (var item in axesList)
            {
                if (!item.AxisEnabled || item.KinematicsType == AxisType.eNone)
                    continue;
                else
                {
                    i++;//Count axes to add into keep same size
                }
            }
            tableLayoutPanel3.RowCount = i;
            i = 0;
            foreach (var tableitem in axesList)
            {
                if (!tableitem.AxisEnabled)
                    continue;
                else if (tableitem.KinematicsType == AxisType.eRotary)
                {
                    if (tableitem.MaptoNCGAxisID == MachineAxesEnum.Rot_A)
                    {
                        m_axesEnable[0] = true;
                        tableLayoutPanel3.Controls.Add(labelA, 0, i);
                        tableLayoutPanel3.Controls.Add(tb_angleA, 2, i);
                        tableLayoutPanel3.Controls.Add(lbl_warningA, 1, i);
                        i++;
                    }
                    else if (tableitem.MaptoNCGAxisID == MachineAxesEnum.Rot_B)
                    {
                        m_axesEnable[1] = true;
                        tableLayoutPanel3.Controls.Add(tb_angleB, 2, i);
                        tableLayoutPanel3.Controls.Add(labelB, 0, i);
                        tableLayoutPanel3.Controls.Add(lbl_warningB, 1, i);
                        i++;
                    }
                    else if (tableitem.MaptoNCGAxisID == MachineAxesEnum.Rot_C)
                    {
                        m_axesEnable[2] = true;
                        tableLayoutPanel3.Controls.Add(tb_angleC, 2, i);
                        tableLayoutPanel3.Controls.Add(labelC, 0, i);
                        tableLayoutPanel3.Controls.Add(lbl_warningC, 1, i);
                        i++;
                    }
                }
            }
            // Each angle row takes two rows of the outer table plus one more; for two axes that is
            // 2 * 2 + 1 = 5 rows.
            tableLayoutPanel1.SetRowSpan(gb_Rotation, i * 2 + 1); //2 might be changed row height
            
        }
        #endregion
        #region Events
        /// <summary>
        /// [Form event] Load event 
        /// </summary> 
        private void RotateTable_Load(object sender, EventArgs e)
        {
            // Base feature setup runs on Load, after the constructor has finished.
            InitialFeatureLoad();
        }

        /// <summary>
        /// Set Enable/Disable for chk_UseValuesInControl control
        /// </summary>
        /// <param name="bEnabled"></param>
        public override void EnableUseValueOnScreenControl(bool bEnabled)
        {
            // Marshals the change to the UI thread when called from another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    chk_UseValuesInControl.Enabled = bEnabled;
                }));
            }
            else
            {
                chk_UseValuesInControl.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// [GUI control event] CheckChanged event of 
        /// Measure option : Collect command and motion data / Use values shown on screen items.
        /// </summary>
        private void chk_UseValuesInControl_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards the checkbox change to the base class as the learn-with-screen-values
            // option.
            MeasureOptionChangedEvent(MeasureOptionControl.OptionType.eLearnUseValues);
        }
        #endregion

        #region (Do not Modify)Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Outer grid: counter at row 0 spanning 7 rows, safe point group at row 7 spanning 5,
        /// rotation group at column 5 row 0 spanning 6, comment at column 5 row 16 spanning 4,
        /// checkbox group at row 18 spanning 2. Angle boxes have TabStop false, and their rows are
        /// later cleared and rebuilt by the constructor and EnableAxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RotateTable));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.gb_Rotation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_angleC = new System.Windows.Forms.TextBox();
            this.labelA = new System.Windows.Forms.Label();
            this.tb_angleB = new System.Windows.Forms.TextBox();
            this.labelB = new System.Windows.Forms.Label();
            this.tb_angleA = new System.Windows.Forms.TextBox();
            this.labelC = new System.Windows.Forms.Label();
            this.lbl_warningC = new System.Windows.Forms.Label();
            this.lbl_warningB = new System.Windows.Forms.Label();
            this.lbl_warningA = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_UseValuesInControl = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_safePos_z = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_safePos_y = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_safePos_x = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_warningSZ = new System.Windows.Forms.Label();
            this.lbl_warningSY = new System.Windows.Forms.Label();
            this.lbl_warningSX = new System.Windows.Forms.Label();
            this.panelCounter = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_Rotation.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.commentControl1, 5, 16);
            this.tableLayoutPanel1.Controls.Add(this.gb_Rotation, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.panelCounter, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel1.SetColumnSpan(this.commentControl1, 5);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel1.SetRowSpan(this.commentControl1, 4);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Normal;
            // 
            // gb_Rotation
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_Rotation, 5);
            this.gb_Rotation.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_Rotation, "gb_Rotation");
            this.gb_Rotation.Name = "gb_Rotation";
            this.tableLayoutPanel1.SetRowSpan(this.gb_Rotation, 6);
            this.tabSchemeProvider1.SetTabScheme(this.gb_Rotation, SMcMaster.TabOrderManager.TabScheme.DownFirst);
            this.gb_Rotation.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tb_angleC, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelA, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_angleB, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelB, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_angleA, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelC, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbl_warningC, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbl_warningB, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbl_warningA, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tb_angleC
            // 
            resources.ApplyResources(this.tb_angleC, "tb_angleC");
            this.tb_angleC.Name = "tb_angleC";
            this.tb_angleC.TabStop = false;
            this.tb_angleC.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_angleC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_angleC.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // labelA
            // 
            resources.ApplyResources(this.labelA, "labelA");
            this.labelA.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelA.Name = "labelA";
            // 
            // tb_angleB
            // 
            resources.ApplyResources(this.tb_angleB, "tb_angleB");
            this.tb_angleB.Name = "tb_angleB";
            this.tb_angleB.TabStop = false;
            this.tb_angleB.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_angleB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_angleB.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // labelB
            // 
            resources.ApplyResources(this.labelB, "labelB");
            this.labelB.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelB.Name = "labelB";
            // 
            // tb_angleA
            // 
            resources.ApplyResources(this.tb_angleA, "tb_angleA");
            this.tb_angleA.Name = "tb_angleA";
            this.tb_angleA.TabStop = false;
            this.tb_angleA.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_angleA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_angleA.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // labelC
            // 
            resources.ApplyResources(this.labelC, "labelC");
            this.labelC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelC.Name = "labelC";
            // 
            // lbl_warningC
            // 
            resources.ApplyResources(this.lbl_warningC, "lbl_warningC");
            this.lbl_warningC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningC.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningC.Name = "lbl_warningC";
            // 
            // lbl_warningB
            // 
            resources.ApplyResources(this.lbl_warningB, "lbl_warningB");
            this.lbl_warningB.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningB.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningB.Name = "lbl_warningB";
            // 
            // lbl_warningA
            // 
            resources.ApplyResources(this.lbl_warningA, "lbl_warningA");
            this.lbl_warningA.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningA.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningA.Name = "lbl_warningA";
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
            this.chk_UseValuesInControl.CheckedChanged += new System.EventHandler(this.chk_UseValuesInControl_CheckedChanged);
            // 
            // groupBox3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox3, 5);
            this.groupBox3.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox3, 5);
            this.tabSchemeProvider1.SetTabScheme(this.groupBox3, SMcMaster.TabOrderManager.TabScheme.DownFirst);
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tb_safePos_z, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_safePos_y, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_safePos_x, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.lbl_warningSZ, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.lbl_warningSY, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbl_warningSX, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tb_safePos_z
            // 
            resources.ApplyResources(this.tb_safePos_z, "tb_safePos_z");
            this.tb_safePos_z.Name = "tb_safePos_z";
            this.tb_safePos_z.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_safePos_z.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_safePos_z.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // tb_safePos_y
            // 
            resources.ApplyResources(this.tb_safePos_y, "tb_safePos_y");
            this.tb_safePos_y.Name = "tb_safePos_y";
            this.tb_safePos_y.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_safePos_y.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_safePos_y.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // tb_safePos_x
            // 
            resources.ApplyResources(this.tb_safePos_x, "tb_safePos_x");
            this.tb_safePos_x.Name = "tb_safePos_x";
            this.tb_safePos_x.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_safePos_x.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_safePos_x.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // lbl_warningSZ
            // 
            resources.ApplyResources(this.lbl_warningSZ, "lbl_warningSZ");
            this.lbl_warningSZ.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningSZ.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningSZ.Name = "lbl_warningSZ";
            // 
            // lbl_warningSY
            // 
            resources.ApplyResources(this.lbl_warningSY, "lbl_warningSY");
            this.lbl_warningSY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningSY.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningSY.Name = "lbl_warningSY";
            // 
            // lbl_warningSX
            // 
            resources.ApplyResources(this.lbl_warningSX, "lbl_warningSX");
            this.lbl_warningSX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningSX.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningSX.Name = "lbl_warningSX";
            // 
            // panelCounter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panelCounter, 5);
            resources.ApplyResources(this.panelCounter, "panelCounter");
            this.panelCounter.Name = "panelCounter";
            this.tableLayoutPanel1.SetRowSpan(this.panelCounter, 7);
            // 
            // RotateTable
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RotateTable";
            this.Load += new System.EventHandler(this.RotateTable_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_Rotation.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Same form, but it builds angle rows from kinematics-type axes and uses its own icon.
    /// </summary>
    public class Rotate_Head : RotateTable
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Rotate_Head() : base()
        {
            // The base constructor has already run RotateTable's setup and removed the angle rows;
            // this call runs Rotate_Head's own InitializeComponent. InitialResourceString is
            // virtual, so the base constructor's call already reached this override.
            InitializeComponent();

            // Initial Resource String
            InitialResourceString();

            this.SetTopLevel(false);
            AddCounter(panelCounter);
        }
        #endregion
        #region Internal Methods
        /// <summary>
        /// Initialize Resource String.
        /// </summary>
        protected override void InitialResourceString()
        {
            groupBox3.Text = GlobalResource.StringRes.PCD_SAFE_POINT;

            gb_Rotation.Text = GlobalResource.StringRes.PCD_MSG_POSITION;
            chk_UseValuesInControl.Text = GlobalResource.StringRes.PCD_LEARN_USING_VALUES_ON_SCREEN;
        }
        #endregion

        #region Subclass override methods
        public override Image getIconImage()
        {
            // Image list key for the rotating-head icon.
            return Global.get_LogoImageList().Images["Rotate_Head"];
        }

        public override void EnableAxes(AxisDef[] axesList)
        {
            int i = 0;
            foreach (var item in axesList)
            {
                // eRotary axes are left out of the count as well as eNone ones, because the second
                // pass adds rows only for eKinematics axes.
                if (!item.AxisEnabled || item.KinematicsType == AxisType.eNone
                    || item.KinematicsType == AxisType.eRotary)
                    continue;
                else
                {
                    i++;//Count axes to add into keep same size
                }
            }

            tableLayoutPanel3.RowCount = i;
            i = 0;

            foreach (var tableitem in axesList)
            {
                if (!tableitem.AxisEnabled)
                    continue;
                else if (tableitem.KinematicsType == AxisType.eKinematics)
                {
                    if (tableitem.MaptoNCGAxisID == MachineAxesEnum.Rot_A)
                    {
                        m_axesEnable[0] = true;
                        tableLayoutPanel3.Controls.Add(labelA, 0, i);
                        tableLayoutPanel3.Controls.Add(tb_angleA, 2, i);
                        tableLayoutPanel3.Controls.Add(lbl_warningA, 1, i);
                        i++;
                    }
                    else if (tableitem.MaptoNCGAxisID == MachineAxesEnum.Rot_B)
                    {
                        m_axesEnable[1] = true;
                        tableLayoutPanel3.Controls.Add(tb_angleB, 2, i);
                        tableLayoutPanel3.Controls.Add(labelB, 0, i);
                        tableLayoutPanel3.Controls.Add(lbl_warningB, 1, i);
                        i++;
                    }
                    else if (tableitem.MaptoNCGAxisID == MachineAxesEnum.Rot_C)
                    {
                        m_axesEnable[2] = true;
                        tableLayoutPanel3.Controls.Add(tb_angleC, 2, i);
                        tableLayoutPanel3.Controls.Add(labelC, 0, i);
                        tableLayoutPanel3.Controls.Add(lbl_warningC, 1, i);
                        i++;
                    }
                }
            }
            // Same sizing as the base: two outer rows per angle row plus one.
            tableLayoutPanel1.SetRowSpan(gb_Rotation, i * 2 + 1); //2 might be changed row height
        }
        #endregion

        #region (Do not Modify)Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets a fixed client size of 679 by 483 and writes three zero angles through RotAngles,
        /// which formats them into all three angle boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Rotate_Head
            // 
            this.ClientSize = new System.Drawing.Size(679, 483);
            this.Name = "Rotate_Head";
            this.RotAngles = new double[3];
            this.ResumeLayout(false);

        }
        #endregion
    }
}
