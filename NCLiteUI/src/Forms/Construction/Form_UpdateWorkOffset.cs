/*
 * Hosts an embedded sub-form for updating a work offset: the user picks a work offset name,
 * assigns a feature to each axis column of a feature-list control, and edits one offset value per
 * axis. On Load the form picks the plain or extended feature control, shows fourth and fifth axis
 * rows according to the axis map given through SetAxisMap, and fills the work offset list.
 * Selecting or clearing a feature in a column arms or disarms that axis's offset box, then
 * re-validates. SetAxisData fills the measured, machine and offset text per axis, and AxesOffset
 * reads the offsets back for axes that have a feature selected. SetAxisMap has to be called before
 * Load, because EnableAxesControls reads the map only there.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using Kinematics;
using Utility.NC.Metrology;
using Utilities.EventArgs;
using GlobalResource;
using NCLiteUI.Forms.Utility;
using NCLiteCore;
using Utilities;

namespace NCLiteUI.Forms.Construction
{
    /// <summary>
    /// Rows are indexed 0 to 4 throughout: X, Y, Z, then the first and second rotary axes found in
    /// the axis map.
    /// </summary>
    public class Form_UpdateWorkOffset : Form_ConstructFeature
    {
        #region Fields
        private NCLiteUI.Forms.CustomControl.FeatureGroupListControl xyzControl;
        private GroupBox groupBox1;
        private TextBox tb_z;
        private TextBox tb_x;
        private TextBox tb_y;
        private Label label8;
        private Label label10;
        private Label label6;
        private Label label2;
        private Label label1;
        private GroupBox gb_wko;
        protected ListBox lb_workoffset;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Callback run after a feature selection has been applied to the offset boxes; it is
        /// skipped while m_bFormLoading is set.
        /// </summary>
        internal ancestorForm.InvokingObjectArg m_FeatureIsSelected = null;
        private Label lbl_Forth;
        private Label lbl_Fifth;
        private TextBox tb_forth;
        private TextBox tb_Fifth;
        private TableLayoutPanel tableLayoutPanel5;
        private CustomControl.CommentControl commentControl1;

        private Panel panel_forControl;
        /// <summary>
        /// The position in this list decides the length of the AxesOffset array, and position i is
        /// read from fixed offset row i, not from the axis the entry names.
        /// </summary>
        private List<AxisDef> m_axisMap = new List<AxisDef>();
        #endregion

        #region Construction
        public Form_UpdateWorkOffset()
        {
            InitializeComponent();

            // Not being top level lets the form live inside another window, matching the child
            // style and parent handle given in CreateParams.
            this.SetTopLevel(false);
            InitialResourceString();
            // Runs after InitialResourceString on purpose, so that for this one OEM value the
            // caption replaces the machine-coordinates text set there.
            lblMachineCoord.Text = Utilities.NCGUtility.OEM == eOEMType.PrecitechBridgit ? StringRes.PCD_REFERENCE : StringRes.PCD_MACHINE_COORDS;
        }

        protected override void InitialResourceString()
        {
            gb_wko.Text = StringRes.PCD_WORK_OFFSET;
            label1.Text = StringRes.Form_Caption_Measured;
            lblMachineCoord.Text = StringRes.PCD_MACHINE_COORDS;
            label2.Text = StringRes.Form_Caption_Target;
        }
        #endregion

        #region Override Functions
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Only child and sibling-clipping bits are set, so the window has no caption or
                // border; its size, position and parent window all come from Global.
                cp.Style = 0x40000000 | 0x04000000; // WS_CHILD | WS_CLIPSIBLINGS
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;
                return cp;
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Stores the caller's list reference; changes the caller makes to that list later are seen
        /// here.
        /// </summary>
        public void SetAxisMap(List<AxisDef> axisMap)
        {
            m_axisMap = axisMap;
        }


        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["WORKOFFSETUPDATE"];
        }

        /// <summary>
        /// Nominal data counts as available exactly when the inputs validate; no message is shown.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {
        }
        /// <summary>
        /// Only an offset box that is visible, enabled and holding an unacceptable value blocks
        /// readiness, so hidden fourth or fifth rows never count. The result is cached in
        /// m_bIsInputFieldsReady, and with bMsgRequired the ready flag is passed to FireMsgtoUI
        /// together with the required-value message.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool ready = true;
            if (tb_offsetx.Visible && tb_offsetx.Enabled && !tb_offsetx.ValueOkay)
            {
                ready = false;
            }
            if (tb_offsety.Visible && tb_offsety.Enabled && !tb_offsety.ValueOkay)
            {
                ready = false;
            }
            if (tb_offsetz.Visible && tb_offsetz.Enabled && !tb_offsetz.ValueOkay)
            {
                ready = false;
            }
            if (tb_offsetForth.Visible && tb_offsetForth.Enabled && !tb_offsetForth.ValueOkay)
            {
                ready = false;
            }
            if (tb_offsetFifth.Visible && tb_offsetFifth.Enabled && !tb_offsetFifth.ValueOkay)
            {
                ready = false;
            }
            
            m_bIsInputFieldsReady = ready;
            if (bMsgRequired)
                FireMsgtoUI(ready, StringRes.MSG_INPUT_VALUE_REQUIRED);

            return ready;
        }

        public override void EnableControls(bool bEnabled)
        { }
        /// <summary>
        /// NeedUpdateUI is turned off while all fifteen boxes are emptied so that PCDTextChanged
        /// does not validate and post a message for every box; it is turned back on at the end.
        /// </summary>
        public override void ClearAllInput()
        {
            NeedUpdateUI = false;
            removeText(tb_x);
            removeText(tb_y);
            removeText(tb_z);
            removeText(tb_forth);
            removeText(tb_Fifth);
            removeText(tb_machX);
            removeText(tb_machY);
            removeText(tb_machZ);
            removeText(tb_machFourth);
            removeText(tb_machFifth);
            removeText(tb_offsetx);
            removeText(tb_offsety);
            removeText(tb_offsetz);
            removeText(tb_offsetForth);
            removeText(tb_offsetFifth);
            NeedUpdateUI = true;
        }
        /// <summary>
        /// Wired to TextChangedEvent of the five offset boxes only; measured and machine boxes are
        /// read-only and do not trigger validation.
        /// </summary>
        void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }
        /// <summary>
        /// Builds one entry per axis map entry, each starting as a default defdouble. Index i from
        /// 0 to 4 is replaced by the parsed and formatted text of offset row i, but only when
        /// GetControlText reports a feature for that column; rows 3 and 4 are formatted as degrees.
        /// Example: with four map entries, a feature on X only and "0.5" in the X offset box,
        /// pos[0] holds 0.5 and pos[1] to pos[3] stay default. Entries past index 4 always stay
        /// default.
        /// </summary>
        public defdouble[] AxesOffset
        {
            get
            {
                defdouble[] pos = new defdouble[m_axisMap.Count];
                for (int j = 0; j < m_axisMap.Count; j++)
                    pos[j] = new defdouble();
                for (int i = 0; i < m_axisMap.Count; i++)
                {
                    string sValue = string.Empty;
                    GetControlText(i, out sValue);
                    if (i == 0 && !string.IsNullOrEmpty(sValue))
                        pos[i] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_offsetx.PCDText)));
                    else if (i == 1 && !string.IsNullOrEmpty(sValue))
                        pos[i] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_offsety.PCDText)));
                    else if (i == 2 && !string.IsNullOrEmpty(sValue))
                        pos[i] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_offsetz.PCDText)));
                    else if (i == 3 && !string.IsNullOrEmpty(sValue))
                        pos[i] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_offsetForth.PCDText), ConvertType.eDegree));
                    else if (i == 4 && !string.IsNullOrEmpty(sValue))
                        pos[i] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_offsetFifth.PCDText), ConvertType.eDegree));
                }
                return pos;
            }
        }

        /// <summary>
        /// Reads the string of the selected list item; the setter selects the item equal to the
        /// given name.
        /// </summary>
        public string WKOName
        {
            get
            {
                return lb_workoffset.SelectedItem.ToString();
            }
            set
            {
                lb_workoffset.SelectedItem = value;
            }
        }
        /// <summary>
        /// ColumnIndex picks the row (0 X, 1 Y, 2 Z, 3 fourth, 4 fifth). An empty CommandName means
        /// no feature for that axis: the offset box becomes read-only, leaves the tab order and is
        /// blanked, and the measured and machine boxes of that row are cleared. A non-empty
        /// CommandName makes the box editable and resets it to "0.0". Example: column 2 with an
        /// empty name blanks tb_offsetz, tb_machZ and tb_z. Other column indexes change nothing.
        /// </summary>
        void UpdateOffsetStatus(UpdateWorkOffsetArgs args)
        {
            switch (args.ColumnIndex)
            {
                case 0:

                    tb_offsetx.ReadOnly = string.IsNullOrEmpty(args.CommandName);
                    tb_offsetx.TabStop = !string.IsNullOrEmpty(args.CommandName);
                    tb_offsetx.PCDText = string.IsNullOrEmpty(args.CommandName) ? string.Empty : "0.0";
                    if (string.IsNullOrEmpty(args.CommandName))
                    {
                        tb_machX.Text = tb_x.Text = string.Empty;
                    }
                    break;
                case 1:
                    tb_offsety.ReadOnly = string.IsNullOrEmpty(args.CommandName);
                    tb_offsety.TabStop = !string.IsNullOrEmpty(args.CommandName);
                    tb_offsety.PCDText = string.IsNullOrEmpty(args.CommandName) ? string.Empty : "0.0";
                    if (string.IsNullOrEmpty(args.CommandName))
                    {
                        tb_machY.Text = tb_y.Text = string.Empty;
                    }
                    break;
                case 2:
                    tb_offsetz.ReadOnly = string.IsNullOrEmpty(args.CommandName);
                    tb_offsetz.TabStop = !string.IsNullOrEmpty(args.CommandName);
                    tb_offsetz.PCDText = string.IsNullOrEmpty(args.CommandName) ? string.Empty : "0.0";
                    if (string.IsNullOrEmpty(args.CommandName))
                    {
                        tb_machZ.Text = tb_z.Text = string.Empty;
                    }
                    break;
                case 3:
                    tb_offsetForth.ReadOnly = string.IsNullOrEmpty(args.CommandName);
                    tb_offsetForth.TabStop = !string.IsNullOrEmpty(args.CommandName);
                    tb_offsetForth.PCDText = string.IsNullOrEmpty(args.CommandName) ? string.Empty : "0.0";
                    if (string.IsNullOrEmpty(args.CommandName))
                    {
                        tb_machFourth.Text = tb_forth.Text = string.Empty;
                    }
                    break;
                case 4:
                    tb_offsetFifth.ReadOnly = string.IsNullOrEmpty(args.CommandName);
                    tb_offsetFifth.TabStop = !string.IsNullOrEmpty(args.CommandName);
                    tb_offsetFifth.PCDText = string.IsNullOrEmpty(args.CommandName) ? string.Empty : "0.0";
                    if (string.IsNullOrEmpty(args.CommandName))
                    {
                        tb_machFifth.Text = tb_Fifth.Text = string.Empty;
                    }
                    break;
            }
            // Skipped while ClearAllInput has NeedUpdateUI off, so clearing posts no validation
            // messages.
            if (NeedUpdateUI)
                ValidateInputs(true);
        }
        /// <summary>
        /// The offset boxes are updated before the callback runs, so the callback sees the new
        /// read-only and value state.
        /// </summary>
        void xyzControl_ItemSelected(UpdateWorkOffsetArgs args)
        {
            UpdateOffsetStatus(args);

            if (m_FeatureIsSelected != null && !m_bFormLoading)
            {
                m_FeatureIsSelected(args);
            }
        }
        /// <summary>
        /// Writes the measured, machine and offset values of one row; rows 0 to 2 use the default
        /// formatting, rows 3 and 4 are formatted as degrees. Any other index is ignored.
        /// </summary>
        public void SetAxisData(int index, double partVal, double machVal, double offsetVal)
        {
            if (index == 0)
            {
                textControl(tb_x, globalManager.FormatValue(partVal, false));
                textControl(tb_machX, globalManager.FormatValue(machVal, false));
                textControl(tb_offsetx, globalManager.FormatValue(offsetVal, false));
            }
            else if (index == 1)
            {
                textControl(tb_y, globalManager.FormatValue(partVal, false));
                textControl(tb_machY, globalManager.FormatValue(machVal, false));
                textControl(tb_offsety, globalManager.FormatValue(offsetVal, false));
            }
            else if (index == 2)
            {
                textControl(tb_z, globalManager.FormatValue(partVal, false));
                textControl(tb_machZ, globalManager.FormatValue(machVal, false));
                textControl(tb_offsetz, globalManager.FormatValue(offsetVal, false));
            }
            else if (index == 3)
            {
                textControl(tb_forth, globalManager.FormatValue(partVal, false, Utilities.ConvertType.eDegree));
                textControl(tb_machFourth, globalManager.FormatValue(machVal, false, Utilities.ConvertType.eDegree));
                textControl(tb_offsetForth, globalManager.FormatValue(offsetVal, false, Utilities.ConvertType.eDegree));
            }
            else if (index == 4)
            {
                textControl(tb_Fifth, globalManager.FormatValue(partVal, false, Utilities.ConvertType.eDegree));
                textControl(tb_machFifth, globalManager.FormatValue(machVal, false, Utilities.ConvertType.eDegree));
                textControl(tb_offsetFifth, globalManager.FormatValue(offsetVal, false, Utilities.ConvertType.eDegree));
            }
        }
        /// <summary>
        /// An empty value selects Global.NONE_SYMBOL, which GetControlText treats as no feature, so
        /// the two methods round-trip an empty string.
        /// </summary>
        public void SetControlText(int index, string value)
        {
            switch (index)
            {
                case 0:
                    if (value == string.Empty)
                        xyzControl.XSelectedItem = Global.NONE_SYMBOL;
                    else
                        xyzControl.XSelectedItem = value;
                    break;
                case 1:
                    if (value == string.Empty)
                        xyzControl.YSelectedItem = Global.NONE_SYMBOL;
                    else
                        xyzControl.YSelectedItem = value;
                    break;
                case 2:
                    if (value == string.Empty)
                        xyzControl.ZSelectedItem = Global.NONE_SYMBOL;
                    else
                        xyzControl.ZSelectedItem = value;
                    break;
                case 3:
                    if (value == string.Empty)
                        xyzControl.ForthSelectedItem = Global.NONE_SYMBOL; 
                    else
                        xyzControl.ForthSelectedItem = value;
                    break;
                case 4:
                    if (value == string.Empty)
                        xyzControl.FifthSelectedItem = Global.NONE_SYMBOL; 
                    else
                        xyzControl.FifthSelectedItem = value;
                    break;   

                default:
                    break;
            }
        }
        /// <summary>
        /// The value stays empty when the column has no item, holds NONE_SYMBOL, or the index is
        /// outside 0 to 4, so callers only need to test for an empty string, as AxesOffset does.
        /// </summary>
        public void GetControlText(int index, out string value)
        {
            value = string.Empty;
            switch (index)
            {
                case 0:
                    if (xyzControl.XSelectedItem != null && xyzControl.XSelectedItem.ToString() != Global.NONE_SYMBOL)
                        value = xyzControl.XSelectedItem;
                    break;
                case 1:
                    if (xyzControl.YSelectedItem != null && xyzControl.YSelectedItem.ToString() != Global.NONE_SYMBOL)
                        value = xyzControl.YSelectedItem;
                    break;
                case 2:
                    if (xyzControl.ZSelectedItem != null && xyzControl.ZSelectedItem.ToString() != Global.NONE_SYMBOL)
                        value = xyzControl.ZSelectedItem;
                    break;
                case 3:
                    if (xyzControl.ForthSelectedItem != null && xyzControl.ForthSelectedItem.ToString() != Global.NONE_SYMBOL)
                        value = xyzControl.ForthSelectedItem;
                    break;
                case 4:
                    if (xyzControl.FifthSelectedItem != null && xyzControl.FifthSelectedItem.ToString() != Global.NONE_SYMBOL)
                        value = xyzControl.FifthSelectedItem;
                    break; 
                default:
                    break;
            }
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Owner drawing is required because the list box uses DrawMode.OwnerDrawFixed; the helper
        /// gets the value 9 as it stands.
        /// </summary>
        private void Lb_workoffset_DrawItem(object sender, DrawItemEventArgs e)
        {
            ListBoxHelper.DrawItemEvent(sender, e, 9);
        }

        /// <summary>
        /// Uses the extended feature control only when the machine has more than three axes and the
        /// Link3Axes function is licensed at the current function level, otherwise the plain
        /// control. The control has to exist before EnableAxesControls, which checks its type and
        /// sets its rotary captions. The work offset list needs at least one name, because Items[0]
        /// is selected right after filling it.
        /// </summary>
        private void Form_UpdateWorkOffset_Load(object sender, EventArgs e)
        {
            MachineManager machManager = NCLiteCore.Core.MachineManager;
            if (machManager.IsAxesMoreThan3Machine && LicenseModelLib.LicenseCategory.Instance.IsLicensedFunction(global::Utility.NC.Metrology.eNCGFunctions.Link3Axes, LicenseModelLib.LicenseCategory.Instance.FunctionLevel))
            {
                xyzControl = new CustomControl.XYZFeatureListControlEx();
            }
            else
            {
                xyzControl = new CustomControl.XYZFeatureListControl();
            }

            EnableAxesControls();
            panel_forControl.Controls.Add(xyzControl);

            xyzControl.Dock = DockStyle.Fill;
            xyzControl.ItemSelected = new CustomControl.FeatureGroupListControl.ItemSelectedEvent(xyzControl_ItemSelected);
            lb_workoffset.Items.Clear();
            foreach (string name in NCLiteCore.myMachine.gNameList)
                lb_workoffset.Items.Add(name);

            lb_workoffset.SelectedItem = lb_workoffset.Items[0];
            SetDefaultFocus();
            // Tab order is set last, once the feature control has been added to the panel, so it
            // is included in the across-first order.
            SMcMaster.TabOrderManager tabOrderMgr = new SMcMaster.TabOrderManager(this);
            tabOrderMgr.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
        }
        /// <summary>
        /// Only the extended control gets rotary rows. Linear axes in the map are skipped, the
        /// first A, B or C axis becomes the fourth row and the second becomes the fifth; any
        /// further rotary axes are ignored. Example: a map of X, Y, Z, B, C gives fourth "B:" and
        /// fifth "C:". With the plain control both flags stay false.
        /// </summary>
        private void EnableAxesControls()
        {
            bool bFifthAxisIsSet = false;
            bool bForthAxisIsSet = false;
            if (xyzControl is CustomControl.XYZFeatureListControlEx)
            {
                (xyzControl as CustomControl.XYZFeatureListControlEx).ClearAllEx();
                for (int j = 0; j < m_axisMap.Count; j++)
                {
                    MachineAxesEnum machAxis = m_axisMap[j].MaptoNCGAxisID;
                    if (machAxis == MachineAxesEnum.A
                        || machAxis == MachineAxesEnum.B
                        || machAxis == MachineAxesEnum.C)
                    {
                        if (!bForthAxisIsSet)
                        {
                            bForthAxisIsSet = true;
                            xyzControl.ForthCaption = m_axisMap[j].DisplayedName;
                            xyzControl.FourthNCGAxis = machAxis;
                            lbl_Forth.Text = m_axisMap[j].DisplayedName + ":";
                        }
                        else if (bForthAxisIsSet && !bFifthAxisIsSet)
                        {
                            bFifthAxisIsSet = true;
                            xyzControl.FifthCaption = m_axisMap[j].DisplayedName;
                            xyzControl.FifthNCGAxis = machAxis;
                            lbl_Fifth.Text = m_axisMap[j].DisplayedName + ":";
                        }
                    }
                }
            }

            // Hiding a row also takes its offset box out of ValidateInputs, which checks Visible.
            tb_machFourth.Visible = tb_forth.Visible = lbl_Forth.Visible = tb_offsetForth.Visible = bForthAxisIsSet;
            tb_machFifth.Visible = tb_Fifth.Visible = lbl_Fifth.Visible = tb_offsetFifth.Visible = bFifthAxisIsSet;
        }

        public override void SetDefaultFocus()
        {
            xyzControl.Focus();
        }
        #endregion

        /// <summary>
        /// Moves the selection to the next work offset and wraps around at the end. Example: with
        /// three items and index 2 selected, the index becomes 3, which is not below the count of
        /// 3, so it wraps to 0. With no selection, the first item is chosen.
        /// </summary>
        public void set_WorkOffset()
        {
            if (lb_workoffset.SelectedItem == null)
            {
                lb_workoffset.SelectedItem = (lb_workoffset.Items[0]);
            }
            else
            {
                int ind = lb_workoffset.SelectedIndex;
                int count = lb_workoffset.Items.Count;

                ind++;
                if (ind >= count)
                {
                    ind = 0;
                }
                lb_workoffset.SelectedItem = lb_workoffset.Items[ind];
            }
        }



        #region Code for Designer
        /// <summary>
        /// Lays out one row per axis (rows 1 to 5) with columns for label, measured value, machine
        /// value and offset. Only the offset boxes are editable decimal PCDStarTextBox controls
        /// wired to PCDTextChanged. The work offset list is owner-drawn with 30-pixel items, and
        /// panel_forControl receives the feature control at Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_UpdateWorkOffset));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_z = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_y = new System.Windows.Forms.TextBox();
            this.tb_x = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Forth = new System.Windows.Forms.Label();
            this.lbl_Fifth = new System.Windows.Forms.Label();
            this.tb_forth = new System.Windows.Forms.TextBox();
            this.tb_Fifth = new System.Windows.Forms.TextBox();
            this.tb_offsetx = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offsety = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offsetz = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offsetForth = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_offsetFifth = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_machX = new System.Windows.Forms.TextBox();
            this.tb_machY = new System.Windows.Forms.TextBox();
            this.tb_machZ = new System.Windows.Forms.TextBox();
            this.tb_machFourth = new System.Windows.Forms.TextBox();
            this.tb_machFifth = new System.Windows.Forms.TextBox();
            this.lblMachineCoord = new System.Windows.Forms.Label();
            this.gb_wko = new System.Windows.Forms.GroupBox();
            this.lb_workoffset = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.panel_forControl = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_wko.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.groupBox1, 5);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox1, 8);
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_z, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_y, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_x, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Forth, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Fifth, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_forth, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_Fifth, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_offsetx, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_offsety, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_offsetz, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_offsetForth, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_offsetFifth, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_machX, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_machY, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_machZ, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_machFourth, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_machFifth, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblMachineCoord, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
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
            // tb_z
            // 
            resources.ApplyResources(this.tb_z, "tb_z");
            this.tb_z.Name = "tb_z";
            this.tb_z.ReadOnly = true;
            this.tb_z.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tb_y
            // 
            resources.ApplyResources(this.tb_y, "tb_y");
            this.tb_y.Name = "tb_y";
            this.tb_y.ReadOnly = true;
            this.tb_y.TabStop = false;
            // 
            // tb_x
            // 
            resources.ApplyResources(this.tb_x, "tb_x");
            this.tb_x.Name = "tb_x";
            this.tb_x.ReadOnly = true;
            this.tb_x.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbl_Forth
            // 
            resources.ApplyResources(this.lbl_Forth, "lbl_Forth");
            this.lbl_Forth.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Forth.Name = "lbl_Forth";
            // 
            // lbl_Fifth
            // 
            resources.ApplyResources(this.lbl_Fifth, "lbl_Fifth");
            this.lbl_Fifth.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Fifth.Name = "lbl_Fifth";
            // 
            // tb_forth
            // 
            resources.ApplyResources(this.tb_forth, "tb_forth");
            this.tb_forth.Name = "tb_forth";
            this.tb_forth.ReadOnly = true;
            this.tb_forth.TabStop = false;
            // 
            // tb_Fifth
            // 
            resources.ApplyResources(this.tb_Fifth, "tb_Fifth");
            this.tb_Fifth.Name = "tb_Fifth";
            this.tb_Fifth.ReadOnly = true;
            this.tb_Fifth.TabStop = false;
            // 
            // tb_offsetx
            // 
            resources.ApplyResources(this.tb_offsetx, "tb_offsetx");
            this.tb_offsetx.Name = "tb_offsetx";
            this.tb_offsetx.PCDText = "";
            this.tb_offsetx.ReadOnly = false;
            this.tb_offsetx.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            this.tb_offsetx.TextEntryMode = KeyBoard.EntryMode.DigitalUpDown;
            this.tb_offsetx.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetx.WarningStarVisibility = true;
            // 
            // tb_offsety
            // 
            resources.ApplyResources(this.tb_offsety, "tb_offsety");
            this.tb_offsety.Name = "tb_offsety";
            this.tb_offsety.PCDText = "";
            this.tb_offsety.ReadOnly = false;
            this.tb_offsety.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            this.tb_offsety.TextEntryMode = KeyBoard.EntryMode.DigitalUpDown;
            this.tb_offsety.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsety.WarningStarVisibility = true;
            // 
            // tb_offsetz
            // 
            resources.ApplyResources(this.tb_offsetz, "tb_offsetz");
            this.tb_offsetz.Name = "tb_offsetz";
            this.tb_offsetz.PCDText = "";
            this.tb_offsetz.ReadOnly = false;
            this.tb_offsetz.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            this.tb_offsetz.TextEntryMode = KeyBoard.EntryMode.DigitalUpDown;
            this.tb_offsetz.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetz.WarningStarVisibility = true;
            // 
            // tb_offsetForth
            // 
            resources.ApplyResources(this.tb_offsetForth, "tb_offsetForth");
            this.tb_offsetForth.Name = "tb_offsetForth";
            this.tb_offsetForth.PCDText = "";
            this.tb_offsetForth.ReadOnly = false;
            this.tb_offsetForth.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            this.tb_offsetForth.TextEntryMode = KeyBoard.EntryMode.DigitalUpDown;
            this.tb_offsetForth.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetForth.WarningStarVisibility = true;
            // 
            // tb_offsetFifth
            // 
            resources.ApplyResources(this.tb_offsetFifth, "tb_offsetFifth");
            this.tb_offsetFifth.Name = "tb_offsetFifth";
            this.tb_offsetFifth.PCDText = "";
            this.tb_offsetFifth.ReadOnly = false;
            this.tb_offsetFifth.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            this.tb_offsetFifth.TextEntryMode = KeyBoard.EntryMode.DigitalUpDown;
            this.tb_offsetFifth.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_offsetFifth.WarningStarVisibility = true;
            // 
            // tb_machX
            // 
            resources.ApplyResources(this.tb_machX, "tb_machX");
            this.tb_machX.Name = "tb_machX";
            this.tb_machX.ReadOnly = true;
            this.tb_machX.TabStop = false;
            // 
            // tb_machY
            // 
            resources.ApplyResources(this.tb_machY, "tb_machY");
            this.tb_machY.Name = "tb_machY";
            this.tb_machY.ReadOnly = true;
            this.tb_machY.TabStop = false;
            // 
            // tb_machZ
            // 
            resources.ApplyResources(this.tb_machZ, "tb_machZ");
            this.tb_machZ.Name = "tb_machZ";
            this.tb_machZ.ReadOnly = true;
            this.tb_machZ.TabStop = false;
            // 
            // tb_machFourth
            // 
            resources.ApplyResources(this.tb_machFourth, "tb_machFourth");
            this.tb_machFourth.Name = "tb_machFourth";
            this.tb_machFourth.ReadOnly = true;
            this.tb_machFourth.TabStop = false;
            // 
            // tb_machFifth
            // 
            resources.ApplyResources(this.tb_machFifth, "tb_machFifth");
            this.tb_machFifth.Name = "tb_machFifth";
            this.tb_machFifth.ReadOnly = true;
            this.tb_machFifth.TabStop = false;
            // 
            // lblMachineCoord
            // 
            resources.ApplyResources(this.lblMachineCoord, "lblMachineCoord");
            this.lblMachineCoord.Name = "lblMachineCoord";
            // 
            // gb_wko
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.gb_wko, 2);
            this.gb_wko.Controls.Add(this.lb_workoffset);
            resources.ApplyResources(this.gb_wko, "gb_wko");
            this.gb_wko.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_wko.Name = "gb_wko";
            this.tableLayoutPanel5.SetRowSpan(this.gb_wko, 8);
            this.gb_wko.TabStop = false;
            // 
            // lb_workoffset
            // 
            this.lb_workoffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.lb_workoffset, "lb_workoffset");
            this.lb_workoffset.FormattingEnabled = true;
            this.lb_workoffset.Name = "lb_workoffset";
            this.lb_workoffset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lb_workoffset.ItemHeight = 30;
            this.lb_workoffset.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Lb_workoffset_DrawItem);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.gb_wko, 0, 12);
            this.tableLayoutPanel5.Controls.Add(this.groupBox1, 2, 12);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 7, 12);
            this.tableLayoutPanel5.Controls.Add(this.panel_forControl, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel5.SetColumnSpan(this.commentControl1, 3);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 8);
            this.commentControl1.TextEntryMode = default(KeyBoard.EntryMode);
            // 
            // panel_forControl
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.panel_forControl, 10);
            resources.ApplyResources(this.panel_forControl, "panel_forControl");
            this.panel_forControl.Name = "panel_forControl";
            this.tableLayoutPanel5.SetRowSpan(this.panel_forControl, 12);
            // 
            // Form_UpdateWorkOffset
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Form_UpdateWorkOffset";
            this.Load += new System.EventHandler(this.Form_UpdateWorkOffset_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gb_wko.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Editable offset boxes checked by ValidateInputs and read by AxesOffset; the tb_mach
        /// boxes below are read-only displays filled by SetAxisData.
        /// </summary>
        private CustomControl.PCDStarTextBox tb_offsetx;
        private CustomControl.PCDStarTextBox tb_offsety;
        private CustomControl.PCDStarTextBox tb_offsetz;
        private CustomControl.PCDStarTextBox tb_offsetForth;
        private CustomControl.PCDStarTextBox tb_offsetFifth;
        private TextBox tb_machX;
        private TextBox tb_machY;
        private TextBox tb_machZ;
        private TextBox tb_machFourth;
        private TextBox tb_machFifth;
        private Label lblMachineCoord;

        #endregion

        #region Overrides
        /// <summary>
        /// Hands the base class the embedded comment control placed by InitializeComponent.
        /// </summary>
        public override CustomControl.CommentControl get_CommentObj()
        {
            return commentControl1;
        }
        #endregion

    }
}
