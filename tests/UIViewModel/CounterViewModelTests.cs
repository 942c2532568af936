using System.Linq;
using Kinematics;
using UserControlLibrary.ViewModel;
using Utilities.EventArgs;
using Xunit;

namespace Tests
{
    // The counter panels as the program fills them: CFormManager gives them the active kinematics model's
    // axes (MachineManager.GetCounterAxis), and NCClient hands each location the machine raises to
    // UpdateCounter, which passes each panel's values to its CounterViewModel.
    public class CounterViewModelTests
    {
        private static KinematicsMachineAxes Location(KinematicsModel model, params double[] values)
        {
            var axes = new KinematicsMachineAxes();
            for (int i = 0; i < values.Length; i++)
                axes.AxesItems.Add(new AxesItem(model.KinematicsAxes[i], values[i]));
            return axes;
        }

        [Fact]
        public void PanelsTakeTheModelsAxesAndOnlyLocationsThatCarryThemAll()
        {
            var model = new KinematicsModel();
            model.setKinematicsAxes(new[]
            {
                new AxisDef(true, "X", AxisType.Liner, MachineAxesEnum.X, 1, eConnectType.PrimaryAxis),
                new AxisDef(true, "Y", AxisType.Liner, MachineAxesEnum.Y, 2, eConnectType.PrimaryAxis),
                new AxisDef(true, "Z", AxisType.Liner, MachineAxesEnum.Z, 3, eConnectType.PrimaryAxis),
                new AxisDef(true, "C", AxisType.rotary_table, MachineAxesEnum.C, 4, eConnectType.RotaryTable),
            }, MachineAxesEnum.C, new double[] { 0, 0, -1 });

            var counters = new PelvavelCounterViewModel();
            counters.InitCounter(model.KinematicsAxes);
            counters.InitCounter(model.KinematicsAxes);
            Assert.Equal(new[] { "X", "Y", "Z", "C" }, counters.Remain.CounterItems.Select(c => c.Name));
            // The table's counter is an angle.
            Assert.Equal(new[] { false, false, false, true }, counters.Machine.CounterItems.Select(c => c.IsAngle));

            counters.UpdateCounter(new KinematicsLocationArgs
            {
                Axes = Location(model, 100, 50, -20, 90),
                WKAxes = Location(model, 10, 5, -2, 90),
            });
            Assert.Equal(new[] { 100.0, 50, -20, 90 }, counters.Machine.CounterItems.Select(c => c.Value));
            Assert.Equal(new[] { 10.0, 5, -2, 90 }, counters.Position.CounterItems.Select(c => c.Value));
            Assert.All(counters.Buffer.CounterItems, c => Assert.Equal(0.0, c.Value));

            // A location that does not carry every axis is not spread over the wrong counters.
            counters.UpdateCounter(new KinematicsLocationArgs { Axes = Location(model, 7, 8) });
            Assert.Equal(new[] { 100.0, 50, -20, 90 }, counters.Machine.CounterItems.Select(c => c.Value));
        }
    }
}
