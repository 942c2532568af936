namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// Fixed values that the engine and the screens share.
    /// </summary>
    public static class GlobalConstParameters
    {
        /// <summary>
        /// Name under which the counter's work offset is stored: the machine coordinates, whose
        /// offset is all zeros and is never read from the control.
        /// </summary>
        public const string ConstCounter = "G53";

        /// <summary>
        /// Name under which the counter's work offset is shown and chosen.
        /// </summary>
        public const string CounterName = "Counter";

        /// <summary>
        /// Length of an XYZ or IJK array.
        /// </summary>
        public const int ArrayCount3 = 3;

        /// <summary>
        /// Decimal places that nominal vectors are rounded to before they are compared.
        /// </summary>
        public const int NominalRoundDecimalDigit = 6;

        // Versions of the tip data file at which its layout changed.
        public const int FileVersion_2 = 2;
        public const int FileVersion_5 = 5;
        public const int FileVersion_6 = 6;

        /// <summary>
        /// Fewest wrist positions a wrist calibration takes.
        /// </summary>
        public const int WristPositionLimit = 3;

        /// <summary>
        /// How far, in millimetres, the probe may start from the calibration artefact's centre
        /// across the probe axis; the calibrations refuse a start farther away.
        /// </summary>
        public const double CalibrationJogTolerance = 6.0;
    }
}
