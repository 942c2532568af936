/*
 * Carries one axis update for a feature: axis name, feature name, axis value and that axis's
 * current offset. It can be converted to and from a four-double array.
 */
using System;

namespace Utilities
{
    public class UpdateWOInfo
    {
        /// <summary>
        /// Has no initializer, so it stays null after the parameterless constructor.
        /// </summary>
        public string featureName;
        public string axisName = string.Empty;  //Axis Name of this feature
        public double axisValue = 0;            //Axis value
        public double offset = 0;               //Current offset of the corresponding Axis

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateWOInfo() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateWOInfo(string axis, string name, double value, double axisOffset)
        {
            this.axisName = axis;
            this.featureName = name;
            this.axisValue = value;
            this.offset = axisOffset;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateWOInfo(double[] record)
        {
            // In the array, the names are carried as numbers. Each double is turned into text by
            // ToString under the current culture, so 2.0 becomes "2".
            this.axisName = record[0].ToString();
            this.featureName = record[1].ToString();
            this.axisValue = record[2];
            this.offset = record[3];
        }

        public void CopyTo(UpdateWOInfo info)
        {
            info.axisName = this.axisName;
            info.featureName = this.featureName;
            info.axisValue = this.axisValue;
            info.offset = this.offset;
        }

        public double[] Record
        {
            get
            {
                //0-Axis,1-FeatureName,2-AxisValue,3-PreviousOffset
                double[] record = new double[4];
                record[0] = Convert.ToDouble(this.axisName);
                record[1] = Convert.ToDouble(this.featureName);
                record[2] = axisValue;
                record[3] = offset;

                return record;
            }
        }

    }
}
