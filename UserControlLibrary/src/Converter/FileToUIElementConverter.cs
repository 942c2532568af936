/*
 * Loads a drawing from a XAML file in this library's Dictionary folder, named by the converter
 * parameter, and returns it as a DrawingImage; the bound value is not read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Markup;
using System.Windows;

namespace UserControlLibrary.Converter
{
    public class FileToUIElementConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null parameter throws here, before any lookup is made.
            string fileName = parameter.ToString();
            // The pack URI resolves to a resource inside the UserControlLibrary assembly, so the
            // file must be compiled as a resource under Dictionary.
            var resource = Application.GetResourceStream(new Uri("pack://application:,,,/UserControlLibrary;component/Dictionary/" + fileName, UriKind.Absolute));

            if (resource != null)
            {
                using (var xamlStream = resource.Stream)
                {
                    var drawingImage = XamlReader.Load(xamlStream) as DrawingImage;
                    if (drawingImage != null)
                        return drawingImage;
                }
            }

            // Reached when the stream comes back null and also when the loaded XAML root is not a
            // DrawingImage.
            throw new Exception("Resource not found");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
