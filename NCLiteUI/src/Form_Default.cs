/*
 * Hosts the main slave-mode screen as a borderless child window inside the application's main
 * frame, showing machine information, a report view that can swap with a text output box, a
 * program tree, probe, wrist and table calibration images, and an OEM-specific logo. The
 * constructor hooks the shared NCClient's state, tool and program callbacks, which forward into
 * the machine information gadget once a window handle exists. Load subscribes to
 * InformationManager messages; each message is queued and printed by its own pool thread, which
 * marshals onto the UI thread, and FormClosing removes that subscription. Most public methods
 * marshal onto the UI thread with Invoke, so callers block until the UI work finishes.
 */
#define USE_MANUALRUNNER

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteUI.Code;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.CustomControl.Counter;
using NCLiteUI.Forms.CustomControl.Gadget;
using NCLiteUI.Forms.CustomControl.ProgramView;
using NCLiteUI.Forms.CustomControl.ReportControl;
using HelperLib.Constant;
using Utilities;
using Utilities.MachineObject;

namespace NCLiteUI
{
    public partial class Form_Default : baseForm
    {
        /// <summary>
        /// Pending InformationManager messages, filled by the event handler, drained one entry per
        /// worker thread and cleared by ResetProcessInfoQueue. Every access locks on the queue
        /// itself because these run on different threads.
        /// </summary>
        private readonly Queue<string> m_printInfoQueue = new Queue<string>();

        private Label lbl_ctrl_cost;
        private Label lbl_start;
        private Label lbl_cost;
        private Label lbl_end;
        private Label lbl_ctrl_start;
        private Label lbl_ctrl_end;
        protected RichTextBox rtb_ErrorMsg;
        private TableLayoutPanel tableLayoutPanel2;
        private MachineInformationGadget machineInformationGadget1;
        private TableLayoutPanel tableLayoutPanelReport;
        private Panel panel_forReport;
        private NCGReportView ncgReportView;
        private RichTextBox rtb_Output;
        private Label lblReport;
        private TableLayoutPanel tablePanelTreeView;
        private Label lblTreeview;
        private Panel panel_prgContainer;
        private TableLayoutPanel tableLayoutPanel1;
        private ProbeCalibrationGadget probeCalibrationGadget;
        private PCDPictureBox pcdPictureBox1;
        private Panel panelLogo;
        private PictureBox pictureBoxNormal;
        private Label lbl_probe;
        private TableLayoutPanel tableLayoutPanel3;
        private PictureBox probeStatusImage;
        private PictureBox wristStatusImage;
        private PictureBox table1StatusImage;
        private PictureBox table2StatusImage;

        /// <summary>
        /// InitializeComponent must run first because InitialResourceString and ChangeLogo write to
        /// the labels and picture boxes it creates.
        /// </summary>
        public Form_Default()
        {
            this.InitializeComponent();
            this.InitialResourceString();
            this.m_bHasCounterView = true;

            this.AddControlTreeObj(this.panel_prgContainer, true, true);
            
            // With no client, none of the callbacks are wired and the gadget only gets what Init
            // seeds on Load.
            NCClient client = Global.NCClient;
            if (client != null)
            {
                // Plain assignment replaces whatever handler the client held before, so only the
                // most recently constructed form receives these updates.
                client.gEventUpdateMachineState = new NCClient.UpdateMachineState(this.UpdateMachineStatus);
                client.gEventUpdateToolInfo = new NCClient.UpdateToolInfo(this.UpdateToolInformation);
                client.gEventUpdateProgramState = new NCClient.UpdateProgramState(this.UpdateProgramInfo);
            }

            // Together with the Parent set in CreateParams, this lets the form live inside the
            // main frame instead of as its own top-level window.
            this.SetTopLevel(false);

            ChangeLogo();

            if (!DesignMode)
            {
                ApplyStyles();
            }
        }

        private void ApplyStyles()
        {
            machineInformationGadget1.ApplyStyles();
        }

        protected override void InitialResourceString()
        {
            this.lbl_Title.Text = GlobalResource.StringRes.PCD_TITLE_SLAVE_MODE;
            this.lbl_probe.Text = GlobalResource.StringRes.Form_Select_Probe_Probe_Info;

            this.lbl_ctrl_start.Text = GlobalResource.StringRes.PCD_START_AT;
            this.lbl_ctrl_end.Text = GlobalResource.StringRes.PCD_END_AT;
            
            this.lbl_ctrl_cost.Text = GlobalResource.StringRes.PCD_COST_TIME;
        }

        /// <summary>
        /// Builds the native window with the standard Win32 WS_CHILD and WS_CLIPSIBLINGS styles,
        /// parented to Global.MainHandle, placed at the origin and sized to the global frame
        /// dimensions.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x40000000 | 0x4000000;
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        public override bool IsFeature()
        {
            return false;
        }

        /// <summary>
        /// Marshals StartDrawing onto the UI thread when called from elsewhere; Invoke blocks the
        /// caller until drawing has started.
        /// </summary>
        public void ShowReport()
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ncgReportView.StartDrawing(ReportType.Feature);
                }));
            }
            else
            ncgReportView.StartDrawing(ReportType.Feature);
        }

        private void Form_Default_Load(object sender, EventArgs e)
        {
            // The window title depends on the OEM type, unlike the title label text set in
            // InitialResourceString.
            if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.FANUC_PELVAVEL)
                SetFormTitle(this, GlobalResource.StringRes.PCD_CALIBRATION);
            else
                SetFormTitle(this, GlobalResource.StringRes.PCD_TITLE_SLAVE_MODE);
            
            this.Init();
            // Paired with the removal in Form_Default_FormClosing; without that removal the
            // singleton would keep calling into this form after it closes.
            InformationManager.Instance.MessageIncreased += InformationManagerMessageIncreased;
            UpdateMachineStatusInfo("");

            ProgramViewManager prgMgr = Global.ProgramView;
            ProgramTreeView treeview = prgMgr.TreeViewObj;
            treeview.SetFocus();

            ShowOutput(false);

            // Each caption label shows only when its value label holds text, the same rule SetTime
            // applies later.
            lbl_ctrl_start.Visible = (lbl_start.Text != "");
            lbl_ctrl_end.Visible = (lbl_end.Text != "");
            lbl_ctrl_cost.Visible = (lbl_cost.Text != "");

            // The folder and file name are joined by plain concatenation, so the folder string
            // must already end with a separator for the file to be found. A missing template only
            // shows a warning and loading continues without a template.
            string lastPath = NCGUtility.AppInstalledFolder + ConstantDef.PCD_REPORT_TEMPLATE_FILE_NAME;
            if (File.Exists(lastPath))
            {
                NCLiteCore.Core.ReportManager.LoadTemplate(lastPath);
            }
            else
            {
                MessageBox.Show(GlobalResource.StringRes.MSG_MISSING_TEMPLATE_FILE, string.Format(GlobalResource.StringRes.MSG_CAP_WARNING, NCGUtility.OEMBehavior.ProductName()), MessageBoxButtons.OK);
            }

            UpdateCalibrationStatus();
        }

        /// <summary>
        /// Looks up one image per calibration target from the status maps. The wrist image ignores
        /// the reported wrist status and shows NotSet whenever the wrist is not calibrated for the
        /// saved spindle type.
        /// </summary>
        private void UpdateCalibrationStatus()
        {
            Forms.Main.CalibrationStatus status = new Forms.Main.CalibrationStatus();
            Forms.Main.CalibrationStatusObject statusObject = status.GetCalibrationStatus();

            this.probeStatusImage.Image = Forms.Main.CalibrationStatusToImageMap.ProbeStatusMap[statusObject.ProbeStatus];

            bool isWristCalibrated = NCLiteCore.Core.MachineManager.IsWristCalibrated(NCLiteCore.Core.GlobalManager.SaveSpindleType);
            if (isWristCalibrated)
            {
                this.wristStatusImage.Image = Forms.Main.CalibrationStatusToImageMap.WristStatusMap[statusObject.WristStatus];
            }
            else
            {
                this.wristStatusImage.Image = Forms.Main.CalibrationStatusToImageMap.WristStatusMap[eWristCalibrationStatus.NotSet];
            }

            this.table1StatusImage.Image = Forms.Main.CalibrationStatusToImageMap.TableStatusMap[statusObject.Table1Status];
            this.table2StatusImage.Image = Forms.Main.CalibrationStatusToImageMap.TableStatusMap[statusObject.Table2Status];
        }

        /// <summary>
        /// Rebuilds the logo panel so it holds only pictureBoxNormal filling it, hides
        /// pcdPictureBox1, then picks the image by OEM type; any OEM not matched below falls back
        /// to the default logo.
        /// </summary>
        private void ChangeLogo()
        {
            panelLogo.Controls.Clear();
            panelLogo.Controls.Add(pictureBoxNormal);
            pictureBoxNormal.Dock = DockStyle.Fill;
            pcdPictureBox1.Visible = false;
            
            if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.FANUC_PELVAVEL )
            {
                pictureBoxNormal.Image = ImageResource.IconResource.NCGAGELOGO_PELVAVEL;
            }
            else if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.FANUC_LORVELIO)
            {
                pictureBoxNormal.Image = ImageResource.IconResource.NCGAGELOGO_LORVELIO;
            }
            else if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.FANUC_FENVILIN)
            {
                pictureBoxNormal.Image = ImageResource.IconResource.NCGAGELOGO_FENVILIN;
            }
			else if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.FANUC_LORVELIO_MB_AND_OTEC)
            {
				pictureBoxNormal.Image = ImageResource.IconResource.NCGAGELOGO_WELTALIO;
            }
            else if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.FANUC_SELVOTRO)
            {
                pictureBoxNormal.Image = ImageResource.IconResource.NCGageLogo_Selvotro1;
            }
            else if (NCGUtility.OEM == Utility.NC.Metrology.eOEMType.FANUC_QUASATIATOME)
            {
                pictureBoxNormal.Image = ImageResource.IconResource.NCGAGELOGO_QUASATIA_TOME;
            } 
            else
            {
                pictureBoxNormal.Image = ImageResource.IconResource.GarrolorLogo;
            }

            pictureBoxNormal.SizeMode = PictureBoxSizeMode.StretchImage;
        }
        /// <summary>
        /// Exposes the calibration gadget so other code can drive it directly.
        /// </summary>
        public ProbeCalibrationGadget ProbeGadget
        {
            get { return this.probeCalibrationGadget; }
        }

        #region initialize form & status window
        /// <summary>
        /// Seeds the display from the client's current snapshot. A null machine state shows the
        /// IDLE image, and a null tool info leaves the gadget's tool fields as they are.
        /// </summary>
        private void Init()
        {
            NCClient client = Global.NCClient;
            MachineState state = client.MachineState;
            if (state != null)
            {
                this.UpdateMachineStatus(state.machineState);
            }
            else
            {
                this.SetFormImage(this, Global.LogoImageList.Images["IDLE"]);
            }

            CNCToolInfo toolInfo = client.CNCTool;
            if (toolInfo != null)
                this.UpdateToolInformation(toolInfo);
        }


        /// <summary>
        /// Calls arriving before the window handle exists are dropped, not deferred, which is why
        /// Init replays the current state on Load. Run maps to RUN, Idle to IDLE, and every other
        /// state to STOP.
        /// </summary>
        private void UpdateMachineStatus(eMachineState state)
        {
            if (this.IsHandleCreated)
            {
                switch (state)
                {
                    case eMachineState.Run:
                        SetFormImage(this, Global.LogoImageList.Images["RUN"]);
                        break;
                    case eMachineState.Idle:
                        SetFormImage(this, Global.LogoImageList.Images["IDLE"]);
                        break;
                    default:
                        SetFormImage(this, Global.LogoImageList.Images["STOP"]);
                        break;
                }
            }
        }
		
		/// <summary>
		/// Like the two update methods below, this ignores calls made before the handle exists or
		/// when the gadget is absent.
		/// </summary>
		public void UpdateMTMConnections(string count)
        {
            if (machineInformationGadget1 != null && this.IsHandleCreated)
                machineInformationGadget1.UpdateMTMConnections(count);
        }

        private void UpdateToolInformation(CNCToolInfo toolInfo)
        {
            if (machineInformationGadget1 != null && this.IsHandleCreated)
                machineInformationGadget1.UpdateToolInformation(toolInfo);
        }

		private void UpdateProgramInfo(ProgramStateModel model)
		{
			if (machineInformationGadget1 != null && this.IsHandleCreated)
                machineInformationGadget1.UpdateProgramInfo(model);
        }
        #endregion
        /// <summary>
        /// Marshals only when all three labels report InvokeRequired; they share one thread, so
        /// this matches a single check. A null value differs from the empty string, so its caption
        /// stays visible. For example, SetTime("08:00", "", "") shows only the start caption and
        /// clears the end and cost text.
        /// </summary>
        public void SetTime(string start, string end, string cost)
        {
            if (this.lbl_start.InvokeRequired && this.lbl_end.InvokeRequired && this.lbl_cost.InvokeRequired)
            {
                // Re-enters SetTime on the UI thread, where the else branch then does the work.
                SetTimeCALLBACK d = new SetTimeCALLBACK(SetTime);
                this.Invoke(d, new object[] { start,end,cost});
            }
            else
            {
                this.lbl_ctrl_start.Visible = (start != "");
                this.lbl_ctrl_end.Visible = (end != "");
                this.lbl_ctrl_cost.Visible = (cost != "");

                this.lbl_start.Text = start;
                this.lbl_end.Text = end;
                this.lbl_cost.Text = cost;
            }
        }

        /// <summary>
        /// Scrolling is turned off before the view is reset, and CancelScrolltoEnd turns it back
        /// on.
        /// </summary>
        public void ResetReportView()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ncgReportView.EnableScroll = false;
                    this.ncgReportView.ResetForAutoRefesh();
                }));
            }
            else
            {
                this.ncgReportView.EnableScroll = false;
                this.ncgReportView.ResetForAutoRefesh();
            }
        }

        /// <summary>
        /// Does nothing when no counter manager is registered.
        /// </summary>
        public void ResetCounter()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    CounterManager manager = Global.CounterManager;
                    if (manager != null)
                    {
                        manager.refresh_view();
                    }
                }));
            }
            else
            {
                CounterManager manager = Global.CounterManager;
                if (manager != null)
                {
                    manager.refresh_view();
                }
            }
        }

        public void CancelScrolltoEnd()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.ncgReportView.EnableScroll = true;
                    this.ncgReportView.CancelScrolltoEnd();
                }));
            }
            else
            {
                this.ncgReportView.EnableScroll = true;
                this.ncgReportView.CancelScrolltoEnd();
            }
        }

        /// <summary>
        /// Clears both the visible output and any messages still waiting. A worker thread already
        /// started for a cleared message then finds the queue empty.
        /// </summary>
        public void ResetProcessInfoQueue()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (m_printInfoQueue != null)
                    {
                        this.rtb_Output.Clear();
                        lock (m_printInfoQueue) { m_printInfoQueue.Clear(); }
                    }
                }));
            }
            else
            {
                if (m_printInfoQueue != null)
                {
                    this.rtb_Output.Clear();
                    lock (m_printInfoQueue) { m_printInfoQueue.Clear(); }
                }
            }
        }

        /// <summary>
        /// Exactly one of the two controls is visible and docked to fill the report panel.
        /// ShowOutput(true) shows the text box and hides the report view, and ShowOutput(false)
        /// does the reverse.
        /// </summary>
        public void ShowOutput(bool bVisible)
        {
            this.rtb_Output.Visible = bVisible;
            this.ncgReportView.Visible = !bVisible;

            if (this.rtb_Output.Visible)
            {
                this.ncgReportView.Dock = DockStyle.None;
                this.rtb_Output.Dock = DockStyle.Fill;
            }
            else
            {
                ncgReportView.Dock = DockStyle.Fill;
                rtb_Output.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Each message enqueues one entry and starts one worker, and each worker dequeues one
        /// entry, so entries and workers match in number. Which worker prints which entry, and so
        /// the final line order, depends on thread scheduling.
        /// </summary>
        private void InformationManagerMessageIncreased(string text)
        {
            lock (this.m_printInfoQueue) { this.m_printInfoQueue.Enqueue(text); }

            Thread thread = null;
            NCGThreadPool.Instance.CreateThread(
                ref thread,
                new ThreadStart(PrintInfo),
                "Print information",
                System.Globalization.CultureInfo.CurrentUICulture,
                System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Dequeue on an empty queue throws InvalidOperationException, which the catch logs. The
        /// decrement sits outside the try so the pool's thread count is lowered even after an
        /// exception.
        /// </summary>
        private void PrintInfo()
        {
            try
            {
                NCGThreadPool.Instance.IncremetalThread();
                Bugout.LogThread("[Form_Default]PrintInfo");

                string printText;
                lock (this.m_printInfoQueue) { printText = this.m_printInfoQueue.Dequeue(); }

                this.SetText(printText);
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
            }

            NCGThreadPool.Instance.DecrementalThread();
        }

        private delegate void RichTextBoxCrossThread(string txt);

        /// <summary>
        /// Invoke keeps the worker thread blocked until the text has been appended on the UI
        /// thread.
        /// </summary>
        private void SetText(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.PrintProcessInfo(text);
                }));
            }
            else
            {
                PrintProcessInfo(text);
            }
        }

        /// <summary>
        /// The first message replaces the empty text and later ones are appended after a newline,
        /// so after "A" then "B" the box holds two lines. The whole Text string is rewritten on
        /// each call, and selecting the last character moves the caret there so ScrollToCaret shows
        /// the newest line.
        /// </summary>
        private void PrintProcessInfo(string text)
        {
            if (string.IsNullOrEmpty(this.rtb_Output.Text))
            {
                this.rtb_Output.Text = text;
            }
            else
            {
                this.rtb_Output.Text += Environment.NewLine + text;
                this.rtb_Output.Select(this.rtb_Output.Text.Length - 1, 1);
            }

            this.rtb_Output.ScrollToCaret();
        }

        #region Event
        private void rtb_Output_MouseDown(object sender, MouseEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Sends focus back to the program tree hosted in panel_prgContainer.
        /// </summary>
        public override void SetDefaultFocus()
        {
            this.SetFocusToTreeObj(this.panel_prgContainer);
        }

        /// <summary>
        /// Matches SetTime's signature so SetTime can pass itself to Invoke.
        /// </summary>
        private delegate void SetTimeCALLBACK(string start, string end, string cost);

        /// <summary>
        /// Removes the handler added in Form_Default_Load so no further messages are queued for
        /// this form.
        /// </summary>
        private void Form_Default_FormClosing(object sender, FormClosingEventArgs e)
        {
            InformationManager.Instance.MessageIncreased -= InformationManagerMessageIncreased;

        }

        public void AddErrorMsg(ErrMsgStruct errmsg)
        {
        }
    }
}
