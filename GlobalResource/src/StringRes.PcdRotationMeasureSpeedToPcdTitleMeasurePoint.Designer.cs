#pragma warning disable 1591

namespace GlobalResource {
    
    
    public partial class StringRes {

        public static string PCD_ROTATION_MEASURE_SPEED {
            get {
                return ResourceManager.GetString("PCD_ROTATION_MEASURE_SPEED", resourceCulture);
            }
        }

        public static string PCD_ROTTABLE_CALIBRATION {
            get {
                return ResourceManager.GetString("PCD_ROTTABLE_CALIBRATION", resourceCulture);
            }
        }

        public static string PCD_RUN_PROMPT {
            get {
                return ResourceManager.GetString("PCD_RUN_PROMPT", resourceCulture);
            }
        }

        public static string PCD_RUNNING_PROGRAM {
            get {
                return ResourceManager.GetString("PCD_RUNNING_PROGRAM", resourceCulture);
            }
        }

        public static string PCD_SAFE_POINT {
            get {
                return ResourceManager.GetString("PCD_SAFE_POINT", resourceCulture);
            }
        }

        public static string PCD_SAFE_ROTAITON_HEIGHT_AT_PIVOT_STRING {
            get {
                return ResourceManager.GetString("PCD_SAFE_ROTAITON_HEIGHT_AT_PIVOT_STRING", resourceCulture);
            }
        }

        public static string PCD_SAFE_ROTATION_HEIGHT {
            get {
                return ResourceManager.GetString("PCD_SAFE_ROTATION_HEIGHT", resourceCulture);
            }
        }

        public static string PCD_SAVE {
            get {
                return ResourceManager.GetString("PCD_SAVE", resourceCulture);
            }
        }

        public static string PCD_SAVE_AS_SYMBOL {
            get {
                return ResourceManager.GetString("PCD_SAVE_AS_SYMBOL", resourceCulture);
            }
        }

        public static string PCD_SAVE_CHANGE_FOR_COMMAND {
            get {
                return ResourceManager.GetString("PCD_SAVE_CHANGE_FOR_COMMAND", resourceCulture);
            }
        }

        public static string PCD_SAVE_CONFIGURATION {
            get {
                return ResourceManager.GetString("PCD_SAVE_CONFIGURATION", resourceCulture);
            }
        }

        public static string PCD_SAVE_REPORT_RTF {
            get {
                return ResourceManager.GetString("PCD_SAVE_REPORT_RTF", resourceCulture);
            }
        }

        public static string PCD_SAVED_PATH {
            get {
                return ResourceManager.GetString("PCD_SAVED_PATH", resourceCulture);
            }
        }

        public static string PCD_SCREEN_SETUP {
            get {
                return ResourceManager.GetString("PCD_SCREEN_SETUP", resourceCulture);
            }
        }

        public static string PCD_SECOND {
            get {
                return ResourceManager.GetString("PCD_SECOND", resourceCulture);
            }
        }

        public static string PCD_SECOND_SIDE_LENGTH {
            get {
                return ResourceManager.GetString("PCD_SECOND_SIDE_LENGTH", resourceCulture);
            }
        }

        public static string PCD_SECOND_SPINDLE_ACTIVE {
            get {
                return ResourceManager.GetString("PCD_SECOND_SPINDLE_ACTIVE", resourceCulture);
            }
        }

        public static string PCD_SEL_FEATURES_DEFINE_G68 {
            get {
                return ResourceManager.GetString("PCD_SEL_FEATURES_DEFINE_G68", resourceCulture);
            }
        }

        public static string PCD_SELECT_AXIS {
            get {
                return ResourceManager.GetString("PCD_SELECT_AXIS", resourceCulture);
            }
        }

        public static string PCD_SELECT_DIAM_MODE {
            get {
                return ResourceManager.GetString("PCD_SELECT_DIAM_MODE", resourceCulture);
            }
        }

        public static string PCD_SELECT_DIRECTION {
            get {
                return ResourceManager.GetString("PCD_SELECT_DIRECTION", resourceCulture);
            }
        }

        public static string PCD_SELECT_FEATURE_FOR_UPDATE_TOOL_LENGTH {
            get {
                return ResourceManager.GetString("PCD_SELECT_FEATURE_FOR_UPDATE_TOOL_LENGTH", resourceCulture);
            }
        }

        public static string PCD_SELECT_FEATURES_FOR_WRITE {
            get {
                return ResourceManager.GetString("PCD_SELECT_FEATURES_FOR_WRITE", resourceCulture);
            }
        }

        public static string PCD_SELECT_FEATURES_TO_CONSTRUCT {
            get {
                return ResourceManager.GetString("PCD_SELECT_FEATURES_TO_CONSTRUCT", resourceCulture);
            }
        }

        public static string PCD_SELECT_FROM_USER_STRING {
            get {
                return ResourceManager.GetString("PCD_SELECT_FROM_USER_STRING", resourceCulture);
            }
        }

        public static string PCD_SELECT_PROBE {
            get {
                return ResourceManager.GetString("PCD_SELECT_PROBE", resourceCulture);
            }
        }

        public static string PCD_SELECT_RUN_PROMPT {
            get {
                return ResourceManager.GetString("PCD_SELECT_RUN_PROMPT", resourceCulture);
            }
        }

        public static string PCD_SELECT_SIGN_MODE {
            get {
                return ResourceManager.GetString("PCD_SELECT_SIGN_MODE", resourceCulture);
            }
        }

        public static string PCD_SELECT_TYPE {
            get {
                return ResourceManager.GetString("PCD_SELECT_TYPE", resourceCulture);
            }
        }

        public static string PCD_SELECT_UPDATE_WORKOFFSET {
            get {
                return ResourceManager.GetString("PCD_SELECT_UPDATE_WORKOFFSET", resourceCulture);
            }
        }

        public static string PCD_SELECT_WKO_TO_USE {
            get {
                return ResourceManager.GetString("PCD_SELECT_WKO_TO_USE", resourceCulture);
            }
        }

        public static string PCD_SELECT_WORK_OFFSET {
            get {
                return ResourceManager.GetString("PCD_SELECT_WORK_OFFSET", resourceCulture);
            }
        }

        public static string PCD_SELECT_WORKOFFSET {
            get {
                return ResourceManager.GetString("PCD_SELECT_WORKOFFSET", resourceCulture);
            }
        }

        public static string PCD_SELECTED_WORK_OFFSET {
            get {
                return ResourceManager.GetString("PCD_SELECTED_WORK_OFFSET", resourceCulture);
            }
        }

        public static string PCD_SENDING_DATA_TO_NC_SERVER {
            get {
                return ResourceManager.GetString("PCD_SENDING_DATA_TO_NC_SERVER", resourceCulture);
            }
        }

        public static string PCD_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("PCD_SERIAL_NUMBER", resourceCulture);
            }
        }

        public static string PCD_SET_OFFSET {
            get {
                return ResourceManager.GetString("PCD_SET_OFFSET", resourceCulture);
            }
        }

        public static string PCD_SET_ONE_AXIS_WORKOFFSET {
            get {
                return ResourceManager.GetString("PCD_SET_ONE_AXIS_WORKOFFSET", resourceCulture);
            }
        }

        public static string PCD_SET_PASSWORD {
            get {
                return ResourceManager.GetString("PCD_SET_PASSWORD", resourceCulture);
            }
        }

        public static string PCD_SET_PROBE_LENGTH {
            get {
                return ResourceManager.GetString("PCD_SET_PROBE_LENGTH", resourceCulture);
            }
        }

        public static string PCD_SET_ROT_AXIS_ANGLE {
            get {
                return ResourceManager.GetString("PCD_SET_ROT_AXIS_ANGLE", resourceCulture);
            }
        }

        public static string PCD_SET_ROT_AXIS_ANGLE_FLAT {
            get {
                return ResourceManager.GetString("PCD_SET_ROT_AXIS_ANGLE_FLAT", resourceCulture);
            }
        }

        public static string PCD_SET_ROT_AXIS_ANGLE_KEY {
            get {
                return ResourceManager.GetString("PCD_SET_ROT_AXIS_ANGLE_KEY", resourceCulture);
            }
        }

        public static string PCD_SET_ROT_AXIS_ANGLE_KEYWAY {
            get {
                return ResourceManager.GetString("PCD_SET_ROT_AXIS_ANGLE_KEYWAY", resourceCulture);
            }
        }

        public static string PCD_SET_ROT_AXIS_WITH_PLANE {
            get {
                return ResourceManager.GetString("PCD_SET_ROT_AXIS_WITH_PLANE", resourceCulture);
            }
        }

        public static string PCD_SET_ROTATION_ANGLE_WKO {
            get {
                return ResourceManager.GetString("PCD_SET_ROTATION_ANGLE_WKO", resourceCulture);
            }
        }

        public static string PCD_SET_SAFE_MOVE_HEIGHT {
            get {
                return ResourceManager.GetString("PCD_SET_SAFE_MOVE_HEIGHT", resourceCulture);
            }
        }

        public static string PCD_SET_THREE_AXES_WKO_SPHERE {
            get {
                return ResourceManager.GetString("PCD_SET_THREE_AXES_WKO_SPHERE", resourceCulture);
            }
        }

        public static string PCD_SET_TWO_AXES_WORKOFF_BOSS {
            get {
                return ResourceManager.GetString("PCD_SET_TWO_AXES_WORKOFF_BOSS", resourceCulture);
            }
        }

        public static string PCD_SET_TWO_AXES_WORKOFFSET_BORE {
            get {
                return ResourceManager.GetString("PCD_SET_TWO_AXES_WORKOFFSET_BORE", resourceCulture);
            }
        }

        public static string PCD_SET_TWO_AXES_WORKOFFSET_ID_CORNER {
            get {
                return ResourceManager.GetString("PCD_SET_TWO_AXES_WORKOFFSET_ID_CORNER", resourceCulture);
            }
        }

        public static string PCD_SET_TWO_AXES_WORKOFFSET_OD_CORNER {
            get {
                return ResourceManager.GetString("PCD_SET_TWO_AXES_WORKOFFSET_OD_CORNER", resourceCulture);
            }
        }

        public static string PCD_SET_WRIST_CAL_ANGLES {
            get {
                return ResourceManager.GetString("PCD_SET_WRIST_CAL_ANGLES", resourceCulture);
            }
        }

        public static string PCD_SETTING {
            get {
                return ResourceManager.GetString("PCD_SETTING", resourceCulture);
            }
        }

        public static string PCD_SETTINGS {
            get {
                return ResourceManager.GetString("PCD_SETTINGS", resourceCulture);
            }
        }

        public static string PCD_SETTINGS_BASE {
            get {
                return ResourceManager.GetString("PCD_SETTINGS_BASE", resourceCulture);
            }
        }

        public static string PCD_SETUP_PROBING {
            get {
                return ResourceManager.GetString("PCD_SETUP_PROBING", resourceCulture);
            }
        }

        public static string PCD_SETUP_PWD {
            get {
                return ResourceManager.GetString("PCD_SETUP_PWD", resourceCulture);
            }
        }

        public static string PCD_SETUP_WORKFACE {
            get {
                return ResourceManager.GetString("PCD_SETUP_WORKFACE", resourceCulture);
            }
        }

        public static string PCD_SETUP_WORKFACE_ORI {
            get {
                return ResourceManager.GetString("PCD_SETUP_WORKFACE_ORI", resourceCulture);
            }
        }

        public static string PCD_SHAFT_ROTATION {
            get {
                return ResourceManager.GetString("PCD_SHAFT_ROTATION", resourceCulture);
            }
        }

        public static string PCD_SHAPE {
            get {
                return ResourceManager.GetString("PCD_SHAPE", resourceCulture);
            }
        }

        public static string PCD_SHIFT {
            get {
                return ResourceManager.GetString("PCD_SHIFT", resourceCulture);
            }
        }

        public static string PCD_Shift_Distance_Z {
            get {
                return ResourceManager.GetString("PCD_Shift_Distance_Z", resourceCulture);
            }
        }

        public static string PCD_SHUTDOWN {
            get {
                return ResourceManager.GetString("PCD_SHUTDOWN", resourceCulture);
            }
        }

        public static string PCD_SINGLE_SELECT_MODE {
            get {
                return ResourceManager.GetString("PCD_SINGLE_SELECT_MODE", resourceCulture);
            }
        }

        public static string PCD_SINGLE_TABLE {
            get {
                return ResourceManager.GetString("PCD_SINGLE_TABLE", resourceCulture);
            }
        }

        public static string PCD_SIZE {
            get {
                return ResourceManager.GetString("PCD_SIZE", resourceCulture);
            }
        }

        public static string PCD_Skew {
            get {
                return ResourceManager.GetString("PCD_Skew", resourceCulture);
            }
        }

        public static string PCD_SKIP_FEATURE_FRAME {
            get {
                return ResourceManager.GetString("PCD_SKIP_FEATURE_FRAME", resourceCulture);
            }
        }

        public static string PCD_SLICE_ANGLE {
            get {
                return ResourceManager.GetString("PCD_SLICE_ANGLE", resourceCulture);
            }
        }

        public static string PCD_SLOW_PROBING_FEED_RATE_STRING {
            get {
                return ResourceManager.GetString("PCD_SLOW_PROBING_FEED_RATE_STRING", resourceCulture);
            }
        }

        public static string PCD_SNAP_DECIMAL_ACCURACY {
            get {
                return ResourceManager.GetString("PCD_SNAP_DECIMAL_ACCURACY", resourceCulture);
            }
        }

        public static string PCD_SNAP_DIMENSION {
            get {
                return ResourceManager.GetString("PCD_SNAP_DIMENSION", resourceCulture);
            }
        }

        public static string PCD_SNAP_VALUE {
            get {
                return ResourceManager.GetString("PCD_SNAP_VALUE", resourceCulture);
            }
        }

        public static string PCD_Sort_Comment {
            get {
                return ResourceManager.GetString("PCD_Sort_Comment", resourceCulture);
            }
        }

        public static string PCD_Sort_Date {
            get {
                return ResourceManager.GetString("PCD_Sort_Date", resourceCulture);
            }
        }

        public static string PCD_Sort_Name {
            get {
                return ResourceManager.GetString("PCD_Sort_Name", resourceCulture);
            }
        }

        public static string PCD_Sort_Spindle {
            get {
                return ResourceManager.GetString("PCD_Sort_Spindle", resourceCulture);
            }
        }

        public static string PCD_SPEED {
            get {
                return ResourceManager.GetString("PCD_SPEED", resourceCulture);
            }
        }

        public static string PCD_SPHERE_DEVIATION_TABLE {
            get {
                return ResourceManager.GetString("PCD_SPHERE_DEVIATION_TABLE", resourceCulture);
            }
        }

        public static string PCD_SPHERE_TOOL_DEFINITION {
            get {
                return ResourceManager.GetString("PCD_SPHERE_TOOL_DEFINITION", resourceCulture);
            }
        }

        public static string PCD_SPINDLE_PARAMETERS {
            get {
                return ResourceManager.GetString("PCD_SPINDLE_PARAMETERS", resourceCulture);
            }
        }

        public static string PCD_SPINDLE_POSITIONING {
            get {
                return ResourceManager.GetString("PCD_SPINDLE_POSITIONING", resourceCulture);
            }
        }

        public static string PCD_STACKED_TABLE {
            get {
                return ResourceManager.GetString("PCD_STACKED_TABLE", resourceCulture);
            }
        }

        public static string PCD_START_ANGLE {
            get {
                return ResourceManager.GetString("PCD_START_ANGLE", resourceCulture);
            }
        }

        public static string PCD_START_AT {
            get {
                return ResourceManager.GetString("PCD_START_AT", resourceCulture);
            }
        }

        public static string PCD_START_POSITION_X {
            get {
                return ResourceManager.GetString("PCD_START_POSITION_X", resourceCulture);
            }
        }

        public static string PCD_START_POSITION_Y {
            get {
                return ResourceManager.GetString("PCD_START_POSITION_Y", resourceCulture);
            }
        }

        public static string PCD_START_POSITION_Z {
            get {
                return ResourceManager.GetString("PCD_START_POSITION_Z", resourceCulture);
            }
        }

        public static string PCD_START_PROGRAM_MACRO {
            get {
                return ResourceManager.GetString("PCD_START_PROGRAM_MACRO", resourceCulture);
            }
        }

        public static string PCD_START_SIDE_LENGTH {
            get {
                return ResourceManager.GetString("PCD_START_SIDE_LENGTH", resourceCulture);
            }
        }

        public static string PCD_START_SIDE_OFFSETS {
            get {
                return ResourceManager.GetString("PCD_START_SIDE_OFFSETS", resourceCulture);
            }
        }

        public static string PCD_STATE {
            get {
                return ResourceManager.GetString("PCD_STATE", resourceCulture);
            }
        }

        public static string PCD_STATISTICS {
            get {
                return ResourceManager.GetString("PCD_STATISTICS", resourceCulture);
            }
        }

        public static string PCD_STATISTICS_SAVE_OPTION {
            get {
                return ResourceManager.GetString("PCD_STATISTICS_SAVE_OPTION", resourceCulture);
            }
        }

        public static string PCD_STATUS {
            get {
                return ResourceManager.GetString("PCD_STATUS", resourceCulture);
            }
        }

        public static string PCD_STATUS_INFORMATION {
            get {
                return ResourceManager.GetString("PCD_STATUS_INFORMATION", resourceCulture);
            }
        }

        public static string PCD_STEP {
            get {
                return ResourceManager.GetString("PCD_STEP", resourceCulture);
            }
        }

        public static string PCD_STOP {
            get {
                return ResourceManager.GetString("PCD_STOP", resourceCulture);
            }
        }

        public static string PCD_STRING_ACTIVE_SPINDLE {
            get {
                return ResourceManager.GetString("PCD_STRING_ACTIVE_SPINDLE", resourceCulture);
            }
        }

        public static string PCD_STRING_CREATED_TIME {
            get {
                return ResourceManager.GetString("PCD_STRING_CREATED_TIME", resourceCulture);
            }
        }

        public static string PCD_STRING_MEASUREMENT_TIME {
            get {
                return ResourceManager.GetString("PCD_STRING_MEASUREMENT_TIME", resourceCulture);
            }
        }

        public static string PCD_STRING_PROGRAM_NAME {
            get {
                return ResourceManager.GetString("PCD_STRING_PROGRAM_NAME", resourceCulture);
            }
        }

        public static string PCD_STRING_SPINDLE_TYPE {
            get {
                return ResourceManager.GetString("PCD_STRING_SPINDLE_TYPE", resourceCulture);
            }
        }

        public static string PCD_SUB_SPINDLE {
            get {
                return ResourceManager.GetString("PCD_SUB_SPINDLE", resourceCulture);
            }
        }

        public static string PCD_SUB_SPINDLE_TITLE {
            get {
                return ResourceManager.GetString("PCD_SUB_SPINDLE_TITLE", resourceCulture);
            }
        }

        public static string PCD_SURFACE_DIRECTION {
            get {
                return ResourceManager.GetString("PCD_SURFACE_DIRECTION", resourceCulture);
            }
        }

        public static string PCD_SYSTEM_MESSAGES {
            get {
                return ResourceManager.GetString("PCD_SYSTEM_MESSAGES", resourceCulture);
            }
        }

        public static string PCD_TABLE_CALIBRATION {
            get {
                return ResourceManager.GetString("PCD_TABLE_CALIBRATION", resourceCulture);
            }
        }

        public static string PCD_TABLE_TYPE {
            get {
                return ResourceManager.GetString("PCD_TABLE_TYPE", resourceCulture);
            }
        }

        public static string PCD_TANGENT {
            get {
                return ResourceManager.GetString("PCD_TANGENT", resourceCulture);
            }
        }

        public static string PCD_TARGET_COMPENSATION {
            get {
                return ResourceManager.GetString("PCD_TARGET_COMPENSATION", resourceCulture);
            }
        }

        public static string PCD_TARGET_FEATURE {
            get {
                return ResourceManager.GetString("PCD_TARGET_FEATURE", resourceCulture);
            }
        }

        public static string PCD_TARGET_MEASURED {
            get {
                return ResourceManager.GetString("PCD_TARGET_MEASURED", resourceCulture);
            }
        }

        public static string PCD_TARGET_NOMINAL {
            get {
                return ResourceManager.GetString("PCD_TARGET_NOMINAL", resourceCulture);
            }
        }

        public static string PCD_TARGET_POSITION_FOR_PROBE_TIP {
            get {
                return ResourceManager.GetString("PCD_TARGET_POSITION_FOR_PROBE_TIP", resourceCulture);
            }
        }

        public static string PCD_TARGET_TOOL {
            get {
                return ResourceManager.GetString("PCD_TARGET_TOOL", resourceCulture);
            }
        }

        public static string PCD_TARGET_TURRET {
            get {
                return ResourceManager.GetString("PCD_TARGET_TURRET", resourceCulture);
            }
        }

        public static string PCD_TARGET_WORK_OFFSET {
            get {
                return ResourceManager.GetString("PCD_TARGET_WORK_OFFSET", resourceCulture);
            }
        }

        public static string PCD_TEL {
            get {
                return ResourceManager.GetString("PCD_TEL", resourceCulture);
            }
        }

        public static string PCD_TEXT_FOR_WRITE_VAR_ANGLE_IN_X {
            get {
                return ResourceManager.GetString("PCD_TEXT_FOR_WRITE_VAR_ANGLE_IN_X", resourceCulture);
            }
        }

        public static string PCD_TEXT_FOR_WRITE_VAR_ANGLE_IN_Y {
            get {
                return ResourceManager.GetString("PCD_TEXT_FOR_WRITE_VAR_ANGLE_IN_Y", resourceCulture);
            }
        }

        public static string PCD_THEO {
            get {
                return ResourceManager.GetString("PCD_THEO", resourceCulture);
            }
        }

        public static string PCD_THREE_AXES_REPORTING {
            get {
                return ResourceManager.GetString("PCD_THREE_AXES_REPORTING", resourceCulture);
            }
        }

        public static string PCD_TIME {
            get {
                return ResourceManager.GetString("PCD_TIME", resourceCulture);
            }
        }

        public static string PCD_TIME_STAMP {
            get {
                return ResourceManager.GetString("PCD_TIME_STAMP", resourceCulture);
            }
        }

        public static string PCD_TIMING_FILE {
            get {
                return ResourceManager.GetString("PCD_TIMING_FILE", resourceCulture);
            }
        }

        public static string PCD_TIMING_OUTPUT {
            get {
                return ResourceManager.GetString("PCD_TIMING_OUTPUT", resourceCulture);
            }
        }

        public static string PCD_TIP_ACTIVATE_COORD_ROTATE {
            get {
                return ResourceManager.GetString("PCD_TIP_ACTIVATE_COORD_ROTATE", resourceCulture);
            }
        }

        public static string PCD_TIP_ADD_COMMAND {
            get {
                return ResourceManager.GetString("PCD_TIP_ADD_COMMAND", resourceCulture);
            }
        }

        public static string PCD_TIP_CANCEL_STEPS {
            get {
                return ResourceManager.GetString("PCD_TIP_CANCEL_STEPS", resourceCulture);
            }
        }

        public static string PCD_TIP_CONSTRUCT_CIRCLE {
            get {
                return ResourceManager.GetString("PCD_TIP_CONSTRUCT_CIRCLE", resourceCulture);
            }
        }

        public static string PCD_TIP_CONSTRUCT_CYLINDER {
            get {
                return ResourceManager.GetString("PCD_TIP_CONSTRUCT_CYLINDER", resourceCulture);
            }
        }

        public static string PCD_TIP_CONSTRUCT_LINE {
            get {
                return ResourceManager.GetString("PCD_TIP_CONSTRUCT_LINE", resourceCulture);
            }
        }

        public static string PCD_TIP_CONSTRUCT_POINT {
            get {
                return ResourceManager.GetString("PCD_TIP_CONSTRUCT_POINT", resourceCulture);
            }
        }

        public static string PCD_TIP_CONTINUE {
            get {
                return ResourceManager.GetString("PCD_TIP_CONTINUE", resourceCulture);
            }
        }

        public static string PCD_TIP_DELETE_COMMAND {
            get {
                return ResourceManager.GetString("PCD_TIP_DELETE_COMMAND", resourceCulture);
            }
        }

        public static string PCD_TIP_DIAMETER {
            get {
                return ResourceManager.GetString("PCD_TIP_DIAMETER", resourceCulture);
            }
        }

        public static string PCD_TIP_FACE {
            get {
                return ResourceManager.GetString("PCD_TIP_FACE", resourceCulture);
            }
        }

        public static string PCD_TIP_LAST_STEP {
            get {
                return ResourceManager.GetString("PCD_TIP_LAST_STEP", resourceCulture);
            }
        }

        public static string PCD_TIP_NEXT_STEP {
            get {
                return ResourceManager.GetString("PCD_TIP_NEXT_STEP", resourceCulture);
            }
        }

        public static string PCD_TIP_NOMINAL {
            get {
                return ResourceManager.GetString("PCD_TIP_NOMINAL", resourceCulture);
            }
        }

        public static string PCD_TIP_OFFSET {
            get {
                return ResourceManager.GetString("PCD_TIP_OFFSET", resourceCulture);
            }
        }

        public static string PCD_TIPCENTER {
            get {
                return ResourceManager.GetString("PCD_TIPCENTER", resourceCulture);
            }
        }

        public static string PCD_TIPS_ADD_ANGLE_TO_POSITION_LIST {
            get {
                return ResourceManager.GetString("PCD_TIPS_ADD_ANGLE_TO_POSITION_LIST", resourceCulture);
            }
        }

        public static string PCD_TIPS_CLEAR_POSITION_LIST {
            get {
                return ResourceManager.GetString("PCD_TIPS_CLEAR_POSITION_LIST", resourceCulture);
            }
        }

        public static string PCD_TIPS_GEN_POSITION_LIST {
            get {
                return ResourceManager.GetString("PCD_TIPS_GEN_POSITION_LIST", resourceCulture);
            }
        }

        public static string PCD_TITLE_CONNECTION {
            get {
                return ResourceManager.GetString("PCD_TITLE_CONNECTION", resourceCulture);
            }
        }

        public static string PCD_TITLE_CONSTRUCT_CIRCLE {
            get {
                return ResourceManager.GetString("PCD_TITLE_CONSTRUCT_CIRCLE", resourceCulture);
            }
        }

        public static string PCD_TITLE_CONSTRUCT_CYLINDER {
            get {
                return ResourceManager.GetString("PCD_TITLE_CONSTRUCT_CYLINDER", resourceCulture);
            }
        }

        public static string PCD_TITLE_CONSTRUCT_LINE {
            get {
                return ResourceManager.GetString("PCD_TITLE_CONSTRUCT_LINE", resourceCulture);
            }
        }

        public static string PCD_TITLE_CONSTRUCT_POINT {
            get {
                return ResourceManager.GetString("PCD_TITLE_CONSTRUCT_POINT", resourceCulture);
            }
        }

        public static string PCD_TITLE_DEFINE_FEATURE_FRAME {
            get {
                return ResourceManager.GetString("PCD_TITLE_DEFINE_FEATURE_FRAME", resourceCulture);
            }
        }

        public static string PCD_TITLE_DEFINE_REPORT {
            get {
                return ResourceManager.GetString("PCD_TITLE_DEFINE_REPORT", resourceCulture);
            }
        }

        public static string PCD_TITLE_DISCONNECTION {
            get {
                return ResourceManager.GetString("PCD_TITLE_DISCONNECTION", resourceCulture);
            }
        }

        public static string PCD_TITLE_EDIT {
            get {
                return ResourceManager.GetString("PCD_TITLE_EDIT", resourceCulture);
            }
        }

        public static string PCD_TITLE_FIND_RING {
            get {
                return ResourceManager.GetString("PCD_TITLE_FIND_RING", resourceCulture);
            }
        }

        public static string PCD_TITLE_FIND_SPHERE_FOR_CAL {
            get {
                return ResourceManager.GetString("PCD_TITLE_FIND_SPHERE_FOR_CAL", resourceCulture);
            }
        }

        public static string PCD_TITLE_FIND_SPHERE_TOOL {
            get {
                return ResourceManager.GetString("PCD_TITLE_FIND_SPHERE_TOOL", resourceCulture);
            }
        }

        public static string PCD_TITLE_G68 {
            get {
                return ResourceManager.GetString("PCD_TITLE_G68", resourceCulture);
            }
        }

        public static string PCD_TITLE_INFORMATION_MANAGER {
            get {
                return ResourceManager.GetString("PCD_TITLE_INFORMATION_MANAGER", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_CIRCLE_BORE {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_CIRCLE_BORE", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_CIRCLE_BOSS {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_CIRCLE_BOSS", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_CIRCLE_SHAFT {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_CIRCLE_SHAFT", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_CONE_INSIDE {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_CONE_INSIDE", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_CONE_OUTSIDE {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_CONE_OUTSIDE", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_CORNER_INSIDE {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_CORNER_INSIDE", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_CORNER_OUTSIDE {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_CORNER_OUTSIDE", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_CURVE3D {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_CURVE3D", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_CYLINDER_BORE {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_CYLINDER_BORE", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_CYLINDER_BOSS {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_CYLINDER_BOSS", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_FLAT {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_FLAT", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_KEY {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_KEY", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_KEYWAY {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_KEYWAY", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_LINE {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_LINE", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_PLANE {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_PLANE", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_POCKET {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_POCKET", resourceCulture);
            }
        }

        public static string PCD_TITLE_MEASURE_POINT {
            get {
                return ResourceManager.GetString("PCD_TITLE_MEASURE_POINT", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
