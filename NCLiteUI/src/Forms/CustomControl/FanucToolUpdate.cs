/*
 * Provides the Fanuc tool length compensation panel behind IToolInformationInterface. The user
 * types an offset number; PCDTextChanged and the target combo's change handler both call
 * ReadToolData, which builds a FanucToolManager for that number and refills m_todata from the
 * machine. The value for the selected offset type is shown as Current, and New is kept equal to
 * Current plus Diff by SetCurrentValue and SetValueDifference. initControl must run once after
 * construction to pick the memory type and fill the combo. Interface members for diameter, sign,
 * turret, entry index and variables do nothing or return fixed values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore;
using NCLiteCore.Machine.ToolOffset;
using NCLiteUI.Forms.Utility;
using Utilities;
using Utilities.SupportInterface;

namespace NCLiteUI.Forms.CustomControl
{
    public partial class FanucToolUpdate : UserControl, IToolInformationInterface
    {
        /// <summary>
        /// Raised only after a combo change whose tool read succeeded and left a selected item.
        /// </summary>
        public event NCGEventHandler ToolTargetTypeUpdate = null;
        /// <summary>
        /// Receives status text for the user; an empty string clears the earlier message.
        /// </summary>
        public NCGEventMSGHandler MsgEventHangler = null;

        /// <summary>
        /// First set by InitToolOffsetData for the memory type, then replaced on every ReadToolData
        /// call by the object the tool manager creates.
        /// </summary>
        private ToolOffsetData m_todata = null;
        private GlobalManager globalManager = Core.GlobalManager;

        /// <summary>
        /// Stays TYPE_C unless initControl finds a MachineManager to ask.
        /// </summary>
        MemoryType m_tofsMemType = MemoryType.TYPE_C;
        ToolManager _toolMgr = null;

        public FanucToolUpdate()
        {
            InitializeComponent();

            // Replaces the designer's fixed captions with localized strings.
            InitialResourceString();
        }

        protected void InitialResourceString()
        {
            gb_toolOffset.Text = GlobalResource.StringRes.PCD_TOOL_OFFSET;
            label1.Text = GlobalResource.StringRes.PCD_OFFSET_NUMBER + ":";
            label2.Text = GlobalResource.StringRes.PCD_TARGET_COMPENSATION + ":";

            gb_toolCompensation.Text = GlobalResource.StringRes.PCD_TOOL_COMPENSATION;
            label3.Text = GlobalResource.StringRes.PCD_CURRENT + ":";
            label4.Text = GlobalResource.StringRes.PCD_NEW + ":";
            label5.Text = GlobalResource.StringRes.PCD_DIFF + ":";
        }

        public void initControl()
        {
            // Skipped in the designer, where Core has no machine to query.
            if (!DesignMode)
            {
                MachineManager mac = Core.MachineManager;
                if (mac != null)
                {
                    m_tofsMemType = mac.GetToolOffsetMemoryType();
                }

                InitToolOffsetData();
                // Lets the text box reject an offset number that belongs to the probe.
                tb_toolNumber.event_RuleForInputValue += RuleForToolNumber;
            }
        }

        private void InitToolOffsetData()
        {
            // Any memory type other than A or B falls through to the type C layout.
            if (m_tofsMemType == MemoryType.TYPE_A)
            {
                m_todata = new FanucToolOffsetTypeA();
            }
            else if (m_tofsMemType == MemoryType.TYPE_B)
            {
                m_todata = new FanucToolOffsetTypeB();
            }
            else
            {
                m_todata = new FanucToolOffsetTypeC();
            }

            // The combo holds display strings, not enum values, so GetTargetOffsetType must map
            // the text back. ToolOffsetTypeMap needs an entry for every listed type.
            cb_targetComp.Items.Clear();

            List<ToolOffsetType> valueType;
            m_todata.GetValueTypeList(out valueType);
            for (int ii = 0; ii < valueType.Count; ii++)
            {
                string strValue = GlobalEnumToString.ToolOffsetTypeMap[valueType[ii]];
                CrossThreadUtil.ComboBoxAddItem(this, cb_targetComp, strValue);
            }
            // Needs at least one value type. This raises SelectedIndexChanged, whose ReadToolData
            // returns false while the offset number is still empty, so no machine read happens
            // here.
            cb_targetComp.SelectedIndex = 0;
        }

        protected void textControl(PCDStarTextBox myControl, string txt)
        {

            // Marshals the write onto the UI thread when called from a worker thread.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    myControl.PCDText = txt;
                }));
            }
            else
            {
                myControl.PCDText = txt;
            }
        }

        #region IToolInformationInterface Members

        public eToolTableType GetTableType()
        {
            // Fanuc offsets are handled only as lengths; SetTableType ignores its argument.
            return eToolTableType.LENGTH;
        }

        public void SetTableType(eToolTableType type)
        {
            //not support by fanuc
        }
        public void SetToolEntryIndex(int index)
        { 
        }

        public int GetToolEntryIndex()
        {
            // -1 signals that no table entry index applies.
            return -1; 
        }

        public void SelectDiameterMode()
        {
            // do nothing
        }
        public void SetDiameterMode(bool bOn)
        {
            // do nothing
        }

        public void SelectSignMode()
        {
            //do nothing
        }
        public void SetSignMode(bool bOn)
        {
            //do nothing
        }
        public bool IsDiameterModeOn()
        {
            return false;
        }

        public void SetToolPocket(int num)
        {
            textControl(tb_toolNumber, num.ToString());
        }

        public int GetToolPocket()
        {
            // The pocket is whatever number the offset text box holds.
            return Global.ConvertToInt(tb_toolNumber.PCDText);
        }

        public void SetTargetOffsetType(ToolOffsetType type)
        {
            // Selects by display string, so the type must be in both the map and the combo.
            CrossThreadUtil.setComboBoxSelectedItem(this, cb_targetComp, GlobalEnumToString.ToolOffsetTypeMap[type]);
        }

        public bool IsSignPlus()
        {
            return false;
        }

        /// <summary>
        /// Reverse-maps the selected text to an enum. If several keys share that text, the first
        /// one found in the current value list wins. For example, with keys A and B both shown as
        /// "X" and only B listed, A is taken, then replaced by B and the loop breaks. With no list,
        /// the last match wins. If nothing matches, the result stays TOOL_OFFSET.
        /// </summary>
        public ToolOffsetType GetTargetOffsetType()
        {
            object selectedValue = CrossThreadUtil.getComboBoxSelectedItem(this, cb_targetComp);
            if (selectedValue == null)
                return ToolOffsetType.TOOL_OFFSET_NONE;

            List<ToolOffsetType> valueType = null;
            if (m_todata != null)
            {
                m_todata.GetValueTypeList(out valueType);
            }
            ToolOffsetType toType = ToolOffsetType.TOOL_OFFSET;
            foreach (ToolOffsetType key in GlobalEnumToString.ToolOffsetTypeMap.Keys)
            {
                if (GlobalEnumToString.ToolOffsetTypeMap[key].Equals(selectedValue.ToString()))
                {
                    toType = key;
                    if(valueType!=null)
                    {
                        if (-1 != valueType.IndexOf(key))
                        {
                            break;
                        }
                    }
                    
                }
            }

            return toType;
        }

        /// <summary>
        /// Shows the read value and, if a Diff is present, recomputes New. For example, Current
        /// 10.5 and Diff 0.2 give New 10.7, after FormatValue's rounding.
        /// </summary>
        private void SetCurrentValue(double val)
        {
            CrossThreadUtil.textControl(tb_currentLen, globalManager.FormatValue(val, false));

            string diffVal = CrossThreadUtil.getControlText(tb_diffLen);
            if (!String.IsNullOrEmpty(diffVal))
            {
                double target = val + globalManager.FormatValue(Global.ConvertToDouble(diffVal));
                CrossThreadUtil.textControl(tb_newLen, globalManager.FormatValue(target, false));
            }
        }

        /// <summary>
        /// Parses the displayed text back, so the result carries the display rounding.
        /// </summary>
        private double GetCurrentValue()
        {
            return globalManager.FormatValue(Global.ConvertToDouble(CrossThreadUtil.getControlText(tb_currentLen)));
        }

        private void SetNewValue(double val)
        {
            CrossThreadUtil.textControl(tb_newLen, globalManager.FormatValue(val, false));
        }

        private double GetNewValue()
        {
            return globalManager.FormatValue(Global.ConvertToDouble(CrossThreadUtil.getControlText(tb_newLen)));
        }

        /// <summary>
        /// Mirror of SetCurrentValue: New is recomputed only if a Current value is already shown.
        /// </summary>
        public void SetValueDifference(double val)
        {
            CrossThreadUtil.textControl(tb_diffLen, globalManager.FormatValue(val, false));

            string currentVal = CrossThreadUtil.getControlText(tb_currentLen);
            if (!String.IsNullOrEmpty(currentVal))
            {
                double target = globalManager.FormatValue(Global.ConvertToDouble(currentVal)) + val;
                CrossThreadUtil.textControl(tb_newLen, globalManager.FormatValue(target, false));
            }
        }

        private void PCDTextChanged(object sender, EventArgs e)
        {
            // Assumes the event comes from a TextBox and reads its Text.
            TextBox tmp = sender as TextBox;
            string passedValue = tmp.Text;

            if (!String.IsNullOrEmpty(passedValue))
            {
                // Probe-attached tools are never read; only a warning is shown, and earlier values
                // stay on screen.
                if (Global.IsToolNumberAttachedToProbe(GetToolPocket()))
                {
                    if (MsgEventHangler != null)
                        MsgEventHangler(GlobalResource.StringRes.MSG_WARNING_PROBE_LENGTH_UPDATE);
                    return;
                }

                // A failed read leaves Current and New unchanged from the previous tool.
                bool result = ReadToolData();
                if (!result)
                {
                    if (MsgEventHangler != null)
                        MsgEventHangler(GlobalResource.StringRes.ERR_MSG_MAZATROL_TOOL_GET_FAILED);

                    return;
                }

                object val = null;
                ToolOffsetType type = GetTargetOffsetType();
                m_todata.GetValueByType(type, out val);
                if (val != null)
                {
                    // The value is parsed with the current culture.
                    double dist = double.Parse(val.ToString());
                    SetCurrentValue(dist);
                }

                // Success clears any earlier warning or error.
                if (MsgEventHangler != null)
                    MsgEventHangler(string.Empty);
            }
            else
            {
                if (MsgEventHangler != null) MsgEventHangler(GlobalResource.StringRes.MSG_TOOL_OFFSET_INPUT_OFFSET_NUMBER);
            }
        }

        private void cb_targetComp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the tool data from the machine again on each selection change, so Current
            // always reflects the machine for the newly chosen type.
            bool result = ReadToolData();
            if (!result || m_todata == null || cb_targetComp.SelectedItem == null)
                return;

            object val = null;
            ToolOffsetType type = GetTargetOffsetType();
            m_todata.GetValueByType(type, out val);
            if (val != null)
            {
                double dist = double.Parse(val.ToString());
                SetCurrentValue(dist);
            }

            if (ToolTargetTypeUpdate != null)
                ToolTargetTypeUpdate(this);
        }

        /// <summary>
        /// Returns false for an empty offset number. Text that fails to parse leaves toolNum at 0,
        /// and the read still proceeds. m_todata is replaced before the read, so after a failed
        /// read it holds the fresh object and not the earlier data. Exceptions are logged and
        /// reported as false.
        /// </summary>
        private bool ReadToolData()
        {
            bool result = false;
            int toolNum = 0;
            if (String.IsNullOrEmpty(tb_toolNumber.PCDText))
                return false;

            try
            {
                int.TryParse(tb_toolNumber.PCDText, out toolNum);
                _toolMgr = new FanucToolManager(toolNum);
                m_todata = _toolMgr.CreateToolOffsetByMemoryType();
                eToolTableType ttType = eToolTableType.LENGTH;
                result = _toolMgr.GetToolOffset(ttType, ref m_todata);
            }
            catch (Exception ee)
            {
                Bugout.WriteException(ee);
                Bugout.CreateException(ee);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Keeps Diff, so a later SetCurrentValue can rebuild New.
        /// </summary>
        public void ClearToolInformation()
        {
            CrossThreadUtil.textControl(tb_currentLen, string.Empty);
            CrossThreadUtil.textControl(tb_newLen, string.Empty);
        }

        /// <summary>
        /// Keeps Current, so a later SetValueDifference can rebuild New.
        /// </summary>
        public void ClearFeatureInfo()
        {
            CrossThreadUtil.textControl(tb_diffLen, string.Empty);
            CrossThreadUtil.textControl(tb_newLen, string.Empty);
        }

        public bool ValidateToolNumberValue()
        {
            bool result = true;
            // ValueOkay reflects the text box's own validation of its type and rule.
            if (!tb_toolNumber.ValueOkay)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Ignores textValue and reads the number from the control itself. It fails for
        /// probe-attached tool numbers.
        /// </summary>
        private bool RuleForToolNumber(Control ctrlobj, string textValue)
        {
            return !Global.IsToolNumberAttachedToProbe(GetToolPocket());
        }

        public bool ValidateIsToolNumberAttachedToProbe()
        {
            return Global.IsToolNumberAttachedToProbe(GetToolPocket());
        }

        /// <summary>
        /// Turret and variable input do not apply here: setters ignore input, getters return 0 or
        /// empty, and validation passes.
        /// </summary>
        public void SetTargetTurret(int index)
        { 
        }

        public int GetTargetTurret()
        {
            return 0;
        }

        public bool IsUseVariable()
        {
            return false;            
        }

        public void SetUseVariable(bool bOn)
        {
        }

        public string GetVariableValue()
        {
            return string.Empty;
        }

        public void SetVariableValue(string value)
        {
        }

        public bool ValidateVariableValue()
        {
            return true;
        }

        public void ReadToolNumberFromVariable()
        {
        }
        #endregion
    }
}
