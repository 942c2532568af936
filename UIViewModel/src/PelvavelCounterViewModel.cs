/*
 * Holds four CounterViewModel panels, titled from StringRes, for position, machine coordinates,
 * buffer and remaining values, and builds their rows together from one list of names. After
 * InitCounter, every panel has the same row count and order, which UpdateValue needs because it
 * matches values by index.
 */
using GlobalResource;
using MvvmBase.Base;
using System.Collections.Generic;

namespace UIViewModel
{
    public class PelvavelCounterViewModel : NotifyPropertyObject
    {
        private CounterViewModel _machine;
        private CounterViewModel _position;
        private CounterViewModel _buffer;
        private CounterViewModel _remain;
        /// <summary>
        /// The panels exist from construction, so the four properties are non-null before
        /// InitCounter runs, but they start with no rows.
        /// </summary>
        public PelvavelCounterViewModel()
        {
            _position = new CounterViewModel(StringRes.PCD_MSG_POSITION);
            _machine = new CounterViewModel(StringRes.PCD_MACHINE_COORDS);
            _buffer = new CounterViewModel(StringRes.PCD_COORD_BUFFER);
            _remain = new CounterViewModel(StringRes.PCD_COORD_REMAIN);
        }

        /// <summary>
        /// Clears all four panels and then adds a CounterItem for each name to each panel.
        /// ["X","Y"] gives two rows per panel, eight items in all; an empty list leaves every panel
        /// empty, and duplicate names give duplicate rows.
        /// </summary>
        public void InitCounter(List<string> counterList) 
        {
            Position.CounterItems.Clear();
            Machine.CounterItems.Clear();
            Buffer.CounterItems.Clear();
            Remain.CounterItems.Clear();

            foreach (var name in counterList)
            {
                // Each panel gets its own instance, so a value set on a Position row does not show
                // up in Machine.
                Position.CounterItems.Add(new CounterItem() { Name = name });
                Machine.CounterItems.Add(new CounterItem() { Name = name });
                Buffer.CounterItems.Add(new CounterItem() { Name = name });
                Remain.CounterItems.Add(new CounterItem() { Name = name });

            }
        }

        public CounterViewModel Machine
        {
            get
            {
                return _machine;
            }
            set
            {
                _machine = value;
                RaisePropertyChanged(() => Machine);
            }
        }

        public CounterViewModel Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
                RaisePropertyChanged(() => Position);
            }
        }
        public CounterViewModel Buffer
        {
            get
            {
                return _buffer;
            }
            set
            {
                _buffer = value;
                RaisePropertyChanged(() => Buffer);
            }
        }
        public CounterViewModel Remain
        {
            get
            {
                return _remain;
            }
            set
            {
                _remain = value;
                RaisePropertyChanged(() => Remain);
            }
        }

    }
}
