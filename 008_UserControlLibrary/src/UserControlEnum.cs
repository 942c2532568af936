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
        Other
    }

    public enum AxisSelectedType
    {
        X,
        Y,
        Z
    }

    /// <summary>
    /// Values are matched against converter parameters, so keep them in step with the XAML.
    /// </summary>
    public enum MeasureMethod
    {
        Grid,
        Circle
    }

    public enum BtnState
    { 
        Enabled=0,       
        Licensed,       
        Disabled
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
        Pocket, 
        Web, 
        Step 
    }
}
