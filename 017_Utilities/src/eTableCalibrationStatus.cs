using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eTableCalibrationStatus
    {
        /// <summary>
        /// None is 0, and each setup has a No followed directly by its Yes. Yes is always No plus
        /// one.
        /// </summary>
        None,
        Spindle1No,
        Spindle1Yes,
        Spindle2No,
        Spindle2Yes,
        TwoSpindleNo,
        TwoSpindleYes,
        StackedTable1No,
        StackedTable1Yes,
        StackedTable2No,
        StackedTable2Yes
    };
}
