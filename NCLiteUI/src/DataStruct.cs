/*
 * A value type that pairs a nominal value with its measured value; both default to 0.
 */
namespace NCLiteUI
{
    public struct DataStruct
    {
        public double Nominal
        {
            get { return _nominal; }
            set { _nominal = value; }
        }
        public double Measured
        {
            get { return _measured; }
            set { _measured = value; }
        }

        private double _nominal;
        private double _measured;
    }

}
