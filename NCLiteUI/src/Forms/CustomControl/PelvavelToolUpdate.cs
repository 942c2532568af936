/*
 * Lets the operator pick an offset in an EIA or Mazatrol tool table, shows its current value next
 * to a new value and a difference, and writes the new value back. initControl fills the table-type
 * list, and selecting a type resets the form. Typing an offset number in PCDTextChanged calls
 * Readtooldata, which rebuilds _toolMgr and m_todata. For EIA it then fills the compensation list
 * directly. For Mazatrol it fills the target-tool list first, and choosing a tool fills the
 * compensation list. Choosing a compensation reads its value into the current box and raises
 * PelvavelToolTargetTypeUpdate, and UpdateToolOffset later writes the new value through the same
 * _toolMgr and m_todata.
 */
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using KeyBoard;
using NCLiteCore;
using NCLiteCore.Machine.ToolOffset;
using NCLiteUI.Forms.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Kinematics;
using Utilities;
using Utilities.SupportInterface;
using Utility.NC.Metrology;

namespace NCLiteUI.Forms.CustomControl
{
    public partial class PelvavelToolUpdate : UserControl, IToolInformationInterface
    {
        public ParamMethodInvoker ToolNumberChangedInvoker;
        /// <summary>
        /// Replaced by every Readtooldata call with a manager built for the parsed offset number,
        /// so UpdateToolOffset always writes through the manager of the most recent read.
        /// </summary>
        private ToolManager _toolMgr;
        /// <summary>
        /// Offset data from the most recent read, or null before the first one. For the Mazatrol
        /// table it is a MazatrolToolData, and several methods cast it to that type directly, so
        /// they expect the Mazatrol table to be selected.
        /// </summary>
        private ToolOffsetData m_todata;

        /// <summary>
        /// Called from the constructor right after InitializeComponent, so these localized texts
        /// override the texts applied from resources. The labels get a trailing colon.
        /// </summary>
        protected void InitialResourceString()
        {
            gb_toolOffset.Text = StringRes.PCD_TOOL_OFFSET;
            label6.Text = StringRes.PCD_TABLE_TYPE + ":";
            lbl_TargetTurret.Text = StringRes.PCD_TARGET_TURRET + ":";
            label8.Text = StringRes.PCD_TARGET_TOOL + ":";
            label1.Text = StringRes.PCD_OFFSET_NUMBER + ":";
            label7.Text = StringRes.PCD_TARGET_COMPENSATION + ":";
            chk_DiameterMode.Text = StringRes.PCD_MSG_DIAMETER;

            gb_toolCompensation.Text = StringRes.PCD_TOOL_COMPENSATION;
            label3.Text = StringRes.PCD_CURRENT + ":";
            label4.Text = StringRes.PCD_NEW + ":";
            label5.Text = StringRes.PCD_DIFF + ":";
            cb_useVariable.Text = StringRes.PCD_USE_VARIABLE;
        }

        /// <summary>
        /// Selects by display text, so the string from GetTableTypeString must match an item
        /// already in cb_tableType. The Mazatrol string is only added for the Pelvavel OEM.
        /// </summary>
        public void SetTableType(eToolTableType type)
        {
            CrossThreadUtil.setComboBoxSelectedItem(this, cb_tableType, GetTableTypeString(type));
        }

        /// <summary>
        /// Reads and writes the checkbox directly, without the cross-thread helpers that IsSignPlus
        /// and SetSignMode use, so it must run on the UI thread.
        /// </summary>
        public bool IsPlusDiff
        {
            get { return chk_SignMode.Checked; }
            set { chk_SignMode.Checked = value; }
        }

        /// <summary>
        /// DiePack maps to the EIA tool-offset string, and every other table type maps to the
        /// Mazatrol string.
        /// </summary>
        private string GetTableTypeString(eToolTableType type)
        {
            string str = string.Empty;
            if (type == eToolTableType.DiePack)
                str = StringRes.PCD_EIAToolOffset;
            else
                str = StringRes.PCD_MazatrolToolData;
            return str;
        }

        /// <summary>
        /// Inverse of GetTableTypeString, matched on display text: only the EIA string yields
        /// DiePack, and any other selected text yields Mazatrol.
        /// </summary>
        public eToolTableType GetTableType()
        {
            object strSelectedItem = CrossThreadUtil.getComboBoxSelectedItem(this, cb_tableType);
            eToolTableType type;
            if (strSelectedItem.ToString() == StringRes.PCD_EIAToolOffset)
                type = eToolTableType.DiePack;
            else
                type = eToolTableType.Mazatrol;

            return type;
        }

        public bool IsDiameterModeOn()
        {
            return CrossThreadUtil.getCheckBoxControl(this, chk_DiameterMode);
        }
        public void SetDiameterMode(bool bOn)
        {
            CrossThreadUtil.setCheckBoxControl(this, this.chk_DiameterMode, bOn);
        }
        

        /// <summary>
        /// Ignored while the target-tool list is empty, which is the case for the EIA table because
        /// cb_tableType_SelectedIndexChanged assigns it an empty list.
        /// </summary>
        public void SetToolEntryIndex(int index)
        {
            if (cb_targetTool != null && cb_targetTool.Items.Count > 0)
                CrossThreadUtil.setComboBoxSelectedIndex(this, cb_targetTool, index);
        }

        public bool IsSignPlus()
        {
            return CrossThreadUtil.getCheckBoxControl(this, chk_SignMode);
        }
        public void SetSignMode(bool bOn)
        {
            CrossThreadUtil.setCheckBoxControl(this, this.chk_SignMode, bOn);
        }

        /// <summary>
        /// Maps the selected display name back to a position in ToolData and also stores that
        /// position as ActiveIndex, so calling it changes m_todata. Returns -1 when nothing is
        /// selected.
        /// </summary>
        public int GetToolEntryIndex()
        {
            object obj = CrossThreadUtil.getComboBoxSelectedItem(this, cb_targetTool);
            if (obj == null)
                return -1;
            return ((MazatrolToolData)m_todata).ActiveIndex = GetTargetToolIndexFromArray((MazatrolToolData)m_todata, obj.ToString());
        }

        /// <summary>
        /// Converts the enum to its display string through ToolOffsetTypeMap and selects the item
        /// with that text.
        /// </summary>
        public void SetTargetOffsetType(ToolOffsetType type)
        {
            CrossThreadUtil.setComboBoxSelectedItem(this, cb_targetComp, GlobalEnumToString.ToolOffsetTypeMap[type]);
        }

        /// <summary>
        /// Falls back to H when nothing is selected or when no map entry matches the selected text.
        /// </summary>
        public ToolOffsetType GetTargetOffsetType()
        {
            ToolOffsetType targetType = ToolOffsetType.H;
            object obj = CrossThreadUtil.getComboBoxSelectedItem(this, cb_targetComp);
            if (obj == null)
                return targetType;

            List<ToolOffsetType> toTypeList = null;
            if (m_todata != null)
            {
                m_todata.GetValueTypeList(out toTypeList);
            }

            // If several types share one display string, the loop keeps the last match, unless a
            // match is found in the current data's value-type list, which ends the loop on that
            // type.
            foreach (ToolOffsetType type in GlobalEnumToString.ToolOffsetTypeMap.Keys)
            {
                if (GlobalEnumToString.ToolOffsetTypeMap[type].Equals(obj.ToString()))
                {
                    targetType = type;
                    if (toTypeList!=null && -1 != toTypeList.IndexOf(type))
                    {
                        break;
                    }
                }
            }

            return targetType;
        }

        /// <summary>
        /// Status-message callback: an empty string clears the message, and a resource string
        /// reports a prompt or an error.
        /// </summary>
        public NCGEventMSGHandler MsgEventHangler = null;
        private GlobalManager globalManager = Core.GlobalManager;

        /// <summary>
        /// Stays PPC unless initControl finds a MachineManager and reads the machine's tool-offset
        /// memory type from it.
        /// </summary>
        private MemoryType m_tofsMemType = MemoryType.PPC;

        /// <summary>
        /// Raised after a current value is shown, and when the sign, diameter or variable option
        /// changes, so the host can recompute from the new state.
        /// </summary>
        public event NCGEventHandler PelvavelToolTargetTypeUpdate = null;
        /// <summary>
        /// AutoCheck is turned off, so user clicks do not toggle the diameter box until
        /// SetDiameterControlStatus enables it for a suitable offset type. The variable entry and
        /// its checkbox start hidden.
        /// </summary>
        public PelvavelToolUpdate()
        {
            InitializeComponent();
            InitialResourceString();
            chk_DiameterMode.Enabled = true;
            chk_DiameterMode.AutoCheck = false;
            cb_useVariable.Checked = false;
            ((Control)this.tb_variableValue).Visible = false;
            this.cb_useVariable.Visible = false;
        }

        /// <summary>
        /// Must be called after construction, and does nothing at design time. Each call adds
        /// RuleForToolNumber to the text box again.
        /// </summary>
        public void initControl()
        {
            if (!DesignMode)
            {
                MachineManager mgr = Core.MachineManager;
                if (mgr != null)
                {
                    m_tofsMemType = mgr.GetToolOffsetMemoryType();
                }
                List<string> tableTypeList = new List<string>();
                // The EIA entry is always first, so index 0 below selects it.
                tableTypeList.Add(StringRes.PCD_EIAToolOffset);
                // The Mazatrol table is listed only for the Pelvavel OEM; the EIA table is always
                // first and selected by default.
                if (NCGUtility.OEM == eOEMType.Pelvavel)
                {
                    tableTypeList.Add(StringRes.PCD_MazatrolToolData);
                }
                ComboBoxUtil.ChangeItemHeight(cb_tableType, tableTypeList);
                // Selecting an index raises cb_tableType_SelectedIndexChanged. That handler resets
                // the fields and shows the turret choice when the machine has a lower turret.
                cb_tableType.SelectedIndex = 0;
                tb_toolNumber.event_RuleForInputValue += new PCDStarTextBox.PCDRuleForInputValue(RuleForToolNumber);
            }
        }

        /// <summary>
        /// Marshals the PCDText assignment onto the UI thread when the caller is on another thread.
        /// </summary>
        protected void textControl(PCDStarTextBox myControl, string txt)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => myControl.PCDText = txt));
            }
            else
            {
                myControl.PCDText = txt;
            }
        }

        #region PROPERTIES
        /// <summary>
        /// Shows val as the current value and, when a difference is already shown, recomputes new =
        /// current + diff. Example: current 10.000 with diff -0.020 shows new 9.980.
        /// </summary>
        private void SetCurrentValue(double val)
        {
            CrossThreadUtil.textControl(tb_currentLen, globalManager.FormatValue(val, true));
            string strDiffLength = CrossThreadUtil.getControlText(tb_diffLen);
            if (!string.IsNullOrEmpty(strDiffLength))
            {
                // The difference is parsed back from its displayed text, so the new value is built
                // from the rounded figure the user sees.
                double diffLen = globalManager.FormatValue(Global.ConvertToDouble(strDiffLength));
                double newLen = val + diffLen;
                CrossThreadUtil.textControl(tb_newLen, globalManager.FormatValue(newLen, true));
            }
        }
        /// <summary>
        /// Reads the value back from the display text, so it carries the display rounding rather
        /// than the raw value that was read.
        /// </summary>
        private double GetCurrentValue()
        {
            return globalManager.FormatValue(Global.ConvertToDouble(CrossThreadUtil.getControlText(tb_currentLen)));
        }


        /// <summary>
        /// Shows val as the new value without touching the current or difference boxes.
        /// </summary>
        private void SetNewValue(double val)
        {
            CrossThreadUtil.textControl(tb_newLen, globalManager.FormatValue(val, true));
        }
        /// <summary>
        /// Like GetCurrentValue, parsed from display text; UpdateToolOffset writes exactly this
        /// figure.
        /// </summary>
        private double GetNewValue()
        {
            return globalManager.FormatValue(Global.ConvertToDouble(CrossThreadUtil.getControlText(tb_newLen)));
        }

        /// <summary>
        /// Mirror of SetCurrentValue: shows the difference and, when a current value is present,
        /// sets new = current + val. Example: current 25.000 with val 0.100 shows new 25.100.
        /// </summary>
        public void SetValueDifference(double val)
        {
            CrossThreadUtil.textControl(tb_diffLen, globalManager.FormatValue(val, true));
            string strCurrentLength = CrossThreadUtil.getControlText(tb_currentLen);
            if (!string.IsNullOrEmpty(strCurrentLength))
            {
                double currentLen = globalManager.FormatValue(Global.ConvertToDouble(strCurrentLength));
                double newLen = currentLen + val;
                CrossThreadUtil.textControl(tb_newLen, globalManager.FormatValue(newLen, true));
            }
        }

        public void SetToolPocket(int num)
        {
            textControl(this.tb_toolNumber, num.ToString());
        }
        /// <summary>
        /// Parses the offset-number text.
        /// </summary>
        public int GetToolPocket()
        {
            return Global.ConvertToInt(tb_toolNumber.PCDText);
        }

        /// <summary>
        /// Re-reads the tool data; true only when ToolManager reported a successful read.
        /// </summary>
        public bool ValidateTool()
        {
            return Readtooldata();
        }
        #endregion

        /// <summary>
        /// Any edit of the variable number clears the status message.
        /// </summary>
        private void VariablePCDTextChanged(object sender, EventArgs e)
        {
            if (MsgEventHangler != null)
                MsgEventHangler(string.Empty);
        }
        /// <summary>
        /// Runs on each change of the offset number. A non-empty number with a table type selected
        /// triggers a read; otherwise the target lists are emptied and the user is asked for an
        /// offset number.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            TextBox myself = sender as TextBox;
            string str = myself.Text;

            if (!string.IsNullOrEmpty(str) && cb_tableType.SelectedItem != null)
            {
                if (MsgEventHangler != null)
                    MsgEventHangler(string.Empty);

                bool bRet = Readtooldata();
                if (!bRet)
                {
                    if (MsgEventHangler != null)
                        MsgEventHangler(StringRes.ERR_MSG_MAZATROL_TOOL_GET_FAILED);
                }

                // The target lists are refilled from m_todata even when the read reported failure,
                // after the error message is sent.
                eToolTableType type = GetTableType();
                if (type == eToolTableType.DiePack)
                {
                    UpdateOffsetABCD(m_todata);
                }
                else if (type == eToolTableType.Mazatrol)
                {
                    // In the Mazatrol branch m_todata is a MazatrolToolData, because Readtooldata
                    // created one for this table type.
                    MazatrolToolData mazData = (MazatrolToolData)m_todata;
                    UpdateTargetToolComboList(mazData);
                }
            }
            else
            {
                // Setting DataSource to null first detaches any bound list before the text is
                // cleared.
                cb_targetComp.DataSource = null;
                CrossThreadUtil.textControl(cb_targetComp, string.Empty);
                cb_targetTool.DataSource = null;
                CrossThreadUtil.textControl(cb_targetTool, string.Empty);

                if (MsgEventHangler != null)
                    MsgEventHangler(StringRes.MSG_TOOL_OFFSET_INPUT_OFFSET_NUMBER);
            }
        }

        /// <summary>
        /// Builds a fresh ToolManager and data object on every call, replacing _toolMgr and
        /// m_todata. A number that does not parse becomes 0, because int.TryParse sets its out
        /// value to 0.
        /// </summary>
        private bool Readtooldata()
        {
            bool bRet = false;
            int toolNumber = 0;
            try
            {
                int.TryParse(tb_toolNumber.PCDText, out toolNumber);
                _toolMgr = new ToolManager(toolNumber);

                eToolTableType type = GetTableType();
                if (type == eToolTableType.DiePack)
                {
                    m_todata = _toolMgr.CreateToolOffsetByMemoryType();
                }
                else if (type == eToolTableType.Mazatrol)
                {
                    m_todata = new MazatrolToolData(toolNumber);
                }
                
                // The turret index is set before GetToolOffset so the read has the chosen turret:
                // 0 for upper or when hidden, 1 for lower.
                m_todata.PelvavelTurretIndex = GetTargetTurret();
                bRet = _toolMgr.GetToolOffset(type, ref m_todata);
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a false result instead of being passed
                // to the UI handler.
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Returns the position of the first item whose display name in the current measurement
        /// unit equals dispName. If nothing matches, the loop runs to the end and returns count -
        /// 1; for example, 3 items with no match give 2. Null data gives -1.
        /// </summary>
        private int GetTargetToolIndexFromArray(MazatrolToolData mazData, string dispName)
        {
            int index = -1;
            if (mazData == null)
                return index;

            string strDispName = null;
            foreach (MazatrolToolDataItem eachItem in mazData.ToolData)
            {
                index++;
                if (eachItem.getToolDisplayName(Core.GlobalManager.MeasurementUnit, out strDispName))
                {
                    if (strDispName == dispName)
                        break;
                }
            }

            return index;
        }

        /// <summary>
        /// Rebuilds the Mazatrol target-tool list from each item's display name and clears the
        /// shown values. bRet records whether any item produced a name.
        /// </summary>
        private void UpdateTargetToolComboList(MazatrolToolData mazData)
        {
            cb_targetComp.DataSource = null;

            List<string> toolOffsetList = new List<string>();
            ClearToolInformation();
            bool bRet = false;
            string toolDispName = null;
            foreach (MazatrolToolDataItem item in mazData.ToolData)
            {
                bRet |= item.getToolDisplayName(Core.GlobalManager.MeasurementUnit, out toolDispName);
                if (bRet)
                    toolOffsetList.Add(toolDispName);
            }
            // Selecting index 0 raises cb_targetTool_SelectedIndexChanged, which goes on to fill
            // the compensation list for that tool.
            ComboBoxUtil.ChangeItemHeight(cb_targetTool, toolOffsetList);
            if (bRet)
                cb_targetTool.SelectedIndex = 0;
            else if (MsgEventHangler != null)
                MsgEventHangler(StringRes.PCD_CONVERT_ERR);
        }

        /// <summary>
        /// EIA path: the compensation choices come straight from the offset data's value types.
        /// </summary>
        private void UpdateOffsetABCD(ToolOffsetData todata)
        {
            List<ToolOffsetType> toTypeList;
            todata.GetValueTypeList(out toTypeList);
            UpdateEIATargetCompensationControl(toTypeList);
        }
        /// <summary>
        /// Lists the display strings of the value types that VisibilityOfToolOffsetType allows.
        /// Selecting index 0 then raises cb_targetComp_SelectedIndexChanged, which reads and shows
        /// that value.
        /// </summary>
        private void UpdateEIATargetCompensationControl(List<ToolOffsetType> toTypeList)
        {
            List<string> toolOffsetList = new List<string>();

            for (int i = 0; i < toTypeList.Count; i++)
            {
                if (!VisibilityOfToolOffsetType(toTypeList[i]))
                    continue;
                string strOffset = GlobalEnumToString.ToolOffsetTypeMap[toTypeList[i]];
                toolOffsetList.Add(strOffset);
            }
            ComboBoxUtil.ChangeItemHeight(cb_targetComp, toolOffsetList);
            cb_targetComp.SelectedIndex = 0;
        }
        /// <summary>
        /// Mazatrol version of the list. Besides the visibility filter, the upper turret (0) drops
        /// L1HY and L2HY, and the lower turret (1) drops UL1HY and UL2HY.
        /// </summary>
        private void UpdateTargetCompensationControl(List<ToolOffsetType> toTypeList)
        {
            List<string> toolOffsetList = new List<string>();

            for (int i = 0; i < toTypeList.Count; i++)
            {
                if (!VisibilityOfToolOffsetType(toTypeList[i]))
                    continue;
                if (this.GetTargetTurret() == 0 &&
                    (toTypeList[i] == ToolOffsetType.L1HY || 
                    toTypeList[i] == ToolOffsetType.L2HY   ))
                        continue;
                if (this.GetTargetTurret() == 1 &&
                    (toTypeList[i] == ToolOffsetType.UL1HY ||
                    toTypeList[i] == ToolOffsetType.UL2HY   ))
                        continue;

                string strOffset = GlobalEnumToString.ToolOffsetTypeMap[toTypeList[i]];
                toolOffsetList.Add(strOffset);
            }
            ComboBoxUtil.ChangeItemHeight(cb_targetComp, toolOffsetList);
            cb_targetComp.SelectedIndex = 0;
        }

        /// <summary>
        /// True when the offset-number box reports that its value meets its own rules, including
        /// RuleForToolNumber.
        /// </summary>
        public bool ValidateToolNumberValue()
        {
            bool bRet = true;
            if (!tb_toolNumber.ValueOkay)
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Registered in initControl as an input rule. It accepts the number only when the pocket
        /// is not attached to a probe, and it checks the box's current text through GetToolPocket
        /// rather than textValue.
        /// </summary>
        private bool RuleForToolNumber(System.Windows.Forms.Control ctrlobj, string textValue)
        {
            return !this.IsToolNumberAttachedToProbe(this.GetToolPocket());
        }

        public bool ValidateIsToolNumberAttachedToProbe()
        {
            return this.IsToolNumberAttachedToProbe(this.GetToolPocket());
        }
        /// <summary>
        /// If the lower turret is selected and the machine has an AntPos axis, or any other turret
        /// is selected and it has a ProbeRotary axis, the pocket is treated as not attached.
        /// Otherwise the global probe check decides.
        /// </summary>
        private bool IsToolNumberAttachedToProbe(int pocket)
        {
            object objTurret = CrossThreadUtil.getComboBoxSelectedItem(this, cb_Turret);
            if (objTurret != null)
            {
                MachineManager mgr = Core.MachineManager;
                if (objTurret.ToString().Equals(StringRes.PCD_LOWER_TURRET))
                {
                    AxisDef pAxis;
                    if (mgr.SearchMachineAxis(eConnectType.AntPos, out pAxis))
                        return false;
                }
                else
                {
                    AxisDef pAxis;
                    if (mgr.SearchMachineAxis(eConnectType.ProbeRotary, out pAxis))
                        return false;
                }
            }

            return Global.IsToolNumberAttachedToProbe(pocket);
        }

        /// <summary>
        /// Clears current, new and difference, but leaves the selections and the offset number as
        /// they are.
        /// </summary>
        public void ClearToolInformation()
        {
            CrossThreadUtil.textControl(tb_currentLen, string.Empty);
            CrossThreadUtil.textControl(tb_newLen, string.Empty);
            CrossThreadUtil.textControl(tb_diffLen, string.Empty);
        }

        /// <summary>
        /// A table-type change resets the form: the compensation list is emptied, the target-tool
        /// list is enabled only for Mazatrol, and the offset number is cleared.
        /// </summary>
        private void cb_tableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_tableType.SelectedItem != null)
            {
                cb_targetComp.Enabled = true;
                cb_targetComp.DataSource = null;

                cb_targetTool.Enabled = cb_tableType.SelectedItem.ToString() == StringRes.PCD_MazatrolToolData;
                // EIA has no target tools, and a Mazatrol table without an offset number has
                // nothing to list yet, so both cases get an empty list.
                if (cb_tableType.SelectedItem.ToString() == StringRes.PCD_EIAToolOffset ||
                    string.IsNullOrWhiteSpace(this.tb_toolNumber.PCDText))
                {
                    cb_targetTool.DataSource = new List<string>();
                    CrossThreadUtil.textControl(cb_targetTool, string.Empty);
                }

                MachineManager pMachventory = Core.MachineManager;
                // The turret choice is only shown and filled when the machine has a lower turret.
                if (pMachventory.HasLowerTurret)
                {
                    this.EnableTargetTurretOption(true);
                }

                ClearToolInformation();
                CrossThreadUtil.textControl(cb_targetComp, string.Empty);
                tb_toolNumber.PCDText = string.Empty;
            }
        }

        /// <summary>
        /// Does nothing before the first read. Any exception is logged so the selection change does
        /// not fail in the UI.
        /// </summary>
        private void cb_targetTool_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (m_todata == null)
                return;

            try
            {
                ((MazatrolToolData)m_todata).ActiveIndex = GetToolEntryIndex();

                UpdateTargetComp();
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
            }
        }

        /// <summary>
        /// Re-reads first, because Readtooldata replaces m_todata. The active index is then set
        /// again on the new object before the chosen tool's value types fill the compensation list.
        /// </summary>
        private void UpdateTargetComp()
        {
            bool type = Readtooldata();
            if (type == false)
                return;

            if (m_todata == null)
                return;

            MazatrolToolData mazData = (MazatrolToolData)m_todata;
            mazData.ActiveIndex = GetToolEntryIndex();
            ClearToolInformation();

            List<ToolOffsetType> toTypeList = null;
            mazData.ActiveDataItem.GetValueTypeList(out toTypeList);
            cb_targetComp.DataSource = null;
            UpdateTargetCompensationControl(toTypeList);
        }
        /// <summary>
        /// Re-reads the data and shows the value for the chosen compensation. For Mazatrol the
        /// value comes from the selected tool's entry, and for EIA from the offset data itself.
        /// </summary>
        private void cb_targetComp_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bReadRet = Readtooldata();
            if (!bReadRet || m_todata == null || cb_targetComp.SelectedItem == null || cb_tableType.SelectedItem == null)
                return;

            object currentVal = null;
            ToolOffsetType tooType = GetTargetOffsetType();

            eToolTableType TableType = GetTableType();
            if (TableType == eToolTableType.Mazatrol)
            {
                object strSelectedItem = CrossThreadUtil.getComboBoxSelectedItem(this, cb_targetTool);
                ((MazatrolToolData)m_todata).ActiveIndex = GetTargetToolIndexFromArray((MazatrolToolData)m_todata, strSelectedItem.ToString());
                ((AbstractMazatrolToolData)((MazatrolToolData)m_todata).ActiveDataItem).GetValueByType(tooType, out currentVal);
            }
            else if (TableType == eToolTableType.DiePack)
            {
                m_todata.GetValueByType(tooType, out currentVal);
            }
            // The diameter box is set before the value is shown, so a CheckedChanged notification
            // is sent only if a difference is already present.
            SetDiameterModeByType(tooType);

            // The value goes through ToString and double.Parse, so its text form must parse under
            // the current culture.
            double val = double.Parse(currentVal.ToString());
            SetCurrentValue(val);

            if (PelvavelToolTargetTypeUpdate != null)
                PelvavelToolTargetTypeUpdate(this);
        }

        private void SetDiameterModeByType(ToolOffsetType tType)
        {
            switch (tType)
            {
                case ToolOffsetType.H:
                    SetDiameterControlStatus(false);
                    break;
                case ToolOffsetType.D:
                case ToolOffsetType.R:
                    SetDiameterControlStatus(false, false);
                    break;
                case ToolOffsetType.T:
                case ToolOffsetType.L1X:
                    SetDiameterControlStatus(false);
                    break;
                case ToolOffsetType.L2X:
                case ToolOffsetType.L3X:
                case ToolOffsetType.L1Z:
                case ToolOffsetType.L2Z:
                case ToolOffsetType.UL1X:
                case ToolOffsetType.UL2X:
                case ToolOffsetType.UL1Z:
                case ToolOffsetType.UL2Z:
                    SetDiameterControlStatus(false);
                    break;
                case ToolOffsetType.HY:
                case ToolOffsetType.UL1HY:
                case ToolOffsetType.UL2HY:
                    SetDiameterControlStatus(false, false);
                    break;
                case ToolOffsetType.UHY:
                    SetDiameterControlStatus(true);
                    break;
            }
        }

        /// <summary>
        /// AutoCheck serves as the lock, and Enabled stays true. When the box is locked, Checked is
        /// forced false whatever bChecked says.
        /// </summary>
        void SetDiameterControlStatus(bool bChecked, bool bEnabled = true)
        {
            chk_DiameterMode.AutoCheck = bEnabled;
            chk_DiameterMode.Checked = chk_DiameterMode.AutoCheck ? bChecked : false;
        }

        /// <summary>
        /// Stores the displayed new value in m_todata and writes it with the selected table and
        /// compensation type through the manager from the last read. Nothing happens before a read.
        /// </summary>
        public void UpdateToolOffset()
        {
            if (m_todata != null)
            {
                m_todata.Value = GetNewValue();
                ToolOffsetType tooType = GetTargetOffsetType();

                eToolTableType tableType = GetTableType();
                _toolMgr.SetToolOffset(tableType, tooType, m_todata);
            }
        }

        public void ResetOriginalStaus()
        {
            chk_SignMode.Checked = false;
        }

        /// <summary>
        /// The host is only told about a diameter change when both a current value and a difference
        /// are shown.
        /// </summary>
        private void chk_DiameterMode_CheckedChanged(object sender, EventArgs e)
        {
            string currentVal = CrossThreadUtil.getControlText(tb_currentLen);
            string diffVal = CrossThreadUtil.getControlText(tb_diffLen);
            if (!string.IsNullOrEmpty(currentVal) && !string.IsNullOrEmpty(diffVal))
            {
                if (PelvavelToolTargetTypeUpdate != null)
                    PelvavelToolTargetTypeUpdate(this);
            }
        }

        /// <summary>
        /// Toggles the diameter box through SetDiameterControlStatus. Because the constructor sets
        /// Enabled to true, the Enabled check passes.
        /// </summary>
        public void SelectDiameterMode()
        {
            bool bChecked = !chk_DiameterMode.Checked ? true : false;
            if (chk_DiameterMode.Enabled)
                this.SetDiameterControlStatus(bChecked);
        }

        /// <summary>
        /// Like the empty-number path of PCDTextChanged, but it also clears the offset number and
        /// sends no message.
        /// </summary>
        public void Clear()
        {
            tb_toolNumber.PCDText = string.Empty;
            cb_targetComp.DataSource = null;
            CrossThreadUtil.textControl(cb_targetComp, string.Empty);
            cb_targetTool.DataSource = null;
            CrossThreadUtil.textControl(cb_targetTool, string.Empty);
            ClearToolInformation();
            CrossThreadUtil.textControl(tb_diffLen, string.Empty);
        }

        /// <summary>
        /// Turns AutoCheck on and flips the box. The flip raises chk_SignMode_CheckedChanged, which
        /// negates the difference.
        /// </summary>
        public void SelectSignMode()
        {
            if (chk_SignMode.AutoCheck == false)
            {
                chk_SignMode.AutoCheck = true;
            }
            chk_SignMode.Checked = chk_SignMode.Checked ? false : true;
        }

        /// <summary>
        /// Clears difference and new value but keeps the current value.
        /// </summary>
        public void ClearFeatureInfo()
        {
            CrossThreadUtil.textControl(tb_diffLen, string.Empty);
            CrossThreadUtil.textControl(tb_newLen, string.Empty);
        }

        /// <summary>
        /// Shows or hides the turret label and list. Showing refills the list with upper then lower
        /// and selects upper, which raises cb_Turret_SelectedIndexChanged and resets the fields.
        /// </summary>
        void EnableTargetTurretOption(bool bVisible)
        {
            CrossThreadUtil.visibleControl(lbl_TargetTurret, bVisible);
            CrossThreadUtil.visibleControl(cb_Turret, bVisible);
            if (bVisible)
            {
                CrossThreadUtil.enableControl(cb_Turret, true);
                List<string> turretTypeList = new List<string>();
                turretTypeList.Add(StringRes.PCD_UPPER_TURRET);
                turretTypeList.Add(StringRes.PCD_LOWER_TURRET);
                ComboBoxUtil.ChangeItemHeight(cb_Turret, turretTypeList);

                cb_Turret.SelectedItem = StringRes.PCD_UPPER_TURRET;
            }
        }
        /// <summary>
        /// A turret change invalidates the shown values and the offset number. Existing Mazatrol
        /// data gets the new turret index.
        /// </summary>
        private void cb_Turret_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearToolInformation();
            CrossThreadUtil.textControl(cb_targetComp, string.Empty);
            tb_toolNumber.PCDText = string.Empty;

            MazatrolToolData ppcData = m_todata as MazatrolToolData;
            if (ppcData != null)
                ppcData.PelvavelTurretIndex = GetTargetTurret();
        }

        /// <summary>
        /// 1 selects lower and 0 selects upper, and only when the list is visible and not already
        /// on that turret. Any other index is ignored.
        /// </summary>
        public void SetTargetTurret(int index)
        {
            if (cb_Turret.Visible)
            {
                if (index == 1 && !string.Equals(cb_Turret.SelectedItem.ToString(), StringRes.PCD_LOWER_TURRET, StringComparison.CurrentCultureIgnoreCase))
                {
                    CrossThreadUtil.setComboBoxSelectedItem(this, cb_Turret, StringRes.PCD_LOWER_TURRET);
                }
                else if (index == 0 && !string.Equals(cb_Turret.SelectedItem.ToString(), StringRes.PCD_UPPER_TURRET, StringComparison.CurrentCultureIgnoreCase))
                {
                    CrossThreadUtil.setComboBoxSelectedItem(this, cb_Turret, StringRes.PCD_UPPER_TURRET);
                }
            }
        }

        /// <summary>
        /// Returns 1 only when the visible list has the lower turret selected; hidden or empty
        /// counts as upper (0).
        /// </summary>
        public int GetTargetTurret()
        {
            int index = 0;
            if (cb_Turret.Visible == false || cb_Turret.SelectedItem == null)
                return index;

            if (string.Equals(cb_Turret.SelectedItem.ToString(), StringRes.PCD_LOWER_TURRET, StringComparison.CurrentCultureIgnoreCase))
            {
                index = 1;
            }

            return index;
        }

        /// <summary>
        /// True only on machines with a lower turret while the lower turret is selected.
        /// </summary>
        bool NeedLowerTurretFilter()
        {
            MachineManager pMachventory = Core.MachineManager;
            if (pMachventory.HasLowerTurret)
            {
                object objTurret = CrossThreadUtil.getComboBoxSelectedItem(this, cb_Turret);
                if (string.Equals(objTurret.ToString(), StringRes.PCD_LOWER_TURRET, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Filtering applies only in the lower-turret case. UL2X and UL2Z are hidden when no
        /// ProbeRotary axis is found for LowerX, and HY, UL1HY and UL2HY are always hidden there.
        /// </summary>
        bool VisibilityOfToolOffsetType(ToolOffsetType offtype)
        {
            bool bVisible = true;

            MachineManager pMachventory = Core.MachineManager;
            AxisDef pAxis;
            if (this.NeedLowerTurretFilter())
            {
                bool bRet = pMachventory.SearchMachineAxis(eConnectType.ProbeRotary, out pAxis, MachineAxesEnum.LowerX);
                if (!bRet)
                {
                    if (offtype == ToolOffsetType.UL2X ||
                        offtype == ToolOffsetType.UL2Z)
                        bVisible = false;
                }

                if (offtype == ToolOffsetType.HY ||
                    offtype == ToolOffsetType.UL1HY ||
                    offtype == ToolOffsetType.UL2HY)
                    bVisible = false;
            }

            return bVisible;
        }

        /// <summary>
        /// Each toggle negates the shown difference and recomputes the new value, whatever the
        /// checkbox state. Example: current 10.000 with diff 0.050 becomes diff -0.050 and new
        /// 9.950.
        /// </summary>
        private void chk_SignMode_CheckedChanged(object sender, EventArgs e)
        {
            string currentVal = CrossThreadUtil.getControlText(tb_currentLen);
            string diffVal = CrossThreadUtil.getControlText(tb_diffLen);
            if (!string.IsNullOrEmpty(diffVal))
            {
                double diffValue = double.Parse(diffVal) * -1;
                SetValueDifference(diffValue);
            }

            if (!string.IsNullOrEmpty(currentVal) && !string.IsNullOrEmpty(diffVal))
            {
                if (PelvavelToolTargetTypeUpdate != null)
                    PelvavelToolTargetTypeUpdate(this);
            }
        }

        public bool IsUseVariable()
        {
            return CrossThreadUtil.getCheckBoxControl(this, this.cb_useVariable);
        }

        public void SetUseVariable(bool bOn)
        {
            CrossThreadUtil.setCheckBoxControl(this, this.cb_useVariable, bOn);
        }

        public string GetVariableValue()
        {
            return this.tb_variableValue.PCDText;
        }

        public void SetVariableValue(string value)
        {
            textControl(this.tb_variableValue, value);
        }

        /// <summary>
        /// Shows the variable entry to match the checkbox. Refreshing gb_preset lets its Paint
        /// handler redraw the frame.
        /// </summary>
        private void cb_useVariable_CheckedChanged(object sender, EventArgs e)
        {
            bool bVariable = CrossThreadUtil.getCheckBoxControl(this, this.cb_useVariable);
            ((Control)this.tb_variableValue).Visible = bVariable;
            this.gb_preset.Refresh();

            if (PelvavelToolTargetTypeUpdate != null)
                PelvavelToolTargetTypeUpdate(this);
        }

        public bool ValidateVariableValue()
        {
            return this.tb_variableValue.ValueOkay;
        }

        /// <summary>
        /// Reads the macro variable whose number is typed, and on success writes its value into the
        /// offset-number box. Nothing happens when the option is off, the entry is blank or the
        /// text is not an integer.
        /// </summary>
        public void ReadToolNumberFromVariable()
        {
            if (this.cb_useVariable.Checked)
            {
                if (string.IsNullOrWhiteSpace(this.tb_variableValue.PCDText))
                {
                    return;
                }

                int numVar = 0;
                if (int.TryParse(this.tb_variableValue.PCDText, out numVar))
                {
                    CtrlrInterface.R<double> result = Core.MachineManager.ReadMacroVariable((short)numVar);
                    if (result.IsSuccess)
                    {
                        this.tb_toolNumber.PCDText = result.Content.ToString();
                    }
                }
            }
        }


        /// <summary>
        /// While the variable option is off, the group box's own surface, frame and caption
        /// included, is painted over with the control's back color. Its child controls still paint
        /// themselves.
        /// </summary>
        private void gb_preset_Paint(object sender, PaintEventArgs e)
        {
            if (!this.cb_useVariable.Checked)
                e.Graphics.Clear(this.BackColor);
        }
    }
}
