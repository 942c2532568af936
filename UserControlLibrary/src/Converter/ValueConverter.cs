using System;
using System.Globalization;
using System.Windows.Data;

namespace UserControlLibrary.Converter
{
    /// <summary>
    /// Typed base of the one-way converters: the bound value is cast to TIn and the result is a
    /// TOut; converting back is not supported.
    /// </summary>
    public abstract class ValueConverter<TIn, TOut> : IValueConverter
    {
        protected abstract TOut Convert(TIn value, object parameter, CultureInfo culture);

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value is TIn ? (TIn)value : default(TIn), parameter, culture);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
