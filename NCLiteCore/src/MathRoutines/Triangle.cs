/*
 * Holds a triangle as a normal and three vertices, all allocated on construction.
 */
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.MathRoutines
{
    public class Triangle
    {
        public Vector normal; 
        public Vector[] p; 
        
        public Triangle()
        {
            normal = new Vector();
            p = new Vector[3];
            for (int ii = 0; ii < 3; ii++)         // Allocate memory for the triangle
            {
                p[ii] = new Vector();
            }
        }
    }
}
