/*
 * Shows the licence request text built by LicenseModel's request object and lets the user copy it
 * or save it to a file. The text is generated on a worker thread started at Load, then written
 * into the read-only box on the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Garrolor.Software.NCGage.HelperLib;
using System.Globalization;

namespace LicenseModelLib.UserControls
{
    public partial class RequestInfoControl : UserControl
    {
        public eventTrigger eventTriggerUI = null;
        public RequestInfoControl()
        {
            InitializeComponent();
            InitialResourceString();
        }

        protected void InitialResourceString()
        {
            this.btn_CopyToClipboard.Text = GlobalResource.StringRes.PCD_COPY_TO_CLIPBOARD;
            this.btn_saveAs.Text = GlobalResource.StringRes.PCD_SAVE_AS_SYMBOL;
        }

        private void btn_saveAs_Click(object sender, EventArgs e)
        {
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Saving goes through the request object, not through the text shown in the box.
                LicenseRequest licReqeuest = LicenseModel.get_LicReqObj();
                licReqeuest.SaveAsFile(saveFileDlg.FileName, false);
            }
        }

        private void btn_CopyToClipboard_Click(object sender, EventArgs e)
        {
            // Copies the displayed text, so it holds the request only once the worker has filled
            // the box.
            Clipboard.Clear();
            Clipboard.SetDataObject(rtb_requestText.Text);
        }

        private void RequestInfoControl_Load(object sender, EventArgs e)
        {
            Thread thrShowRequest = null;
            // The current UI and formatting cultures are handed to the pool along with the thread
            // start.
            NCGThreadPool.Instance.CreateThread(ref thrShowRequest, new ThreadStart(ShowRequestText), "show license request",
                CultureInfo.CurrentUICulture, CultureInfo.CurrentCulture);
        }

        private void ShowRequestText()
        {
            // The try/finally pairs this increment with the decrement, so the pool count drops
            // even if genRequestText throws.
            NCGThreadPool.Instance.IncremetalThread();
            Bugout.LogThread("[RequestInfoControl]ShowRequestText");
            try
            {
                LicenseRequest req = LicenseModel.get_LicReqObj();
                this.textControl(this.rtb_requestText, req.genRequestText());
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }

        }

        /// <summary>
        /// Sets text from any thread; called from a worker, Invoke blocks until the UI thread has
        /// assigned it.
        /// </summary>
        protected void textControl(Control myControl, string txt)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    myControl.Text = txt;
                }));
            }
            else
            {
                myControl.Text = txt;
            }
        }
    }
}
