/*
 * Shows a list of work offset names taken from myMachine.gNameList and the offset values of the
 * machine's enabled axes in read-only text boxes, as a child window inside the feature area.
 * Callers push values in through WorkOffsetAxis and read them back by parsing the text, while
 * WorkOffsetName and SelectWorkOffset change the selection. Any selection change, whether by the
 * user or by code, is passed on through frmEventWorkOffsetChange. Axis rows are switched on during
 * Load, from the machine's axis definitions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kinematics;
using global::Utility.NC.Metrology;
using NCLiteCore;
using Utilities;
using LogFileOutput = Utilities.LogFileOutput;


namespace NCLiteUI.Forms
{
    public partial class Form_SelectWkOffset : Feature
    {
        #region Initial
        /// <summary>
        /// InitializeComponent must run first, because the resource strings, the counter panel and
        /// the list fill all use controls it creates. The list is filled only outside design mode,
        /// since it reads machine data.
        /// </summary>
        public Form_SelectWkOffset()
        {
            InitializeComponent();
            InitialResourceString();

            this.SetTopLevel(false);
            m_counterView = global::Utilities.eView.Light;
            AddCounter(panel_forCounter);
            if (!this.DesignMode)
            {
                InitializeWorkList();
            }
        }

        protected override void InitialResourceString()
        {
            label11.Text = GlobalResource.StringRes.Form_Caption_WorkOffset;
            groupBox1.Text = GlobalResource.StringRes.Form_Caption_Parameters;
        }

        private void InitializeWorkList()
        {
            // Clearing first keeps repeated calls from adding each name twice.
            cb_workoffset.Items.Clear();
            foreach (string workOffset in myMachine.gNameList)
            {
                cb_workoffset.Items.Add(workOffset);
            }
        }


        protected override eView defineCounterView()
        {
            return global::Utilities.eView.Light;
        }


        /// <summary>
        /// Moves the selection one step down the list and wraps past the end. For example, with 3
        /// items and index 2 selected, index becomes 3, which is not below 3, so it resets to 0.
        /// With nothing selected it picks the first item and stops there, so the list must hold at
        /// least one item. Each assignment raises SelectedIndexChanged and so the change event.
        /// </summary>
        public void SelectWorkOffset()
        {
            if (cb_workoffset.SelectedItem == null)
            {
                cb_workoffset.SelectedItem = cb_workoffset.Items[0];
                return;
            }
            int index = cb_workoffset.SelectedIndex;
            int maxIndex = cb_workoffset.Items.Count;
            index++;
            if (index >= maxIndex)
            {
                index = 0;
            }
            cb_workoffset.SelectedItem = cb_workoffset.Items[index];
        }

        /// <summary>
        /// Writes one line each for the selected name and for the X, Y, Z, A, B and C texts as they
        /// are displayed. U, V and W are not written.
        /// </summary>
        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write("Work Offset:" + WorkOffsetName);
            LogFileOutput.MenuLogOut.Write("X:" + tb_wkoffsetx.Text);
            LogFileOutput.MenuLogOut.Write("Y:" + tb_wkoffsety.Text);
            LogFileOutput.MenuLogOut.Write("Z:" + tb_wkoffsetz.Text);
            LogFileOutput.MenuLogOut.Write("A:" + tb_wkoffseta.Text);
            LogFileOutput.MenuLogOut.Write("B:" + tb_wkoffsetb.Text);
            LogFileOutput.MenuLogOut.Write("C:" + tb_wkoffsetc.Text);
        }

        /// <summary>
        /// Always reports that a nominal is available.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            bool b = true;
            return b;
        }
        #endregion

        #region Form Override/Load
        protected override CreateParams CreateParams
        {
            get
            {
                // Style is replaced, not combined, so only the child and clip-siblings bits stay
                // set. Together with SetTopLevel(false), this creates the form as a child of
                // Global.FeatureHandle at the fixed sub-form bounds.
                CreateParams cp = base.CreateParams;
                cp.Style = unchecked((int)(0x40000000L |/*WS_CHILD*/
                                           0x04000000L /*WS_CLIPSIBLINGS*/
                                          ));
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
            return Global.LogoImageList.Images["WORKOFFSETSELECT"];
        }

        public override bool IsFeature()
        {
            return true;
        }
        #endregion

        #region Property
        public string WorkOffsetName
        {
            get
            {
                // Returns an empty string when nothing is selected.
                return (cb_workoffset.SelectedItem == null) ? "" : cb_workoffset.SelectedItem.ToString();
            }
            set
            {
                // FindStringExact matches a whole item ignoring case and searches from index 0.
                // The value must name an existing item, because the result is used directly as an
                // index. Setting the selection raises the change event.
                int index = cb_workoffset.FindStringExact(value, 0);
                cb_workoffset.SelectedItem = cb_workoffset.Items[index];
            }
        }
        public MachineAxes WorkOffsetAxis
        {
            get
            {
                // Builds the offset by parsing the text boxes, so precision is limited to what the
                // setter displayed. Hidden axes are parsed too. Linear axes pass through
                // FormatValue with no unit conversion, while the A, B and C angles are kept as
                // parsed.
                MachineAxes wkO = new MachineAxes();
                wkO.X = globalManager.FormatValue(Global.ConvertToDouble(tb_wkoffsetx.Text), ConvertType.eNONE);
                wkO.Y = globalManager.FormatValue(Global.ConvertToDouble(tb_wkoffsety.Text), ConvertType.eNONE);
                wkO.Z = globalManager.FormatValue(Global.ConvertToDouble(tb_wkoffsetz.Text), ConvertType.eNONE);
                wkO.A = Global.ConvertToDouble(tb_wkoffseta.Text);
                wkO.B = Global.ConvertToDouble(tb_wkoffsetb.Text);
                wkO.C = Global.ConvertToDouble(tb_wkoffsetc.Text);
                wkO.U = globalManager.FormatValue(Global.ConvertToDouble(tb_wkoffsetu.Text), ConvertType.eNONE);
                wkO.V = globalManager.FormatValue(Global.ConvertToDouble(tb_wkoffsetv.Text), ConvertType.eNONE);
                wkO.W = globalManager.FormatValue(Global.ConvertToDouble(tb_wkoffsetw.Text), ConvertType.eNONE);
                return wkO;
            }
            set
            {
                // Linear axes are formatted with FormatValue without conversion, and the three
                // rotary axes with FormatAngleValue.
                tb_wkoffsetx.Text = globalManager.FormatValue(value.X, false, ConvertType.eNONE);
                tb_wkoffsety.Text = globalManager.FormatValue(value.Y, false, ConvertType.eNONE);
                tb_wkoffsetz.Text = globalManager.FormatValue(value.Z, false, ConvertType.eNONE);
                tb_wkoffseta.Text = globalManager.FormatAngleValue(value.A, false);
                tb_wkoffsetb.Text = globalManager.FormatAngleValue(value.B, false);
                tb_wkoffsetc.Text = globalManager.FormatAngleValue(value.C, false);
                tb_wkoffsetu.Text = globalManager.FormatValue(value.U, false, ConvertType.eNONE);
                tb_wkoffsetv.Text = globalManager.FormatValue(value.V, false, ConvertType.eNONE);
                tb_wkoffsetw.Text = globalManager.FormatValue(value.W, false, ConvertType.eNONE);
            }
        }
        #endregion

        #region Control
        private void Select_Work_Offset_Load(object sender, EventArgs e)
        {
            // Runs the base feature load before the axis rows are shown.
            InitialFeatureLoad();
            LoadAxesMap();
        }

        public override void SetDefaultFocus()
        {
            cb_workoffset.Focus();
        }

        private void LoadAxesMap()
        {
            // Shows a row for each enabled axis, keyed by its mapped axis ID. Under the Prototype
            // OEM type, an axis mapped to W is skipped. This method only turns rows on and never
            // hides one.
            MachineManager machineManager = Core.MachineManager;
            AxisDef[] axes = machineManager.Axes;
            foreach (AxisDef currentAxisDef in axes)
            {
                if (currentAxisDef.AxisEnabled == false)
                {
                    continue;
                }
                if (Utilities.NCGUtility.OEM == eOEMType.Prototype && currentAxisDef.MaptoNCGAxisID == MachineAxesEnum.W)
                {
                    continue;
                }
                ShowAxis(currentAxisDef.MaptoNCGAxisID);
            }
        }

        /// <summary>
        /// IDs without a case are ignored.
        /// </summary>
        private void ShowAxis(MachineAxesEnum nAxis)
        {
            switch (nAxis)
            {
                case MachineAxesEnum.X:
                    labelWX.Visible = true;
                    tb_wkoffsetx.Visible = true;
                    break;
                case MachineAxesEnum.Y:
                    labelWY.Visible = true;
                    tb_wkoffsety.Visible = true;
                    break;
                case MachineAxesEnum.Z:
                    lbl_WZ.Visible = true;
                    tb_wkoffsetz.Visible = true;
                    break;
                case MachineAxesEnum.U:
                    lbl_u.Visible = true;
                    tb_wkoffsetu.Visible = true;
                    break;
                case MachineAxesEnum.V:
                    lbl_v.Visible = true;
                    tb_wkoffsetv.Visible = true;
                    break;
                case MachineAxesEnum.W:
                    lbl_w.Visible = true;
                    tb_wkoffsetw.Visible = true;
                    break;
                case MachineAxesEnum.A:
                    lbl_a.Visible = true;
                    tb_wkoffseta.Visible = true;
                    break;
                case MachineAxesEnum.B:
                    lbl_b.Visible = true;
                    tb_wkoffsetb.Visible = true;
                    break;
                case MachineAxesEnum.C:
                    lbl_c.Visible = true;
                    // Only the C row gets its label replaced at run time, using the machine's
                    // rotary display name plus a colon. The other labels keep their resource text.
                    MachineManager machineManager = Core.MachineManager;
                    lbl_c.Text = machineManager.GetRTDisplayName() + ":";
                    tb_wkoffsetc.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Forwards the list box as sender, and only when a handler has been assigned.
        /// </summary>
        private void cb_workoffset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (frmEventWorkOffsetChange != null)
            {
                frmEventWorkOffsetChange(sender);
            }
        }

        /// <summary>
        /// Only the list box is toggled, because the value boxes are read-only.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            cb_workoffset.Enabled = bEnabled;
        }

        /// <summary>
        /// Callback set by the owning code, raised on each selection change.
        /// </summary>
        internal InvokingObject frmEventWorkOffsetChange = null;

        /// <summary>
        /// Font size handed to ListBoxHelper for each item. The list box's OwnerDrawFixed mode
        /// makes this handler paint every entry.
        /// </summary>
        internal int m_FontSize = 12;
        private void cb_workoffset_DrawItem(object sender, DrawItemEventArgs e)
        {
            Utility.ListBoxHelper.DrawItemEvent(sender, e, m_FontSize);
        }
        #endregion
    }
}
