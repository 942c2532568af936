/*
 * Hosts the kinematics setup panel as a child window inside the main frame and exposes the 4th
 * axis, 5th axis and sub-spindle definitions as properties, each forwarding to one of three axis
 * definition controls. One combo box, cb_stackOrder, serves two purposes. ShowSpecialAxisOption
 * fills it with wrist probe directions, read back through ProbeDirection. The DominantAxis setter
 * fills it with rotary table stacking choices, read back through the DominantAxis getter. Both
 * read the axis controls' current Axis and Type, so the axis properties must be set first. Edits
 * in any axis control re-run input validation and update the status line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using NCLiteCore;
using Kinematics;
using SMcMaster;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.Main;
using NCLiteUI.Forms.Utility;

namespace NCLiteUI.Forms.Setup
{
    public class Form_KinematicsSetup : baseForm
    {
        private AxisType m_axisType = AxisType.ROTARY_TABLE;

        public Form_KinematicsSetup()
        {
            InitializeComponent();
            // The form is embedded rather than shown on its own, and CreateParams below supplies
            // the parent window handle and size.
            SetTopLevel(false);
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

        /// <summary>
        /// Resets all three axis controls to UNDEF, so axis values assigned before the form first
        /// loads are replaced.
        /// </summary>
        private void Form_KinematicsSetup_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, GlobalResource.StringRes.PCD_KINEMATICS_SETUP);
            SetFormImage(this, Global.LogoImageList.Images["KINEMATICSSETUP"]);
            UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_SAVE_CHANGE_ON_SETUP);

            axisDefControl4th.Axis = MachineAxesEnum.UNDEF;
            axisDefControl5th.Axis = MachineAxesEnum.UNDEF;
            saxisDefControlsubSpindle.Axis = MachineAxesEnum.UNDEF;
            tabSchemeProvider = new TabSchemeProvider();
            // Orders tab navigation across each row of the layout before moving down.
            tabSchemeProvider.SetTabScheme(this, TabOrderManager.TabScheme.AcrossFirst);
            this.Focus();
        }

        /// <summary>
        /// Returns the axis of whichever slot is typed as a wrist axis. If both slots are wrist
        /// axes, the 5th wins because its check runs last. If neither is, it returns UNDEF.
        /// </summary>
        private MachineAxesEnum getWristAxis()
        {
            MachineAxesEnum wristAxiss = MachineAxesEnum.UNDEF;
            if (The4thAxisType == AxisType.WRIST_AXIS)
            {
                wristAxiss = The4thAxis;
            }
            if (The5thAxisType == AxisType.WRIST_AXIS)
            {
                wristAxiss = The5thAxis;
            }
            return wristAxiss;
        }

        /// <summary>
        /// Adapts the option group to the special axis kind. Rotary table shows the stacking
        /// caption with a 350-wide combo. Wrist axis fills the combo with probe directions, shows
        /// the machine settings group and narrows the combo to 150. Any other kind hides the option
        /// group. The machine settings group is hidden at the start and shown again only in the
        /// wrist case.
        /// </summary>
        public void ShowSpecialAxisOption(AxisType i_AxisType)
        {
            m_axisType = i_AxisType;

            gb_machineSettings.Hide();
            if (i_AxisType == AxisType.ROTARY_TABLE)
            {
                gb_rtstackorder.Text = GlobalResource.StringRes.PCD_CAP_KINEMATICS_OPTION_STACK_TABLE;
                cb_stackOrder.Size = new System.Drawing.Size(350, cb_stackOrder.Height);
            }
            else if (i_AxisType == AxisType.WRIST_AXIS)
            {
                gb_rtstackorder.Text = GlobalResource.StringRes.PCD_CAP_KINEMATICS_OPTION_WRIST_DIRECTION;
                // Items are appended without clearing, so the combo is expected to be empty before
                // this runs.
                string[] MeasurementFace = Enum.GetNames(typeof(Utilities.MeasurementFace));
                foreach (String measurementFace in MeasurementFace)
                {
                    if(measurementFace == Utilities.MeasurementFace.FACE_NONE.ToString())
                    {
                        continue;
                    }
                    // Only three faces are offered for a B wrist and a different three for a C
                    // wrist. For any other wrist axis, nothing is added.
                    if (getWristAxis() == MachineAxesEnum.B)
                    {
                        if (measurementFace == Utilities.MeasurementFace.FACE_K_TO_S.ToString()
                        || measurementFace == Utilities.MeasurementFace.FACE_K_PLUS90_TO_S.ToString()
                        || measurementFace == Utilities.MeasurementFace.FACE_S_TO_K_NCP90.ToString())
                            cb_stackOrder.Items.Add(measurementFace);
                    }
                    if (getWristAxis() == MachineAxesEnum.C)
                    {
                        if (measurementFace == Utilities.MeasurementFace.FACE_K_TO_S.ToString()
                        || measurementFace == Utilities.MeasurementFace.FACE_K_PLUS90_TO_I.ToString()
                        || measurementFace == Utilities.MeasurementFace.FACE_I_TO_K_PLUS90.ToString())
                            cb_stackOrder.Items.Add(measurementFace);
                    }
                    
                }
                // FACE_K_TO_S is in both filtered sets, so it is the default selection for B and C
                // wrists.
                cb_stackOrder.SelectedItem = Utilities.MeasurementFace.FACE_K_TO_S.ToString();
                cb_stackOrder.Size = new System.Drawing.Size(150, cb_stackOrder.Height);
                gb_machineSettings.Visible = true;
            }
            else
            {
                gb_rtstackorder.Hide();
            }
        }

        /// <summary>
        /// Parses the selected item's text back into the enum. This only works when the combo holds
        /// face names (wrist mode) and an item is selected. A null selection or a formatted
        /// stacking string cannot be parsed.
        /// </summary>
        public MeasurementFace ProbeDirection
        {
            get
            {
                return (MeasurementFace)Enum.Parse(typeof(MeasurementFace), cb_stackOrder.SelectedItem.ToString());
            }
            set
            {
                cb_stackOrder.SelectedItem = value.ToString();
            }
        }

        /// <summary>
        /// Adds the two stacking orders for the first two rotary axes. Item i corresponds to
        /// axes[i] being the dominant axis. For example, with axes [A, C], item 0 is formatted with
        /// C then A and item 1 with A then C. With fewer than two axes, nothing is added, so the
        /// combo stays empty.
        /// </summary>
        private void initDominantAxesCombo(List<MachineAxesEnum> axes)
        {
            if (axes.Count >= 2)
            {
                cb_stackOrder.Items.Add(string.Format(GlobalResource.StringRes.PCD_PARAM_TABLE_P1_IS_ON_TABLE_P2, axes[1], axes[0]));
                cb_stackOrder.Items.Add(string.Format(GlobalResource.StringRes.PCD_PARAM_TABLE_P1_IS_ON_TABLE_P2, axes[0], axes[1]));
            }
        }
        /// <summary>
        /// Collects the rotary-table axes in slot order, 4th before 5th, and reports whether at
        /// least one was found.
        /// </summary>
        private bool getRotaryAxes(out List<MachineAxesEnum> axes)
        {
            bool ret = false;
            axes = new List<MachineAxesEnum>();
            if (The4thAxisType == AxisType.ROTARY_TABLE)
                axes.Add(The4thAxis);
            if (The5thAxisType == AxisType.ROTARY_TABLE)
                axes.Add(The5thAxis);
            if (axes.Count > 0)
                ret = true;

            return ret;
        }

        /// <summary>
        /// Write-only. The pivot distance box is read-only, so this is its only source of text.
        /// </summary>
        public double PivotDistance
        {
            set
            {
                textControl(tb_pivotDistance, value.ToString());
            }
        }

        /// <summary>
        /// The getter maps the combo index straight onto the rotary axis list, relying on the item
        /// order built by initDominantAxesCombo. It yields UNDEF on a mill-turn machine, when there
        /// is no rotary table axis, or when nothing is selected.
        /// </summary>
        public MachineAxesEnum DominantAxis
        {
            get
            {
                List<MachineAxesEnum> axes;
                MachineManager machieManager = NCLiteCore.Core.MachineManager;

                if (!machieManager.isMillTurn())
                {
                    if (getRotaryAxes(out axes))
                    {
                        if (cb_stackOrder.SelectedIndex < 0)
                            return MachineAxesEnum.UNDEF;
                        return axes[cb_stackOrder.SelectedIndex];
                    }
                }
                return MachineAxesEnum.UNDEF;
            }
            set
            {
                // UNDEF leaves the combo untouched, so no stacking choices are offered.
                if (value != MachineAxesEnum.UNDEF)
                {
                    List<MachineAxesEnum> axes;
                    MachineManager machieManager = NCLiteCore.Core.MachineManager;

                    if (!machieManager.isMillTurn())
                    {
                        bool succ = getRotaryAxes(out axes);
                        // Fills the combo and then selects the item whose index matches the
                        // value's position in the axis list. For example, with axes [A, C] and
                        // value C, item 1 is selected. A value that is not a rotary axis leaves
                        // nothing selected.
                        initDominantAxesCombo(axes);

                        for (int i = 0; i < axes.Count; i++)
                        {
                            if (value == axes[i] && i < cb_stackOrder.Items.Count)
                            {
                                cb_stackOrder.SelectedItem = cb_stackOrder.Items[i];
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The remaining properties pass straight through to the sub-spindle, 4th and 5th axis
        /// controls. Getters return whatever the control holds, including UNDEF values set at load.
        /// </summary>
        public MachineAxesEnum SubSpindleAxis
        {
            get
            {
                return saxisDefControlsubSpindle.Axis;
            }
            set
            {
                saxisDefControlsubSpindle.Axis = value;
            }
        }

        public AxisType SubSpindleType
        {
            get
            {
                return saxisDefControlsubSpindle.Type;
            }
            set
            {
                saxisDefControlsubSpindle.Type = value;
            }
        }
        

        public double[] SubSpindlePivotXYZ
        {
            get
            {
                return saxisDefControlsubSpindle.Center;
            }
            set
            {
                saxisDefControlsubSpindle.Center = value;
            }
        }

        

        public MachineAxesEnum The4thAxis
        {
            get
            {
                return axisDefControl4th.Axis;
            }
            set
            {
                axisDefControl4th.Axis = value;
            }
        }

        public AxisType The4thAxisType
        {
            get
            {
                return axisDefControl4th.Type;
            }
            set
            {
                axisDefControl4th.Type = value;
            }
        }

        

        public double[] The4thPivotXYZ
        {
            get
            {
                return axisDefControl4th.Center;
            }
            set
            {
                axisDefControl4th.Center = value;
            }
        }

        public double[] The4thRotateIJK
        {
            get
            {
                return axisDefControl4th.IJK;
            }
            set
            {
                axisDefControl4th.IJK = value;
            }
        }

        

        public double The4thStartAngle
        {
            get
            {
                return axisDefControl4th.StartAngle;
            }
            set
            {
                axisDefControl4th.StartAngle = value;
            }
        }

        public double The4thEndAngle
        {
            get
            {
                return axisDefControl4th.EndAngle;
            }
            set
            {
                axisDefControl4th.EndAngle = value;
            }
        }

        

        public bool The4thIsClockwise
        {
            get
            {
                return axisDefControl4th.IsClockwise;
            }
            set
            {
                axisDefControl4th.IsClockwise = value;
            }
        }

         

        public MachineAxesEnum The5thAxis
        {
            get
            {
                return axisDefControl5th.Axis;
            }
            set
            {
                axisDefControl5th.Axis = value;
            }
        }

        public AxisType The5thAxisType
        {
            get
            {
                return axisDefControl5th.Type;
            }
            set
            {
                axisDefControl5th.Type = value;
            }
        }

         

        public double[] The5thPivotXYZ
        {
            get
            {
                return axisDefControl5th.Center;
            }
            set
            {
                axisDefControl5th.Center = value;
            }
        }

        public double[] The5thRotateIJK
        {
            get
            {
                return axisDefControl5th.IJK;
            }
            set
            {
                axisDefControl5th.IJK = value;
            }
        }

        

        public double The5thStartAngle
        {
            get
            {
                return axisDefControl5th.StartAngle;
            }
            set
            {
                axisDefControl5th.StartAngle = value;
            }
        }

        public double The5thEndAngle
        {
            get
            {
                return axisDefControl5th.EndAngle;
            }
            set
            {
                axisDefControl5th.EndAngle = value;
            }
        }

        

        public bool The5thIsClockwise
        {
            get
            {
                return axisDefControl5th.IsClockwise;
            }
            set
            {
                axisDefControl5th.IsClockwise = value;
            }
        }

         
        
        #region Input Check
        /// <summary>
        /// Wired to the change event of all three axis controls. It shows either the required-input
        /// message or the save reminder, depending on validation.
        /// </summary>
        private void InputTextChanged(object sender, EventArgs e)
        {
            if (!CheckInputValueOK())
            {
                UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            else
                UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_SAVE_CHANGE_ON_SETUP);
        }

        /// <summary>
        /// Delegates validation to UIValidate over this form's Controls collection.
        /// </summary>
        private Boolean CheckInputValueOK()
        {
            Boolean result = false;

            result = UIValidate.CheckAllPCDStarTextBoxInputOK(Controls);

            return result;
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
        /// cb_stackOrder uses DropDownList, so only listed items can be selected. All three axis
        /// controls start with zeroed three-element Center arrays and UNDEF axis and type.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_KinematicsSetup));
            this.gb_rtstackorder = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_stackOrder = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_machineSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_pivotDistance = new System.Windows.Forms.TextBox();
            this.axisDefControl5th = new NCLiteUI.Forms.CustomControl.AxisDefControl();
            this.axisDefControl4th = new NCLiteUI.Forms.CustomControl.AxisDefControl();
            this.saxisDefControlsubSpindle = new NCLiteUI.Forms.CustomControl.SimpleAxisDefControl();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.gb_rtstackorder.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.gb_machineSettings.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(0, 94, 184);
            // 
            // gb_rtstackorder
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.gb_rtstackorder, 3);
            this.gb_rtstackorder.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.gb_rtstackorder, "gb_rtstackorder");
            this.gb_rtstackorder.Name = "gb_rtstackorder";
            this.tableLayoutPanel4.SetRowSpan(this.gb_rtstackorder, 2);
            this.gb_rtstackorder.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.cb_stackOrder, 1, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // cb_stackOrder
            // 
            resources.ApplyResources(this.cb_stackOrder, "cb_stackOrder");
            this.cb_stackOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_stackOrder.FormattingEnabled = true;
            this.cb_stackOrder.Name = "cb_stackOrder";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.gb_rtstackorder, 6, 5);
            this.tableLayoutPanel4.Controls.Add(this.gb_machineSettings, 6, 7);
            this.tableLayoutPanel4.Controls.Add(this.axisDefControl5th, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.axisDefControl4th, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.saxisDefControlsubSpindle, 6, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // gb_machineSettings
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.gb_machineSettings, 3);
            this.gb_machineSettings.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_machineSettings, "gb_machineSettings");
            this.gb_machineSettings.Name = "gb_machineSettings";
            this.tableLayoutPanel4.SetRowSpan(this.gb_machineSettings, 3);
            this.gb_machineSettings.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_pivotDistance, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_pivotDistance
            // 
            resources.ApplyResources(this.tb_pivotDistance, "tb_pivotDistance");
            this.tb_pivotDistance.Name = "tb_pivotDistance";
            this.tb_pivotDistance.ReadOnly = true;
            // 
            // axisDefControl5th
            // 
            this.axisDefControl5th.Axis = MachineAxesEnum.UNDEF;
            this.axisDefControl5th.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.axisDefControl5th.Center = new double[3];
            this.tableLayoutPanel4.SetColumnSpan(this.axisDefControl5th, 3);
            resources.ApplyResources(this.axisDefControl5th, "axisDefControl5th");
            this.axisDefControl5th.EnableAndShowCenter = true;
            this.axisDefControl5th.EndAngle = 0D;
            this.axisDefControl5th.IJK = new double[3];
            this.axisDefControl5th.IsClockwise = false;
            this.axisDefControl5th.Name = "axisDefControl5th";
            this.tableLayoutPanel4.SetRowSpan(this.axisDefControl5th, 10);
            this.axisDefControl5th.StartAngle = 0D;
            this.axisDefControl5th.TitleName = "5th Axis";
            this.axisDefControl5th.Type = AxisType.UNDEF;
            this.axisDefControl5th.hTextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // axisDefControl4th
            // 
            this.axisDefControl4th.Axis = MachineAxesEnum.UNDEF;
            this.axisDefControl4th.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.axisDefControl4th.Center = new double[3];
            this.tableLayoutPanel4.SetColumnSpan(this.axisDefControl4th, 3);
            resources.ApplyResources(this.axisDefControl4th, "axisDefControl4th");
            this.axisDefControl4th.EnableAndShowCenter = true;
            this.axisDefControl4th.EndAngle = 0D;
            this.axisDefControl4th.IJK = new double[3];
            this.axisDefControl4th.IsClockwise = false;
            this.axisDefControl4th.Name = "axisDefControl4th";
            this.tableLayoutPanel4.SetRowSpan(this.axisDefControl4th, 10);
            this.axisDefControl4th.StartAngle = 0D;
            this.axisDefControl4th.TitleName = "4th Axis";
            this.axisDefControl4th.Type = AxisType.UNDEF;
            this.axisDefControl4th.hTextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // saxisDefControlsubSpindle
            // 
            this.saxisDefControlsubSpindle.Axis = MachineAxesEnum.UNDEF;
            this.saxisDefControlsubSpindle.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.saxisDefControlsubSpindle.Center = new double[3];
            this.tableLayoutPanel4.SetColumnSpan(this.saxisDefControlsubSpindle, 3);
            resources.ApplyResources(this.saxisDefControlsubSpindle, "saxisDefControlsubSpindle");
            this.saxisDefControlsubSpindle.EnableAndShowCenter = true;
            this.saxisDefControlsubSpindle.Name = "saxisDefControlsubSpindle";
            this.tableLayoutPanel4.SetRowSpan(this.saxisDefControlsubSpindle, 5);
            this.saxisDefControlsubSpindle.TitleName = "SubSpindle";
            this.saxisDefControlsubSpindle.Type = AxisType.UNDEF;
            this.saxisDefControlsubSpindle.hTextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // Form_KinematicsSetup
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "Form_KinematicsSetup";
            this.Load += new System.EventHandler(this.Form_KinematicsSetup_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel4, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.gb_rtstackorder.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.gb_machineSettings.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gb_rtstackorder;
        private System.Windows.Forms.ComboBox cb_stackOrder;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.GroupBox gb_machineSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_pivotDistance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private NCLiteUI.Forms.CustomControl.AxisDefControl axisDefControl5th;
        private NCLiteUI.Forms.CustomControl.AxisDefControl axisDefControl4th;
        private NCLiteUI.Forms.CustomControl.SimpleAxisDefControl saxisDefControlsubSpindle;

        #endregion
    }
}
