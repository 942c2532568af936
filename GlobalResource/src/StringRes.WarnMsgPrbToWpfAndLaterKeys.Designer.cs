namespace GlobalResource {
    public partial class StringRes {
        
        /// <summary>
        ///   Looks up a localized string similar to Target CAN not be aligned in Machine Axis.
        /// </summary>
        public static string WARN_MSG_PRB_ALIGN_MACH_AXIS {
            get {
                return ResourceManager.GetString("WARN_MSG_PRB_ALIGN_MACH_AXIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe may crash into spindle.
        /// </summary>
        public static string WARN_MSG_PROBE_AT_CENTERLINE {
            get {
                return ResourceManager.GetString("WARN_MSG_PROBE_AT_CENTERLINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING MeasureProSpindle AX changing detected, saved data will be lost.
        /// </summary>
        public static string WARN_MSG_SPINDLE_CHANGE_LOSE_DATA {
            get {
                return ResourceManager.GetString("WARN_MSG_SPINDLE_CHANGE_LOSE_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This product does not support changing probe direction in an active cycle.
        /// </summary>
        public static string WARN_NOT_SUPPORT_PROBE_DIRECTION_IN_SET_WORK_OFFSET {
            get {
                return ResourceManager.GetString("WARN_NOT_SUPPORT_PROBE_DIRECTION_IN_SET_WORK_OFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you are updating WKO in Mill and want to re-calculate them on Pallet spindle, please reset WKO value to Zero before use this button.
        /// </summary>
        public static string WARN_LORVELIO_WKO_NOT_ZERO {
            get {
                return ResourceManager.GetString("WARN_LORVELIO_WKO_NOT_ZERO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make sure same Ncg file is included in init.ncc.
        /// </summary>
        public static string WARN_REINSTALL_NCG {
            get {
                return ResourceManager.GetString("WARN_REINSTALL_NCG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command {0} Can not work because the rotation axis {1} is parallel to the the probe direction.
        /// </summary>
        public static string WARN_ROTATION_CMD_PERPENDICULIAR_TO_THE_PLANE {
            get {
                return ResourceManager.GetString("WARN_ROTATION_CMD_PERPENDICULIAR_TO_THE_PLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to WARNING_ROUGH_ALIGN_NOT_CLOSE_2TARGET.
        /// </summary>
        public static string WARN_ROUGH_ALIGN_NOT_CLOSE_2TARGET {
            get {
                return ResourceManager.GetString("WARN_ROUGH_ALIGN_NOT_CLOSE_2TARGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING_START_POS_TOO_LOW.
        /// </summary>
        public static string WARN_START_POS_TOO_LOW {
            get {
                return ResourceManager.GetString("WARN_START_POS_TOO_LOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING_TRIAL_EXPIRED.
        /// </summary>
        public static string WARN_TRIAL_EXPIRED {
            get {
                return ResourceManager.GetString("WARN_TRIAL_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING_TRIAL_EXPIRED_IN_X_DAYS.
        /// </summary>
        public static string WARN_TRIAL_EXPIRED_IN_X_DAYS {
            get {
                return ResourceManager.GetString("WARN_TRIAL_EXPIRED_IN_X_DAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARN_VARIBALE_CANNOT_BE_USED.
        /// </summary>
        public static string WARN_VARIBALE_CANNOT_BE_USED {
            get {
                return ResourceManager.GetString("WARN_VARIBALE_CANNOT_BE_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARN_WORK_FACE_SETTING.
        /// </summary>
        public static string WARN_WORK_FACE_SETTING {
            get {
                return ResourceManager.GetString("WARN_WORK_FACE_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING_ACCESS_DENY_RUN_AS_ADMIN.
        /// </summary>
        public static string WARNING_ACCESS_DENY_RUN_AS_ADMIN {
            get {
                return ResourceManager.GetString("WARNING_ACCESS_DENY_RUN_AS_ADMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supported Macro Address should be Positive Number..
        /// </summary>
        public static string WARNING_Macro_Address_be_Positive_Number {
            get {
                return ResourceManager.GetString("WARNING_Macro_Address_be_Positive_Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supported Macro Address Can not be Empty..
        /// </summary>
        public static string WARNING_Macro_Address_Not_Empty {
            get {
                return ResourceManager.GetString("WARNING_Macro_Address_Not_Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding data to qsSTAT.
        /// </summary>
        public static string WARNING_Statistics_adding_data {
            get {
                return ResourceManager.GetString("WARNING_Statistics_adding_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for qsSTAT connection ....
        /// </summary>
        public static string WARNING_Statistics_waiting_for_qsSTAT_connection {
            get {
                return ResourceManager.GetString("WARNING_Statistics_waiting_for_qsSTAT_connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING_Unable_Share_Directory.
        /// </summary>
        public static string WARNING_Unable_Share_Directory {
            get {
                return ResourceManager.GetString("WARNING_Unable_Share_Directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select programs and see cycle time  data.
        /// </summary>
        public static string WPF_StatisticsView_SelectProgram {
            get {
                return ResourceManager.GetString("WPF_StatisticsView_SelectProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sphere center.
        /// </summary>
        public static string MSG_SPHERE_CENTER {
            get {
                return ResourceManager.GetString("MSG_SPHERE_CENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tip sphere.
        /// </summary>
        public static string TIP_SPHERE {
            get {
                return ResourceManager.GetString("TIP_SPHERE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controller Information.
        /// </summary>
        public static string PCD_CONTROLLER_INFORMATION {
            get {
                return ResourceManager.GetString("PCD_CONTROLLER_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe Information.
        /// </summary>
        public static string PCD_PROBE_INFORMATION {
            get {
                return ResourceManager.GetString("PCD_PROBE_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe Manufacturer.
        /// </summary>
        public static string PCD_PROBE_MANUFACTURER {
            get {
                return ResourceManager.GetString("PCD_PROBE_MANUFACTURER", resourceCulture);
            }
        }
    }
}
