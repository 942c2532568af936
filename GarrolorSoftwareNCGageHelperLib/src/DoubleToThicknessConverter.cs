/*
 * WPF binding converters between numbers and layout values, display strings and Winform units.
 * Most check the incoming type or numeric text first and return a fallback (0, NaN, an empty
 * string or the value unchanged) instead of converting. Numeric checks, precision, formatting and
 * unit conversion are delegated to NCGApplication.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;
using System.Linq;

namespace Garrolor.Software.NCGage.HelperLib
{
    public sealed class DoubleToThicknessConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Only a boxed double is used; a boxed int falls back to 0. For example, 4.0 gives
                // Thickness(4, 4, 4, 4).
                var v = (value != null && value is double) ? (double)value : 0;
                return new Thickness(v);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null || !(value is Thickness))
                    return 0;

                var thickness = (Thickness)value;
                double[] arr = { thickness.Left, thickness.Right, thickness.Top, thickness.Bottom };

                // Returns the mean of the four sides as a double; e.g. sides 1, 2, 3 and 6 give 3.
                // The non-Thickness path returns a boxed int 0 instead.
                return arr.Average();
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }

    public sealed class AddValueConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        /// <summary>
        /// Adds the numeric parameter to the value, e.g. 10 with parameter "5" gives 15.
        /// ConvertBack subtracts it again, so 15 goes back to 10.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null || !(value is double))
                    return double.NaN;

                // A missing or non-numeric parameter passes the value through unchanged.
                if (parameter == null || !NCGApplication.IsNumericValue(parameter.ToString()))
                    return value;

                // double.Parse uses the thread's current culture, not the culture argument.
                return (double)value + double.Parse(parameter.ToString());
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null || !(value is double))
                    return double.NaN;

                if (parameter == null || !NCGApplication.IsNumericValue(parameter.ToString()))
                    return value;

                return (double)value - double.Parse(parameter.ToString());
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }

        #endregion
    }

    public sealed class DoubleToDecimalStringConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || !NCGApplication.IsNumericValue(value.ToString()))
                return string.Empty;

            int precise = NCGApplication.Decimals;

            // Only a boxed int overrides the precision. A XAML attribute such as "3" arrives as a
            // string, so NCGApplication.Decimals is used instead.
            if (parameter != null && parameter.GetType() == typeof(int))
                precise = (int)parameter;

            return NCGApplication.GetValueString(System.Convert.ToDouble(value), precise);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a string becomes null through the "as" cast before the check.
            if (!NCGApplication.IsNumericValue(value as string))
                return double.NaN;

            return double.Parse(value.ToString());
        }

        #endregion
    }

    public sealed class WinformFontSizeToWpfFontSizeConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null || !NCGApplication.IsNumericValue(value.ToString()))
                    return double.NaN;

                double size;
                if (!double.TryParse(value.ToString(), out size))
                    return double.NaN;

                return NCGApplication.WinformFontSizeToWpfFontSize(size);
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null || !NCGApplication.IsNumericValue(value.ToString()))
                    return double.NaN;

                double size;
                if (!double.TryParse(value.ToString(), out size))
                    return double.NaN;

                return NCGApplication.WpfFontSizeToWinformFontSize(size);
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }

        #endregion
    }

    public sealed class WinformHeightToWpfHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null || !NCGApplication.IsNumericValue(value.ToString()))
                    return double.NaN;

                double height;
                if (!double.TryParse(value.ToString(), out height))
                    return double.NaN;

                // The height is truncated before conversion; e.g. 12.7 becomes 12.
                return NCGApplication.PixelsToDIU((int)height, false);
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: the reverse direction always gives NaN.
            return double.NaN;
        }
    }
}
