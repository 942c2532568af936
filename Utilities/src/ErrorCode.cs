using System;
using System.Xml.Serialization;

namespace Utilities
{
    #region Enumeration
    /// <span class="code-SummaryComment"><summary></span>
    /// Machine Error Enum equal to  ErrorCode
    /// <span class="code-SummaryComment"></summary></span>
    public enum ErrorCode
    {
        /// <summary>
        /// Zero is success and negatives are failures, while 1 means queued rather than done. Check
        /// the sign, not equality with ok. Values from -17 to -74 are unused.
        /// </summary>
        [XmlIgnore] USER_DEF_1 = adding_to_queue,
        adding_to_queue = 1
        ,ok = 0
        ,no_machine = -1	
        ,parse_error = -2
        ,busy =  -3
        ,beyond_machine_limit = -4
        ,load_configure_file_failed = -5
        ,Failed_to_execute_command = -6
        ,Failed_to_get_last_hit_position = -7
        ,Failed_to_get_last_manual_point = -8
	    ,interface_disconnected = -9
        ,invalid_interfaceHandle = -10
        ,reset_request = -11
        ,stop_request = -12
        ,machine_alarm = -13
        ,wrist_angle_not_match = -14 
        ,RotarySearch_Failed = -15
        ,Failed_to_uploade_macro_program = -16
        ,path_obstructed = -75
        ,point_not_found = -76
        ,out_multitouch_deviationRange = -77,
        MEASURE = -79,

        // Other spellings the callers use for the members above, in the order that lets
        // Enum.ToString give the member's own name (the runtime sorts this enum's values).
        FAIL = Failed_to_execute_command,
        SUCCESS = ok,
        ERR_NOMOVEOBJECT_BECAUSE_WRISTANGLE = wrist_angle_not_match,
        NoError = ok,
        Ok = ok,
        ERR_CMD_SENT = adding_to_queue,
        SE_NONE = ok,
        kNoMachiningError = ok,
        NONE = ok,
        SEARCH_UNABLE_TO_FIND_PART = point_not_found,
        CTRL_NO_ERROR = ok,
        OK = ok,
        Pending = adding_to_queue,
        ExecuteFailed = Failed_to_execute_command,
        SE_QUEUED = adding_to_queue,
        ERR_NOERROR = ok,
        Success = ok,
        ERR_COMMANDFAIL = Failed_to_execute_command,
        kSuccess = ok,
        SE_UnknownCommand = parse_error
    }
    #endregion
}
