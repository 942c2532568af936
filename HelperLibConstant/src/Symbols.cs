/*
 * Gathers short string constants: version labels, sign and colon characters, and axis letters,
 * including the two-character C1 and C2. Being const, each value is copied into calling assemblies
 * at compile time, so changing one needs those assemblies rebuilt.
 */
using System;

namespace HelperLib.Constant
{
    public static class Symbols
    {
        public const String US0 = "US0";
        public const String US1 = "US1";
        public const String MTM_VERSION = "V1.0";
        public const String VERSION_NUMBER = "V4.0";
        public const String COLON_SYMBOL = ":";
        public const String PLUS_SYMBOL = "+";
        public const String MINUS_SYMBOL = "-";
        public const String X_AXIS = "X";
        public const String Y_AXIS = "Y";
        public const String Z_AXIS = "Z";
        public const String A_AXIS = "A";
        public const String B_AXIS = "B";
        public const String C_AXIS = "C";
        public const String U_AXIS = "U";
        public const String C1_AXIS = "C1";
        public const String C2_AXIS = "C2";
    }
}
