using System.ComponentModel;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// A PCDStarTextBox whose number must not be below LowerLimit (point counts, levels,
    /// distances); the warning star shows while it is.
    /// </summary>
    public class PCDStarTextBoxLimited : PCDStarTextBox
    {
        private double m_lowerLimit = double.NegativeInfinity;

        [Browsable(true), Category("Behavior")]
        public double LowerLimit
        {
            get { return m_lowerLimit; }
            set { m_lowerLimit = value; }
        }

        public override bool ValueOkay
        {
            get
            {
                bool bOkay = base.ValueOkay;
                double value;
                if (bOkay && !ReadOnly && Visible && double.TryParse(PCDText, out value) && value < m_lowerLimit)
                {
                    bOkay = false;
                    lbl_warningstar.Visible = true;
                }
                return bOkay;
            }
        }

        /// <summary>
        /// False when the entry equals the given number (a prehit of zero, for one).
        /// </summary>
        public bool ValiateNoEqual(double number)
        {
            double value;
            return !double.TryParse(PCDText, out value) || value != number;
        }
    }
}
