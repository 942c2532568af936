namespace GlobalResource {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class StringRes {
        
        /// <summary>
        ///   Returns the string MSG_PRIMARY_DIRECTION_DEFINITION.
        /// </summary>
        public static string MSG_PRIMARY_DIRECTION_DEFINITION {
            get {
                return ResourceManager.GetString("MSG_PRIMARY_DIRECTION_DEFINITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PRINTER_ERROR.
        /// </summary>
        public static string MSG_PRINTER_ERROR {
            get {
                return ResourceManager.GetString("MSG_PRINTER_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROBE_CALI_DATETIME_TYPE.
        /// </summary>
        public static string MSG_PROBE_CALI_DATETIME_TYPE {
            get {
                return ResourceManager.GetString("MSG_PROBE_CALI_DATETIME_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROBE_CAN_NOT_ADD.
        /// </summary>
        public static string MSG_PROBE_CAN_NOT_ADD {
            get {
                return ResourceManager.GetString("MSG_PROBE_CAN_NOT_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROBE_CONFIRM_OR_EXECUTE.
        /// </summary>
        public static string MSG_PROBE_CONFIRM_OR_EXECUTE {
            get {
                return ResourceManager.GetString("MSG_PROBE_CONFIRM_OR_EXECUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROBE_FILE_NAME_EXIST.
        /// </summary>
        public static string MSG_PROBE_FILE_NAME_EXIST {
            get {
                return ResourceManager.GetString("MSG_PROBE_FILE_NAME_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROBE_NOT_CAL.
        /// </summary>
        public static string MSG_PROBE_NOT_CAL {
            get {
                return ResourceManager.GetString("MSG_PROBE_NOT_CAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROBE_NOT_CALIBRATED.
        /// </summary>
        public static string MSG_PROBE_NOT_CALIBRATED {
            get {
                return ResourceManager.GetString("MSG_PROBE_NOT_CALIBRATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROBE_NOT_HAVE.
        /// </summary>
        public static string MSG_PROBE_NOT_HAVE {
            get {
                return ResourceManager.GetString("MSG_PROBE_NOT_HAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROBE_NOT_HAVE_WARNING.
        /// </summary>
        public static string MSG_PROBE_NOT_HAVE_WARNING {
            get {
                return ResourceManager.GetString("MSG_PROBE_NOT_HAVE_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROBE_REQUIRED.
        /// </summary>
        public static string MSG_PROBE_REQUIRED {
            get {
                return ResourceManager.GetString("MSG_PROBE_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROCESS_OBJ_DISPOSED.
        /// </summary>
        public static string MSG_PROCESS_OBJ_DISPOSED {
            get {
                return ResourceManager.GetString("MSG_PROCESS_OBJ_DISPOSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROGRAM_EXECUTED_ON_DATETIME.
        /// </summary>
        public static string MSG_PROGRAM_EXECUTED_ON_DATETIME {
            get {
                return ResourceManager.GetString("MSG_PROGRAM_EXECUTED_ON_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PROGRAM_NOT_EXIST.
        /// </summary>
        public static string MSG_PROGRAM_NOT_EXIST {
            get {
                return ResourceManager.GetString("MSG_PROGRAM_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PWD_INCORRECT.
        /// </summary>
        public static string MSG_PWD_INCORRECT {
            get {
                return ResourceManager.GetString("MSG_PWD_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_PWD_NOT_IDENTICAL.
        /// </summary>
        public static string MSG_PWD_NOT_IDENTICAL {
            get {
                return ResourceManager.GetString("MSG_PWD_NOT_IDENTICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_QUIT_WARNING.
        /// </summary>
        public static string MSG_QUIT_WARNING {
            get {
                return ResourceManager.GetString("MSG_QUIT_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_READ_MACHINE.
        /// </summary>
        public static string MSG_READ_MACHINE {
            get {
                return ResourceManager.GetString("MSG_READ_MACHINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_REMOVE_CLP_WITH_CMDS.
        /// </summary>
        public static string MSG_REMOVE_CLP_WITH_CMDS {
            get {
                return ResourceManager.GetString("MSG_REMOVE_CLP_WITH_CMDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_REMOVE_COMMAND.
        /// </summary>
        public static string MSG_REMOVE_COMMAND {
            get {
                return ResourceManager.GetString("MSG_REMOVE_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_REMOVE_TOP_CLP.
        /// </summary>
        public static string MSG_REMOVE_TOP_CLP {
            get {
                return ResourceManager.GetString("MSG_REMOVE_TOP_CLP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_REPORT_AUTO_SAVED_PATH.
        /// </summary>
        public static string MSG_REPORT_AUTO_SAVED_PATH {
            get {
                return ResourceManager.GetString("MSG_REPORT_AUTO_SAVED_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_REPORT_SAVED_TO.
        /// </summary>
        public static string MSG_REPORT_SAVED_TO {
            get {
                return ResourceManager.GetString("MSG_REPORT_SAVED_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_REQUIRE_VALID_MACRO_VARIABLE.
        /// </summary>
        public static string MSG_REQUIRE_VALID_MACRO_VARIABLE {
            get {
                return ResourceManager.GetString("MSG_REQUIRE_VALID_MACRO_VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_RESERVED_PRG_NAME_USED.
        /// </summary>
        public static string MSG_RESERVED_PRG_NAME_USED {
            get {
                return ResourceManager.GetString("MSG_RESERVED_PRG_NAME_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_RESTORE_FOLDER_NOT_FOUND.
        /// </summary>
        public static string MSG_RESTORE_FOLDER_NOT_FOUND {
            get {
                return ResourceManager.GetString("MSG_RESTORE_FOLDER_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_RING.
        /// </summary>
        public static string MSG_RING {
            get {
                return ResourceManager.GetString("MSG_RING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_RING_CAL_FIND_CENTER.
        /// </summary>
        public static string MSG_RING_CAL_FIND_CENTER {
            get {
                return ResourceManager.GetString("MSG_RING_CAL_FIND_CENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_RING_CALIBRATION_JOG.
        /// </summary>
        public static string MSG_RING_CALIBRATION_JOG {
            get {
                return ResourceManager.GetString("MSG_RING_CALIBRATION_JOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_ROT_TABLE.
        /// </summary>
        public static string MSG_ROT_TABLE {
            get {
                return ResourceManager.GetString("MSG_ROT_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_ROTATE_HEAD_LEARN.
        /// </summary>
        public static string MSG_ROTATE_HEAD_LEARN {
            get {
                return ResourceManager.GetString("MSG_ROTATE_HEAD_LEARN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_ROTTABLE_CALIBRATED_PROBE_REQUIRED.
        /// </summary>
        public static string MSG_ROTTABLE_CALIBRATED_PROBE_REQUIRED {
            get {
                return ResourceManager.GetString("MSG_ROTTABLE_CALIBRATED_PROBE_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SAVE_AND_CREATE_NEW.
        /// </summary>
        public static string MSG_SAVE_AND_CREATE_NEW {
            get {
                return ResourceManager.GetString("MSG_SAVE_AND_CREATE_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SAVE_CAL_RESULTS.
        /// </summary>
        public static string MSG_SAVE_CAL_RESULTS {
            get {
                return ResourceManager.GetString("MSG_SAVE_CAL_RESULTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SAVE_CHANGE_ON_SETUP.
        /// </summary>
        public static string MSG_SAVE_CHANGE_ON_SETUP {
            get {
                return ResourceManager.GetString("MSG_SAVE_CHANGE_ON_SETUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SAVE_CHANGE_SETUP_NOT_REQUIRED.
        /// </summary>
        public static string MSG_SAVE_CHANGE_SETUP_NOT_REQUIRED {
            get {
                return ResourceManager.GetString("MSG_SAVE_CHANGE_SETUP_NOT_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SAVE_COMMAND_START_NEW.
        /// </summary>
        public static string MSG_SAVE_COMMAND_START_NEW {
            get {
                return ResourceManager.GetString("MSG_SAVE_COMMAND_START_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SAVE_CURRENT_PRG.
        /// </summary>
        public static string MSG_SAVE_CURRENT_PRG {
            get {
                return ResourceManager.GetString("MSG_SAVE_CURRENT_PRG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SAVE_PRG_BEFORE_QUIT.
        /// </summary>
        public static string MSG_SAVE_PRG_BEFORE_QUIT {
            get {
                return ResourceManager.GetString("MSG_SAVE_PRG_BEFORE_QUIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SELECT_PROBE.
        /// </summary>
        public static string MSG_SELECT_PROBE {
            get {
                return ResourceManager.GetString("MSG_SELECT_PROBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SELECT_SPINDLE_AT_FIRST.
        /// </summary>
        public static string MSG_SELECT_SPINDLE_AT_FIRST {
            get {
                return ResourceManager.GetString("MSG_SELECT_SPINDLE_AT_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SELECT_SPINDLE_EDIT.
        /// </summary>
        public static string MSG_SELECT_SPINDLE_EDIT {
            get {
                return ResourceManager.GetString("MSG_SELECT_SPINDLE_EDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SELECT_WORKOFFSET.
        /// </summary>
        public static string MSG_SELECT_WORKOFFSET {
            get {
                return ResourceManager.GetString("MSG_SELECT_WORKOFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SELECT_WORKOFFSET_CONFIRM_RETURN.
        /// </summary>
        public static string MSG_SELECT_WORKOFFSET_CONFIRM_RETURN {
            get {
                return ResourceManager.GetString("MSG_SELECT_WORKOFFSET_CONFIRM_RETURN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SELECT_WORKOFFSET_EDIT.
        /// </summary>
        public static string MSG_SELECT_WORKOFFSET_EDIT {
            get {
                return ResourceManager.GetString("MSG_SELECT_WORKOFFSET_EDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SELECT_WORKOFFSET_EXECUTE.
        /// </summary>
        public static string MSG_SELECT_WORKOFFSET_EXECUTE {
            get {
                return ResourceManager.GetString("MSG_SELECT_WORKOFFSET_EXECUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SELECT_WORKOFFSET_UPDATE.
        /// </summary>
        public static string MSG_SELECT_WORKOFFSET_UPDATE {
            get {
                return ResourceManager.GetString("MSG_SELECT_WORKOFFSET_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SERIALIZATION_PROBLEM.
        /// </summary>
        public static string MSG_SERIALIZATION_PROBLEM {
            get {
                return ResourceManager.GetString("MSG_SERIALIZATION_PROBLEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SET_ONE_AXIS_WORKOFFSET_COMPLETED.
        /// </summary>
        public static string MSG_SET_ONE_AXIS_WORKOFFSET_COMPLETED {
            get {
                return ResourceManager.GetString("MSG_SET_ONE_AXIS_WORKOFFSET_COMPLETED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SET_THREE_AXES_ID.
        /// </summary>
        public static string MSG_SET_THREE_AXES_ID {
            get {
                return ResourceManager.GetString("MSG_SET_THREE_AXES_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SET_THREE_AXES_OD.
        /// </summary>
        public static string MSG_SET_THREE_AXES_OD {
            get {
                return ResourceManager.GetString("MSG_SET_THREE_AXES_OD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SET_TOOL_LENGTH_GUIDE1.
        /// </summary>
        public static string MSG_SET_TOOL_LENGTH_GUIDE1 {
            get {
                return ResourceManager.GetString("MSG_SET_TOOL_LENGTH_GUIDE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SET_TWO_AXES_BOSS.
        /// </summary>
        public static string MSG_SET_TWO_AXES_BOSS {
            get {
                return ResourceManager.GetString("MSG_SET_TWO_AXES_BOSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SET_TWO_AXES_WORKOFFSET.
        /// </summary>
        public static string MSG_SET_TWO_AXES_WORKOFFSET {
            get {
                return ResourceManager.GetString("MSG_SET_TWO_AXES_WORKOFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SETTINGS_CHANGED.
        /// </summary>
        public static string MSG_SETTINGS_CHANGED {
            get {
                return ResourceManager.GetString("MSG_SETTINGS_CHANGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SETUP_WARNING.
        /// </summary>
        public static string MSG_SETUP_WARNING {
            get {
                return ResourceManager.GetString("MSG_SETUP_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_Share_Directory_Success.
        /// </summary>
        public static string MSG_Share_Directory_Success {
            get {
                return ResourceManager.GetString("MSG_Share_Directory_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SKEWED_POINT_MEASURE2.
        /// </summary>
        public static string MSG_SKEWED_POINT_MEASURE2 {
            get {
                return ResourceManager.GetString("MSG_SKEWED_POINT_MEASURE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SKEWED_POINT_POS1.
        /// </summary>
        public static string MSG_SKEWED_POINT_POS1 {
            get {
                return ResourceManager.GetString("MSG_SKEWED_POINT_POS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SKEWED_POINT_POS2.
        /// </summary>
        public static string MSG_SKEWED_POINT_POS2 {
            get {
                return ResourceManager.GetString("MSG_SKEWED_POINT_POS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SPH_TOOL_READ_STEM_DIR.
        /// </summary>
        public static string MSG_SPH_TOOL_READ_STEM_DIR {
            get {
                return ResourceManager.GetString("MSG_SPH_TOOL_READ_STEM_DIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SPHERE.
        /// </summary>
        public static string MSG_SPHERE {
            get {
                return ResourceManager.GetString("MSG_SPHERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SPHERE_CAL_FIND_CENTER.
        /// </summary>
        public static string MSG_SPHERE_CAL_FIND_CENTER {
            get {
                return ResourceManager.GetString("MSG_SPHERE_CAL_FIND_CENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SPHERE_CAL_REQUIRED.
        /// </summary>
        public static string MSG_SPHERE_CAL_REQUIRED {
            get {
                return ResourceManager.GetString("MSG_SPHERE_CAL_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SPHERE_CALIBRATED_PROBE_REQUIRED.
        /// </summary>
        public static string MSG_SPHERE_CALIBRATED_PROBE_REQUIRED {
            get {
                return ResourceManager.GetString("MSG_SPHERE_CALIBRATED_PROBE_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SPHERE_CALIBRATION_JOG.
        /// </summary>
        public static string MSG_SPHERE_CALIBRATION_JOG {
            get {
                return ResourceManager.GetString("MSG_SPHERE_CALIBRATION_JOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SPHERE_POSITION_TOP.
        /// </summary>
        public static string MSG_SPHERE_POSITION_TOP {
            get {
                return ResourceManager.GetString("MSG_SPHERE_POSITION_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SPHERE_POSITION_TOP_WRIST_FIND_CENTER.
        /// </summary>
        public static string MSG_SPHERE_POSITION_TOP_WRIST_FIND_CENTER {
            get {
                return ResourceManager.GetString("MSG_SPHERE_POSITION_TOP_WRIST_FIND_CENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SPHERE_UPPER_ANGLE_NOT_90DEGREE.
        /// </summary>
        public static string MSG_SPHERE_UPPER_ANGLE_NOT_90DEGREE {
            get {
                return ResourceManager.GetString("MSG_SPHERE_UPPER_ANGLE_NOT_90DEGREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SPINDLE_NOT_SELECTED.
        /// </summary>
        public static string MSG_SPINDLE_NOT_SELECTED {
            get {
                return ResourceManager.GetString("MSG_SPINDLE_NOT_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_START_MACHINE_MONITOR.
        /// </summary>
        public static string MSG_START_MACHINE_MONITOR {
            get {
                return ResourceManager.GetString("MSG_START_MACHINE_MONITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_START_REQUEST_PROCESS.
        /// </summary>
        public static string MSG_START_REQUEST_PROCESS {
            get {
                return ResourceManager.GetString("MSG_START_REQUEST_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_STAT_AUTO_SAVE_PATH.
        /// </summary>
        public static string MSG_STAT_AUTO_SAVE_PATH {
            get {
                return ResourceManager.GetString("MSG_STAT_AUTO_SAVE_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_STOP_CHECK_RESTART.
        /// </summary>
        public static string MSG_STOP_CHECK_RESTART {
            get {
                return ResourceManager.GetString("MSG_STOP_CHECK_RESTART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_STOP_MACHINE_MONITOR.
        /// </summary>
        public static string MSG_STOP_MACHINE_MONITOR {
            get {
                return ResourceManager.GetString("MSG_STOP_MACHINE_MONITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SYS_FILE_CHANGED.
        /// </summary>
        public static string MSG_SYS_FILE_CHANGED {
            get {
                return ResourceManager.GetString("MSG_SYS_FILE_CHANGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SYS_FILE_MISSING.
        /// </summary>
        public static string MSG_SYS_FILE_MISSING {
            get {
                return ResourceManager.GetString("MSG_SYS_FILE_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SYS_SETUP_CHANGE.
        /// </summary>
        public static string MSG_SYS_SETUP_CHANGE {
            get {
                return ResourceManager.GetString("MSG_SYS_SETUP_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_SYS_TIME_NEED_CHANGE.
        /// </summary>
        public static string MSG_SYS_TIME_NEED_CHANGE {
            get {
                return ResourceManager.GetString("MSG_SYS_TIME_NEED_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TABLE_WRONG_POS_UNDER_FFM.
        /// </summary>
        public static string MSG_TABLE_WRONG_POS_UNDER_FFM {
            get {
                return ResourceManager.GetString("MSG_TABLE_WRONG_POS_UNDER_FFM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TIP_CAL_COMP_INFO.
        /// </summary>
        public static string MSG_TIP_CAL_COMP_INFO {
            get {
                return ResourceManager.GetString("MSG_TIP_CAL_COMP_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TIP_CAL_TIME_INFO.
        /// </summary>
        public static string MSG_TIP_CAL_TIME_INFO {
            get {
                return ResourceManager.GetString("MSG_TIP_CAL_TIME_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TIP_VECTOR_COMP.
        /// </summary>
        public static string MSG_TIP_VECTOR_COMP {
            get {
                return ResourceManager.GetString("MSG_TIP_VECTOR_COMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TIPCAL_DEFCLEARPLANE.
        /// </summary>
        public static string MSG_TIPCAL_DEFCLEARPLANE {
            get {
                return ResourceManager.GetString("MSG_TIPCAL_DEFCLEARPLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TOL_SAVE_RETURN.
        /// </summary>
        public static string MSG_TOL_SAVE_RETURN {
            get {
                return ResourceManager.GetString("MSG_TOL_SAVE_RETURN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TOOL_NUM_ADDR_FORMAT_INCORRECT.
        /// </summary>
        public static string MSG_TOOL_NUM_ADDR_FORMAT_INCORRECT {
            get {
                return ResourceManager.GetString("MSG_TOOL_NUM_ADDR_FORMAT_INCORRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TOOL_OFFSET_INPUT_OFFSET_NUMBER.
        /// </summary>
        public static string MSG_TOOL_OFFSET_INPUT_OFFSET_NUMBER {
            get {
                return ResourceManager.GetString("MSG_TOOL_OFFSET_INPUT_OFFSET_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TRIAL_EXPIRED_DROP_BASIC.
        /// </summary>
        public static string MSG_TRIAL_EXPIRED_DROP_BASIC {
            get {
                return ResourceManager.GetString("MSG_TRIAL_EXPIRED_DROP_BASIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TRIAL_EXPIRED_DROP_TO_BASIC.
        /// </summary>
        public static string MSG_TRIAL_EXPIRED_DROP_TO_BASIC {
            get {
                return ResourceManager.GetString("MSG_TRIAL_EXPIRED_DROP_TO_BASIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_TRIAL_LIC_EXPIRED.
        /// </summary>
        public static string MSG_TRIAL_LIC_EXPIRED {
            get {
                return ResourceManager.GetString("MSG_TRIAL_LIC_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_UNKNOWN.
        /// </summary>
        public static string MSG_UNKNOWN {
            get {
                return ResourceManager.GetString("MSG_UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_UPLOAD_PROGRAM.
        /// </summary>
        public static string MSG_UPLOAD_PROGRAM {
            get {
                return ResourceManager.GetString("MSG_UPLOAD_PROGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_USB_INPUT_CHECK.
        /// </summary>
        public static string MSG_USB_INPUT_CHECK {
            get {
                return ResourceManager.GetString("MSG_USB_INPUT_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_USE_TRIAL_VERSION_REPORT.
        /// </summary>
        public static string MSG_USE_TRIAL_VERSION_REPORT {
            get {
                return ResourceManager.GetString("MSG_USE_TRIAL_VERSION_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_USE_VALUE_IN_CONTROL.
        /// </summary>
        public static string MSG_USE_VALUE_IN_CONTROL {
            get {
                return ResourceManager.GetString("MSG_USE_VALUE_IN_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_W_POSITION_WRONG_UNDER_MOVE_AXES.
        /// </summary>
        public static string MSG_W_POSITION_WRONG_UNDER_MOVE_AXES {
            get {
                return ResourceManager.GetString("MSG_W_POSITION_WRONG_UNDER_MOVE_AXES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WARNING_ERASE_VARIABLE.
        /// </summary>
        public static string MSG_WARNING_ERASE_VARIABLE {
            get {
                return ResourceManager.GetString("MSG_WARNING_ERASE_VARIABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WARNING_PRB_NOT_CAL.
        /// </summary>
        public static string MSG_WARNING_PRB_NOT_CAL {
            get {
                return ResourceManager.GetString("MSG_WARNING_PRB_NOT_CAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WARNING_PROBE_LENGTH_UPDATE.
        /// </summary>
        public static string MSG_WARNING_PROBE_LENGTH_UPDATE {
            get {
                return ResourceManager.GetString("MSG_WARNING_PROBE_LENGTH_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WEB_MEASURE_FIRST_SIDE_FIRST_POINT.
        /// </summary>
        public static string MSG_WEB_MEASURE_FIRST_SIDE_FIRST_POINT {
            get {
                return ResourceManager.GetString("MSG_WEB_MEASURE_FIRST_SIDE_FIRST_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WEB_MEASURE_SECOND_SIDE.
        /// </summary>
        public static string MSG_WEB_MEASURE_SECOND_SIDE {
            get {
                return ResourceManager.GetString("MSG_WEB_MEASURE_SECOND_SIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WEB_POSITION_FIRST_SIDE_FIRST_POINT.
        /// </summary>
        public static string MSG_WEB_POSITION_FIRST_SIDE_FIRST_POINT {
            get {
                return ResourceManager.GetString("MSG_WEB_POSITION_FIRST_SIDE_FIRST_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WEB_POSITION_FIRST_SIDE_SECOND_POINT.
        /// </summary>
        public static string MSG_WEB_POSITION_FIRST_SIDE_SECOND_POINT {
            get {
                return ResourceManager.GetString("MSG_WEB_POSITION_FIRST_SIDE_SECOND_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WEB_POSITION_SECOND_SIDE.
        /// </summary>
        public static string MSG_WEB_POSITION_SECOND_SIDE {
            get {
                return ResourceManager.GetString("MSG_WEB_POSITION_SECOND_SIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WHILE_USING_SMOOTH_OMM_MACRO.
        /// </summary>
        public static string MSG_WHILE_USING_SMOOTH_OMM_MACRO {
            get {
                return ResourceManager.GetString("MSG_WHILE_USING_SMOOTH_OMM_MACRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WORK_OFFSET_REQUIRED.
        /// </summary>
        public static string MSG_WORK_OFFSET_REQUIRED {
            get {
                return ResourceManager.GetString("MSG_WORK_OFFSET_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WRIST_ANGLES_SET.
        /// </summary>
        public static string MSG_WRIST_ANGLES_SET {
            get {
                return ResourceManager.GetString("MSG_WRIST_ANGLES_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WRIST_AXIS_WKO_NOT_ZERO.
        /// </summary>
        public static string MSG_WRIST_AXIS_WKO_NOT_ZERO {
            get {
                return ResourceManager.GetString("MSG_WRIST_AXIS_WKO_NOT_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WRIST_CAL_MOVE_ROT_TABLE_FOR_SPHERE_TOOL.
        /// </summary>
        public static string MSG_WRIST_CAL_MOVE_ROT_TABLE_FOR_SPHERE_TOOL {
            get {
                return ResourceManager.GetString("MSG_WRIST_CAL_MOVE_ROT_TABLE_FOR_SPHERE_TOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WRIST_CALIBRATED_PROBE_REQUIRED.
        /// </summary>
        public static string MSG_WRIST_CALIBRATED_PROBE_REQUIRED {
            get {
                return ResourceManager.GetString("MSG_WRIST_CALIBRATED_PROBE_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WRIST_CALIBRATION_OPTIONS_EMPTY.
        /// </summary>
        public static string MSG_WRIST_CALIBRATION_OPTIONS_EMPTY {
            get {
                return ResourceManager.GetString("MSG_WRIST_CALIBRATION_OPTIONS_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WRIST_FIND_CENTER_POSITION_TOP.
        /// </summary>
        public static string MSG_WRIST_FIND_CENTER_POSITION_TOP {
            get {
                return ResourceManager.GetString("MSG_WRIST_FIND_CENTER_POSITION_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WRIST_FIND_CENTER_WRIST_TO_ANGLE.
        /// </summary>
        public static string MSG_WRIST_FIND_CENTER_WRIST_TO_ANGLE {
            get {
                return ResourceManager.GetString("MSG_WRIST_FIND_CENTER_WRIST_TO_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WRIST_SPHERE_TOOL_LEARNING_CONFIRM_RETURN.
        /// </summary>
        public static string MSG_WRIST_SPHERE_TOOL_LEARNING_CONFIRM_RETURN {
            get {
                return ResourceManager.GetString("MSG_WRIST_SPHERE_TOOL_LEARNING_CONFIRM_RETURN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string MSG_WRITE_POCKET_VARIABLE_ERROR.
        /// </summary>
        public static string MSG_WRITE_POCKET_VARIABLE_ERROR {
            get {
                return ResourceManager.GetString("MSG_WRITE_POCKET_VARIABLE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string OnOpenStatistics_Prompt.
        /// </summary>
        public static string OnOpenStatistics_Prompt {
            get {
                return ResourceManager.GetString("OnOpenStatistics_Prompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string OPT_LIC_CATEGORY_MODULE.
        /// </summary>
        public static string OPT_LIC_CATEGORY_MODULE {
            get {
                return ResourceManager.GetString("OPT_LIC_CATEGORY_MODULE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string OPT_LIC_POWER_ADVANCED.
        /// </summary>
        public static string OPT_LIC_POWER_ADVANCED {
            get {
                return ResourceManager.GetString("OPT_LIC_POWER_ADVANCED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string OPT_LIC_POWER_BASIC.
        /// </summary>
        public static string OPT_LIC_POWER_BASIC {
            get {
                return ResourceManager.GetString("OPT_LIC_POWER_BASIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_GEN_MACRO_FAILED.
        /// </summary>
        public static string PARAM_MSG_GEN_MACRO_FAILED {
            get {
                return ResourceManager.GetString("PARAM_MSG_GEN_MACRO_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_LOAD_SETTINGS_FAILED.
        /// </summary>
        public static string PARAM_MSG_LOAD_SETTINGS_FAILED {
            get {
                return ResourceManager.GetString("PARAM_MSG_LOAD_SETTINGS_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_MACRO_FILE_LOCATION.
        /// </summary>
        public static string PARAM_MSG_MACRO_FILE_LOCATION {
            get {
                return ResourceManager.GetString("PARAM_MSG_MACRO_FILE_LOCATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_MEASURED_FEAT_CANNOT_BE_INSERTED_AFTER.
        /// </summary>
        public static string PARAM_MSG_MEASURED_FEAT_CANNOT_BE_INSERTED_AFTER {
            get {
                return ResourceManager.GetString("PARAM_MSG_MEASURED_FEAT_CANNOT_BE_INSERTED_AFTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_NCG_AXIS_MINIMUM.
        /// </summary>
        public static string PARAM_MSG_NCG_AXIS_MINIMUM {
            get {
                return ResourceManager.GetString("PARAM_MSG_NCG_AXIS_MINIMUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_NCG_DATA_FILE_LOCATION.
        /// </summary>
        public static string PARAM_MSG_NCG_DATA_FILE_LOCATION {
            get {
                return ResourceManager.GetString("PARAM_MSG_NCG_DATA_FILE_LOCATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_NCG_DUPLICATED_NOT_ALLOWED.
        /// </summary>
        public static string PARAM_MSG_NCG_DUPLICATED_NOT_ALLOWED {
            get {
                return ResourceManager.GetString("PARAM_MSG_NCG_DUPLICATED_NOT_ALLOWED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_NCG_EXCEED_MAXIMUM.
        /// </summary>
        public static string PARAM_MSG_NCG_EXCEED_MAXIMUM {
            get {
                return ResourceManager.GetString("PARAM_MSG_NCG_EXCEED_MAXIMUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_NCG_INSERT_USB_STICK.
        /// </summary>
        public static string PARAM_MSG_NCG_INSERT_USB_STICK {
            get {
                return ResourceManager.GetString("PARAM_MSG_NCG_INSERT_USB_STICK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_NCG_SELECT_AXIS.
        /// </summary>
        public static string PARAM_MSG_NCG_SELECT_AXIS {
            get {
                return ResourceManager.GetString("PARAM_MSG_NCG_SELECT_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_NCG_USB_STICK.
        /// </summary>
        public static string PARAM_MSG_NCG_USB_STICK {
            get {
                return ResourceManager.GetString("PARAM_MSG_NCG_USB_STICK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_SAVE_FILE_FAILED.
        /// </summary>
        public static string PARAM_MSG_SAVE_FILE_FAILED {
            get {
                return ResourceManager.GetString("PARAM_MSG_SAVE_FILE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_MSG_TOOL_NUMBER_ADDR_WRONG.
        /// </summary>
        public static string PARAM_MSG_TOOL_NUMBER_ADDR_WRONG {
            get {
                return ResourceManager.GetString("PARAM_MSG_TOOL_NUMBER_ADDR_WRONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_UI_FAST_ROTARY_SPEED.
        /// </summary>
        public static string PARAM_UI_FAST_ROTARY_SPEED {
            get {
                return ResourceManager.GetString("PARAM_UI_FAST_ROTARY_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_UI_MAX_TRAVERSE_SPEED.
        /// </summary>
        public static string PARAM_UI_MAX_TRAVERSE_SPEED {
            get {
                return ResourceManager.GetString("PARAM_UI_MAX_TRAVERSE_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PARAM_UI_PROBING_FEED.
        /// </summary>
        public static string PARAM_UI_PROBING_FEED {
            get {
                return ResourceManager.GetString("PARAM_UI_PROBING_FEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ABORT_COMMAND.
        /// </summary>
        public static string PCD_ABORT_COMMAND {
            get {
                return ResourceManager.GetString("PCD_ABORT_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ABOUT_LICENSE.
        /// </summary>
        public static string PCD_ABOUT_LICENSE {
            get {
                return ResourceManager.GetString("PCD_ABOUT_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ACTION.
        /// </summary>
        public static string PCD_ACTION {
            get {
                return ResourceManager.GetString("PCD_ACTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ACTUAL.
        /// </summary>
        public static string PCD_ACTUAL {
            get {
                return ResourceManager.GetString("PCD_ACTUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ADD.
        /// </summary>
        public static string PCD_ADD {
            get {
                return ResourceManager.GetString("PCD_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ADD_COMMAND.
        /// </summary>
        public static string PCD_ADD_COMMAND {
            get {
                return ResourceManager.GetString("PCD_ADD_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ADD_SINGLE_ANGLE.
        /// </summary>
        public static string PCD_ADD_SINGLE_ANGLE {
            get {
                return ResourceManager.GetString("PCD_ADD_SINGLE_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ADDRESS.
        /// </summary>
        public static string PCD_ADDRESS {
            get {
                return ResourceManager.GetString("PCD_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ADDRESS_OFFSET.
        /// </summary>
        public static string PCD_ADDRESS_OFFSET {
            get {
                return ResourceManager.GetString("PCD_ADDRESS_OFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ADVANCED.
        /// </summary>
        public static string PCD_ADVANCED {
            get {
                return ResourceManager.GetString("PCD_ADVANCED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ALL_CIRCLE_FEATURES.
        /// </summary>
        public static string PCD_ALL_CIRCLE_FEATURES {
            get {
                return ResourceManager.GetString("PCD_ALL_CIRCLE_FEATURES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ALL_POINT_FEATURES.
        /// </summary>
        public static string PCD_ALL_POINT_FEATURES {
            get {
                return ResourceManager.GetString("PCD_ALL_POINT_FEATURES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ALL_POSITION_ANGLES.
        /// </summary>
        public static string PCD_ALL_POSITION_ANGLES {
            get {
                return ResourceManager.GetString("PCD_ALL_POSITION_ANGLES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ALL_RIGHTS_RESERVED.
        /// </summary>
        public static string PCD_ALL_RIGHTS_RESERVED {
            get {
                return ResourceManager.GetString("PCD_ALL_RIGHTS_RESERVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ALLOW_MINIMIZING.
        /// </summary>
        public static string PCD_ALLOW_MINIMIZING {
            get {
                return ResourceManager.GetString("PCD_ALLOW_MINIMIZING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ALLOW_REPOSIONING.
        /// </summary>
        public static string PCD_ALLOW_REPOSIONING {
            get {
                return ResourceManager.GetString("PCD_ALLOW_REPOSIONING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ALLOW_RESIZING.
        /// </summary>
        public static string PCD_ALLOW_RESIZING {
            get {
                return ResourceManager.GetString("PCD_ALLOW_RESIZING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ALWAYS_SEARCH.
        /// </summary>
        public static string PCD_ALWAYS_SEARCH {
            get {
                return ResourceManager.GetString("PCD_ALWAYS_SEARCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANGLE.
        /// </summary>
        public static string PCD_ANGLE {
            get {
                return ResourceManager.GetString("PCD_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANGLE_BTW_SUPPLENT.
        /// </summary>
        public static string PCD_ANGLE_BTW_SUPPLENT {
            get {
                return ResourceManager.GetString("PCD_ANGLE_BTW_SUPPLENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANGLE_RANGE.
        /// </summary>
        public static string PCD_ANGLE_RANGE {
            get {
                return ResourceManager.GetString("PCD_ANGLE_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANGLE_SNAP_VALUE.
        /// </summary>
        public static string PCD_ANGLE_SNAP_VALUE {
            get {
                return ResourceManager.GetString("PCD_ANGLE_SNAP_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANGLE_TO.
        /// </summary>
        public static string PCD_ANGLE_TO {
            get {
                return ResourceManager.GetString("PCD_ANGLE_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANGLE_TO_X.
        /// </summary>
        public static string PCD_ANGLE_TO_X {
            get {
                return ResourceManager.GetString("PCD_ANGLE_TO_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANGLE_TO_Y.
        /// </summary>
        public static string PCD_ANGLE_TO_Y {
            get {
                return ResourceManager.GetString("PCD_ANGLE_TO_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANGLE_TO_Z.
        /// </summary>
        public static string PCD_ANGLE_TO_Z {
            get {
                return ResourceManager.GetString("PCD_ANGLE_TO_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANGLE_WITH_AXIS.
        /// </summary>
        public static string PCD_ANGLE_WITH_AXIS {
            get {
                return ResourceManager.GetString("PCD_ANGLE_WITH_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANGLES.
        /// </summary>
        public static string PCD_ANGLES {
            get {
                return ResourceManager.GetString("PCD_ANGLES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ANY.
        /// </summary>
        public static string PCD_ANY {
            get {
                return ResourceManager.GetString("PCD_ANY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_APPEND.
        /// </summary>
        public static string PCD_APPEND {
            get {
                return ResourceManager.GetString("PCD_APPEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_APPEND_COMMAND_TO_END.
        /// </summary>
        public static string PCD_APPEND_COMMAND_TO_END {
            get {
                return ResourceManager.GetString("PCD_APPEND_COMMAND_TO_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_APPLY_CHANGES.
        /// </summary>
        public static string PCD_APPLY_CHANGES {
            get {
                return ResourceManager.GetString("PCD_APPLY_CHANGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string PCD_ARE_YOU_SURE_YOU_WANT.
        /// </summary>
        public static string PCD_ARE_YOU_SURE_YOU_WANT {
            get {
                return ResourceManager.GetString("PCD_ARE_YOU_SURE_YOU_WANT", resourceCulture);
            }
        }
    }
}
