using Garrolor.Software.NCGage.HelperLib;
using MvvmBase;
using UserControlLibrary.Model;

namespace UserControlLibrary
{
    /// <summary>
    /// Publishes a screen change requested from a WPF view; the form manager receives it under
    /// onNavigation and opens the screen.
    /// </summary>
    public class ScreenNavigateService
    {
        private static readonly ScreenNavigateService _instance = new ScreenNavigateService();

        public static ScreenNavigateService Instance
        {
            get { return _instance; }
        }

        public void Go(eNavigations screen)
        {
            Mediator.Instance.NotifyColleagues(StatusNotificationKeys.onNavigation, screen);
        }
    }
}
