/*
 * Hosts the probing setup panel as a child window: the number of touches, the allowed deviation
 * range, and whether learn mode reads the machine position or takes manual points. Properties
 * convert between these text boxes and radio buttons and typed values. Every text change runs
 * ValidateInputs, which records readiness in m_bIsInputFieldsReady and posts a status message.
 */
using System;
using System.Windows.Forms;
using Utilities;
using NCLiteCore;
using NCLiteUI.Forms.Utility;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.Main;

namespace NCLiteUI.Forms.Setup
{
    public class Form_ProningSetup : baseForm
    {
        public Form_ProningSetup()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized captions replace those applied from
            // the designer resources.
            InitialResourceString();
            SetTopLevel(false);
        }

        protected override void InitialResourceString()
        {
            groupBox5.Text = GlobalResource.StringRes.PCD_MULTITOUCH_PARAMETERS;
            label11.Text = GlobalResource.StringRes.PCD_NUMBER_OF_TOUCHES + ":";
            label10.Text = GlobalResource.StringRes.PCD_RANGE_OF_DEVIATION + ":";

            gb_LearnMode.Text = GlobalResource.StringRes.PCD_LEARN_MODE;
            radioButton_ReadPosition.Text = GlobalResource.StringRes.PCD_READ_POSITION;
            radioButton_ManualPoint.Text = GlobalResource.StringRes.PCD_MANUAL_POINTS;
        }

        /// <summary>
        /// Creates the window as a child of the main window at the origin, sized to the shared
        /// frame dimensions.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.Style = 0x44000000; // WS_CHILD | WS_CLIPSIBLINGS
                p.Height = Global.FrameHeight;
                p.Width = Global.FrameWidth;
                p.X = 0;
                p.Y = 0;
                p.Parent = Global.MainHandle;
                return p;
            }
        }

        private void Form_ProningSetup_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, GlobalResource.StringRes.PCD_SETUP_PROBING);
            SetFormImage(this, Global.LogoImageList.Images["PROBESETUP"]);
            UpdateMachineStatusInfo("");
        }

        #region Input Check

        private void PCDTextChanged(object sender, EventArgs e)
        {
            ValidateInputs(true);
        }

        /// <summary>
        /// Inputs are ready only when both text boxes report ValueOkay. The status message is sent
        /// only when bMsgRequired is set, while m_bIsInputFieldsReady is updated either way.
        /// </summary>
        public override Boolean ValidateInputs(bool bMsgRequired)
        {
            bool ret = true;

            if (!(tb_rangeDeviation.ValueOkay && tb_touchNumber.ValueOkay)
                || (TouchNumber < 0))
            {
                m_bIsInputFieldsReady = ret = false;
                if (bMsgRequired)
                    FireMsgtoUI(ret, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            else
            {
                m_bIsInputFieldsReady = ret = true;
                if (bMsgRequired)
                    FireMsgtoUI(false, GlobalResource.StringRes.MSG_SAVE_CHANGE_ON_SETUP);
            }

            return ret;
        }
        #endregion

        #region Diplay controls

        /// <summary>
        /// Parses the text and casts it to uint. The box is configured for positive integers with a
        /// lower limit of 1.
        /// </summary>
        public uint TouchNumber
        {
            get
            {
                return (uint)Global.ConvertToInt(tb_touchNumber.PCDText);
            }
            set
            {
                textControl(tb_touchNumber, value.ToString());
            }
        }

        public bool ManualPointsMode
        {
            get
            {
                return radioButton_ManualPoint.Checked;
            }
            // Manual points can be chosen only while the learn mode group is enabled. Otherwise,
            // and for false, Read Position is checked.
            set
            {
                if (value && gb_LearnMode.Enabled)
                    radioButton_ManualPoint.Checked = true;
                else
                    radioButton_ReadPosition.Checked = true;
            }
        }

        /// <summary>
        /// Checks Read Position before disabling the group, so the radio choice stays consistent.
        /// Later ManualPointsMode assignments then fall back to Read Position.
        /// </summary>
        public void DisableManualPointsModeInLearnMode()
        {
            radioButton_ReadPosition.Checked = true;
            gb_LearnMode.Enabled = false;
        }
        /// <summary>
        /// The value passes through globalManager.FormatValue as a length both when read from the
        /// box and when written to it.
        /// </summary>
        public double TouchDeviationRange
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_rangeDeviation.PCDText), ConvertType.LENGTH);
            }
            set
            {
                textControl(tb_rangeDeviation, globalManager.FormatValue(value, true, ConvertType.LENGTH));
            }
        }

        #endregion 

        #region Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The deviation box accepts positive numbers. The touch count box accepts positive
        /// integers with a lower limit of 1. Both raise PCDTextChanged on edits.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ProningSetup));
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_rangeDeviation = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_touchNumber = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.gb_LearnMode = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_ReadPosition = new System.Windows.Forms.RadioButton();
            this.radioButton_ManualPoint = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_LearnMode.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(245, 120, 0);
            // 
            // groupBox5
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox5, 4);
            this.groupBox5.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox5.Name = "groupBox5";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox5, 3);
            this.groupBox5.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_rangeDeviation, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_touchNumber, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // tb_rangeDeviation
            // 
            resources.ApplyResources(this.tb_rangeDeviation, "tb_rangeDeviation");
            ((System.Windows.Forms.Control)(this.tb_rangeDeviation)).Name = "tb_rangeDeviation";
            this.tb_rangeDeviation.PCDText = "";
            this.tb_rangeDeviation.ReadOnly = false;
            this.tb_rangeDeviation.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_rangeDeviation.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_rangeDeviation.WarningStarVisibility = true;
            this.tb_rangeDeviation.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_touchNumber
            // 
            resources.ApplyResources(this.tb_touchNumber, "tb_touchNumber");
            this.tb_touchNumber.LowerLimit = 1D;
            ((System.Windows.Forms.Control)(this.tb_touchNumber)).Name = "tb_touchNumber";
            this.tb_touchNumber.PCDText = "";
            this.tb_touchNumber.ReadOnly = false;
            this.tb_touchNumber.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_touchNumber.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_touchNumber.WarningStarVisibility = true;
            this.tb_touchNumber.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_LearnMode
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_LearnMode, 4);
            this.gb_LearnMode.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_LearnMode, "gb_LearnMode");
            this.gb_LearnMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_LearnMode.Name = "gb_LearnMode";
            this.tableLayoutPanel1.SetRowSpan(this.gb_LearnMode, 3);
            this.gb_LearnMode.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.radioButton_ReadPosition, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.radioButton_ManualPoint, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // radioButton_ReadPosition
            // 
            resources.ApplyResources(this.radioButton_ReadPosition, "radioButton_ReadPosition");
            this.radioButton_ReadPosition.Name = "radioButton_ReadPosition";
            this.radioButton_ReadPosition.TabStop = true;
            this.radioButton_ReadPosition.UseVisualStyleBackColor = true;
            // 
            // radioButton_ManualPoint
            // 
            resources.ApplyResources(this.radioButton_ManualPoint, "radioButton_ManualPoint");
            this.radioButton_ManualPoint.Name = "radioButton_ManualPoint";
            this.radioButton_ManualPoint.TabStop = true;
            this.radioButton_ManualPoint.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gb_LearnMode, 5, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // Form_ProningSetup
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form_ProningSetup";
            this.Load += new System.EventHandler(this.Form_ProningSetup_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gb_LearnMode.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gb_LearnMode;
        private System.Windows.Forms.RadioButton radioButton_ManualPoint;
        private System.Windows.Forms.RadioButton radioButton_ReadPosition;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_rangeDeviation;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited tb_touchNumber;

        #endregion
    }
}
