namespace GlobalResource {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class StringRes {
        
        /// <summary>
        ///   查找类似 Please go to CYLINDER.BORE-learning window, take the measuring point to bottom edge column, and execute in current page. 的本地化字符串。
        /// </summary>
        public static string MSG_CYLINDER_BORE_POSITION_BOTTOM_EDGE_OR_EXECUTE {
            get {
                return ResourceManager.GetString("MSG_CYLINDER_BORE_POSITION_BOTTOM_EDGE_OR_EXECUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Mass dimension measured at the bottom table. 的本地化字符串。
        /// </summary>
        public static string MSG_CYLINDER_BOSS_MEASURE_BOTTOM_LEVEL {
            get {
                return ResourceManager.GetString("MSG_CYLINDER_BOSS_MEASURE_BOTTOM_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Mass dimension measured at the top table. 的本地化字符串。
        /// </summary>
        public static string MSG_CYLINDER_BOSS_MEASURE_TOP_LEVEL {
            get {
                return ResourceManager.GetString("MSG_CYLINDER_BOSS_MEASURE_TOP_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The bottom flat level is index position defined by user. 的本地化字符串。
        /// </summary>
        public static string MSG_CYLINDER_BOSS_POSITION_BOTTOM_LEVEL {
            get {
                return ResourceManager.GetString("MSG_CYLINDER_BOSS_POSITION_BOTTOM_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The top flat level is index position defined by user. 的本地化字符串。
        /// </summary>
        public static string MSG_CYLINDER_BOSS_POSITION_TOP_LEVEL {
            get {
                return ResourceManager.GetString("MSG_CYLINDER_BOSS_POSITION_TOP_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Default enviroment probe file not exist. 的本地化字符串。
        /// </summary>
        public static string MSG_DEFAULT_PROBE_FILE_NOT_EXIST {
            get {
                return ResourceManager.GetString("MSG_DEFAULT_PROBE_FILE_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Confirm to delete command &quot;%s&quot;? 的本地化字符串。
        /// </summary>
        public static string MSG_DELETE_COMMAND {
            get {
                return ResourceManager.GetString("MSG_DELETE_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Confirm to delete command? 的本地化字符串。
        /// </summary>
        public static string MSG_DELETE_WARNING {
            get {
                return ResourceManager.GetString("MSG_DELETE_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Done. 的本地化字符串。
        /// </summary>
        public static string MSG_DONE {
            get {
                return ResourceManager.GetString("MSG_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Logical drive %s not found. 的本地化字符串。
        /// </summary>
        public static string MSG_DRIVE_NOT_FOUND {
            get {
                return ResourceManager.GetString("MSG_DRIVE_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Service Programs.(*.SP)|*.SP|Current Values.(*.CP)|*.CP||. 的本地化字符串。
        /// </summary>
        public static string MSG_EDT_PRG_INSERT {
            get {
                return ResourceManager.GetString("MSG_EDT_PRG_INSERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Service Programs.(*.SP)|*.SP||. 的本地化字符串。
        /// </summary>
        public static string MSG_EDT_PRG_MULTIPLE_SEL {
            get {
                return ResourceManager.GetString("MSG_EDT_PRG_MULTIPLE_SEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The effective time is greater than local machine time. 的本地化字符串。
        /// </summary>
        public static string MSG_EFFECTIVE_TIME_GREATER_THAN_LOCAL {
            get {
                return ResourceManager.GetString("MSG_EFFECTIVE_TIME_GREATER_THAN_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The effective time is less than last visit machine time. 的本地化字符串。
        /// </summary>
        public static string MSG_EFFECTIVE_TIME_LESS_THAN_LAST_VISIT {
            get {
                return ResourceManager.GetString("MSG_EFFECTIVE_TIME_LESS_THAN_LAST_VISIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Error occurred while deserialization, serialized object may be corrupt. 的本地化字符串。
        /// </summary>
        public static string MSG_ERR_SERIALIZATION {
            get {
                return ResourceManager.GetString("MSG_ERR_SERIALIZATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Error. 的本地化字符串。
        /// </summary>
        public static string MSG_ERROR {
            get {
                return ResourceManager.GetString("MSG_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Error, please read the operating manual again. 的本地化字符串。
        /// </summary>
        public static string MSG_ERROR_OUT_MULTI_TOUCH_DEVIATION_RANGE {
            get {
                return ResourceManager.GetString("MSG_ERROR_OUT_MULTI_TOUCH_DEVIATION_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Path obstructed. 的本地化字符串。
        /// </summary>
        public static string MSG_ERROR_PATH_OBSTRUCTED {
            get {
                return ResourceManager.GetString("MSG_ERROR_PATH_OBSTRUCTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Touch point not found. 的本地化字符串。
        /// </summary>
        public static string MSG_ERROR_POINT_NOT_FOUND {
            get {
                return ResourceManager.GetString("MSG_ERROR_POINT_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 No touch points found and rotary search failed on the rotary axis selected.. 的本地化字符串。
        /// </summary>
        public static string MSG_ERROR_ROTARY_SEARCH_FAILED {
            get {
                return ResourceManager.GetString("MSG_ERROR_ROTARY_SEARCH_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Wrist has changed after numbers of hits. 的本地化字符串。
        /// </summary>
        public static string MSG_ERROR_WRIST_HAVE_CHANGED {
            get {
                return ResourceManager.GetString("MSG_ERROR_WRIST_HAVE_CHANGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Execute Fail. 的本地化字符串。
        /// </summary>
        public static string MSG_EXECUT_ERROR {
            get {
                return ResourceManager.GetString("MSG_EXECUT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Executing. 的本地化字符串。
        /// </summary>
        public static string MSG_EXECUTING {
            get {
                return ResourceManager.GetString("MSG_EXECUTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed. 的本地化字符串。
        /// </summary>
        public static string MSG_FAILED {
            get {
                return ResourceManager.GetString("MSG_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to load global setting file. 的本地化字符串。
        /// </summary>
        public static string MSG_FAILED_LOAD_SETTINGS {
            get {
                return ResourceManager.GetString("MSG_FAILED_LOAD_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to open the measurement result file. 的本地化字符串。
        /// </summary>
        public static string MSG_FAILED_OPEN_FILE {
            get {
                return ResourceManager.GetString("MSG_FAILED_OPEN_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to connect. 的本地化字符串。
        /// </summary>
        public static string MSG_FAILED_TO_CONNECT {
            get {
                return ResourceManager.GetString("MSG_FAILED_TO_CONNECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to measure while going to executing. 的本地化字符串。
        /// </summary>
        public static string MSG_FAILED_TO_MEASURE {
            get {
                return ResourceManager.GetString("MSG_FAILED_TO_MEASURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to paste settings, invalid data format. 的本地化字符串。
        /// </summary>
        public static string MSG_FAILED_TO_PASTE {
            get {
                return ResourceManager.GetString("MSG_FAILED_TO_PASTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the TOP center of the circle of the frame feature. 的本地化字符串。
        /// </summary>
        public static string MSG_FEATURE_FRAME_LEARN1 {
            get {
                return ResourceManager.GetString("MSG_FEATURE_FRAME_LEARN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the LEFT center of the circle of the frame feature. 的本地化字符串。
        /// </summary>
        public static string MSG_FEATURE_FRAME_LEARN2 {
            get {
                return ResourceManager.GetString("MSG_FEATURE_FRAME_LEARN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Frame feature learning is needed, please go to active window. 的本地化字符串。
        /// </summary>
        public static string MSG_FEATURE_FRAME_NEEDED {
            get {
                return ResourceManager.GetString("MSG_FEATURE_FRAME_NEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Features have not been measured. 的本地化字符串。
        /// </summary>
        public static string MSG_FEATURES_NOT_MEASURED {
            get {
                return ResourceManager.GetString("MSG_FEATURES_NOT_MEASURED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Folder path name or File name is invalid, please input again. 的本地化字符串。
        /// </summary>
        public static string MSG_FILE_NAME_INVALID {
            get {
                return ResourceManager.GetString("MSG_FILE_NAME_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 File is not executable. 的本地化字符串。
        /// </summary>
        public static string MSG_FILE_NOT_EXECUTABLE {
            get {
                return ResourceManager.GetString("MSG_FILE_NOT_EXECUTABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 File Not Saved. 的本地化字符串。
        /// </summary>
        public static string MSG_FILE_NOT_SAVED {
            get {
                return ResourceManager.GetString("MSG_FILE_NOT_SAVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the left point on the flat feature and press FLAT key on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_FLAT_LEARN {
            get {
                return ResourceManager.GetString("MSG_FLAT_LEARN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Fixture %s is used by checks: &apos;%s&apos;, so it cannot be removed. The checks must be removed or modified before removing the fixture..
        /// </summary>
        public static string MSG_FMT_NOT_ALLOW_REMOVE_CHK_DEPENDENT {
            get {
                return ResourceManager.GetString("MSG_FMT_NOT_ALLOW_REMOVE_CHK_DEPENDENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The upgrade period expired since machine shipping date: %s. 的本地化字符串。
        /// </summary>
        public static string MSG_FMT_UPGRADE_PERIOD_EXPIRED_FROM {
            get {
                return ResourceManager.GetString("MSG_FMT_UPGRADE_PERIOD_EXPIRED_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Current user power: %s. 的本地化字符串。
        /// </summary>
        public static string MSG_FMT_USER_POWER {
            get {
                return ResourceManager.GetString("MSG_FMT_USER_POWER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Version: %s
        ///Build date: %s %s. 的本地化字符串。
        /// </summary>
        public static string MSG_FORMAT_BUILD_INFO {
            get {
                return ResourceManager.GetString("MSG_FORMAT_BUILD_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to generate macro, maybe this template application is used. 的本地化字符串。
        /// </summary>
        public static string MSG_GEN_MACRO_FILE_FAILED {
            get {
                return ResourceManager.GetString("MSG_GEN_MACRO_FILE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 A G0 command has been added into buffer.
        ///Execute the program on machine controller. 的本地化字符串。
        /// </summary>
        public static string MSG_GO_EXECUTE_KEY {
            get {
                return ResourceManager.GetString("MSG_GO_EXECUTE_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Move the probe to a point at the same depth as the hold where the datum lies at plane. 的本地化字符串。
        /// </summary>
        public static string MSG_GO_MEASURE {
            get {
                return ResourceManager.GetString("MSG_GO_MEASURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Moving.. . 的本地化字符串。
        /// </summary>
        public static string MSG_GO_MEASURE_EXECUTE {
            get {
                return ResourceManager.GetString("MSG_GO_MEASURE_EXECUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Executing GO HOME command will make all TWO axes back to their machine origin. 的本地化字符串。
        /// </summary>
        public static string MSG_HOME_WARNING {
            get {
                return ResourceManager.GetString("MSG_HOME_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 In progress. 的本地化字符串。
        /// </summary>
        public static string MSG_IN_PROGRESS {
            get {
                return ResourceManager.GetString("MSG_IN_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to connect to CNC controller. 的本地化字符串。
        /// </summary>
        public static string MSG_INIT_MACHINE_OBJ_FAILED {
            get {
                return ResourceManager.GetString("MSG_INIT_MACHINE_OBJ_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The value of %s is out of accepted limit, please enter a valid value between %s and %s.
        ///. 的本地化字符串。
        /// </summary>
        public static string MSG_INPUT_VALUE_OUT_OF_LIMIT {
            get {
                return ResourceManager.GetString("MSG_INPUT_VALUE_OUT_OF_LIMIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The vaule of %s is required, please input proper value to it, for example: %s.. 的本地化字符串。
        /// </summary>
        public static string MSG_INPUT_VALUE_REQUIRED {
            get {
                return ResourceManager.GetString("MSG_INPUT_VALUE_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 To insert the probe on this page use the Insert command on the Edit menu. 的本地化字符串。
        /// </summary>
        public static string MSG_INSERT_ADDITIONAL_PROBE {
            get {
                return ResourceManager.GetString("MSG_INSERT_ADDITIONAL_PROBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cannot insert this item. 的本地化字符串。
        /// </summary>
        public static string MSG_INSERT_NOT_ALLOWED {
            get {
                return ResourceManager.GetString("MSG_INSERT_NOT_ALLOWED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cannot insert a macro within a macro.. 的本地化字符串。
        /// </summary>
        public static string MSG_INSERT_NOT_ALLOWED_CONSTRUCT {
            get {
                return ResourceManager.GetString("MSG_INSERT_NOT_ALLOWED_CONSTRUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Select a file for insertion. 的本地化字符串。
        /// </summary>
        public static string MSG_INSERT_SELECT {
            get {
                return ResourceManager.GetString("MSG_INSERT_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Please insert correct USB. 的本地化字符串。
        /// </summary>
        public static string MSG_INSET_CORRECT_USB {
            get {
                return ResourceManager.GetString("MSG_INSET_CORRECT_USB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Invalid parameter for %s: %s = &apos;%s&apos;, please refer to operator manual for more instructions. 的本地化字符串。
        /// </summary>
        public static string MSG_INVALID_PARAMETER {
            get {
                return ResourceManager.GetString("MSG_INVALID_PARAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Invalid report saving path. 的本地化字符串。
        /// </summary>
        public static string MSG_INVALID_REPORT_SAVED_PATH {
            get {
                return ResourceManager.GetString("MSG_INVALID_REPORT_SAVED_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Vectors of parameters can not be setted as (0, 0, 0)..
        /// </summary>
        public static string MSG_INVALID_UNIT_VECTOR {
            get {
                return ResourceManager.GetString("MSG_INVALID_UNIT_VECTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Diameter is greater than clearance heigth, please check Clearance Heigth again.. 的本地化字符串。
        /// </summary>
        public static string MSG_INVALIDCLEARANCEHEIGHT {
            get {
                return ResourceManager.GetString("MSG_INVALIDCLEARANCEHEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Diameter is greater than clearance Diameter and heigth is greater than safe distance. 的本地化字符串。
        /// </summary>
        public static string MSG_INVALIDCLEARANCEPLANE {
            get {
                return ResourceManager.GetString("MSG_INVALIDCLEARANCEPLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Please learn KEY by pressing KEY button on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_KEY_LEARN {
            get {
                return ResourceManager.GetString("MSG_KEY_LEARN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Move the probe to align with the centerline and the bottom end of the KEY feature, and then press &apos;ALIGN&apos; key on the cell phone.. 的本地化字符串。
        /// </summary>
        public static string MSG_KEY_POSITION_ALIGN {
            get {
                return ResourceManager.GetString("MSG_KEY_POSITION_ALIGN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Move the probe to align with one side of the KEY feature, select a direction of the side as Major axis and perpendicular direction as Minor axis, and then press &apos;SIDE&apos; key on the cell phone.. 的本地化字符串。
        /// </summary>
        public static string MSG_KEY_POSITION_SIDE {
            get {
                return ResourceManager.GetString("MSG_KEY_POSITION_SIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Move the 2nd probe to the top of the KEY feature, behind or to the left of the 1st probe, and then press &apos;SIDE&apos; key on the cell phone to position the feature along the direction of the sides.. 的本地化字符串。
        /// </summary>
        public static string MSG_KEY_POSITION_SIDE2 {
            get {
                return ResourceManager.GetString("MSG_KEY_POSITION_SIDE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Move the probe slightly over the top of the KEY feature, and then press &apos;TOP&apos; key on the cell phone.. 的本地化字符串。
        /// </summary>
        public static string MSG_KEY_POSITION_TOP {
            get {
                return ResourceManager.GetString("MSG_KEY_POSITION_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Please learn KEYWAY by pressing KEYWAY button on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_KEYWAY_LEARN {
            get {
                return ResourceManager.GetString("MSG_KEYWAY_LEARN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Kinematics setup is changed since last time used, you may need to call qualification setup scan plane and pass it before look at it. 的本地化字符串。
        /// </summary>
        public static string MSG_KINEMATICS_SETUP_CHANGED {
            get {
                return ResourceManager.GetString("MSG_KINEMATICS_SETUP_CHANGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the extreme LEFT above the plane to the CENTER of the workpiece and press CLEARANCE key on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_LEARN_CLEARANCE_PLANE {
            get {
                return ResourceManager.GetString("MSG_LEARN_CLEARANCE_PLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the extreme LEFT to the CENTER of workpiece and press CLEARANCE key on cell phone to learn CLEARANCE PLANE DIAMETER. 的本地化字符串。
        /// </summary>
        public static string MSG_LEARN_CYLINDER_CLEARANCE_PLANE_DIAMETER {
            get {
                return ResourceManager.GetString("MSG_LEARN_CYLINDER_CLEARANCE_PLANE_DIAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the CENTER of workpiece and press CLEARANCE key on cell phone to learn CLEARANCE PLANE HEIGHT. 的本地化字符串。
        /// </summary>
        public static string MSG_LEARN_CYLINDER_CLEARANCE_PLANE_HEIGHT {
            get {
                return ResourceManager.GetString("MSG_LEARN_CYLINDER_CLEARANCE_PLANE_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate the point to the extreme RIGHT above the plane of the feature and press MOVE on cell phone for learning MOVE POINT. 的本地化字符串。
        /// </summary>
        public static string MSG_LEARN_MOVE_POINT {
            get {
                return ResourceManager.GetString("MSG_LEARN_MOVE_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate the point over the FRONT EDGE top of the feature and press SAFE POINT key on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_LEARN_SAFE_POINT {
            get {
                return ResourceManager.GetString("MSG_LEARN_SAFE_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Learning. 的本地化字符串。
        /// </summary>
        public static string MSG_LEARNING {
            get {
                return ResourceManager.GetString("MSG_LEARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to learn, maybe measuring point is too close to the edge or face of the feature. 的本地化字符串。
        /// </summary>
        public static string MSG_LEARNING_FAILED {
            get {
                return ResourceManager.GetString("MSG_LEARNING_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 PC-DMIS license has fewer CAP functions than current trial program contains, please call applications for support. 的本地化字符串。
        /// </summary>
        public static string MSG_LIC_CAP_TRIAL_WARNING {
            get {
                return ResourceManager.GetString("MSG_LIC_CAP_TRIAL_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Validation failed, because specified license file version differs from current license version, or license file is corrupt.. 的本地化字符串。
        /// </summary>
        public static string MSG_LIC_CODE_INVALID {
            get {
                return ResourceManager.GetString("MSG_LIC_CODE_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 An license file error has occurred which prevented the measurement check from being loaded. Select the [License] item from the [Help] menu to open the license dialog and correct the license file before trying again. 的本地化字符串。
        /// </summary>
        public static string MSG_LIC_ERR {
            get {
                return ResourceManager.GetString("MSG_LIC_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to get computer serial number. 的本地化字符串。
        /// </summary>
        public static string MSG_LIC_FAILED_GET_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("MSG_LIC_FAILED_GET_SERIAL_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 License file is corrupt, please download a new one. 的本地化字符串。
        /// </summary>
        public static string MSG_LIC_FILE_CORRUPTED {
            get {
                return ResourceManager.GetString("MSG_LIC_FILE_CORRUPTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Limited license, please call applications for support. 的本地化字符串。
        /// </summary>
        public static string MSG_LIC_LIMITATION {
            get {
                return ResourceManager.GetString("MSG_LIC_LIMITATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Validation failed because of the license file does not match with current operating system.. 的本地化字符串。
        /// </summary>
        public static string MSG_LIC_NOT_MATCH_SYS {
            get {
                return ResourceManager.GetString("MSG_LIC_NOT_MATCH_SYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 NCGAGE does not support this type of license file. 的本地化字符串。
        /// </summary>
        public static string MSG_LIC_TYPE_UNSUPPORTED {
            get {
                return ResourceManager.GetString("MSG_LIC_TYPE_UNSUPPORTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 License validation succeeded at: &quot;%s&quot;. 的本地化字符串。
        /// </summary>
        public static string MSG_LIC_VALIDATION_SUCCESS {
            get {
                return ResourceManager.GetString("MSG_LIC_VALIDATION_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 License Expired. 的本地化字符串。
        /// </summary>
        public static string MSG_LICENSE_EXPIRED {
            get {
                return ResourceManager.GetString("MSG_LICENSE_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Please go to ALIGNMENT-learning window, take any point to alignment column, and execute in current page. 的本地化字符串。
        /// </summary>
        public static string MSG_LINE_ALIGNMENT_ZERO {
            get {
                return ResourceManager.GetString("MSG_LINE_ALIGNMENT_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe precisely at the start edge of line feature and press MEASURE key on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_LINE_MEASURE_FIRST {
            get {
                return ResourceManager.GetString("MSG_LINE_MEASURE_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe precisely at any points on the straight line feature and press MEASURE key on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_LINE_MEASURE_SECOND {
            get {
                return ResourceManager.GetString("MSG_LINE_MEASURE_SECOND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Please learn the value by pressing DIRECTION in left bottom panel if needed. 的本地化字符串。
        /// </summary>
        public static string MSG_LINE_POSITION_DIRECTION {
            get {
                return ResourceManager.GetString("MSG_LINE_POSITION_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe precisely at the start edge of line feature and press POS1 key on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_LINE_POSITION_FIRST {
            get {
                return ResourceManager.GetString("MSG_LINE_POSITION_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe precisely at the end edge of line feature and press POS2 key on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_LINE_POSITION_SECOND {
            get {
                return ResourceManager.GetString("MSG_LINE_POSITION_SECOND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Please select a configured environment probe file. 的本地化字符串。
        /// </summary>
        public static string MSG_LOAD_PROBE {
            get {
                return ResourceManager.GetString("MSG_LOAD_PROBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Environment probe file is corrupt. 的本地化字符串。
        /// </summary>
        public static string MSG_LOAD_PROBE_FILE_ERROR {
            get {
                return ResourceManager.GetString("MSG_LOAD_PROBE_FILE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Only load probe, do not use trigger angle and write tip resetting. 的本地化字符串。
        /// </summary>
        public static string MSG_LOAD_PROBE_ONLY {
            get {
                return ResourceManager.GetString("MSG_LOAD_PROBE_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The Probe on the holder is not correct, please change the probe and try again.. 的本地化字符串。
        /// </summary>
        public static string MSG_LOAD_TOOL_IS_DIFFERENT {
            get {
                return ResourceManager.GetString("MSG_LOAD_TOOL_IS_DIFFERENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 No tool on the holder, or the one is not the one that was measured during tool qualification before hand. Please load the proper tool on the holder, otherwise the following measurements would be deviated greatly from reality.. 的本地化字符串。
        /// </summary>
        public static string MSG_LOAD_WRONG_PROBE {
            get {
                return ResourceManager.GetString("MSG_LOAD_WRONG_PROBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Local Build : &quot;%s&quot; . 的本地化字符串。
        /// </summary>
        public static string MSG_LOCAL_BUILD {
            get {
                return ResourceManager.GetString("MSG_LOCAL_BUILD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Local clearance plane function is not supported for arc learning.
        ///Make sure use point learn method instead. 的本地化字符串。
        /// </summary>
        public static string MSG_LOCAL_CLEARANCE_PLANE_NOT_SUPPORT_FOR_ARCLEARN {
            get {
                return ResourceManager.GetString("MSG_LOCAL_CLEARANCE_PLANE_NOT_SUPPORT_FOR_ARCLEARN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Missing company logo image file %s, it should be located under the same folder as executable binary. 的本地化字符串。
        /// </summary>
        public static string MSG_LOGO_MISSING {
            get {
                return ResourceManager.GetString("MSG_LOGO_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Math function &quot;%s&quot; error. 的本地化字符串。
        /// </summary>
        public static string MSG_MATHERROR {
            get {
                return ResourceManager.GetString("MSG_MATHERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate first probe precisely at the left point of one side of SLOT feature and press SIDE key on cell phone.. 的本地化字符串。
        /// </summary>
        public static string MSG_MEASURE_FIRST_SIDE_SECOND_POINT {
            get {
                return ResourceManager.GetString("MSG_MEASURE_FIRST_SIDE_SECOND_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Measuring. 的本地化字符串。
        /// </summary>
        public static string MSG_MEASURING {
            get {
                return ResourceManager.GetString("MSG_MEASURING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Missing template file. 的本地化字符串。
        /// </summary>
        public static string MSG_MISSING_TEMPLATE_FILE {
            get {
                return ResourceManager.GetString("MSG_MISSING_TEMPLATE_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Move rotation point is not defined.
        ///Please learn it before evaluation.. 的本地化字符串。
        /// </summary>
        public static string MSG_MOVE_RT_NOT_DEFINED {
            get {
                return ResourceManager.GetString("MSG_MOVE_RT_NOT_DEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 NC-GAGE Version %s included:
        ///NC-GAGE START-UP
        ///[Check and Qualification]
        ///CHK-SCANNING C-PLANE OVER PARTIAL ARC
        ///;—————————————————–
        ///;MACHINE QUALIFICATION ERRO的本地化字符串。
        /// </summary>
        public static string MSG_NCGAGE_START_VERSION_TIME {
            get {
                return ResourceManager.GetString("MSG_NCGAGE_START_VERSION_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Current operation need macro executing to related active window. 的本地化字符串。
        /// </summary>
        public static string MSG_NEED_MACRO_PROGRAM {
            get {
                return ResourceManager.GetString("MSG_NEED_MACRO_PROGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The Holder Is Empty. 的本地化字符串。
        /// </summary>
        public static string MSG_NEW_PROBE {
            get {
                return ResourceManager.GetString("MSG_NEW_PROBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 All the work planes for current selected fixtures are not matching the feature %s;
        ///or they are not selected for use. . 的本地化字符串。
        /// </summary>
        public static string MSG_NO_WK_FACE_FOR_FEATURE {
            get {
                return ResourceManager.GetString("MSG_NO_WK_FACE_FOR_FEATURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The work plane does not match. 的本地化字符串。
        /// </summary>
        public static string MSG_NOT_SAME_WORK_PLANE {
            get {
                return ResourceManager.GetString("MSG_NOT_SAME_WORK_PLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Not Enough Rapid Move Points By Dome Analyzer. 的本地化字符串。
        /// </summary>
        public static string MSG_NOTENOUGHPOINTS {
            get {
                return ResourceManager.GetString("MSG_NOTENOUGHPOINTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Save Edited Changes. 的本地化字符串。
        /// </summary>
        public static string MSG_OK_SAVE_EDIT_CHANGES {
            get {
                return ResourceManager.GetString("MSG_OK_SAVE_EDIT_CHANGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 OK To Save. 的本地化字符串。
        /// </summary>
        public static string MSG_OK_TO_SAVE {
            get {
                return ResourceManager.GetString("MSG_OK_TO_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The feature %s is not learned or measured or used yet, one of them is required.. 的本地化字符串。
        /// </summary>
        public static string MSG_ORIGINAL_FEATURE_NOT_READY {
            get {
                return ResourceManager.GetString("MSG_ORIGINAL_FEATURE_NOT_READY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Only %s feature is supported on GageMeter. 的本地化字符串。
        /// </summary>
        public static string MSG_OVER_FEATURE_COUNT {
            get {
                return ResourceManager.GetString("MSG_OVER_FEATURE_COUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The rotary axis must be oblique to the shaft axis. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_AXIS_LINE_ANGLE {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_AXIS_LINE_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Feature diameter parameter is invalid. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_DIAMETER {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_DIAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The cone angle is too small. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_HALF_ANGLE {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_HALF_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Travel speed or probing speed is invalid. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_INVALID_FEEDRATE {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_INVALID_FEEDRATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The circle centers should not be coincidental with current rotary axis. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEARNED_CENTERS {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEARNED_CENTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The corner parameter is invalid. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEARNED_CORNER {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEARNED_CORNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Learned feature diameter is invalid. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEARNED_DIAMETER {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEARNED_DIAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Top level is invalid, no hit points measured. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEARNED_LEVELS {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEARNED_LEVELS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The line direction is invalid. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEARNED_LINE_DIRECTION {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEARNED_LINE_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The length of line is too small. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEARNED_LINE_LENGTH {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEARNED_LINE_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The circle centers are same, it may caused by no rotary axis inclining to shaft axis. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEARNED_NO_RATATION_SHAFT {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEARNED_NO_RATATION_SHAFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The rectangle of learned plane is too narrow. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEARNED_PLANE_RECTANGLE {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEARNED_PLANE_RECTANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 One(or more) learned axis vector is not defined, please check learn page. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEARNED_VECTOR {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEARNED_VECTOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Learned width value of feature is invalid. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEARNED_WIDTH {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEARNED_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The top and bottom levels are invalid. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_LEVELS {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_LEVELS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The prehit movement distance is invalid. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_PREHIT {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_PREHIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The head system can not normally import settings of holder and/or configured vectors.. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_READ_POINTS {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_READ_POINTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The rotary search angle is invalid, or the system can’t get the rotary axis angle. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_ROTARY_ANGLE {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_ROTARY_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The safe back off height is smaller than zero. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_SAFE_HEIGHT {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_SAFE_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The distance of probing along vector direction of axis is smaller than zero. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_SEARCH_DISTANCE {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_SEARCH_DISTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The sphere angle is too small. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_SPHERE_ANGLE {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_SPHERE_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The sweep angle is too small. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_SWEEP_ANGLE {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_SWEEP_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The count of parts is invalid. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_TOUCH_NUMBER {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_TOUCH_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The width parameter is invalid. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_WIDTH {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 To measure the shaft, the wrist angle should be given to allow good clearance. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_BAD_WRIST_FOR_SHAFT {
            get {
                return ResourceManager.GetString("MSG_PARAM_BAD_WRIST_FOR_SHAFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Feature geometry and axis geometry are not allow to measured at the same time. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_INVALID_AXIS_SHAPE_COMBINATION {
            get {
                return ResourceManager.GetString("MSG_PARAM_INVALID_AXIS_SHAPE_COMBINATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Point measuring levels should be greater than or equal to 1. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_INVALID_POINT_LEVELS {
            get {
                return ResourceManager.GetString("MSG_PARAM_INVALID_POINT_LEVELS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Current head is not supported for skewed learning, if wrist angle is not zero, please check the radius of measuring tip and the axis alignment output in qualification page. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_NOT_SUPPORTED_SKEWED_LEARNING {
            get {
                return ResourceManager.GetString("MSG_PARAM_NOT_SUPPORTED_SKEWED_LEARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Touch points should be greater than or equal to 6. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_PNT_NOT_ENOUGH {
            get {
                return ResourceManager.GetString("MSG_PARAM_PNT_NOT_ENOUGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The rotary axis angle is so small. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_SMALL_ROTARY_ANGLE {
            get {
                return ResourceManager.GetString("MSG_PARAM_SMALL_ROTARY_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The angle of the dominant axis (of the rotary table) to the line of the feature (perpendicular to the top view of the feature) must not be 0 or any multiple of 180 degrees. 的本地化字符串。
        /// </summary>
        public static string MSG_PARAM_ZERO_DOMINATE_ANGLE {
            get {
                return ResourceManager.GetString("MSG_PARAM_ZERO_DOMINATE_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The settup maybe corrupt, no UserAtLocal environment variable. 的本地化字符串。
        /// </summary>
        public static string MSG_PATH_ENV_VAR_ERR {
            get {
                return ResourceManager.GetString("MSG_PATH_ENV_VAR_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The input path of file is invalid.
        ///. 的本地化字符串。
        /// </summary>
        public static string MSG_PATH_IS_INVALID {
            get {
                return ResourceManager.GetString("MSG_PATH_IS_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Pending. 的本地化字符串。
        /// </summary>
        public static string MSG_PENDING {
            get {
                return ResourceManager.GetString("MSG_PENDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Position the probe precisely on the GRID of the center point of the circle at the same plane with the benchmark and press MEASURE button on cell phone again. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_MEASURE_FIRST_GRID {
            get {
                return ResourceManager.GetString("MSG_PLANE_MEASURE_FIRST_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the first point on top of the circle and press MEASURE on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_MEASURE_FIRST_PNT_ON_CIRCLE {
            get {
                return ResourceManager.GetString("MSG_PLANE_MEASURE_FIRST_PNT_ON_CIRCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the opposite point on bottom of the circle and press MEASURE on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_MEASURE_OPPOSITE_PNT_ON_CIRCLE {
            get {
                return ResourceManager.GetString("MSG_PLANE_MEASURE_OPPOSITE_PNT_ON_CIRCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Position the probe precisely on the GRID of the intersection between the center and the plane parallel to the benchmark and press MEASURE button on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_MEASURE_SECOND_GRID {
            get {
                return ResourceManager.GetString("MSG_PLANE_MEASURE_SECOND_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the second point on top of the circle and press MEASURE on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_MEASURE_SECOND_PNT_ON_CIRCLE {
            get {
                return ResourceManager.GetString("MSG_PLANE_MEASURE_SECOND_PNT_ON_CIRCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Position the probe precisely on the GRID that perpendicular to the plane of the first 2 points and parallel to the benchmark and press MEASURE button on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_MEASURE_THIRD_GRID {
            get {
                return ResourceManager.GetString("MSG_PLANE_MEASURE_THIRD_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Position the probe precisely on the GRID of the center point of the circle at the same plane with the benchmark and press POS1 button on cell phone again. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_POSITION_FIRST_GRID {
            get {
                return ResourceManager.GetString("MSG_PLANE_POSITION_FIRST_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the first point on top of the circle and press POS1 on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_POSITION_FIRST_PNT_ON_CIRCLE {
            get {
                return ResourceManager.GetString("MSG_PLANE_POSITION_FIRST_PNT_ON_CIRCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the opposite point on bottom of the circle and press POS2 on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_POSITION_OPPOSITE_PNT_ON_CIRCLE {
            get {
                return ResourceManager.GetString("MSG_PLANE_POSITION_OPPOSITE_PNT_ON_CIRCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Position the probe precisely on the GRID of the intersection between the center and the plane parallel to the benchmark and press POS2 button on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_POSITION_SECOND_GRID {
            get {
                return ResourceManager.GetString("MSG_PLANE_POSITION_SECOND_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate probe to the second point on top of the circle and press POS1 on cell phone again. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_POSITION_SECOND_PNT_ON_CIRCLE {
            get {
                return ResourceManager.GetString("MSG_PLANE_POSITION_SECOND_PNT_ON_CIRCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Position the probe precisely on the GRID that perpendicular to the plane of the first 2 points and parallel to the benchmark and press POS3 button on cell phone. 的本地化字符串。
        /// </summary>
        public static string MSG_PLANE_POSITION_THIRD_GRID {
            get {
                return ResourceManager.GetString("MSG_PLANE_POSITION_THIRD_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Locate first probe precisely at the right point of one side of POCKET feature and press SIDE key on cell phone.. 的本地化字符串。
        /// </summary>
        public static string MSG_POCKET_POSITION_FIRST_SIDE_SECOND_POINT {
            get {
                return ResourceManager.GetString("MSG_POCKET_POSITION_FIRST_SIDE_SECOND_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Move the probe to point to be measured and press MEASURE button on cell phone.. 的本地化字符串。
        /// </summary>
        public static string MSG_POINT_MEASURE {
            get {
                return ResourceManager.GetString("MSG_POINT_MEASURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Move the probe to point to be positioned and press POSITION button on cell phone.. 的本地化字符串。
        /// </summary>
        public static string MSG_POINT_POSITION {
            get {
                return ResourceManager.GetString("MSG_POINT_POSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Confirm to delete current subprogram?. 的本地化字符串。
        /// </summary>
        public static string MSG_PRG_DEL {
            get {
                return ResourceManager.GetString("MSG_PRG_DEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 File has been saved to %s. 的本地化字符串。
        /// </summary>
        public static string MSG_PRG_SAVED {
            get {
                return ResourceManager.GetString("MSG_PRG_SAVED", resourceCulture);
            }
        }
    }
}
