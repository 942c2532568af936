/*
 * Holds the configuration of one machine axis: its enable flag, kinematic type, mapped NCG axis
 * ID, addresses, travel limits, pivot point, rotation vector and wrist or table settings. A helper
 * maps a spindle type to the connect parts that spindle can drive. IsMatchCurrentSpindle combines
 * the two: it first accepts enabled primary-axis parts for NA or Sub spindles, then asks
 * KinematicsHelper for the parts allowed for the spindle and checks GroupedPart against them.
 * CopyTo fills an existing AxisDef in place, and AxesItem.Clone uses it.
 */
using System;
using System.ComponentModel;

namespace Kinematics
{
    public class AxisDef
    {
        public bool AxisEnabled { get; set; }
        public string DisplayedName { get; set; }
        public AxisType KinematicsType { get; set; }
        public MachineAxesEnum MaptoNCGAxisID { get; set; }
        public string MacroAxis { get; set; }
        public int AddressOffset { get; set; }

        /// <summary>
        /// A negative value means no control index is set, and GetAxisIndex then falls back to
        /// AddressOffset.
        /// </summary>
        [DefaultValue(-1)]
        public int ControlAxisIndex { get; set; } = -1;
        public double PlusLimit { get; set; }
        public double NegtiveLimit { get; set; }
        public string MacroLock { get; set; }
        public string MacroUnlock { get; set; }

        public eConnectType GroupedPart { get; set; }
        public double[] RotationIJK { get; set; }
       
        /// <summary>
        /// Backing array for PivotXYZ; it is created once and never replaced, so any held reference
        /// to PivotXYZ keeps seeing later updates.
        /// </summary>
        private double[] pxyz = new double[3];
        public double [] PivotXYZ
        {
            get
            {
                return this.pxyz;
            }
            set
            {
                // Copies into the existing three-element array instead of storing the given one: a
                // null value throws, a longer array throws, and a shorter one overwrites only its
                // leading elements.
                value.CopyTo(this.pxyz, 0);
            }
        }


        public string Dummy1 { get; set; }
        public RotaryDirection RotateDirection { get; set; }
        public ePivotType PivotType { get; set; }
        public double[] PivotOffset { get; set; }
        public PrimaryDirectionType WristZeroAxisDirection { get; set; }
        public DateTime CalibratedTime { get; set; }

        public eTableType RotaryTableType { get; set; }
        public eTablePosition TablePosition { get; set; }

        public bool DIAx { get; set; }
        
        // return number in 3D vector
        public double[] WristZeroOrientation
        {
            // Builds a unit vector along WristZeroAxisDirection, e.g. YMinus gives {0, -1, 0}; any
            // direction not listed leaves all three components zero.
            get
            {
                double[] ret= new double[3];
                switch (this.WristZeroAxisDirection)
                {
                   case PrimaryDirectionType.XPlus:
                        ret[0] = 1;
                        break;
                   case PrimaryDirectionType.YPlus:
                        ret[1] = 1;
                        break;
                   case PrimaryDirectionType.ZPlus:
                        ret[2] = 1;
                        break;
                   case PrimaryDirectionType.XMinus:
                        ret[0] = -1;
                        break;
                   case PrimaryDirectionType.YMinus:
                        ret[1] = -1;
                        break;
                   case PrimaryDirectionType.ZMinus:
                        ret[2] = -1;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// Sets the lock macros to empty strings and the calibration time to a fixed early date;
        /// PivotOffset stays null.
        /// </summary>
        public AxisDef()
        {
            this.CalibratedTime = new DateTime(1900, 1, 1, 0, 0, 0);
            this.MacroLock = string.Empty;
            this.MacroUnlock = string.Empty;
            this.PivotXYZ = new double[3];
            this.RotationIJK = new double[3];
            this.DIAx = false;
        }

        public AxisDef(bool bEnabled, AxisType type, MachineAxesEnum id, int offset)
        {
            this.DIAx = false;
        }

        /// <summary>
        /// MacroAxis takes the enum name of id, and RotationIJK defaults to the matching unit
        /// vector: A gives {1,0,0}, B gives {0,1,0}, C gives {0,0,1}, and any other id keeps
        /// {0,0,0}.
        /// </summary>
        public AxisDef(bool bEnabled, string dispName, AxisType type, MachineAxesEnum id, int offset, eConnectType eparttype, bool dia = false)
        {
            this.AxisEnabled = bEnabled;
            this.DisplayedName = dispName;
            this.KinematicsType = type;
            this.MaptoNCGAxisID = id;
            this.MacroAxis = id.ToString();
            this.AddressOffset = offset;
            this.GroupedPart = eparttype;
            this.MacroLock = string.Empty;
            this.MacroUnlock = string.Empty;
            this.PivotXYZ = new double[3];
            this.RotationIJK = new double[3];
            this.CalibratedTime = new DateTime(1900, 1, 1, 0, 0, 0);
            this.DIAx = dia;
            if (MachineAxesEnum.A == id)
            {
                this.RotationIJK = new double[] { 1, 0, 0 };
            }
            else if (MachineAxesEnum.B == id)
            {
                this.RotationIJK = new double[] { 0, 1, 0 };
            }
            else if (MachineAxesEnum.C == id)
            {
                this.RotationIJK = new double[] { 0, 0, 1 };
            }
        }

        /// <summary>
        /// Writes into the given instance rather than creating one, so newKAxis must not be null;
        /// Dummy1 is never copied, and the wrist and table settings are copied only for the
        /// matching axis type.
        /// </summary>
        public void CopyTo(ref AxisDef newKAxis)
        {

            newKAxis.AxisEnabled = this.AxisEnabled;
            newKAxis.MaptoNCGAxisID = this.MaptoNCGAxisID;
            newKAxis.MacroAxis = this.MacroAxis;
            newKAxis.KinematicsType = this.KinematicsType;
            // PivotXYZ is copied element-wise by its setter, while RotationIJK and PivotOffset are
            // shared by reference.
            newKAxis.PivotXYZ = this.PivotXYZ;
            newKAxis.RotationIJK = this.RotationIJK;
            newKAxis.PlusLimit = this.PlusLimit;
            newKAxis.NegtiveLimit = this.NegtiveLimit;
            newKAxis.RotateDirection = this.RotateDirection;
            newKAxis.AddressOffset = this.AddressOffset;
            
            newKAxis.DisplayedName = this.DisplayedName;
            newKAxis.GroupedPart = this.GroupedPart;
            newKAxis.MacroLock = this.MacroLock;
            newKAxis.MacroUnlock = this.MacroUnlock;
            newKAxis.DIAx = this.DIAx;
            newKAxis.ControlAxisIndex = this.ControlAxisIndex;
            newKAxis.CalibratedTime = this.CalibratedTime;
            newKAxis.PivotType = this.PivotType;
            newKAxis.PivotOffset = this.PivotOffset;


            // For other types the target keeps its own WristZeroAxisDirection, RotaryTableType and
            // TablePosition; TablePosition is copied only for stacked rotary tables.
            if (newKAxis.KinematicsType == AxisType.wrist)
            {
                newKAxis.WristZeroAxisDirection = this.WristZeroAxisDirection;
            }
            if (newKAxis.KinematicsType == AxisType.rotary_table)
            {
                newKAxis.RotaryTableType = this.RotaryTableType;
                if (newKAxis.RotaryTableType == eTableType.StackedTable)
                {
                    newKAxis.TablePosition = this.TablePosition;
                }
            }

        }

        /// <summary>
        /// A disabled axis never matches. Example: a Main spindle with an enabled Table axis
        /// matches through the helper list, while an NA spindle matches only PrimaryAxis parts
        /// because the helper returns false for NA.
        /// </summary>
        public bool IsMatchCurrentSpindle(eSpindleType spType)
        {
            if (spType == eSpindleType.NA ||spType == eSpindleType.Sub)
            {
                if (this.AxisEnabled && this.GroupedPart == eConnectType.PrimaryAxis)
                {
                    return true;
                }
            }



            System.Collections.Generic.List<eConnectType> supptTypeList;
            if (KinematicsHelper.ConvertSpindletoConnectPart(spType, out supptTypeList) &&
                this.AxisEnabled && KinematicsHelper.IsSupportedGroupPart(supptTypeList, this.GroupedPart))
            {
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Compares only the enable flag, kinematic type, mapped axis ID and grouped part, so axes
        /// that differ in name, limits or pivot are equal; GetHashCode uses the same four fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            AxisDef temp = obj as AxisDef;
            if (temp == null)
                return false;

            if (this.AxisEnabled == temp.AxisEnabled && this.KinematicsType == temp.KinematicsType &&
                this.MaptoNCGAxisID == temp.MaptoNCGAxisID && this.GroupedPart == temp.GroupedPart)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return AxisEnabled.GetHashCode()^KinematicsType.GetHashCode()^
                MaptoNCGAxisID.GetHashCode()^GroupedPart.GetHashCode();
        }

        public override string ToString()
        {
            return this.DisplayedName;
        }

        /// <summary>
        /// Prefers ControlAxisIndex, else uses AddressOffset minus one. Example: ControlAxisIndex
        /// -1 and AddressOffset 3 give 2, while -1 and 0 give -1.
        /// </summary>
        public short GetAxisIndex()
        {
            int iAxis = -1;
            if (ControlAxisIndex >= 0)
                iAxis = ControlAxisIndex;
            else if (AddressOffset > 0)
                iAxis = AddressOffset - 1;
            return (short)iAxis;
        }

        /// <summary>
        /// True when the two limits lie within 0.01 of each other, for example when both are left
        /// at zero.
        /// </summary>
        public bool IsSameLimit()
        {
            return (Math.Abs(NegtiveLimit - PlusLimit) < 0.01);
        }

    }

    /// <summary>
    /// Static lookups behind AxisDef.IsMatchCurrentSpindle.
    /// </summary>
    public class KinematicsHelper
    {
        /// <summary>
        /// Linear search for cnnType; an empty list gives false.
        /// </summary>
        public static bool IsSupportedGroupPart(System.Collections.Generic.List<eConnectType> supportedGroup, 
            eConnectType cnnType )
        {
            bool ret = false;
            foreach (var spt in supportedGroup)
            {
                if (spt == cnnType)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// Always returns a new list. Main yields MainSpindle, UpperTurret and Table; Sub yields
        /// SubSpindle, UpperTurret and Table; any other spindle type yields an empty list and
        /// false.
        /// </summary>
        public static bool ConvertSpindletoConnectPart(eSpindleType spType,
            out System.Collections.Generic.List<eConnectType> supportedCnnType)
        {
            bool ret = true;
            supportedCnnType = new System.Collections.Generic.List<eConnectType>();
            switch (spType)
            {
                case eSpindleType.Main:
                    {
                        supportedCnnType.Add(eConnectType.MainSpindle);
                        supportedCnnType.Add(eConnectType.UpperTurret);
                        supportedCnnType.Add(eConnectType.Table);
                        break;
                    }
                case eSpindleType.Sub:
                    {
                        supportedCnnType.Add(eConnectType.SubSpindle);
                        supportedCnnType.Add(eConnectType.UpperTurret);
                        supportedCnnType.Add(eConnectType.Table);
                        break;
                    }
                default:
                    ret = false;
                    break;
            }
            return ret;
        }
    }
}
