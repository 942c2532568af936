/*
 * Hosts a probe length setup panel inside the main window, showing a shared counter view, a motion
 * parameter control and a list of work offset names. The user types a target Z, and each edit
 * triggers validation. When inputs pass, the form calls the host-supplied `pUserInputNominal`
 * delegate. Picking a work offset, whether by the user or by `set_WorkOffset` or
 * `LocateActiveWorkOffset`, passes the selected name to the base class's `UpdateLocalMachineInfo`.
 * Measured and computed values move in and out through double properties that parse and format the
 * read-only text boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using NCLiteUI.Forms.Utility;
using SMcMaster;

namespace NCLiteUI.Forms.Calibration
{
    public partial class Form_SetPrbLength : Forms.WorkOffset.Form_SetWorkOffsetBase
    {
        #region Fields

        /// <summary>
        /// Font size handed to `ListBoxHelper` when the owner-drawn work offset list paints each
        /// item.
        /// </summary>
        internal int m_FontSize = 12;
        #endregion

        public Form_SetPrbLength()
        {
            // Must run first, because `InitialResourceString` and the counter setup below touch
            // controls that it creates.
            InitializeComponent();
            // The form is made non-top-level so it can be created as a child window under
            // `Global.MainHandle` (see `CreateParams`).
            this.SetTopLevel(false);
            InitialResourceString();
            // The counter view is added only at run time and only when a `CounterManager` exists,
            // so it fills `panel_forCounter` or leaves it empty.
            if (!this.DesignMode)
            {
                Forms.CustomControl.Counter.CounterManager cntman = Global.CounterManager;
                if (cntman != null)
                {
                    m_counterView = eView.CouterMCPL;
                    Control cntCtrl = cntman.set_View(m_counterView);
                    m_bHasCounterView = true;
                    panel_forCounter.Controls.Add(cntCtrl);
                    cntCtrl.Dock = DockStyle.Fill;
                    cntCtrl.TabStop = false;
                }
            }
            // Runs last so the work offset list is filled with machine names before the form is
            // shown.
            InitializeWorkList();
        }
        #region Implements

        protected override void InitialResourceString()
        {
            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label1.Text = GlobalResource.StringRes.Form_Caption_Measured;
            label2.Text = GlobalResource.StringRes.Form_Caption_Target;
            label3.Text = GlobalResource.StringRes.PCD_CURRENT;
            label9.Text = GlobalResource.StringRes.PCD_NEW;
            label7.Text = GlobalResource.StringRes.PCD_LENGTH + ":";
            label10.Text = GlobalResource.StringRes.PCD_NODE_OFFSET_Z + ":";
            label11.Text = GlobalResource.StringRes.Form_Caption_WorkOffset;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams defaultParams = base.CreateParams;

                // The style is assigned, not OR-ed, so the base caption and border styles are
                // discarded and only child and clip-siblings remain.
                defaultParams.Style = 0x40000000      // WS_CHILD
                                    | 0x04000000;     // WS_CLIPSIBLINGS
                defaultParams.Height = Global.FrameHeight;
                defaultParams.Width = Global.FrameWidth;
                defaultParams.X = 0;
                defaultParams.Y = 0;
                defaultParams.Parent = Global.MainHandle;
                return defaultParams;
            }
        }
        public override bool CheckNominalAvailable() { return ValidateInputs(false); }
        public override void LogScreen()
        {
            base.LogScreen();
        }
        public string workOffsetName
        {
            get
            {
                string ret = "";
                // `Invoke` runs the read on the UI thread and blocks until it finishes, so `ret`
                // is set before it is returned; with no selection the result is an empty string.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        ret = cb_workoffset.SelectedItem != null ? cb_workoffset.SelectedItem.ToString() : string.Empty;
                    }
                    ));
                }
				else ret = cb_workoffset.SelectedItem != null ? cb_workoffset.SelectedItem.ToString() : string.Empty;

				return ret;
            }
            set
            {
				// `value` must match an item exactly; `FindStringExact` returns -1 otherwise, and
				// `Items[-1]` is out of range.
				int idx = cb_workoffset.FindStringExact(value, 0);
                cb_workoffset.SelectedItem = cb_workoffset.Items[idx];
            }
        }

        protected void InitializeWorkList()
        {
            cb_workoffset.Items.Clear();
			List<string> strlist = new List<string>();

			strlist.Add(Garrolor.Software.NCGage.HelperLib.GlobalConstParameters.CounterName);

			// The list box receives only the names in `gNameList`, in their order.
			foreach (string s in NCLiteCore.myMachine.gNameList)
            {
				strlist.Add(s);
				cb_workoffset.Items.Add(s);
            }
        }

        public override void EnableControls(bool bEnabled)
        {
            tb_MeasuredZ.Enabled = bEnabled;
            tb_Length_current.Enabled = bEnabled;
            tb_zoffsetCurrent.Enabled = bEnabled;
            tb_TargetZ.Enabled = bEnabled;
            tb_Length_new.Enabled = bEnabled;
            tb_zoffsetNew.Enabled = bEnabled;
            motionParamControl1.EnableControls(bEnabled);
            // `EnableWorkOffsetSelected` switches to the UI thread itself when needed, so
            // `EnableControls` covers the list from any thread.
            this.EnableWorkOffsetSelected(bEnabled);
        }
        public void EnableWorkOffsetSelected(bool enable)
        {
            if (cb_workoffset.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    cb_workoffset.Enabled = enable;
                }));
            }
            else
            {
                cb_workoffset.Enabled = enable;
            }
        }

        /// <summary>
        /// Selects the first item when nothing is selected; otherwise it advances one item and
        /// wraps. For example, with 3 items and index 2 selected, `idx` becomes 3, which fails `idx
        /// &lt; cmax`, so item 0 is chosen. The list needs at least one item.
        /// </summary>
        public void set_WorkOffset()
        {
            if (cb_workoffset.SelectedItem == null)
            {
                cb_workoffset.SelectedItem = cb_workoffset.Items[0];
            }
            else
            {
				int idx = cb_workoffset.SelectedIndex;
				int cmax = cb_workoffset.Items.Count;
                idx++;
                if (!(idx < cmax))
                {
                    idx = 0; 
                }
                cb_workoffset.SelectedItem = cb_workoffset.Items[idx];
            }
        }
        public void LocateActiveWorkOffset(string name)
        {
            // An empty list or an empty name leaves the selection unchanged; a name not in the
            // list falls back to the first item.
            if (cb_workoffset.Items.Count > 0 && name != "")
            {
                int idx = cb_workoffset.Items.IndexOf(name);
                if (idx < 0) idx = 0;
                cb_workoffset.SelectedItem = cb_workoffset.Items[idx];
            }
        }

        /// <summary>
        /// Fires for every selection change, including the ones made by `set_WorkOffset`,
        /// `LocateActiveWorkOffset` and the `workOffsetName` setter.
        /// </summary>
        private void cb_workoffset_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateLocalMachineInfo(workOffsetName);
        }


        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bRet = base.ValidateInputs(bMsgRequired);

            if (bRet)
            {
                #region  EXPERT MODE

                // The checks in this region apply only after `m_bLearnCompleted`; before that, the
                // base validation alone decides the result.
                if (m_bLearnCompleted && (cb_workoffset.SelectedItem == null ||
                    cb_workoffset.Text == ""))
                {
                    bRet = false;
                    m_bIsInputFieldsReady = bRet;
                    if (bMsgRequired)
                    {
                        FireMsgtoUI(bRet, GlobalResource.StringRes.MSG_SELECT_WORKOFFSET);
                        // Clearing the flag stops the generic "input required" message below from
                        // replacing the more specific work offset message.
                        bMsgRequired = false;
                    }
                }

                if (m_bLearnCompleted && !tb_TargetZ.ValueOkay)
                {
                    bRet = false;
                    // An invalid target Z blanks the computed length and offset boxes, so stale
                    // results are not shown.
                    ClearComputeValues();
                }

                #endregion
            }

            m_bIsInputFieldsReady = bRet;

            if (bRet)
            {
                // On success the current guide message is re-shown; on failure the generic prompt
                // is shown, unless a specific message was already sent.
                if (bMsgRequired) FireMsgtoUI(bRet, m_CurrentGuideMsg);
            }
            else
            {
                if (bMsgRequired) FireMsgtoUI(bRet, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            return bRet;
        }

        public override CustomControl.MotionParamControl get_MotionParamObj()
        {
            return motionParamControl1;
        }

        public override void ClearAllInput()
        {
            tb_TargetZ.PCDText = string.Empty;
            tb_MeasuredZ.Text = string.Empty;
            ClearComputeValues();
        }
        public void ClearComputeValues()
        {
            tb_Length_current.Text = string.Empty;
            tb_Length_new.Text = string.Empty;
            tb_zoffsetCurrent.Text = string.Empty;
            tb_zoffsetNew.Text = string.Empty;
        }

        #endregion

        #region Properties

        public double MeasuredZ
        {
            // Each getter parses the box text and passes it through `FormatValue`; each setter
            // writes formatted text through `textControl`.
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_MeasuredZ.Text)); }
            set { textControl(this.tb_MeasuredZ, globalManager.FormatValue(value, false)); }
        }
        public double TargetZ
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_TargetZ.PCDText)); }
            set { textControl(this.tb_TargetZ, globalManager.FormatValue(value, false)); }
        }
        public double OffsetZCurrent
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_zoffsetCurrent.Text)); }
            set { textControl(this.tb_zoffsetCurrent, globalManager.FormatValue(value, false)); }
        }
        public double OffsetZNew
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_zoffsetNew.Text)); }
            set { textControl(this.tb_zoffsetNew, globalManager.FormatValue(value, false)); }
        }
        public double Length
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Length_current.Text)); }
            // `Length` and `NewLength` pass `true` to `FormatValue`, where the Z properties pass
            // `false`.
            set { textControl(this.tb_Length_current, globalManager.FormatValue(value, true)); }
        }
        public double NewLength
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Length_new.Text)); }
            set { textControl(this.tb_Length_new, globalManager.FormatValue(value, true)); }
        }

        #endregion

        #region Events

        private void Form_SetPrbLength_Load(object sender, EventArgs e)
        {
            SetFormImage(this, null);
            SetFormTitle(this, GlobalResource.StringRes.PCD_SET_PROBE_LENGTH);
            UpdateMachineStatusInfo("");
            pb_Image.Hide();

            #region For touch key

            tabSchemeProvider = new TabSchemeProvider();
            // Sets tab order to run across rows first, for touch key navigation.
            tabSchemeProvider.SetTabScheme(this, TabOrderManager.TabScheme.AcrossFirst);
            #endregion
        }
        /// <summary>
        /// Null until the host assigns it; it must be set before the target Z is edited, because it
        /// is called without a null check.
        /// </summary>
        public ancestorForm.Invokingdelegate pUserInputNominal = null;

        private void tb_TargetZ_TextChangedEvent(object sender, EventArgs e)
        {
            // Validation runs with messages on every text change, so the status line follows each
            // keystroke.
            bool isReady = ValidateInputs(true);
            if (isReady)
            {
                pUserInputNominal();
            }
        }

        private void cb_workoffset_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The list uses `OwnerDrawFixed`, so every item is painted here at `m_FontSize`.
            ListBoxHelper.DrawItemEvent(sender, e, m_FontSize);
        }

        #endregion

    }
    
}
