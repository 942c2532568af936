/*
 * A sub-form page, derived from Feature, that collects a three-coordinate safe point and up to
 * three rotary-axis angles, and revalidates whenever any field's text changes. The constructor
 * builds the controls and hides every angle row. EnableAxes then re-adds only the rows for enabled
 * axes mapped to the fifth, sixth or seventh rotary IDs, recording per slot whether the axis is a
 * wrist or a rotary table. WristAngles and RotTableAngles share the same three boxes and each
 * touches only its own flagged slots, so EnableAxes must run before they carry values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using Kinematics;
using NCLiteUI.Forms.CustomControl;
using System.Drawing.Drawing2D;

namespace NCLiteUI.Forms.Move
{
    public class NULLFeatureFrame : Feature
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel panel_forCounter;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        protected System.Windows.Forms.GroupBox groupBox2;
        private CommentControl commentControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelA;
        private System.Windows.Forms.Label labelB;
        private System.Windows.Forms.Label labelC;
        private PCDStarTextBox tb_safePos_x;
        private PCDStarTextBox tb_safePos_y;
        private PCDStarTextBox tb_safePos_z;
        private PCDStarTextBox tb_angleA;
        private PCDStarTextBox tb_angleB;
        private PCDStarTextBox tb_angleC;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// SetTopLevel(false) lets the form be hosted as a child window. InitializeComponent must
        /// come first because the later calls use its controls. DisableAllAngles runs last, so no
        /// angle rows show until EnableAxes is called.
        /// </summary>
        public NULLFeatureFrame()
        {
            InitializeComponent();
            InitialResourceString();
            this.SetTopLevel(false);
            m_counterView = eView.DigitView32;
            AddCounter(panel_forCounter);
            DisableAllAngles();
        }

        protected override void InitialResourceString()
        {
            groupBox3.Text = GlobalResource.StringRes.PCD_SAFE_POINT;
            groupBox2.Text = GlobalResource.StringRes.PCD_INITIAL_POSITIONS;
        }

        /// <summary>
        /// Slot 0 is the A box (FIFTH_ROT), slot 1 is B (SIXTH_ROT) and slot 2 is C (SEVENTH_ROT).
        /// Flags are only ever set true in this class, so a repeated EnableAxes call keeps earlier
        /// flags.
        /// </summary>
        bool[] m_wristEnableArray = new bool[3];
        bool[] m_rotTableEnableArray = new bool[3];

        /// <summary>
        /// Clearing tableLayoutPanel3 removes all six angle controls from the layout; EnableAxes
        /// re-adds them one row at a time.
        /// </summary>
        private void DisableAllAngles()
        {
            enableControl(tb_angleA, false);
            enableControl(tb_angleB, false);
            enableControl(tb_angleC, false);
            
            tableLayoutPanel3.Controls.Clear();
        }

        /// <summary>
        /// Two passes over the list. The first counts every enabled axis that is not NONDIGITIZING
        /// to set RowCount; that count includes axes with no rotary mapping, which get no row.
        /// Example: enabled wrist axis on FIFTH_ROT plus enabled rotary axis on SEVENTH_ROT gives
        /// RowCount 2, A at row 0, C at row 1, and sets wrist[0] and rotTable[2].
        /// </summary>
        public void EnableAxes(AxisDef[] axesList)
        {
            int count = 0;
            foreach (AxisDef axis in axesList)
            {
                if (!axis.AxisEnabled)
                    continue;
                if (axis.KinematicsType == AxisType.NONDIGITIZING)
                    continue;
                count++;
            }
            tableLayoutPanel3.RowCount = count;

            int i = 0;
            foreach (AxisDef axis in axesList)
            {
                if (!axis.AxisEnabled)
                    continue;
                if (axis.KinematicsType == AxisType.NONDIGITIZING)
                    continue;
                // An axis that is neither wrist nor rotary still gets its box enabled and its row
                // added, but it sets no flag, so neither angle property reads or writes that slot.
                bool bWrist = axis.KinematicsType == AxisType.WRIST_ROTARY;
                bool bRotTable = axis.KinematicsType == AxisType.ROTARY;
                
                // i advances only when a row is added, so rows pack from 0 with no gaps in list
                // order.
                if (axis.MaptoNCGAxisID == MachineAxesEnum.FIFTH_ROT)
                {
                    if (bWrist)
                        m_wristEnableArray[0] = true;
                    else if (bRotTable)
                        m_rotTableEnableArray[0] = true;
                    
                    enableControl(tb_angleA, true);
                    tableLayoutPanel3.Controls.Add(labelA, 0, i); 
                    tableLayoutPanel3.Controls.Add(tb_angleA, 1, i); 
                    i++;
                }
                else if (axis.MaptoNCGAxisID == MachineAxesEnum.SIXTH_ROT)
                {
                    if (bWrist)
                        m_wristEnableArray[1] = true;
                    else if (bRotTable) 
                        m_rotTableEnableArray[1] = true;

                    enableControl(tb_angleB, true);
                    tableLayoutPanel3.Controls.Add(labelB, 0, i);
                    tableLayoutPanel3.Controls.Add(tb_angleB, 1, i);
                    i++;
                }
                else if (axis.MaptoNCGAxisID == MachineAxesEnum.SEVENTH_ROT)
                {
                    if (bWrist)
                        m_wristEnableArray[2] = true;
                    else if (bRotTable) 
                        m_rotTableEnableArray[2] = true;

                    enableControl(tb_angleC, true);
                    tableLayoutPanel3.Controls.Add(labelC, 0, i);
                    tableLayoutPanel3.Controls.Add(tb_angleC, 1, i);
                    i++;
                }
            }
        }

        /// <summary>
        /// Uses the Win32 styles WS_CHILD (0x40000000) and WS_CLIPSIBLINGS (0x04000000) to create
        /// the window as a child of Global.FeatureHandle at the shared sub-form bounds.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0X40000000 | 0x04000000;
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;
                return cp;
            }
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["NULL_FEATURE_FRAME"];
        }

        /// <summary>
        /// Re-attaches the counter view to its panel through the base class AddCounter.
        /// </summary>
        public override void CheckCounterExist()
        {
            AddCounter(panel_forCounter);
        }

        private void NULLFeatureFrame_Load(object sender, EventArgs e)
        {
            SetDefaultFocus();
        }

        /// <summary>
        /// Called from the Load handler; focuses the B angle box.
        /// </summary>
        public override void SetDefaultFocus()
        {
            tb_angleB.Focus();
        }
      
        public override void LogScreen()
        {
            base.LogScreen();
        }

        /// <summary>
        /// Unflagged slots stay 0. Example: only wrist slot 1 flagged and B reads "45" gives {0,
        /// 45, 0}. The setter writes only flagged slots, formatted with FormatAngleValue.
        /// </summary>
        public double[] WristAngles
        {
            get
            {                
                double[] returnValue = new double[3];

                if (m_wristEnableArray[0])
                    returnValue[0] = Global.ConvertToDouble(tb_angleA.PCDText); 
                if (m_wristEnableArray[1])
                    returnValue[1] = Global.ConvertToDouble(tb_angleB.PCDText); 
                if (m_wristEnableArray[2])
                    returnValue[2] = Global.ConvertToDouble(tb_angleC.PCDText);
                return returnValue;
            }
            set
            {
                if (m_wristEnableArray[0])
                    textControl(tb_angleA, globalManager.FormatAngleValue(value[0], true));
                if (m_wristEnableArray[1])
                    textControl(tb_angleB, globalManager.FormatAngleValue(value[1], true));
                if (m_wristEnableArray[2])
                    textControl(tb_angleC, globalManager.FormatAngleValue(value[2], true));
            }
        }

        /// <summary>
        /// Reads the same boxes as WristAngles; whether a slot appears here or there depends on the
        /// axis type recorded by EnableAxes.
        /// </summary>
        public double[] RotTableAngles
        {
            get
            {
                double[] returnValue = new double[3];

                if (m_rotTableEnableArray[0])
                    returnValue[0] = Global.ConvertToDouble(tb_angleA.PCDText);
                if (m_rotTableEnableArray[1])
                    returnValue[1] = Global.ConvertToDouble(tb_angleB.PCDText);
                if (m_rotTableEnableArray[2])
                    returnValue[2] = Global.ConvertToDouble(tb_angleC.PCDText);
                return returnValue;
            }
            set
            {
                if (m_rotTableEnableArray[0])
                    textControl(tb_angleA, globalManager.FormatAngleValue(value[0], true));
                if (m_rotTableEnableArray[1])
                    textControl(tb_angleB, globalManager.FormatAngleValue(value[1], true));
                if (m_rotTableEnableArray[2])
                    textControl(tb_angleC, globalManager.FormatAngleValue(value[2], true));
            }
        }

        /// <summary>
        /// Unlike the angles, all three coordinates are always read and written. The getter parses
        /// each text and passes it through FormatValue as a linear value.
        /// </summary>
        public double[] SafePoint
        {
            get
            {
                double[] returnValue = new double[3];
                returnValue[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_x.PCDText), ConvertType.Linear);
                returnValue[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_y.PCDText), ConvertType.Linear);
                returnValue[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_safePos_z.PCDText), ConvertType.Linear);       
                return returnValue;
            }
            set
            {
                textControl(tb_safePos_x, globalManager.FormatValue(value[0],false, ConvertType.Linear));
                textControl(tb_safePos_y, globalManager.FormatValue(value[1],false, ConvertType.Linear));
                textControl(tb_safePos_z, globalManager.FormatValue(value[2],false, ConvertType.Linear));
            }
        }

        /// <summary>
        /// NeedUpdateUI is false while the fields are emptied, so PCDTextChanged skips validation
        /// and messages until all six are cleared.
        /// </summary>
        public override void ClearAllInput()
        {
            NeedUpdateUI = false;
            removeText(tb_safePos_x);
            removeText(tb_safePos_y);
            removeText(tb_safePos_z);
            removeText(tb_angleA);
            removeText(tb_angleB);
            removeText(tb_angleC);
            NeedUpdateUI = true;
        }

        /// <summary>
        /// Stores the ValidateCommons result in m_bIsInputFieldsReady. When asked, it passes the
        /// result to FireMsgtoUI along with the required-input message.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bIsValidated = ValidateCommons();
            m_bIsInputFieldsReady = bIsValidated;

            if (bMsgRequired)
                FireMsgtoUI(bIsValidated, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return bIsValidated;
        }

        /// <summary>
        /// Same check with messages suppressed.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        /// <summary>
        /// Handler for TextChangedEvent on all six input boxes.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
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
        /// Lays out the counter panel, the safe-point group, the angle group and the comment
        /// control. Every box is decimal-typed and wired to PCDTextChanged. The angle table starts
        /// with all three rows, which the constructor then clears.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NULLFeatureFrame));
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelA = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.labelC = new System.Windows.Forms.Label();
            this.commentControl1 = new CommentControl();
            this.tb_safePos_x = new PCDStarTextBox();
            this.tb_safePos_y = new PCDStarTextBox();
            this.tb_safePos_z = new PCDStarTextBox();
            this.tb_angleA = new PCDStarTextBox();
            this.tb_angleB = new PCDStarTextBox();
            this.tb_angleC = new PCDStarTextBox();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.groupBox3, 0, 7);
            this.tableLayoutPanel6.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.commentControl1, 0, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel6.SetRowSpan(this.panel_forCounter, 7);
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
            this.tableLayoutPanel4.Controls.Add(this.tb_safePos_x, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 2);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel6.SetRowSpan(this.groupBox2, 7);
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
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.commentControl1.CommentText = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel6.SetRowSpan(this.commentControl1, 4);
            // 
            // tb_safePos_x
            // 
            resources.ApplyResources(this.tb_safePos_x, "tb_safePos_x");
            this.tb_safePos_x.Name = "tb_safePos_x";
            this.tb_safePos_x.PCDText = "";
            this.tb_safePos_x.ReadOnly = false;
            this.tb_safePos_x.ValueType = eTextType.eDecimal;
            this.tb_safePos_x.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_safePos_y
            // 
            resources.ApplyResources(this.tb_safePos_y, "tb_safePos_y");
            this.tb_safePos_y.Name = "tb_safePos_y";
            this.tb_safePos_y.PCDText = "";
            this.tb_safePos_y.ReadOnly = false;
            this.tb_safePos_y.ValueType = eTextType.eDecimal;
            this.tb_safePos_y.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_safePos_z
            // 
            resources.ApplyResources(this.tb_safePos_z, "tb_safePos_z");
            this.tb_safePos_z.Name = "tb_safePos_z";
            this.tb_safePos_z.PCDText = "";
            this.tb_safePos_z.ReadOnly = false;
            this.tb_safePos_z.ValueType = eTextType.eDecimal;
            this.tb_safePos_z.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_angleA
            // 
            resources.ApplyResources(this.tb_angleA, "tb_angleA");
            this.tb_angleA.Name = "tb_angleA";
            this.tb_angleA.PCDText = "";
            this.tb_angleA.ReadOnly = false;
            this.tb_angleA.ValueType = eTextType.eDecimal;
            this.tb_angleA.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_angleB
            // 
            resources.ApplyResources(this.tb_angleB, "tb_angleB");
            this.tb_angleB.Name = "tb_angleB";
            this.tb_angleB.PCDText = "";
            this.tb_angleB.ReadOnly = false;
            this.tb_angleB.ValueType = eTextType.eDecimal;
            this.tb_angleB.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_angleC
            // 
            resources.ApplyResources(this.tb_angleC, "tb_angleC");
            this.tb_angleC.Name = "tb_angleC";
            this.tb_angleC.PCDText = "";
            this.tb_angleC.ReadOnly = false;
            this.tb_angleC.ValueType = eTextType.eDecimal;
            this.tb_angleC.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // NULLFeatureFrame
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel6);
            this.Name = "NULLFeatureFrame";
            this.Load += new System.EventHandler(this.NULLFeatureFrame_Load);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
