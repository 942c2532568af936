/*
 * Hosts the WPF ShowStatistics page inside an ElementHost that fills the area between the title
 * and the status line. The window is created as a child of the application's main handle at the
 * frame size. Load sets its title and image, and program-loading requests are forwarded to the
 * hosted page. Dispose unhooks and detaches the WPF child before releasing the host.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.Windows.Forms;
using NCLiteCore;
using NCLiteUI.Schema;
using System.Windows.Forms.Integration;
using System.Windows;
using UserControlLibrary.Views.Pages;

namespace NCLiteUI.Forms.WorkOffset
{
    public class ShowStatisticsContainer : baseForm
    {
        #region Designer generated
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar hostedComponent1;
        private Panel panel1;
        private ElementHost elementHost;
        private ShowStatistics showStatView1;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (elementHost != null)
            {
                var hostedElement = elementHost.Child as System.Windows.FrameworkElement;
                if (hostedElement != null)
                {
                    // Builds a delegate bound to elementHost's own instance method of that name.
                    // Delegates with the same target and method compare equal, so the -= removes
                    // the SizeChanged handler ElementHost attached to its child.
                    var handler = (SizeChangedEventHandler)Delegate.CreateDelegate(typeof(SizeChangedEventHandler),
                        elementHost, "childFrameworkElement_SizeChanged");
                    hostedElement.SizeChanged -= handler;
                }

                // The child is detached first, then base.Dispose runs, then the host is disposed,
                // unparented and dropped.
                elementHost.Child = null;
                base.Dispose(disposing);
                elementHost.Dispose();
                elementHost.Parent = null;
                elementHost = null;
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.showStatView1 = new UserControlLibrary.Views.Pages.ShowStatistics();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.pb_Image.Location = new System.Drawing.Point(2, 2);
            this.pb_Image.Margin = new System.Windows.Forms.Padding(2);
            this.pb_Image.Size = new System.Drawing.Size(72, 73);
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Segoe UI Light", 24F);
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.lbl_Title.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Title.Size = new System.Drawing.Size(1299, 85);
            // 
            // lbl_status_info
            // 
            this.lbl_status_info.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(245, 120, 0);
            this.lbl_status_info.Location = new System.Drawing.Point(0, 817);
            this.lbl_status_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_status_info.Size = new System.Drawing.Size(1299, 34);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.Controls.Add(this.elementHost);
            this.panel1.Location = new System.Drawing.Point(0, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1299, 732);
            this.panel1.TabIndex = 25;
            // 
            // elementHost
            // 
            this.elementHost.BackColor = System.Drawing.SystemColors.Control;
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(0, 0);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(1299, 732);
            this.elementHost.TabIndex = 0;
            this.elementHost.Child = this.showStatView1;
            // 
            // ShowStatisticsContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1299, 851);
            this.Controls.Add(this.panel1);
            this.Name = "ShowStatisticsContainer";
            this.Text = "SetWorkOffsetContainer";
            this.Load += new System.EventHandler(this.ShowStatisticsContainer_Load);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        public ShowStatisticsContainer()
        {
            this.SetTopLevel(false);
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The style is replaced, not combined, so every base style bit is dropped and the
                // window becomes a child clipped against its siblings.
                cp.Style = 0x40000000 | 0x04000000; // WS_CHILD | WS_CLIPSIBLINGS
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;

                cp.X = 0;
                cp.Y = 0;
                // Parenting to Global.MainHandle at 0,0 places the form over the main frame's
                // client area.
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        private void ShowStatisticsContainer_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, GlobalResource.StringRes.PCD_PROCESS_HISTORY);
            // The image is looked up by key in the shared logo list.
            SetFormImage(this, Global.LogoImageList.Images["Trend_ON"]);
        }

        /// <summary>
        /// Both loaders do nothing if the host's child is not a ShowStatistics.
        /// </summary>
        public void LoadDefaultProgram(string fullPath)
        {
            (elementHost.Child as ShowStatistics)?.LoadDefaultProgram(this, fullPath);
        }

        public void LoadProgram()
        {
            (elementHost.Child as ShowStatistics)?.LoadProgram(this);
        }
    }
}
#pragma warning restore 1591
