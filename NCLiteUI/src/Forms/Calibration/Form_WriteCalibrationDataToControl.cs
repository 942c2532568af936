/*
 * Hosts a child panel for writing rotary calibration data, pairing a shared counter view with an
 * `AxisParameterControl`. Validity is delegated entirely to the axis control's
 * `CheckAllTextBoxes`. Messages raised by the axis control set the ready flag, are forwarded to
 * the UI and then trigger the optional `UIChanged` callback.
 */
using System;
using System.Windows.Forms;
using UserControlLibrary.Views.Controls;
using Utilities;

namespace NCLiteUI.Forms.Calibration
{
    public partial class Form_WriteCalibrationDataToControl : baseForm
    {
        protected CustomizedTitleBar hostedComponent1;

        public Form_WriteCalibrationDataToControl()
        {
            InitializeComponent();
            // `AddCounter` runs before `SetTopLevel`, mirroring the probe length form's setup
            // pattern.
            AddCounter();

            this.SetTopLevel(false);
            

            // Subscribes to axis control messages so every text box update reaches
            // `AxisPrUpdateMsgReceiver`.
            axisParameterControl1.eventControlMessage += new NCGEventMSGHandler(AxisPrUpdateMsgReceiver);
        }
        protected void AddCounter()
        {
            if (!this.DesignMode)
            {
                // The empty-panel check keeps repeated `AddCounter` calls from adding a second
                // counter view.
                if(panel_counter != null && panel_counter.Controls.Count == 0 )
                {
                    Forms.CustomControl.Counter.CounterManager cntman = Global.CounterManager;
                    if (cntman != null)
                    {
                        m_counterView = eView.CouterUV;
                        Control cntCtrl = cntman.set_View(m_counterView);
                        m_bHasCounterView = true;
                        panel_counter.Controls.Add(cntCtrl);
                        cntCtrl.Dock = DockStyle.Fill;
                        cntCtrl.TabStop = false;
                    }
                }
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams defaultParams = base.CreateParams;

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

        #region Event Handlers

        private void Form_UpdateVar_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, GlobalResource.StringRes.PCD_TITLE_WRITE_ROTARY_CAL_DATA_TO_CONTROL);
            SetFormImage(this, Global.LogoImageList.Images["WRITERTVARIABLE"]);
            UpdateMachineStatusInfo("");
            // The axis control is initialised on load, after the title, image and status line are
            // set.
            axisParameterControl1.InitControl();
        }

        #endregion

        #region Implements

        
        public override bool CheckNominalAvailable() { return ValidateInputs(false); }
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bRet = true;
            if (!CheckValid())
                bRet = false;

            return bRet;
        }

        public CustomControl.AxisParameterControl get_AxisParamControl()
        {
            return axisParameterControl1;
        }

        public bool CheckValid()
        {
            return axisParameterControl1.CheckAllTextBoxes();
        }

        #endregion

        #region Events

        private void AxisPrUpdateMsgReceiver(string msg)
        {
            // A null or empty message means the axis inputs are ready; any text is treated as an
            // error to display.
            m_bIsInputFieldsReady = string.IsNullOrEmpty(msg);
            FireMsgtoUI(string.IsNullOrEmpty(msg), msg);
            // `UIChanged` is optional and is called only when the host has assigned it.
            if (UIChanged != null) UIChanged();
        }

        public ancestorForm.Invokingdelegate UIChanged = null;
        #endregion


    }
}
