/*
 * Decides whether the installed application may run at its licensed level, and reports what that
 * level allows. The license manager and the in-memory system file come from LicenseModel and are
 * shared by every check. ValidateLicense runs its checks in order: the hardware string must match,
 * the system file must exist and load, activation state is set up or reset when a new license is
 * seen, and then the system-file consistency and per-method expiry rules are applied. The other
 * public entry points each check one thing: install time, demo time, machine serial binding, the
 * key code's upgrade window, and whether the clock is later than the license creation time. Most
 * failures in those entry points go through FailValidation, which lowers the shared license level
 * to BasicPack. Every path reports its results as lines posted to InformationManager.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.IO;
using System.Windows.Forms;
using Customization;
using GlobalResource;

using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using License = Garrolor.Software.NCGage.HelperLib.ConstantKey.RootValueNameEnum;

namespace LicenseModelLib
{
    /// <summary>
    /// The class of License validation. 
    /// </summary>
    internal class LicenseValidation
    {
        #region Member variables
        
        /// <summary>
        /// Both fields are read from LicenseModel's static objects when an instance is constructed.
        /// Every check in the class therefore reads and mutates the same license manager and
        /// system-file state that other code reaches through LicenseModel.
        /// </summary>
        private LicenseManager _licMgrObj = LicenseModel.LicMgrObj;
        /// <summary>
        /// Holds the activation time, last visit, license generation time, trial type and trial
        /// counter that the checks below compare against the license data. ValidateTime reassigns
        /// this field from LicenseModel before loading.
        /// </summary>
        private MemSystem _memSysObj = LicenseModel.MemsysObj;

        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        internal LicenseValidation()
        {
        }

        #region Helper Methods

        /// <summary>
        /// Validate PC info.
        /// </summary>
        private bool ValidatePCInfo() 
        {
            // Defaults to failure, so any mismatch in the hardware string leaves the result false.
            bool ret = false;
            string currInfo = InfoManager.GetHardwareInformation();
            // string.CompareTo is a culture-sensitive comparison and returns 0 only when the
            // strings compare equal. Any difference between the current hardware description and
            // the one stored in the license fails the check.
            if (currInfo.CompareTo(_licMgrObj.ComputerInformation) == 0)
            {
                ret = true;
            }
            else
            {
                Bugout.WriteFile(DebugLevels.L1, "[Licensing] Target PC doesn't match.", false);
            }
            return ret;
        }

        /// <summary>
        /// Fails in either of two cases. The first is when the created time held by the license
        /// manager differs from the one loaded from the system file. The second is when the file's
        /// last-visit time lies in the future. For example, a last visit at 10:05 UTC checked at
        /// 10:00 UTC gives -5 elapsed minutes and fails. Both cases return the same
        /// product-specific message.
        /// </summary>
        private bool CheckSystemFile(out string errMsg)
        {
            errMsg = string.Empty;
            if (_licMgrObj.SystemFileCreatedTime.CompareTo(_memSysObj._sysCreated) != 0
                || DateTime.UtcNow.Subtract(_memSysObj._sysLastVisit).TotalMinutes < 0)
            {
                Bugout.WriteFile(DebugLevels.L1, "[Licensing] The created time of system file doesn't match.", false);
                // The difference is recomputed here only to add a second log line when the clock
                // case is involved. A created-time mismatch alone logs just the first line.
                if (DateTime.UtcNow.Subtract(_memSysObj._sysLastVisit).TotalMinutes < 0) Bugout.WriteFile(DebugLevels.L1, "[Licensing] The last visit to system file shouldn't be later than the current time.", false);
                errMsg = string.Format(GlobalResource.StringRes.MSG_SYS_FILE_CHANGED, OEMFactory.Instance.OEMBehavior().ProductName());
                return false;
            }
            else
            {
                // Reached only when both timestamps are consistent, so the system-file object is
                // saved only after it has passed this check.
                _memSysObj.SaveAsFile();
                return true;
            }
        }

        /// <summary>
        /// The due time is the activation time from the system file plus the license's
        /// _upgradeDays. The check fails once the due time is at or before now. For example, with
        /// activation at day 0 and 30 days, dur reaches zero at the start of day 30 and the license
        /// is reported expired.
        /// </summary>
        private bool CheckLocal(out string errMsg)
        {
            bool ret = true;
            errMsg = string.Empty;
            DateTime calcedTime = _memSysObj._sysLicActivatedFrom.AddDays(_licMgrObj.LicenseData._upgradeDays);
            TimeSpan dur = calcedTime.Subtract(DateTime.UtcNow);
            if (ret && dur.TotalMinutes <= 0)
            {
                Bugout.WriteFile(DebugLevels.L1, "[Licensing] Due time in system file is reached.", false);
                ret = false;
                errMsg = StringRes.MSG_LICENSE_EXPIRED;
            }

            return ret;
        }

        /// <summary>
        /// Check the license mode.
        /// </summary>
        private bool CheckLicenseMode(bool bLicUpdated, out string errMsg)
        {
            bool ret = true;
            errMsg = string.Empty;
            string allinfo = string.Empty;

            LicenseStruct licData = _licMgrObj.LicenseData;

            #region Full Type
            if (licData._LicMethod == LicensingMethod.eFullLicenseType)
            {
                allinfo += StringRes.LIC_TYPE_FULL + "\n";
                InformationManager.Instance.AddInformation(StringRes.LIC_TYPE_FULL);
                // In this branch the upgrade window is counted in days from the activation time
                // stored in the system file, not from the license's own creation time.
                if (licData._isUpgradeWithDays)
                {
                    allinfo += String.Format(StringRes.LIC_FMT_FREE_UPGRADE, licData._upgradeDays) + "\n";
                    InformationManager.Instance.AddInformation(StringRes.LIC_FMT_FREE_UPGRADE, licData._upgradeDays);

                    allinfo += String.Format(StringRes.LIC_FMT_EFFECTIVE_DATE, _memSysObj._sysLicActivatedFrom.ToShortDateString()) + "\n";
                    InformationManager.Instance.AddInformation(StringRes.LIC_FMT_EFFECTIVE_DATE, _memSysObj._sysLicActivatedFrom.ToShortDateString());

                    DateTime calcedTime = _memSysObj._sysLicActivatedFrom.AddDays(licData._upgradeDays);

                    TimeSpan dur = calcedTime.Subtract(DateTime.UtcNow);

                    // Days left are rounded up, so 2.3 days left reports 3. The expired message
                    // appears only once the result is negative. Math.Ceiling(-0.5) is -0, which
                    // converts to 0, so for up to one day after the end "0 days left" is shown
                    // instead.
                    if (Convert.ToInt32(Math.Ceiling(dur.TotalDays)) < 0)
                    {
                        allinfo += String.Format(StringRes.MSG_FMT_UPGRADE_PERIOD_EXPIRED_FROM, calcedTime.ToShortDateString()) + "\n";
                        InformationManager.Instance.AddInformation(StringRes.MSG_FMT_UPGRADE_PERIOD_EXPIRED_FROM, calcedTime.ToShortDateString());
                    }
                    else
                    {
                        allinfo += String.Format(StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(dur.TotalDays))) + "\n";
                        InformationManager.Instance.AddInformation(StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(dur.TotalDays)));
                    }

                    // Once the window has passed, the license is still accepted if this build's
                    // date is before the window's end. With the window ending at day 365, a build
                    // dated day 300 gives a positive span and passes. A build dated day 400 gives
                    // a negative span and fails.
                    if (dur.TotalMinutes <= 0)
                    {
                        dur = calcedTime.Subtract(LicenseModel._BuildDate);

                        if (dur.TotalMinutes <= 0)
                        {
                            Bugout.WriteFile(DebugLevels.L1, "[Licensing] The free upgrade for full license has expired.", false);
                            ret = false;
                            errMsg = StringRes.LIC_MSG_FREE_UPGRADE_EXPIRED;
                        }
                    }
                }
                else
                {
                    // Without an upgrade-day count, the window is one calendar year from the
                    // activation time.
                    allinfo += StringRes.LIC_MSG_FREE_YEAR + "\n";
                    InformationManager.Instance.AddInformation(StringRes.LIC_MSG_FREE_YEAR);

                    allinfo += String.Format(StringRes.LIC_FMT_EFFECTIVE_DATE, _memSysObj._sysLicActivatedFrom.ToShortDateString()) + "\n";
                    InformationManager.Instance.AddInformation(StringRes.LIC_FMT_EFFECTIVE_DATE, _memSysObj._sysLicActivatedFrom.ToShortDateString());

                    DateTime calcedTime = _memSysObj._sysLicActivatedFrom.AddYears(1);

                    TimeSpan dur = calcedTime.Subtract(DateTime.UtcNow);

                    allinfo += String.Format(StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(dur.TotalDays))) + "\n";
                    InformationManager.Instance.AddInformation(StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(dur.TotalDays)));

                    string ver;
                    // The version recorded under System_Install_Version is read before the expiry
                    // test because both outcomes need it. The expired path compares against it,
                    // and the open path may overwrite it.
                    KeyAccess.GetClassKeyValueData(License.System_Install_Version, out ver);
                    if (dur.TotalMinutes <= 0)
                    {
                        int newMajor, newMinor;
                        GetVersion(LicenseModel._AppVersion, out newMajor, out newMinor);

                        int oldMajor, oldMinor;
                        GetVersion(ver, out oldMajor, out oldMinor);
                        // After the year ends, running is allowed only if the application version
                        // equals the stored one or is not newer by major/minor. With stored 5.2,
                        // versions 5.2.x and 4.9 pass and 5.3 fails. If nothing is stored,
                        // GetVersion yields 0.0, so any version with a major above 0 fails.
                        bool bUpgraded = LicenseModel._AppVersion == ver
                                            || newMajor < oldMajor || (newMajor == oldMajor && newMinor <= oldMinor);
                        if (!bUpgraded)
                        {
                            Bugout.WriteFile(DebugLevels.L1, "[Licensing] 1 Year Free upgrade period has expired. Target version: {0}, existing version: {1}", LicenseModel._AppVersion, ver);
                            ret = false;
                            errMsg = StringRes.LIC_MSG_FREE_YEAR_EXPIRED;
                        }
                    }
                    else
                    {
                        // While the window is still open, the running version is written to the
                        // store whenever it differs. The stored value is the last version run
                        // during the window, and the expired path measures newer versions against
                        // it.
                        if (string.IsNullOrEmpty(ver) || LicenseModel._AppVersion != ver)
                        {
                            KeyAccess.SetClassKeyValueData(License.System_Install_Version, LicenseModel._AppVersion);
                        }
                    }
                }

                // Appended for both full-license sub-branches, whether or not the upgrade check
                // failed.
                allinfo += String.Format(StringRes.LIC_FMT_CURRENT_VERSION, LicenseModel._AppVersion) + "\n";
                InformationManager.Instance.AddInformation(StringRes.LIC_FMT_CURRENT_VERSION, LicenseModel._AppVersion);
            }
            #endregion

            #region Expired Type
            else if (licData._LicMethod == LicensingMethod.eExpiredType)
            {
                allinfo += StringRes.LIC_TYPE_LIMITED + "\n";
                InformationManager.Instance.AddInformation(StringRes.LIC_TYPE_LIMITED);

                allinfo += String.Format(StringRes.LIC_FMT_EFFECTIVE_DATE, _licMgrObj.LicenseCreatedTime.ToShortDateString()) + "\n";
                InformationManager.Instance.AddInformation(StringRes.LIC_FMT_EFFECTIVE_DATE, _licMgrObj.LicenseCreatedTime.ToShortDateString());

                allinfo += String.Format(StringRes.LIC_FMT_EXPIRED_DATE, licData._expiredUntil.ToShortDateString()) + "\n";
                InformationManager.Instance.AddInformation(StringRes.LIC_FMT_EXPIRED_DATE, licData._expiredUntil.ToShortDateString());

                allinfo += String.Format(StringRes.LIC_FMT_LIMITED_VERSION, LicenseModel._AppVersion) + "\n";
                InformationManager.Instance.AddInformation(StringRes.LIC_FMT_LIMITED_VERSION, LicenseModel._AppVersion);

                TimeSpan dur = licData._expiredUntil.Subtract(DateTime.UtcNow);

                // Fails once the expiry instant is at or before now. The error text is also posted
                // as an information line, so the user sees it among the license details.
                if (dur.TotalMinutes <= 0)
                {
                    Bugout.WriteFile(DebugLevels.L1, "[Licensing] The Specified free upgrade date time for full license has expired.", false);
                    ret = false;
                    errMsg = String.Format(StringRes.LIC_FMT_EXPIRED_FOR_VERSION, LicenseModel._AppVersion);
                    allinfo += errMsg;
                    InformationManager.Instance.AddInformation(errMsg);
                }
            }
            #endregion

            #region Trial Type
            else if (licData._LicMethod == LicensingMethod.eTrialType)
            {
                allinfo += StringRes.LIC_TYPE_TRIAL + "\n";
                InformationManager.Instance.AddInformation(StringRes.LIC_TYPE_TRIAL);
                // Only the execution-count trial is evaluated here. Other trial types get the
                // header line and pass.
                if (licData._trialType == LicCtrlType.Execution)
                {
                    allinfo += String.Format(StringRes.LIC_FMT_ALLOWED_TIMES, licData._allowedTimes) + "\n";
                    InformationManager.Instance.AddInformation(StringRes.LIC_FMT_ALLOWED_TIMES, licData._allowedTimes);
                    // Remaining runs are clamped at zero for display. For example, 10 allowed with
                    // a counter of 12 shows 0 left, not -2.
                    int leftTimes = (licData._allowedTimes - _memSysObj._LicTrialCounter) > 0
                                        ? (licData._allowedTimes - _memSysObj._LicTrialCounter)
                                        : 0;
                    allinfo += String.Format(StringRes.LIC_FMT_LEFT_TIMES, licData._allowedTimes, leftTimes) + "\n";
                    InformationManager.Instance.AddInformation(StringRes.LIC_FMT_LEFT_TIMES, licData._allowedTimes, leftTimes);
                    // The reset happens after the remaining count was formatted. The display
                    // therefore shows the old counter, while the test below sees zero for a newly
                    // imported license.
                    if (bLicUpdated)
                    {
                        _memSysObj._LicTrialCounter = 0;
                    }

                    // Fails when the counter has reached the allowed count. For example, 5 allowed
                    // with a counter of 5 fails. With an allowed count of 0 it fails even right
                    // after a reset.
                    if (!(_memSysObj._LicTrialCounter < licData._allowedTimes))
                    {
                        ret = false;
                        Bugout.WriteFile(DebugLevels.L1, "[Licensing] The trial license has expired.", false);
                        errMsg = StringRes.LIC_MSG_TRIAL_EXPIRED;
                        allinfo += errMsg;
                        InformationManager.Instance.AddInformation(errMsg);
                    }
                }
            }
            #endregion

            #region DEMO Type
            else if (licData._LicMethod == LicensingMethod.eDemoType)
            {
                allinfo += StringRes.LIC_TYPE_TRIAL + "\n";
                InformationManager.Instance.AddInformation(StringRes.LIC_TYPE_TRIAL);
                DateTime calcedTime = _memSysObj._sysLicActivatedFrom.AddDays(licData._upgradeDays);

                TimeSpan dur = calcedTime.Subtract(DateTime.UtcNow);

                // Convert.ToInt32 rounds the minutes to the nearest integer. A remainder of 0.4
                // minutes becomes 0 and is already treated as expired.
                if (Convert.ToInt32(dur.TotalMinutes) > 0)
                {
                    // Whole days are rounded down. 0.9 days left becomes 0, so the "less than a
                    // day" text is used instead of a number.
                    if (Convert.ToInt32(Math.Floor(dur.TotalDays)) > 0)
                    {
                        allinfo += String.Format(StringRes.LIC_FMT_DEMO_LEFT_DAYS, Convert.ToInt32(Math.Floor(dur.TotalDays))) + "\n";
                        InformationManager.Instance.AddInformation(StringRes.LIC_FMT_DEMO_LEFT_DAYS, Convert.ToInt32(Math.Floor(dur.TotalDays)));
                    }
                    else
                    {
                        allinfo += String.Format(StringRes.LIC_FMT_DEMO_LEFT_DAYS, StringRes.LIC_DEMO_LESS_THAN_A_DAY) + "\n";
                        InformationManager.Instance.AddInformation(StringRes.LIC_FMT_DEMO_LEFT_DAYS, StringRes.LIC_DEMO_LESS_THAN_A_DAY);
                    }
                }
                else
                {
                    Bugout.WriteFile(DebugLevels.L1, "[Licensing] The demo license has expired.", false);
                    ret = false;
                    allinfo += StringRes.LIC_MSG_DEMO_EXPIRED;
                    InformationManager.Instance.AddInformation(StringRes.LIC_MSG_DEMO_EXPIRED);
                }
            }
            #endregion

            return ret;
        }



        /// <summary>
        /// Validate is app is valid in trial and bWorked is in it.
        /// </summary>
        private bool CheckValidationInTrial(bool bLicUpdated, out string errMsg, out bool bWorked)
        {
            bool ret = true;
            bWorked = true; // trial is examined as worked or not.
            errMsg = string.Empty;

            #region Trial Mode
            LicenseStruct licData = _licMgrObj.LicenseData;
            if (ret && licData._trialType == LicCtrlType.None)
            {
                bWorked = false;
            }
            else if( (licData._trialType == LicCtrlType.Calibration)
                || (licData._trialType == LicCtrlType.Execution)
                || (licData._trialType == LicCtrlType.CountFeature))
            {
                if (bLicUpdated)
                {
                    if (licData._trialType != _memSysObj._syseLicType)
                    {
                        _memSysObj._syseLicType = licData._trialType;
                    }
                    // The counter is reset whenever the license is newly imported, even if the
                    // trial type did not change.
                    _memSysObj._LicTrialCounter = 0;
                }
                else
                {
                    if (ret && (licData._trialType != _memSysObj._syseLicType))
                    {
                        ret = false;
                        errMsg = StringRes.MSG_LIC_NOT_MATCH_SYS;
                    }
                    if (ret && (_memSysObj._LicTrialCounter >= licData._allowedTimes))
                    {
                        ret = false;
                    }
                }
            }

            #endregion

            return ret;
        }

        #endregion

        #region Validate license
        /// <summary>
        /// Validate License.
        /// </summary>
        public bool ValidateLicense(out string errMsg)

        {
            bool ret = true;
            errMsg = string.Empty;
           
            LicenseStruct licData = _licMgrObj.LicenseData;

            // The hardware check runs first. The system file is not touched when the license
            // belongs to another machine.
            if(ret && (!ValidatePCInfo()))
            {
                ret = false;
                errMsg = StringRes.LIC_MSG_PC_NOT_MATCH;
                return ret;
            }
            else if (ret && !File.Exists(LicenseModel._memsysFullPath))
            {
                Bugout.WriteFile(DebugLevels.L1, "[Licensing] System file is missing.", false);
                errMsg = string.Format(GlobalResource.StringRes.MSG_SYS_FILE_MISSING, Customization.OEMFactory.Instance.OEMBehavior().ProductName());
                return false;
            }
            else if (ret && !_memSysObj.Load())
            {
                ret = false;
                errMsg = StringRes.LIC_MSG_NEED_UPDATE;   // Cannot load system file.
                Bugout.WriteFile(DebugLevels.L1, "[Licensing] Load System File --Failed. Error: {0}", errMsg);
                return ret;
            }
            else // system file loaded, continue.
            {
                bool bLicUpdated = false;
                // A stored activation year before 2000 is treated as a system file that has never
                // recorded an activation. A non-trial license starts its activation clock now. A
                // trial license instead resets its counter and is flagged as updated, so
                // CheckLicenseMode resets the counter as well. In both cases the license
                // generation time is recorded and the file is saved immediately.
                if (_memSysObj._sysLicActivatedFrom.Year < 2000)        // Initial state
                {
                    if (licData._LicMethod != LicensingMethod.eTrialType)
                    {
                        _memSysObj._sysbActivatedLic = true;
                        _memSysObj._sysLicActivatedFrom = DateTime.UtcNow;
                    }
                    else
                    {
                        bLicUpdated = true;             //trial is updated.
                        _memSysObj._LicTrialCounter = 0;
                    }
                    _memSysObj._sysLicGenTime = _licMgrObj.LicenseCreatedTime;
                    _memSysObj.SaveAsFile();
                    Bugout.WriteFile(DebugLevels.L1, "[Licensing] System file is created on the PC.", false);
                }
                else if (_memSysObj._sysLicGenTime.CompareTo(_licMgrObj.LicenseCreatedTime) != 0)
                {
                    bLicUpdated = true;    // means license could be updated.
                    _memSysObj._sysLicGenTime = _licMgrObj.LicenseCreatedTime;
                    // Setting the last visit to now means CheckSystemFile's future-last-visit test
                    // cannot fail right after a license import.
                    _memSysObj._sysLastVisit = DateTime.UtcNow;
                    if (licData._LicMethod != LicensingMethod.eTrialType)
                    {
                        _memSysObj._sysbActivatedLic = true;
                        _memSysObj._sysLicActivatedFrom = DateTime.UtcNow;
                        Bugout.WriteFile(DebugLevels.L1, "[Licensing] New License is imported.", false);
                    }
                    else
                    {
                        _memSysObj._LicTrialCounter = 0;
                    }
                }


                // System-file consistency is checked before the license-method rules. Either
                // failure returns its message without listing options or saving again.
                ret = CheckSystemFile(out errMsg);
                if(!ret) return ret;
                ret = CheckLicenseMode(bLicUpdated, out errMsg);
                if (!ret) return ret;

                // Options are listed only when every check passed. The save that follows writes
                // the activation and counter changes made above.
                ShowOptions(_licMgrObj.LicenseData._LicenseLevel, _licMgrObj.LicenseData._FuncList);
              
                _memSysObj.SaveAsFile();
                return ret;

            }
        }

        #endregion

        /// <summary>
        ///  Check System time and whether app is workable
        /// </summary>
        /// <param name="dtInstalled"> Installed time stored in registry</param>
        /// <param name="errMsg">Error message</param>
        /// <param name="memTime">memory time if changed</param>
        /// <returns>true, if valid, false, otherwise.</returns> 
        private bool ValidateTime(DateTime dtInstalled,out string errMsg, out DateTime memTime)
        {
            bool ret = false;
            errMsg = string.Empty;
            memTime = DefaultValues.DateTime_InitValue;

            // The reference is refreshed from LicenseModel before loading, so this check and later
            // checks use the current shared object.
            _memSysObj = LicenseModel.MemsysObj;
            ret = _memSysObj.MappsLoad();
            if (!ret)
            {
                Bugout.WriteFile(DebugLevels.L1, "[Licensing] Failed to load system file. The system file is corrupted or missing.", false);
                errMsg = string.Format(StringRes.WARN_MISSED_INSTALL_INFO, Customization.OEMFactory.Instance.OEMBehavior().ProductName());
                return ret;
            }

            if ( dtInstalled.CompareTo(_memSysObj._sysCreated) != 0 )
            {
                memTime = _memSysObj._sysCreated;
            }

            // The subtraction is last visit minus now. A zero or positive result means the stored
            // visit is not in the past, which points to a clock set backward.
            if (_memSysObj._sysLastVisit.Subtract(DateTime.UtcNow).TotalSeconds >= 0)
            {
                ret = false;
                errMsg = StringRes.WARN_LAST_LATER_THAN_SYSTEM;
                Bugout.WriteFile(DebugLevels.L1, "[Licensing] The last visit time to system file shouldn't be later than current time.", false);
                return ret;
            }
            // The file is saved only on success, so a failed time check does not record a new
            // visit.
            _memSysObj.MappsSave();

            return ret;
        }

        /// <summary>
        /// Check if the system time is the right time.
        /// </summary>
        /// <param name="dtInstalled">Installed time stored in registry</param>
        /// <param name="errMsg">Error message</param>
        /// <param name="memTime">memory time if changed</param>
        public bool CheckSystemTime(DateTime dtInstalled, out string errMsg, out DateTime memTime)
        {
            bool ret = false;
            errMsg = string.Empty;
            memTime = DefaultValues.DateTime_InitValue;

            ret = ValidateTime(dtInstalled, out errMsg, out memTime);
            if ( !ret )
            {
                return FailValidation(errMsg);
            }

            return true;
        }

        /// <summary>
        /// Check demo time to verify if the demo lic has expired.
        /// </summary>
        public bool CheckDemoTime(DateTime dtInstalled, out string errMsg, out bool needQuit)
        {
            errMsg = string.Empty;

            needQuit = false;

            if(_licMgrObj.LicenseData._LicMethod == LicensingMethod.eDemoType)
            {
                //For DEMO
                DateTime calcedTime = dtInstalled.AddDays(_licMgrObj.LicenseData._upgradeDays);

                TimeSpan dur = calcedTime.Subtract(DateTime.UtcNow);

                // As in CheckLicenseMode, the minutes are rounded to the nearest integer, so less
                // than half a minute left counts as expired.
                if (Convert.ToInt32(dur.TotalMinutes) > 0)
                {
                    InformationManager.Instance.AddInformation(StringRes.LIC_TYPE_TRIAL);
                    if (Convert.ToInt32(Math.Floor(dur.TotalDays)) > 0)
                    {
                        InformationManager.Instance.AddInformation(StringRes.LIC_FMT_DEMO_LEFT_DAYS, Convert.ToInt32(Math.Floor(dur.TotalDays)));
                    }
                    else
                    {
                        InformationManager.Instance.AddInformation(StringRes.LIC_FMT_DEMO_LEFT_DAYS, StringRes.LIC_DEMO_LESS_THAN_A_DAY);
                    }
                }
                else
                {
                    Bugout.WriteFile(DebugLevels.L1, "[Licensing] The OEM Demo license has expired, Drop to basic level.", false);
                    needQuit = false;
                    // The message is assigned to errMsg and also passed to FailValidation in the
                    // same expression, so the caller receives the text that was posted.
                    return FailValidation(errMsg = string.Format(StringRes.MSG_TRIAL_EXPIRED_DROP_BASIC, Customization.OEMFactory.Instance.OEMBehavior().ProductName()));
                }
            }
            else
            {
                if (!_licMgrObj.LicenseData._isUpgradeWithDays)
                {
                    InformationManager.Instance.AddInformation(StringRes.LIC_TYPE_TRIAL);
                    InformationManager.Instance.AddInformation(StringRes.LIC_MSG_FREE_YEAR);
                    DateTime calcedTime = dtInstalled.AddYears(1);
                    TimeSpan dur = calcedTime.Subtract(DateTime.UtcNow);
                    // TimeSpan.Days truncates toward zero, so a notice appears only in the last
                    // ten whole days. For example, 9.7 days left gives Days 9 and shows a
                    // rounded-up 10 days left. -0.3 days gives Days 0 and shows the expired
                    // message.
                    if (dur.Days < 10)
                    {
                        if (dur.Days > 0) InformationManager.Instance.AddInformation(StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(dur.TotalDays)));
                        else InformationManager.Instance.AddInformation(StringRes.LIC_MSG_TRIAL_EXPIRED);
                    }

                    if (dur.TotalMinutes <= 0)
                    {
                        needQuit = true;
                    }
                }
            }

            ShowOptions(_licMgrObj.LicenseData._LicenseLevel, _licMgrObj.LicenseData._FuncList);

            return true;
        }
        /// <summary>
        ///     Validate if install valid.
        ///     Note: installed time had been stored in reg file. 
        /// </summary>
        public bool ValidateInstall(out string errMsg)
        {
            bool ret = false;

            ret = LicenseModel.ReadInstalledTime(out DateTime dtInstalled);

            Bugout.WriteFile(DebugLevels.L1, "NC Gage was installed on {0}, {1}", dtInstalled.ToShortTimeString(), dtInstalled.ToShortDateString());

            if (ret == false)
            {
                return FailValidation(errMsg = string.Format(StringRes.WARN_REINSTALL_NCG, Customization.OEMFactory.Instance.OEMBehavior().ProductName()));
            }

            // The memTime output of ValidateTime is received as dtTime here. The method's result
            // depends only on ValidateTime's return value.
            ret = ValidateTime(dtInstalled, out errMsg,  out DateTime dtTime);
            if (!ret)
            {
                //Install time should be less than the last save time
                return FailValidation(errMsg);
            }

            return ret;
        }

        /// <summary>
        /// Summary:Validate the license by comparing License machine number with current machine number
        /// Code is not server code difference is encrypting and decrypting of Machine Id
        /// </summary>
        public bool ValidateLicenseByMacchineNumber(string serialNumber, out string errMsg)
        {
            bool ret = false;
            errMsg = string.Empty;
            LicenseManager licMgr = LicenseModel.LicMgrObj;

            serialNumber = Garrolor.Software.NCGage.HelperLib.NCGMD5.GetMD5HashString(serialNumber);
            CryptoHelper.EncryptSerialNumber(serialNumber, licMgr.LicensingRandomValue, out string encryptedSerialNumber);
            Bugout.WriteFile(DebugLevels.L1, "[Licensing] Machine Serial Number is {0}", serialNumber);
            ret = string.Compare(licMgr.BindingSerialNumber, encryptedSerialNumber, StringComparison.CurrentCultureIgnoreCase) == 0;
            if (!ret)
            {
                Bugout.WriteFile(DebugLevels.L1, "[Licensing] Machine serial number doesn't match!", false);
                errMsg = StringRes.MSG_LIC_CODE_INVALID;
                return FailValidation(errMsg);
            }
            return ret;
        }

        /// <summary>
        /// Summary:Validate Key by reading License Version data and comparing with current version
        /// </summary>
        public bool ValidateKeyCode(out string errMsg)
        {
            errMsg = string.Empty;
            LicenseManager licMgr = LicenseModel.LicMgrObj;
            LicenseStruct licData = licMgr.LicenseData;
            if (licData._LicMethod == LicensingMethod.eFullLicenseType)
            {
                if (licData._isUpgradeWithDays)
                {
                    InformationManager.Instance.AddInformation(StringRes.LIC_FMT_FREE_UPGRADE, licData._upgradeDays);
                    InformationManager.Instance.AddInformation(StringRes.LIC_FMT_EFFECTIVE_DATE, licData._CreatedTime.ToShortDateString());

                    DateTime calcedTime = licData._CreatedTime.AddDays(licData._upgradeDays);

                    TimeSpan dur = calcedTime.Subtract(DateTime.UtcNow);

                    Bugout.WriteFile(DebugLevels.L1,
                        "[Licensing] Full lic is created on {0}, {1} with upgrade days {2}. Now is {3}, {4}. ",
                        licData._CreatedTime.ToShortTimeString(), licData._CreatedTime.ToShortDateString(), licData._upgradeDays, DateTime.UtcNow.ToShortTimeString(), DateTime.UtcNow.ToShortDateString());

                    // Unlike CheckLicenseMode, the expired message appears as soon as the end has
                    // passed by any amount, because minutes are tested instead of rounded-up days.
                    if (dur.TotalMinutes < 0)
                    {
                        InformationManager.Instance.AddInformation(StringRes.MSG_FMT_UPGRADE_PERIOD_EXPIRED_FROM, calcedTime.ToShortDateString());
                    }
                    else
                    {
                        InformationManager.Instance.AddInformation(StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(dur.TotalDays)));
                    }

                    if (dur.TotalMinutes <= 0)
                    {
                        // The same build-date grace applies. A build dated before the window's end
                        // may still run after the window has passed.
                        dur = calcedTime.Subtract(LicenseModel._BuildDate);

                        if (dur.TotalMinutes <= 0)
                        {
                            Bugout.WriteFile(DebugLevels.L1, "[Licensing] Free upgrade period has expired.", false);
                            errMsg = StringRes.LIC_MSG_FREE_UPGRADE_EXPIRED;
                            return FailValidation(errMsg);
                        }
                    }
                }
                else
                {
                    InformationManager.Instance.AddInformation(StringRes.LIC_MSG_FREE_YEAR);
                    InformationManager.Instance.AddInformation(StringRes.LIC_FMT_EFFECTIVE_DATE, licData._CreatedTime.ToShortDateString());

                    DateTime calcedTime = licData._CreatedTime.AddYears(1);
                    TimeSpan dur = calcedTime.Subtract(DateTime.UtcNow);

                    Bugout.WriteFile(DebugLevels.L1,
                        "[Licensing] Full lic is created on {0}, {1} with 1 year upgrade. Now is {2}, {3}. "
                        , licData._CreatedTime.ToShortTimeString(), licData._CreatedTime.ToShortDateString(),
                        DateTime.UtcNow.ToShortTimeString(), DateTime.UtcNow.ToShortDateString());

                    InformationManager.Instance.AddInformation(StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(dur.TotalDays)));


                    string ver;
                    KeyAccess.GetClassKeyValueData(License.System_Install_Version, out ver);
                    if (dur.TotalMinutes <= 0)
                    {
                        int newMajor, newMinor;
                        GetVersion(LicenseModel._AppVersion, out newMajor, out newMinor);

                        int oldMajor, oldMinor;
                        GetVersion(ver, out oldMajor, out oldMinor);

                        // The version rule matches CheckLicenseMode: after the year, only a
                        // version equal to or not newer than the stored one by major/minor passes.
                        bool bUpgraded = LicenseModel._AppVersion == ver
                                            || newMajor < oldMajor || (newMajor == oldMajor && newMinor <= oldMinor);
                        if (!bUpgraded)
                        {
                            errMsg = StringRes.LIC_MSG_FREE_YEAR_EXPIRED;
                            Bugout.WriteFile(DebugLevels.L1, "[Licensing] 1 Year Free upgrade period has expired. Target version: {0}, existing version: {1}", LicenseModel._AppVersion, ver);
                            return FailValidation(errMsg);
                        }
                    }
                    else
                    {
                        // While the year is still running, the stored version is updated to the
                        // running one, which sets the baseline used after expiry.
                        if (string.IsNullOrEmpty(ver) || LicenseModel._AppVersion != ver)
                        {
                            KeyAccess.SetClassKeyValueData(License.System_Install_Version, LicenseModel._AppVersion);
                        }
                    }
                }

                InformationManager.Instance.AddInformation(StringRes.LIC_FMT_CURRENT_VERSION, LicenseModel._AppVersion);
            }
            else if (licData._LicMethod == LicensingMethod.eDemoType)
            {
                InformationManager.Instance.AddInformation(StringRes.LIC_TYPE_TRIAL);

                DateTime calcedTime = licData._CreatedTime.AddDays(licData._upgradeDays);

                TimeSpan dur = calcedTime.Subtract(DateTime.UtcNow);

                Bugout.WriteFile(DebugLevels.L1,
                    "[Licensing] Demo lic is created on {0}, {1} with {2} year upgrade. Now is {3}, {4}. ",
                    licData._CreatedTime.ToShortTimeString(), licData._CreatedTime.ToShortDateString(), licData._upgradeDays, DateTime.UtcNow.ToShortTimeString(), DateTime.UtcNow.ToShortDateString());

                // The raw minutes are tested here without rounding, so any positive time left
                // counts as active.
                if (dur.TotalMinutes > 0)
                {
                    // Flooring means less than one full day left shows the "less than a day" text.
                    if (Math.Floor(dur.TotalDays) > 0)
                    {
                        InformationManager.Instance.AddInformation(StringRes.LIC_FMT_DEMO_LEFT_DAYS, Convert.ToInt32(Math.Floor(dur.TotalDays)));
                    }
                    else
                    {
                        InformationManager.Instance.AddInformation(StringRes.LIC_FMT_DEMO_LEFT_DAYS, StringRes.LIC_DEMO_LESS_THAN_A_DAY);
                    }
                }
                else
                {
                    Bugout.WriteFile(DebugLevels.L1, "[Licensing] Demo License has expired.", false);
                    errMsg = StringRes.LIC_MSG_DEMO_EXPIRED;
                    return FailValidation(errMsg);
                }
            }
            else if(licData._LicMethod == LicensingMethod.eSpecial)
            {
                return true;
            }
            else
            {
                Bugout.WriteFile(DebugLevels.L1, "[Licensing] License Type is not supported.", false);
                errMsg = StringRes.MSG_LIC_TYPE_UNSUPPORTED;
                return FailValidation(errMsg);
            }

            // Reached only by the full and demo branches when they pass.
            ShowOptions(licData._LicenseLevel, licData._FuncList);

            return true;
        }

        /// <summary>
        /// Failed to pass the validation, drop the basic level.
        /// </summary>
        private bool FailValidation(string errMsg)
        {
            InformationManager.Instance.AddInformation(errMsg);
            _licMgrObj.LicenseData._LicenseLevel = LicensePack.BasicPack;
            InformationManager.Instance.AddInformation(string.Format(StringRes.MSG_TRIAL_EXPIRED_DROP_TO_BASIC, Customization.OEMFactory.Instance.OEMBehavior().ProductName()));

            ShowOptions(_licMgrObj.LicenseData._LicenseLevel, _licMgrObj.LicenseData._FuncList);
            return false;
        }

        /// <summary>
        /// Summary:Get major and minor version index from the version.
        /// </summary>
        /// <param name="ver">x.x.xx.xxxx</param>
        /// <param name="major">x</param>
        /// <param name="minor">x</param>
        private bool GetVersion(string ver, out int major, out int minor)
        {
            major = 0;
            minor = 0;

            if (string.IsNullOrEmpty(ver)) return false;

            string[] vals = ver.Split('.');
            if (vals.Length <= 1) return false;

            if (!Int32.TryParse(vals[0], out major)) return false;

            if (!Int32.TryParse(vals[1], out minor)) return false;

            return true;
        }
        /// <summary>
        /// Passes only when the current UTC time is strictly after the license creation time. A
        /// creation time at or after now means the clock is behind, so the message asks for the
        /// clock to be changed and includes the creation date. This check does not go through
        /// FailValidation. With no license manager it returns false with an empty message.
        /// </summary>
        public bool ValidateSystem(out string errMsg)
        {
            errMsg = string.Empty;

            if (_licMgrObj != null)
            {
                DateTime createTime = _licMgrObj.LicenseData._CreatedTime;
                Bugout.WriteFile(DebugLevels.L1, "[Licensing] Current license is created on {0}, {1}. Now is {2}, {3}.", createTime.ToShortTimeString(), createTime.ToShortDateString(), 
                    DateTime.UtcNow.ToShortTimeString(), DateTime.UtcNow.ToShortDateString());

                if (DateTime.UtcNow.Subtract(createTime).TotalMilliseconds > 0)
                {
                    return true;
                }
                else
                {
                    errMsg = string.Format(StringRes.MSG_SYS_TIME_NEED_CHANGE, createTime.ToShortDateString());
                    Bugout.WriteFile(DebugLevels.L1, "[Licensing] {0}", errMsg);
                    return false;
                }
            }

            return false;
        }
        /// <summary>
        /// The advanced pack reports three options, each shown as authorized or disabled according
        /// to whether funcList contains it. The category module reports only the kinematics-setup
        /// option. Any other level, basic included, shows the basic header, the same three options
        /// as disabled and the three-axis-only line, whatever funcList holds.
        /// </summary>
        private void ShowOptions(LicensePack level, List<eFunctionCategory> funcList)
        {

            int iTotal = funcList.Count;

            if (level == LicensePack.AdvancedPack)
            {
                InformationManager.Instance.AddInformation(StringRes.OPT_LIC_POWER_ADVANCED);

                if (HasOption(funcList, eFunctionCategory.eExtraAxis))
                    InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_AUTHORIZED_OPTION, StringRes.LIC_FUNC_ITEM_EXTRA_AXIS));
                else
                    InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_DISABLED_OPTION, StringRes.LIC_FUNC_ITEM_EXTRA_AXIS));

                if (HasOption(funcList, eFunctionCategory.eKinematicsAnalysis))
                    InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_AUTHORIZED_OPTION, StringRes.LIC_FUNC_ITEM_KINEMATICS_ANALYSIS));
                else
                    InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_DISABLED_OPTION, StringRes.LIC_FUNC_ITEM_KINEMATICS_ANALYSIS));
                if (HasOption(funcList, eFunctionCategory.eMeasure3DCurve))
                    InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_AUTHORIZED_OPTION, StringRes.LIC_FUNC_ITEM_MEASURE_3D_CURVE));
                else
                    InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_DISABLED_OPTION, StringRes.LIC_FUNC_ITEM_MEASURE_3D_CURVE));
            }
            else if (level == LicensePack.CategoryModule)
            {
                InformationManager.Instance.AddInformation(StringRes.OPT_LIC_CATEGORY_MODULE);
                if (HasOption(funcList, eFunctionCategory.eKineSetupOnly))
                    InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_AUTHORIZED_OPTION, StringRes.LIC_FUNC_ITEM_KINE_ONLY));
                else
                    InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_DISABLED_OPTION, StringRes.LIC_FUNC_ITEM_KINE_ONLY));

            }
            else
            {
                InformationManager.Instance.AddInformation(StringRes.OPT_LIC_POWER_BASIC);

                InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_DISABLED_OPTION, StringRes.LIC_FUNC_ITEM_EXTRA_AXIS));
                InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_DISABLED_OPTION, StringRes.LIC_FUNC_ITEM_KINEMATICS_ANALYSIS));
                InformationManager.Instance.AddInformation(String.Format(StringRes.LIC_MSG_DISABLED_OPTION, StringRes.LIC_FUNC_ITEM_MEASURE_3D_CURVE));
                InformationManager.Instance.AddInformation(StringRes.LIC_FUNC_ITEM_THREE_AXIS_ONLY);
            }
        }

        /// <summary>
        /// Scans the list in order and stops at the first entry equal to the requested category. An
        /// empty list returns false, and duplicates make no difference to the result.
        /// </summary>
        private bool HasOption(List<eFunctionCategory> funcList, eFunctionCategory eType)
        {
            bool bGot = false;
            int iTotal = funcList.Count;
            if (iTotal > 0)
            {
                for (int i = 0; i < iTotal; i++)
                {
                    eFunctionCategory rec = funcList[i];
                    if (rec == eType)
                    {
                        bGot = true;
                        break;
                    }
                }
            }
            return bGot;
        }
    }
}
