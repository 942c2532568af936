using System;
using System.Windows.Data;

namespace UserControlLibrary.Converter
{
    /// <summary>
    /// Radio-button style binding: checked when the bound MeasureMethod equals the parameter.
    /// </summary>
    public class MeasurePatternConverter : TypeToBooleanConverter
    {
        #region IValueConverter Members

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // Parameter and value must both be MeasureMethod values; other types make the casts
            // throw.
            MeasureMethod measureMethod = (MeasureMethod)parameter;
            if (measureMethod == (MeasureMethod)(value)) return true;
            else return false;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            MeasureMethod measureMethod = (MeasureMethod)parameter;
            // Unchecking Circle yields Circle and unchecking Grid yields Grid, so the fallback
            // equals the parameter in both cases.
            MeasureMethod defaultMethod = (measureMethod == MeasureMethod.Circle) ? MeasureMethod.Circle : MeasureMethod.Grid;

            // A null value fails this cast before the null test below is reached.
            if ((bool)value)
            {                
                return measureMethod;
            }
            else
            return (value != null) ? defaultMethod : Binding.DoNothing;
        }

        #endregion
    }
}
