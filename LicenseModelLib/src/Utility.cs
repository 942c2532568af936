/*
 * Small helpers for the licence screens: filling combo boxes with enable/disable options or
 * LicensePack names, converting between integers and upper-case hex strings of up to three digits,
 * and drawing distinct random integers. The hex pair works digit by digit through ValueToHex and
 * ValueToDec, and the random array draws repeatedly from GetRandomValue and discards repeats.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Reflection;

namespace LicenseModelLib
{
    public class Utility
    {

        internal static void SetupBoolOption(ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.Add(GlobalResource.StringRes.LIC_OPTION_ENABLED);
            cb.Items.Add(GlobalResource.StringRes.LIC_OPTION_DISABLED);
        }

        /// <summary>
        /// The first declared name of an enum value. The licence enums hold other spellings of
        /// their members after them, and the files and the screens keep the first name.
        /// </summary>
        internal static string StoredName(Enum value)
        {
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // Returns the name of the first field whose value equals the argument; if none
                // matches, it falls back to ToString.
                if (field.GetValue(null).Equals(value))
                    return field.Name;
            }
            return value.ToString();
        }

        internal static void SetupPackOptions(ComboBox cb)
        {
            cb.Items.Clear();
            var names = Enum.GetNames(typeof(LicensePack));
            for (int i = 0; i < names.Length; i++)
            {
                // Enum.Parse on an alias yields the same value as the first name, so only names
                // that are their value's stored name survive; with two names for one value, just
                // the first is listed.
                if (names[i] == StoredName((LicensePack)Enum.Parse(typeof(LicensePack), names[i])))
                    cb.Items.Add(names[i]);
            }
        }

        internal static string DecToHex(int value)
        {
            // Covers 0 to 4095 as one to three digits without leading zeros, e.g. 300 gives
            // 300/256 = 1, then 44/16 = 2 and 44%16 = 12, so "12C"; 4096 or above gives an empty
            // string.
            if (value < 16)
                return ValueToHex(value % 16);
            if (value < 256 && value > 15)
                return ValueToHex(value / 16) + ValueToHex(value % 16);
            if (value < 4096 && value > 255)
                return ValueToHex(value / 256) + ValueToHex(value % 256 / 16) + ValueToHex(value % 256 % 16);

            return string.Empty;
        }

        internal static int HexToDec(string value)
        {
            // Reads one to three upper-case hex digits, e.g. "1F" = 1*16 + 15 = 31; four or more
            // characters give 0.
            if (value.Length < 2)
                return ValueToDec(value);
            if (value.Length < 3)
                return ValueToDec(value.Substring(0, 1)) * 16 + ValueToDec(value.Substring(1, 1));
            if (value.Length < 4)
                return ValueToDec(value.Substring(0, 1)) * 256 + ValueToDec(value.Substring(1, 1)) * 16 + ValueToDec(value.Substring(2, 1));
            return 0;
        }

        /// <summary>
        /// 0 to 9 give their digit and 10 to 15 a letter; any larger value, e.g. 20, comes back as
        /// its decimal text "20".
        /// </summary>
        public static string ValueToHex(int value)
        {
            string hex = value.ToString();
            if (value > 9)
            {
                switch (value)
                { 
                    case 10:
                        hex = "A"; break;
                    case 11:
                        hex = "B"; break;
                    case 12:
                        hex = "C"; break;
                    case 13:
                        hex = "D"; break;
                    case 14:
                        hex = "E"; break;
                    case 15:
                        hex = "F"; break;
                    default:
                        break;
                }
            }
            return hex;
        }

        internal static int ValueToDec(string value)
        {
            int dec = 0;
            // Digit text parses directly; after that only upper-case A to F are recognised, and
            // any other text, including lowercase or empty, gives 0.
            if (!int.TryParse(value, out dec))
            {
                switch (value)
                {
                    case "A":
                        dec = 10; break;
                    case "B":
                        dec = 11; break;
                    case "C":
                        dec = 12; break;
                    case "D":
                        dec = 13; break;
                    case "E":
                        dec = 14; break;
                    case "F":
                        dec = 15; break;
                    default:
                        break;
                }
            }
            return dec;

        }


        /// <summary>
        /// 随机获取一个值
        /// </summary>
        internal static int GetRandomValue(int minValue, int maxValue)
        {
            // A new generator seeded from the current millisecond on each call, so calls within
            // the same millisecond return the same number; Next excludes maxValue and throws if
            // minValue exceeds it.
            int milliSecond = Convert.ToInt32(DateTime.UtcNow.Millisecond);
            Random rd = new Random(milliSecond);
            return rd.Next(minValue, maxValue);
        }

        internal static bool GetRandomValueArray(int minValue, int maxValue, int num, out List<int> randomList)
        {
            randomList = new List<int>();
            // Next excludes maxValue, so the range holds maxValue - minValue values; fewer than
            // num means that many distinct ones can't exist, e.g. 0 to 10 allows at most 10.
            if (maxValue - minValue < num)
            {
                return false;
            }

            int index = 0;
            while (index < num)
            {
                int rangeValue = GetRandomValue(minValue, maxValue);
                // Stays true when the drawn value is not yet in the list; a repeat is dropped and
                // drawn again, so index counts only accepted values.
                bool isExist = true;
                for (int i = 0; i < randomList.Count; i++)
                {
                    if (rangeValue == randomList[i])
                    {
                        isExist = false;
                        break;
                    }
                }

                if (isExist)
                {
                    randomList.Add(rangeValue);
                    index++;
                }
            }

            return true;
        }
    }
}
