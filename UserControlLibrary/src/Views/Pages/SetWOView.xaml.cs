using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace UserControlLibrary.Views.Pages
{
    /// <summary>
    /// The set-work-offset screen. Its DataContext is the SetWOViewModel the screen code hands it;
    /// the picked feature's teaching picture is a WinForms control, so it is put into the host here.
    /// </summary>
    public partial class SetWOView : UserControl
    {
        private SetWOViewModel _screen;
        private SetWOBaseViewModel _page;

        public SetWOView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_screen != null) _screen.PropertyChanged -= OnScreenPropertyChanged;
            _screen = DataContext as SetWOViewModel;
            if (_screen != null) _screen.PropertyChanged += OnScreenPropertyChanged;
            ShowPage();
        }

        private void OnScreenPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentViewModel") ShowPage();
        }

        private void ShowPage()
        {
            if (_page != null) _page.PropertyChanged -= OnPagePropertyChanged;
            _page = _screen?.CurrentViewModel;
            if (_page != null) _page.PropertyChanged += OnPagePropertyChanged;
            graphicHost.Child = _page?.DrawView;
        }

        private void OnPagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DrawView") graphicHost.Child = _page.DrawView;
        }
    }
}
