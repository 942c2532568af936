using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NCLiteUI.Schema;

namespace NCLiteUI.Forms.CustomControl.ReportControl
{
    /// <summary>
    /// Rich-text box used to show runout reports given as RTF.
    /// </summary>
    public class RunoutDataView : RichTextBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructor and Disposal of the object

        public RunoutDataView()
        {
            InitializeComponent();

            // Only the parameterless constructor applies the style background colour.
            BackColor = NCStyle.Instance().TextboxColor;
        }

        public RunoutDataView(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #region Component Designer generated code
		
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        /// <summary>
        /// The font is set before Rtf is assigned, so it acts as the default for text the RTF does
        /// not style. Each call creates a new Font object.
        /// </summary>
        public void DisplayRtf(string rtf)
        {
            Font stdFont = new Font("CourierNew", 20, FontStyle.Regular);
            Font = stdFont;
            
            Rtf = rtf;
        }
    }
}
