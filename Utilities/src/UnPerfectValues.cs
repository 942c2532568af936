/*
 * Holds one shared threshold, 0.99, as a static field that is read without an instance.
 */
namespace Utilities
{  
    public class UnPerfectValues
    { 
        public UnPerfectValues()
        { 
        }

        public static double ValueForVectorCheck0_99 = 0.99;
    }
}
