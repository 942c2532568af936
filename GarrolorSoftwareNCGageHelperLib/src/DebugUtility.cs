/*
 * Console-only debug printers that bypass the Bugout log file and its debug level. The point
 * overloads read indexes 0 to 2, so they need at least three elements.
 */
using System;

namespace Garrolor.Software.NCGage.HelperLib
{
    public static class DebugUtility
    {
        public static void Output(double[] point)
        {
            Console.WriteLine(string.Format("({0}, {1}, {2})", point[0], point[1], point[2]));
        }

        public static void Output(string expression, double[] point)
        {
            Console.WriteLine(string.Format("{0}: ({1}, {2}, {3})", expression, point[0], point[1], point[2]));
        }

        public static void Output(string expression, params object[] subparams)
        {
            // Here expression is a format string for subparams.
            Console.WriteLine(expression, subparams);
        }

        public static void Output(string expression)
        {
            Console.WriteLine(expression);
        }
    }
}
