/*
 * Holds two controller name constants, one matching the Pelvavel class's DEMO value.
 */
using System;

namespace HelperLib.Constant
{
    public static class SelvotroControllerNames
    {
        #region Controller Names

        public const String DEMO = "DEMO";
        public const String SelvotroProfessionalSeries = "Selvotro Professional Series";

        #endregion
    }
}
