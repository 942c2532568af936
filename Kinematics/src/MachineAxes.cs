using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Kinematics
{
    /// <summary>
    /// One value per machine axis, indexed as MachineAxesEnum: X, Y, Z (0-2), U, V, W (3-5),
    /// A, B, C (6-8).
    /// </summary>
    public class MachineAxes
    {
        public double X;
        public double Y;
        public double Z;
        public double U;
        public double V;
        public double W;
        public double A;
        public double B;
        public double C;

        public MachineAxes()
        {
        }

        public MachineAxes(double x, double y, double z, double a, double b, double c, double u, double v, double w)
        {
            X = x; Y = y; Z = z;
            A = a; B = b; C = c;
            U = u; V = v; W = w;
        }

        public MachineAxes(double[] values)
        {
            for (int i = 0; i < values.Length && i <= (int)MachineAxesEnum.C; i++)
            {
                SetAxis(i, values[i]);
            }
        }

        [XmlIgnore]
        public double[] XYZ
        {
            get { return new double[] { X, Y, Z }; }
            set { X = value[0]; Y = value[1]; Z = value[2]; }
        }

        [XmlIgnore]
        public double[] ABC
        {
            get { return new double[] { A, B, C }; }
            set { A = value[0]; B = value[1]; C = value[2]; }
        }

        [XmlIgnore]
        public double[] UVW
        {
            get { return new double[] { U, V, W }; }
            set { U = value[0]; V = value[1]; W = value[2]; }
        }

        /// <summary>
        /// False, with value unchanged, for an index outside X to C.
        /// </summary>
        public bool GetAxis(int index, ref double value)
        {
            switch ((MachineAxesEnum)index)
            {
                case MachineAxesEnum.X: value = X; return true;
                case MachineAxesEnum.Y: value = Y; return true;
                case MachineAxesEnum.Z: value = Z; return true;
                case MachineAxesEnum.U: value = U; return true;
                case MachineAxesEnum.V: value = V; return true;
                case MachineAxesEnum.W: value = W; return true;
                case MachineAxesEnum.A: value = A; return true;
                case MachineAxesEnum.B: value = B; return true;
                case MachineAxesEnum.C: value = C; return true;
            }
            return false;
        }

        public bool GetAxis(MachineAxesEnum axis, ref double value)
        {
            return GetAxis((int)axis, ref value);
        }

        /// <summary>
        /// False, with nothing set, for an index outside X to C.
        /// </summary>
        public bool SetAxis(int index, double value)
        {
            switch ((MachineAxesEnum)index)
            {
                case MachineAxesEnum.X: X = value; return true;
                case MachineAxesEnum.Y: Y = value; return true;
                case MachineAxesEnum.Z: Z = value; return true;
                case MachineAxesEnum.U: U = value; return true;
                case MachineAxesEnum.V: V = value; return true;
                case MachineAxesEnum.W: W = value; return true;
                case MachineAxesEnum.A: A = value; return true;
                case MachineAxesEnum.B: B = value; return true;
                case MachineAxesEnum.C: C = value; return true;
            }
            return false;
        }

        public bool SetAxis(MachineAxesEnum axis, double value)
        {
            return SetAxis((int)axis, value);
        }

        /// <summary>
        /// Fills values (made 9 long when shorter) in MachineAxesEnum order.
        /// </summary>
        public void GetAxes(ref double[] values)
        {
            if (values == null || values.Length < 9)
            {
                values = new double[9];
            }
            for (int i = 0; i < 9; i++)
            {
                GetAxis(i, ref values[i]);
            }
        }

        public void CopyTo(ref MachineAxes target)
        {
            if (target == null)
            {
                target = new MachineAxes();
            }
            target.X = X; target.Y = Y; target.Z = Z;
            target.U = U; target.V = V; target.W = W;
            target.A = A; target.B = B; target.C = C;
        }

        /// <summary>
        /// Each axis's value keyed by its axis, X to C.
        /// </summary>
        public Dictionary<MachineAxesEnum, double> GetAxesDirectory()
        {
            Dictionary<MachineAxesEnum, double> axes = new Dictionary<MachineAxesEnum, double>();
            for (int i = 0; i <= (int)MachineAxesEnum.C; i++)
            {
                double value = 0;
                GetAxis(i, ref value);
                axes.Add((MachineAxesEnum)i, value);
            }
            return axes;
        }

        public static MachineAxes operator +(MachineAxes lhs, MachineAxes rhs)
        {
            return new MachineAxes(lhs.X + rhs.X, lhs.Y + rhs.Y, lhs.Z + rhs.Z, lhs.A + rhs.A, lhs.B + rhs.B, lhs.C + rhs.C,
                lhs.U + rhs.U, lhs.V + rhs.V, lhs.W + rhs.W);
        }

        public static MachineAxes operator -(MachineAxes lhs, MachineAxes rhs)
        {
            return new MachineAxes(lhs.X - rhs.X, lhs.Y - rhs.Y, lhs.Z - rhs.Z, lhs.A - rhs.A, lhs.B - rhs.B, lhs.C - rhs.C,
                lhs.U - rhs.U, lhs.V - rhs.V, lhs.W - rhs.W);
        }

        public void ZeroAll()
        {
            X = Y = Z = U = V = W = A = B = C = 0;
        }

        public string XYZDisplayString
        {
            get { return string.Format("X={0:F4} Y={1:F4} Z={2:F4}", X, Y, Z); }
        }

        public string AxesXYZString
        {
            get { return string.Format("{0},{1},{2}", X, Y, Z); }
        }

        public string AxesString
        {
            get { return string.Format("X={0:F4} Y={1:F4} Z={2:F4} A={3:F4} B={4:F4} C={5:F4} U={6:F4} V={7:F4} W={8:F4}", X, Y, Z, A, B, C, U, V, W); }
        }

        public override string ToString()
        {
            return AxesString;
        }
    }

    /// <summary>
    /// The position of the axes of a kinematics model, one AxesItem per axis.
    /// </summary>
    public class KinematicsMachineAxes : ICloneable
    {
        public List<AxesItem> AxesItems { get; set; }

        public KinematicsMachineAxes()
        {
            AxesItems = new List<AxesItem>();
        }

        /// <summary>
        /// Takes the value of each item whose axis equals one of the other's.
        /// </summary>
        public void SetValue(KinematicsMachineAxes other)
        {
            foreach (AxesItem item in AxesItems)
            {
                foreach (AxesItem src in other.AxesItems)
                {
                    if (item.Axis.Equals(src.Axis))
                    {
                        item.Value = src.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Takes each item's value from the machine axis its axis maps to.
        /// </summary>
        public void SetValue(MachineAxes axes)
        {
            foreach (AxesItem item in AxesItems)
            {
                double value = item.Value;
                if (axes.GetAxis(item.Axis.MaptoNCGAxisID, ref value))
                {
                    item.Value = value;
                }
            }
        }

        /// <summary>
        /// The value of the item whose axis equals axis; 0 when there is none.
        /// </summary>
        public double GetValue(AxisDef axis)
        {
            foreach (AxesItem item in AxesItems)
            {
                if (item.Axis.Equals(axis))
                {
                    return item.Value;
                }
            }
            return 0;
        }

        public MachineAxes ToMachineAxes()
        {
            MachineAxes axes = new MachineAxes();
            foreach (AxesItem item in AxesItems)
            {
                axes.SetAxis(item.Axis.MaptoNCGAxisID, item.Value);
            }
            return axes;
        }

        public object Clone()
        {
            KinematicsMachineAxes cloned = new KinematicsMachineAxes();
            foreach (AxesItem item in AxesItems)
            {
                cloned.AxesItems.Add((AxesItem)item.Clone());
            }
            return cloned;
        }
    }
}
