/*
 * Provides the borderless base window for NCLite screens. The constructor sizes and centres the
 * title label, logo box and status label from the global frame dimensions. The Load handler hosts
 * a WPF title bar in a black panel and applies the colour scheme, and Resize keeps that panel
 * pinned to the top-right corner. Dispose unwinds the ElementHost created in Load before the form
 * is released. The shared program tree view from Global.ProgramView is moved into and out of a
 * caller's container, and m_bHasProgramTreeView tracks whether this form holds it.
 * UpdateMachineStatusInfo remembers the last non-empty message so that ReloadPrevMsg can restore
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using SMcMaster;

using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteUI
{
    public class baseForm : ancestorForm
    {
        protected PictureBox pb_Image;
        protected Label lbl_Title;
        protected Label lbl_status_info;
        protected System.Drawing.Size m_Size;

        /// <summary>
        /// Panel that hosts the WPF title bar; it is filled in baseForm_Load and emptied again in
        /// Dispose.
        /// </summary>
        private Panel titlebar;
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar customizedTitleBar1;
        public bool HasProgramTreeView { get { return m_bHasProgramTreeView; } }
        protected bool m_bHasProgramTreeView = false;
        public bool m_bLearnCompleted = false;

        private delegate void SetStatusTextCALLBACK(string strStatus);

        public baseForm()
        {
            InitializeComponent();

            // Layout depends on the Global frame metrics, so it is recomputed here over the
            // designer values. Each label is centred horizontally: with FrameWidth 1280 and a
            // label 640 wide, x = (1280 - 640) / 2 = 320.
            this.lbl_Title.Size = new System.Drawing.Size(Global.FrameWidthOffset(.5), Global.FrameHeightOffset(.06));
            int x = (Global.FrameWidth - lbl_Title.Size.Width) / 2;
            this.lbl_Title.Location = new System.Drawing.Point(x, 4);
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // The logo is square and capped at 96 pixels: a FrameWidthOffset(.1) of 120 gives 96
            // by 96, and one of 80 gives 80 by 80. The size is published through
            // Global.LogoButtonSize.
            int logSize = Global.FrameWidthOffset(.1) > 96 ? 96 : Global.FrameWidthOffset(.1);
            this.pb_Image.Size = new System.Drawing.Size(logSize, logSize);
            Global.LogoButtonSize = this.pb_Image.Size;
            this.lbl_status_info.Size = new System.Drawing.Size(Global.FrameWidthOffset(.76), Global.FrameHeightOffset(.05));
            x = (Global.FrameWidth - lbl_status_info.Size.Width) / 2;
            // The status label sits directly under the title, so it must be placed after the
            // title's size and location are final.
            var bottom = lbl_Title.Location.Y + lbl_Title.Height;
            this.lbl_status_info.Location = new System.Drawing.Point(x, bottom);
        }
        protected virtual void OEM_initialize() { }
        #region dispose ElementHost
        /// <summary>
        /// When the title bar panel holds ElementHosts, each WPF child is detached before the form
        /// is disposed, and the hosts are disposed afterwards. The early return keeps base.Dispose
        /// from running twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                var hosts = titlebar.Controls.OfType<ElementHost>().ToList();
                if (hosts.Any())
                {
                    foreach (ElementHost host in hosts)
                    {
                        FrameworkElement element = host.Child as FrameworkElement;
                        if (element != null)
                        {
                            // The delegate is bound by name to the host's own handler, so it
                            // compares equal to the one the host attached. This lets the -= remove
                            // it, which drops the child's reference to the host.
                            SizeChangedEventHandler sizeChangedHandler = (SizeChangedEventHandler)(Delegate.CreateDelegate(typeof(SizeChangedEventHandler),
                                host, "childFrameworkElement_SizeChanged"));
                            element.SizeChanged -= sizeChangedHandler;
                        }
                        host.Child = null;
                    }

                    base.Dispose(disposing);
                    foreach (ElementHost host in hosts)
                    {
                        host.Dispose();
                        host.Parent = null;
                        titlebar.Controls.Remove(host);
                    }
                    return;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region TreeviewObj
        /// <summary>
        /// Moves the single tree view owned by Global.ProgramView into myContainer. A control has
        /// only one parent, so adding it here takes it out of whichever form showed it before.
        /// bUpdateTreeview refreshes its content after docking; bCustomized is not read.
        /// </summary>
        protected void AddControlTreeObj(Control myContainer, bool bUpdateTreeview, bool bCustomized = false)
        {
            NCLiteUI.Forms.CustomControl.ProgramView.ProgramViewManager programview = Global.ProgramView;
            NCLiteUI.Forms.CustomControl.ProgramTreeView tree = programview.TreeViewObj;
            tree.EnableOEMSettings();
            myContainer.Controls.Add(tree);
            tree.Dock = DockStyle.Fill;

            if (bUpdateTreeview) programview.UpdateProgramTreeView();

            m_bHasProgramTreeView = true;
        }
        /// <summary>
        /// Detaches the shared view without disposing it, so another form can take it.
        /// </summary>
        protected void RemoveControlTreeObj(Control myContainer)
        {
            NCLiteUI.Forms.CustomControl.ProgramView.ProgramViewManager programview = Global.ProgramView;
            NCLiteUI.Forms.CustomControl.ProgramTreeView tree = programview.TreeViewObj;
            myContainer.Controls.Remove(tree);
            m_bHasProgramTreeView = false;
        }

        protected void SetFocusToTreeObj(Control myContainer)
        {
            if (myContainer != null)
            {
                // Only direct children are searched, and the first ProgramTreeView found gets
                // focus. If the container is null or has no such view, focus is left unchanged.
                for (int i = 0; i < myContainer.Controls.Count; i++)
                {
                    NCLiteUI.Forms.CustomControl.ProgramTreeView view = myContainer.Controls[i] as NCLiteUI.Forms.CustomControl.ProgramTreeView;
                    if (view != null)
                    {
                        view.SetFocus();
                        break;
                    }
                }
            }
        }
        #endregion

        //the derived class which is no probe action frm can ignore the colar change when load (e.g.NCLiteuI.Forms.Reference_Point_Measurment)
        protected virtual bool NeedStyleChangedWhenLoad()
        {
            return true;
        }

        /// <summary>
        /// Skipped in the designer. The ElementHost added here is the one Dispose later detaches.
        /// The panel is brought to the front so the title bar draws over the title label.
        /// </summary>
        private void baseForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                var mytitle = new UserControlLibrary.Views.Controls.CustomizedTitleBar();
                var host = new ElementHost
                {
                    Dock = DockStyle.Fill,
                    Location = new System.Drawing.Point(0, 0),
                    Child = mytitle
                };
                this.titlebar.Controls.Add(host);
                //title    
                this.lbl_Title.SendToBack();
                this.titlebar.BringToFront();

                // Derived forms that return false keep their designer colours.
                if (NeedStyleChangedWhenLoad())
                {
                    BackColor = Schema.NCStyle.Instance().BackColor;

                    NCLiteUI.Schema.NCStyleVisitor vis = new NCLiteUI.Schema.NCStyleVisitor();
                    vis.Apply(this);  //used to change colour scheme
                }
            }
        }

        #region TabOrderManager
        protected void InitTabOrderManager(SMcMaster.TabOrderManager.TabScheme scheme = TabOrderManager.TabScheme.eCustom)
        {
            SMcMaster.TabOrderManager tom = new SMcMaster.TabOrderManager(this);
            tom.SetTabOrder(scheme);
        }
        #endregion

        #region For Status info
        /// <summary>
        /// Update status
        /// </summary>
        /// <param name="str"></param>
        public void UpdateMachineStatusInfo(string str)
        {
            // An empty message is still passed on, which hides the label, but it does not
            // overwrite the remembered one. This lets ReloadPrevMsg bring back the last real
            // guidance.
            if (!String.IsNullOrEmpty(str))
            {
                m_CurrentGuideMsg = str;
            }

            SetStatusText(str);
        }

        protected void UpdateLocalMachineInfo(string gCode)
        {
            NCLiteUI.Forms.CustomControl.Counter.CounterManager manager = Global.CounterManager;
            if (manager != null)
            {
                // Passing the counter's own name clears the user-selected work offset; any other
                // code is passed through unchanged. Nothing happens when there is no counter
                // manager.
                manager.set_UserSelectedWorkoffset(gCode == GlobalConstParameters.CounterName ? string.Empty : gCode);
            }
        }

        public void ReloadPrevMsg()
        {
            SetStatusText(m_CurrentGuideMsg);
        }

        public string GetPrevMsg()
        {
            return m_CurrentGuideMsg;
        }
        #endregion

        #region UI
        /// <summary>
        /// Designer layout; the constructor afterwards replaces the sizes and positions of the
        /// title, logo and status label.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NCLiteUI.baseForm));
            this.pb_Image = new System.Windows.Forms.PictureBox();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lbl_status_info = new System.Windows.Forms.Label();
            this.titlebar = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            resources.ApplyResources(this.pb_Image, "pb_Image");
            this.pb_Image.Name = "pb_Image";
            this.pb_Image.TabStop = false;
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Tag = "1000";
            this.lbl_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Lbl_Title_MouseDown);
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.Navy;
            this.lbl_status_info.Name = "lbl_status_info";
            this.lbl_status_info.Tag = "100";
            // 
            // titlebar
            // 
            this.titlebar.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.titlebar, "titlebar");
            this.titlebar.Name = "titlebar";
            this.titlebar.Tag = "";
            // 
            // baseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.titlebar);
            this.Controls.Add(this.pb_Image);
            this.Controls.Add(this.lbl_status_info);
            this.Controls.Add(this.lbl_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "baseForm";
            this.Load += new System.EventHandler(this.baseForm_Load);
            this.Resize += new System.EventHandler(this.baseForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.ResumeLayout(false);
        }

        private void Lbl_Title_MouseDown(object sender, MouseEventArgs e)
        {
            System.Console.Write("123");
        }

        /// <summary>
        /// Set the image box
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="img"></param>
        protected void SetFormImage(baseForm frm, System.Drawing.Image img)
        {
            // Works on the form passed in, which need not be this one. A null image hides the box;
            // setting a non-null image does not make a hidden box visible again.
            baseForm baseFrm = frm;
            baseFrm.pb_Image.Image = img;
            if (img == null)
            {
                baseFrm.pb_Image.Visible = false;
                baseFrm.pb_Image.Hide();
            }
        }

        public void UpdateFormTitle(string strTitle)
        {
            SetFormTitle(this, strTitle);
        }

        protected void SetFormTitle(baseForm frm, string strTitle)
        {
            baseForm baseFrm = frm;
            // The text is set before the blank check, so a hidden title still holds its blank
            // text. strTitle must not be null, because Trim is called on it.
            textControl(baseFrm.lbl_Title, strTitle);

            if (String.IsNullOrEmpty(strTitle.Trim()))
            {
                baseFrm.lbl_Title.Visible = false;
            }
            else
            {
                visibleControl(baseFrm.lbl_Title, true);
            }
        }

        public void SetStatusText(string strStatus)
        {
            // Null, empty or whitespace-only text hides the label and keeps its old text. The
            // instruction font is reapplied on every call either way.
            if (strStatus == null || String.IsNullOrEmpty(strStatus.Trim()))
            {
                visibleControl(lbl_status_info, false);
            }
            else
            {
                textControl(this.lbl_status_info, strStatus);
                visibleControl(lbl_status_info, true);
            }
            fontControl(lbl_status_info, NCLiteUI.Schema.NCStyle.Instance().InstructionFont);
        }

        public Control ImageBox
        {
            get
            {
                return this.pb_Image;
            }
        }

        public virtual void SmallWorkingAreaForm()
        {
            // The title font is half of titleHeight, divided as integers before the cast: a
            // titleHeight of 45 gives a 22-point font. The title is recentred using its current
            // width, and the logo uses a smaller fraction, still capped at 96.
            int titleHeight = Global.FrameHeightOffset(.05);

            int x = (Global.FrameWidth - lbl_Title.Size.Width) / 2;
            this.lbl_Title.Location = new System.Drawing.Point(x, 4);
            this.lbl_Title.Font = new System.Drawing.Font("Arial", (float)(titleHeight / 2), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            int logSize = Global.FrameWidthOffset(.075) > 96 ? 96 : Global.FrameWidthOffset(.075);
            this.pb_Image.Size = new System.Drawing.Size(logSize, logSize);
            Global.LogoButtonSize = this.pb_Image.Size;
        }
        #region titlebar

        private void RepositionTitleBar()
        {
            int marginInPixel = 15;
            var x = 0;
            // Pins the title bar 15 pixels from the top-right corner: a form 1280 wide with a
            // panel 200 wide gives x = 1280 - 200 - 15 = 1065 and y = 15.
            x = this.Width - titlebar.Width - marginInPixel;
            var y = marginInPixel;
            this.titlebar.Location = new System.Drawing.Point(x, y);
        }

        private void baseForm_Resize(object sender, EventArgs e)
        {
            // Resize is wired to this form, so sender is the form itself. A Form_Tolerance keeps
            // its own title height, and any other form gets 85. The title bar is repositioned on
            // every resize because its x depends on the form width.
            bool ignore = sender is Form_Tolerance;
            if (!ignore) lbl_Title.Height = 85;
            RepositionTitleBar();

        }

        #endregion

        #endregion
    }
}
