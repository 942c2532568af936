/*
 * Group box that paints itself instead of using the standard look. It clears to BackColor, draws
 * Text in ForeColor at (10, 1), and draws a border in BorderColor whose top edge breaks around the
 * caption. Changing BorderColor invalidates the control, so the new colour shows on the next
 * paint. The components container is created at construction and disposed with the control.
 */
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace NCLiteUI
{
    /// <summary>
    /// Group box that paints its own caption and border in a configurable colour
    /// </summary>
    public class GroupBoxDisabledEx : GroupBox
    {
        #region constructors
        public GroupBoxDisabledEx()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Adding itself to the container means the control is disposed along with that container.
        /// </summary>
        public GroupBoxDisabledEx(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        #endregion
        #region  class properties
        [Browsable(true)]
        [Description("BorderColor")]
        [Category("Customized")]
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                Invalidate();
            }
        }
        #endregion

        private Color _BorderColor = Color.Black;
        #region protected methods
        protected override void OnPaint(PaintEventArgs e)
        {
            // The caption size fixes the border layout, and the top edge sits at half the text
            // height.
            SizeF size = e.Graphics.MeasureString(this.Text, this.Font);
            e.Graphics.Clear(this.BackColor);
            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), 10f, 1f);
            Pen p = new Pen(_BorderColor);

            // Example: for a caption 60 wide and 14 high, the top edge runs from x=1 to x=8 and
            // resumes at x=68 at y=7, leaving a gap around the text drawn from x=10.
            e.Graphics.DrawLine(p, 1f, size.Height / 2, 8f, size.Height / 2);
            e.Graphics.DrawLine(p, size.Width + 8, size.Height / 2, Width - 2, size.Height / 2);

            // The left, bottom and right edges sit at x=1, y=Height-2 and x=Width-2, just inside
            // the control bounds.
            e.Graphics.DrawLine(p, 1f, size.Height / 2, 1f, Height - 2);
            e.Graphics.DrawLine(p, 1, Height - 2, Width - 2, Height - 2);
            e.Graphics.DrawLine(p, Width - 2, size.Height / 2, Width - 2, Height - 2);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region private methods
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
        #region class member declaration
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
