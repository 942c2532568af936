/*
 * Extends the WPF Button with dependency properties for a button kind, an icon, a corner radius
 * and separate foreground, border and background brushes for the hover and pressed states. Nothing
 * in the class reads these values. They only hold state for whatever style or template binds to
 * them. The static constructor changes DefaultStyleKey, so WPF looks up a default style keyed by
 * ButtonExtend rather than the ordinary Button style.
 */
using System.Windows;
using System.Windows.Media;

namespace UserControlLibrary
{

    public class ButtonExtend : System.Windows.Controls.Button
    {
        public ButtonType ButtonType
        {
            get { return (ButtonType)GetValue(ButtonTypeProperty); }
            set { SetValue(ButtonTypeProperty, value); }
        }
        /// <summary>
        /// Registered with ButtonType.Normal as its default, so an unset button reads as Normal
        /// rather than the enum's zero value.
        /// </summary>
        public static readonly DependencyProperty ButtonTypeProperty =
            DependencyProperty.Register("ButtonType",
            typeof(ButtonType),
            typeof(ButtonExtend), new PropertyMetadata(ButtonType.Normal));

        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
        /// <summary>
        /// Defaults to null, so a template that binds to Icon must handle having no image.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(ImageSource), typeof(ButtonExtend), new PropertyMetadata(null));

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        /// <summary>
        /// Defaults to a radius of zero on all four corners, which gives square corners until a
        /// value is set.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius",
            typeof(CornerRadius),
            typeof(ButtonExtend),
            new PropertyMetadata(new CornerRadius(0)));

        public Brush MouseOverForeground
        {
            get { return (Brush)GetValue(MouseOverForegroundProperty); }
            set { SetValue(MouseOverForegroundProperty, value); }
        }
        /// <summary>
        /// Registered without metadata, so its default is null. The same holds for the other four
        /// state brushes below.
        /// </summary>
        public static readonly DependencyProperty MouseOverForegroundProperty =
            DependencyProperty.Register("MouseOverForeground",
            typeof(Brush),
            typeof(ButtonExtend));

        public Brush MousePressedForeground
        {
            get { return (Brush)GetValue(MousePressedForegroundProperty); }
            set { SetValue(MousePressedForegroundProperty, value); }
        }
        public static readonly DependencyProperty MousePressedForegroundProperty =
            DependencyProperty.Register("MousePressedForeground",
            typeof(Brush),
            typeof(ButtonExtend));

        public Brush MouseOverBorderbrush
        {
            get { return (Brush)GetValue(MouseOverBorderbrushProperty); }
            set { SetValue(MouseOverBorderbrushProperty, value); }
        }
        public static readonly DependencyProperty MouseOverBorderbrushProperty =
            DependencyProperty.Register("MouseOverBorderbrush",
            typeof(Brush),
            typeof(ButtonExtend));

        public Brush MouseOverBackground
        {
            get { return (Brush)GetValue(MouseOverBackgroundProperty); }
            set { SetValue(MouseOverBackgroundProperty, value); }
        }
        public static readonly DependencyProperty MouseOverBackgroundProperty =
            DependencyProperty.Register("MouseOverBackground",
            typeof(Brush),
            typeof(ButtonExtend));

        public Brush MousePressedBackground
        {
            get { return (Brush)GetValue(MousePressedBackgroundProperty); }
            set { SetValue(MousePressedBackgroundProperty, value); }
        }
        public static readonly DependencyProperty MousePressedBackgroundProperty =
            DependencyProperty.Register("MousePressedBackground",
            typeof(Brush),
            typeof(ButtonExtend));

        /// <summary>
        /// Without this override, the control would render with the inherited Button style and
        /// ignore a style written for ButtonExtend.
        /// </summary>
        static ButtonExtend()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonExtend), new FrameworkPropertyMetadata(typeof(ButtonExtend)));
        }
    }

}
