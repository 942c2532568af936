/*
 * Converts a stored exit behaviour string to eExitBehavior. Null, empty or unrecognised text gives
 * NotShowWarning.
 */
using System;

namespace Utilities
{
    public static class ExitEnumMappingHelper
    {
        public static eExitBehavior MapOldExitBehavior(string oldValue)
        {
            if (string.IsNullOrEmpty(oldValue))
                return eExitBehavior.NotShowWarning;

            // 优先尝试直接解析为新枚举
            eExitBehavior result;
            // Text that is already a member name, or a number, is accepted here before the older
            // names below are checked.
            if (Enum.TryParse(oldValue, out result))
                return result;

            // 旧枚举到新枚举的映射（只保留确认存在的值）
            switch (oldValue)
            {
                case "Exit":
                case "Logoff":
                case "Shutdown":
                case "ExecuteFile":
                    return eExitBehavior.ShowWarning;
                default:
                    return eExitBehavior.NotShowWarning;
            }
        }
    }
}
