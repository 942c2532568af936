/*
 * Holds one runout sample: point number, angle, nominal and measured radius, and their difference.
 * It can be converted to and from a four-value array.
 */
namespace Utilities
{
    public class RunoutInfo
    {
        public int number = 0;			        //run point number
        public double angle = 0;			    //angle
        public double nominalRadius = 0;		//nominal radius
        public double measuredRadius = 0;     	//measured radius
        public double deviation = 0;			//deviation

        /// <summary>
        /// Constructor
        /// </summary>
        public RunoutInfo() { }

        /// <summary>
        /// Constructor
        /// </summary>
        public RunoutInfo(int num, double ang, double nom, double meas)
        {
            this.number = num;
            this.angle = ang;
            this.nominalRadius = nom;
            this.measuredRadius = meas;
            // Deviation is measured minus nominal, so a radius of 10.02 against a nominal 10.00
            // gives +0.02. A smaller measured radius gives a negative deviation.
            this.deviation = meas - nom;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RunoutInfo(double[] record)
        {
            // The array needs at least four elements. The cast truncates toward zero, so 3.9
            // becomes run number 3.
            this.number = (int)record[0];
            this.angle = record[1];
            this.nominalRadius = record[2];
            this.measuredRadius = record[3];
            // Deviation is not stored in the array, so it is recomputed from the two radii here.
            this.deviation = measuredRadius - nominalRadius;
        }

        public void CopyTo(RunoutInfo info)
        {
            info.number = this.number;
            info.angle = this.angle;
            info.nominalRadius = this.nominalRadius;
            info.measuredRadius = this.measuredRadius;
            // Copies the stored deviation rather than recomputing it, so a value set directly on
            // the fields is carried over as it is.
            info.deviation = this.deviation;
        }

        public double[] Record
        {
            get
            {
                //0-Run Number,1-Angle,2-NominalRadius,3-MeasuredRadius
                double[] record = new double[4];
                record[0] = number;
                record[1] = angle;
                record[2] = nominalRadius;
                record[3] = measuredRadius;

                return record;
            }
        }
    }
}
