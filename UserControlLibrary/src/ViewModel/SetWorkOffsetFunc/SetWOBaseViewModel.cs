using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using GraphicHelpControl;
using Kinematics;
using MvvmBase.Base;

namespace UserControlLibrary
{
    /// <summary>
    /// Base of the set-work-offset feature pages: the work offset to update, the teaching picture
    /// of the feature and the learning state. The page code behind it fills the values and reads
    /// the operator's inputs back.
    /// </summary>
    public class SetWOBaseViewModel : NotifyPropertyObject
    {
        public SetWOBaseViewModel()
        {
            // A different rotary axis picked in the view re-targets the page's command.
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "SelectedAxisInfo" && RotaryAxisSelectionChanged != null)
                    RotaryAxisSelectionChanged.Execute(null);
            };
        }

        /// <summary> Called when the operator picks another work offset. </summary>
        public Action AfterSelectWO;

        public ICommand RotaryAxisSelectionChanged { get; set; }

        private ObservableCollection<string> _workOffsetList = new ObservableCollection<string>();
        public ObservableCollection<string> WorkOffsetList
        {
            get { return _workOffsetList; }
            set
            {
                _workOffsetList = value;
                RaisePropertyChanged(() => WorkOffsetList);
            }
        }

        private string _selectedWO;
        public string SelectedWO
        {
            get { return _selectedWO; }
            set
            {
                _selectedWO = value;
                RaisePropertyChanged(() => SelectedWO);
                AfterSelectWO?.Invoke();
            }
        }

        private bool _hasReadPoint;
        public bool HasReadPoint
        {
            get { return _hasReadPoint; }
            set
            {
                _hasReadPoint = value;
                RaisePropertyChanged(() => HasReadPoint);
            }
        }

        private bool _isLearning;
        public bool IsLearning
        {
            get { return _isLearning; }
            set
            {
                _isLearning = value;
                RaisePropertyChanged(() => IsLearning);
            }
        }

        /// <summary>
        /// The teaching picture, a WinForms control that the page view hosts.
        /// </summary>
        private DrawViewMeasure _drawView;
        public DrawViewMeasure DrawView
        {
            get { return _drawView; }
            set
            {
                _drawView = value;
                RaisePropertyChanged(() => DrawView);
            }
        }

        public void InitWorkOffsetList(List<string> workOffsets)
        {
            WorkOffsetList = new ObservableCollection<string>(workOffsets);
        }

        public void InitDrawView(GraphicOptions options)
        {
            if (DrawView == null)
                DrawView = new DrawViewMeasure { VSync = false, TabStop = false };
            DrawView.InitDrawView(options);
        }

        /// <summary>
        /// Moves the picture one step on or redraws it; it does not move past the last learn point.
        /// </summary>
        public void DrawHelp(int totalLearnPoints, bool drawNextStep)
        {
            if (DrawView == null)
                return;
            if (drawNextStep && DrawView.DrawStep + 1 > totalLearnPoints)
                return;
            DrawView.DrawHelp(drawNextStep);
        }

        public void SetDrawViewParameter(MachineAxesEnum axis)
        {
            DrawView?.ChangeSetAngleWorkOffsetType(axis);
        }

        /// <summary>
        /// Every input the page needs must be a number; the first one that is not is reported.
        /// </summary>
        public ValidateResult ValidateInputs()
        {
            var messages = GetInvalidInputs().ToList();
            return new ValidateResult { Success = messages.Count == 0, Messages = messages };
        }

        protected virtual IEnumerable<string> GetInvalidInputs()
        {
            yield break;
        }

        protected static bool IsNumber(string text)
        {
            double value;
            return double.TryParse(text, out value);
        }

        public virtual void Destroy()
        {
            AfterSelectWO = null;
            RotaryAxisSelectionChanged = null;
            if (DrawView != null)
            {
                DrawView.Dispose();
                DrawView = null;
            }
        }
    }

    public class ValidateResult
    {
        public bool Success { get; set; }

        public List<string> Messages { get; set; }

        public string FirstMessage
        {
            get { return Messages == null ? string.Empty : Messages.FirstOrDefault() ?? string.Empty; }
        }
    }
}
