using Kinematics;

namespace Utilities
{
    /// <summary>
    /// A rotary axis (wrist or rotary table) with the angle it is to move to and the safe point
    /// the move starts from. AxisName and DisplayName read and write the axis definition.
    /// </summary>
    public class RotaryAxisData
    {
        public AxisDef AxisDef;
        public double TargetValue = 0.0;
        public double[] SafePosition = new double[3];

        public RotaryAxisData()
            : this(new AxisDef())
        {
        }

        public RotaryAxisData(AxisDef axisDef)
        {
            AxisDef = axisDef;
        }

        public MachineAxesEnum AxisName
        {
            get { return AxisDef.MaptoNCGAxisID; }
            set { AxisDef.MaptoNCGAxisID = value; }
        }

        public string DisplayName
        {
            get { return AxisDef.DisplayedName; }
            set { AxisDef.DisplayedName = value; }
        }

        /// <summary>
        /// Copies the axis definition, the target and the safe point into data, creating it when
        /// it is null; the copy shares only the axis's RotationIJK and PivotOffset arrays with this one.
        /// </summary>
        public void CopyTo(ref RotaryAxisData data)
        {
            if (data == null)
                data = new RotaryAxisData();
            AxisDef def = new AxisDef();
            AxisDef.CopyTo(ref def);
            data.AxisDef = def;
            data.TargetValue = TargetValue;
            data.SafePosition = SafePosition == null ? null : (double[])SafePosition.Clone();
        }
    }
}
