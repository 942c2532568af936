using System;
using System.Windows.Forms;

using Kinematics;
using Garrolor.Software.NCGage.HelperLib;

namespace NCGAGE_ConfigTool.BaseControl
{
    public class cboDataList
    {
        #region Constructor
        public cboDataList()
        {
        }

        /// <summary>
        /// Copies one axis definition into editable strings for the list; only the pivot point is
        /// converted by unit, limits and offsets are copied as stored.
        /// </summary>
        public cboDataList(AxisDef ax, MeasurementUnits unit)
        {
            this.Name = ax.DisplayedName;
            this.IsEnabled = ax.AxisEnabled;
            this.AxisEnum = ax.MaptoNCGAxisID;
            this.MacroAxis = ax.MacroAxis;
            this.ControlAxisIndex = ax.ControlAxisIndex;
            this.EAxisType = ax.KinematicsType;
            this.MCConnectType = ax.GroupedPart;
            this.AxisOffset = ax.AddressOffset.ToString();
            this.UpLimit = ax.PlusLimit.ToString();
            this.LowLimit = ax.NegtiveLimit.ToString();
            this.Unlock = ax.MacroUnlock;
            this.Lock = ax.MacroLock;
            // Pivot values are divided for English units, e.g. 254 becomes 10; other units pass
            // through unchanged.
            this.PivotX = FormatValueInch(unit, ax.PivotXYZ[0]).ToString();
            this.PivotY = FormatValueInch(unit, ax.PivotXYZ[1]).ToString();
            this.PivotZ = FormatValueInch(unit, ax.PivotXYZ[2]).ToString();
            // Rotation components are direction values, not lengths, so they are never unit
            // converted.
            this.RotateI = ax.RotationIJK[0].ToString();
            this.RotateJ = ax.RotationIJK[1].ToString();
            this.RotateK = ax.RotationIJK[2].ToString();
            this.RotaryTableType = ax.RotaryTableType;
            this.TablePosition = ax.TablePosition;
            // Any direction other than CW is shown as counter-clockwise.
            this.IsClockWise = (ax.RotateDirection == RotaryDirection.CW)?true:false;
            this.dummy = ax.Dummy1;
            this.Diax = ax.DIAx;
        }  
        #endregion

        #region Public Attributes
        //Returns or sets the display name for an axis
        public string Name { get; set; }

        //Returns or sets a value that determines whether the axis has been enabled or not
        public bool IsEnabled { get; set; }

        //This value is an Enum that is used to identify how this axis
        //is identified within machine controller
        public MachineAxesEnum AxisEnum { get; set; }

        // Defines which axis offset from the machine controller the axis correspondes to.
        public int ControlAxisIndex { get; set; }

        //Defines the macro variable that will be used to keep track mof the axis value
        //This shall replace the axis text value used for defining the axis
        private string _macroAxis; 
        public string MacroAxis
        {
            get
            {
                return this._macroAxis;
            }
            set
            {
                this._macroAxis =value;
            }
        }

        //This value theorises if the axis is linear or rotary axis
        public AxisType EAxisType { get; set; }


        public eConnectType MCConnectType { get; set; }

        //defines the offset value in terms of index for the axis.  This will be used for order
        //of the axis to be displayed on the right side of the machine tool settings panel
        //Defines offsetting of the axis in another direction
        public string AxisOffset { get; set; }

        //defines the axis's maximum travel limit in
        public string UpLimit { get; set; }

        //defines the axis's low travel limit in 
        public string LowLimit { get; set; }

        //defines the axis's unlock value
        public string Unlock { get; set; }

        //defines the axis's lock value
        public string Lock { get; set; }

        //defines the x-axis direction of pivot point
        public string PivotX { get; set; }

        //defines the y-axis direction of pivot point
        public string PivotY { get; set; }

        //defines the z-axis direction of pivot point
        public string PivotZ { get; set; }

        //defines the x-axis direction of rotational axis
        public string RotateI { get; set; }

        //defines the y-axis direction of rotational axis
        public string RotateJ { get; set; }

        //defines the z-axis direction of rotational axis
        public string RotateK { get; set; }

        //defines whethter the rotational axis is clockwise, true is CW, false is CCW
        public bool IsClockWise { get; set; }

        //defines what rotational type is used on probe head
        public eTableType RotaryTableType { get; set; }

        //defines the location of table in raster rotational axis, ignored if not raster type
        // right is true, left is false. 
        public eTablePosition TablePosition { get; set; }

        //dummy
        public string dummy { get; set; }

        public Boolean Diax { get; set; }

        /// <summary>
        /// Not set by the axis constructor, so it keeps its default value until assigned.
        /// </summary>
        public ePivotType PivotType { get; set; }
        #endregion Public Attributes

        #region Auxiliary Function
        /// <summary>
        /// Converts inches to millimetres only when the unit is English, e.g. 2 becomes 50.8;
        /// otherwise the value is returned unchanged. Inverse of FormatValueInch.
        /// </summary>
        public static double FormatValueMM(MeasurementUnits unit, double val)
        {
            if (unit == MeasurementUnits.English)
                val = val * 25.4;
            return val;
        }

        /// <summary>
        /// Converts millimetres to inches only when the unit is English, e.g. 50.8 becomes 2; a
        /// round trip through both methods may differ in the last digits because of floating point.
        /// </summary>
        public static double FormatValueInch(MeasurementUnits unit, double val)
        {
            if (unit == MeasurementUnits.English)
                val = val / 25.4;
            return val;
        } 
        #endregion
    }
}
