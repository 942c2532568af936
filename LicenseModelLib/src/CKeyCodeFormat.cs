/*
 * Converts a LicenseStruct to a short string of hex digits and back. MakeKeyCode appends, in
 * order, the format version, a level-and-method pair, the method-specific characters (six, or five
 * for the expiry-date method), one option digit and the creation day. AnalyzeKeyCode slices a
 * string at the fixed widths 1, 2, 6, 1 and 5 and writes the decoded values into the held
 * LicenseStruct. Both directions work on the single LicenseStruct given to the constructor.
 * Decoding has to fill the level and method first, because the type and option slices are read
 * according to them.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace LicenseModelLib
{
    internal class CKeyCodeFormat
    {
        #region Variable
        //
        // The version number present the  key-code format version
        // eg. '1' ~ V1.0, '2' ~ V2.0
        private int _FormatVersion = 3;

        public int FormatVersion
        {
            get { return _FormatVersion; }
            set { _FormatVersion = value; }
        }
        /// <summary>
        /// Set only by the two-argument constructor or CodeToSerialNumber; MakeKeyCode does not put
        /// it into the code.
        /// </summary>
        private string _serialNumber = string.Empty;
        private LicenseStruct _licInfo = new LicenseStruct();

        /// <summary>
        /// LicenseStruct is a class, so _licInfo refers to the caller's object: the creation time
        /// set by MakeKeyCode and every value decoded by AnalyzeKeyCode appear in that object.
        /// </summary>
        internal CKeyCodeFormat(ref LicenseStruct licObj)
        {
            _licInfo = licObj;
        }

        internal CKeyCodeFormat(string serialnumber, ref LicenseStruct licObj)
        {
            _serialNumber = serialnumber;
            _licInfo = licObj;
        }

        internal LicenseStruct LicenseInformation
        {
            get
            {
                return _licInfo;
            }
        }

        internal string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
        }
        #endregion

        #region Make Key Code
        /// <summary>
        /// Builds the code piece by piece and stops at the first helper that fails, returning false
        /// with the prefix built so far left in keyCode. A null license yields only the version
        /// digit and false.
        /// </summary>
        internal bool MakeKeyCode(out string keyCode)
        {
            bool bRes = false;
            keyCode = string.Empty;

            // Key Code Format Version Info 
            keyCode = Utility.DecToHex(FormatVersion);

            // Composite all the information about the license
            string serialCode = string.Empty;
            if (_licInfo != null)
            {
                // Get Level and license type
                bRes = LevelnTypeToCode(_licInfo._LicenseLevel, _licInfo._LicMethod, out serialCode);
                if (!bRes)
                    return bRes;
                // The pair is two decimal digits written as hex, e.g. advanced pack with a full
                // license gives 23, written as 17.
                keyCode = keyCode + serialCode;

                // License Type
                bRes = TypeToCode(_licInfo, out serialCode);
                if (!bRes)
                    return bRes;
                keyCode = keyCode + serialCode;

                // Level Option
                bRes = OptionToCode(_licInfo, out serialCode);
                if (!bRes)
                    return bRes;
                keyCode = keyCode + serialCode;

                // Current Date/Time (It should be added minute data, cause we will have two days
                // unavailable license seperated one by one as there is only day date in key code.)
                _licInfo._CreatedTime = DateTime.UtcNow;
                // The creation time is taken in UTC and overwrites the license's own value; only
                // the year, month and day reach the code.
                DateTime dTime = _licInfo._CreatedTime;
                int nYear = dTime.Year - 2000; // We use the year offset 2000
                // The year offset is padded to two hex digits, the month is one hex digit (1 to C)
                // and the day is padded to two, e.g. month 12 and day 9 give C09.
                keyCode = keyCode + Utility.DecToHex(nYear).PadLeft(2, '0') + Utility.DecToHex(dTime.Month)
                        + Utility.DecToHex(dTime.Day).PadLeft(2, '0');

                bRes = true;
            }

            System.Console.WriteLine("Make key code: {0}", keyCode);
            return bRes;
        }
        #endregion

        #region Analyze Key Code
        /// <summary>
        /// Parses a code in MakeKeyCode's layout back into the held license. It returns false for a
        /// null license or when the level/type, type or option step fails. A version digit of 0
        /// skips all parsing and still returns true. A string shorter than the fixed layout makes
        /// Substring throw, and that exception is not caught here.
        /// </summary>
        internal bool AnalyzeKeyCode(string keyCode)
        {
            bool bRes = false;
            if (_licInfo != null)
            {
                // Get the first character - The format version information
                // since v 4.0.202
                int nStart = 1;
                string val = keyCode.Substring(0, nStart);
                // Overwrites the property, so a later MakeKeyCode on this instance writes the
                // decoded version.
                FormatVersion = Utility.HexToDec(val);

                if (FormatVersion > 0)
                {
                    val = keyCode.Substring(nStart, 2);
                    // Must run first: it fills _LicenseLevel and _LicMethod, which CodeToType and
                    // CodeToOption use to choose how to read their slices.
                    bRes = CodeToLevelnType(val, out _licInfo._LicenseLevel, out _licInfo._LicMethod);
                    if (!bRes)
                        return bRes;

                    // License Type
                    nStart += 2;
                    val = keyCode.Substring(nStart, 6);
                    bRes = CodeToType(val, ref _licInfo);
                    if (!bRes)
                        return bRes;

                    // Level Option
                    nStart += 6;
                    val = keyCode.Substring(nStart, 1);
                    bRes = CodeToOption(val, ref _licInfo);
                    if (!bRes)
                        return bRes;

                    // Local Date/Time
                    nStart++;
                    val = keyCode.Substring(nStart, 5); // 2-digit for year; 1-digit for month; 2-digit for day
                    // Leading zeros are trimmed before conversion, e.g. the pair 0A becomes A, an
                    // offset of 10.
                    int nYear = 2000 + Utility.HexToDec(val.Substring(0, 2).TrimStart(new char[] { '0' })); // +2000 means YYYY
                    int nMonth = Utility.HexToDec(val.Substring(2, 1));
                    int nDay = Utility.HexToDec(val.Substring(3).TrimStart(new char[] { '0' }));
                    // A month or day outside the calendar makes the DateTime constructor throw.
                    _licInfo._CreatedTime = new DateTime(nYear, nMonth, nDay);

                    // Indicate this license is "Ready to Use" whenever it's Create/Replace by Key Code
                    _licInfo._isReadyForUse = true;
                }
                bRes = true;
            }
            return bRes;
        }
        #endregion

        #region Keycode Format

        /// <summary>
        /// Copies _serialNumber out unchanged and always returns true; no encoding is applied.
        /// </summary>
        private bool SerialNumberToCode(out string code)
        {
            bool bRes = false;
            code = _serialNumber;
            bRes = true;

            return bRes;
        }

        /// <summary>
        /// Stores the given string as the serial number unchanged; always returns true.
        /// </summary>
        private bool CodeToSerialNumber(string code)
        {
            bool bRes = false;
            _serialNumber = code;
            bRes = true;

            return bRes;
        }

        /// <summary>
        /// Joins the level digit (1 to 3) and the method digit (1 to 5) into a decimal number and
        /// writes it as two hex digits. It fails for LicensePack.None or LicensingMethod.None.
        /// TryParse also rejects an empty string, which is left when neither switch matched.
        /// </summary>
        private bool LevelnTypeToCode(LicensePack level, LicensingMethod type, out string code)
        {
            code = string.Empty;
            bool bRes = false;

            string val = string.Empty;
            if (level == LicensePack.None)
                return bRes;
            if (level == LicensePack.BasicPack)
                val = "1";
            else if (level == LicensePack.AdvancedPack)
                val = "2";
            else if (level == LicensePack.CategoryModule)
                val = "3";
            switch (type)
            {
                case LicensingMethod.eTrialType:
                    val += "1";
                    break;
                case LicensingMethod.eExpiredType:
                    val += "2";
                    break;
                case LicensingMethod.eFullLicenseType:
                    val += "3";
                    break;
                case LicensingMethod.eDemoType:
                    val += "4";
                    break;
                case LicensingMethod.eSpecial:
                    val += "5";
                    break;
                case LicensingMethod.None:
                    return bRes;
            }
            int nValue = 0;

            if (!int.TryParse(val, out nValue))
                return bRes;

            // E.g. val 35 (category module, special) is written as 23; the padding keeps a
            // one-digit result two characters wide.
            code = Utility.DecToHex(nValue).PadLeft(2, '0');
            System.Console.WriteLine("LevelnTypeToCode - origin: {0}, Hex: {1}", val, code);
            bRes = true;
            return bRes;
        }

        /// <summary>
        /// Reverses LevelnTypeToCode by turning the hex pair back into decimal and reading its two
        /// decimal digits, e.g. 17 is 23, so 2 gives AdvancedPack and 3 gives eFullLicenseType.
        /// Unknown digits leave None and still return true. A value below 10 has only one decimal
        /// digit, so Substring(1, 1) throws.
        /// </summary>
        private bool CodeToLevelnType(string code, out LicensePack level, out LicensingMethod type)
        {
            bool bRes = false;
            level = LicensePack.None;
            type = LicensingMethod.None;
            int nVal = Utility.HexToDec(code);
            string strVal = nVal.ToString();
            if (!int.TryParse(strVal.Substring(0, 1), out nVal))
                return bRes;
            switch (nVal)
            {
                case 1:
                    level = LicensePack.BasicPack;
                    break;
                case 2:
                    level = LicensePack.AdvancedPack;
                    break;
                case 3:
                    level = LicensePack.CategoryModule;
                    break;
            }
            if (!int.TryParse(strVal.Substring(1, 1), out nVal))
                return bRes;
            switch (nVal)
            {
                case 1:
                    type = LicensingMethod.eTrialType;
                    break;
                case 2:
                    type = LicensingMethod.eExpiredType;
                    break;
                case 3:
                    type = LicensingMethod.eFullLicenseType;
                    break;
                case 4:
                    type = LicensingMethod.eDemoType;
                    break;
                case 5:
                    type = LicensingMethod.eSpecial;
                    break;
            }
            bRes = true;
            return bRes;
        }

        /// <summary>
        /// Writes the characters that depend on the licensing method; returns false for a null
        /// license or LicensingMethod.None.
        /// </summary>
        private bool TypeToCode(LicenseStruct licObj, out string code)
        {
            bool bRes = false;
            code = string.Empty;
            if ((licObj == null) || (licObj._LicMethod == LicensingMethod.None))
                return bRes;

            switch (licObj._LicMethod)
            {
                case LicensingMethod.eTrialType:
                    // Trial: the allowed use count in hex, zero-padded to six, e.g. 100 uses give
                    // 000064.
                    code = Utility.DecToHex(licObj._allowedTimes).PadLeft(6, '0');
                    break;
                case LicensingMethod.eExpiredType:
                    int nYear = licObj._expiredUntil.Year - 2000;
                    int nMonth = licObj._expiredUntil.Month;
                    int nDay = licObj._expiredUntil.Day;
                    // Expiry: the same two/one/two layout as the creation day, five characters in
                    // total.
                    code = Utility.DecToHex(nYear).PadLeft(2, '0') + Utility.DecToHex(nMonth) + Utility.DecToHex(nDay).PadLeft(2, '0');
                    break;
                case LicensingMethod.eFullLicenseType:
                    // Full license: a leading 1 means no extra days; a leading 2 is followed by
                    // the day count in five hex digits, e.g. 30 days give 20001E.
                    if (!licObj._isUpgradeWithDays)
                        code = "100000";
                    else
                        code = "2" + Utility.DecToHex(licObj._upgradeDays).PadLeft(5, '0');
                    break;
                case LicensingMethod.eDemoType:
                    // Demo reuses _upgradeDays as its six-digit hex value.
                    code = Utility.DecToHex(licObj._upgradeDays).PadLeft(6, '0');
                    break;
                case LicensingMethod.eSpecial:
                    code = Utility.DecToHex(licObj._specialOp).PadLeft(6, '0');
                    break;
            }
            bRes = true;
            System.Console.WriteLine("LicenseTypeToCode - code: {0}", code);
            return bRes;
        }

        /// <summary>
        /// Reverses TypeToCode using the _LicMethod already decoded into licObj; returns false when
        /// that method is None.
        /// </summary>
        private bool CodeToType(string code, ref LicenseStruct licObj)
        {
            bool bRes = false;
            if ((licObj == null) || (licObj._LicMethod == LicensingMethod.None))
                return bRes;

            switch (licObj._LicMethod)
            {
                case LicensingMethod.eTrialType:
                    // Leading zeros are trimmed before the hex conversion, so 000064 is read as
                    // 64, which is 100 uses.
                    licObj._allowedTimes = Utility.HexToDec(code.TrimStart(new char[] { '0' }));
                    break;
                case LicensingMethod.eExpiredType:
                    // Only the first five of the six characters are read: year pair, month digit
                    // and day pair.
                    int expire_y = Utility.HexToDec(code.Substring(0, 2).TrimStart(new char[] { '0' })) + 2000;
                    int expire_m = Utility.HexToDec(code.Substring(2, 1));
                    int expire_d = Utility.HexToDec(code.Substring(3, 2).TrimStart(new char[] { '0' }));
                    licObj._expiredUntil = new DateTime(expire_y, expire_m, expire_d);
                    break;
                case LicensingMethod.eFullLicenseType:
                    int nVal = 0;
                    int.TryParse(code.Substring(0, 1), out nVal);
                    // Only the first character decides. A 1 means no extra days. Any other value
                    // turns the day count on, including a non-digit, which leaves nVal at 0.
                    licObj._isUpgradeWithDays = (nVal == 1) ? false : true;
                    licObj._upgradeDays = Utility.HexToDec(code.Substring(1).TrimStart(new char[] { '0' }));
                    break;
                case LicensingMethod.eDemoType:
                    licObj._upgradeDays = Utility.HexToDec(code.TrimStart(new char[] { '0' }));
                    break;
                case LicensingMethod.eSpecial:
                    licObj._specialOp = Utility.HexToDec(code.TrimStart(new char[] { '0' }));
                    break;
            }
            bRes = true;
            return bRes;
        }
        //
        // There is up to 2 Advanced packs and 3 categories. 
        // value in the code begin in 0x0
        private bool OptionToCode(LicenseStruct licObj, out string code)
        {
            // Encodes the enabled advanced or category functions as one hex digit. Basic pack
            // gives 0, and so does an advanced pack with a null or empty function list. A category
            // module with an empty list fails, as does any other level.
            bool bRes = false;
            code = string.Empty;

            if (licObj._LicenseLevel == LicensePack.BasicPack)
            {
                code = "0";
                bRes = true;
            }
            else if (licObj._LicenseLevel == LicensePack.AdvancedPack)
            {
                if ((licObj._FuncList != null) && (licObj._FuncList.Count > 0))
                {
                    int nVal = 0;
                    // Each later test overwrites the earlier ones: extra axis alone gives 1, with
                    // kinematics 2, with 3D curve measurement 4, and with both 5. Without extra
                    // axis the digit stays 0, whatever else is enabled.
                    if (licObj.IsFunctionEnabled(eFunctionCategory.eExtraAxis))
                        nVal = 1;
                    if (licObj.IsFunctionEnabled(eFunctionCategory.eExtraAxis) && licObj.IsFunctionEnabled(eFunctionCategory.eKinematicsAnalysis))
                        nVal = 2;
                    if (licObj.IsFunctionEnabled(eFunctionCategory.eExtraAxis) && licObj.IsFunctionEnabled(eFunctionCategory.eMeasure3DCurve))
                        nVal = 4;
                    if (licObj.IsFunctionEnabled(eFunctionCategory.eExtraAxis) && licObj.IsFunctionEnabled(eFunctionCategory.eKinematicsAnalysis) 
                        && licObj.IsFunctionEnabled(eFunctionCategory.eMeasure3DCurve))
                        nVal = 5;

                    code = Utility.DecToHex(nVal);
                }
                else
                    code = "0"; //all
                bRes = true;
            }
            //15 Jul 2014, Fix request of modeling style:  Category module
            else if (licObj._LicenseLevel == LicensePack.CategoryModule)
            {
                if ((licObj._FuncList != null) && (licObj._FuncList.Count > 0))
                {
                    int nVal = 0;
                    // Only the kinematics-setup function is encoded, as 3; any other list gives 0.
                    if (licObj.IsFunctionEnabled(eFunctionCategory.eKineSetupOnly))
                        nVal = 3;
                    code = Utility.DecToHex(nVal);
                    bRes = true;
                }
            }

            else
                bRes = false;

            System.Console.WriteLine("Option to code - code: {0}", code);
            return bRes;
        }

        /// <summary>
        /// Rebuilds _FuncList from the option digit according to the level already decoded. A None
        /// or Basic level replaces the list with a new empty one and ignores the digit. The other
        /// levels add to the current list, clearing it only when the digit is 0.
        /// </summary>
        private bool CodeToOption(string code, ref LicenseStruct licObj)
        {
            bool bRes = false;
            if ((licObj == null) || (licObj._LicenseLevel == LicensePack.None) || (licObj._LicenseLevel == LicensePack.BasicPack))
            {
                // Don't care the value as the Basic Pack don't have any option...
                licObj._FuncList = new List<eFunctionCategory>();
                return true;
            }
            if (licObj._LicenseLevel == LicensePack.AdvancedPack)
            {
                int nVal = Utility.HexToDec(code);
                if (nVal == 0)           //All
                    licObj._FuncList.Clear();
                // Inverse of the advanced encoding: 1 adds extra axis, 2 also adds kinematics, 4
                // also adds 3D curve measurement and 5 adds all three.
                if (nVal >= 1)
                    licObj._FuncList.Add(eFunctionCategory.eExtraAxis);
                if (nVal == 2 || nVal == 5)
                    licObj._FuncList.Add(eFunctionCategory.eKinematicsAnalysis);
                if (nVal >= 4)
                    licObj._FuncList.Add(eFunctionCategory.eMeasure3DCurve);

                bRes = true;
            }
            //15 Jul 2014, Fix request of modeling style:  Category module
            else if (licObj._LicenseLevel == LicensePack.CategoryModule)
            {
                int nVal = Utility.HexToDec(code);
                if (nVal == 0)           //eNone
                    licObj._FuncList.Clear();
                // 3 adds the kinematics-setup function; other digits add nothing.
                if (nVal == 3)
                    licObj._FuncList.Add(eFunctionCategory.eKineSetupOnly);
                bRes = true;
            }
            return bRes;
        }
        #endregion

    }
}
