namespace Utilities
{
    public enum InputType
    {
        /// <summary>
        /// Integer is 0 and is the default input kind.
        /// </summary>
        Integer,
        Positive,
        Rational,

        // Other spellings the config tool uses for the members above: digits only, and digits
        // with a decimal point.
        Int_positive = Integer,
        Double_positive = Positive
    }
}
