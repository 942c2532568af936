using System.IO;
using System.Linq;
using System.Windows.Controls;
using Garrolor.Software.NCGage.WPFControls;
using HelperLib.Constant;

namespace UserControlLibrary.Views.Pages
{
    /// <summary>
    /// The statistics screen's page: the programs beside the one loaded, and the statistics report
    /// of the program picked.
    /// </summary>
    public partial class ShowStatistics : UserControl
    {
        public ShowStatistics()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the programs of the program's folder and shows the program's statistics.
        /// </summary>
        public void LoadDefaultProgram(System.Windows.Forms.IWin32Window owner, string fullPath)
        {
            var routines = ProgramFileInfo.GetNCFileInfos(Path.GetDirectoryName(fullPath))
                .Select(p => new RoutineViewModel(p)).ToList();
            routineList.ItemsSource = routines;
            routineList.SelectedItem = routines.FirstOrDefault(r => string.Equals(r.RoutineFilePath, fullPath, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The operator picks another program file.
        /// </summary>
        public void LoadProgram(System.Windows.Forms.IWin32Window owner)
        {
            var current = (routineList.SelectedItem as RoutineViewModel)?.RoutineFilePath;
            using (var dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.Filter = string.Format("NC Gage Program(*.{0})|*.{0}", ConstantDef.PCD_FILE_EXTENSION);
                if (current != null)
                    dialog.InitialDirectory = Path.GetDirectoryName(current);
                if (dialog.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                    LoadDefaultProgram(owner, dialog.FileName);
            }
        }

        private void OnRoutineSelected(object sender, SelectionChangedEventArgs e)
        {
            var routine = routineList.SelectedItem as RoutineViewModel;
            routine?.Load();
            reportControl.ReportSource = routine?.Routine;
        }
    }
}
