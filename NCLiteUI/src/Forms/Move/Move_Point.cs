/*
 * Provides an embedded sub-form in which the user enters a target X, Y, Z position, along with a
 * checkbox for learning using the on-screen values. The constructor builds the controls and then
 * attaches the form as a non-top-level child, while CreateParams places it under
 * Global.FeatureHandle at the shared sub-form size. Each edit to a coordinate box runs
 * ValidateInputs, which caches its result in m_bIsInputFieldsReady. TargetPoint converts between
 * the box text and machine-unit values through globalManager.FormatValue. Toggling the checkbox
 * reports an option change and drives the ParameterGetMethod value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static SMcMaster.TabOrderManager;


using Kinematics;
using Utilities;


using NCLiteUI.Forms.CustomControl;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Move
{
    public class Move_Point : Feature
    {
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel_forCounter;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_pos_x;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_pos_y;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_pos_z;
        private System.Windows.Forms.GroupBox gb_MeasureOption;
        private System.Windows.Forms.CheckBox chk_LearnUsingValue;

        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
        #region construction/destruction

        /// <summary>
        /// The controls must exist before their resource strings are assigned. SetTopLevel(false)
        /// lets the form be hosted inside another window, and the counter is placed in
        /// panel_forCounter before ChangeForMode applies the current editingMode.
        /// </summary>
        public Move_Point()
        {
            InitializeComponent();

            InitialResourceString();

            this.SetTopLevel(false);

            AddCounter(panel_forCounter);

            ChangeForMode(editingMode);
        }

        protected override void InitialResourceString()
        {
            chk_LearnUsingValue.Text = GlobalResource.StringRes.PCD_LEARN_USING_VALUES_ON_SCREEN;
            groupBox3.Text = GlobalResource.StringRes.PCD_TARGET_POSITION_FOR_PROBE_TIP;
        }

        #endregion

        #region Disposable

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Move_Point));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_pos_x = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_pos_y = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_pos_z = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.gb_MeasureOption = new System.Windows.Forms.GroupBox();
            this.chk_LearnUsingValue = new System.Windows.Forms.CheckBox();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gb_MeasureOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox3, 7);
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_pos_x, 1, 0);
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
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // tb_pos_x
            // 
            resources.ApplyResources(this.tb_pos_x, "tb_pos_x");
            this.tb_pos_x.Name = "tb_pos_x";
            this.tb_pos_x.PCDText = "";
            this.tb_pos_x.ReadOnly = false;
            this.tabSchemeProvider1.SetTabScheme(this.tb_pos_x, SMcMaster.TabOrderManager.TabScheme.DownFirst);
            this.tb_pos_x.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_pos_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_pos_y
            // 
            resources.ApplyResources(this.tb_pos_y, "tb_pos_y");
            this.tb_pos_y.Name = "tb_pos_y";
            this.tb_pos_y.PCDText = "";
            this.tb_pos_y.ReadOnly = false;
            this.tabSchemeProvider1.SetTabScheme(this.tb_pos_y, SMcMaster.TabOrderManager.TabScheme.DownFirst);
            this.tb_pos_y.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_pos_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_pos_z
            // 
            resources.ApplyResources(this.tb_pos_z, "tb_pos_z");
            this.tb_pos_z.Name = "tb_pos_z";
            this.tb_pos_z.PCDText = "";
            this.tb_pos_z.ReadOnly = false;
            this.tabSchemeProvider1.SetTabScheme(this.tb_pos_z, SMcMaster.TabOrderManager.TabScheme.DownFirst);
            this.tb_pos_z.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_pos_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.groupBox3, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.gb_MeasureOption, 0, 18);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 1, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel5.SetRowSpan(this.panel_forCounter, 7);
            // 
            // gb_MeasureOption
            // 
            this.gb_MeasureOption.Controls.Add(this.chk_LearnUsingValue);
            resources.ApplyResources(this.gb_MeasureOption, "gb_MeasureOption");
            this.gb_MeasureOption.Name = "gb_MeasureOption";
            this.tableLayoutPanel5.SetRowSpan(this.gb_MeasureOption, 2);
            this.gb_MeasureOption.TabStop = false;
            // 
            // chk_LearnUsingValue
            // 
            resources.ApplyResources(this.chk_LearnUsingValue, "chk_LearnUsingValue");
            this.chk_LearnUsingValue.Name = "chk_LearnUsingValue";
            this.chk_LearnUsingValue.UseVisualStyleBackColor = true;
            this.chk_LearnUsingValue.CheckedChanged += new System.EventHandler(this.chk_LearnUsingValue_CheckedChanged);
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.commentControl1.CommentText = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 4);
            // 
            // Move_Point
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Move_Point";
            this.Load += new System.EventHandler(this.Move_Point_Load);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.gb_MeasureOption.ResumeLayout(false);
            this.gb_MeasureOption.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion construction/destruction

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The base style is replaced outright rather than combined with it. Size, position
                // and parent all come from Global, so every sub-form built this way occupies the
                // same slot under Global.FeatureHandle.
                cp.Style = 0x44000000; // WS_CHILD | WS_CLIPSIBLINGS
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;
                return cp;
            }
        }

        public override bool IsFeature()
        {
            return true;
        }
        public override void EnableControls(bool bEnabled)
        {
            enableControl(tb_pos_x, bEnabled);
            enableControl(tb_pos_y, bEnabled);
            enableControl(tb_pos_z, bEnabled);
        }

        protected override eParameterGetMethod ParameterGetMethod
        {
            get
            {
                eParameterGetMethod rtn = eParameterGetMethod.eNormal;

                // A checked box maps to eUseValue and an unchecked box to eNormal, so the default
                // assigned just above is always overwritten.
                rtn = (this.chk_LearnUsingValue.Checked == true) ? eParameterGetMethod.eUseValue : eParameterGetMethod.eNormal;

                return rtn;
            }
            set
            {
                // Any value other than eUseValue unchecks the box. If Checked actually changes,
                // CheckedChanged fires and reports the option change through
                // MeasureOptionChangedEvent.
                this.chk_LearnUsingValue.Checked = value == eParameterGetMethod.eUseValue;
            }
        }

        #region property

        public double[] TargetPoint
        {
            get
            {
                // Indices 0, 1 and 2 hold X, Y and Z. Each box's text is parsed with
                // Global.ConvertToDouble and then passed through FormatValue using eMachine.
                double[] rtn = new double[3];
                rtn[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_pos_x.PCDText), ConvertType.eMachine);
                rtn[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_pos_y.PCDText), ConvertType.eMachine);
                rtn[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_pos_z.PCDText), ConvertType.eMachine);
                return rtn;
            }
            set
            {
                // Only indices 0 to 2 are read, so the array needs at least three elements, and
                // any extra elements are ignored.
                textControl(tb_pos_x, globalManager.FormatValue(value[0], true, ConvertType.eMachine));
                textControl(tb_pos_y, globalManager.FormatValue(value[1], true, ConvertType.eMachine));
                textControl(tb_pos_z, globalManager.FormatValue(value[2], true, ConvertType.eMachine));
            }
        }

        #endregion property

        #region event handler/callback

        private void Move_Point_Load(object sender, EventArgs e)
        {
            InitialFeatureLoad();
        }
        #endregion

        #region override

        public override void SetDefaultFocus()
        {
            this.tb_pos_x.Focus();
        }

        public override bool CheckNominalAvailable()
        {
            // Nominal availability is the full input validation with the on-screen message
            // enabled.
            return ValidateInputs(true);
        }

        public override void LogScreen()
        {
            // A header line and one line per axis record the raw box text before the base class
            // adds its own logging.
            LogFileOutput.MenuLogOut.Write("Position:");
            LogFileOutput.MenuLogOut.Write("X:" + this.tb_pos_x.PCDText);
            LogFileOutput.MenuLogOut.Write("Y:" + this.tb_pos_y.PCDText);
            LogFileOutput.MenuLogOut.Write("Z:" + this.tb_pos_z.PCDText);

            base.LogScreen();
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool rtn = base.ValidateCommons();

            // When the feature is measured and learning is not yet complete, the coordinate boxes
            // are ignored. For example, with MeasureFeature true, m_bLearnCompleted false and all
            // three boxes empty, the value check passes and the result depends only on
            // ValidateCommons. Otherwise, all three boxes must report ValueOkay.
            bool bAllValueValid = ((!MeasureFeature || m_bLearnCompleted) && tb_pos_x.ValueOkay && tb_pos_y.ValueOkay && tb_pos_z.ValueOkay)
                || (MeasureFeature && !m_bLearnCompleted);

            if (!bAllValueValid) rtn = false;

            // The outcome is cached whether or not a message is requested, so other code can read
            // readiness without validating again.
            m_bIsInputFieldsReady = rtn;

            // for displaying message on the screen basically.
            if (bMsgRequired) FireMsgtoUI(rtn, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return rtn;
        }

        public override void ClearAllInput()
        {
            this.ClearText(this.tb_pos_x);
            this.ClearText(this.tb_pos_y);
            this.ClearText(this.tb_pos_z);
            // After the boxes are cleared, the stars are reapplied from the current checkbox
            // state.
            this.SetWarningStars();
        }
        #endregion

        private void PCDTextChanged(object sender, EventArgs e)
        {
            // Text changes made while NeedUpdateUI is false skip both validation and the UI
            // message.
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        public override void EnableUseValueOnScreenControl(bool bEnabled)
        {
            // Invoke runs the assignment on the UI thread and blocks the caller until it finishes.
            // With AutoCheck false, clicking no longer toggles the box, but code can still set
            // Checked.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.chk_LearnUsingValue.AutoCheck = bEnabled;
                }));
            }
            else
            {
                this.chk_LearnUsingValue.AutoCheck = bEnabled;
            }
        }

        private void chk_LearnUsingValue_CheckedChanged(object sender, EventArgs e)
        {
            // Every toggle, whether from a click or from the ParameterGetMethod setter, is
            // reported as eLearnUseValues.
            MeasureOptionChangedEvent(CustomControl.MeasureOptionControl.OptionType.eLearnUseValues);
        }

        protected override void GenerateListOfPCDStarTextboxes()
        {
            // ---------------------------------------------
            // WARNING!! Use same order as members variable
            // ---------------------------------------------
            boxesCheckedForMode.Add(tb_pos_x);
            boxesCheckedForMode.Add(tb_pos_y);
            boxesCheckedForMode.Add(tb_pos_z);
        }

        public override void SetWarningStars()
        {
            // The stars on all three boxes are shown exactly when the learn-using-values box is
            // checked and hidden otherwise.
            bool boolVisibility = chk_LearnUsingValue.Checked;
            this.tb_pos_x.WarningStarVisibility = boolVisibility;
            this.tb_pos_y.WarningStarVisibility = boolVisibility;
            this.tb_pos_z.WarningStarVisibility = boolVisibility;
        }

        public override CommentControl get_CommentObj()
        {
            return this.commentControl1;
        }
    }
}
