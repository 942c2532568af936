/*
 * Stores a 3D vector in a public three-element array, with private helpers for in-place
 * normalization and length.
 */
using Garrolor.Software.NCGage.HelperLib;
using System;

namespace NCLiteCore.MathRoutines
{
    public class Vector
    {
        public double[] v;
        private const double EPS = 0.0001;  //define tolerance for vertices

        public Vector()
        { 
            v = new double[3];
        }

        private Vector(double v0, double v1, double v2)
        { 
            v[0] = v0;
            v[1] = v1; 
            v[2] = v2; 
        }


        private Vector(Vector p) 
        { 
            v[0] = p.v[0]; v[1] = p.v[1]; v[2] = p.v[2]; 
        }
        
        private void normalize()          	// normalizes a vector
        {
            double w = (double)Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
            // Lengths at or below EPS are left unscaled, which avoids dividing by near zero; for
            // example, (0,0,0.00005) stays as it is.
            if (w > EPS) { v[0] /= w; v[1] /= w; v[2] /= w; }
        }

        private double length()         	// returns vector length
        { 
            return (double)Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]); 
        }
    }
}
