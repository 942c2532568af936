namespace UserControlLibrary.Model
{
    /// <summary>
    /// None=0 is the default value, meaning no navigation has been requested.
    /// </summary>
    public enum eNavigations
    {
        None=0,
        Home,
        Help,
        Minimize,
        Setup,
        Close,
        CloseDirectly,
        Calibration,
        SetWorkOffset,
        Measure,
        Report,
        LicenseRegister,
        MonitorStop,
        Statistics
    }
}
