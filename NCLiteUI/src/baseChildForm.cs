/*
 * Turns the shared form base into a child window: CreateParams builds it inside the feature window
 * handle at the sub-form size and location read from Global, and Comment reads and writes through
 * whatever comment control a subclass returns from get_CommentObj.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Garrolor.Software.NCGage.HelperLib;
using ImageResource;

using NCLiteUI.Forms.CustomControl;


using Globalization = System.Globalization;

namespace NCLiteUI
{
    public class baseChildForm : ancestorForm
    {
        private const int WS_CLIPSIBLINGS = 0x04000000;

        public bool m_bLearnCompleted = false;      

        private System.ComponentModel.IContainer components = null;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Assigning the style, rather than OR-ing it into the base style, keeps only the
                // child and clip-siblings bits, so WS_VISIBLE and caption or border bits from the
                // base are dropped.
                cp.Style = WS_CHILD | WS_CLIPSIBLINGS;
                cp.Height = Global.get_SubFormHeight();
                cp.Width = Global.get_SubFormWidth();
                cp.X = Global.get_SubFormLocation().X;
                cp.Y = Global.get_SubFormLocation().Y;
                // Setting Parent makes Windows create this form as a child of the feature window,
                // so X and Y are relative to that window.
                cp.Parent = Global.get_FeatureHandle();
                return cp;
            }
        }
        public baseChildForm()
        {            
            
        }
        public virtual void ClearResults() {   }
        public virtual System.Drawing.Image getIconImage () { return null; }
        #region Public user interface functions

        public string Comment
        {
            get { 
                    // The DesignMode check keeps the designer from reaching the subclass comment
                    // control.
                    if (!DesignMode && get_CommentObj() != null) 
                        return get_CommentObj().CommentText; 
                    return string.Empty; 
                }            
            set {    
                    if (!DesignMode && get_CommentObj() != null) 
                        get_CommentObj().CommentText       = value;            
                }
        }
        #endregion
        #region providing a singleton implementation
        /// <summary>
        /// With this base version returning null, Comment reads as an empty string and writes are
        /// ignored.
        /// </summary>
        public virtual CommentControl get_CommentObj() { return null; }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose( bool disposing )
        {
            if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(baseChildForm));
            this.SuspendLayout();
            // 
            // baseChildForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "baseChildForm";
            this.ResumeLayout(false);

        }
        #endregion

        
    }
}
