/*
 * Pairs a statistic's text with its number. Default, with empty text and NaN, means no value was
 * obtained.
 */
namespace Statistics.Interface
{
    public class StatResult
    {
        public StatResult(string valueString, double value)
        {
            this.ValueString = valueString;
            this.Value = value;
        }

        public string ValueString { get; }
        public double Value { get; }
        
        public static StatResult Default = new StatResult(string.Empty, double.NaN);

    }
}
