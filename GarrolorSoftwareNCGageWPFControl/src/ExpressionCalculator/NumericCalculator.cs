using System.Text.RegularExpressions;

namespace Garrolor.Software.NCGage.WPFControls.ExpressionCalculator
{
    public enum AngleUnits
    {
        Degrees,
        Radians
    }

    /// <summary>
    /// A part of a calculator expression that computes to a number.
    /// </summary>
    public interface IComputeUnit
    {
        double Compute(AngleUnits angleUnit);
    }

    /// <summary>
    /// A part of a calculator expression, held as its normalized text.
    /// </summary>
    public interface IExpression
    {
        string Expression { get; }
    }

    public static class NumericCalculator
    {
        /// <summary>
        /// The text the units compute from: no white space, and upper case, so " pi " reads "PI".
        /// </summary>
        public static string Normalize(string expression)
        {
            return Regex.Replace(expression ?? string.Empty, @"\s+", string.Empty).ToUpperInvariant();
        }
    }
}
