using System.Windows.Controls;

namespace UserControlLibrary.Views.Controls
{
    /// <summary>
    /// Table of the read-variable command's macro variables; its DataContext is the
    /// MacroVariableListViewModel the screen hands it.
    /// </summary>
    public partial class MacroVariableListView : UserControl
    {
        public MacroVariableListView()
        {
            InitializeComponent();
        }
    }
}
