/*
 * Holds display names for one controller family as compile-time constants. DEMO has the same text
 * as the Selvotro class's DEMO, so the two cannot be told apart by value alone.
 */
using System;

namespace HelperLib.Constant
{
    public static class PelvavelControllerNames
    {
        #region Controller Names
        public const String DEMO = "DEMO";
        public const String SmoothMachiningCenter = "Smooth machining center";
        public const String MATRIXMachiningCenter = "MATRIX machining center";
        public const String SmoothMultiTasking = "Smooth Multi-Tasking";
        public const String MATRIXMultiTasking = "MATRIX Multi-Tasking";
        public const String SmoothVTC = "Smooth VTC (Swivel Head)";
        #endregion
    }
}
