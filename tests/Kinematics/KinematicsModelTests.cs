using System;
using Kinematics;
using Xunit;

namespace Tests
{
    // The machine-to-part conversions of the kinematics model, built from axis definitions as the
    // machine manager builds it: a point or vector turned by a known table or wrist angle lands
    // where the rotation about the axis says.
    public class KinematicsModelTests
    {
        private static AxisDef Rotary(MachineAxesEnum id, AxisType type, double[] pivot, RotaryDirection direction)
        {
            AxisDef axis = new AxisDef(true, id.ToString(), type, id, 4, eConnectType.RotaryTable);
            axis.PivotXYZ = pivot;
            axis.RotateDirection = direction;
            return axis;
        }

        private static KinematicsModel Model(MachineAxesEnum dominant, params AxisDef[] axes)
        {
            KinematicsModel model = new KinematicsModel();
            model.setKinematicsAxes(axes, dominant, new double[] { 0, 0, -1 });
            return model;
        }

        private static void AssertXYZ(double x, double y, double z, MachineAxes axes)
        {
            Assert.Equal(x, axes.X, 6);
            Assert.Equal(y, axes.Y, 6);
            Assert.Equal(z, axes.Z, 6);
        }

        [Fact]
        public void OneTableTurnsPointsAboutItsPivotAndVectorsAboutItsAxis()
        {
            // C table about Z through (100, 50, 0), turning right-handed for a positive angle.
            KinematicsModel model = Model(MachineAxesEnum.C,
                Rotary(MachineAxesEnum.C, AxisType.rotary_table, new double[] { 100, 50, 0 }, RotaryDirection.CounterClockwise));
            MachineAxes noOffset = new MachineAxes();

            // At C 90 the point at (110, 50) on the table sat at (100, 40) with the table at zero.
            MachineAxes cnc = new MachineAxes(110, 50, 5, 0, 0, 90, 0, 0, 0);
            MachineAxes zero = new MachineAxes();
            Assert.True(model.ConvertCNCToZero(cnc, noOffset, true, ref zero));
            AssertXYZ(100, 40, 5, zero);

            zero.C = 90;
            MachineAxes back = new MachineAxes();
            Assert.True(model.ConvertZeroToCNC(zero, noOffset, true, ref back));
            AssertXYZ(110, 50, 5, back);

            // A vector turns without the pivot.
            MachineAxes vector = new MachineAxes(1, 0, 0, 0, 0, 90, 0, 0, 0);
            Assert.True(model.ConvertCNCToZero(vector, noOffset, false, ref zero));
            AssertXYZ(0, -1, 0, zero);

            // Points are given relative to the work offset: (10, 0) from an offset at the pivot.
            MachineAxes offset = new MachineAxes(100, 50, 0, 0, 0, 0, 0, 0, 0);
            MachineAxes relative = new MachineAxes(10, 0, 5, 0, 0, 90, 0, 0, 0);
            Assert.True(model.ConvertCNCToZero(relative, offset, true, ref zero));
            AssertXYZ(0, -10, 5, zero);
        }

        [Fact]
        public void ClockwiseTableTurnsTheOtherWay()
        {
            KinematicsModel model = Model(MachineAxesEnum.C,
                Rotary(MachineAxesEnum.C, AxisType.rotary_table, new double[] { 100, 50, 0 }, RotaryDirection.ClockWise));
            MachineAxes zero = new MachineAxes();
            Assert.True(model.ConvertCNCToZero(new MachineAxes(110, 50, 5, 0, 0, 90, 0, 0, 0), new MachineAxes(), true, ref zero));
            AssertXYZ(100, 60, 5, zero);
        }

        [Fact]
        public void StackedTablesApplyTheDominantTableFirst()
        {
            // A (about X) carries C (about Z); both pivots at the origin.
            KinematicsModel model = Model(MachineAxesEnum.A,
                Rotary(MachineAxesEnum.A, AxisType.rotary_table, new double[3], RotaryDirection.CounterClockwise),
                Rotary(MachineAxesEnum.C, AxisType.rotary_table, new double[3], RotaryDirection.CounterClockwise));
            Assert.Equal(2, model.NumTables);

            // Undo A 90 about X: (10, 10, 0) -> (10, 0, -10); then C 90 about Z: -> (0, -10, -10).
            MachineAxes cnc = new MachineAxes(10, 10, 0, 90, 0, 90, 0, 0, 0);
            MachineAxes zero = new MachineAxes();
            Assert.True(model.ConvertCNCToZero(cnc, new MachineAxes(), true, ref zero));
            AssertXYZ(0, -10, -10, zero);

            zero.A = 90;
            zero.C = 90;
            MachineAxes back = new MachineAxes();
            Assert.True(model.ConvertZeroToCNC(zero, new MachineAxes(), true, ref back));
            AssertXYZ(10, 10, 0, back);
        }

        [Fact]
        public void WristTurnsByItsOwnAxisAngle()
        {
            // A B wrist about Y; its angle is read from the B axis.
            KinematicsModel model = Model(MachineAxesEnum.B,
                Rotary(MachineAxesEnum.B, AxisType.wrist, new double[3], RotaryDirection.CounterClockwise));
            Assert.Equal(1, model.NumWrists);

            // (0, 0, 1) turned 90 degrees about Y is (1, 0, 0).
            MachineAxes zero = new MachineAxes(0, 0, 1, 0, 90, 0, 0, 0, 0);
            MachineAxes cnc = new MachineAxes();
            Assert.True(model.ConvertZeroToCNC(zero, new MachineAxes(), false, ref cnc));
            AssertXYZ(1, 0, 0, cnc);

            cnc.B = 90;
            MachineAxes back = new MachineAxes();
            Assert.True(model.ConvertCNCToZero(cnc, new MachineAxes(), false, ref back));
            AssertXYZ(0, 0, 1, back);
        }

        [Fact]
        public void AxisHandedOutKeepsItsCalibration()
        {
            AxisDef wrist = Rotary(MachineAxesEnum.B, AxisType.wrist, new double[3], RotaryDirection.CounterClockwise);
            wrist.CalibratedTime = new DateTime(2024, 5, 6, 7, 8, 9);
            wrist.PivotType = ePivotType.WristZero;
            wrist.PivotOffset = new double[] { 1, 2, 3 };
            KinematicsModel model = Model(MachineAxesEnum.B, wrist);

            AxisDef copy;
            Assert.True(model.GetKinematicAxisby(MachineAxesEnum.B, out copy));
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), copy.CalibratedTime);
            Assert.Equal(ePivotType.WristZero, copy.PivotType);
            Assert.Equal(new double[] { 1, 2, 3 }, copy.PivotOffset);
        }
    }
}
