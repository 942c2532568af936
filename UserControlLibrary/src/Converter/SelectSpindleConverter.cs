using System;
using System.Windows.Data;
using Kinematics;

namespace UserControlLibrary.Converter
{
    /// <summary>
    /// Checked when the bound spindle type equals the parameter; this mirrors
    /// MeasurePatternConverter.
    /// </summary>
    public class SelectSpindleConverter : TypeToBooleanConverter
    {
        #region IValueConverter Members

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            eSpindleType spindleType = (eSpindleType)parameter;
            if (spindleType == (eSpindleType)(value)) return true;
            else return false;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            eSpindleType spindleType = (eSpindleType)parameter;

            // As in MeasurePatternConverter, a null value throws here, and an unchecked button
            // leaves the source to the button checked in its place.
            if ((bool)value)
            {
                return spindleType;
            }
            else
                return Binding.DoNothing;
        }

        #endregion
    }
}
