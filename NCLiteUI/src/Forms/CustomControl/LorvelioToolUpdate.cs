/*
 * A tool-offset editor panel with an offset number entry, drop-downs for tool position, target
 * tool and target compensation, and read-only boxes for current, new and difference lengths. After
 * construction sets the localized labels, initControl must run to fill the three drop-downs,
 * because most Set methods select items by matching the same localized strings. Lengths come in
 * through SetValueDifference and the private SetCurrentValue and SetNewValue, and the boxes follow
 * the rule new = current + difference. Several IToolInformationInterface members here return fixed
 * values or have empty bodies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NCLiteCore.Machine.ToolOffset;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteUI.Forms.Utility;
using Utilities;
using NCLiteCore;
using Utilities.SupportInterface;

namespace NCLiteUI.Forms.CustomControl
{
    public partial class LorvelioToolUpdate : UserControl, IToolInformationInterface
    {
        #region Fields

        public ParamMethodInvoker ToolNumberChangedInvoker;
        public NCGEventMSGHandler MsgEventHangler = null;


        /// <summary>
        /// Replaced with a new ToolManager each time Readtooldata runs.
        /// </summary>
        private ToolManager _toolMgr;
        /// <summary>
        /// Taken from Core.GlobalManager when the control is created, and used for all length
        /// formatting and parsing below.
        /// </summary>
        private GlobalManager globalManager = Core.GlobalManager;

        #endregion

        #region Constructor
        public LorvelioToolUpdate()
        {
            this.InitializeComponent();
            // Needs the labels and group boxes created by InitializeComponent, so it must come
            // second; it overwrites the text that the designer resources applied.
            this.InitialResourceString();
        }

        protected void InitialResourceString()
        {
            gb_toolOffset.Text = GlobalResource.StringRes.PCD_TOOL_OFFSET;
            label1.Text = GlobalResource.StringRes.PCD_OFFSET_NUMBER + ":";
            label6.Text = GlobalResource.StringRes.PCD_TOOL_POSITION_NUMBER + ":";
            label8.Text = GlobalResource.StringRes.PCD_TARGET_TOOL + ":";
            label7.Text = GlobalResource.StringRes.PCD_TARGET_COMPENSATION + ":";
            gb_toolCompensation.Text = GlobalResource.StringRes.PCD_TOOL_COMPENSATION;

            label3.Text = GlobalResource.StringRes.PCD_CURRENT + ":";
            label4.Text = GlobalResource.StringRes.PCD_NEW + ":";
            label5.Text = GlobalResource.StringRes.PCD_DIFF + ":";
        }


        #endregion
        /// <summary>
        /// Used to init the combo box lists
        /// </summary>
        public void initControl()
        {
            // tool position
            List<string> listToolPosition = new List<string>();
            // GetToolPositionTypeString returns these same twelve strings, so SetToolPosition can
            // only find an item once this list is loaded.
            listToolPosition.Add(GlobalResource.StringRes.PCD_BASEAZEROMAIN);
            listToolPosition.Add(GlobalResource.StringRes.PCD_BASEBZEROMAIN);
            listToolPosition.Add(GlobalResource.StringRes.PCD_BASEAFORTYFIVEMAIN);
            listToolPosition.Add(GlobalResource.StringRes.PCD_BASEBFORTYFIVEMAIN);
            listToolPosition.Add(GlobalResource.StringRes.PCD_VERTAZEROMAIN);
            listToolPosition.Add(GlobalResource.StringRes.PCD_VERTBZEROMAIN);
            listToolPosition.Add(GlobalResource.StringRes.PCD_BASEAZEROSUB);
            listToolPosition.Add(GlobalResource.StringRes.PCD_BASEBZEROSUB);
            listToolPosition.Add(GlobalResource.StringRes.PCD_BASEAFORTYFIVESUB);
            listToolPosition.Add(GlobalResource.StringRes.PCD_BASEBFORTYFIVESUB);
            listToolPosition.Add(GlobalResource.StringRes.PCD_VERTAZEROSUB);
            listToolPosition.Add(GlobalResource.StringRes.PCD_VERTBZEROSUB);

            // The list is loaded through ComboBoxUtil.ChangeItemHeight before index 0 is selected,
            // since setting SelectedIndex 0 needs at least one item.
            ComboBoxUtil.ChangeItemHeight(cb_toolPosition, listToolPosition);
            cb_toolPosition.SelectedIndex = 0;

            //target tool
            List<string> listTargetTool = new List<string>();
            listTargetTool.Add(GlobalResource.StringRes.PCD_LATHETOOL);
            listTargetTool.Add(GlobalResource.StringRes.PCD_ROTARYTOOL);

            ComboBoxUtil.ChangeItemHeight(combo_targetTool, listTargetTool);
            // After this, index 0 is the lathe entry and index 1 the rotary entry, which is the
            // numbering SetToolEntryIndex selects by.
            combo_targetTool.SelectedIndex = 0;

            //target compensation
            List<string> listTargetComp = new List<string>();
            // GetTargetOffsetType maps the chosen text back through
            // GlobalEnumToString.ToolOffsetLorvelioTypeMap, so these strings are found only where
            // they equal that map's values.
            listTargetComp.Add(GlobalResource.StringRes.PCD_WearX);
            listTargetComp.Add(GlobalResource.StringRes.PCD_WearZ);

            ComboBoxUtil.ChangeItemHeight(cb_targetComp, listTargetComp);
            cb_targetComp.SelectedIndex = 0;
        }

        //thread safe function
        #region PCDStarTextBox access control

        protected void textControl(PCDStarTextBox myControl, string txt)
        {
            // InvokeRequired is true when called from a thread other than the one that created the
            // control; Invoke then runs the assignment on that thread and waits for it to finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate() { myControl.PCDText = txt; }));
            }
            else
            {
                myControl.PCDText = txt;
            }
        }

        #endregion

        #region tool Offset access function

        private void SetCurrentValue(double val)
        {
            // Shows val formatted as a diameter distance, then recomputes the new value if a
            // difference is already shown; for example 20 with a difference of 0.05 gives 20.05.
            CrossThreadUtil.textControl(tb_currentLen, this.globalManager.FormatValue(val, true, ConvertType.DiameterDistance));
            string sDiff = CrossThreadUtil.getControlText(tb_diffLen);
            if (!string.IsNullOrEmpty(sDiff))
            {
                //based on the formula that newValue = oldValue + diff
                double newValue = val + Double.Parse(sDiff);
                CrossThreadUtil.textControl(tb_newLen, this.globalManager.FormatValue(newValue, true, ConvertType.DiameterDistance));
            }
        }

        private double GetCurrentValue()
        {
            // Parses the displayed text back and passes it through the double-returning
            // FormatValue overload, so the result reflects what is on screen, not the last value
            // passed in.
            return globalManager.FormatValue(Global.ConvertToDouble(CrossThreadUtil.getControlText(tb_currentLen)), ConvertType.DiameterDistance);
        }

        private void SetNewValue(double val)
        {
            CrossThreadUtil.textControl(tb_newLen, this.globalManager.FormatValue(val, true, ConvertType.DiameterDistance));
        }

        private double GetNewValue()
        {
            return globalManager.FormatValue(Global.ConvertToDouble(CrossThreadUtil.getControlText(tb_newLen)), ConvertType.DiameterDistance);
        }

        public void SetValueDifference(double val)
        {
            // The difference and the new value are written with plain ToString, not FormatValue.
            // With a current of 10.5 and a val of -0.2, the new value is 10.3; with an empty
            // current box, only the difference is shown.
            string strVal = val.ToString();
            CrossThreadUtil.textControl(tb_diffLen, strVal);
            string sCurrent = CrossThreadUtil.getControlText(tb_currentLen);
            if (!String.IsNullOrEmpty(sCurrent))
            {
                double dNew = Double.Parse(sCurrent) + val;
                CrossThreadUtil.textControl(tb_newLen, dNew.ToString());
            }
        }

        #endregion

        #region Tool number

        public void SetToolPocket(int num)
        {
            // Goes through textControl so it can be called from any thread.
            textControl(tb_toolNumber, num.ToString());

        }

        /// <summary>
        /// Get the value in Tool Number TextBox
        /// </summary>
        public int GetToolPocket()
        {
            return Global.ConvertToInt((tb_toolNumber.PCDText));
        }

        private void PCDTextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// create the tool manager for the tool number in the TextBox
        /// </summary>
        private bool Readtooldata()
        {
            bool isSuccess = false;
            int num = 0;
            try
            {
                // TryParse leaves num as 0 when the text is empty or not an integer, so a
                // ToolManager for tool 0 is built in that case.
                int.TryParse(tb_toolNumber.PCDText, out num);

                _toolMgr = new ToolManager(num);
            }
            catch (Exception ex)
            {
                // Exceptions from building the ToolManager are logged and passed to
                // Bugout.CreateException instead of being thrown again.
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
                isSuccess = false;
            }
            return isSuccess;
        }

        private void UpdateTargetToolComboList(MazatrolToolData mazData)
        {
            // Removes any data binding from both target combos.
            combo_targetTool.DataSource = null;
            cb_targetComp.DataSource = null;
        }

        public bool ValidateToolNumberValue()
        {
            bool status = true;
            if (!tb_toolNumber.ValueOkay)
            {
                status = false;
            }
            return status;
        }

        /// <summary>
        /// check that the tool number is not attached to the probe
        /// </summary>
        private bool RuleForToolNumber(Control ctrlobj, string textValue)
        {
            // The inverse of ValidateIsToolNumberAttachedToProbe: true means the current tool
            // number is not attached to a probe.
            return (!Global.IsToolNumberAttachedToProbe(GetToolPocket()));
        }

        public bool ValidateIsToolNumberAttachedToProbe()
        {
            return Global.IsToolNumberAttachedToProbe(GetToolPocket());
        }

        public void ClearToolInformation()
        {
            // Clears current and new but leaves the difference; Clear empties the difference
            // itself afterwards.
            CrossThreadUtil.textControl(tb_currentLen, string.Empty);
            CrossThreadUtil.textControl(tb_newLen, string.Empty);
        }
        private void cb_toolPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void cb_targetTool_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        private void cb_targetComp_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        #region IToolInformationInterface Members

        public void UpdateToolOffset()
        {
            
        } 

        public void Clear()
        {
            // Resets every field: the tool number, both target combos (binding removed, then text
            // emptied), current and new through ClearToolInformation, and finally the difference.
            tb_toolNumber.PCDText = string.Empty;
            this.cb_targetComp.DataSource = null;
            CrossThreadUtil.textControl(this.cb_targetComp, string.Empty);
            this.combo_targetTool.DataSource = null;
            CrossThreadUtil.textControl(this.combo_targetTool, string.Empty);
            this.ClearToolInformation();
            CrossThreadUtil.textControl(tb_diffLen, string.Empty);
            
        }
        public void ClearFeatureInfo()
        {
            // Leaves the current length and the tool selection untouched, so a new difference can
            // be applied to the same current value.
            CrossThreadUtil.textControl(tb_diffLen, string.Empty);
            CrossThreadUtil.textControl(tb_newLen, string.Empty);
        }

        #region for Lorvelio
        public void SetToolPosition(eToolPositionNumber type)// for Lorvelio
        {
            // Selects by localized text, so it relies on initControl having loaded the matching
            // strings.
            CrossThreadUtil.setComboBoxSelectedItem(this, cb_toolPosition, GetToolPositionTypeString(type));
        }
        string GetToolPositionTypeString(eToolPositionNumber type)
        {
            string str = string.Empty;
            // Any value not matched by an earlier branch, including VERT_B_ZERO_SUB, yields
            // PCD_VERTBZEROSUB.
            if (type == eToolPositionNumber.BASE_A_ZERO_MAIN)
                str = GlobalResource.StringRes.PCD_BASEAZEROMAIN;
            else if (type == eToolPositionNumber.BASE_B_ZERO_MAIN)
                str = GlobalResource.StringRes.PCD_BASEBZEROMAIN;
            else if (type == eToolPositionNumber.BASE_A_FORTY_FIVE_MAIN)
                str = GlobalResource.StringRes.PCD_BASEAFORTYFIVEMAIN;
            else if (type == eToolPositionNumber.BASE_B_FORTY_FIVE_MAIN)
                str = GlobalResource.StringRes.PCD_BASEBFORTYFIVEMAIN;
            else if (type == eToolPositionNumber.VERT_A_ZERO_MAIN)
                str = GlobalResource.StringRes.PCD_VERTAZEROMAIN;
            else if (type == eToolPositionNumber.VERT_B_ZERO_MAIN)
                str = GlobalResource.StringRes.PCD_VERTBZEROMAIN;
            else if (type == eToolPositionNumber.BASE_A_ZERO_SUB)
                str = GlobalResource.StringRes.PCD_BASEAZEROSUB;
            else if (type == eToolPositionNumber.BASE_B_ZERO_SUB)
                str = GlobalResource.StringRes.PCD_BASEBZEROSUB;
            else if (type == eToolPositionNumber.BASE_A_FORTY_FIVE_SUB)
                str = GlobalResource.StringRes.PCD_BASEAFORTYFIVESUB;
            else if (type == eToolPositionNumber.BASE_B_FORTY_FIVE_SUB)
                str = GlobalResource.StringRes.PCD_BASEBFORTYFIVESUB;
            else if (type == eToolPositionNumber.VERT_A_ZERO_SUB)
                str = GlobalResource.StringRes.PCD_VERTAZEROSUB;
            else
                str = GlobalResource.StringRes.PCD_VERTBZEROSUB;
            return str;
        }

        public void SetTargetTool(eLorvelioTargetTool type)// for Lorvelio
        {
            CrossThreadUtil.setComboBoxSelectedItem(this, this.combo_targetTool, GetTargetToolTypeString(type));
        }
        string GetTargetToolTypeString(eLorvelioTargetTool type)
        {
            string str = string.Empty;
            // Every value other than LATHE_TOOL maps to the rotary string.
            if (type == eLorvelioTargetTool.LATHE_TOOL)
                str = GlobalResource.StringRes.PCD_LATHETOOL;
            else
                str = GlobalResource.StringRes.PCD_ROTARYTOOL;
            return str;
        }

        public eToolTableType GetTableType()// for Lorvelio
        {
            return eToolTableType.None;
        }
        public void SetTableType(eToolTableType type)// for Lorvelio
        {
        }
        
        public void SelectDiameterMode()// for Lorvelio
        {
        }

        public void SetDiameterMode(bool bOn)// for Lorvelio
        {
        }

       

        public bool IsDiameterModeOn()// for Lorvelio
        {
            return false;
        }

        public void SelectSignMode()// for Lorvelio
        {
        }

        public void SetSignMode(bool bOn)// for Lorvelio
        {
        }

        public void SetToolEntryIndex(int index)// for Mazatrol
        {
            // Selects by position in combo_targetTool, not by text, unlike SetTargetTool.
            CrossThreadUtil.setComboBoxSelectedIndex(this, this.combo_targetTool, index);
        }

        public int GetToolEntryIndex()// for Mazatrol
        {
            // Returns -1 whatever is selected in the combo.
            return -1;
        }

        public void SetTargetOffsetType(ToolOffsetType type)//for Lorvelio
        {
            // Looks up the display text for type in ToolOffsetLorvelioTypeMap and selects the
            // combo item with that text.
            CrossThreadUtil.setComboBoxSelectedItem(this, this.cb_targetComp, GlobalEnumToString.ToolOffsetLorvelioTypeMap[type]);
        }

        public ToolOffsetType GetTargetOffsetType()//for Lorvelio
        {
            object selectItem = CrossThreadUtil.getComboBoxSelectedItem(this, cb_targetComp);
            // Nothing selected gives None.
            if (selectItem == null)
                return ToolOffsetType.None;

            List<ToolOffsetType> typeList = null;

            ToolOffsetType t = ToolOffsetType.None;
            // Reverse lookup over every key of the map; when several keys share the selected text,
            // the one enumerated last is kept, and None is returned if none match.
            foreach (ToolOffsetType key in GlobalEnumToString.ToolOffsetLorvelioTypeMap.Keys)
            {
                if (GlobalEnumToString.ToolOffsetLorvelioTypeMap[key].Equals(selectItem.ToString()))
                {
                    t = key;
                    if (typeList != null && -1 != typeList.IndexOf(key))
                    {
                        break;
                    }
                }
            }
            return t;
        }

        public bool IsSignPlus()//fro Lorvelio
        {
            return false;
        }



        public void SetTargetTurret(int index)//for Mazatrol
        {
        }

        public int GetTargetTurret()//for Mazatrol
        {
            return 0;
        }


        public bool IsUseVariable()//for Mazatrol
        {
            return false;
        }



        public void SetUseVariable(bool bOn)//for Mazatrol
        {
            
        }



        public string GetVariableValue()//for Mazatrol
        {
            return string.Empty;
        }



        public void SetVariableValue(string value)//for Mazatrol
        {

        }

        public bool ValidateVariableValue()//for Mazatrol
        {
            return true;
        }

        public void ReadToolNumberFromVariable()//for Mazatrol
        {
            
        }


        #endregion for Mazatrol



        #endregion
    }
}
