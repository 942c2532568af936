using System;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// Names an enum member for display: Key, and for some members a second key, Key2.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumMemberNameAttribute : Attribute
    {
        public string Key { get; set; }

        public string Key2 { get; set; }
    }

    /// <summary>
    /// The keys that EnumMemberNameAttribute gives the ProcessStatus members.
    /// </summary>
    public static class Constant
    {
        public const string Unknow = "Unknow";
        public const string Processing = "Processing";
        public const string Progress = "Progress";
        public const string Finished = "Finished";
    }
}
