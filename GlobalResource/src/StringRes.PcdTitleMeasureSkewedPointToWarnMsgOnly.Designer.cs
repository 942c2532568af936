namespace GlobalResource {
    using System;
    
    
    public partial class StringRes {
        
        /// <summary>
        ///   Looks up a localized string similar to SKEWED POINT.
        /// </summary>
        public static string PCD_TITLE_MEASURE_SKEWEDPOINT {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_SKEWEDPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SPHERE.
        /// </summary>
        public static string PCD_TITLE_MEASURE_SPHERE {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_SPHERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FEATURE.
        /// </summary>
        public static string PCD_TITLE_MEASURE_WEB {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_WEB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MILL-TURN PROBE CALIBRATION.
        /// </summary>
        public static string PCD_TITLE_MILL_TURN_PRB_CAL {
            get {
                return ResourceManager.GetString("PCD_TITLE_MILL_TURN_PRB_CAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MOVE POINT.
        /// </summary>
        public static string PCD_TITLE_MOVE_POINT {
            get {
                return ResourceManager.GetString("PCD_TITLE_MOVE_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NULL FEATURE FRAME.
        /// </summary>
        public static string PCD_TITLE_NULL_FEATURE_FRAME {
            get {
                return ResourceManager.GetString("PCD_TITLE_NULL_FEATURE_FRAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ONE AXIS REF POINT.
        /// </summary>
        public static string PCD_TITLE_ONE_AXIS_WORKOFFSET {
            get {
                return ResourceManager.GetString("PCD_TITLE_ONE_AXIS_WORKOFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PROGRAM.
        /// </summary>
        public static string PCD_TITLE_PROGRAM {
            get {
                return ResourceManager.GetString("PCD_TITLE_PROGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to REGISTER.
        /// </summary>
        public static string PCD_TITLE_REGISTER {
            get {
                return ResourceManager.GetString("PCD_TITLE_REGISTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to REPORT.
        /// </summary>
        public static string PCD_TITLE_REPORT {
            get {
                return ResourceManager.GetString("PCD_TITLE_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECT SPINDLE.
        /// </summary>
        public static string PCD_TITLE_SELECT_SPINDLE {
            get {
                return ResourceManager.GetString("PCD_TITLE_SELECT_SPINDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ROT_AXES_LINE.
        /// </summary>
        public static string PCD_TITLE_SET_ROT_AXES_LINE {
            get {
                return ResourceManager.GetString("PCD_TITLE_SET_ROT_AXES_LINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SET_TOOL_OFFSET.
        /// </summary>
        public static string PCD_TITLE_SET_TOOL_OFFSET {
            get {
                return ResourceManager.GetString("PCD_TITLE_SET_TOOL_OFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WKO_SPHERE.
        /// </summary>
        public static string PCD_TITLE_SET_WKO_SPHERE {
            get {
                return ResourceManager.GetString("PCD_TITLE_SET_WKO_SPHERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SET WKO TO MID POINT.
        /// </summary>
        public static string PCD_TITLE_SET_WKO_TO_MID_POINT {
            get {
                return ResourceManager.GetString("PCD_TITLE_SET_WKO_TO_MID_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SETUP.
        /// </summary>
        public static string PCD_TITLE_SETUP {
            get {
                return ResourceManager.GetString("PCD_TITLE_SETUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLAVE MODE.
        /// </summary>
        public static string PCD_TITLE_SLAVE_MODE {
            get {
                return ResourceManager.GetString("PCD_TITLE_SLAVE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SPHERE CALIBRATION.
        /// </summary>
        public static string PCD_TITLE_SPHERE_CALIBRATION {
            get {
                return ResourceManager.GetString("PCD_TITLE_SPHERE_CALIBRATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SYS_SETUP.
        /// </summary>
        public static string PCD_TITLE_SYS_SETUP {
            get {
                return ResourceManager.GetString("PCD_TITLE_SYS_SETUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TEACH IN BORE.
        /// </summary>
        public static string PCD_TITLE_TEACH_IN_BORE {
            get {
                return ResourceManager.GetString("PCD_TITLE_TEACH_IN_BORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TEACH IN BOSS.
        /// </summary>
        public static string PCD_TITLE_TEACH_IN_BOSS {
            get {
                return ResourceManager.GetString("PCD_TITLE_TEACH_IN_BOSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TEACH IN CORNER IN.
        /// </summary>
        public static string PCD_TITLE_TEACH_IN_CORNER_IN {
            get {
                return ResourceManager.GetString("PCD_TITLE_TEACH_IN_CORNER_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TEACH IN CORNER OUT.
        /// </summary>
        public static string PCD_TITLE_TEACH_IN_CORNER_OUT {
            get {
                return ResourceManager.GetString("PCD_TITLE_TEACH_IN_CORNER_OUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TEACH IN POINT.
        /// </summary>
        public static string PCD_TITLE_TEACH_IN_POINT {
            get {
                return ResourceManager.GetString("PCD_TITLE_TEACH_IN_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOLERANCE CLASS DEFINITIONS.
        /// </summary>
        public static string PCD_TITLE_TOLERANCE_CLASS {
            get {
                return ResourceManager.GetString("PCD_TITLE_TOLERANCE_CLASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL SET CALIBRATION.
        /// </summary>
        public static string PCD_TITLE_TOOL_SET_CALIBRATION {
            get {
                return ResourceManager.GetString("PCD_TITLE_TOOL_SET_CALIBRATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TRIAL VERSION.
        /// </summary>
        public static string PCD_TITLE_TRIAL_VERSION {
            get {
                return ResourceManager.GetString("PCD_TITLE_TRIAL_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWO AXES REF POINT.
        /// </summary>
        public static string PCD_TITLE_TWO_AXES_WORKOFFSET {
            get {
                return ResourceManager.GetString("PCD_TITLE_TWO_AXES_WORKOFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPDATE TOOL OFFSETS.
        /// </summary>
        public static string PCD_TITLE_UPDATE_TOOL_OFFSET {
            get {
                return ResourceManager.GetString("PCD_TITLE_UPDATE_TOOL_OFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPDATE TOOL PROPERTIES.
        /// </summary>
        public static string PCD_TITLE_UPDATE_TOOL_PROPERTIES {
            get {
                return ResourceManager.GetString("PCD_TITLE_UPDATE_TOOL_PROPERTIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WRITE CALIBRATION PARAMETER TO CONTROL.
        /// </summary>
        public static string PCD_TITLE_WRITE_ROTARY_CAL_DATA_TO_CONTROL {
            get {
                return ResourceManager.GetString("PCD_TITLE_WRITE_ROTARY_CAL_DATA_TO_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TL SIDE.
        /// </summary>
        public static string PCD_TL_SIDE {
            get {
                return ResourceManager.GetString("PCD_TL_SIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOGGLE PLANE SELECTION.
        /// </summary>
        public static string PCD_TOGGLE_PLANE_SELECTION {
            get {
                return ResourceManager.GetString("PCD_TOGGLE_PLANE_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOL CLASS.
        /// </summary>
        public static string PCD_TOL_CLASS {
            get {
                return ResourceManager.GetString("PCD_TOL_CLASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOLERANCE.
        /// </summary>
        public static string PCD_TOLERANCE {
            get {
                return ResourceManager.GetString("PCD_TOLERANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOLERANCE DEFINITION.
        /// </summary>
        public static string PCD_TOLERANCE_DEFINITION {
            get {
                return ResourceManager.GetString("PCD_TOLERANCE_DEFINITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOLERANCE&quot;-&quot;.
        /// </summary>
        public static string PCD_TOLERANCE_MINUS {
            get {
                return ResourceManager.GetString("PCD_TOLERANCE_MINUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOLERANCE&quot;+&quot;.
        /// </summary>
        public static string PCD_TOLERANCE_PLUS {
            get {
                return ResourceManager.GetString("PCD_TOLERANCE_PLUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL.
        /// </summary>
        public static string PCD_TOOL {
            get {
                return ResourceManager.GetString("PCD_TOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL COMPENSATION.
        /// </summary>
        public static string PCD_TOOL_COMPENSATION {
            get {
                return ResourceManager.GetString("PCD_TOOL_COMPENSATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL DIAMETER.
        /// </summary>
        public static string PCD_TOOL_DIAMETER {
            get {
                return ResourceManager.GetString("PCD_TOOL_DIAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL ID.
        /// </summary>
        public static string PCD_TOOL_ID {
            get {
                return ResourceManager.GetString("PCD_TOOL_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL IN SPINDLE.
        /// </summary>
        public static string PCD_TOOL_IN_SPINDLE {
            get {
                return ResourceManager.GetString("PCD_TOOL_IN_SPINDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL LENGTH.
        /// </summary>
        public static string PCD_TOOL_LENGTH {
            get {
                return ResourceManager.GetString("PCD_TOOL_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL LENGTH A.
        /// </summary>
        public static string PCD_TOOL_LENGTHA {
            get {
                return ResourceManager.GetString("PCD_TOOL_LENGTHA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL NUMBER ADDRESS.
        /// </summary>
        public static string PCD_TOOL_NUMBER_ADDRESS {
            get {
                return ResourceManager.GetString("PCD_TOOL_NUMBER_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL NUMBER / GT.
        /// </summary>
        public static string PCD_TOOL_NUMBER_GT {
            get {
                return ResourceManager.GetString("PCD_TOOL_NUMBER_GT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL OFFSET.
        /// </summary>
        public static string PCD_TOOL_OFFSET {
            get {
                return ResourceManager.GetString("PCD_TOOL_OFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL POSITION NUMBER.
        /// </summary>
        public static string PCD_TOOL_POSITION_NUMBER {
            get {
                return ResourceManager.GetString("PCD_TOOL_POSITION_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL SET X.
        /// </summary>
        public static string PCD_TOOL_SET_X {
            get {
                return ResourceManager.GetString("PCD_TOOL_SET_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL SET Z.
        /// </summary>
        public static string PCD_TOOL_SET_Z {
            get {
                return ResourceManager.GetString("PCD_TOOL_SET_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL SETTER.
        /// </summary>
        public static string PCD_TOOL_SETTER {
            get {
                return ResourceManager.GetString("PCD_TOOL_SETTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL WEAR.
        /// </summary>
        public static string PCD_TOOL_WEAR {
            get {
                return ResourceManager.GetString("PCD_TOOL_WEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOLEND.
        /// </summary>
        public static string PCD_TOOLEND {
            get {
                return ResourceManager.GetString("PCD_TOOLEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOL LENGTH.
        /// </summary>
        public static string PCD_TOOLSET_LENGTH {
            get {
                return ResourceManager.GetString("PCD_TOOLSET_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TL LENGTH &amp; DIAMETER OFFSET.
        /// </summary>
        public static string PCD_TOOLSET_LENGTH_DIAMETER {
            get {
                return ResourceManager.GetString("PCD_TOOLSET_LENGTH_DIAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOOLTIP.
        /// </summary>
        public static string PCD_TOOLTIP_UNIT {
            get {
                return ResourceManager.GetString("PCD_TOOLTIP_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOP HEIGHT.
        /// </summary>
        public static string PCD_TOP_HEIGHT {
            get {
                return ResourceManager.GetString("PCD_TOP_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOP LEVEL.
        /// </summary>
        public static string PCD_TOP_LEVEL {
            get {
                return ResourceManager.GetString("PCD_TOP_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TR SIDE.
        /// </summary>
        public static string PCD_TR_SIDE {
            get {
                return ResourceManager.GetString("PCD_TR_SIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TRAVERSE FEED RATE.
        /// </summary>
        public static string PCD_TRAVERSE_FEED_RATE {
            get {
                return ResourceManager.GetString("PCD_TRAVERSE_FEED_RATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to toggle HIGH PRECISION: Graphics\Icons\fuz_view_3Ddouble click.ico.
        /// </summary>
        public static string PCD_TREE_NODE_TOGGLE_FORMAT_POINT {
            get {
                return ResourceManager.GetString("PCD_TREE_NODE_TOGGLE_FORMAT_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to toggle HIGH PRECISION: Graphics\Icons\fuz_view_3Ddouble click.ico.
        /// </summary>
        public static string PCD_TREE_NODE_TOGGLE_FORMAT_STRING {
            get {
                return ResourceManager.GetString("PCD_TREE_NODE_TOGGLE_FORMAT_STRING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trend Graph.
        /// </summary>
        public static string PCD_Trend_Graph {
            get {
                return ResourceManager.GetString("PCD_Trend_Graph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to days.
        /// </summary>
        public static string PCD_TRIAL_DAYS_SHOW {
            get {
                return ResourceManager.GetString("PCD_TRIAL_DAYS_SHOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TRUE.
        /// </summary>
        public static string PCD_TRUE {
            get {
                return ResourceManager.GetString("PCD_TRUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TURNING MACHINE SETTINGS.
        /// </summary>
        public static string PCD_TURNING_MACHINE_SETTINGS {
            get {
                return ResourceManager.GetString("PCD_TURNING_MACHINE_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWO TURRETS.
        /// </summary>
        public static string PCD_TWO_TURRETS {
            get {
                return ResourceManager.GetString("PCD_TWO_TURRETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TYPE.
        /// </summary>
        public static string PCD_TYPE {
            get {
                return ResourceManager.GetString("PCD_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAIN SPINDLE.
        /// </summary>
        public static string PCD_TYPE_FIRST_SPINDLE {
            get {
                return ResourceManager.GetString("PCD_TYPE_FIRST_SPINDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAIN SPINDLE.
        /// </summary>
        public static string PCD_TYPE_MAIN_SPINDLE {
            get {
                return ResourceManager.GetString("PCD_TYPE_MAIN_SPINDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D DISTANCE.
        /// </summary>
        public static string PCD_TYPE_OF_DISTANCE_3D {
            get {
                return ResourceManager.GetString("PCD_TYPE_OF_DISTANCE_3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XY DISTANCE.
        /// </summary>
        public static string PCD_TYPE_OF_DISTANCE_XY {
            get {
                return ResourceManager.GetString("PCD_TYPE_OF_DISTANCE_XY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XZ DISTANCE.
        /// </summary>
        public static string PCD_TYPE_OF_DISTANCE_XZ {
            get {
                return ResourceManager.GetString("PCD_TYPE_OF_DISTANCE_XZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to YZ DISTANCE.
        /// </summary>
        public static string PCD_TYPE_OF_DISTANCE_YZ {
            get {
                return ResourceManager.GetString("PCD_TYPE_OF_DISTANCE_YZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INTERSECTION POINT.
        /// </summary>
        public static string PCD_TYPE_OF_POINT_INTERSECTION {
            get {
                return ResourceManager.GetString("PCD_TYPE_OF_POINT_INTERSECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MID POINT.
        /// </summary>
        public static string PCD_TYPE_OF_POINT_MIDPOINT {
            get {
                return ResourceManager.GetString("PCD_TYPE_OF_POINT_MIDPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OFFSET POINT.
        /// </summary>
        public static string PCD_TYPE_OF_POINT_OFFSETPOINT {
            get {
                return ResourceManager.GetString("PCD_TYPE_OF_POINT_OFFSETPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PROJECTION POINT.
        /// </summary>
        public static string PCD_TYPE_OF_POINT_PROJECTION {
            get {
                return ResourceManager.GetString("PCD_TYPE_OF_POINT_PROJECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SUB SPINDLE.
        /// </summary>
        public static string PCD_TYPE_SECOND_SPINDLE {
            get {
                return ResourceManager.GetString("PCD_TYPE_SECOND_SPINDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SUB SPINDLE.
        /// </summary>
        public static string PCD_TYPE_SUB_SPINDLE {
            get {
                return ResourceManager.GetString("PCD_TYPE_SUB_SPINDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UNKNOWN.
        /// </summary>
        public static string PCD_TYPE_UNKNOWN {
            get {
                return ResourceManager.GetString("PCD_TYPE_UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find a string: .
        /// </summary>
        public static string PCD_UNABLE_TO_FIND_A_STRING {
            get {
                return ResourceManager.GetString("PCD_UNABLE_TO_FIND_A_STRING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UNCLAMP.
        /// </summary>
        public static string PCD_UNCLAMP {
            get {
                return ResourceManager.GetString("PCD_UNCLAMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UNIT.
        /// </summary>
        public static string PCD_UNIT {
            get {
                return ResourceManager.GetString("PCD_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INCH.
        /// </summary>
        public static string PCD_UNIT_INCH {
            get {
                return ResourceManager.GetString("PCD_UNIT_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MM.
        /// </summary>
        public static string PCD_UNIT_MM {
            get {
                return ResourceManager.GetString("PCD_UNIT_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UNLOCK.
        /// </summary>
        public static string PCD_UNLOCK {
            get {
                return ResourceManager.GetString("PCD_UNLOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UP.
        /// </summary>
        public static string PCD_UP {
            get {
                return ResourceManager.GetString("PCD_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upgrades are available..
        /// </summary>
        public static string PCD_UPGRADES_ARE_AVAILABLE {
            get {
                return ResourceManager.GetString("PCD_UPGRADES_ARE_AVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPLOAD PROGRAM.
        /// </summary>
        public static string PCD_UPLOAD_PROGRAM {
            get {
                return ResourceManager.GetString("PCD_UPLOAD_PROGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPPER.
        /// </summary>
        public static string PCD_UPPER {
            get {
                return ResourceManager.GetString("PCD_UPPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPPER TURRET.
        /// </summary>
        public static string PCD_UPPER_TURRET {
            get {
                return ResourceManager.GetString("PCD_UPPER_TURRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB BACKUP.
        /// </summary>
        public static string PCD_USB_BACKUP {
            get {
                return ResourceManager.GetString("PCD_USB_BACKUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USB SETUP.
        /// </summary>
        public static string PCD_USB_SETUP {
            get {
                return ResourceManager.GetString("PCD_USB_SETUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USE DEFAULT.
        /// </summary>
        public static string PCD_USE_DEFAULT {
            get {
                return ResourceManager.GetString("PCD_USE_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USE ISO TOLERANCE TABLE.
        /// </summary>
        public static string PCD_USE_ISO_TOLERANCE_TABLE {
            get {
                return ResourceManager.GetString("PCD_USE_ISO_TOLERANCE_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USE PART COORDINATE.
        /// </summary>
        public static string PCD_USE_PART_COORDINATE {
            get {
                return ResourceManager.GetString("PCD_USE_PART_COORDINATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USE TRIAL VERSION.
        /// </summary>
        public static string PCD_USE_TRIAL_VERSION {
            get {
                return ResourceManager.GetString("PCD_USE_TRIAL_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to USE VARIABLE.
        /// </summary>
        public static string PCD_USE_VARIABLE {
            get {
                return ResourceManager.GetString("PCD_USE_VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VALID DAYS.
        /// </summary>
        public static string PCD_VALID_DAYS {
            get {
                return ResourceManager.GetString("PCD_VALID_DAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VALID FROM.
        /// </summary>
        public static string PCD_VALID_FROM {
            get {
                return ResourceManager.GetString("PCD_VALID_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VALUE.
        /// </summary>
        public static string PCD_VALUE {
            get {
                return ResourceManager.GetString("PCD_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VARIABLE.
        /// </summary>
        public static string PCD_VARIABLE {
            get {
                return ResourceManager.GetString("PCD_VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VARIABLE ADDRESS.
        /// </summary>
        public static string PCD_VARIABLE_ADDRESS {
            get {
                return ResourceManager.GetString("PCD_VARIABLE_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VARIABLES BASE.
        /// </summary>
        public static string PCD_VARIABLES_BASE {
            get {
                return ResourceManager.GetString("PCD_VARIABLES_BASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VECTOR.
        /// </summary>
        public static string PCD_VECTOR {
            get {
                return ResourceManager.GetString("PCD_VECTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VECTOR ANGLE.
        /// </summary>
        public static string PCD_VECTOR_ANGLE {
            get {
                return ResourceManager.GetString("PCD_VECTOR_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VECTOR ANGLE 1.
        /// </summary>
        public static string PCD_VECTOR_ANGLE1 {
            get {
                return ResourceManager.GetString("PCD_VECTOR_ANGLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VECTOR ANGLE 2.
        /// </summary>
        public static string PCD_VECTOR_ANGLE2 {
            get {
                return ResourceManager.GetString("PCD_VECTOR_ANGLE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VERIFY PASSWORD.
        /// </summary>
        public static string PCD_VERIFY_PASSWORD {
            get {
                return ResourceManager.GetString("PCD_VERIFY_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VERTAZEROMAIN.
        /// </summary>
        public static string PCD_VERTAZEROMAIN {
            get {
                return ResourceManager.GetString("PCD_VERTAZEROMAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VERTAZEROSUB.
        /// </summary>
        public static string PCD_VERTAZEROSUB {
            get {
                return ResourceManager.GetString("PCD_VERTAZEROSUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VERTBZEROMAIN.
        /// </summary>
        public static string PCD_VERTBZEROMAIN {
            get {
                return ResourceManager.GetString("PCD_VERTBZEROMAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VERTBZEROSUB.
        /// </summary>
        public static string PCD_VERTBZEROSUB {
            get {
                return ResourceManager.GetString("PCD_VERTBZEROSUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VIEW CAL REPORT.
        /// </summary>
        public static string PCD_VIEW_CAL_REPORT {
            get {
                return ResourceManager.GetString("PCD_VIEW_CAL_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING.
        /// </summary>
        public static string PCD_WARNING {
            get {
                return ResourceManager.GetString("PCD_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copied command error..
        /// </summary>
        public static string PCD_WARNING_COPIED_CMD_ERR {
            get {
                return ResourceManager.GetString("PCD_WARNING_COPIED_CMD_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING.
        /// </summary>
        public static string PCD_WARNINGDIALOG {
            get {
                return ResourceManager.GetString("PCD_WARNINGDIALOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WEAR.
        /// </summary>
        public static string PCD_WEAR {
            get {
                return ResourceManager.GetString("PCD_WEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WEAR LENGTH.
        /// </summary>
        public static string PCD_WearLength {
            get {
                return ResourceManager.GetString("PCD_WearLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WEAR RADIUS.
        /// </summary>
        public static string PCD_WearR {
            get {
                return ResourceManager.GetString("PCD_WearR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WEAR RADIUS.
        /// </summary>
        public static string PCD_WearRadius {
            get {
                return ResourceManager.GetString("PCD_WearRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WEAR X.
        /// </summary>
        public static string PCD_WearX {
            get {
                return ResourceManager.GetString("PCD_WearX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WEAR Y.
        /// </summary>
        public static string PCD_WearY {
            get {
                return ResourceManager.GetString("PCD_WearY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WEAR Z.
        /// </summary>
        public static string PCD_WearZ {
            get {
                return ResourceManager.GetString("PCD_WearZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WEB.
        /// </summary>
        public static string PCD_WEB {
            get {
                return ResourceManager.GetString("PCD_WEB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WIDTH.
        /// </summary>
        public static string PCD_WIDTH {
            get {
                return ResourceManager.GetString("PCD_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RENTEDOR ASSOCIATES INC.
        /// </summary>
        public static string PCD_RENTEDOR_ASSOCIATES_INC {
            get {
                return ResourceManager.GetString("PCD_RENTEDOR_ASSOCIATES_INC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WKO.
        /// </summary>
        public static string PCD_WKO {
            get {
                return ResourceManager.GetString("PCD_WKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WORK FACE.
        /// </summary>
        public static string PCD_WORK_FACE {
            get {
                return ResourceManager.GetString("PCD_WORK_FACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WORK OFFSET.
        /// </summary>
        public static string PCD_WORK_OFFSET {
            get {
                return ResourceManager.GetString("PCD_WORK_OFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WORK PLANE.
        /// </summary>
        public static string PCD_WORK_PLANE {
            get {
                return ResourceManager.GetString("PCD_WORK_PLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WORKOFFSET SETTINGS.
        /// </summary>
        public static string PCD_WORKOFFSET_SETTINGS {
            get {
                return ResourceManager.GetString("PCD_WORKOFFSET_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WRIST HEAD.
        /// </summary>
        public static string PCD_WRIST_HEAD {
            get {
                return ResourceManager.GetString("PCD_WRIST_HEAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Item Checked:.
        /// </summary>
        public static string PCD_WV_ITEM_NUMBER_CHECKED {
            get {
                return ResourceManager.GetString("PCD_WV_ITEM_NUMBER_CHECKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Out of Spec Item:.
        /// </summary>
        public static string PCD_WV_ITEM_NUMBER_OUTOFSPEC {
            get {
                return ResourceManager.GetString("PCD_WV_ITEM_NUMBER_OUTOFSPEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X.
        /// </summary>
        public static string PCD_X {
            get {
                return ResourceManager.GetString("PCD_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X-.
        /// </summary>
        public static string PCD_X_MINUS {
            get {
                return ResourceManager.GetString("PCD_X_MINUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X+.
        /// </summary>
        public static string PCD_X_PLUS {
            get {
                return ResourceManager.GetString("PCD_X_PLUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XYZ.
        /// </summary>
        public static string PCD_XYZ {
            get {
                return ResourceManager.GetString("PCD_XYZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y.
        /// </summary>
        public static string PCD_Y {
            get {
                return ResourceManager.GetString("PCD_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y-.
        /// </summary>
        public static string PCD_Y_MINUS {
            get {
                return ResourceManager.GetString("PCD_Y_MINUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y+.
        /// </summary>
        public static string PCD_Y_PLUS {
            get {
                return ResourceManager.GetString("PCD_Y_PLUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to YES.
        /// </summary>
        public static string PCD_YES {
            get {
                return ResourceManager.GetString("PCD_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to YES OR NO.
        /// </summary>
        public static string PCD_YES_OR_NO {
            get {
                return ResourceManager.GetString("PCD_YES_OR_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z.
        /// </summary>
        public static string PCD_Z {
            get {
                return ResourceManager.GetString("PCD_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z-.
        /// </summary>
        public static string PCD_Z_MINUS {
            get {
                return ResourceManager.GetString("PCD_Z_MINUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z+.
        /// </summary>
        public static string PCD_Z_PLUS {
            get {
                return ResourceManager.GetString("PCD_Z_PLUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ZERO ANGLES.
        /// </summary>
        public static string PCD_ZERO_ANGLES {
            get {
                return ResourceManager.GetString("PCD_ZERO_ANGLES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ZERO POINT.
        /// </summary>
        public static string PCD_ZERO_POINT {
            get {
                return ResourceManager.GetString("PCD_ZERO_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POINTS DEVIATION.
        /// </summary>
        public static string POINT_DEVIATION_TABLE {
            get {
                return ResourceManager.GetString("POINT_DEVIATION_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label.
        /// </summary>
        public static string RING_CAL_LABEL {
            get {
                return ResourceManager.GetString("RING_CAL_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label.
        /// </summary>
        public static string ROT_TABLE_CAL_LABEL {
            get {
                return ResourceManager.GetString("ROT_TABLE_CAL_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADDITIONAL FEATURE SELECTED.
        /// </summary>
        public static string SECOND_LINE_FEATURE {
            get {
                return ResourceManager.GetString("SECOND_LINE_FEATURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADDITIONAL FEATURE SELECTED.
        /// </summary>
        public static string SECOND_POINT_FEATURE {
            get {
                return ResourceManager.GetString("SECOND_POINT_FEATURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   相繼特性已选取:.
        /// </summary>
        public static string SELECTED_FEATURES {
            get {
                return ResourceManager.GetString("SELECTED_FEATURES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SPHERE.
        /// </summary>
        public static string SPHERE_CAL_LABEL {
            get {
                return ResourceManager.GetString("SPHERE_CAL_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOLERANCE&quot;+&quot;.
        /// </summary>
        public static string TOL_DEVIATION {
            get {
                return ResourceManager.GetString("TOL_DEVIATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MEASURED.
        /// </summary>
        public static string TOL_MEASURED {
            get {
                return ResourceManager.GetString("TOL_MEASURED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOLERANCE&quot;-&quot;.
        /// </summary>
        public static string TOL_MINUSTOL {
            get {
                return ResourceManager.GetString("TOL_MINUSTOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOMINAL.
        /// </summary>
        public static string TOL_NOMINAL {
            get {
                return ResourceManager.GetString("TOL_NOMINAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OUT OF Tol.
        /// </summary>
        public static string TOL_OUTOFTOL {
            get {
                return ResourceManager.GetString("TOL_OUTOFTOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOLERANCE&quot;+&quot;.
        /// </summary>
        public static string TOL_PLUSTOL {
            get {
                return ResourceManager.GetString("TOL_PLUSTOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fanuc.
        /// </summary>
        public static string UI_CONFIG_TOOL_FANUC {
            get {
                return ResourceManager.GetString("UI_CONFIG_TOOL_FANUC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selvotro.
        /// </summary>
        public static string UI_CONFIG_TOOL_SELVOTRO {
            get {
                return ResourceManager.GetString("UI_CONFIG_TOOL_SELVOTRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pelvavel.
        /// </summary>
        public static string UI_CONFIG_TOOL_PELVAVEL {
            get {
                return ResourceManager.GetString("UI_CONFIG_TOOL_PELVAVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mitsubishi.
        /// </summary>
        public static string UI_CONFIG_TOOL_MITSUBISHI {
            get {
                return ResourceManager.GetString("UI_CONFIG_TOOL_MITSUBISHI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Morisieki.
        /// </summary>
        public static string UI_CONFIG_TOOL_MORISEIKI {
            get {
                return ResourceManager.GetString("UI_CONFIG_TOOL_MORISEIKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Okamoto.
        /// </summary>
        public static string UI_CONFIG_TOOL_OKAMOTO {
            get {
                return ResourceManager.GetString("UI_CONFIG_TOOL_OKAMOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lorvelio.
        /// </summary>
        public static string UI_CONFIG_TOOL_LORVELIO {
            get {
                return ResourceManager.GetString("UI_CONFIG_TOOL_LORVELIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to degree/minute.
        /// </summary>
        public static string UI_DEGREE_MINUTE {
            get {
                return ResourceManager.GetString("UI_DEGREE_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Path is empty. Please select local path.
        /// </summary>
        public static string UI_FILE_PATH_EMPTY {
            get {
                return ResourceManager.GetString("UI_FILE_PATH_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to inch/minute.
        /// </summary>
        public static string UI_INCH_MINUTE {
            get {
                return ResourceManager.GetString("UI_INCH_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mm/minute.
        /// </summary>
        public static string UI_MM_MINUTE {
            get {
                return ResourceManager.GetString("UI_MM_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe Direction:.
        /// </summary>
        public static string UI_PROBE_DIRECTION {
            get {
                return ResourceManager.GetString("UI_PROBE_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select local path File name.
        /// </summary>
        public static string UI_SELECT_LOCAL_PATH {
            get {
                return ResourceManager.GetString("UI_SELECT_LOCAL_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active Spindle and Machine Type don&apos;t match.
        ///
        ///OK to exit PC-DMIS.
        ///Then open CMDS SetUp in CMM-Menu and set Active Spindle.
        ///.
        /// </summary>
        public static string WARN_ACTIVE_SPINDLE_NOT_MATCH_MACHINE {
            get {
                return ResourceManager.GetString("WARN_ACTIVE_SPINDLE_NOT_MATCH_MACHINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotary Calibration STD RING parameters cannot be written to controller because the machine axes have moved since rotary calibration was performed.
        ///Only the commands for non-axis move macros will be generated.
        ///A rotary calibration is required to determine the correct positions of the axes. .
        /// </summary>
        public static string WARN_BAD_WRIST_ANGLE_CALIBRATION {
            get {
                return ResourceManager.GetString("WARN_BAD_WRIST_ANGLE_CALIBRATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot use MACRO for this machine. Reset EditGi / Ed_MBZ registry key.
        /// </summary>
        public static string WARN_CANNOT_USE_MACRO_FOR_MAKER {
            get {
                return ResourceManager.GetString("WARN_CANNOT_USE_MACRO_FOR_MAKER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Install has not been done properly!.
        ///This may cause unexpected problems, likes:
        ///1.DMIGR.DLL may not be loaded.
        ///2.REG directory cannot be found!
        ///             .
        /// </summary>
        public static string WARN_INSTALL_NOT_PROPERLY {
            get {
                return ResourceManager.GetString("WARN_INSTALL_NOT_PROPERLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last saved session is later than system date. Otherwise reset days left in Tips.
        /// </summary>
        public static string WARN_LAST_LATER_THAN_SYSTEM {
            get {
                return ResourceManager.GetString("WARN_LAST_LATER_THAN_SYSTEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Axis Index are Zero! Please do rotary calibration.
        /// </summary>
        public static string WARN_MAZ_AXIS_INDEX_ALL_ZERO {
            get {
                return ResourceManager.GetString("WARN_MAZ_AXIS_INDEX_ALL_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installer cannot find installation directory or DMIGR Registry. Irrectifiable!.
        /// </summary>
        public static string WARN_MISS_INSTALL_INFO_IN_REGISTRY {
            get {
                return ResourceManager.GetString("WARN_MISS_INSTALL_INFO_IN_REGISTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installation cannot go further.
        ///This may cause unexpected problems later!.
        /// </summary>
        public static string WARN_MISSED_INSTALL_INFO {
            get {
                return ResourceManager.GetString("WARN_MISSED_INSTALL_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dominant Axis: {0} is zero and guards can cause damage. Do not in any way rely upon guards for protection.
        /// </summary>
        public static string WARN_MSG_DOMINANT_AXIS_AT_ZERO {
            get {
                return ResourceManager.GetString("WARN_MSG_DOMINANT_AXIS_AT_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotary Calibration only support probe Z activation direction..
        /// </summary>
        public static string WARN_MSG_ONLY_SUPPORT_PROBE_Z_DIRECTION {
            get {
                return ResourceManager.GetString("WARN_MSG_ONLY_SUPPORT_PROBE_Z_DIRECTION", resourceCulture);
            }
        }
    }
}
