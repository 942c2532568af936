/*
 * Supplies display text for enumeration values used across the program, with one lazily built
 * static dictionary per enum type. Each property checks its private static field, fills it from
 * StringRes resource strings or fixed literals on the first read, and returns that same cached
 * instance on every later read. The fields are never reset, so any text read from StringRes is
 * fixed at the moment each map is first touched. Callers share the returned dictionaries. Indexing
 * one with a value that has no entry throws KeyNotFoundException, and TryGetValue avoids that.
 */
using System;
using System.Collections.Generic;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using System.Windows.Forms;
using LicenseModelLib;

namespace Utilities
{
    public static class GlobalEnumToString
    {
        /// <summary>
        /// Null until MeasureFaceToString is first read; after that it holds the one shared map for
        /// the rest of the process.
        /// </summary>
        private static Dictionary<MeasurementFace, string> _measureFaceToString = null;
        /// <summary>
        /// Maps measurement faces to labels. The six axis directions use the same resource strings
        /// as PrimaryDirectionToString, and Skew has an extra entry of its own.
        /// </summary>
        public static Dictionary<MeasurementFace, string> MeasureFaceToString
        {
            get 
            {
                // Building only while the field is null means the resource strings are read once.
                // A later change in what StringRes returns is not reflected in this map.
                if (GlobalEnumToString._measureFaceToString == null)
                {
                    // The collection initializer calls Add for each pair, so listing the same key
                    // twice throws ArgumentException when the map is first built.
                    GlobalEnumToString._measureFaceToString = new Dictionary<MeasurementFace, string>()
                    {
                        { MeasurementFace.XPlus, StringRes.PCD_X_PLUS },
                        { MeasurementFace.YPlus, StringRes.PCD_Y_PLUS },
                        { MeasurementFace.ZPlus, StringRes.PCD_Z_PLUS },
                        { MeasurementFace.XMinus, StringRes.PCD_X_MINUS },
                        { MeasurementFace.YMinus, StringRes.PCD_Y_MINUS },
                        { MeasurementFace.ZMinus, StringRes.PCD_Z_MINUS },
                        { MeasurementFace.Skew, StringRes.PCD_Skew }
                    };
                }
                // Returns the cached instance itself, not a copy. An entry added or changed by one
                // caller is therefore seen by every later caller.
                return GlobalEnumToString._measureFaceToString;
            }
        }

        /// <summary>
        /// Null until PrimaryDirectionToString is first read, then reused for every later read.
        /// </summary>
        private static Dictionary<Kinematics.PrimaryDirectionType, string> _primaryDirectionToString = null;
        /// <summary>
        /// Holds six direction labels and, unlike MeasureFaceToString, no Skew entry. Any
        /// PrimaryDirectionType value beyond these six throws KeyNotFoundException when indexed.
        /// </summary>
        public static Dictionary<Kinematics.PrimaryDirectionType, string> PrimaryDirectionToString
        {
            get 
            { 
                if (GlobalEnumToString._primaryDirectionToString == null)
                {
                    GlobalEnumToString._primaryDirectionToString = new Dictionary<Kinematics.PrimaryDirectionType, string>()
                    {
                        { PrimaryDirectionType.XPlus, StringRes.PCD_X_PLUS },
                        { PrimaryDirectionType.YPlus, StringRes.PCD_Y_PLUS },
                        { PrimaryDirectionType.ZPlus, StringRes.PCD_Z_PLUS },
                        { PrimaryDirectionType.XMinus, StringRes.PCD_X_MINUS },
                        { PrimaryDirectionType.YMinus, StringRes.PCD_Y_MINUS },
                        { PrimaryDirectionType.ZMinus, StringRes.PCD_Z_MINUS }
                    };
                }
                return GlobalEnumToString._primaryDirectionToString;
            }
        }

        private static Dictionary<CalType, string> _calTypeToString = null;
        /// <summary>
        /// Labels calibration types. NONE maps to PCD_NONE, while AxisTypeToString,
        /// ExpressionTypeToString and MachineAxesEnumToString use PCD_NONE_VALUE for their own none
        /// entries.
        /// </summary>
        public static Dictionary<CalType, string> CalTypeToString
        {
            get
            {
                if (GlobalEnumToString._calTypeToString == null)
                {
                    GlobalEnumToString._calTypeToString = new Dictionary<CalType, string>()
                    {
                        { CalType.NONE, StringRes.PCD_NONE },
                        { CalType.SPHERE, StringRes.MSG_SPHERE },
                        { CalType.RING, StringRes.MSG_RING },
                        { CalType.WristHead, StringRes.PCD_WRIST_HEAD },
                        { CalType.RotaryTable, StringRes.PCD_ROTARY_TABLE }
                    };
                }
                return GlobalEnumToString._calTypeToString;
            }
        }

        private static Dictionary<ExpressionType, string> _expressionTypeToString = null;
        /// <summary>
        /// Labels report expression types. X, Y and Z are plain literals and so read the same in
        /// every language; all the other entries come from resource strings.
        /// </summary>
        public static Dictionary<ExpressionType, string> ExpressionTypeToString
        {
            get
            {
                if (GlobalEnumToString._expressionTypeToString == null)
                {
                    // A new ExpressionType member needs an entry here before its label can be
                    // looked up with the indexer.
                    GlobalEnumToString._expressionTypeToString = new Dictionary<ExpressionType, string>()
                    {
                        { ExpressionType.X, "X" },
                        { ExpressionType.Y, "Y" },
                        { ExpressionType.Z, "Z" },
                        { ExpressionType.D, StringRes.PCD_REPORT_D },
                        { ExpressionType.I, StringRes.PCD_REPORT_I },
                        { ExpressionType.J, StringRes.PCD_REPORT_J },
                        { ExpressionType.K, StringRes.PCD_REPORT_K },
                        { ExpressionType.WIDTH, StringRes.PCD_WIDTH },
                        { ExpressionType.ANGLE, StringRes.PCD_ANGLE },
                        { ExpressionType.STARTANGLE, StringRes.PCD_START_ANGLE },
                        { ExpressionType.ALIGN, StringRes.PCD_REPORT_ALIGN },
                        { ExpressionType.DISTBETWEEN, StringRes.PCD_NAME_DISTANCE },
                        { ExpressionType.FORM, StringRes.FORM_Default },
                        { ExpressionType.ANGLETOX, StringRes.PCD_ANGLE_TO_X },
                        { ExpressionType.ANGLETOY, StringRes.PCD_ANGLE_TO_Y },
                        { ExpressionType.ANGLETOZ, StringRes.PCD_ANGLE_TO_Z },
                        { ExpressionType.POSITION, StringRes.PCD_POSITIONAL_TOLERANCE },
                        { ExpressionType.Parallelism, StringRes.PCD_MSG_PARALLELISM },
                        { ExpressionType.Perpendicularity, StringRes.PCD_MSG_PERPENDICULARITY },
                        { ExpressionType.Concentricity, StringRes.PCD_MSG_CONCENTRICITY},
                        { ExpressionType.Cylindricity, StringRes.FORM_Cylindricity},
                        { ExpressionType.RunoutCenterline, StringRes.PCD_MSG_RUNOUTCENTERLINE},
                        { ExpressionType.None, StringRes.PCD_NONE_VALUE }
                    };
                }
                // The same cached instance is returned on every call after the first.
                return GlobalEnumToString._expressionTypeToString;
            }
        }

        //Tool Table Type to string
        private static Dictionary<eToolTableType, string> _toolTableTypeToString = null;
        /// <summary>
        /// Holds two entries, one per listed tool table type. Any other eToolTableType value throws
        /// on indexing.
        /// </summary>
        public static Dictionary<eToolTableType, string> ToolTableTypeToString
        {
            get
            {
                if (GlobalEnumToString._toolTableTypeToString == null)
                {
                    GlobalEnumToString._toolTableTypeToString = new Dictionary<eToolTableType, string>()
                    {
                        { eToolTableType.EIAToolOffset, StringRes.PCD_EIAToolOffset },
                        { eToolTableType.MazatrolToolData, StringRes.PCD_MazatrolToolData }                         
                    };
                }
                return GlobalEnumToString._toolTableTypeToString;
            }
        }

        private static Dictionary<AxisType, string> _axisTypeToString = null;
        /// <summary>
        /// Labels axis kinds, with NONE shown through the shared PCD_NONE_VALUE text.
        /// </summary>
        public static Dictionary<AxisType, string> AxisTypeToString
        {
            get
            {
                if (GlobalEnumToString._axisTypeToString == null)
                {
                    GlobalEnumToString._axisTypeToString = new Dictionary<AxisType, string>()
                    {
                        {AxisType.NONE, StringRes.PCD_NONE_VALUE },
                        {AxisType.Liner, StringRes.PCD_AXIS_TYPE_LINER },
                        {AxisType.Rotary, StringRes.PCD_Rotary },
                        {AxisType.Wrist, StringRes.PCD_AXIS_TYPE_WRIST }
                    };
                }
                return GlobalEnumToString._axisTypeToString;
            }
        }

        private static Dictionary<Kinematics.MachineAxesEnum, string> _machineAxesEnumToString = null;
        /// <summary>
        /// Except for NONE, each label is the enum member's own identifier from ToString. Renaming
        /// a member therefore changes the text shown, and these labels are not localized.
        /// </summary>
        public static Dictionary<Kinematics.MachineAxesEnum, string> MachineAxesEnumToString
        {
            get
            {
                if (GlobalEnumToString._machineAxesEnumToString == null)
                {
                    // The labels are produced from the enum names when the map is first read: C1
                    // yields "C1" and Spindle yields "Spindle". Only NONE takes a resource string.
                    GlobalEnumToString._machineAxesEnumToString = new Dictionary<MachineAxesEnum, string>()
                    {
                        { MachineAxesEnum.A, Kinematics.MachineAxesEnum.A.ToString() },
                        { MachineAxesEnum.B, Kinematics.MachineAxesEnum.B.ToString() },
                        { MachineAxesEnum.C, Kinematics.MachineAxesEnum.C.ToString() },
                        { MachineAxesEnum.C1, Kinematics.MachineAxesEnum.C1.ToString() },
                        { MachineAxesEnum.C2, Kinematics.MachineAxesEnum.C2.ToString() },
                        { MachineAxesEnum.Spindle, Kinematics.MachineAxesEnum.Spindle.ToString() },
                        { MachineAxesEnum.X, Kinematics.MachineAxesEnum.X.ToString() },
                        { MachineAxesEnum.Y, Kinematics.MachineAxesEnum.Y.ToString() },
                        { MachineAxesEnum.Z, Kinematics.MachineAxesEnum.Z.ToString() },
                        { MachineAxesEnum.NONE, GlobalResource.StringRes.PCD_NONE_VALUE },

                    };
                }
                return GlobalEnumToString._machineAxesEnumToString;
            }
        }

        private static Dictionary<ePivotType, string> _pivotTypeToString = null;
        /// <summary>
        /// Labels the two pivot types, wrist center and wrist zero.
        /// </summary>
        public static Dictionary<ePivotType, string> PivotTypeToString
        {
            get
            {
                if (GlobalEnumToString._pivotTypeToString == null)
                {
                    GlobalEnumToString._pivotTypeToString = new Dictionary<ePivotType, string>()
                    {
                        { ePivotType.WristCenter, StringRes.PCD_PIVOT_WRIST_CENTER },
                        { ePivotType.WristZero, StringRes.PCD_PIVOT_WRIST_ZERO }
                    };
                }
                return GlobalEnumToString._pivotTypeToString;
            }
        }

        #region Init the ToolOffset Type static class
        /// <summary>
        /// Null until ToolOffsetTypeMap is first read. This field uses the bare name, but it
        /// follows the same single build and cache rule as the other maps.
        /// </summary>
        private static Dictionary<ToolOffsetType, string> _toolOffsetTypeMap = null;

        /// <summary>
        /// Map from ToolOffsetType to display string.
        /// </summary>
        public static Dictionary<ToolOffsetType, string> ToolOffsetTypeMap
        {
            get
            {
                if (_toolOffsetTypeMap == null)
                {
                    // Entries are grouped as general offsets and tool-set X/Z, then geometry
                    // X/Y/Z/R, wear X/Y/Z/R, and finally lengths and diameter. The blank lines
                    // inside the initializer are only layout.
                    _toolOffsetTypeMap = new Dictionary<ToolOffsetType, string>()
                    {
                        { ToolOffsetType.Offset, GlobalResource.StringRes.PCD_OFFSET },
                        { ToolOffsetType.WearRadius, GlobalResource.StringRes.PCD_WearRadius },
                        { ToolOffsetType.GeoRadius,  GlobalResource.StringRes.PCD_GeoRadius },
                        { ToolOffsetType.WearLength, GlobalResource.StringRes.PCD_WearLength },
                        { ToolOffsetType.GeoLength, GlobalResource.StringRes.PCD_GeoLength },
                        { ToolOffsetType.ToolSetX, GlobalResource.StringRes.PCD_TOOL_SET_X },
                        { ToolOffsetType.ToolSetZ, GlobalResource.StringRes.PCD_TOOL_SET_Z },

                        { ToolOffsetType.GeoX, GlobalResource.StringRes.PCD_GeoX },
                        { ToolOffsetType.GeoY, GlobalResource.StringRes.PCD_GeoY },
                        { ToolOffsetType.GeoZ, GlobalResource.StringRes.PCD_GeoZ },
                        { ToolOffsetType.GeoR, GlobalResource.StringRes.PCD_GeoR },

                        { ToolOffsetType.WearX, GlobalResource.StringRes.PCD_WearX },
                        { ToolOffsetType.WearY, GlobalResource.StringRes.PCD_WearY },
                        { ToolOffsetType.WearZ, GlobalResource.StringRes.PCD_WearZ },
                        { ToolOffsetType.WearR, GlobalResource.StringRes.PCD_WearR },

                        { ToolOffsetType.Length, GlobalResource.StringRes.PCD_TOOL_LENGTH },
                        { ToolOffsetType.LengthA, GlobalResource.StringRes.PCD_TOOL_LENGTHA },
                        { ToolOffsetType.LengthB, GlobalResource.StringRes.PCD_LengthB },
                        { ToolOffsetType.Diameter, GlobalResource.StringRes.PCD_TOOL_DIAMETER }
                    };
                }

                // Holds all the ToolOffsetType labels listed above, and the same instance is
                // returned on every later read.
                return _toolOffsetTypeMap;
            }
        }
        #endregion

        #region
        private static Dictionary<ToolOffsetType, string> _toolOffsetLorvelioTypeMap = null;
        /// <summary>
        /// A second, smaller map over the same ToolOffsetType keys. It holds only WearX and WearZ,
        /// with the same labels as ToolOffsetTypeMap. It is built and cached separately, so editing
        /// one map leaves the other unchanged.
        /// </summary>
        public static Dictionary<ToolOffsetType, string> ToolOffsetLorvelioTypeMap
        {
            get
            {
                if (_toolOffsetLorvelioTypeMap == null)
                {
                    _toolOffsetLorvelioTypeMap = new Dictionary<ToolOffsetType, string>()
                    {
                        { ToolOffsetType.WearX, GlobalResource.StringRes.PCD_WearX },
                        { ToolOffsetType.WearZ, GlobalResource.StringRes.PCD_WearZ }
                    };
                }
                // Indexing this map with any key other than WearX or WearZ throws
                // KeyNotFoundException, even though ToolOffsetTypeMap has a label for that key.
                return _toolOffsetLorvelioTypeMap;
            }
        }
        #endregion

        private static Dictionary<TypeOfPointConstruction, string> _typeOfPointToString = null;
        /// <summary>
        /// Labels the four point construction kinds: intersection, projection, midpoint and offset
        /// point.
        /// </summary>
        public static Dictionary<TypeOfPointConstruction, string> TypeOfPointToString
        {
            get
            {
                if (_typeOfPointToString == null)
                {
                    _typeOfPointToString = new Dictionary<TypeOfPointConstruction, string>()
                    {
                        { TypeOfPointConstruction.Intersection, StringRes.PCD_TYPE_OF_POINT_INTERSECTION },
                        { TypeOfPointConstruction.Projection, StringRes.PCD_TYPE_OF_POINT_PROJECTION },
                        { TypeOfPointConstruction.Midpoint, StringRes.PCD_TYPE_OF_POINT_MIDPOINT },
                        { TypeOfPointConstruction.OffsetPoint, StringRes.PCD_TYPE_OF_POINT_OFFSETPOINT }
                    };
                }
                return _typeOfPointToString;
            }
        }

        private static Dictionary<TypeOfDistance, string> _typeOfDistanceToString = null;
        /// <summary>
        /// Single-axis distances use the literal letters X, Y and Z, while planar and 3D distances
        /// use resource strings.
        /// </summary>
        public static Dictionary<TypeOfDistance, string> TypeOfDistanceToString
        {
            get
            {
                if (_typeOfDistanceToString == null)
                {
                    _typeOfDistanceToString = new Dictionary<TypeOfDistance, string>()
                    {
                        { TypeOfDistance.XY, StringRes.PCD_TYPE_OF_DISTANCE_XY },
                        { TypeOfDistance.YZ, StringRes.PCD_TYPE_OF_DISTANCE_YZ },
                        { TypeOfDistance.XZ, StringRes.PCD_TYPE_OF_DISTANCE_XZ },
                        { TypeOfDistance.X, "X" },
                        { TypeOfDistance.Y, "Y" },
                        { TypeOfDistance.Z, "Z" },
                        { TypeOfDistance.Distance3D, StringRes.PCD_TYPE_OF_DISTANCE_3D }
                    };
                }
                return _typeOfDistanceToString;
            }
        }

        private static Dictionary<eSpindleType, string> _spindleTypeToString = null;
        /// <summary>
        /// Labels main and sub spindle with the same two resource strings that ConnectTypeToString
        /// uses for its spindle entries.
        /// </summary>
        public static Dictionary<eSpindleType, string> SpindleTypeToString
        {
            get
            {
                if (GlobalEnumToString._spindleTypeToString == null)
                {
                    GlobalEnumToString._spindleTypeToString = new Dictionary<eSpindleType, string>()
                    {
                        { eSpindleType.MainSpindle, StringRes.PCD_TYPE_MAIN_SPINDLE },
                        { eSpindleType.SubSpindle, StringRes.PCD_TYPE_SUB_SPINDLE }
                    };
                }
                return GlobalEnumToString._spindleTypeToString;
            }
        }

        private static Dictionary<eConnectType, string> _connectTypeToString = null;
        /// <summary>
        /// MainSpindle and SubSpindle reuse the spindle labels of SpindleTypeToString, so a main
        /// spindle reads the same in both maps. Unknown has its own PCD_TYPE_UNKNOWN label.
        /// </summary>
        public static Dictionary<eConnectType, string> ConnectTypeToString
        {
            get
            {
                if (GlobalEnumToString._connectTypeToString == null)
                {
                    GlobalEnumToString._connectTypeToString = new Dictionary<eConnectType, string>()
                    {
                        { eConnectType.MainSpindle, StringRes.PCD_TYPE_MAIN_SPINDLE },
                        { eConnectType.SubSpindle, StringRes.PCD_TYPE_SUB_SPINDLE },
                        { eConnectType.LowerTurret, StringRes.PCD_LOWER_TURRET },
                        { eConnectType.UpperTurret, StringRes.PCD_UPPER_TURRET },
                        { eConnectType.PCH, StringRes.PCD_INTER_CHANGEABLE_HEAD },
                        { eConnectType.PrimaryAxis, StringRes.PCD_PRIMARY_AXIS },
                        { eConnectType.RotaryTable, StringRes.PCD_ROTARY_TABLE },
                        { eConnectType.AuxiliaryAxis, StringRes.PCD_AUXILIARY_AXIS },
                        { eConnectType.Unknown, StringRes.PCD_TYPE_UNKNOWN }
                    };
                }
                return GlobalEnumToString._connectTypeToString;
            }
        }

        private static Dictionary<eTableType, string> _tableTypeToString = null;
        /// <summary>
        /// Labels single, stacked and dual table layouts.
        /// </summary>
        public static Dictionary<eTableType, string> TableTypeToString
        {
            get
            {
                if (GlobalEnumToString._tableTypeToString == null)
                {
                    GlobalEnumToString._tableTypeToString = new Dictionary<eTableType, string>()
                    {
                        { Kinematics.eTableType.Single, StringRes.PCD_SINGLE_TABLE },
                        { Kinematics.eTableType.Stacked, StringRes.PCD_STACKED_TABLE },
                        { Kinematics.eTableType.Dual, StringRes.PCD_DUAL_TABLE }
                    };
                }
                return GlobalEnumToString._tableTypeToString;
            }
        }

        private static Dictionary<eTablePosition, string> _tablePositionToString = null;
        /// <summary>
        /// Labels the lower and upper table positions.
        /// </summary>
        public static Dictionary<eTablePosition, string> TablePositionToString
        {
            get
            {
                if (GlobalEnumToString._tablePositionToString == null)
                {
                    GlobalEnumToString._tablePositionToString = new Dictionary<eTablePosition, string>()
                    {
                        { Kinematics.eTablePosition.Lower, StringRes.PCD_LOWER },
                        { Kinematics.eTablePosition.Upper, StringRes.PCD_UPPER }
                    };
                }
                return GlobalEnumToString._tablePositionToString;
            }
        }

        #region Pelvavel Viewable Variables
        /// <summary>
        /// Null until MachineStateMap is first read, then cached like the others.
        /// </summary>
        private static Dictionary<eMachineState, string> _machineStateMap = null;

        /// <summary>
        /// Map from eMachineState to display string.
        /// </summary>
        public static Dictionary<eMachineState, string> MachineStateMap
        {
            get
            {
                if (_machineStateMap == null)
                {
                    // Keys use the enum members as spelled, with idle and offline in lower case.
                    // The labels come from the PCD_MACHINE_STATE resources.
                    _machineStateMap = new Dictionary<eMachineState, string>()
                    {
                        { eMachineState.Alarm, StringRes.PCD_MACHINE_STATE_ALARM },
                        { eMachineState.idle, StringRes.PCD_MACHINE_STATE_IDLE },
                        { eMachineState.offline, StringRes.PCD_MACHINE_STATE_OFFLINE },
                        { eMachineState.Running, StringRes.PCD_MACHINE_STATE_RUNNING }
                    };
                }

                // The same map instance is returned to every caller after the first build.
                return _machineStateMap;
            }
        }
        #endregion
    }
}
