/*
 * Tool-length setting form shown inside the main frame, with a counter view, measured and target
 * X/Y/Z boxes, a work-offset list, motion parameters and a tool-information control. Outside code
 * drives it through properties such as MeasuredValue, NominalValue, workOffsetName and the two
 * distances, and through the Enable methods, some of which marshal onto the UI thread with Invoke.
 * Editing a target box runs the shared Global text handlers, refreshes that box's warning label,
 * revalidates and calls pUserInputNominal. Selecting a work offset updates machine info and calls
 * pWorkOffsetChanged. ValidateInputs combines the motion-parameter check with a tool-number check
 * once m_bLearnCompleted is set, records the result in m_bIsInputFieldsReady and reports through
 * FireMsgtoUI.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Utilities;
using UserControlLibrary.Views.Controls;

namespace NCLiteUI.Forms.SetMachine
{
    public class Form_SetToolLength : baseForm
    {
        private System.Windows.Forms.Panel panel_counter;

        protected System.Windows.Forms.PictureBox pb_grapicHelp;
        private System.Windows.Forms.GroupBox gb_parameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lbl_warningxnom;
        private System.Windows.Forms.TextBox tb_xnominal;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_xMeasured;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;

        /// <summary>
        /// Work-offset list. Index 0 is the counter entry, and the rest come from gNameList (see
        /// InitializeWorkList).
        /// </summary>
        protected System.Windows.Forms.ListBox cb_workoffset;

        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Holds the prehit and search distances; ValidateInputs starts from its ValidateValues
        /// result.
        /// </summary>
        private NCLiteUI.Forms.CustomControl.MotionParamControl motionParamControl1;

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_warningynom;
        private System.Windows.Forms.Label lbl_warningznom;
        private System.Windows.Forms.TextBox tb_zMeasured;
        private System.Windows.Forms.TextBox tb_yMeasured;
        private System.Windows.Forms.TextBox tb_ynominal;
        private System.Windows.Forms.TextBox tb_znominal;
        private NCLiteUI.Forms.CustomControl.PelvavelToolUpdate toolInformation1;

        /// <summary>
        /// Font size handed to ListBoxHelper when the work-offset items are owner-drawn.
        /// </summary>
        internal int m_FontSize = 12;

        /// <summary>
        /// Called after a user edit in any of the three target boxes, but only while NeedUpdateUI
        /// is true.
        /// </summary>
        public ancestorForm.Invokingdelegate pUserInputNominal = null;
        /// <summary>
        /// Called on every work-offset selection change, including changes made in code by
        /// set_WorkOffset, LocateActiveWorkOffset or the workOffsetName setter.
        /// </summary>
        public ancestorForm.Invokingdelegate pWorkOffsetChanged = null;
        public ancestorForm.Invokingdelegate TriggerToolNumberChanged = null;
        private System.ComponentModel.IContainer components = null;

        #region Customize Window
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar hostedComponent1;
        #endregion Customize Window
        public Form_SetToolLength()
        {
            InitializeComponent();

            InitialResourceString();

            // Needs cb_workoffset, so it must run after InitializeComponent has created the list.
            InitializeWorkList();

            this.SetTopLevel(false);

            if (!DesignMode)
            {
                // counter load
                NCLiteUI.Forms.CustomControl.Counter.CounterManager cm = Global.CounterManager;
                // Without a counter manager, panel_counter stays empty and no counter view is
                // attached.
                if (cm != null)
                {
                    m_counterView = eView.STANDARD;
                    // set_View returns the control for the standard view, which is then docked to
                    // fill the panel and kept out of the tab order.
                    Control ctrl = cm.set_View(m_counterView);
                    m_bHasCounterView = true;
                    panel_counter.Controls.Add(ctrl);
                    ctrl.Dock = DockStyle.Fill;
                    ctrl.TabStop = false;
                }

                // Messages from the tool-information control are forwarded to the UI through
                // PelvavelToolUpdateMsgReceiver.
                toolInformation1.MsgEventHangler += new Utilities.NCGEventMSGHandler(PelvavelToolUpdateMsgReceiver);
            }
        }

        protected override void InitialResourceString()
        {
            gb_parameters.Text = GlobalResource.StringRes.Form_Caption_Parameters;

            label16.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
            label15.Text = GlobalResource.StringRes.Form_Caption_Target + ":";
            label11.Text = GlobalResource.StringRes.PCD_WORK_OFFSET + ":";
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp;
                cp = base.CreateParams;
                // The style is replaced outright, and the window is placed at 0,0 with frame size
                // under Global.MainHandle.
                cp.Style = unchecked((int)0x44000000);

                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;

                return cp;
            }
        }

        protected void InitializeWorkList()
        {
            // Rebuilds the list from scratch, so calling this again does not duplicate entries.
            cb_workoffset.Items.Clear();
            cb_workoffset.Items.Add(Garrolor.Software.NCGage.HelperLib.GlobalConstParameters.CounterName);
            foreach (string name in NCLiteCore.myMachine.gNameList)
            {
                cb_workoffset.Items.Add(name);
            }

            // Nothing starts selected; set_WorkOffset or LocateActiveWorkOffset picks the first
            // entry later.
            cb_workoffset.SelectedItem = null;
        }

        public void EnableSearchDistance(bool enable)
        {
            // Safe to call from any thread: off the UI thread, Invoke runs the change on the UI
            // thread and waits for it to finish.
            if (motionParamControl1.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    motionParamControl1.Enabled = enable;
                });
            }
            else
            {
                motionParamControl1.Enabled = enable;
            }
        }

        public void EnableWorkOffsetSelected(bool enable)
        {
            if (cb_workoffset.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    cb_workoffset.Enabled = enable;
                });
            }
            else
            {
                cb_workoffset.Enabled = enable;
            }
        }

        /// <summary>
        /// Steps the selection forward with wraparound. With three items and index 2 selected, i
        /// becomes 3, which is &gt;= 3, so the selection goes back to 0.
        /// </summary>
        public void set_WorkOffset()
        {
            // Set next WorkOffset
            if (cb_workoffset.SelectedItem == null)
            {
                // With nothing selected, this picks index 0, the counter entry; the list must hold
                // at least one item.
                cb_workoffset.SelectedItem = cb_workoffset.Items[0];
            }
            else
            {
                int i = cb_workoffset.SelectedIndex;
                int Max = cb_workoffset.Items.Count;

                if (++i >= Max) i = 0;

                cb_workoffset.SelectedItem = cb_workoffset.Items[i];
            }
        }

        public void LocateActiveWorkOffset(string name)
        {
            // An empty name or an empty list leaves the selection unchanged. An unknown name falls
            // back to index 0, the counter entry.
            if (cb_workoffset.Items.Count > 0 && name != "")
            {
                int index = cb_workoffset.Items.IndexOf(name);
                if (index < 0) index = 0;
                cb_workoffset.SelectedItem = cb_workoffset.Items[index];
            }
        }

        public string workOffsetName
        {
            get
            {
                string ret = "";
                // The selection is read on the UI thread when needed; an empty string means
                // nothing is selected.
                if (InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        ret = cb_workoffset.SelectedItem != null ? cb_workoffset.SelectedItem.ToString() : string.Empty;
                    });
                }
                else ret = cb_workoffset.SelectedItem != null ? cb_workoffset.SelectedItem.ToString() : string.Empty;
                return ret;
            }
            set
            {
                // FindStringExact returns -1 when no item matches, and Items[-1] then throws, so
                // the value must be a listed name.
                int index = cb_workoffset.FindStringExact(value, 0);
                cb_workoffset.SelectedItem = cb_workoffset.Items[index];
            }
        }

        public double[] MeasuredValue
        {
            get
            {
                double[] ret = new double[3];
                // Each box is parsed and passed through FormatValue with ConvertType.UNIT, in X,
                // Y, Z order. Text is read directly here, unlike NominalValue, which goes through
                // CrossThreadUtil.
                ret[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_xMeasured.Text), ConvertType.UNIT);
                ret[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_yMeasured.Text), ConvertType.UNIT);
                ret[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_zMeasured.Text), ConvertType.UNIT);
                return ret;
            }
            set
            {
                // value needs at least three elements, X, Y and Z; each is formatted and written
                // through textControl.
                textControl(tb_xMeasured, globalManager.FormatValue(value[0], false, ConvertType.UNIT));
                textControl(tb_yMeasured, globalManager.FormatValue(value[1], false, ConvertType.UNIT));
                textControl(tb_zMeasured, globalManager.FormatValue(value[2], false, ConvertType.UNIT));
            }
        }


        public double[] NominalValue
        {
            get
            {
                double[] ret = new double[3];
                // Same X, Y, Z order and unit conversion as MeasuredValue, but the text is read
                // through CrossThreadUtil.getControlText.
                ret[0] = globalManager.FormatValue(Global.ConvertToDouble(CrossThreadUtil.getControlText(tb_xnominal)), ConvertType.UNIT);
                ret[1] = globalManager.FormatValue(Global.ConvertToDouble(CrossThreadUtil.getControlText(tb_ynominal)), ConvertType.UNIT);
                ret[2] = globalManager.FormatValue(Global.ConvertToDouble(CrossThreadUtil.getControlText(tb_znominal)), ConvertType.UNIT);
                return ret;
            }
            set
            {
                textControl(tb_xnominal, globalManager.FormatValue(value[0], false, ConvertType.UNIT));
                textControl(tb_ynominal, globalManager.FormatValue(value[1], false, ConvertType.UNIT));
                textControl(tb_znominal, globalManager.FormatValue(value[2], false, ConvertType.UNIT));
            }
        }

        public double PrehitDistance
        {
            get
            {
                return motionParamControl1.PrehitDistance;
            }
            set
            {
                motionParamControl1.PrehitDistance = value;
            }
        }

        public double SearchDistance
        {
            get
            {
                return motionParamControl1.SearchDistance;
            }
            set
            {
                motionParamControl1.SearchDistance = value;
            }
        }

        public PictureBox GraphicHelpPicBox
        {
            get { return pb_grapicHelp; }
        }

        private void Form_UpdateToolLength_Load(object sender, EventArgs e)
        {
            SetFormImage(this, null);
            SetFormTitle(this, GlobalResource.StringRes.PCD_TITLE_SET_TOOL_OFFSET);
            UpdateMachineStatusInfo("");

            if (motionParamControl1 != null)
            {
                // From here on, edits in the motion parameters revalidate with messages shown.
                motionParamControl1.TextChangedCallback += new System.EventHandler(this.Feature_TextChangedCallback);
            }

            toolInformation1.initControl();
        }

        private void Feature_TextChangedCallback(object sender, EventArgs e)
        {
            ValidateInputs(true);
        }

        public override bool CheckNominalAvailable()
        {
            // Runs the same validation as an edit, but without sending any message to the UI.
            return ValidateInputs(false);
        }

        protected override void ChangeWarningStatus(TextBox ob)
        {
            string name = ob.Name;

            // Matches on the control's Name, so only the three target boxes toggle a warning
            // label; any other box falls through unchanged.
            switch (name)
            {
                case "tb_xnominal":
                    lbl_warningxnom.Visible = IsBlank(ob);
                    break;
                case "tb_ynominal":
                    lbl_warningynom.Visible = IsBlank(ob);
                    break;
                case "tb_znominal":
                    lbl_warningznom.Visible = IsBlank(ob);
                    break;
            }
        }

        public override void LogScreen()
        {
        }

        /// <summary>
        /// A non-negative index locks all targets and reopens only that axis's box, cleared. A
        /// negative index clears all three and reopens them.
        /// </summary>
        public void EnableTargetsForOneAxisInPartCoords(int index)
        {
            if (index > -1)
            {
                EnableTargets(false);
                TextBox tb = null;
                if (index == (int)axis.X) tb = tb_xnominal;
                if (index == (int)axis.Y) tb = tb_ynominal;
                if (index == (int)axis.Z) tb = tb_znominal;

                // Here index must equal axis.X, axis.Y or axis.Z, since any other non-negative
                // value leaves tb null.
                tb.Enabled = true;
                tb.ReadOnly = false;
                tb.TabStop = true;
                tb.Text = string.Empty;
            }
            else
            {
                tb_xnominal.Text = string.Empty;
                tb_ynominal.Text = string.Empty;
                tb_znominal.Text = string.Empty;

                EnableTargets(true);
            }
        }

        private void EnableTargets(bool enable)
        {
            // Changes only ReadOnly and TabStop; Enabled is left as it was.
            tb_xnominal.ReadOnly = !enable;
            tb_ynominal.ReadOnly = !enable;
            tb_znominal.ReadOnly = !enable;
            tb_xnominal.TabStop = enable;
            tb_ynominal.TabStop = enable;
            tb_znominal.TabStop = enable;
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // If the motion values fail, the method returns false at once and leaves
            // m_bIsInputFieldsReady untouched.
            bool bRet = motionParamControl1.ValidateValues();
            if (bRet)
            {
                // Before learning completes, the targets are locked and their warnings hidden, and
                // the result stays true.
                if (!m_bLearnCompleted)
                {
                    EnableTargets(false);

                    visibleControl(lbl_warningxnom, false);
                    visibleControl(lbl_warningynom, false);
                    visibleControl(lbl_warningznom, false);
                }
                if (m_bLearnCompleted)
                {
                    if (!toolInformation1.ValidateToolNumberValue())
                    {
                        // Marks the fields not ready. The message becomes the probe-length warning
                        // if the tool number is attached to the probe, and the input-required text
                        // otherwise.
                        m_bIsInputFieldsReady = bRet = false;

                        string message = GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED;
                        if (toolInformation1.ValidateIsToolNumberAttachedToProbe())
                        {
                            message = GlobalResource.StringRes.MSG_WARNING_PROBE_LENGTH_UPDATE;
                        }
                        if (bMsgRequired) FireMsgtoUI(bRet, message);
                    }
                    else
                    {
                        // The tool number passed, so the fields are ready and the current guide
                        // message is re-sent.
                        m_bIsInputFieldsReady = bRet;
                        if (bRet)
                        {
                            if (bMsgRequired) FireMsgtoUI(bRet, m_CurrentGuideMsg);
                        }
                    }
                }

            }
            return bRet;
        }

        private void TextBoxs_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxs_KeyPress(sender, e);
        }

        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            // While NeedUpdateUI is false, the edit skips the Global handler, warnings, validation
            // and the callback.
            if(NeedUpdateUI)
            {
                Global.TextBoxs_TextChanged(sender, e);
                ChangeWarningStatus(sender as TextBox);
                ValidateInputs(true);

                TextBox tb = sender as TextBox;
                // Compares window handles to tell whether the sender is a target box. In
                // InitializeComponent only the three target boxes subscribe, so each of them
                // passes.
                if (tb.Handle == tb_xnominal.Handle
                    || tb.Handle == tb_ynominal.Handle
                    || tb.Handle == tb_znominal.Handle)
                {
                    if (pUserInputNominal != null) pUserInputNominal();
                }

            }
        }

        private void TextBoxs_LostFocus(object sender, EventArgs e)
        {
            // Wired to the Leave event, so warnings are refreshed when focus moves away, not only
            // on typing.
            Global.TextBoxs_LostFocus(sender, e);
            ChangeWarningStatus(sender as TextBox);
        }

        private void TextBoxs_KeyPressForPositive(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxs_KeyPress(sender, e, InputType.Positive);
        }

        private void TextBoxs_KeyPressForInteger(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxs_KeyPress(sender, e, InputType.Integer);
        }

        public override void EnableControls(bool bEnabled)
        {
            // Only the motion parameters and the parameter group change; the work-offset list is
            // handled by EnableWorkOffsetSelected.
            enableControl(motionParamControl1, bEnabled);
            enableControl(gb_parameters, bEnabled);
        }

        private void cb_workoffset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes the newly selected name, or an empty string when the selection is cleared.
            UpdateLocalMachineInfo(workOffsetName);
            if (pWorkOffsetChanged != null)
            {
                pWorkOffsetChanged();
            }
        }

        public override void ClearAllInput()
        {
            // These clears happen with NeedUpdateUI still true, so the target boxes go through
            // TextBoxs_TextChanged and pUserInputNominal.
            tb_xnominal.Text = string.Empty;
            tb_ynominal.Text = string.Empty;
            tb_znominal.Text = string.Empty;

            tb_xMeasured.Text = string.Empty;
            tb_yMeasured.Text = string.Empty;
            tb_zMeasured.Text = string.Empty;

            // NeedUpdateUI is lowered only around ClearToolInformation and restored to true right
            // after.
            NeedUpdateUI = false;

            toolInformation1.ClearToolInformation();

            NeedUpdateUI = true;
        }

        private void toolInformation1_Load(object sender, EventArgs e)
        {
        }

        public NCLiteUI.Forms.CustomControl.PelvavelToolUpdate getToolInfoObject()
        {
            return toolInformation1;
        }

        private void PelvavelToolUpdateMsgReceiver(string msg)
        {
            // A null or empty message is sent with true and any other text with false; for
            // example, "" becomes FireMsgtoUI(true, "").
            FireMsgtoUI(string.IsNullOrEmpty(msg), msg);
        }

        private void cb_workoffset_DrawItem(object sender, DrawItemEventArgs e)
        {
            // cb_workoffset uses OwnerDrawFixed, so its items are painted by this handler at
            // m_FontSize.
            Forms.Utility.ListBoxHelper.DrawItemEvent(sender, e, m_FontSize);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 코드 생성 영역
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SetToolLength));
            this.panel_counter = new System.Windows.Forms.Panel();
            this.pb_grapicHelp = new System.Windows.Forms.PictureBox();
            this.gb_parameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_ynominal = new System.Windows.Forms.TextBox();
            this.tb_znominal = new System.Windows.Forms.TextBox();
            this.lbl_warningynom = new System.Windows.Forms.Label();
            this.lbl_warningznom = new System.Windows.Forms.Label();
            this.tb_zMeasured = new System.Windows.Forms.TextBox();
            this.tb_yMeasured = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_warningxnom = new System.Windows.Forms.Label();
            this.tb_xnominal = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_xMeasured = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cb_workoffset = new System.Windows.Forms.ListBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.motionParamControl1 = new NCLiteUI.Forms.CustomControl.MotionParamControl();
            this.toolInformation1 = new NCLiteUI.Forms.CustomControl.PelvavelToolUpdate();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            this.gb_parameters.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this.pb_Image, "pb_Image");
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
            // panel_counter
            // 
            resources.ApplyResources(this.panel_counter, "panel_counter");
            this.panel_counter.Name = "panel_counter";
            // 
            // pb_grapicHelp
            // 
            resources.ApplyResources(this.pb_grapicHelp, "pb_grapicHelp");
            this.pb_grapicHelp.Name = "pb_grapicHelp";
            this.pb_grapicHelp.TabStop = false;
            // 
            // gb_parameters
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.gb_parameters, 7);
            this.gb_parameters.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.gb_parameters, "gb_parameters");
            this.gb_parameters.Name = "gb_parameters";
            this.tableLayoutPanel3.SetRowSpan(this.gb_parameters, 6);
            this.gb_parameters.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.tb_ynominal, 4, 2);
            this.tableLayoutPanel6.Controls.Add(this.tb_znominal, 4, 3);
            this.tableLayoutPanel6.Controls.Add(this.lbl_warningynom, 3, 2);
            this.tableLayoutPanel6.Controls.Add(this.lbl_warningznom, 3, 3);
            this.tableLayoutPanel6.Controls.Add(this.tb_zMeasured, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.tb_yMeasured, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.lbl_warningxnom, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.tb_xnominal, 4, 1);
            this.tableLayoutPanel6.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tb_xMeasured, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.label16, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.label15, 4, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // tb_ynominal
            // 
            resources.ApplyResources(this.tb_ynominal, "tb_ynominal");
            this.tb_ynominal.Name = "tb_ynominal";
            this.tb_ynominal.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_ynominal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_ynominal.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_znominal
            // 
            resources.ApplyResources(this.tb_znominal, "tb_znominal");
            this.tb_znominal.Name = "tb_znominal";
            this.tb_znominal.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_znominal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_znominal.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // lbl_warningynom
            // 
            resources.ApplyResources(this.lbl_warningynom, "lbl_warningynom");
            this.lbl_warningynom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningynom.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningynom.Name = "lbl_warningynom";
            // 
            // lbl_warningznom
            // 
            resources.ApplyResources(this.lbl_warningznom, "lbl_warningznom");
            this.lbl_warningznom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningznom.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningznom.Name = "lbl_warningznom";
            // 
            // tb_zMeasured
            // 
            resources.ApplyResources(this.tb_zMeasured, "tb_zMeasured");
            this.tb_zMeasured.Name = "tb_zMeasured";
            this.tb_zMeasured.ReadOnly = true;
            // 
            // tb_yMeasured
            // 
            resources.ApplyResources(this.tb_yMeasured, "tb_yMeasured");
            this.tb_yMeasured.Name = "tb_yMeasured";
            this.tb_yMeasured.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // lbl_warningxnom
            // 
            resources.ApplyResources(this.lbl_warningxnom, "lbl_warningxnom");
            this.lbl_warningxnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_warningxnom.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningxnom.Name = "lbl_warningxnom";
            // 
            // tb_xnominal
            // 
            resources.ApplyResources(this.tb_xnominal, "tb_xnominal");
            this.tb_xnominal.Name = "tb_xnominal";
            this.tb_xnominal.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_xnominal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_xnominal.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // tb_xMeasured
            // 
            resources.ApplyResources(this.tb_xMeasured, "tb_xMeasured");
            this.tb_xMeasured.Name = "tb_xMeasured";
            this.tb_xMeasured.ReadOnly = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // cb_workoffset
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.cb_workoffset, 4);
            resources.ApplyResources(this.cb_workoffset, "cb_workoffset");
            this.cb_workoffset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_workoffset.FormattingEnabled = true;
            this.cb_workoffset.Name = "cb_workoffset";
            this.tableLayoutPanel3.SetRowSpan(this.cb_workoffset, 17);
            this.cb_workoffset.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_workoffset_DrawItem);
            this.cb_workoffset.SelectedIndexChanged += new System.EventHandler(this.cb_workoffset_SelectedIndexChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.tableLayoutPanel3.SetColumnSpan(this.label11, 4);
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Name = "label11";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel_counter, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.gb_parameters, 8, 0);
            this.tableLayoutPanel3.Controls.Add(this.cb_workoffset, 16, 1);
            this.tableLayoutPanel3.Controls.Add(this.label11, 16, 0);
            this.tableLayoutPanel3.Controls.Add(this.motionParamControl1, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.toolInformation1, 8, 6);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // motionParamControl1
            // 
            this.motionParamControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel3.SetColumnSpan(this.motionParamControl1, 7);
            resources.ApplyResources(this.motionParamControl1, "motionParamControl1");
            this.motionParamControl1.IsAngle = false;
            this.motionParamControl1.Name = "motionParamControl1";
            this.motionParamControl1.PrehitDistance = 0D;
            this.tableLayoutPanel3.SetRowSpan(this.motionParamControl1, 4);
            this.motionParamControl1.SearchDistance = 0D;
            // 
            // toolInformation1
            // 
            this.toolInformation1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel3.SetColumnSpan(this.toolInformation1, 7);
            resources.ApplyResources(this.toolInformation1, "toolInformation1");
            this.toolInformation1.IsPlusDiff = false;
            this.toolInformation1.Name = "toolInformation1";
            this.tableLayoutPanel3.SetRowSpan(this.toolInformation1, 12);
            this.toolInformation1.Load += new System.EventHandler(this.toolInformation1_Load);
            // 
            // Form_SetToolLength
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pb_grapicHelp);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "Form_SetToolLength";
            this.Load += new System.EventHandler(this.Form_UpdateToolLength_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            this.gb_parameters.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
