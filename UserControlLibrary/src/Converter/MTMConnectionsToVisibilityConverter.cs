/*
 * Shows an element only when the bound string has visible text; a null, empty or whitespace-only
 * string collapses it, so it takes no layout space.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace UserControlLibrary.Converter
{
    [ValueConversion(typeof(String), typeof(Visibility))]
    public class MTMConnectionsToVisibilityConverter : ValueConverter<string, Visibility>
    {
        #region ValueConverter<string,Visibility> Members

        protected override Visibility Convert(string value, object parameter, System.Globalization.CultureInfo culture)
        {
            return (!String.IsNullOrWhiteSpace(value)) ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion
    }
}
