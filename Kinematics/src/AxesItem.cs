/*
 * Pairs an axis definition with a numeric value. Equality needs AxisDef.Equals on the axis and
 * values within 0.00001 of each other. The hash mixes the axis hash with the exact hash of the
 * value, and Clone copies the axis into a fresh AxisDef.
 */
using System;
using System.Xml.Serialization;

namespace Kinematics
{
    public class AxesItem : ICloneable
    {
        public AxesItem(AxisDef axis) : this(axis, 0)
        {

        }
        public AxesItem( AxisDef axis, double value )
        {
            this.Axis = axis;
            this.Value = value;
        }
        public AxisDef Axis { get; set;}
        public double Value { get; set;}

       

        public override bool Equals(object obj)
        {
            AxesItem temp = obj as AxesItem;
            if (temp == null)
                return false;

            // For example, values 10.0 and 10.000008 count as equal here, whatever the two axes'
            // names or limits.
            if (temp.Axis.Equals(this.Axis) && (Math.Abs(temp.Value - this.Value) <= 0.00001))
            {
                return true;
            }

            return false;
        }
        public override int GetHashCode()
        {
            return Axis.GetHashCode() ^ Value.GetHashCode();
        }




        /// <summary>
        /// Deep-copies the axis through CopyTo, so the clone shares RotationIJK and PivotOffset with
        /// the source.
        /// </summary>
        public object Clone()
        {
            AxisDef token = new AxisDef();
            this.Axis.CopyTo(ref token);
            return new AxesItem(token, this.Value);
        }
    }

}
