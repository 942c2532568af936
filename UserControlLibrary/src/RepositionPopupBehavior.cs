/*
 * Keeps a WPF Popup placed beside its target when the window containing that target moves or is
 * resized. The behavior hooks the window's LocationChanged and SizeChanged events. Each handler
 * shifts the popup's HorizontalOffset by one and back, which makes the popup recompute its
 * placement.
 */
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

            // Handlers are attached now if the placement target already sits in a window,
            // otherwise once the popup has loaded.
            // Detaching looks the window up again.
            AssociatedObject.Loaded += AssociatedObject_Loaded;
            AssociatedObject_Loaded(AssociatedObject, null);
        }

        void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            var window = Window.GetWindow(AssociatedObject.PlacementTarget);

            if (window == null)
                return;

            // Unsubscribing first means a second Loaded, or the direct call from OnAttached
            // followed by Loaded, leaves just one handler of each kind.
            window.LocationChanged -= OnLocationChanged;
            window.SizeChanged -= OnSizeChanged;
            window.LocationChanged += OnLocationChanged;
            window.SizeChanged += OnSizeChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.Loaded -= AssociatedObject_Loaded;

            // The window is looked up from the current PlacementTarget. If that target is no
            // longer in a window, nothing is unsubscribed.
            var window = Window.GetWindow(AssociatedObject.PlacementTarget);

            if (window == null)
                return;

            window.LocationChanged -= OnLocationChanged;
            window.SizeChanged -= OnSizeChanged;
        }

        private void OnLocationChanged(object sender, EventArgs e)
        {
            // Hack to recalculate the popup's position when the main window is moved.
            var offset = AssociatedObject.HorizontalOffset;
            AssociatedObject.HorizontalOffset = offset + 1;
            AssociatedObject.HorizontalOffset = offset;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Uses the same one-pixel nudge as OnLocationChanged to force the popup to be placed
            // again after the window resizes.
            var offset = AssociatedObject.HorizontalOffset;
            AssociatedObject.HorizontalOffset = offset + 1;
            AssociatedObject.HorizontalOffset = offset;
        }
    }
}
