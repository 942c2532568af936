/*
 * Undoes the system DPI scaling for its child, so the content is laid out in device pixels.
 */
using System.Windows.Controls;

namespace UserControlLibrary
{
    public class DpiDecorator : Decorator
    {
        public DpiDecorator()
        {
            // reverse scaling transforms here
            Loaded += (s, e) =>
            {
                var dpi = System.Windows.PresentationSource.FromVisual(this).CompositionTarget.TransformToDevice;
                // Takes the inverse of the device transform. At 150% scaling, M11 is 1.5, which
                // gives a scale of about 0.667. The transform is frozen because it never changes.
                var scaleTransform = new System.Windows.Media.ScaleTransform(1.0 / dpi.M11, 1.0 / dpi.M22);
                if (scaleTransform.CanFreeze)
                    scaleTransform.Freeze();

                LayoutTransform = scaleTransform;
            };
        }
    }
}
