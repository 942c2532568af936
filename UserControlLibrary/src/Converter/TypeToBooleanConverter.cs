using System;
using System.Globalization;
using System.Windows.Data;

namespace UserControlLibrary.Converter
{
    /// <summary>
    /// Base of the converters that check a radio button when the bound enum value equals the
    /// converter parameter, and give the parameter back when it is checked.
    /// </summary>
    public abstract class TypeToBooleanConverter : IValueConverter
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
