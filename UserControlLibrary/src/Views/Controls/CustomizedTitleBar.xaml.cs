using System.Windows.Controls;
using MvvmBase.Ioc;
using UserControlLibrary.ViewModel.Controls;

namespace UserControlLibrary.Views.Controls
{
    /// <summary>
    /// The title bar hosted by every screen; it shows the one title bar state that the form
    /// manager registers.
    /// </summary>
    public partial class CustomizedTitleBar : UserControl
    {
        public CustomizedTitleBar()
        {
            InitializeComponent();
            if (SimpleIoc.Default.IsRegistered<CustomizedTitleBarViewModel>())
                DataContext = SimpleIoc.Default.GetInstance<CustomizedTitleBarViewModel>();
        }
    }
}
