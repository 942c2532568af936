using System;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// A rotary axis on the kinematics setup: the simple axis definition together with its
    /// rotation vector, start and end angle and turning direction (ExtendAxisDefInfo).
    /// </summary>
    public class AxisDefControl : SimpleAxisDefControl
    {
        private ExtendAxisDefInfo extendInfo;
        private bool m_clockwise = false;

        public AxisDefControl()
        {
            extendInfo = new ExtendAxisDefInfo();
            extendInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            extendInfo.Name = "extendInfo";
            extendInfo.hTextChanged += new EventHandler(this.RaiseTextChanged);
            extendInfo.cb_clockwise.SelectedIndexChanged += new EventHandler(this.RaiseTextChanged);
            extendInfo.Load += (s, e) => IsClockwise = m_clockwise;
            tableLayoutPanel1.Controls.Add(extendInfo, 0, 3);
            tableLayoutPanel1.SetColumnSpan(extendInfo, 2);
            this.Size = new System.Drawing.Size(300, 360);
        }

        public double[] IJK
        {
            get { return extendInfo.ijkPanel.Array123; }
            set { extendInfo.ijkPanel.Array123 = value; }
        }

        public double StartAngle
        {
            get { return extendInfo.startEndAnglePanel.TopValue; }
            set { extendInfo.startEndAnglePanel.TopValue = value; }
        }

        public double EndAngle
        {
            get { return extendInfo.startEndAnglePanel.BottomValue; }
            set { extendInfo.startEndAnglePanel.BottomValue = value; }
        }

        /// <summary>
        /// Yes is the first item of the direction list, which is filled when the panel loads; a
        /// value set before that is shown then.
        /// </summary>
        public bool IsClockwise
        {
            get { return extendInfo.cb_clockwise.Items.Count > 1 ? extendInfo.cb_clockwise.SelectedIndex == 0 : m_clockwise; }
            set
            {
                m_clockwise = value;
                if (extendInfo.cb_clockwise.Items.Count > 1)
                    extendInfo.cb_clockwise.SelectedIndex = value ? 0 : 1;
            }
        }
    }
}
