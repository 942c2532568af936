/*
 * Hosts a Windows Forms sub-form where the operator picks a rotary axis and keys in an offset
 * angle for a work offset, on top of Form_SetWorkOffsetBase. The constructor builds the controls,
 * makes the form non-top-level so it can be embedded, and gives panel_forCounter to the base
 * through AddCounter. Edits to the offset angle and the axis combo both lead to ValidateInputs,
 * which sets m_bIsInputFieldsReady and sends a guide or error message through FireMsgtoUI. In this
 * code the combo gets items only from LoadRotaryAxes, so that call must come before SetDefaultAxis
 * or RotaryAxis can select anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteUI.Forms.CustomControl;
using SMcMaster;

namespace NCLiteUI.Forms.WorkOffset
{
    public class SetRotaryAxisWithKey : Form_SetWorkOffsetBase
    {
        private TableLayoutPanel tableLayoutPanel4;
        private TextBox tb_Angle;
        private Label label8;
        private GroupBox gb_measurement;
        private Label label12;
        private Label label10;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel1;
        private Panel panel_forCounter;
        private Panel panel3;
        private Panel panel4;
        public WkoListControl wkoListControl1;
        private PCDStarTextBox tb_offsetAngle;
        private GroupBox gb_rotTable;
        private TableLayoutPanel tableLayoutPanel6;
        private Label lbl_warningAxisID;
        private Label label9;
        private ComboBox cb_axis;
        private MotionParamControl motionParamControl1;

        /// <summary>
        /// Optional callback run on each axis selection change, before revalidation; when null,
        /// nothing outside is told.
        /// </summary>
        public Invokingdelegate TriggerRotaryAxisChanged = null;
        private System.ComponentModel.IContainer components = null;

        public SetRotaryAxisWithKey()
        {
            InitializeComponent();

            // Lets the form be placed inside another control instead of opening as its own window.
            this.SetTopLevel(false);
            InitialResourceString();
            AddCounter(panel_forCounter);
        }

        protected override void InitialResourceString()
        {
            gb_rotTable.Text = GlobalResource.StringRes.PCD_ROTARY_TABLE;
            label9.Text = GlobalResource.StringRes.PCD_AXIS_ID;
            gb_measurement.Text = GlobalResource.StringRes.Form_Work_Offset_Set_Rotary_Axis_Measurement;
            label8.Text = GlobalResource.StringRes.Form_Caption_Angle;
            label10.Text = GlobalResource.StringRes.Form_Caption_Measured;
            label12.Text = GlobalResource.StringRes.Form_Caption_Target;
        }

        public override MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        override public void ClearAllInput()
        {
            tb_Angle.Text = string.Empty;
            // Writes a formatted zero, not empty text, so the offset box keeps a numeric value
            // after clearing while the measured angle is blanked.
            OffsetAngle = 0;
            // Only reselects when exactly one axis is loaded; with several, the current selection
            // is left as it is.
            SetDefaultAxis();
        }

        public override bool CheckNominalAvailable()
        {
            return this.ValidateInputs(false);
        }

        public override void EnableControls(bool bEnabled)
        {
            cb_axis.Enabled = bEnabled;
            // The measured angle stays read-only and out of the tab order whatever bEnabled is;
            // only the axis and offset angle follow the flag.
            tb_Angle.ReadOnly = true;
            tb_offsetAngle.ReadOnly = !bEnabled;

            tb_Angle.TabStop = false;
            tb_offsetAngle.TabStop = bEnabled;

            this.motionParamControl1.EnableControls(bEnabled);
            this.wkoListControl1.EnableControls(bEnabled);
        }

        public override void LogScreen()
        {
            base.LogScreen();
        }

        override public bool ValidateInputs(bool bMsgRequired)
        {
            // In the designer every check is skipped and the result is true.
            bool b = (this.DesignMode == false);
            if (b)
            {
                // Once learning is complete, a work offset name is required; this returns early,
                // so the angle and axis checks don't run and the axis warning label keeps its old
                // state.
                if (m_bLearnCompleted && string.IsNullOrEmpty(wkoListControl1.workOffsetName))
                {
                    b &= false;
                    m_bIsInputFieldsReady = b;

                    if (bMsgRequired)
                    {
                        FireMsgtoUI(b, GlobalResource.StringRes.MSG_SELECT_WORKOFFSET);
                        bMsgRequired = false;
                    }
                    return b;
                }

                if (tb_offsetAngle.ValueOkay == false)
                {
                    b &= false;
                }

                // The assignment inside the test both shows and hides the warning label, matching
                // whether the sentinel for "no axis" is selected.
                if ((lbl_warningAxisID.Visible = (RotaryAxis == (MachineAxesEnum)(-1))))
                {
                    b &= false;
                }
            }

            m_bIsInputFieldsReady = b;

            // Messages are sent only when asked: the current guide text on success, the generic
            // input-required text on failure.
            if (b)
            {
                if (bMsgRequired) FireMsgtoUI(b, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired) FireMsgtoUI(b, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }

            return b;
        }

        private void SetRotaryAxisWithKey_Load(object sender, EventArgs e)
        {
            // Tab order runs row by row, left to right.
            this.InitTabOrderManager(TabOrderManager.TabScheme.RowWise_LeftToRightOnly);

            SetFormTitle(this, GlobalResource.StringRes.PCD_SET_ROT_AXIS_ANGLE_KEY);

            // PrehitAngleControl
            this.motionParamControl1.ShowDistance(false);
            this.motionParamControl1.UpdatePrehitTitle(GlobalResource.StringRes.PCD_PREHIT_ANGLE + ":");
            // The prehit value is edited as an angle and the distance field is hidden, since this
            // form measures rotation.
            this.motionParamControl1.IsAngle = true;

            UpdateMachineStatusInfo("");

            pb_Image.Hide();
            cb_axis.Focus();
        }

        public double OffsetAngle
        {
            get
            {
                return Global.ConvertToDouble(tb_offsetAngle.PCDText);
            }
            set
            {
                textControl(tb_offsetAngle, globalManager.FormatAngleValue(value, true));
            }
        }

        public double RotationAngle
        {
            get
            {
                return Global.ConvertToDouble(tb_Angle.Text);
            }
            set
            {
                textControl(tb_Angle, globalManager.FormatAngleValue(value, true));
            }
        }

        public MachineAxesEnum RotaryAxis
        {
            get
            {
                // (MachineAxesEnum)(-1) is the "no axis" sentinel that ValidateInputs tests for;
                // it covers both no selection and a selected item that is not an AxisDef.
                if (cb_axis.SelectedItem == null) return (MachineAxesEnum)(-1);

                if (cb_axis.SelectedItem is AxisDef)
                {
                    AxisDef axi = cb_axis.SelectedItem as AxisDef;
                    return axi.MaptoNCGAxisID;
                }
                return (MachineAxesEnum)(-1);
            }
            set
            {
                cb_axis.SelectedItem = GetAxis(value);
            }
        }

        // Because KinematicSettings is not available, Calling procedure can insert the list
        public void LoadRotaryAxes(List<AxisDef> axes)
        {
            // Appends without clearing, so a second call duplicates entries, and then
            // SetDefaultAxis's single-item test no longer passes.
            for (int noAxis = 0; noAxis < axes.Count; noAxis++)
            {
                cb_axis.Items.Add(axes[noAxis]);
            }
        }

        public void SetDefaultAxis()
        {
            if (cb_axis.Items.Count == 1)
            {
                cb_axis.SelectedIndex = 0; // first Rotary Axis
            }
        }

        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            // Validation and its message run only while NeedUpdateUI is true.
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        private void cb_axis_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TriggerRotaryAxisChanged != null)
            {
                TriggerRotaryAxisChanged();
            }
            // Setting SelectedItem from cb_axis_TextChanged can raise this handler too, so the
            // callback and validation may run twice for one edit.
            ValidateInputs(true);
        }
        private void cb_axis_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Maps typed text back to an axis item; if GetAxis throws, the selection and text
                // are cleared and the error logged, and validation still runs so the warning label
                // shows.
                cb_axis.SelectedItem = GetAxis(cb_axis.Text.ToString());
            }
            catch (Exception ex)
            {
                cb_axis.SelectedItem = null;
                cb_axis.Text = string.Empty;
                Console.WriteLine("Cb_axis Text is not illegal after text change. Assign null to select Item>>" + ex.Message);
                Bugout.CreateException(ex);
            }
            ValidateInputs(true);
        }
        
        public override System.Windows.Forms.Control GetSubForm()
        {
            return tableLayoutPanel2;
        }

        public override WkoListControl GetWKOListControl()
        {
            return wkoListControl1;
        }

        /// <summary>
        /// Gives the base class access to the axis combo.
        /// </summary>
        protected override ComboBox GetAxisCombobox()
        {
            return cb_axis;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Besides layout, this wires the event handlers: offset-angle TextChangedEvent, the
        /// combo's SelectedIndexChanged and TextChanged, and the form Load; the offset box spans
        /// two columns and the measured box starts read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetRotaryAxisWithKey));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_Angle = new System.Windows.Forms.TextBox();
            this.tb_offsetAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_measurement = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.gb_rotTable = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_warningAxisID = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_axis = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.wkoListControl1 = new NCLiteUI.Forms.CustomControl.WkoListControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.gb_measurement.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_rotTable.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_grapicHelp
            // 
            this.pb_grapicHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(184)))));
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label12, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_Angle, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_offsetAngle, 3, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // tb_Angle
            // 
            resources.ApplyResources(this.tb_Angle, "tb_Angle");
            this.tb_Angle.Name = "tb_Angle";
            this.tb_Angle.ReadOnly = true;
            this.tb_Angle.TabStop = false;
            // 
            // tb_offsetAngle
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.tb_offsetAngle, 2);
            resources.ApplyResources(this.tb_offsetAngle, "tb_offsetAngle");
            this.tb_offsetAngle.Name = "tb_offsetAngle";
            this.tb_offsetAngle.PCDText = "";
            this.tb_offsetAngle.ReadOnly = false;
            this.tb_offsetAngle.TextEntryMode = KeyBoard.EntryMode.ModalDialog;
            this.tb_offsetAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetAngle.WarningStarVisibility = true;
            this.tb_offsetAngle.TextChangedEvent += new System.EventHandler(this.TextBoxs_TextChanged);
            // 
            // gb_measurement
            // 
            this.gb_measurement.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.gb_measurement, "gb_measurement");
            this.gb_measurement.Name = "gb_measurement";
            this.gb_measurement.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.motionParamControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gb_rotTable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_measurement, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // gb_rotTable
            // 
            this.gb_rotTable.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.gb_rotTable, "gb_rotTable");
            this.gb_rotTable.Name = "gb_rotTable";
            this.gb_rotTable.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.lbl_warningAxisID, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.cb_axis, 2, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // lbl_warningAxisID
            // 
            resources.ApplyResources(this.lbl_warningAxisID, "lbl_warningAxisID");
            this.lbl_warningAxisID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningAxisID.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningAxisID.Name = "lbl_warningAxisID";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label9.Name = "label9";
            // 
            // cb_axis
            // 
            resources.ApplyResources(this.cb_axis, "cb_axis");
            this.cb_axis.FormattingEnabled = true;
            this.cb_axis.Name = "cb_axis";
            this.cb_axis.SelectedIndexChanged += new System.EventHandler(this.cb_axis_SelectedIndexChanged);
            this.cb_axis.TextChanged += new System.EventHandler(this.cb_axis_TextChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel2.SetRowSpan(this.panel1, 2);
            // 
            // panel_forCounter
            // 
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.tableLayoutPanel2.SetRowSpan(this.panel3, 2);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.wkoListControl1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            this.tableLayoutPanel2.SetRowSpan(this.panel4, 3);
            // 
            // wkoListControl1
            // 
            this.wkoListControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.wkoListControl1, "wkoListControl1");
            this.wkoListControl1.Name = "wkoListControl1";
            this.wkoListControl1.workOffsetName = "";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "SetRotaryAxisWithKey";
            this.Load += new System.EventHandler(this.SetRotaryAxisWithKey_Load);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.gb_measurement.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_rotTable.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
