/*
 * Holds four axis counters that display the position, machine coordinates, buffer and remaining
 * distance of a kinematics location. InitCounter rebuilds one named item per axis in each counter.
 * UpdateCounter passes each axis set's values, unchanged and in their listed order, to the
 * matching counter's UpdateValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmBase.Base;
using Kinematics;
using Utilities.EventArgs;
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;
using UIViewModel;
namespace UserControlLibrary.ViewModel
{
    public class PelvavelCounterViewModel : NotifyPropertyObject
    {
        public PelvavelCounterViewModel()
        {
            // Each counter gets its title from the localized string resources.
            _position = new CounterViewModel(StringRes.PCD_MSG_POSITION);
            _machine = new CounterViewModel(StringRes.PCD_MACHINE_COORDS);
            _buffer = new CounterViewModel(StringRes.PCD_COORD_BUFFER);
            _remain = new CounterViewModel(StringRes.PCD_COORD_REMAIN);
        }

        private CounterViewModel _machine;
        public CounterViewModel Machine
        {
            get { return _machine; }
            set
            {
                _machine = value;
                this.RaisePropertyChanged(() => Machine);
            }
        }

        private CounterViewModel _position;

        public CounterViewModel Position
        {
            get { return _position; }
            set
            {
                _position = value;
                this.RaisePropertyChanged(() => Position);
            }
        }


        private CounterViewModel _buffer;

        public CounterViewModel Buffer
        {
            get { return _buffer; }
            set
            {
                _buffer = value;
                this.RaisePropertyChanged(() => Buffer);
            }
        }

        private CounterViewModel _remain;

        public CounterViewModel Remain
        {
            get { return _remain; }
            set
            {
                _remain = value;
                this.RaisePropertyChanged(() => Remain);
            }
        }

        /// <summary>
        /// Each axis set is skipped when it is null or empty, so that counter keeps its previous
        /// values. WKAxes feed Position and Axes feed Machine. Only these two value lists are
        /// logged, comma-joined, at INTERNAL_PROCESS level.
        /// </summary>
        public void UpdateCounter(KinematicsLocationArgs args)
        {
            if (args.WKAxes != null && args.WKAxes.AxesItems.Any())
            {
                List<double> values = args.WKAxes.AxesItems.Select(c => c.Value).ToList();
                Bugout.WriteFile(DebugLevels.INTERNAL_PROCESS, "UpdateCounter Position  " + string.Join<double>(",", values.ToList<double>()));
                Position.UpdateValue(values);
            }

            if (args.BufferAxes != null && args.BufferAxes.AxesItems.Any())
            {
                Buffer.UpdateValue(args.BufferAxes.AxesItems.Select(c => c.Value).ToList());
            }

            if (args.RemainAxes != null && args.RemainAxes.AxesItems.Any())
            {
                Remain.UpdateValue(args.RemainAxes.AxesItems.Select(c => c.Value).ToList());
            }

            if (args.Axes != null && args.Axes.AxesItems.Any())
            {
                List<double> values = args.Axes.AxesItems.Select(c => c.Value).ToList();
                Bugout.WriteFile(DebugLevels.INTERNAL_PROCESS, "UpdateCounter Machine  " + string.Join<double>(",", values.ToList<double>()));
                Machine.UpdateValue(values);
            }
        }

        /// <summary>
        /// Clears all four counters first, so repeated calls replace the items instead of appending
        /// to them. An empty list leaves the counters empty, and a null list throws at the foreach.
        /// An axis counts as an angle when it is RotaryAngular or RotaryLinear.
        /// </summary>
        public void InitCounter(List<AxisDef> counterList)
        {
            Position.CounterItems.Clear();
            Machine.CounterItems.Clear();
            Buffer.CounterItems.Clear();
            Remain.CounterItems.Clear();
            foreach (AxisDef value in counterList)
            {
                bool isAngle = value.KinematicsType == AxisType.RotaryAngular || value.KinematicsType == AxisType.RotaryLinear ? true : false;
                Position.CounterItems.Add(new CounterItem() { Name = value.DisplayedName, IsAngle = isAngle });
                Machine.CounterItems.Add(new CounterItem() { Name = value.DisplayedName, IsAngle = isAngle });
                Buffer.CounterItems.Add(new CounterItem() { Name = value.DisplayedName, IsAngle = isAngle });
                Remain.CounterItems.Add(new CounterItem() { Name = value.DisplayedName, IsAngle = isAngle });
            }
        }

    }
}
