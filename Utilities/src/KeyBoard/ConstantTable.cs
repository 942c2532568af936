/*
 * Holds the calculator's constants and a shared last-answer value.
 */
using System;

namespace KeyBoard
{
    public class ConstantTable
    {
        public const double PI = 3.141592653589793;
        /// <summary>
        /// Mutable and shared; the AC and CLR handlers reset it to zero.
        /// </summary>
        public static double ANS = 0;
        public static readonly double EXP = Math.Exp(1.0);
    }
}
