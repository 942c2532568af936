/*
 * Provides an embedded child panel for building an angle dimension between two features picked in
 * a ConstructFeatureListControl, in one of three modes: angle between, parallelism or
 * perpendicularity. The AngleOption setter shows or hides the evaluation-length and tolerance rows
 * and stores the mode in m_defaultOption, which ClearAllInput reads later. Edits to the nominal
 * boxes run ValidateInputs, which updates the base readiness flag and reports to the UI. Feature
 * selections and valid evaluation-length edits raise frmDoConstructionWorkEvent, except while
 * m_bFormLoading is set. Each radio button's CheckedChanged calls the AngleOptionHandler delegate
 * so the owner can react to a mode change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NCLiteUI.Forms.Construction
{
    /// <summary>
    /// 角度构建子窗口
    /// </summary>
    public class Form_DimensionAngle : Form_ConstructFeature 
    {
        /// <summary>
        /// Frames the nominal/measured grid; its caption is set through AngleOrientation and reset
        /// to the default parameter text by ClearAllInput.
        /// </summary>
        private GroupBox gb_parameter;
        private Label label3;
        private Label label1;
        /// <summary>
        /// Read-only measured angle, written only through the AngleActual setter.
        /// </summary>
        private TextBox tb_acta;
        private Label lbl_Nom;
        /// <summary>
        /// Holds the two feature lists; its FeatureIsSelected event is what triggers construction
        /// in this form.
        /// </summary>
        private ConstructFeatureListControl myControl;
        /// <summary>
        /// Shown only in Angle mode; toggling it asks the feature list control to invoke its
        /// selection event again.
        /// </summary>
        private CheckBox chk_Supplement;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private CustomControl.CommentControl commentControl1;
        /// <summary>
        /// Nominal angle, which ValidateInputs requires in every mode.
        /// </summary>
        private CustomControl.PCDStarTextBox tb_noma;
        private GroupBox gb_option;
        private TableLayoutPanel tableLayoutPanel3;
        private RadioButton rb_angleBetween;
        private RadioButton rb_parallelism;
        private RadioButton rb_perpendicularity;
        /// <summary>
        /// Invoked from each radio button's CheckedChanged. The buttons share one panel, so
        /// switching modes unchecks one button and checks another, and the delegate can run twice
        /// for a single switch.
        /// </summary>
        internal Invokingdelegate AngleOptionHandler = null;
        private Label lbl_evaluateLength;
        /// <summary>
        /// Evaluation length, used only in parallelism and perpendicularity; InitializeComponent
        /// gives it a LowerLimit of 1E-06, and its edits go to EvaluateLengthChanged rather than
        /// PCDTextChanged.
        /// </summary>
        private CustomControl.PCDStarTextBoxLimited tb_evaluatelength;
        private Label lbl_p;
        /// <summary>
        /// Nominal parallelism or perpendicularity value, validated only when the angle-between
        /// radio is unchecked.
        /// </summary>
        private CustomControl.PCDStarTextBox tb_nomp;
        private TextBox tb_actp;

        /// <summary>
        /// Last value passed to the AngleOption setter. The getter falls back to it when no radio
        /// is checked, and ClearAllInput uses it to choose which boxes to clear.
        /// </summary>
        private Utilities.TypeOfAngleOption m_defaultOption = Utilities.TypeOfAngleOption.Angle;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 资源文件
        /// </summary>
        protected override void InitialResourceString()
        {
            // Runs after InitializeComponent in the constructor, so these localized strings
            // replace the texts loaded from the designer resources.
            this.gb_option.Text = GlobalResource.StringRes.PCD_OPTION;
            this.rb_angleBetween.Text = GlobalResource.StringRes.PCD_ANGLE;
            this.rb_parallelism.Text = GlobalResource.StringRes.PCD_MSG_PARALLELISM;
            this.rb_perpendicularity.Text = GlobalResource.StringRes.PCD_MSG_PERPENDICULARITY;
            this.lbl_evaluateLength.Text = GlobalResource.StringRes.PCD_EVALUATION_LENGTH + ":";
            this.chk_Supplement.Text = GlobalResource.StringRes.PCD_ANGLE_BTW_SUPPLENT;
            this.lbl_Nom.Text = GlobalResource.StringRes.PCD_ANGLE + ":";
            this.lbl_p.Text = GlobalResource.StringRes.PCD_MSG_PARALLELISM + ":";
            this.label1.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            this.label3.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
        }
        #region "Creator & override"
        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_DimensionAngle()
        {
            InitializeComponent();
            // Keeps the form from being a top-level window so it can live inside the feature host
            // window given in CreateParams.
            SetTopLevel(false);
            InitialResourceString();
        }

        /// <summary>
        /// Create Angle-child windows
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Style is assigned rather than OR-ed, so the base styles are replaced by WS_CHILD
                // | WS_CLIPSIBLINGS. Size, position and parent window all come from Global.
                CreateParams cp = base.CreateParams;

                cp.Style = (int)(KeyBoard.Flags.WindowStyles.WS_CHILD | KeyBoard.Flags.WindowStyles.WS_CLIPSIBLINGS);
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;

                return cp;
            }
        }
        #endregion
        #region "Private functions"

        /// <summary>
        /// 获取图标
        /// </summary>
        /// <returns></returns>
        public override System.Drawing.Image getIconImage()
        {
            // Looks up the image by the key "DIMENSIONANGLE" in the shared image list.
            return Global.LogoImageList.Images["DIMENSIONANGLE"];
        }

        /// <summary>
        ///  检验输入信息是否完整
        /// </summary>
        /// <returns></returns>
        public override bool CheckNominalAvailable()
        {
            // Checks the same rules as ValidateInputs but passes false, so no message is raised.
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {
        }

        /// <summary>
        /// 强制构造
        /// </summary>
        public override void ForceConstruct()
        {
            // Asks the feature list control to invoke its item-selected event again, which is the
            // event that starts construction here.
            myControl.ForceInvokeItemSelectedEvent();
        }

        /// <summary>
        ///  检验输入信息是否完整
        /// </summary>
        /// <returns></returns>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            // Example: in Angle mode an invalid tb_nomp is ignored and only tb_noma counts. In
            // parallelism mode a valid tb_noma with an empty evaluation length still returns
            // false.
            bool blFlag = true;
            if (!tb_noma.ValueOkay)
                blFlag = false;
            // Decides by the radio buttons' current state, not by m_defaultOption.
            if (!rb_angleBetween.Checked)
            {
                if (!tb_evaluatelength.ValueOkay || !tb_nomp.ValueOkay)
                    blFlag = false;
            }

            // Stores the result in the base-class readiness flag whether or not a message is
            // shown.
            m_bIsInputFieldsReady = blFlag;

            // FireMsgtoUI receives the flag with the "input required" text, so the UI can show or
            // clear the message.
            if (bMsgRequired) FireMsgtoUI(blFlag, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            return blFlag;
        }

        public override void EnableControls(bool  bEnabled)
        {
            // Only the two feature lists are toggled; the text boxes and radio buttons keep their
            // state.
            myControl.leftTextList_Enabled = bEnabled;
            myControl.rightTextList_Enabled = bEnabled;
        }
        /// <summary>
        /// 清除输入信息及结果
        /// </summary>
        public override void ClearAllInput()
        {
            // Restores the default caption, undoing any text set through AngleOrientation.
            gb_parameter.Text = GlobalResource.StringRes.PCD_PARAMETER;
            removeText(tb_acta);
            // tb_acta is always cleared. In the two tolerance modes the measured tolerance and the
            // evaluation length are also cleared, but the nominal angle is kept. In Angle mode the
            // nominal angle is cleared instead. tb_nomp is never cleared here.
            if (m_defaultOption == Utilities.TypeOfAngleOption.PARALLELISM)
            {
                removeText(tb_actp);
                removeText(tb_evaluatelength);
            }
            else if (m_defaultOption == Utilities.TypeOfAngleOption.PERPENDICULARITY)
            {
                removeText(tb_actp);
                removeText(tb_evaluatelength);
            }
            else
                removeText(tb_noma);
        }
        #endregion
        #region "Events"
        private void PCDTextChanged(object sender, EventArgs e)
        {
            // Skips validation and messages while the UI is not meant to update, for example
            // during programmatic fills.
            if (NeedUpdateUI)//只有允许更新UI的情况下，才进行数值合法性验证
            {
                ValidateInputs(true);
            }
        }

        private void EvaluateLengthChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)//只有允许更新UI的情况下，才进行数值合法性验证
            {
                // Unlike PCDTextChanged, a valid evaluation length also re-runs construction,
                // because that value changes the result directly; the m_bFormLoading check keeps
                // construction from running during load.
                if (ValidateInputs(true))
                {
                    if (frmDoConstructionWorkEvent != null && !m_bFormLoading)
                    {
                        frmDoConstructionWorkEvent();
                    }
                }
            }
        }

        #endregion
        #region "property"

        /// <summary>
        /// 选项
        /// </summary>
        public Utilities.TypeOfAngleOption AngleOption
        {
            get
            {
                // Starts from the stored mode so a state with no radio checked still returns
                // something. The getter also unchecks the other two buttons, so reading it
                // normalizes the radios.
                Utilities.TypeOfAngleOption option = m_defaultOption;
                if (rb_angleBetween.Checked)
                {
                    option = Utilities.TypeOfAngleOption.Angle;
                    rb_parallelism.Checked = false;
                    rb_perpendicularity.Checked = false;
                }
                else if (rb_parallelism.Checked)
                {
                    option = Utilities.TypeOfAngleOption.PARALLELISM;
                    rb_angleBetween.Checked = false;
                    rb_perpendicularity.Checked = false;
                }
                else if (rb_perpendicularity.Checked)
                {
                    option = Utilities.TypeOfAngleOption.PERPENDICULARITY;
                    rb_angleBetween.Checked = false;
                    rb_parallelism.Checked = false;
                }

                return option;
            }
            set
            {
                // The parallelism and perpendicularity branches differ only in which radio is
                // checked and in the label text on lbl_p. Any value other than those two takes the
                // Angle layout, but the raw value is still stored below.
                switch (value)
                {
                    case Utilities.TypeOfAngleOption.PARALLELISM:
                        {
                            Utilities.CrossThreadUtil.radioButtonControl(rb_parallelism, true);
                            visibleControl(lbl_evaluateLength, true);
                            visibleControl(tb_evaluatelength, true);
                            visibleControl(chk_Supplement, false);

                            visibleControl(lbl_p, true);
                            visibleControl(tb_nomp, true);
                            visibleControl(tb_actp, true);
                            textControl(lbl_p, GlobalResource.StringRes.PCD_MSG_PARALLELISM + ":");
                        } break;
                    case Utilities.TypeOfAngleOption.PERPENDICULARITY:
                        {
                            Utilities.CrossThreadUtil.radioButtonControl(rb_perpendicularity, true);
                            visibleControl(lbl_evaluateLength, true);
                            visibleControl(tb_evaluatelength, true);
                            visibleControl(chk_Supplement, false);

                            visibleControl(lbl_p, true);
                            visibleControl(tb_nomp, true);
                            visibleControl(tb_actp, true);
                            textControl(lbl_p, GlobalResource.StringRes.PCD_MSG_PERPENDICULARITY + ":");
                        } break;
                    case Utilities.TypeOfAngleOption.Angle:
                    default:
                        {
                            Utilities.CrossThreadUtil.radioButtonControl(rb_angleBetween, true);
                            visibleControl(lbl_evaluateLength, false);
                            visibleControl(tb_evaluatelength, false);
                            visibleControl(chk_Supplement, true);
                            visibleControl(lbl_p, false);
                            visibleControl(tb_nomp, false);
                            visibleControl(tb_actp, false);
                        } break;
                }
                // Stored after the layout changes. Later getter fallbacks, ClearAllInput and
                // SetDefaultFocus all depend on this value.
                m_defaultOption = value;
            }
        }

        /// <summary>
        /// 设置 GroupBox 的文本显示
        /// </summary>
        public string AngleOrientation
        {
            set
            {
                gb_parameter.Text = value;
            }
        }
        /// <summary>
        /// 设置Nom.
        /// </summary>
        public double AngleNominal
        {
            get
            {
                // The nominal angle is parsed as entered and, unlike the length values, is not
                // passed through FormatValue.
                return Global.ConvertToDouble(tb_noma.PCDText);
            }
            set
            {
                // Formats the angle through globalManager before writing it to the box; the setter
                // has no getter counterpart for the measured angle.
                textControl(tb_noma, globalManager.FormatAngleValue(value, true));
            }
        }

        /// <summary>
        /// 设置Act.值
        /// </summary>
        public double AngleActual
        {
            set
            {
                textControl(tb_acta, globalManager.FormatAngleValue(value, true));
            }
        }

        /// <summary>
        /// 是否选中Supplement
        /// </summary>
        public bool IsSupplement
        {
            get
            {
                return chk_Supplement.Checked;
            }
            set
            {
                chk_Supplement.Checked = value;
            }
        }

        /// <summary>
        /// 评价长度
        /// </summary>
        public double EvaluateLength
        {
            get
            {
                // Parses the box text and passes it through FormatValue with MmToIn. The setter
                // uses the overload with a false flag and the same conversion type, so reads and
                // writes go through matching formatting.
                return globalManager.FormatValue(Global.ConvertToDouble(tb_evaluatelength.PCDText), Utilities.ConvertType.MmToIn);
            }
            set
            {
                textControl(tb_evaluatelength, globalManager.FormatValue(value, false, Utilities.ConvertType.MmToIn));
            }
        }

        /// <summary>
        /// 平行度/垂直份Nom值
        /// </summary>
        public double ParaOrPerpenNominal
        {
            get
            {
                // Reads the tolerance nominal the same way as EvaluateLength, through FormatValue
                // with MmToIn.
                return globalManager.FormatValue(Global.ConvertToDouble(tb_nomp.PCDText), Utilities.ConvertType.MmToIn);
            }
            set
            {
                textControl(tb_nomp, globalManager.FormatValue(value, false, Utilities.ConvertType.MmToIn));
            }
        }
        /// <summary>
        /// 平行度/垂直度Act值
        /// </summary>
        public double ParaOrPerpenActual
        {
            set
            {
                textControl(tb_actp, globalManager.FormatValue(value, false, Utilities.ConvertType.MmToIn));
            }
        }
        /// <summary>
        /// 前Feature列表
        /// </summary>
        public List<string> FeatureList1
        {
            // Returns the control's current left list; the setter clears the list before assigning
            // a new one.
            get { return this.myControl.leftTextList; }
            set
            {
                this.myControl.leftTextList_Clear();
                this.myControl.leftTextList = value;
            }
        }

        /// <summary>
        /// 后Feature列表
        /// </summary>
        public List<string> FeatureList2
        {
            set
            {
                this.myControl.rightTextList_Clear();
                this.myControl.rightTextList = value;
            }
        }

        /// <summary>
        /// 前Feature选中的值
        /// </summary>
        public string SelectedValue1
        {
            set { this.myControl.leftSelectedItem = value; }
            get { return this.myControl.leftSelectedItem; }
        }

        /// <summary>
        /// 后Feature选中的值
        /// </summary>
        public string SelectedValue2
        {
            set { this.myControl.rightSelectedItem = value; }
            get { return this.myControl.rightSelectedItem; }
        }
        /// <summary>
        /// 前Feature列表显示名字
        /// </summary>
        public string NameForFeatureList1
        {
            set { this.myControl.leftCaption = value; }
        }

        /// <summary>
        /// 后Feature列表显示名字
        /// </summary>
        public string NameForFeatureList2
        {
            set { this.myControl.rightCaption = value; }
        }

        #endregion
        #region "Event"

        /// <summary>
        /// Empty handler.
        /// </summary>
        void myControl_TheSameNameIsSelected(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// 窗口Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_DimensionAngle_Load(object sender, EventArgs e)
        {
            // Sets the initial focus from the current mode once the form has loaded.
            SetDefaultFocus();
        }
        #endregion



        public override void SetDefaultFocus()
        {
            // Reading AngleOption also normalizes the radio buttons as a side effect.
            Utilities.TypeOfAngleOption op = AngleOption;
            if (op == Utilities.TypeOfAngleOption.PARALLELISM)
            {
                // Both tolerance modes focus the evaluation length. Angle mode focuses the
                // supplement checkbox instead, because the evaluation-length box is hidden there.
                tb_evaluatelength.Focus();
            }
            else if (op == Utilities.TypeOfAngleOption.PERPENDICULARITY)
            {
                tb_evaluatelength.Focus();
            }
            else
            {
                chk_Supplement.Focus();
            }
        }

        private void constructfeaturelistcontrol_FeatureIsSelected(Utilities.EventArgs.SelectedFeatureArgs args)
        {
            // Construction runs only when the owner has subscribed and the form is not loading, so
            // filling the lists during setup does not start it.
            if (frmDoConstructionWorkEvent != null && !m_bFormLoading)
            {
                frmDoConstructionWorkEvent();
            }
        }

        private void chk_Supplement_CheckedChanged(object sender, EventArgs e)
        {
            // Re-invokes the selection event so the construction path runs again with the new
            // supplement setting.
            myControl.ForceInvokeItemSelectedEvent();
        }

        private void AngleOptionChange(object sender, EventArgs e)
        {
            // No action is taken when no handler has been assigned.
            if (AngleOptionHandler != null)
                AngleOptionHandler();
        }

        public void EnableAnlgeOption(Utilities.TypeOfAngleOption option, bool bEnabled)
        {
            // Enables or disables a single radio button per call; any value other than parallelism
            // or perpendicularity targets the angle-between button.
            switch (option)
            {
                case Utilities.TypeOfAngleOption.PARALLELISM:
                    {
                        enableRdButton(rb_parallelism, bEnabled);
                    } break;
                case Utilities.TypeOfAngleOption.PERPENDICULARITY:
                    {
                        enableRdButton(rb_perpendicularity, bEnabled);
                    } break;
                case Utilities.TypeOfAngleOption.Angle:
                default:
                    {
                        enableRdButton(rb_angleBetween, bEnabled);
                    } break;
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_DimensionAngle));
            this.gb_parameter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.tb_acta = new System.Windows.Forms.TextBox();
            this.tb_noma = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomp = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_actp = new System.Windows.Forms.TextBox();
            this.lbl_p = new System.Windows.Forms.Label();
            this.myControl = new NCLiteUI.Forms.ConstructFeatureListControl();
            this.chk_Supplement = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.gb_option = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_angleBetween = new System.Windows.Forms.RadioButton();
            this.rb_parallelism = new System.Windows.Forms.RadioButton();
            this.rb_perpendicularity = new System.Windows.Forms.RadioButton();
            this.lbl_evaluateLength = new System.Windows.Forms.Label();
            this.tb_evaluatelength = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.gb_parameter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_option.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_parameter
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.gb_parameter, 6);
            this.gb_parameter.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.gb_parameter, "gb_parameter");
            this.gb_parameter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_parameter.Name = "gb_parameter";
            this.tableLayoutPanel2.SetRowSpan(this.gb_parameter, 6);
            this.gb_parameter.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Nom, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_acta, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_noma, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomp, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_actp, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_p, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // tb_acta
            // 
            resources.ApplyResources(this.tb_acta, "tb_acta");
            this.tb_acta.Name = "tb_acta";
            this.tb_acta.ReadOnly = true;
            this.tb_acta.TabStop = false;
            // 
            // tb_noma
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_noma, 2);
            resources.ApplyResources(this.tb_noma, "tb_noma");
            this.tb_noma.Name = "tb_noma";
            this.tb_noma.PCDText = "";
            this.tb_noma.ReadOnly = false;
            this.tb_noma.TextEntryMode = KeyBoard.EntryMode.Manual;
            this.tb_noma.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_noma.WarningStarVisibility = true;
            this.tb_noma.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nomp
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomp, 2);
            resources.ApplyResources(this.tb_nomp, "tb_nomp");
            this.tb_nomp.Name = "tb_nomp";
            this.tb_nomp.PCDText = "";
            this.tb_nomp.ReadOnly = false;
            this.tb_nomp.TextEntryMode = KeyBoard.EntryMode.Manual;
            this.tb_nomp.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomp.WarningStarVisibility = true;
            this.tb_nomp.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_actp
            // 
            resources.ApplyResources(this.tb_actp, "tb_actp");
            this.tb_actp.Name = "tb_actp";
            this.tb_actp.ReadOnly = true;
            // 
            // lbl_p
            // 
            resources.ApplyResources(this.lbl_p, "lbl_p");
            this.lbl_p.Name = "lbl_p";
            // 
            // myControl
            // 
            this.myControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel2.SetColumnSpan(this.myControl, 7);
            resources.ApplyResources(this.myControl, "myControl");
            this.myControl.leftSelectedItem = null;
            this.myControl.leftTextList = ((System.Collections.Generic.List<string>)(resources.GetObject("myControl.leftTextList")));
            this.myControl.leftTextList_Enabled = true;
            this.myControl.Name = "myControl";
            this.myControl.rightSelectedItem = null;
            this.myControl.rightTextList_Enabled = true;
            this.tableLayoutPanel2.SetRowSpan(this.myControl, 14);
            this.myControl.FeatureIsSelected += new NCLiteUI.Forms.ConstructFeatureListControl.FeatureSelectedHandler(this.constructfeaturelistcontrol_FeatureIsSelected);
            // 
            // chk_Supplement
            // 
            resources.ApplyResources(this.chk_Supplement, "chk_Supplement");
            this.tableLayoutPanel2.SetColumnSpan(this.chk_Supplement, 3);
            this.chk_Supplement.Name = "chk_Supplement";
            this.tableLayoutPanel2.SetRowSpan(this.chk_Supplement, 2);
            this.chk_Supplement.UseVisualStyleBackColor = true;
            this.chk_Supplement.CheckedChanged += new System.EventHandler(this.chk_Supplement_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.gb_parameter, 0, 14);
            this.tableLayoutPanel2.Controls.Add(this.chk_Supplement, 0, 12);
            this.tableLayoutPanel2.Controls.Add(this.myControl, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.commentControl1, 6, 14);
            this.tableLayoutPanel2.Controls.Add(this.gb_option, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_evaluateLength, 0, 10);
            this.tableLayoutPanel2.Controls.Add(this.tb_evaluatelength, 1, 10);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel2.SetColumnSpan(this.commentControl1, 4);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel2.SetRowSpan(this.commentControl1, 6);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Disabled;
            // 
            // gb_option
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.gb_option, 3);
            this.gb_option.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_option, "gb_option");
            this.gb_option.Name = "gb_option";
            this.tableLayoutPanel2.SetRowSpan(this.gb_option, 9);
            this.gb_option.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.rb_angleBetween, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.rb_parallelism, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.rb_perpendicularity, 0, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // rb_angleBetween
            // 
            resources.ApplyResources(this.rb_angleBetween, "rb_angleBetween");
            this.rb_angleBetween.Name = "rb_angleBetween";
            this.rb_angleBetween.TabStop = true;
            this.rb_angleBetween.UseVisualStyleBackColor = true;
            this.rb_angleBetween.CheckedChanged += new System.EventHandler(this.AngleOptionChange);
            // 
            // rb_parallelism
            // 
            resources.ApplyResources(this.rb_parallelism, "rb_parallelism");
            this.rb_parallelism.Name = "rb_parallelism";
            this.rb_parallelism.TabStop = true;
            this.rb_parallelism.UseVisualStyleBackColor = true;
            this.rb_parallelism.CheckedChanged += new System.EventHandler(this.AngleOptionChange);
            // 
            // rb_perpendicularity
            // 
            resources.ApplyResources(this.rb_perpendicularity, "rb_perpendicularity");
            this.rb_perpendicularity.Name = "rb_perpendicularity";
            this.rb_perpendicularity.TabStop = true;
            this.rb_perpendicularity.UseVisualStyleBackColor = true;
            this.rb_perpendicularity.CheckedChanged += new System.EventHandler(this.AngleOptionChange);
            // 
            // lbl_evaluateLength
            // 
            resources.ApplyResources(this.lbl_evaluateLength, "lbl_evaluateLength");
            this.lbl_evaluateLength.Name = "lbl_evaluateLength";
            // 
            // tb_evaluatelength
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tb_evaluatelength, 2);
            resources.ApplyResources(this.tb_evaluatelength, "tb_evaluatelength");
            this.tb_evaluatelength.LowerLimit = 1E-06;
            this.tb_evaluatelength.Name = "tb_evaluatelength";
            this.tb_evaluatelength.PCDText = "";
            this.tb_evaluatelength.ReadOnly = false;
            this.tb_evaluatelength.TextEntryMode = KeyBoard.EntryMode.Manual;
            this.tb_evaluatelength.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_evaluatelength.WarningStarVisibility = true;
            this.tb_evaluatelength.TextChangedEvent += new System.EventHandler(this.EvaluateLengthChanged);
            // 
            // Form_DimensionAngle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "Form_DimensionAngle";
            this.Load += new System.EventHandler(this.Form_DimensionAngle_Load);
            this.gb_parameter.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gb_option.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Gives the base class access to this form's comment box.
        /// </summary>
        public override NCLiteUI.Forms.CustomControl.CommentControl get_CommentObj()
        {
            return commentControl1;
        }
    }
}
