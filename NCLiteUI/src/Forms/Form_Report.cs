/*
 * Hosts two report views as a child window and exposes report actions: refresh, draw, scroll, save
 * and print. Printing is paged by _checkpoint. BeginPrint resets it to 0, and each PrintPage
 * passes it to ncgReportView.Print and stores the returned position. More pages are requested
 * while the position is below ItemCount. SetRTF loads RTF text into the separate ReportView
 * control, and on later calls recreates that control first.
 */
using System;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteUI.Forms.CustomControl;
using NCLiteCore;
using NCLiteUI.Forms.CustomControl.ReportControl;
using Utilities;
using LicenseModelLib;
using System.Drawing;
using GlobalResource;

namespace NCLiteUI.Forms
{
    public class Form_Report : baseForm
    {
        int _currentPage = 0;
        /// <summary>
        /// Index into the report items where the next printed page starts; only the print handlers
        /// change it.
        /// </summary>
        int _checkpoint = 0;
        System.Drawing.Printing.PrintDocument _printdoc = new System.Drawing.Printing.PrintDocument();
        #region Private Controls
        private ReportView rtb_report;
        private NCGReportView ncgReportView;
        #endregion

        

        #region  Constructor
        public Form_Report()
        {
            InitializeComponent();            
            InitialResourceString();
            SetTopLevel(false);
        }

        protected override void InitialResourceString()
        {
            lbl_status_info.Text = StringRes.PCD_STATUS_INFORMATION;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Replaces the window style outright and places the form at 0,0 inside Global.MainHandle
        /// at the frame size, the same as the register form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = unchecked((int)0x44000000);
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }
        #endregion
        #region Events

        /// <summary>
        /// The print handlers are attached here, not in the constructor, so they are added each
        /// time Load runs.
        /// </summary>
        private void Form_Report_Load(object sender, EventArgs e)
        {
            SetFormTitle(this,StringRes.PCD_TITLE_REPORT);
            SetFormImage(this,null);
            UpdateMachineStatusInfo("");
            rtb_report.Focus();
            this._printdoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this._printdoc_BeginPrint);
            this._printdoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this._printdoc_PrintPage);
        }

        /// <summary>
        /// Example: with 100 items, if the first page returns 40, HasMorePages is true and the next
        /// page starts at 40. Printing ends once a page returns 100 or more.
        /// </summary>
        void _printdoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            _currentPage++;
            _checkpoint = ncgReportView.Print(_printdoc, _checkpoint, e);
            if (_checkpoint < ncgReportView.ItemCount)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }

        void _printdoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            _checkpoint = 0;
            _currentPage = 0;
        }

        #endregion
        #region Public Methods
        public void UpdateReport()
        {
            ncgReportView.RefreshData();
        }

        public override bool IsFeature()
        {
            return false;
        }

        /// <summary>
        /// The path passed in is not read, because SaveAsFile overwrites it through its out
        /// parameter. A null or empty result means success, and any other result is shown as the
        /// error. Exceptions are shown, logged through Bugout and turned into false.
        /// </summary>
        public bool SaveAsRTF(string fileName)
        {
            bool b = true;
            try
            {
                string result = ncgReportView.SaveAsFile(out fileName);
                if (string.IsNullOrEmpty(result))
                {
                    string msg = StringRes.MSG_REPORT_SAVED_TO + fileName; 
                    UpdateMachineStatusInfo(msg);
                    b = true;
                }                       
                else
                {
                    UpdateMachineStatusInfo(result);
                    b = false;
                }
            }
            catch (Exception e)
            {
                UpdateMachineStatusInfo(e.Message);
                b = false;
                Bugout.CreateException(e);
            }

            return b;
        }

        /// <summary>
        /// Once the control's handle exists, it is disposed and replaced by a new ReportView. The
        /// new one copies only the location and size, sits on top of the z-order and is multiline.
        /// Other designer settings such as BackColor are not reapplied. Font, RTF and read-only are
        /// then set on whichever control is current.
        /// </summary>
        public void SetRTF(string rtf, Font myfont)
        {
            if (rtb_report.IsHandleCreated)
            {

                Point loc = rtb_report.Location;
                Size size = rtb_report.Size;
                rtb_report.Dispose();
                rtb_report = new ReportView();
                this.Controls.Add(rtb_report);
                this.Controls.SetChildIndex(rtb_report, 0);
                rtb_report.Location = loc;
                rtb_report.Size = size;
                rtb_report.Multiline = true;
                rtb_report.Show();
            }
            rtb_report.Font = myfont;
            rtb_report.Rtf = rtf;
            rtb_report.ReadOnly = true;
        }

        /// <summary>
        /// Starts printing _printdoc directly, which raises BeginPrint and then PrintPage once per
        /// page.
        /// </summary>
        public void Print()
        {
            PrintDialog printdialog = new PrintDialog();
            printdialog.Document = _printdoc;
            _printdoc.Print();
        }
        public void ShowReport()
        {
            ncgReportView.StartDrawing(ReportType.Default);
        }
        /// <summary>
        /// A positive step scrolls up and a negative one scrolls down, 25 units per call.
        /// </summary>
        public void ScrollUp()
        {
            ncgReportView.Scroll(25); 
        }
        public void ScrollDown()
        {
            ncgReportView.Scroll(-25);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report));
            this.rtb_report = new NCLiteUI.Forms.CustomControl.ReportView();
            this.ncgReportView = new NCLiteUI.Forms.CustomControl.ReportControl.NCGReportView();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            // 
            // rtb_report
            // 
            resources.ApplyResources(this.rtb_report, "rtb_report");
            this.rtb_report.BackColor = System.Drawing.SystemColors.Window;
            this.rtb_report.Name = "rtb_report";
            this.rtb_report.ReadOnly = true;
            // 
            // ncgReportView
            // 
            resources.ApplyResources(this.ncgReportView, "ncgReportView");
            this.ncgReportView.EnableScroll = true;
            this.ncgReportView.Name = "ncgReportView";
            this.ncgReportView.ReadOnly = true;
            this.ncgReportView.TabStop = false;
            // 
            // Form_Report
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ncgReportView);
            this.Controls.Add(this.rtb_report);
            this.Name = "Form_Report";
            this.Load += new System.EventHandler(this.Form_Report_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.rtb_report, 0);
            this.Controls.SetChildIndex(this.ncgReportView, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
