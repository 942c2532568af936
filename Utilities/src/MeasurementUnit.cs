/*
 * Pairs a measurement unit with the numeric factor used to convert values for it, defaulting to
 * millimeters and 1.0.
 */
using Garrolor.Software.NCGage.HelperLib;

namespace Utilities
{
    public class MeasurementUnit
    {
        public MeasurementUnits unit=MeasurementUnits.Millimeter;//unit
        public double unitFactor = 1.0;//used for convert unit

        /// <summary>
        /// Constructor
        /// </summary>
        public MeasurementUnit() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public MeasurementUnit(MeasurementUnits u, double factor)        
        {
            this.unit = u;
            this.unitFactor = factor;
        }

        /// <summary>
        /// Equal only when both the unit and the factor match exactly. Factors 1.0 and 0.9999999
        /// compare unequal, and obj must not be null.
        /// </summary>
        public bool IsEqual(MeasurementUnit obj)
        {
            bool bEqu = false;
            if (unit == obj.unit && unitFactor == obj.unitFactor) bEqu = true;

            return bEqu;
        }
    }
}
