/*
 * Turns a measurement face and a direction into a localized axis label for a binding, such as the
 * X plus or Y minus resource string. Convert parses the bound value as a MeasurementFace and the
 * converter parameter as a DirectionType by their text, then ToContent picks the label from three
 * blocks, one per major axis. In each block a face and its M-prefixed twin share the same rows and
 * differ only in the sign of the third-axis label. A null input, a failed parse or an unmapped
 * pair gives an empty string.
 */
using System;
using System.Windows.Data;
using Utilities;

namespace UserControlLibrary.Converter
{
    public class DirectionTypeToContentConverter : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            if (value != null && parameter != null)
            {
                DirectionType direction;
                MeasurementFace thirdAxis;

                // Enum.TryParse takes a member name or a numeric string, so a parameter of
                // "ThirdAxis" or "2" both select ThirdAxis; an undefined number such as "99"
                // parses but matches no case and ends as an empty string.
                if (Enum.TryParse<DirectionType>(parameter.ToString(), out direction) && Enum.TryParse<MeasurementFace>(value.ToString(), out thirdAxis))
                {
                    return ToContent(direction, thirdAxis);
                }
            }

            // The UI gets an empty label rather than an exception when either input is missing or
            // unparsable.
            return string.Empty;
        }

        #endregion

        private string ToContent(DirectionType direction, MeasurementFace thirdAxis)
        {
            // Stays empty when the face is in none of the three pairs, or when the direction is
            // Other or Both, which no switch handles.
            String text = String.Empty;

            // Example: XMAJOR_ZMINOR with ThirdAxis gives X plus and MXMAJOR_ZMINOR gives X minus;
            // MajorAxis gives Y minus and MajorAxisMinus gives Y plus, so each axis label carries
            // the sign opposite to its direction name.
            if (thirdAxis == MeasurementFace.XMAJOR_ZMINOR || thirdAxis == MeasurementFace.MXMAJOR_ZMINOR)
            {
                switch (direction)
                {
                    case DirectionType.ThirdAxis:
                        text = (thirdAxis == MeasurementFace.XMAJOR_ZMINOR) ? GlobalResource.StringRes.PCD_X_PLUS : GlobalResource.StringRes.PCD_X_MINUS;
                        break;
                    case DirectionType.MajorAxis:
                        text = GlobalResource.StringRes.PCD_Y_MINUS;
                        break;
                    case DirectionType.MajorAxisMinus:
                        text = GlobalResource.StringRes.PCD_Y_PLUS;
                        break;
                    case DirectionType.MinorAxis:
                        text = GlobalResource.StringRes.PCD_Z_MINUS;
                        break;
                    case DirectionType.MinorAxisMinus:
                        text = GlobalResource.StringRes.PCD_Z_PLUS;
                        break;
                }
            }

            // The three blocks test disjoint face pairs, so at most one of them assigns text.
            if (thirdAxis == MeasurementFace.YMAJOR_XMINOR || thirdAxis == MeasurementFace.MYMAJOR_XMINOR)
            {
                switch (direction)
                {
                    case DirectionType.ThirdAxis:
                        text = (thirdAxis == MeasurementFace.YMAJOR_XMINOR) ? GlobalResource.StringRes.PCD_Y_PLUS : GlobalResource.StringRes.PCD_Y_MINUS;
                        break;
                    case DirectionType.MajorAxis:
                        text = GlobalResource.StringRes.PCD_X_MINUS;
                        break;
                    case DirectionType.MajorAxisMinus:
                        text = GlobalResource.StringRes.PCD_X_PLUS;
                        break;
                    case DirectionType.MinorAxis:
                        text = GlobalResource.StringRes.PCD_Z_MINUS;
                        break;
                    case DirectionType.MinorAxisMinus:
                        text = GlobalResource.StringRes.PCD_Z_PLUS;
                        break;
                }
            }


            // Same pattern for the Z-major faces: the third axis is Z with its sign set by the
            // mirrored face, major directions label X and minor ones label Y, each with the
            // inverted sign.
            if (thirdAxis == MeasurementFace.ZMAJOR_XMINOR || thirdAxis == MeasurementFace.MZMAJOR_XMINOR)
            {
                switch (direction)
                {
                    case DirectionType.ThirdAxis:
                        text = (thirdAxis == MeasurementFace.ZMAJOR_XMINOR) ? GlobalResource.StringRes.PCD_Z_PLUS : GlobalResource.StringRes.PCD_Z_MINUS;
                        break;
                    case DirectionType.MajorAxis:
                        text = GlobalResource.StringRes.PCD_X_MINUS;
                        break;
                    case DirectionType.MajorAxisMinus:
                        text = GlobalResource.StringRes.PCD_X_PLUS;
                        break;
                    case DirectionType.MinorAxis:
                        text = GlobalResource.StringRes.PCD_Y_MINUS;
                        break;
                    case DirectionType.MinorAxisMinus:
                        text = GlobalResource.StringRes.PCD_Y_PLUS;
                        break;
                }
            }

            return text;
        }


        #region IValueConverter Members

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
