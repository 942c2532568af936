namespace NCLiteUI.Code.Calibration
{
    /// <summary>
    /// Soft keys of the wrist angle list screen (CWristHeadAngePositionsSetup); the names are the
    /// buttons' ids.
    /// </summary>
    public enum WristHeadPositioinButtons
    {
        eClearList,
        eCreateAngleList,
        eAddSingleAngle,
        eOkay,
        Help,
        Return,
    }

    /// <summary>
    /// Soft keys of the wrist calibration report screen (CWristHeadCalReport).
    /// </summary>
    public enum WristHeadCalReportButtons
    {
        SaveReport,
        PrintReport,
        Help,
        Return,
    }
}
