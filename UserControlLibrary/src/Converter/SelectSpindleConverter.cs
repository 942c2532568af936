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
            // Any parameter other than Straight falls back to Right when unchecked.
            eSpindleType defaultType = (spindleType == eSpindleType.eSpindleTypeStraight) ? eSpindleType.eSpindleTypeStraight : eSpindleType.eSpindleTypeRight;

            // As in MeasurePatternConverter, a null value throws here, so the Binding.DoNothing
            // branch is never taken.
            if ((bool)value)
            {
                return spindleType;
            }
            else
                return (value != null) ? defaultType : Binding.DoNothing;
        }

        #endregion
    }
}
