using System.Xml.Serialization;

namespace UserControlLibrary
{
    /// <summary>
    /// The order sets the underlying numbers. Converters parse these by name, so renaming a member
    /// breaks XAML parameters.
    /// </summary>
    public enum DirectionType
    {
        MajorAxis,
        MinorAxis,
        ThirdAxis,
        MajorAxisMinus,
        MinorAxisMinus,
        Other,
        Both
    }

    public enum AxisSelectedType
    {
        X,
        Y,
        Z,
        XAXIS = X,
        YAXIS = Y,
        ZAXIS = Z
    }

    /// <summary>
    /// Values are matched against converter parameters, so keep them in step with the XAML.
    /// </summary>
    public enum MeasureMethod
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] RECTANGULAR_STRATEGY = Grid,
        Grid = 0,
        Circle,
        CIRCULAR_STRATEGY = Circle
    }

    public enum BtnState
    { 
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] Enable = Enabled,
        Enabled=0,       
        [XmlIgnore] AVAILABLE = Licensed,
        Licensed = 1,       
        [XmlIgnore] Disable = Disabled,
        Disabled = 2,
        Expired
    }

    public enum ButtonType
    { 
        Normal=0,
        Icon,
        Text,
        IconText
    }

    public enum SelectModelType 
    { 
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // The work-offset mid-point page lists Square, Circle and From2Points for the web, the
        // pocket and the step (eSetMidPointShape names them the same way).
        Pocket = 0, 
        Circle = Pocket,
        Web = 1, 
        Square = Web,
        Step = 2,
        From2Points = Step
    }

    /// <summary>
    /// The answer a dashboard dialog hands back as its command parameter.
    /// </summary>
    public enum eResult
    {
        No = 0,
        Yes = 1
    }
}
