namespace GlobalResource {
    public partial class StringRes {
        
        /// <summary>
        ///   查找类似 Datum As Defined 的本地化字符串。
        /// </summary>
        public static string PCD_AS_DEFINED {
            get {
                return ResourceManager.GetString("PCD_AS_DEFINED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Authorized By: 的本地化字符串。
        /// </summary>
        public static string PCD_AUTHORIZED_BY {
            get {
                return ResourceManager.GetString("PCD_AUTHORIZED_BY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 AutoOn\AutoOff 的本地化字符串。
        /// </summary>
        public static string PCD_AUTO_ONOFF {
            get {
                return ResourceManager.GetString("PCD_AUTO_ONOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [Auto Save] 的本地化字符串。
        /// </summary>
        public static string PCD_AUTO_SAVE {
            get {
                return ResourceManager.GetString("PCD_AUTO_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Auxiliary Axis 的本地化字符串。
        /// </summary>
        public static string PCD_AUXILIARY_AXIS {
            get {
                return ResourceManager.GetString("PCD_AUXILIARY_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Average Total Length 的本地化字符串。
        /// </summary>
        public static string PCD_AVERAGE_TOTAL_LENGTH {
            get {
                return ResourceManager.GetString("PCD_AVERAGE_TOTAL_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Axial 的本地化字符串。
        /// </summary>
        public static string PCD_AXIAL {
            get {
                return ResourceManager.GetString("PCD_AXIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [Axis] 的本地化字符串。
        /// </summary>
        public static string PCD_AXIS {
            get {
                return ResourceManager.GetString("PCD_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Axis to axis distance 的本地化字符串。
        /// </summary>
        public static string PCD_AXIS_AXIS_DISTANCE {
            get {
                return ResourceManager.GetString("PCD_AXIS_AXIS_DISTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 AxisDisplayName 的本地化字符串。
        /// </summary>
        public static string PCD_AXIS_DISPLAY_NAME {
            get {
                return ResourceManager.GetString("PCD_AXIS_DISPLAY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Axis ID 的本地化字符串。
        /// </summary>
        public static string PCD_AXIS_ID {
            get {
                return ResourceManager.GetString("PCD_AXIS_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [Axis Setup] 的本地化字符串。
        /// </summary>
        public static string PCD_AXIS_SETUP {
            get {
                return ResourceManager.GetString("PCD_AXIS_SETUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Axis shift (used at parameter 22216)  的本地化字符串。
        /// </summary>
        public static string PCD_AXIS_SHIFT_AT_PARAMETER {
            get {
                return ResourceManager.GetString("PCD_AXIS_SHIFT_AT_PARAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 AxisType0 - Linear 的本地化字符串。
        /// </summary>
        public static string PCD_AXIS_TYPE_LINER {
            get {
                return ResourceManager.GetString("PCD_AXIS_TYPE_LINER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 AxisType1 - Wrist 的本地化字符串。
        /// </summary>
        public static string PCD_AXIS_TYPE_WRIST {
            get {
                return ResourceManager.GetString("PCD_AXIS_TYPE_WRIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 返回 的本地化字符串。
        /// </summary>
        public static string PCD_BACK {
            get {
                return ResourceManager.GetString("PCD_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [Back color] 的本地化字符串。
        /// </summary>
        public static string PCD_BACK_COLOR {
            get {
                return ResourceManager.GetString("PCD_BACK_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 返回工件窗口 的本地化字符串。
        /// </summary>
        public static string PCD_BACK_TO_WIN {
            get {
                return ResourceManager.GetString("PCD_BACK_TO_WIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 后退 的本地化字符串。
        /// </summary>
        public static string PCD_BACK_UP_RB {
            get {
                return ResourceManager.GetString("PCD_BACK_UP_RB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [Backward] 的本地化字符串。
        /// </summary>
        public static string PCD_BACKWARD {
            get {
                return ResourceManager.GetString("PCD_BACKWARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 A*45 主轴：  的本地化字符串。
        /// </summary>
        public static string PCD_BASEAFORTYFIVEMAIN {
            get {
                return ResourceManager.GetString("PCD_BASEAFORTYFIVEMAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 A*45 侧轴：  的本地化字符串。
        /// </summary>
        public static string PCD_BASEAFORTYFIVESUB {
            get {
                return ResourceManager.GetString("PCD_BASEAFORTYFIVESUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 A*0   主轴：  的本地化字符串。
        /// </summary>
        public static string PCD_BASEAZEROMAIN {
            get {
                return ResourceManager.GetString("PCD_BASEAZEROMAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 A*0   侧轴：  的本地化字符串。
        /// </summary>
        public static string PCD_BASEAZEROSUB {
            get {
                return ResourceManager.GetString("PCD_BASEAZEROSUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 B*45 主轴：  的本地化字符串。
        /// </summary>
        public static string PCD_BASEBFORTYFIVEMAIN {
            get {
                return ResourceManager.GetString("PCD_BASEBFORTYFIVEMAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 B*45 侧轴：  的本地化字符串。
        /// </summary>
        public static string PCD_BASEBFORTYFIVESUB {
            get {
                return ResourceManager.GetString("PCD_BASEBFORTYFIVESUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 B*0    主轴： 的本地化字符串。
        /// </summary>
        public static string PCD_BASEBZEROMAIN {
            get {
                return ResourceManager.GetString("PCD_BASEBZEROMAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 B*0    侧轴：  的本地化字符串。
        /// </summary>
        public static string PCD_BASEBZEROSUB {
            get {
                return ResourceManager.GetString("PCD_BASEBZEROSUB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 内孔 的本地化字符串。
        /// </summary>
        public static string PCD_BORE {
            get {
                return ResourceManager.GetString("PCD_BORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 外柱 的本地化字符串。
        /// </summary>
        public static string PCD_BOSS {
            get {
                return ResourceManager.GetString("PCD_BOSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 平面高度 的本地化字符串。
        /// </summary>
        public static string PCD_BOTTOM_HEIGHT {
            get {
                return ResourceManager.GetString("PCD_BOTTOM_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [Bottom Level] 的本地化字符串。
        /// </summary>
        public static string PCD_BOTTOM_LEVEL {
            get {
                return ResourceManager.GetString("PCD_BOTTOM_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 底部左边 的本地化字符串。
        /// </summary>
        public static string PCD_BOTTOMLEFT_SIDE {
            get {
                return ResourceManager.GetString("PCD_BOTTOMLEFT_SIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 底部右边 的本地化字符串。
        /// </summary>
        public static string PCD_BOTTOMRIGHT_SIDE {
            get {
                return ResourceManager.GetString("PCD_BOTTOMRIGHT_SIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Calibration Report 的本地化字符串。
        /// </summary>
        public static string PCD_CAL_REPORT {
            get {
                return ResourceManager.GetString("PCD_CAL_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 校准 的本地化字符串。
        /// </summary>
        public static string PCD_CAL_TEST {
            get {
                return ResourceManager.GetString("PCD_CAL_TEST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 校准 测击 至
        ///此状态表示@VAR1@触发值处于递增设置状态@VAR2@如果此状态为True 则会把示值更新为一新值
        ///校准: 至
        ///~
        ///终点
        ///[1]
        ///状态 的本地化字符串。
        /// </summary>
        public static string PCD_CAL_TEST_SETTINGS {
            get {
                return ResourceManager.GetString("PCD_CAL_TEST_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计算刀具长度 的本地化字符串。
        /// </summary>
        public static string PCD_CALCULATED_TOOL_LENGTH {
            get {
                return ResourceManager.GetString("PCD_CALCULATED_TOOL_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 校准 的本地化字符串。
        /// </summary>
        public static string PCD_CALIBRATION {
            get {
                return ResourceManager.GetString("PCD_CALIBRATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Calibration Artifact is Required in this mode 的本地化字符串。
        /// </summary>
        public static string PCD_CALIBRATION_ARTIFACT_IS_REQUIRED {
            get {
                return ResourceManager.GetString("PCD_CALIBRATION_ARTIFACT_IS_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Calibration Positions 的本地化字符串。
        /// </summary>
        public static string PCD_CALIBRATION_POSITIONS {
            get {
                return ResourceManager.GetString("PCD_CALIBRATION_POSITIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Calibration Ring Tool 的本地化字符串。
        /// </summary>
        public static string PCD_CALIBRATION_RING_TOOL {
            get {
                return ResourceManager.GetString("PCD_CALIBRATION_RING_TOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 显示校准细节 的本地化字符串。
        /// </summary>
        public static string PCD_CALIBRATION_SHOW_DETAIL {
            get {
                return ResourceManager.GetString("PCD_CALIBRATION_SHOW_DETAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Calibration Sphere Tool 的本地化字符串。
        /// </summary>
        public static string PCD_CALIBRATION_SPHERE_TOOL {
            get {
                return ResourceManager.GetString("PCD_CALIBRATION_SPHERE_TOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 cancel 的本地化字符串。
        /// </summary>
        public static string PCD_CANCEL {
            get {
                return ResourceManager.GetString("PCD_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消全部 的本地化字符串。
        /// </summary>
        public static string PCD_CANCEL_ALL {
            get {
                return ResourceManager.GetString("PCD_CANCEL_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消拷贝 的本地化字符串。
        /// </summary>
        public static string PCD_CANCEL_COPY {
            get {
                return ResourceManager.GetString("PCD_CANCEL_COPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消删除 的本地化字符串。
        /// </summary>
        public static string PCD_CANCEL_DELETE {
            get {
                return ResourceManager.GetString("PCD_CANCEL_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消保存程序 的本地化字符串。
        /// </summary>
        public static string PCD_CANCEL_SAVE_PROGRAM {
            get {
                return ResourceManager.GetString("PCD_CANCEL_SAVE_PROGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 堆栈台 的本地化字符串。
        /// </summary>
        public static string PCD_CAP_KINEMATICS_OPTION_STACK_TABLE {
            get {
                return ResourceManager.GetString("PCD_CAP_KINEMATICS_OPTION_STACK_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 摆头方向 的本地化字符串。
        /// </summary>
        public static string PCD_CAP_KINEMATICS_OPTION_WRIST_DIRECTION {
            get {
                return ResourceManager.GetString("PCD_CAP_KINEMATICS_OPTION_WRIST_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Center X 的本地化字符串。
        /// </summary>
        public static string PCD_CENTER_X {
            get {
                return ResourceManager.GetString("PCD_CENTER_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Center Y 的本地化字符串。
        /// </summary>
        public static string PCD_CENTER_Y {
            get {
                return ResourceManager.GetString("PCD_CENTER_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Center Z 的本地化字符串。
        /// </summary>
        public static string PCD_CENTER_Z {
            get {
                return ResourceManager.GetString("PCD_CENTER_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Congruence 的本地化字符串。
        /// </summary>
        public static string PCD_CG {
            get {
                return ResourceManager.GetString("PCD_CG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Congruence R 的本地化字符串。
        /// </summary>
        public static string PCD_CGK {
            get {
                return ResourceManager.GetString("PCD_CGK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 换刀 的本地化字符串。
        /// </summary>
        public static string PCD_CHANGE_TOOL {
            get {
                return ResourceManager.GetString("PCD_CHANGE_TOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 字符 的本地化字符串。
        /// </summary>
        public static string PCD_CHARACTER {
            get {
                return ResourceManager.GetString("PCD_CHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 内孔圆 的本地化字符串。
        /// </summary>
        public static string PCD_CIRCLE_BORE {
            get {
                return ResourceManager.GetString("PCD_CIRCLE_BORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 外柱圆 的本地化字符串。
        /// </summary>
        public static string PCD_CIRCLE_BOSS {
            get {
                return ResourceManager.GetString("PCD_CIRCLE_BOSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 外柱圆 的本地化字符串。
        /// </summary>
        public static string PCD_CIRCLE_SHAFT {
            get {
                return ResourceManager.GetString("PCD_CIRCLE_SHAFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不同角度的圆 的本地化字符串。
        /// </summary>
        public static string PCD_CIRCLES_WITH_DIFFERENT_ANGLE {
            get {
                return ResourceManager.GetString("PCD_CIRCLES_WITH_DIFFERENT_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不同直径的圆 的本地化字符串。
        /// </summary>
        public static string PCD_CIRCLES_WITH_DIFFERENT_DIAMETER {
            get {
                return ResourceManager.GetString("PCD_CIRCLES_WITH_DIFFERENT_DIAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Circular Pattern 的本地化字符串。
        /// </summary>
        public static string PCD_CIRCULAR_PATTERN {
            get {
                return ResourceManager.GetString("PCD_CIRCULAR_PATTERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 City 的本地化字符串。
        /// </summary>
        public static string PCD_CITY {
            get {
                return ResourceManager.GetString("PCD_CITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 夹紧刀柄 的本地化字符串。
        /// </summary>
        public static string PCD_CLAMP {
            get {
                return ResourceManager.GetString("PCD_CLAMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 夹紧或松开主轴 的本地化字符串。
        /// </summary>
        public static string PCD_CLAMP_OR_UNCLAMP_SPINDLE {
            get {
                return ResourceManager.GetString("PCD_CLAMP_OR_UNCLAMP_SPINDLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Class 的本地化字符串。
        /// </summary>
        public static string PCD_CLASS {
            get {
                return ResourceManager.GetString("PCD_CLASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 清除校准信息 的本地化字符串。
        /// </summary>
        public static string PCD_CLEAR_CALIBRATION_INFO {
            get {
                return ResourceManager.GetString("PCD_CLEAR_CALIBRATION_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [Clearance Plane] 的本地化字符串。
        /// </summary>
        public static string PCD_CLEARANCE_PLANE {
            get {
                return ResourceManager.GetString("PCD_CLEARANCE_PLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 点击“新建”按钮，新建一列指令 的本地化字符串。
        /// </summary>
        public static string PCD_CLICK_CREATE_TO_OPEN_THE_STRING {
            get {
                return ResourceManager.GetString("PCD_CLICK_CREATE_TO_OPEN_THE_STRING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 点击退出按钮退出NCGage系统 的本地化字符串。
        /// </summary>
        public static string PCD_CLICK_EXIT_TO_LEAVE_NC_GAGE {
            get {
                return ResourceManager.GetString("PCD_CLICK_EXIT_TO_LEAVE_NC_GAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 顺时针 的本地化字符串。
        /// </summary>
        public static string PCD_CLOCKWISE {
            get {
                return ResourceManager.GetString("PCD_CLOCKWISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Color 的本地化字符串。
        /// </summary>
        public static string PCD_COLOR {
            get {
                return ResourceManager.GetString("PCD_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [Command Info] 的本地化字符串。
        /// </summary>
        public static string PCD_COMMAND_INFO {
            get {
                return ResourceManager.GetString("PCD_COMMAND_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Comment 的本地化字符串。
        /// </summary>
        public static string PCD_COMMENT {
            get {
                return ResourceManager.GetString("PCD_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Comment the command 的本地化字符串。
        /// </summary>
        public static string PCD_COMMENT_COMMAND {
            get {
                return ResourceManager.GetString("PCD_COMMENT_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Comment the program 的本地化字符串。
        /// </summary>
        public static string PCD_COMMENT_PROGRAM {
            get {
                return ResourceManager.GetString("PCD_COMMENT_PROGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 公司名称 的本地化字符串。
        /// </summary>
        public static string PCD_COMPANY {
            get {
                return ResourceManager.GetString("PCD_COMPANY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Concentricity between 的本地化字符串。
        /// </summary>
        public static string PCD_CONCENTRICITY_BETWEEN {
            get {
                return ResourceManager.GetString("PCD_CONCENTRICITY_BETWEEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cone 的本地化字符串。
        /// </summary>
        public static string PCD_CONE {
            get {
                return ResourceManager.GetString("PCD_CONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cone inside 的本地化字符串。
        /// </summary>
        public static string PCD_CONE_INSIDE {
            get {
                return ResourceManager.GetString("PCD_CONE_INSIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cone outside 的本地化字符串。
        /// </summary>
        public static string PCD_CONE_OUTSIDE {
            get {
                return ResourceManager.GetString("PCD_CONE_OUTSIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定 的本地化字符串。
        /// </summary>
        public static string PCD_CONFIRM {
            get {
                return ResourceManager.GetString("PCD_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定进行校准 的本地化字符串。
        /// </summary>
        public static string PCD_CONFIRM_CALIBRATION {
            get {
                return ResourceManager.GetString("PCD_CONFIRM_CALIBRATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定把当前程序保存为 的本地化字符串。
        /// </summary>
        public static string PCD_CONFIRM_CURRENT_PROGRAM_TO_IT {
            get {
                return ResourceManager.GetString("PCD_CONFIRM_CURRENT_PROGRAM_TO_IT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定删除 的本地化字符串。
        /// </summary>
        public static string PCD_CONFIRM_DELETE {
            get {
                return ResourceManager.GetString("PCD_CONFIRM_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定是否要找到中心 的本地化字符串。
        /// </summary>
        public static string PCD_CONFIRM_FIND_CENTER {
            get {
                return ResourceManager.GetString("PCD_CONFIRM_FIND_CENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定替换 的本地化字符串。
        /// </summary>
        public static string PCD_CONFIRM_REPLACE {
            get {
                return ResourceManager.GetString("PCD_CONFIRM_REPLACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定保存 的本地化字符串。
        /// </summary>
        public static string PCD_CONFIRM_SAVE_CHANGES {
            get {
                return ResourceManager.GetString("PCD_CONFIRM_SAVE_CHANGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定更新工作坐标系 的本地化字符串。
        /// </summary>
        public static string PCD_CONFIRM_UPDATE_WORKOFFSET {
            get {
                return ResourceManager.GetString("PCD_CONFIRM_UPDATE_WORKOFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 构造角度 的本地化字符串。
        /// </summary>
        public static string PCD_CONSTRUCT_ANGLE {
            get {
                return ResourceManager.GetString("PCD_CONSTRUCT_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Constructed by 的本地化字符串。
        /// </summary>
        public static string PCD_CONSTRUCTED_BY {
            get {
                return ResourceManager.GetString("PCD_CONSTRUCTED_BY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Construction type: 的本地化字符串。
        /// </summary>
        public static string PCD_CONSTRUCTION_TYPE {
            get {
                return ResourceManager.GetString("PCD_CONSTRUCTION_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 联系人： 的本地化字符串。
        /// </summary>
        public static string PCD_CONTACT_PERSION {
            get {
                return ResourceManager.GetString("PCD_CONTACT_PERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 联系人 的本地化字符串。
        /// </summary>
        public static string PCD_CONTACT_PERSON {
            get {
                return ResourceManager.GetString("PCD_CONTACT_PERSON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 控制系统型号 的本地化字符串。
        /// </summary>
        public static string PCD_CONTROL_MODEL {
            get {
                return ResourceManager.GetString("PCD_CONTROL_MODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 控制系统厂商 的本地化字符串。
        /// </summary>
        public static string PCD_CONTROLLER_MANUFACTURER {
            get {
                return ResourceManager.GetString("PCD_CONTROLLER_MANUFACTURER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 控制系统型号 的本地化字符串。
        /// </summary>
        public static string PCD_CONTROLLER_MODEL {
            get {
                return ResourceManager.GetString("PCD_CONTROLLER_MODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 控制系统 的本地化字符串。
        /// </summary>
        public static string PCD_CONTROLLER_TYPE {
            get {
                return ResourceManager.GetString("PCD_CONTROLLER_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转换错误 的本地化字符串。
        /// </summary>
        public static string PCD_CONVERT_ERR {
            get {
                return ResourceManager.GetString("PCD_CONVERT_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 COORD BUFFER 的本地化字符串。
        /// </summary>
        public static string PCD_COORD_BUFFER {
            get {
                return ResourceManager.GetString("PCD_COORD_BUFFER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 COORD REMAIN 的本地化字符串。
        /// </summary>
        public static string PCD_COORD_REMAIN {
            get {
                return ResourceManager.GetString("PCD_COORD_REMAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [Coordinate Rotation Macro] 的本地化字符串。
        /// </summary>
        public static string PCD_COORDINATE_ROTATION_MACRO {
            get {
                return ResourceManager.GetString("PCD_COORDINATE_ROTATION_MACRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已复制的指令 的本地化字符串。
        /// </summary>
        public static string PCD_COPIED_COMMANDS {
            get {
                return ResourceManager.GetString("PCD_COPIED_COMMANDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 复制到剪贴板 的本地化字符串。
        /// </summary>
        public static string PCD_COPY_TO_CLIPBOARD {
            get {
                return ResourceManager.GetString("PCD_COPY_TO_CLIPBOARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 角 的本地化字符串。
        /// </summary>
        public static string PCD_CORNER {
            get {
                return ResourceManager.GetString("PCD_CORNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 角度 的本地化字符串。
        /// </summary>
        public static string PCD_CORNER_ANGLE {
            get {
                return ResourceManager.GetString("PCD_CORNER_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 费用号 的本地化字符串。
        /// </summary>
        public static string PCD_COST_NUMBER {
            get {
                return ResourceManager.GetString("PCD_COST_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 时间费用 的本地化字符串。
        /// </summary>
        public static string PCD_COST_TIME {
            get {
                return ResourceManager.GetString("PCD_COST_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 刀长亮灯时，测头位置 的本地化字符串。
        /// </summary>
        public static string PCD_COUNTER_ALWAYS_TOOL_LENGTH {
            get {
                return ResourceManager.GetString("PCD_COUNTER_ALWAYS_TOOL_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计数器显示设置 的本地化字符串。
        /// </summary>
        public static string PCD_COUNTER_DISPLAY_SETUP {
            get {
                return ResourceManager.GetString("PCD_COUNTER_DISPLAY_SETUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计数器Layout设置 的本地化字符串。
        /// </summary>
        public static string PCD_COUNTER_LAYOUT {
            get {
                return ResourceManager.GetString("PCD_COUNTER_LAYOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无刀长亮灯时， 测头位置 的本地化字符串。
        /// </summary>
        public static string PCD_COUNTER_NO_TOOL_LENGTH {
            get {
                return ResourceManager.GetString("PCD_COUNTER_NO_TOOL_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 测头球心 的本地化字符串。
        /// </summary>
        public static string PCD_COUNTER_PROBE_TIP_CENTER {
            get {
                return ResourceManager.GetString("PCD_COUNTER_PROBE_TIP_CENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 旋转WKO 的本地化字符串。
        /// </summary>
        public static string PCD_COUNTER_ROTATE_WKO {
            get {
                return ResourceManager.GetString("PCD_COUNTER_ROTATE_WKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Country 的本地化字符串。
        /// </summary>
        public static string PCD_COUNTRY {
            get {
                return ResourceManager.GetString("PCD_COUNTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Create 的本地化字符串。
        /// </summary>
        public static string PCD_CREATE {
            get {
                return ResourceManager.GetString("PCD_CREATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前 的本地化字符串。
        /// </summary>
        public static string PCD_CURRENT {
            get {
                return ResourceManager.GetString("PCD_CURRENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前坐标系 的本地化字符串。
        /// </summary>
        public static string PCD_CURRENT_UNIT {
            get {
                return ResourceManager.GetString("PCD_CURRENT_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 空间曲线 的本地化字符串。
        /// </summary>
        public static string PCD_CURVE {
            get {
                return ResourceManager.GetString("PCD_CURVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Curve 3D 的本地化字符串。
        /// </summary>
        public static string PCD_CURVE_3D {
            get {
                return ResourceManager.GetString("PCD_CURVE_3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 客户信息 的本地化字符串。
        /// </summary>
        public static string PCD_CUSTOMER_INFORMATION {
            get {
                return ResourceManager.GetString("PCD_CUSTOMER_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Customer number 的本地化字符串。
        /// </summary>
        public static string PCD_CUSTOMER_NUMBER {
            get {
                return ResourceManager.GetString("PCD_CUSTOMER_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 自定义 的本地化字符串。
        /// </summary>
        public static string PCD_CUSTOMIZED {
            get {
                return ResourceManager.GetString("PCD_CUSTOMIZED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cycle time 的本地化字符串。
        /// </summary>
        public static string PCD_CYCLE_TIME {
            get {
                return ResourceManager.GetString("PCD_CYCLE_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 圆柱 的本地化字符串。
        /// </summary>
        public static string PCD_CYLINDER {
            get {
                return ResourceManager.GetString("PCD_CYLINDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cylinder bore 的本地化字符串。
        /// </summary>
        public static string PCD_CYLINDER_BORE {
            get {
                return ResourceManager.GetString("PCD_CYLINDER_BORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cylinder boss 的本地化字符串。
        /// </summary>
        public static string PCD_CYLINDER_BOSS {
            get {
                return ResourceManager.GetString("PCD_CYLINDER_BOSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cylinder Clearance Plane 的本地化字符串。
        /// </summary>
        public static string PCD_CYLINDER_CLEARANCE_PLANE {
            get {
                return ResourceManager.GetString("PCD_CYLINDER_CLEARANCE_PLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Cylinder definition 的本地化字符串。
        /// </summary>
        public static string PCD_CYLINDER_DEFINITION {
            get {
                return ResourceManager.GetString("PCD_CYLINDER_DEFINITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据中心 的本地化字符串。
        /// </summary>
        public static string PCD_DATA_CENTER {
            get {
                return ResourceManager.GetString("PCD_DATA_CENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Date 的本地化字符串。
        /// </summary>
        public static string PCD_DATE {
            get {
                return ResourceManager.GetString("PCD_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 启用调试 的本地化字符串。
        /// </summary>
        public static string PCD_DEBUG_ENABLED {
            get {
                return ResourceManager.GetString("PCD_DEBUG_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 调试文件 的本地化字符串。
        /// </summary>
        public static string PCD_DEBUG_FILE {
            get {
                return ResourceManager.GetString("PCD_DEBUG_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 调试设置 的本地化字符串。
        /// </summary>
        public static string PCD_DEBUG_SETTINGS {
            get {
                return ResourceManager.GetString("PCD_DEBUG_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 小数位数 的本地化字符串。
        /// </summary>
        public static string PCD_DECIMAL_PLACES {
            get {
                return ResourceManager.GetString("PCD_DECIMAL_PLACES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Default for horizontal spindle machine (B0 A0) 的本地化字符串。
        /// </summary>
        public static string PCD_DEFAULT_FOR_HORIZONTAL_MACHINE {
            get {
                return ResourceManager.GetString("PCD_DEFAULT_FOR_HORIZONTAL_MACHINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Default for vertical spindle machine (A0 B0) 的本地化字符串。
        /// </summary>
        public static string PCD_DEFAULT_FOR_VERTICAL_MACHINE {
            get {
                return ResourceManager.GetString("PCD_DEFAULT_FOR_VERTICAL_MACHINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Define orientation 的本地化字符串。
        /// </summary>
        public static string PCD_DEFINE_ORIENTATION {
            get {
                return ResourceManager.GetString("PCD_DEFINE_ORIENTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除当前指令 的本地化字符串。
        /// </summary>
        public static string PCD_DEL_CURRENT_COMMAND {
            get {
                return ResourceManager.GetString("PCD_DEL_CURRENT_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除程序 的本地化字符串。
        /// </summary>
        public static string PCD_DELETE_PROGRAM {
            get {
                return ResourceManager.GetString("PCD_DELETE_PROGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Deletion Time 的本地化字符串。
        /// </summary>
        public static string PCD_DELETION_TIME {
            get {
                return ResourceManager.GetString("PCD_DELETION_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 部门 的本地化字符串。
        /// </summary>
        public static string PCD_DEPARTMENT {
            get {
                return ResourceManager.GetString("PCD_DEPARTMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Detect US0 的本地化字符串。
        /// </summary>
        public static string PCD_DETECT_US0 {
            get {
                return ResourceManager.GetString("PCD_DETECT_US0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不检测超重载状态 的本地化字符串。
        /// </summary>
        public static string PCD_DETECT_US1 {
            get {
                return ResourceManager.GetString("PCD_DETECT_US1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 误差 的本地化字符串。
        /// </summary>
        public static string PCD_DEVIATION {
            get {
                return ResourceManager.GetString("PCD_DEVIATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [Deviation Table] 的本地化字符串。
        /// </summary>
        public static string PCD_DEVIATION_TABLE {
            get {
                return ResourceManager.GetString("PCD_DEVIATION_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 偏差 的本地化字符串。
        /// </summary>
        public static string PCD_DIFF {
            get {
                return ResourceManager.GetString("PCD_DIFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 尺寸定位值/微命令点 的本地化字符串。
        /// </summary>
        public static string PCD_DIMENSION_SNAP_VALUE {
            get {
                return ResourceManager.GetString("PCD_DIMENSION_SNAP_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 尺寸类型 的本地化字符串。
        /// </summary>
        public static string PCD_DIMENSION_TYPE {
            get {
                return ResourceManager.GetString("PCD_DIMENSION_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Direction 的本地化字符串。
        /// </summary>
        public static string PCD_DIRECTION {
            get {
                return ResourceManager.GetString("PCD_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 测头方向的平面高度 的本地化字符串。
        /// </summary>
        public static string PCD_DIRECTIONAL_PLANE_HEIGHT_OF_PROBE_TIP {
            get {
                return ResourceManager.GetString("PCD_DIRECTIONAL_PLANE_HEIGHT_OF_PROBE_TIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Disable probe macro 的本地化字符串。
        /// </summary>
        public static string PCD_DISABLE_PROBE_MACRO {
            get {
                return ResourceManager.GetString("PCD_DISABLE_PROBE_MACRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Distance between 的本地化字符串。
        /// </summary>
        public static string PCD_DISTANCE_BETWEEN {
            get {
                return ResourceManager.GetString("PCD_DISTANCE_BETWEEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DM 公差 的本地化字符串。
        /// </summary>
        public static string PCD_DM {
            get {
                return ResourceManager.GetString("PCD_DM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 向下 的本地化字符串。
        /// </summary>
        public static string PCD_DOWN {
            get {
                return ResourceManager.GetString("PCD_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 双台 的本地化字符串。
        /// </summary>
        public static string PCD_DUAL_TABLE {
            get {
                return ResourceManager.GetString("PCD_DUAL_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 程序编辑 重做 的本地化字符串。
        /// </summary>
        public static string PCD_EDIT_PRG_REDO {
            get {
                return ResourceManager.GetString("PCD_EDIT_PRG_REDO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 程序编辑 撤销 的本地化字符串。
        /// </summary>
        public static string PCD_EDIT_PRG_UNDO {
            get {
                return ResourceManager.GetString("PCD_EDIT_PRG_UNDO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编辑测头参数 的本地化字符串。
        /// </summary>
        public static string PCD_EDIT_PROBE {
            get {
                return ResourceManager.GetString("PCD_EDIT_PROBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 程序编辑 清除选择 的本地化字符串。
        /// </summary>
        public static string PCD_EDTPRG_CLEARSEL {
            get {
                return ResourceManager.GetString("PCD_EDTPRG_CLEARSEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 程序编辑 游标切换 的本地化字符串。
        /// </summary>
        public static string PCD_EDTPRG_CURSORTOGGLE {
            get {
                return ResourceManager.GetString("PCD_EDTPRG_CURSORTOGGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 程序编辑 下 的本地化字符串。
        /// </summary>
        public static string PCD_EDTPRG_DN {
            get {
                return ResourceManager.GetString("PCD_EDTPRG_DN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 程序编辑 上 的本地化字符串。
        /// </summary>
        public static string PCD_EDTPRG_UP {
            get {
                return ResourceManager.GetString("PCD_EDTPRG_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Effective time 的本地化字符串。
        /// </summary>
        public static string PCD_EFFECTIVE_TIME {
            get {
                return ResourceManager.GetString("PCD_EFFECTIVE_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 EIA 刀补 的本地化字符串。
        /// </summary>
        public static string PCD_EIAToolOffset {
            get {
                return ResourceManager.GetString("PCD_EIAToolOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Email 的本地化字符串。
        /// </summary>
        public static string PCD_EMAIL {
            get {
                return ResourceManager.GetString("PCD_EMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使能 的本地化字符串。
        /// </summary>
        public static string PCD_ENABLE {
            get {
                return ResourceManager.GetString("PCD_ENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Enable file deletion 的本地化字符串。
        /// </summary>
        public static string PCD_ENABLE_FILE_DELETION {
            get {
                return ResourceManager.GetString("PCD_ENABLE_FILE_DELETION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 使能键盘 的本地化字符串。
        /// </summary>
        public static string PCD_ENABLE_KEYBOARD {
            get {
                return ResourceManager.GetString("PCD_ENABLE_KEYBOARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Enable probe macro 的本地化字符串。
        /// </summary>
        public static string PCD_ENABLE_PROBE_MACRO {
            get {
                return ResourceManager.GetString("PCD_ENABLE_PROBE_MACRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Enabled options 的本地化字符串。
        /// </summary>
        public static string PCD_ENABLED_OPTIONS {
            get {
                return ResourceManager.GetString("PCD_ENABLED_OPTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Encryption key 的本地化字符串。
        /// </summary>
        public static string PCD_ENCRYPTION_KEY {
            get {
                return ResourceManager.GetString("PCD_ENCRYPTION_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 End angle 的本地化字符串。
        /// </summary>
        public static string PCD_END_ANGLE {
            get {
                return ResourceManager.GetString("PCD_END_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 结束于 的本地化字符串。
        /// </summary>
        public static string PCD_END_AT {
            get {
                return ResourceManager.GetString("PCD_END_AT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [End Program Macro] 的本地化字符串。
        /// </summary>
        public static string PCD_END_PROGRAM_MACRO {
            get {
                return ResourceManager.GetString("PCD_END_PROGRAM_MACRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 End side length 的本地化字符串。
        /// </summary>
        public static string PCD_END_SIDE_LENGTH {
            get {
                return ResourceManager.GetString("PCD_END_SIDE_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 End side offsets 的本地化字符串。
        /// </summary>
        public static string PCD_END_SIDE_OFFSETS {
            get {
                return ResourceManager.GetString("PCD_END_SIDE_OFFSETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入_7位_密码 的本地化字符串。
        /// </summary>
        public static string PCD_ENTER_PASSWORD {
            get {
                return ResourceManager.GetString("PCD_ENTER_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 输入值 的本地化字符串。
        /// </summary>
        public static string PCD_ENTER_VALUE {
            get {
                return ResourceManager.GetString("PCD_ENTER_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工序的开始高度比新工序的安全高度低 的本地化字符串。
        /// </summary>
        public static string PCD_ERR_CLP_HEIGHT_LESS_THAN_NEW_FEATURE_SAFE_HEIGHT {
            get {
                return ResourceManager.GetString("PCD_ERR_CLP_HEIGHT_LESS_THAN_NEW_FEATURE_SAFE_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Ethernet 的本地化字符串。
        /// </summary>
        public static string PCD_ETHERNET {
            get {
                return ResourceManager.GetString("PCD_ETHERNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Evaluation length 的本地化字符串。
        /// </summary>
        public static string PCD_EVALUATION_LENGTH {
            get {
                return ResourceManager.GetString("PCD_EVALUATION_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 操作取消 的本地化字符串。
        /// </summary>
        public static string PCD_EXEC_CANCELLED {
            get {
                return ResourceManager.GetString("PCD_EXEC_CANCELLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 执行文件 的本地化字符串。
        /// </summary>
        public static string PCD_EXECUTE_A_FILE {
            get {
                return ResourceManager.GetString("PCD_EXECUTE_A_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 执行指令 的本地化字符串。
        /// </summary>
        public static string PCD_EXECUTE_COMMAND {
            get {
                return ResourceManager.GetString("PCD_EXECUTE_COMMAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 退出 的本地化字符串。
        /// </summary>
        public static string PCD_EXIT {
            get {
                return ResourceManager.GetString("PCD_EXIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 退出行为 的本地化字符串。
        /// </summary>
        public static string PCD_EXIT_BEHAVIOR {
            get {
                return ResourceManager.GetString("PCD_EXIT_BEHAVIOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 退出程序 的本地化字符串。
        /// </summary>
        public static string PCD_EXIT_PROGRAM {
            get {
                return ResourceManager.GetString("PCD_EXIT_PROGRAM", resourceCulture);
            }
        }
    }
}
