/*
 * Lets the user pick a feature from an owner-drawn list, shows its measured and target coordinates
 * in read-only boxes, and hands tool-offset entry to one of three tool-update controls chosen by
 * OEM type in the constructor. The chosen control is stored in _currentToolInformation, and
 * validation, Load-time setup, clearing and GetToolUpdateObject all work through that single
 * reference. Validation writes its outcome to m_bIsInputFieldsReady and, when asked, reports it
 * through FireMsgtoUI. The Pelvavel and Fanuc controls also call back into ToolUpdateMsgReceiver,
 * and list selection changes are passed on to whatever delegate is stored in
 * TriggerSelectedFeatureChanged.
 */
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static NCLiteUI.Forms.Utility.ListBoxHelper;
using NCLiteUI.Forms.Construction;
using Utilities;
using Utility.NC.Metrology;


namespace NCLiteUI.Forms.Construction
{
    public partial class Form_UpdateToolLength : Form_ConstructFeature
    {
        /// <summary>
        /// Gives the base form the comment control that the designer places at row 15 of the main
        /// table.
        /// </summary>
        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }
        //--
        public ancestorForm.Invokingdelegate TriggerSelectedFeatureChanged = null;
        /// <summary>
        /// Set once in the constructor to one of the three controls. Later members call it without
        /// a null check, so it must stay assigned.
        /// </summary>
        IToolInformationInterface _currentToolInformation = null;
        /// <summary>
        /// The branch order matters: Lorvelio is tested first, then Pelvavel, and any other OEM
        /// value falls through to the Fanuc control. Only the Pelvavel and Fanuc branches subscribe
        /// ToolUpdateMsgReceiver, so messages from the Lorvelio control never reach this form.
        /// </summary>
        public Form_UpdateToolLength()
        {
            InitializeComponent();
            // Makes the form a non-top-level window so it can be hosted inside another window,
            // which matches the Parent set in CreateParams.
            this.SetTopLevel(false);
            this.InitialResourceString();
            //--
            if (IsLorvelio())
            {
                // The designer puts toolInformation1 in this panel and the other two controls in
                // groupBox2. Clearing the panel removes toolInformation1, and adding
                // lorvelioToolOffset moves it out of groupBox2, because a WinForms control has
                // only one parent.
                panelToolOffset.Controls.Clear();
                panelToolOffset.Controls.Add(lorvelioToolOffset);
                lorvelioToolOffset.Dock = DockStyle.Fill;
                fanucToolOffset.Visible = false;
                toolInformation1.Visible = false;
                _currentToolInformation = lorvelioToolOffset;
            }
            else if (IsPelvavel())
            {
                toolInformation1.MsgEventHangler += ToolUpdateMsgReceiver;
                lorvelioToolOffset.Visible = false;
                fanucToolOffset.Visible = false;
                _currentToolInformation = toolInformation1;
            }
            else
            {
                panelToolOffset.Controls.Clear();
                panelToolOffset.Controls.Add(fanucToolOffset);
                fanucToolOffset.Dock = DockStyle.Fill;
                fanucToolOffset.MsgEventHangler += ToolUpdateMsgReceiver;
                lorvelioToolOffset.Visible = false;
                toolInformation1.Visible = false;
                _currentToolInformation = fanucToolOffset;
            }
        }
        /// <summary>
        /// Only these three captions come from the string resources here. lbl_target1 is rewritten
        /// later by ShowUpdateDiameter, and the other labels keep their designer resource text.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            this.label16.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
            this.label15.Text = GlobalResource.StringRes.Form_Caption_Target + ":";
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // The style is assigned outright rather than combined with the base value, so any
                // style bits set by base.CreateParams are dropped. Size and position come from
                // Global, and the parent window is the one whose handle is Global.FeatureHandle.
                createParams.Style = (4 << 28) | (1 << 26);
                createParams.Height = Global.SubFormHeight;
                createParams.Width = Global.SubFormWidth;
                createParams.X = Global.SubFormLocation.X;
                createParams.Y = Global.SubFormLocation.Y;
                createParams.Parent = Global.FeatureHandle;
                return createParams;
            }
        }
        private bool IsLorvelio()
        {
            return NCGUtility.OEM == eOEMType.Lorvelio;
        }

        private bool IsPelvavel()
        {
            return NCGUtility.OEM == eOEMType.Pelvavel;
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["UPDATE_CUTTING_TOOL_LENGTH"];
        }
        /// <summary>
        /// Runs the same checks as CheckInputs but without messages. m_bIsInputFieldsReady is still
        /// updated as a side effect.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return ValidateInputs(false);
        }
        public override void LogScreen()
        { }
        /// <summary>
        /// The reporting variant of the checks. The return value is discarded, so callers read the
        /// result from m_bIsInputFieldsReady or from the message that is shown.
        /// </summary>
        public void CheckInputs()
        {
            this.ValidateInputs(true);
        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: feature, then variable value,
        /// then tool number, then the Pelvavel tool lookup. m_bIsInputFieldsReady is set on every
        /// path, so callers can read it after a silent check with bMsgRequired false.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bResult = true;
            // SelectedFeature returns string.Empty when nothing is selected, so this one test
            // covers both an empty list and a cleared selection.
            if (SelectedFeature == string.Empty)
            {
                this.m_bIsInputFieldsReady = bResult = false;
                if (bMsgRequired) this.FireMsgtoUI(bResult, GlobalResource.StringRes.PCD_SELECT_FEATURE_FOR_UPDATE_TOOL_LENGTH);
                return bResult;
            }
            // The variable value is checked only while the active control reports that it is using
            // a variable.
            if (_currentToolInformation.IsUseVariable())
            {
                if (!_currentToolInformation.ValidateVariableValue())
                {
                    this.m_bIsInputFieldsReady = bResult = false;
                    string errMsg = GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED;
                    if (bMsgRequired) this.FireMsgtoUI(bResult, errMsg);
                    return bResult;
                }
            }
            if (!_currentToolInformation.ValidateToolNumberValue())
            {
                this.m_bIsInputFieldsReady = bResult = false;
                string errMsg = GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED;
                // The default "value required" text is replaced by the probe warning when the
                // entered tool number is attached to a probe.
                if (_currentToolInformation.ValidateIsToolNumberAttachedToProbe())
                {
                    errMsg = GlobalResource.StringRes.MSG_WARNING_PROBE_LENGTH_UPDATE;
                }
                if (bMsgRequired) this.FireMsgtoUI(bResult, errMsg);
                return bResult;
            }
            // Only the Pelvavel control has a tool lookup, so this check runs only when that control
            // is active.
            if (_currentToolInformation is PelvavelToolUpdate)
            {
                string msg = string.Empty;
                if (!(_currentToolInformation as PelvavelToolUpdate).ValidateTool())
                {
                    msg = GlobalResource.StringRes.ERR_MSG_MAZATROL_TOOL_GET_FAILED;
                    m_bIsInputFieldsReady = bResult = false;
                    if (bMsgRequired) this.FireMsgtoUI(bResult, msg);
                    return bResult;
                }
            }
            m_bIsInputFieldsReady = bResult;
            // On success with messages requested, the base form's guide message is shown, which
            // replaces any earlier error. The non-short-circuit & gives the same result as &&
            // here, because both operands are plain bools.
            if (bResult & bMsgRequired) this.FireMsgtoUI(bResult, m_CurrentGuideMsg);
            return bResult;
        }
        /// <summary>
        /// The designer sets DrawMode to OwnerDrawFixed with an item height of 30, so list items
        /// appear only through this handler.
        /// </summary>
        private void Lb_features_DrawItem(object sender, DrawItemEventArgs e)
        {
            ListBoxHelper.DrawItemEvent(sender, e);
        }
        public override void SetDefaultFocus()
        {
            lb_features.Focus();
        }

        private void Form_UpdateToolLength_Load(object sender, EventArgs e)
        {
            // This runs after the constructor has chosen the control, so only the active tool
            // control is initialized.
            _currentToolInformation.initControl();
            SetDefaultFocus();
        }

        /// <summary>
        /// The getter parses each text box and passes the result through FormatValue, in the order
        /// X, Y, Z. The setter reads indexes 0 to 2, so an array with fewer than three elements
        /// throws IndexOutOfRangeException.
        /// </summary>
        public double[] MeasuredValue
        {
            get
            {
                double[] mvalue = new double[3];
                mvalue[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_xMeasured.Text));
                mvalue[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_yMeasured.Text));
                mvalue[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_zMeasured.Text));

                return mvalue;
            }
            set
            {
                this.textControl(tb_xMeasured, this.globalManager.FormatValue(value[0], false));
                this.textControl(tb_yMeasured, this.globalManager.FormatValue(value[1], false));
                this.textControl(tb_zMeasured, this.globalManager.FormatValue(value[2], false));
            }
        }
        /// <summary>
        /// Same layout and three-element rule as MeasuredValue, applied to the target boxes.
        /// </summary>
        public double[] NominalValue
        {
            get
            {
                double[] nvalue = new double[3];
                nvalue[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_xnominal.Text));
                nvalue[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_ynominal.Text));
                nvalue[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_znominal.Text));

                return nvalue;
            }
            set
            {
                this.textControl(tb_xnominal, this.globalManager.FormatValue(value[0], false));
                this.textControl(tb_ynominal, this.globalManager.FormatValue(value[1], false));
                this.textControl(tb_znominal, this.globalManager.FormatValue(value[2], false));
            }
        }
        public string SelectedFeature
        {
            get
            {
                if (lb_features.SelectedItem != null) return lb_features.SelectedItem.ToString();
                return String.Empty;
            }
            set
            {
                // A change in selection raises SelectedIndexChanged, which in turn invokes
                // TriggerSelectedFeatureChanged.
                lb_features.SelectedItem = value;
            }
        }

        /// <summary>
        /// When the list is empty, the items already shown are kept and only the ready flag is
        /// cleared. When the list is not empty, the items are replaced in the given order.
        /// </summary>
        public void LoadFeatures(List<string> textList)
        {
            if (textList.Count < 1)
            {
                m_bIsInputFieldsReady = false;
            }
            else
            {
                lb_features.Items.Clear();
                for (int i = 0; i < textList.Count; i++)
                {
                    lb_features.Items.Add(textList[i]);
                }
            }
        }
        /// <summary>
        /// On a non-empty list this selects the first item, which fires the selection-change
        /// delegate, and returns its text. On an empty list it returns string.Empty.
        /// </summary>
        public string SelectDefault()
        {
            if (lb_features.Items.Count > 0)
            {
                lb_features.SelectedIndex = 0;
            }
            return SelectedFeature;
        }
        private void lb_features_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes no arguments, so the handler must read SelectedFeature to find the new
            // feature. This also fires when the selection is cleared.
            if (TriggerSelectedFeatureChanged != null) TriggerSelectedFeatureChanged();
        }
        public IToolInformationInterface GetToolUpdateObject()
        {
            return _currentToolInformation;
        }
        /// <summary>
        /// The three flags are applied in this priority: textDistance overrides isWidth for the
        /// first-row label. For example, bDiameterOn true, textDistance false and isWidth true
        /// shows the width caption. With bDiameterOn false, both other flags are ignored and the
        /// label goes back to "X".
        /// </summary>
        public void ShowUpdateDiameter(bool bDiameterOn, bool textDistance, bool isWidth)
        {
            //diameter 인경우 2축, 3축 부분을 설정해서 표시하지 않도록 한다.
            CrossThreadUtil.textControl(tb_xMeasured, string.Empty);
            CrossThreadUtil.textControl(tb_yMeasured, string.Empty);
            CrossThreadUtil.textControl(tb_zMeasured, string.Empty);

            CrossThreadUtil.textControl(tb_xnominal, string.Empty);
            CrossThreadUtil.textControl(tb_ynominal, string.Empty);
            CrossThreadUtil.textControl(tb_znominal, string.Empty);

            if (bDiameterOn)
            {
                CrossThreadUtil.visibleControl(lbl_target2, false);
                CrossThreadUtil.visibleControl(tb_yMeasured, false);
                CrossThreadUtil.visibleControl(tb_ynominal, false);

                CrossThreadUtil.visibleControl(lbl_target3, false);
                CrossThreadUtil.visibleControl(tb_zMeasured, false);
                CrossThreadUtil.visibleControl(tb_znominal, false);

                var targetName = (isWidth ? GlobalResource.StringRes.PCD_WIDTH : GlobalResource.StringRes.PCD_MSG_DIAMETER);
                CrossThreadUtil.textControl(lbl_target1, textDistance ? GlobalResource.StringRes.PCD_NAME_DISTANCE : targetName);
            }
            else
            {
                CrossThreadUtil.visibleControl(lbl_target2, true);
                CrossThreadUtil.visibleControl(tb_yMeasured, true);
                CrossThreadUtil.visibleControl(tb_ynominal, true);

                CrossThreadUtil.visibleControl(lbl_target3, true);
                CrossThreadUtil.visibleControl(tb_zMeasured, true);
                CrossThreadUtil.visibleControl(tb_znominal, true);

                CrossThreadUtil.textControl(lbl_target1, "X");
            }
        }

        /// <summary>
        /// Uses only the X measured box, which is the one row left visible in diameter mode.
        /// </summary>
        public double DiameterMeasured
        {
            get
            {
                string txt = CrossThreadUtil.getControlText(tb_xMeasured);
                return globalManager.FormatValue(Global.ConvertToDouble(txt));
            }
            set
            {
                CrossThreadUtil.textControl(tb_xMeasured, this.globalManager.FormatValue(value, false));
            }
        }
        /// <summary>
        /// Uses only the X target box, the counterpart of DiameterMeasured.
        /// </summary>
        public double DiameterNominal
        {
            get
            {
                string txt = CrossThreadUtil.getControlText(tb_xnominal);
                return globalManager.FormatValue(Global.ConvertToDouble(txt));
            }
            set
            {
                CrossThreadUtil.textControl(tb_xnominal, this.globalManager.FormatValue(value, false));
            }
        }

        /// <summary>
        /// An empty or null message runs the full reporting validation. Any other text is shown as
        /// a failure and clears the ready flag without running the other checks.
        /// </summary>
        void ToolUpdateMsgReceiver(string msg)
        {
            if (string.IsNullOrEmpty(msg))
            {
                this.ValidateInputs(true);
            }
            else
            {
                m_bIsInputFieldsReady = false;
                this.FireMsgtoUI(false, msg);
            }
        }
        public override void ClearAllInput()
        {
            //lb_feature의 값을 가장 최초에 clear해야 값을 지우는 이벤트에서 featureid를 얻어올 수 있다.
            lb_features.ClearSelected();
            // All six coordinate boxes are emptied after the selection is cleared. The ready flag
            // is not changed here.
            CrossThreadUtil.textControl(tb_xMeasured, string.Empty);
            CrossThreadUtil.textControl(tb_yMeasured, string.Empty);
            CrossThreadUtil.textControl(tb_zMeasured, string.Empty);
            CrossThreadUtil.textControl(tb_xnominal, string.Empty);
            CrossThreadUtil.textControl(tb_ynominal, string.Empty);
            CrossThreadUtil.textControl(tb_znominal, string.Empty);
            // Lets the active tool control drop whatever it holds for the cleared feature.
            _currentToolInformation.ClearFeatureInfo();
        }
    }
}
