namespace Utilities
{
    /// <summary>
    /// A double that knows whether it was given. A new defdouble() is unused with a value of 0;
    /// giving a value, in the constructor or through Val, marks it used.
    /// </summary>
    public class defdouble
    {
        private double m_val = 0.0;

        /// <summary>
        /// False until a value is given; Used can also be set on its own.
        /// </summary>
        public bool Used = false;

        public defdouble()
        {
        }

        public defdouble(double val)
        {
            Val = val;
        }

        public double Val
        {
            get { return m_val; }
            set
            {
                m_val = value;
                Used = true;
            }
        }
    }
}
