/*
 * Holds a sphere tool's center, stem direction and radius. The constructor copies the given
 * arrays, but Center and StemVector return the internal arrays, so callers can change the stored
 * values through them. The default constructor leaves everything at zero.
 */
using System;

namespace Utilities.MachineDefinition
{
    public class SphereTool
    {
        double[] sphereCenter = new double[3];
        double[] stemVector = new double[3];
        double sphereRadius = 0.0;

        public SphereTool()
        {

        }

        public SphereTool(double[] center, double[] stemVector, double radius)
        {
            center.CopyTo(sphereCenter, 0);
            stemVector.CopyTo(this.stemVector, 0);
            sphereRadius = radius;
        }

        public double[] Center
        {
            get { return sphereCenter; }
        }

        public double[] StemVector
        {
            get { return stemVector; }
        }

        public double Radius
        {
            get { return sphereRadius; }
        }
    }
}
