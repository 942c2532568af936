/*
 * A control for choosing the Z reporting value, either typed into a numeric text box or taken from
 * a feature list whose first entry is a fixed enter-value item. The list handler and the text
 * box's validation rule share _selectedText. When the enter-value item is chosen, the box resets
 * to "0", becomes editable, and must not be left empty or "-". Choosing any other item raises
 * SelectFeatureChange so the host can supply the value. initFeatureList must fill the list before
 * a feature can be selected; the host then reads IsInputOkay, MeasureRequired and
 * getZReportNominal.
 */
using GlobalResource;
using NCLiteUI.Forms.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KeyBoard;
using NCLiteCore.Commands;

namespace NCLiteUI.Forms.CustomControl
{
    public partial class ZAxisMeasControl : UserControl
    {
        /// <summary>
        /// These public delegate fields are called only when set. TextChangeUpdateUI runs on every
        /// text change of the nominal box.
        /// </summary>
        public delegate void TriggerUpdateUIEvent();
        public TriggerUpdateUIEvent TextChangeUpdateUI = null;

        public delegate void SelectFeatureChangeEvent();
        public SelectFeatureChangeEvent SelectFeatureChange = null;

        public delegate void MeasureSurfaceEvent();
        public MeasureSurfaceEvent measureSurface = null;

        /// <summary>
        /// Text of the last list item acted on. SelectedIndexChanged uses it to skip re-selection
        /// of the same item, and RuleForReportHeight uses it to decide whether a value must be
        /// typed. It starts empty, so the first non-empty selection counts as a change.
        /// </summary>
        string _selectedText = string.Empty;

        public ZAxisMeasControl()
        {
            InitializeComponent();
            // Attaching the rule here makes the text box check each entry against the current list
            // selection.
            tb_report_nominal.event_RuleForInputValue += RuleForReportHeight;
            SMcMaster.TabOrderManager tabOder = new SMcMaster.TabOrderManager(this);
            tabOder.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.ColumnsThenRows);
            InitialResourceString();
        }

        protected void InitialResourceString()
        {
            groupBox1.Text = StringRes.PCD_THREE_AXES_REPORTING;
            chk_measure.Text = StringRes.PCD_MEASURE_SURFACE;
            lbl_Text.Text = StringRes.PCD_REPORTING_DISTANCE + ":";
            groupBox2.Text = StringRes.PCD_FEATURE;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one does not call InitialResourceString, so
        /// the captions stay as applied from resources.
        /// </summary>
        public ZAxisMeasControl(Command cmd)
        {
            InitializeComponent();
            tb_report_nominal.event_RuleForInputValue += RuleForReportHeight;
            SMcMaster.TabOrderManager tabOder = new SMcMaster.TabOrderManager(this);
            tabOder.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.ColumnsThenRows);
        }


        public bool IsInputOkay
        {
            get
            {
                if (DesignMode)
                {
                    return true;
                }

                // Both checks must pass: the text box's own ValueOkay and the selection-dependent
                // rule. For example, "-" fails while the enter-value item is selected.
                return tb_report_nominal.ValueOkay && RuleForReportHeight(tb_report_nominal, tb_report_nominal.PCDText);
            }

        }

        public bool MeasureRequired
        {
            get
            {
                return chk_measure.Checked;
            }

            set
            {
                chk_measure.Checked = value;
            }
        }

        public void setZReportNominal(string value)
        {
            if (DesignMode)
                tb_report_nominal.PCDText = "0";

            tb_report_nominal.PCDText = value;
        }

        public string getZReportNominal()
        {
            if (DesignMode)
                return string.Empty;

            return tb_report_nominal.PCDText;
        }

        public void EnableReportNorminal(bool benable)
        {
            tb_report_nominal.ReadOnly = !benable;
            tb_report_nominal.TabStop = benable;
        }
        public string getSelectedFeature()
        {
            // Returns an empty string for the enter-value item, so callers can tell a typed value
            // from a feature name.
            if (string.Compare(StringRes.PCD_ENTER_VALUE, lb_featurelist.SelectedItem.ToString()) != 0)
            {
                return lb_featurelist.SelectedItem.ToString();
            }

            return string.Empty;
        }
        public void setSelectedFeature(string value)
        {
            // Null or empty selects the enter-value item and unlocks the box. Any other value
            // locks it and removes it from the tab order. Changing SelectedItem can raise
            // SelectedIndexChanged, which may reset the text to "0" or call SelectFeatureChange.
            if (string.IsNullOrEmpty(value))
            {
                lb_featurelist.SelectedItem = StringRes.PCD_ENTER_VALUE;
                tb_report_nominal.ReadOnly = false;
                tb_report_nominal.TabStop = true;
            }
            else
            {
                lb_featurelist.SelectedItem = value;
                tb_report_nominal.ReadOnly = true;
                tb_report_nominal.TabStop = false;
            }
        }

        public void initFeatureList(List<string> featList, bool defaultEnterValue)
        {
            lb_featurelist.Items.Clear();
            //補一個進來
            lb_featurelist.Items.Add(StringRes.PCD_ENTER_VALUE);
            // The enter-value item always sits at index 0, ahead of the features in their given
            // order.
            for (int i = 0; i < featList.Count; i++)
                lb_featurelist.Items.Add(featList[i]);
            if (defaultEnterValue)
            {
                lb_featurelist.SelectedItem = StringRes.PCD_ENTER_VALUE;
            }
        }


        private void lb_featurelist_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lb_featurelist.SelectedItem == null)
                return;

            // Only a change of item text goes further, so re-selecting the same item neither
            // resets the typed value nor raises SelectFeatureChange again.
            if (string.Compare(_selectedText, lb_featurelist.SelectedItem.ToString()) != 0)
            {
                _selectedText = lb_featurelist.SelectedItem.ToString();
                if (string.Compare(StringRes.PCD_ENTER_VALUE, lb_featurelist.SelectedItem.ToString()) == 0)
                {
                    // Switching to manual entry resets the value to "0". For a feature, the value
                    // is left to the host's SelectFeatureChange handler.
                    tb_report_nominal.PCDText = "0";
                    tb_report_nominal.ReadOnly = false;
                    tb_report_nominal.TabStop = true;
                }
                else
                {
                    if (SelectFeatureChange != null)
                    {
                        SelectFeatureChange();
                    }
                }
            }
        }

        private bool RuleForReportHeight(Control ctrlobj, string txt)
        {
            // The rule applies only in manual entry, where empty text or a lone "-" is rejected.
            // With a feature selected, any text passes.
            if (string.Compare(_selectedText, StringRes.PCD_ENTER_VALUE) == 0)
            {
                if (string.IsNullOrEmpty(txt) || 
                    txt == "-")
                {
                    return false;
                }
            }
            return true;
        }

        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (TextChangeUpdateUI != null)
            {
                TextChangeUpdateUI();
            }
        }

        private void chk_measure_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change of the check box, both checking and unchecking.
            if (measureSurface != null)
                measureSurface();
        }

        public void EnableControls(bool bEnabled)
        {
            // With AutoCheck off, clicks no longer toggle the box, but the MeasureRequired setter
            // can still change it.
            chk_measure.AutoCheck = bEnabled;
            tb_report_nominal.ReadOnly = !bEnabled;
            tb_report_nominal.TabStop = bEnabled;
        }

        private void lb_featurelist_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The designer sets owner-draw mode on the list, so this handler must paint each item.
            ListBoxHelper.DrawItemEvent(sender, e, 9);
        }
    }
}
