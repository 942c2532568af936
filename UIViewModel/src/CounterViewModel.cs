/*
 * Groups a titled, ordered list of CounterItem rows and refreshes their values in bulk from a list
 * of numbers matched to rows by index.
 */
using MvvmBase.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UIViewModel
{
    public class CounterViewModel : NotifyPropertyObject
    {
        private string _title;
        /// <summary>
        /// Starts empty, so CounterItems is not null unless a caller assigns null; replacing the
        /// whole collection raises a change for CounterItems, while adding or removing rows goes
        /// through the collection's own notifications.
        /// </summary>
        ObservableCollection<CounterItem> _counterItems =new ObservableCollection<CounterItem>();
        public CounterViewModel()
        {
        }

        public CounterViewModel(string title)
        {
            this._title = title;
       }
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public ObservableCollection<CounterItem> CounterItems
        {
            get { return _counterItems; }
            set
            {
                _counterItems = value;
                RaisePropertyChanged(() => CounterItems );
            }
        }

        public void UpdateValue(List<double> values)
        {
            // Counts must match exactly or the whole update is skipped without error: with 3 rows
            // and 2 values nothing changes.
            if (values.Count != CounterItems.Count) return;
            for (int i = 0; i < CounterItems.Count; i++)
            {
                CounterItems[i].Value = values[i];
            }
        }
    }
}
