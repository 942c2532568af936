/*
 * Sub-form for setting a rotary axis angle against a flat. The user picks a rotary axis, sees a
 * measured angle, enters a target offset angle and chooses a work offset. It plugs into
 * Form_SetWorkOffsetBase through overrides that expose its layout, axis combo, motion parameters
 * and work offset list. Text changes, axis changes and base-class checks all funnel into
 * ValidateInputs, which records readiness in m_bIsInputFieldsReady and posts a guide or error
 * message.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.Collections.Generic;
using NCLiteUI.Forms.CustomControl;
using System.ComponentModel;

namespace NCLiteUI.Forms.WorkOffset
{
    public class SetRotaryAxisWithFlat : Form_SetWorkOffsetBase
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
        /// Optional callback raised on each axis selection change, before the inputs are
        /// revalidated; null means nothing is notified.
        /// </summary>
        public ancestorForm.Invokingdelegate TriggerRotaryAxisChanged = null;

        private System.ComponentModel.IContainer components = null;

        public SetRotaryAxisWithFlat()
        {
            InitializeComponent();
            // A top-level form cannot be added to another control's collection, so this lets a
            // host embed the form.
            this.SetTopLevel(false);
            InitialResourceString();
            // The counter display goes into the panel in column 0 of tableLayoutPanel2.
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

        /// <summary>
        /// Resets to a blank measured angle and a formatted zero offset, and selects the axis when
        /// only one exists.
        /// </summary>
        public override void ClearAllInput()
        {
            tb_Angle.Text = string.Empty;
            OffsetAngle = 0;
            SetDefaultAxis();
        }

        /// <summary>
        /// Runs the same checks without posting a message, so callers can query readiness silently.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        public override void EnableControls(bool bEnabled)
        {
            cb_axis.Enabled = bEnabled;
            // The boxes become read-only rather than disabled, and they lose their tab stops while
            // locked.
            tb_Angle.ReadOnly = !bEnabled;
            tb_offsetAngle.ReadOnly = !bEnabled;

            tb_Angle.TabStop = bEnabled;
            tb_offsetAngle.TabStop = bEnabled;

            motionParamControl1.EnableControls(bEnabled);
			wkoListControl1.EnableControls(bEnabled);
		}

        public override void LogScreen()
        {
            base.LogScreen();

        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // In the designer nothing is validated and the result is false.
            bool bInputValuesOk = this.DesignMode ? false : true;


            if (bInputValuesOk)
            {
                // Check WKO name input
                if (m_bLearnCompleted && string.IsNullOrEmpty(wkoListControl1.workOffsetName))
                {
                    // Missing WKO information
                    bInputValuesOk = false;
                    m_bIsInputFieldsReady = bInputValuesOk;
                    if (bMsgRequired)
                    {
                        FireMsgtoUI(bInputValuesOk, GlobalResource.StringRes.MSG_SELECT_WORKOFFSET);
                        bMsgRequired = false; // msg has been sent. No need anymore.
                    }
                    return bInputValuesOk;
                }



                if (!tb_offsetAngle.ValueOkay)
                {
                    bInputValuesOk = false;
                }

                // The assignment is intended: the warning label shows exactly when no axis is
                // selected, and that same value fails validation.
                if (lbl_warningAxisID.Visible = (RotaryAxis == Kinematics.MachineAxesEnum.None))
                {
                    bInputValuesOk = false; 
                }
            }

            m_bIsInputFieldsReady = bInputValuesOk;
            if (bInputValuesOk)
            {
                if (bMsgRequired) FireMsgtoUI(bInputValuesOk, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired) FireMsgtoUI(bInputValuesOk, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            return bInputValuesOk;
        }

        private void SetRotaryAxisWithFlat_Load(object sender, EventArgs e)
        {
            // set the tas order sceme

            InitTabOrderManager(SMcMaster.TabOrderManager.TabScheme.DownFirst);

            SetFormTitle(this, GlobalResource.StringRes.PCD_SET_ROT_AXIS_ANGLE_FLAT);
            motionParamControl1.UpdateSearchAngleTitle(GlobalResource.StringRes.PCD_ANGLE_RANGE + ":");
            motionParamControl1.UpdatePrehitTitle(GlobalResource.StringRes.PCD_PREHIT_ANGLE + ":");
            // Switches the motion parameters to angle mode, overriding the designer's false.
            motionParamControl1.IsAngle = true;
            UpdateMachineStatusInfo("" );
            pb_Image.Hide(); // not required for version1.
            cb_axis.Focus();
        }


        public double OffsetAngle
        {
            // Parsed from PCDText on every read. The setter writes the text formatted by
            // FormatAngleValue.
            get { return Global.ConvertToDouble(tb_offsetAngle.PCDText); }
            set
            {
                textControl(tb_offsetAngle, globalManager.FormatAngleValue(value, true));
            }
        }

        public double RotationAngle
        {
            // tb_Angle starts read-only with no tab stop, so this value is normally filled through
            // the setter.
            get { return Global.ConvertToDouble(tb_Angle.Text); }
            set
            {
                textControl(tb_Angle, globalManager.FormatAngleValue(value, true));
            }
        }

        public Kinematics.MachineAxesEnum RotaryAxis
        {
            get
            {
                // No selection, or a selected item that is not an AxisDef, yields None, which
                // ValidateInputs treats as a missing axis.
                if (cb_axis.SelectedItem == null) return Kinematics.MachineAxesEnum.None;
                if (cb_axis.SelectedItem is Kinematics.AxisDef)
                {
                    Kinematics.AxisDef item = cb_axis.SelectedItem as Kinematics.AxisDef;
                    return item.MaptoNCGAxisID;
                }
                return Kinematics.MachineAxesEnum.None;
            }
            set
            {
                cb_axis.SelectedItem = GetAxis(value); //rearrange Axis, DRO is set earlier when input A axis. 
            }
        }

        /// <summary>
        /// Appends to the items the combo already holds; the list shows each AxisDef's ToString.
        /// </summary>
        public void LoadRotaryAxes(List<Kinematics.AxisDef> axes)
        {
            for (int i = 0; i < axes.Count; i++)
            {
                cb_axis.Items.Add(axes[i]);
            }


        }

        public void SetDefaultAxis()
        {
            // With exactly one axis it is selected automatically; with zero or several, the
            // current selection is left unchanged.
            if (cb_axis.Items.Count == 1)
            {
                cb_axis.SelectedIndex = 0;
            }
        }

        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            // Raised by tb_offsetAngle.TextChangedEvent; validation with a message runs only while
            // NeedUpdateUI is true.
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
            ValidateInputs(true);
        }

        private void cb_axis_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Typed text is matched to an axis by GetAxis. If that throws, the selection and
                // text are cleared and the exception logged, so validation then reports the
                // missing axis.
                cb_axis.SelectedItem = GetAxis(cb_axis.Text.ToString());
            }
            catch (Exception ex)
            {
                cb_axis.SelectedItem = null;
                cb_axis.Text = string.Empty;
                Console.WriteLine("Cb_axis Text is not illegal after text change. Assign null to select Item>>" + ex.Message);
                Garrolor.Software.NCGage.HelperLib.Bugout.CreateException(ex);
            }
            ValidateInputs(true);
        }

        public override Control GetSubForm()
        {
            // The whole layout root is handed to the base class as the sub-form content.
            return tableLayoutPanel2;
        }
        public override WkoListControl GetWKOListControl()
        {
            return wkoListControl1;
        }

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

        /// <summary>
        /// Designer layout. Besides placing controls, it wires tb_offsetAngle.TextChangedEvent,
        /// both cb_axis events and Load, and sets defaults that Load and EnableControls later
        /// change.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetRotaryAxisWithFlat));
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
            this.tb_offsetAngle.TextEntryMode = KeyBoard.EntryMode.Number;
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
            // SetRotaryAxisWithFlat
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "SetRotaryAxisWithFlat";
            this.Load += new System.EventHandler(this.SetRotaryAxisWithFlat_Load);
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
    }
}
