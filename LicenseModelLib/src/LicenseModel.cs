/*
 * Keeps process-wide licensing state in static fields and routes startup checks through it.
 * InitBradelinModel, InitBaseModel or InitPelvavelOMMModel sets the pack and licensing method on
 * the shared LicenseManager data and loads the memory file. Callers then load a key code
 * (LoadBeforeValidation or LoadEncryptedKeyCode) and run the Validate and Check wrappers, and
 * ResetLicensing copies the resulting pack and function list into LicenseCategory. The
 * installation time is stored encrypted through KeyAccess and copied into the memory file, while a
 * separate TrialtoXml record tracks whether a 120-day trial was activated and when. Every
 * encryption here is keyed by the uppercased GUID of this class, so stored values only read back
 * while the Guid attribute stays the same.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Customization;
using HC = GlobalResource.StringRes;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using RegValueNames = Garrolor.Software.NCGage.HelperLib.ConstantKey.ValueNameEnum;

namespace LicenseModelLib
{
    ///<summary>License Model module</summary>
	[Guid("B05189C7-D651-41ef-B918-6D2EEEBDACD4")]
	public class LicenseModel : LicenseModelProperties
	{
        /// <summary>
        /// Memory-file object shared by every static method. It is null until one of the Init
        /// methods builds it, and each Init call replaces it.
        /// </summary>
        private static MemSystem _memsysObj = null;
        private static LicenseRequest _request = null;
        /// <summary>
        /// Singleton manager whose LicenseData is mutated in place by the Init methods, the
        /// key-code loaders and ResetLicensing.
        /// </summary>
        private static LicenseManager _licMgr = LicenseManager.Instance;
        /// <summary>
        /// Only InitBradelinModel, InitBaseModel and InitPelvavelOMMModel create this. While it is
        /// null, every validation wrapper below returns false without checking anything.
        /// </summary>
        private static LicenseValidation _licValidation = null;

        /// <summary>Application version</summary>
        public static string _AppVersion;
        /// <summary>build number</summary>
        public static string _BuildNumber;
        /// <summary>build data time</summary>
        public static DateTime _BuildDate = DateTime.Now;
        /// <summary>
        /// Set through MemSystemFileFullPath. WriteSystemFile and Test_SetTrialStartDate give up
        /// when it is empty.
        /// </summary>
        internal static string _memsysFullPath = string.Empty;
        internal static string _licenseFullPath = string.Empty;
        internal static bool _pelvavelTrialWarning = false;
        /// <summary>
        /// Trial record, created lazily by whichever trial method runs first and reused by all the
        /// others afterwards.
        /// </summary>
        internal static TrialtoXml _xmlfile = null;
        /// <summary>
        /// Only ValidateKeyCode writes this, so it stays false until a key-code validation
        /// succeeds.
        /// </summary>
        private static bool _productLicensed = false;

        /// <summary> 
        /// Creates an instance of this LicenseModel. 
        /// </summary> 
        public LicenseModel()
        {
            ;
        }
        
        /// <summary>
        /// trial warning flag
        /// </summary>
        public static bool PelvavelTrialWarned
        {
            get
            {
                return _pelvavelTrialWarning;
            }
            set
            {
                _pelvavelTrialWarning = value;
            }
        }

        /// <summary>
        /// Is product licensed?
        /// </summary>
        public static bool ProductLicensed
        {
            get
            {
                return _productLicensed;
            }
        }

        /// <summary>
        /// True for a validated key code, or for an activated trial that still has days left. The
        /// day count from the trial check is discarded.
        /// </summary>
        public static bool IsStatisticsLicensed
        {
            get
            {
                int days;
                return (LicenseModel.ProductLicensed || (LicenseModel.IsTrialActivated() && LicenseModel.IsPelvavelTrialValid(out days)));
            }
        }

        /// <summary>Method for LICRequest</summary>
        /// <summary>
        /// Initialization of LicenseRequest model.
        /// </summary>
        public void InitRequestModel()
        {
            bool bRet = true;
            // The uppercased class GUID serves as the memory-file identity here and as the
            // encryption key elsewhere, so every method derives it the same way.
            string guid = typeof(LicenseModel).GUID.ToString().ToUpper();
            _memsysObj = new MemSystem(guid);
            bRet = _memsysObj.Load();
            // A failed load leaves a fresh object, and SaveAsFile writes it so later loads find a
            // file.
            if (!bRet)
            {
                _memsysObj.SaveAsFile();
            }
            _request = new LicenseRequest(guid);
        }

        
        /// <summary>
        /// Initialization for evaluation mode. supported functions are
        /// Extra Axis and Kinematics Analysis.
        /// Demo expired date will be 90 days as default
        /// </summary>
        public void InitBradelinModel()
        {
            // Presets a demo of the advanced pack with two functions and a 90-day period.
            // IsLicenseValid measures that period from _CreatedTime.
            string guid = typeof(LicenseModel).GUID.ToString().ToUpper();
            _licMgr.LicenseData._LicenseLevel = LicensePack.AdvancedPack;
            // These entries are appended to the existing list, so calling this method twice leaves
            // duplicates in _FuncList.
            _licMgr.LicenseData._FuncList.Add(eFunctionCategory.eExtraAxis);
            _licMgr.LicenseData._FuncList.Add(eFunctionCategory.eKinematicsAnalysis);
            _licMgr.LicenseData._LicMethod = LicensingMethod.eDemoType;
            _licMgr.LicenseData._upgradeDays = 90; //demo period is 90 days.
            _licValidation = new LicenseValidation();
            _memsysObj = new MemSystem(guid);
            bool bRet = _memsysObj.MappsLoad();
        }

        /// <summary>
        /// --Method for advanced measure--
        /// </summary>
        public void InitBaseModel()
        {
            string guid = typeof(LicenseModel).GUID.ToString().ToUpper();
            // Basic pack on a full license. ResetLicensing adds no categories for BasicPack, so
            // only base functions remain.
            _licMgr.LicenseData._LicenseLevel = LicensePack.BasicPack;
            _licMgr.LicenseData._LicMethod = LicensingMethod.eFullLicenseType;
            _licMgr.LicenseData._isUpgradeWithDays = false;
            _licValidation = new LicenseValidation();
            _memsysObj = new MemSystem(guid);
            _memsysObj.MappsLoad();
        }

        /// <summary>
        /// OMM trial model 
        /// </summary>
        public void InitPelvavelOMMModel()
        {
            string guid = typeof(LicenseModel).GUID.ToString().ToUpper();
            // Advanced pack on the trial method. IsLicenseValid returns false for eTrialType, so
            // this setup relies on the trial-record checks instead.
            _licMgr.LicenseData._LicenseLevel = LicensePack.AdvancedPack;
            _licMgr.LicenseData._LicMethod = LicensingMethod.eTrialType;
            _licMgr.LicenseData._isUpgradeWithDays = false;
            _licValidation = new LicenseValidation();
            _memsysObj = new MemSystem(guid);
            _memsysObj.MappsLoad();
        }

        /// <summary>
        /// Reads the encrypted installation time written by WriteRegistryTime and turns it back
        /// into a DateTime. On failure dtInstalled keeps the initial default value.
        /// </summary>
        public static bool ReadInstalledTime(out DateTime dtInstalled)
        {
            dtInstalled = DefaultValues.DateTime_InitValue;

            bool retRes = false;
            string guid = typeof(LicenseModel).GUID.ToString().ToUpper();
            string szTime = string.Empty;
            retRes = KeyAccess.GetMetrologySettingsKey(RegValueNames.INSTALLATION_DATE, out szTime);
            if (false == retRes)
            {
                Bugout.WriteFile(DebugLevels.Status, "[Licensing] Failed to read install information.");
                return false;
            }

            // The key and the invariant-culture format must match WriteRegistryTime, or TryParse
            // fails and the method returns false.
            szTime = CipherCryptHelper.Decrypt(szTime, guid);
            System.Globalization.DateTimeStyles _dateTimeStyles = System.Globalization.DateTimeStyles.None;
            retRes = DateTime.TryParse(szTime, System.Globalization.CultureInfo.InvariantCulture, _dateTimeStyles, out dtInstalled);
            if (false == retRes)
            {
                Bugout.WriteFile(DebugLevels.Status, "[Licensing] Failed to parse the installed date time.");
            }
            return retRes;  
        }

        /// <summary>
        /// Initialization for license validation
        /// It has to be called before Request Initialization
        /// </summary>
        public void InitLicenseModel()
        {
            // Creates only the request object. It leaves the validation object and the memory file
            // untouched.
            string guid = typeof(LicenseModel).GUID.ToString().ToUpper();
            _request = new LicenseRequest(guid);
        }

        /* * Methods regarding to LicenseRequest*/
        /// <summary>
        /// set version and build number for license request
        /// </summary>
        /// <param name="appVer">Application version number</param>
        /// <param name="buildNumber">build number</param>
        /// <param name="buildTime">build time</param>
        public void SetApplicationInfo(string appVer, string buildNumber, DateTime buildTime)
        {
            _AppVersion = appVer;
            _BuildNumber = buildNumber;
            _BuildDate = buildTime;
        }

        /// <summary>
        /// Internal accessor that the MemsysObj property in the base class forwards to.
        /// </summary>
        internal static MemSystem get_MemsysObj()
        {
            return _memsysObj;
        }

        /// <summary>Public method to get LicenseRequest Object</summary>
        /// <returns>LicenseRequest object</returns>
        public static LicenseRequest get_LicReqObj()
        {
            return _request;
        }

        /// <summary>Public method to License Manager Object</summary>
        /// <returns>LicenseManager object</returns>
        public static LicenseManager get_LicMgrObj()
        {
            return _licMgr;
        }

        /// <summary>
        /// Property for memory file path to set PC Guid
        /// </summary>
        public static string MemSystemFileFullPath
        {
            set
            {
                _memsysFullPath = value;
            }
        }

        /// <summary>
        /// Path of the license XML file that ValidateLicense loads.
        /// </summary>
        public static string LicenseFilePath
        {
            get
            {
                return _licenseFullPath;
            }
            set
            {
                _licenseFullPath = value;
            }
        }

        /// <summary>
        /// to validate License information
        /// user will be only put in and go to validation and create UI
        /// </summary>
        /// <returns></returns>
        public static bool ValidateLicense(out string errMsg)
        {
            // A missing file gives a "license required" message naming the OEM product. An
            // unparsable file gives a bad-format message. Otherwise the result and message come
            // from LicenseValidation. Every branch logs errMsg.
            bool retRes = false;
            if (System.IO.File.Exists(_licenseFullPath))
            {
                retRes = _licMgr.LoadXmlFile(_licenseFullPath);
                if (false == retRes)
                {
                    errMsg = HC.LIC_BAD_FORMAT_REQUEST_NEW;
                }
                else
                {
                    LicenseValidation validateMgr = new LicenseValidation();
                    retRes = validateMgr.ValidateLicense(out errMsg);
                    // The pack from the loaded file is pushed to LicenseCategory before
                    // ResetLicensing rebuilds the category list from the function list.
                    LicenseCategory.Instance.FunctionLevel = _licMgr.LicenseData._LicenseLevel;
                    ResetLicensing();
                }
            }
            else
            {
                errMsg = string.Format(HC.LIC_MSG_LIC_REQUIRED, OEMFactory.Instance.OEMBehavior().ProductName());
            }
            Bugout.WriteFile(DebugLevels.Status, "[Licensing] {0}.", errMsg);
            return retRes;
        }

        /// <summary>
        /// Performs user interaction for license registration
        /// </summary>
        /// <param name="licPath">license request file path</param>
        /// <returns>user action result</returns>
        public DialogResult StartLicensing(string licPath)
        {
            // Shows the registration form modally. The form is disposed only for Abort, Yes or No,
            // and any other result is returned with the form left undisposed.
            UserRegisterForm frm = new UserRegisterForm(licPath);
            DialogResult ret = frm.ShowDialog();
            if (ret == DialogResult.Abort)
            {
                frm.Dispose();
            }
            if (ret == DialogResult.Yes)
            {
                frm.Dispose();
            }
            if (ret == DialogResult.No)
            {
                frm.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Stores the count and writes the memory file at once. Without a memory object the call
        /// does nothing.
        /// </summary>
        public static void UpdateTrialCounter(int usedTimes)
        {
            if (_memsysObj != null)
            {
                _memsysObj._LicTrialCounter = usedTimes;
                _memsysObj.SaveAsFile();
            }
        }

        /// <summary>
        /// Returns 0 when no memory object exists, so a caller cannot tell that case from an unused
        /// trial.
        /// </summary>
        public static int get_TrialCounter()
        {
            if (_memsysObj != null)
            {
                return _memsysObj._LicTrialCounter;
            }
            return 0;
        }

        /// <summary>
        /// Check location has been changed or not based on stored File data
        /// License will be set to INVALID when it's changed
        /// </summary>
        /// <returns></returns>
        public static bool CheckSystemTime(DateTime dtInstalled, out string errMsg, out DateTime memTime)
        {

            errMsg = string.Empty;
            memTime = DefaultValues.DateTime_InitValue;
            // Returns true only when the inner check left memTime at the initial default and
            // produced no message. Any stored time later than the default, or any message, means
            // failure, and so does a missing validation object.
            if (_licValidation != null)
            {
                _licValidation.CheckSystemTime(dtInstalled, out errMsg, out memTime);

                DateTime tempDefault = DefaultValues.DateTime_InitValue;
                if ((memTime.CompareTo(tempDefault) > 0) || (!string.IsNullOrEmpty(errMsg)))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
		
        /// <summary>
        /// validate demo time based on installed time if valid user have to register with valid one
        /// if expired, it will quit logic
        /// </summary>
        /// <returns>validation result</returns>
        public static bool CheckDemoTime(DateTime dtInstalled, out string errMsg, bool bReset, out bool needQuit)
        {
            errMsg = string.Empty;
            needQuit = false;
            if (_licValidation != null)
            {
                // needQuit comes straight from LicenseValidation. bReset rebuilds the category
                // list even when the demo check fails.
                bool res = _licValidation.CheckDemoTime(dtInstalled, out errMsg, out needQuit);
                if (bReset) ResetLicensing();
                return res;
            }
            return false;
        }

        /// <summary>
        /// Validate machine number to satisfy demo condition
        /// If not match with it just quit no second chance
        /// </summary>
        /// <returns></returns>
        public static bool ValidateMachineNumber(string serialNumber, out string errMsg)
        {
            errMsg = string.Empty;
            if (_licValidation != null)
            {
                // Delegates to LicenseValidation. Returns false with an empty message when no
                // validation object exists.
                return _licValidation.ValidateLicenseByMacchineNumber(serialNumber, out errMsg);
            }
            return false;
        }

        public static bool ValidateKeyCode(out string errMsg, bool bReset)
        {
            errMsg = string.Empty;
            if (_licValidation != null)
            {
                // This is the only place that sets ProductLicensed. The flag takes the result of
                // this check, including a false result.
                bool retRes = _licValidation.ValidateKeyCode(out errMsg);
                _productLicensed = retRes;
                if (bReset) ResetLicensing();
                return retRes;

            }
            return false;
        }

        /// <summary>
        /// Check install valid or not
        /// If is not match Demo config will be used
        /// </summary>
        /// <returns></returns>
        public static bool ValidateInstall(out string errMsg, bool bReset)
        {
            errMsg = string.Empty;
            if (_licValidation != null)
            {
                // Delegates to LicenseValidation, and bReset rebuilds the category list from the
                // current license data afterwards.
                bool retRes = _licValidation.ValidateInstall(out errMsg);
                if (bReset) ResetLicensing();
                return retRes;
            }
            return false;
        }

        public static bool ValidateSystemTime(out string errMsg)
        {
            errMsg = string.Empty;
            if (_licValidation != null)
            {
                // Unlike the other wrappers, this one never resets the category list.
                return _licValidation.ValidateSystem(out errMsg);
            }
            return false;
        }


        /// <summary>
        /// Returns true with no work when the manager is missing. Otherwise it reads the stored
        /// code, then parses the plain code that the read produced, and a failure in either step
        /// returns false with a distinct message.
        /// </summary>
        public static bool LoadBeforeValidation(out string errMsg)
        {
            errMsg = string.Empty;
            if (_licMgr != null)
            {
                bool bRes = _licMgr.ReadCodeFromFile();
                if (bRes)
                {
                    bRes = _licMgr.LoadKeyCode(_licMgr.PlainLicenseCode);
                    if (!bRes)
                    {
                        Bugout.WriteFile(DebugLevels.Status, "[Licensing] Failed to analyze the key code.");
                        errMsg = HC.MSG_LIC_CODE_INVALID;
                        return false;
                    }
                }
                else
                {
                    Bugout.WriteFile(DebugLevels.Status, "[Licensing] License file is missing or corrupted.");
                    errMsg = HC.MSG_LIC_FILE_CORRUPTED;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Decrypts a code entered by the user into a random value, a bound serial number and the
        /// plain code. The serial and the random value are stored on the manager before the plain
        /// code is parsed, so they stay set even when parsing fails.
        /// </summary>
        public static bool LoadEncryptedKeyCode(string keyCode, out string errMsg)
        {
            bool bRes = false;
            errMsg = string.Empty;
            try
            {

                // A missing manager skips straight to a true result.
                if ( _licMgr != null)
                {
                    string plainKeyCode = string.Empty;
                    string serialNumber;
                    int randomNum = 0;
                    bRes = CryptoHelper.DecryptKeyCode(keyCode, out randomNum, out serialNumber, out plainKeyCode);
                    if (!bRes)
                    {
                        Bugout.WriteFile(DebugLevels.Status, "[Licensing] Failed to decrypt the key code.");
                        errMsg = HC.MSG_LIC_CODE_INVALID;
                        return false;
                    }

                    _licMgr.BindingSerialNumber = serialNumber;
                    _licMgr.LicensingRandomValue = randomNum;
                    bRes = _licMgr.LoadKeyCode(plainKeyCode);
                    if (!bRes)
                    {
                        Bugout.WriteFile(DebugLevels.Status, "[Licensing] Failed to load the key code.");
                        errMsg = HC.MSG_LIC_CODE_INVALID;
                        return false;
                    }
                }
                bRes = true;
            }
            catch (Exception)
            { }
            return bRes;
        }

        /// <summary>
        /// Write Installation time to machine registry with UTC time which is easy to encrypt
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool WriteRegistryTime(DateTime dt)
        {
            bool bRes = false;
            try
            {
                // Invariant-culture text and the class-GUID key form the pair that
                // ReadInstalledTime reverses.
                string szTime = dt.ToString(System.Globalization.CultureInfo.InvariantCulture);
                string guid = typeof(LicenseModel).GUID.ToString().ToUpper();

                szTime = CipherCryptHelper.Encrypt(szTime, guid);
                // Any exception from encryption or the key write is caught and reported only as
                // false.
                KeyAccess.SetMetrologySettingsKey(RegValueNames.INSTALLATION_DATE, szTime);
                bRes = true;
            }
            catch (Exception)
            {
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// write installation time to Memory file with UTC time type
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool WriteSystemFile(DateTime dt)
        {
            bool bRes = false;
            try
            {
                // An empty path returns false before the memory object is touched.
                if (string.IsNullOrEmpty(_memsysFullPath)) return bRes;
                if (!System.IO.File.Exists(_memsysFullPath))
                {
                    // The parent directory is cut at the last backslash. A path with no backslash
                    // makes Substring throw, which the catch below turns into false.
                    string dir = _memsysFullPath.Substring(0, _memsysFullPath.LastIndexOf("\\"));
                    if (!System.IO.Directory.Exists(dir))
                        System.IO.Directory.CreateDirectory(dir);
                }
                // A null memory object throws here and is also reported as false.
                _memsysObj._sysCreated = dt;
                _memsysObj.MappsSave();
                bRes = true;
            }
            catch (Exception)
            {
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// Reset all license related configurations
        /// </summary>
        public static void ResetLicensing()
        {
            // The pack is copied only when it differs, but the category list is rebuilt in every
            // case.
            if (LicenseCategory.Instance.FunctionLevel != _licMgr.LicenseData._LicenseLevel)
            {
                LicenseCategory.Instance.FunctionLevel = _licMgr.LicenseData._LicenseLevel;
            }

            LicenseCategory.Instance.ResetCategoryList();
            // Only advanced and category-module packs carry individual functions. For any other
            // pack the reset list stays empty.
            if ((_licMgr.LicenseData._LicenseLevel == LicensePack.AdvancedPack
                || _licMgr.LicenseData._LicenseLevel == LicensePack.CategoryModule)
                && _licMgr.LicenseData._FuncList.Count > 0)
            {
                for (int i = 0; i < _licMgr.LicenseData._FuncList.Count; i++)
                {
                    LicenseCategory.Instance.AddLicensedCategory(_licMgr.LicenseData._FuncList[i]);
                }
            }
        }

        /// <summary>
        /// Method for the license expiring soon notification service
        /// </summary>
        /// <param name="dtNow"></param>
        /// <returns></returns>
        public static bool UpdateMemFile(DateTime dtNow)
        {
            // The memory object must already exist from an Init method. A null value throws here,
            // because this method catches nothing.
            MemSystem licObj = LicenseModel.get_MemsysObj();
            // This first load result is overwritten by the registry read below, so the return
            // value reports only whether the installation time could be read.
            bool bRes = licObj.MappsLoad();

            DateTime dt;
            bRes = ReadInstalledTime(out dt);
            // With a readable installation time, the file's created time follows the registry
            // value. Without one, both stamps fall back to dtNow.
            if (bRes)
            {
                if(!licObj._sysCreated.Equals(dt))
                    licObj._sysCreated = dt;

                licObj._sysLastVisit = dtNow;
            }
            else
            {
                licObj._sysCreated = dtNow;
                licObj._sysLastVisit = dtNow;
            }
            licObj.MappsSave();
            return bRes;
        }

        /// <summary>
        /// The manager is initialised when the class loads, so the null branch only matters if that
        /// field is cleared.
        /// </summary>
        public static LicenseStruct GetLicenseInfo()
        {
            if (_licMgr != null)
                return _licMgr.LicenseData;
            else
                return null;
        }
        /// <summary>
        /// Read Warning Window Setting from Memory file
        /// user can only disable the popup window
        /// </summary>
        /// <returns></returns>
        public static bool IsWindowPopupEnabled()
        {
            // Reloads the file on every call, so an outside change to the setting is seen. Returns
            // false on a missing object, a failed load, or a stored value of 0 or below.
            if (_memsysObj != null)
            {
                if (_memsysObj.MappsLoad())
                {
                    if (_memsysObj._popWindow > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
		
        /// <summary>to be called from AD400 - do not remove</summary>
        /// <param name="bEnabled"></param>
        /// <returns></returns>
        public static bool SetWindowPopup(bool bEnabled)
        {
            if (_memsysObj != null)
            {
                // Stored as 1 or 0, matching the greater-than-zero test in IsWindowPopupEnabled.
                _memsysObj._popWindow = (bEnabled == true) ? 1 : 0;
                return _memsysObj.MappsSave();
            }
            return false;
        }

        public static bool SetLastWarnDate()
        {
            // Stamps the local time and saves the trial record. The method returns false whether
            // or not a record existed.
            if (_xmlfile != null)
            {
                _xmlfile.LastWarnTime = DateTime.Now;
                _xmlfile.Save();
            }
            return false;
        }

        /// <summary>
        /// To determine if Trial has been "activated" yet.
        /// Trial data is in XML format
        /// </summary>
        /// <returns></returns>
        public static bool IsTrialActivated()
        {
            bool mazaktrialactivated = false;
            DateTime _trialstart;
            string TrialxmlText = string.Empty;
            
            // The first call loads the record. Later calls reuse the text already held, so changes
            // made outside the process are not picked up.
            if (_xmlfile == null)
            {
                _xmlfile = new TrialtoXml();
                _xmlfile.Load(out TrialxmlText);
            }
            else
            {
                TrialxmlText = _xmlfile.XmlText;
            }

            // An empty record is seeded as "not activated" with the default start time and saved,
            // and the method returns false.
            if (string.IsNullOrEmpty(TrialxmlText))
            {
                _xmlfile.SetTrialStart(false, DefaultValues.DateTime_InitValue);
                _xmlfile.Save();
            }
            else
            {
                _xmlfile.GetTrialStart(out mazaktrialactivated, out _trialstart);
                return mazaktrialactivated;
            }
            return false;
        }

       /// <summary>
       /// Returns the start stored in an already loaded record. On the call that first creates the
       /// record, it returns the initial default without reading the start.
       /// </summary>
       public static DateTime TrialDateFrom()
        {
            string TrialxmlText =string.Empty;
            bool mazaktrialactivated = false;
            DateTime _trialstart = DefaultValues.DateTime_InitValue;
      
            if (_xmlfile == null)
            {
                _xmlfile = new TrialtoXml();
                _xmlfile.Load(out TrialxmlText);
            }
            else
            {
                _xmlfile.GetTrialStart(out mazaktrialactivated, out _trialstart);
            }
            return _trialstart;
        }

       /// <summary>
       /// Loads the record when needed and returns its last-warning time.
       /// </summary>
       public static DateTime LastWarnDate()
       {
           string TrialxmlText = string.Empty;
           DateTime _lastwarned = DefaultValues.DateTime_InitValue;

           if (_xmlfile == null)
           {
               _xmlfile = new TrialtoXml();
               _xmlfile.Load(out TrialxmlText);
           }
           return _xmlfile.LastWarnTime;
       }

        /// <summary>
        /// Resets the record to "not activated" whether or not it was activated before.
        /// </summary>
        public static void SetPelvavelDemo()
        {
            if (_xmlfile == null)
            {
                string TrialxmlText = string.Empty;
                _xmlfile = new TrialtoXml();
                _xmlfile.Load(out TrialxmlText);
            }
            _xmlfile.SetTrialStart(false, DefaultValues.DateTime_InitValue);
            // The trial record is encrypted with the class GUID as key before it is stored under
            // the current user root. This is the same key that IsPelvavelTrialValid uses.
            string _encryptedxmltext = CipherCryptHelper.Encrypt(_xmlfile.XmlText, typeof(LicenseModel).GUID.ToString().ToUpper());
            KeyAccess.SetClassKeyValueData(Garrolor.Software.NCGage.HelperLib.ConstantKey.RootValueNameEnum.CurrentUserRootType, _encryptedxmltext);

        }

       /// <summary>
       /// To determine state of the trial 
       /// </summary>
       /// <param name="numberofdaysLeft"></param>
       /// <returns></returns>
       public static bool IsPelvavelTrialValid(out int numberofdaysLeft)
        {
            // Trial length in days, counted from the start stored by
            // ActiviatePelvavelTrialLicense.
            const int TotalLimitedDays = 120;
            numberofdaysLeft = 0;
            string TrialxmlText = string.Empty;
            bool mazaktrialactivated = false;
            DateTime _trialstart;
            bool retRes = true;
            
            if (_xmlfile == null)
            {
                _xmlfile = new TrialtoXml();
                retRes = _xmlfile.Load(out TrialxmlText);
            }
            else
            {
                TrialxmlText = _xmlfile.XmlText;
            }
            // A failed first load returns false. An empty record is seeded as "not activated",
            // stored encrypted, and reported as valid with 0 days left.
            if (retRes)
            {
                if (string.IsNullOrEmpty(TrialxmlText))
                {
                    _xmlfile.SetTrialStart(false, DefaultValues.DateTime_InitValue);
                    string _encryptedxmltext = CipherCryptHelper.Encrypt(_xmlfile.XmlText, typeof(LicenseModel).GUID.ToString().ToUpper());
                    KeyAccess.SetClassKeyValueData(Garrolor.Software.NCGage.HelperLib.ConstantKey.RootValueNameEnum.CurrentUserRootType, _encryptedxmltext);
                    return true;
                }
                _xmlfile.GetTrialStart(out mazaktrialactivated, out _trialstart);
                if (mazaktrialactivated)
                {
                    // Elapsed time is measured against local DateTime.Now, the same clock used
                    // when the trial start is written in ActiviatePelvavelTrialLicense.
                    TimeSpan TrialElapsed = DateTime.Now.Subtract(_trialstart);
                    // Days left are rounded up. A start 30.5 days ago gives ceiling(89.5) = 90. A
                    // start 120.2 days ago gives ceiling(-0.2) = 0, which fails the check below.
                    numberofdaysLeft = (int)Math.Ceiling(TotalLimitedDays - TrialElapsed.TotalDays);
                    if (numberofdaysLeft > 0)
                    {
                        return true;
                    }
                }
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Sets trial mode
        /// </summary>
        /// <returns></returns>
        public static bool ActiviatePelvavelTrialLicense()
        {
            bool bRes = false;
            try
            {
                string TrialxmlText = string.Empty;
                // The same lazy load as the other trial methods. A start time is written only when
                // the record already has text, but the method reports success either way.
                if (_xmlfile == null)
                {
                    _xmlfile = new TrialtoXml();
                    _xmlfile.Load(out TrialxmlText);
                }
                else
                {
                    TrialxmlText = _xmlfile.XmlText;
                }
                if (!string.IsNullOrEmpty(TrialxmlText))
                {
                    // The start time uses local DateTime.Now, so moving the system clock shifts
                    // the days left that IsPelvavelTrialValid computes.
                    _xmlfile.SetTrialStart(true, DateTime.Now);
                    _xmlfile.Save();
                }
                bRes = true;
            }
            catch (Exception e)
            {
                Bugout.WriteException(e);
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// Requires both a gap of under one day and the same day of year. For example, 23:00 on one
        /// day and 01:00 the next are 2 hours apart but give false. Dates exactly one year apart
        /// share a day of year but fail the gap test.
        /// </summary>
        public static bool IsSameDay(DateTime date1, DateTime date2)
        {
            if ((date1.Subtract(date2).TotalDays >= 1) ||
                (date1.Subtract(date2).TotalDays <= -1) || (date1.DayOfYear != date2.DayOfYear))
                return false;
            return true;
        }

        /// <summary>
        /// A full license always passes. A demo passes while _CreatedTime plus _upgradeDays is
        /// still ahead of UtcNow, so a demo created 10 days ago with 90 days has 80 days left and
        /// passes. Any other method, trial included, gives false.
        /// </summary>
        public static bool IsLicenseValid()
        {
            bool bRet = false;
            LicenseStruct licStru = get_LicMgrObj().LicenseData;
            if (licStru != null)
            {
                if (licStru._LicMethod == LicensingMethod.eFullLicenseType)
                    bRet = true;
                else if (licStru._LicMethod == LicensingMethod.eDemoType)
                {
                    if (licStru._CreatedTime.AddDays(licStru._upgradeDays).Subtract(DateTime.UtcNow).TotalMinutes > 0)
                        bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Test method to set the trial start time ahead in the memory file.
        /// It will mimic the system clock rollback scenario.
        /// </summary>
        /// <param name="numDays"></param>
        /// <returns></returns>
        public static bool Test_SetTrialStartDate(int numDays)
        {
            bool retVal = false;
            try
            {
                // Returns false when no memory-file path has been set. Exceptions are logged and
                // also reported as false.
                if (string.IsNullOrEmpty(_memsysFullPath)) return false;
                _memsysObj = get_MemsysObj();
                retVal = _memsysObj.MappsLoad();
                _memsysObj.TrialFrom = _memsysObj.TrialFrom.AddDays(numDays);
                _memsysObj.MappsSave();
            }
            catch (Exception e)
            {
                Bugout.WriteException(e);
                retVal = false;
            }
            return retVal;
        }
	}
	

    /// <summary>
    /// The objects that callers read as LicenseModel's properties. They stand in this base class
    /// because a class can't hold a property beside its own get_X() method of the same name.
    /// </summary>
    public class LicenseModelProperties
    {
        /// <summary>
        /// Forwards to get_LicMgrObj, so the property and the method always return the same
        /// singleton.
        /// </summary>
        public static LicenseManager LicMgrObj
        {
            get { return LicenseModel.get_LicMgrObj(); }
        }

        /// <summary>
        /// Forwards to get_MemsysObj and is null until an Init method has built the memory object.
        /// </summary>
        internal static MemSystem MemsysObj
        {
            get { return LicenseModel.get_MemsysObj(); }
        }
    }
}
