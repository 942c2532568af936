using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;

namespace UserControlLibrary
{
    public class RepositionPopupBehavior : Behavior<Popup>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            // Handlers are attached only if the placement target already sits in a window.
            // Detaching looks the window up again.
            var window = Window.GetWindow(AssociatedObject.PlacementTarget);

            if (window == null)
                return;

            window.LocationChanged += OnLocationChanged;
            window.SizeChanged += OnSizeChanged;

            AssociatedObject.Loaded += AssociatedObject_Loaded;
        }

        void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            var window = Window.GetWindow(AssociatedObject.PlacementTarget);

            if (window == null)
                return;

            window.LocationChanged -= OnLocationChanged;
            window.SizeChanged -= OnSizeChanged;

            AssociatedObject.Loaded -= AssociatedObject_Loaded;
        }

        /// <summary>
        /// A Popup keeps its placement when the window moves. Changing HorizontalOffset and then
        /// restoring it forces a new placement; assigning the same value alone would not.
        /// </summary>
        private void OnLocationChanged(object sender, EventArgs e)
        {
            // Hack to recalculate the popup's position when the main window is moved.
            var offset = AssociatedObject.HorizontalOffset;
            AssociatedObject.HorizontalOffset = offset + 1;
            AssociatedObject.HorizontalOffset = offset;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var offset = AssociatedObject.HorizontalOffset;
            AssociatedObject.HorizontalOffset = offset + 1;
            AssociatedObject.HorizontalOffset = offset;
        }
    }
}
