/*
 * Holds one measured point: position, direction and ABC triples, plus compensation, tip radius and
 * identifiers. The three array properties copy on both read and write, so a caller cannot change
 * the stored values through an array it passed in or got back.
 */
using System.Collections.Generic;

namespace Utilities.ExternalFile.QuindosGear
{
    public class GearMeasurePoint: IDataResult
    {
        #region PROPERTY

        private double[] _XYZ = new double[3];
        /// <summary>
        /// A value shorter than three fills the first slots and leaves the rest at 0, so {1,2}
        /// gives {1,2,0}. A longer array or null makes CopyTo throw.
        /// </summary>
        public double[] XYZ
        {
            get
            {
                double[] ret = new double[3];
                _XYZ.CopyTo(ret, 0);
                return ret;
            }
            set
            {
                _XYZ = new double[3];
                value.CopyTo(_XYZ, 0);
            }
        }

        private double[] _IJK = new double[3];
        public double[] IJK
        {
            get
            {
                double[] ret = new double[3];
                _IJK.CopyTo(ret, 0);
                return ret;
            }
            set
            {
                _IJK = new double[3];
                value.CopyTo(_IJK, 0);
            }
        }

        private double[] _ABC = new double[3];
        public double[] ABC
        {
            get
            {
                double[] ret = new double[3];
                _ABC.CopyTo(ret, 0);
                return ret;
            }
            set
            {
                _ABC = new double[3];
                value.CopyTo(_ABC, 0);
            }
        }
        public double CompensationValue { get; set; }
        public double TipRadius { get; set; }
        public string ID { get; set; }
        public string FeatureID { get; set; }

        #endregion
        #region CONSTRUCT
        public GearMeasurePoint()
        { }
        /// <summary>
        /// Copies xyz into the existing buffer instead of keeping the caller's array. IJK and ABC
        /// stay at zero.
        /// </summary>
        public GearMeasurePoint(double[] xyz, double radius)
        {
            xyz.CopyTo(_XYZ, 0);
            TipRadius = radius;
        }
        #endregion
    }   // end class GearMeasurePoint
}
