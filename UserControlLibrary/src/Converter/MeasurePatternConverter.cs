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

            // A null value fails this cast. An unchecked button leaves the source alone: the
            // button checked in its place writes its own method.
            if ((bool)value)
            {                
                return measureMethod;
            }
            else
            return Binding.DoNothing;
        }

        #endregion
    }
}
