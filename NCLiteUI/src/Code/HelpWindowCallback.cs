using System.Collections.Generic;
using System.Windows.Forms;

namespace NCLiteUI
{
    /// <summary>
    /// Ties the throwaway owner form of an opened help window to the screen that opened it: the
    /// screen keeps one help owner (the previous one is closed with its help window), and when the
    /// help owner goes away the screen gets the focus back.
    /// </summary>
    public static class HelpWindowCallback
    {
        private static readonly Dictionary<baseCode, Form> s_owners = new Dictionary<baseCode, Form>();

        public static void RegisterParentForms(Form helpOwner, baseCode screen)
        {
            if (helpOwner == null || screen == null)
                return;
            Form previous;
            if (s_owners.TryGetValue(screen, out previous) && previous != helpOwner && !previous.IsDisposed)
                previous.Dispose();
            s_owners[screen] = helpOwner;
            helpOwner.Disposed += (sender, e) =>
            {
                Form current;
                if (s_owners.TryGetValue(screen, out current) && current == helpOwner)
                    s_owners.Remove(screen);
                screen.SetDefaultFormFocus();
            };
        }
    }
}
