namespace NCLiteUI.Schema.OEMNCStyle
{
    /// <summary>
    /// The colour scheme used while the help mode is on; the help pages show the standard
    /// screens, so it keeps the standard colours.
    /// </summary>
    public class HelpNCStyle : NCStyle
    {
    }

    /// <summary>
    /// The Pelvavel edition's colour scheme (the standard colours).
    /// </summary>
    public class PelvavelNCStyle : NCStyle
    {
    }

    /// <summary>
    /// The Lorvelio edition's colour scheme (the standard colours).
    /// </summary>
    public class LorvelioNCStyle : NCStyle
    {
    }

    /// <summary>
    /// The Selvotro edition's colour scheme (the standard colours).
    /// </summary>
    public class SelvotroNCStyle : NCStyle
    {
    }

    /// <summary>
    /// The Selvotro edition's font factory (the standard fonts).
    /// </summary>
    public class SelvotroFontStyleCreator : NCStyleCreator
    {
    }
}
