/*
 * Pairs a copied three-value coordinate with a deviation. CompareTo orders elements by deviation,
 * so sorting puts the smallest deviation first.
 */
using System;
 
namespace NCLiteCore
{
    public class PointBufferElement : IComparable
    {
        public double[] m_xyz = new double[3];
        public double m_deviation;
        public PointBufferElement(double[] xyz, double dev)
        {
            xyz.CopyTo(m_xyz, 0);
            m_deviation = dev;
        }
        public int CompareTo(object obj)
        {
            PointBufferElement other = (PointBufferElement)obj;
            return this.m_deviation.CompareTo(other.m_deviation);
        }
    }
}
