/*
 * Hosts a feature screen as a borderless child window inside the main application window instead
 * of as a separate top-level form. Its creation parameters take the frame size and parent handle
 * from Global, and on load and on every resize it writes the space used by the right-hand program
 * panel back into Global's reserved-frame values. Callers set its title, icon and editing-status
 * image, and read the sub-form area from the layout table's location and the sub-form panel's
 * size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NCLiteUI
{
    public partial class Form_Feature : baseForm
    {
        public Form_Feature()
        {
            InitializeComponent();
            // A form must stop being top-level before it can be placed inside another window.
            SetTopLevel(false);

            if (!DesignMode)
            {
                // Runs only outside the designer; the program container panel is passed to the
                // base form's control-tree helper.
                AddControlTreeObj(panel_prgContainer, true, false);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                // The style assignment below replaces every inherited style bit, so the window
                // gets no caption or border and is drawn only as a clipped child.
                baseParams.Caption = "Form_Feature";

                //https://msdn.microsoft.com/en-us/library/windows/desktop/ms632600(v=vs.85).aspx
                baseParams.Style = (int)(KeyBoard.Flags.WindowStyles.WS_CHILD | KeyBoard.Flags.WindowStyles.WS_CLIPCHILDREN | KeyBoard.Flags.WindowStyles.WS_CLIPSIBLINGS);

                baseParams.Height = Global.get_FrameHeight();
                baseParams.Width = Global.get_FrameWidth();
                baseParams.X = 0;
                baseParams.Y = 0;
                // Parenting to the main window's handle at creation makes the 0,0 origin relative
                // to that window.
                baseParams.Parent = Global.get_MainHandle();

                return baseParams;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle formRegion = new Rectangle(Global.get_SubFormLocation().X, Global.get_SubFormLocation().Y, Global.get_SubFormWidth(), Global.get_SubFormHeight());
            e.Graphics.SetClip(formRegion);
        }

        /// <summary>
        /// Set by SetFormStatus and left unchanged for any status other than create, edit or
        /// insert.
        /// </summary>
        public Image m_imgFormStatus = null;
        public bool NeedUpdate = true;

        public void SetFormStatus(FormStatus status)
        {
            if (status == FormStatus.eCreate)
            {
                // ImageList looks the image up by key and yields null if the key is missing.
                m_imgFormStatus = Global.get_EditingStatusImageList().Images["Add"];
            }
            else if (status == FormStatus.eEdit)
            {
                m_imgFormStatus = Global.get_EditingStatusImageList().Images["Edit"];
            }
            else if (status == FormStatus.eInsert)
            {
                m_imgFormStatus = Global.get_EditingStatusImageList().Images["Insert"];
            }

            if (m_imgFormStatus != null)
            {
            }
        }

        #region private method

        private void Form_Feature_Load(object sender, EventArgs e)
        {
            UpdateFrameSize();
        }

        public void UpdateFrameSize()
        {
            // The program panel's width from its left edge plus 2, e.g. form width 1000 and panel
            // left 800 give 202.
            Global.FeatureFrameReservedWidth = this.Width - panel_prgContainer.Left + 2;
            Global.FeatureFrameReservedHeight = panel_prgContainer.Height;
        }

        public void SetControlsTabOrder()
        {
        }

        public void CreateTitle(string strTitle)
        {
            SetFormTitle(this, strTitle);
        }

        public void CreateIcon(Image img)
        {
            if (null != img)
            {
                // Scaled to the title picture box size; a null image is passed on unscaled.
                img = Global.resizeImage(img, pb_Image.Size);
            }

            SetFormImage(this, img);
        }

        public PictureBox GraphicHelpPictureBox
        {
            get { return pb_grapicHelp; }
        }

        private void Form_Feature_SizeChanged(object sender, EventArgs e)
        {
            UpdateFrameSize();
        }
        #endregion public method

        public Point SubFormLocation() 
        {         
            // The position comes from the whole table while the size comes from the sub-form panel
            // only.
            return tlp_target.Location;
        }

        public Size SubFormSize() 
        {
            return panel_forSubForm.Size;
        }
        
        public override void SmallWorkingAreaForm()
        {
            base.SmallWorkingAreaForm();
            lbl_status_info.Size = new Size(Global.get_FrameWidthOffset(0.76), Global.get_FrameHeightOffset(0.045));
            // Centers the status label, e.g. frame 1000 wide and label 760 wide give x = 120.
            int x = (Global.get_FrameWidth() - lbl_status_info.Size.Width) / 2;
            int y = lbl_Title.Location.Y + lbl_Title.Height;

            lbl_status_info.Location = new Point(x, y);
            // Font points are the label height divided by 2.5, e.g. 45 pixels gives 18.
            lbl_status_info.Font = new Font("Arial", (float)(lbl_status_info.Height / 2.5), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            int imgSize = Global.get_FrameWidthOffset(0.075);
            pb_grapicHelp.Size = new Size(imgSize, imgSize);

            tlp_target.Location = new Point(tlp_target.Location.X, imgSize);
            // The table starts below the square help image and stops 5 pixels above the status
            // label's height, e.g. 800 - 75 - 36 - 5 = 684.
            tlp_target.Height = Global.get_FrameHeight() - imgSize - lbl_status_info.Height - 5;
        }
    }
}
