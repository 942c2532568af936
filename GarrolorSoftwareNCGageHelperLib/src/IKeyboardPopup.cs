/*
 * Declares the settable properties a popup keyboard exposes: its open state, TextBox input target,
 * placement element and mode, startup KeyboardTypes layout, and button size and margin.
 */
using System.Windows;
using System.Windows.Controls;

namespace Garrolor.Software.NCGage.HelperLib
{
    public interface IKeyboardPopup
    {
        bool Topmost { get; set; }
        double ButtonSize { get; set; }
        double ButtonMargin { get; set; }
        bool SharePosition { get; set; }
        bool ResetOnCalculation { get; set; }
        bool IsOpen { get; set; }
        TextBox InputTarget { get; set; }
        UIElement PlacementTarget { get; set; }
        KeyboardPlacementModes KeyboardPlacement { get; set; }
        KeyboardTypes StartupKeyboardType { get; set; }

    }
}
