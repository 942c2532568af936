/*
 * Defines a form that is created as a child window filling a frame-sized area at the top-left of
 * the main window, with its controls configured from resources.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NCLiteUI.Forms.Move
{
    public class Form_Level1_Move : Form_Default
    {
        private System.ComponentModel.IContainer components = null;

        public Form_Level1_Move()
        {
            InitializeComponent();
            this.SetTopLevel(false);                                                        //Child
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Assignment replaces every style bit set by the base class instead of adding to
                // them.
                cp.Style = 0x40000000 | 0x04000000;
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                // Creates the window inside the main handle rather than as a separate top-level
                // window.
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Level1_Move));
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // rtb_ErrorMsg
            // 
            resources.ApplyResources(this.rtb_ErrorMsg, "rtb_ErrorMsg");
            // 
            // pb_Image
            // 
            resources.ApplyResources(this.pb_Image, "pb_Image");
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            // 
            // Form_Level1_Move
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "Form_Level1_Move";
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
