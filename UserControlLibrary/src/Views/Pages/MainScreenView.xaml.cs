using System.Windows.Controls;
using MvvmBase.Ioc;
using ReportControl;

namespace UserControlLibrary.Views.Pages
{
    /// <summary>
    /// The Pelvavel dashboard. Its report view is the one the dashboard's view model draws into,
    /// so it is registered here, where it is created; the view model's CleanUp removes it.
    /// </summary>
    public partial class MainScreenView : UserControl
    {
        public MainScreenView()
        {
            InitializeComponent();
            if (!SimpleIoc.Default.IsRegistered<NCGReportView>())
            {
                var view = reportView;
                SimpleIoc.Default.Register<NCGReportView>(() => view);
            }
        }
    }
}
