// Licensing and activation control for NC Gage Lite.
// Handles license file loading, trial counters, hardware fingerprinting,
// and the local system activation record (ncsys.dll).
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Management;
using System.Globalization;
using System.Threading;
using Utilities;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using LicenseModelLib;

namespace NCLiteUI
{
  #region License Control

  /// <summary>
  /// Controls the license of NC Gage Lite.
  /// It provides the ability load and valadate the license. Also, with the
  /// help of License Generator, this class will generate a request file, which
  /// can be sent to the application's developer to get a feedback license file.
  /// </summary>
  public class LicenseControl
  {
    /************members*******************/
    #region Members

    /// <summary>
    /// The system file
    /// </summary>
    private static string STORAGENAME = "ncsys.dll";
    private static CultureInfo CultureInf = new CultureInfo("en-US");

    private const int m_definedTrialDays = 30;
    // Format version written to the system file.
    private int m_FormatVersion = 5;
    // The system file creation date.
    private DateTime m_sysCreatedDate = DateTime.UtcNow;
    // The last visit date stored in the system file.
    private DateTime m_sysLastVisitDate = DateTime.UtcNow;
    // The license effective date recorded in the system file.
    private DateTime m_sysLicenseEffective = DefaultValues.DateTime_InitValue;

    // the last time license license file is generated.
    private DateTime m_effectiveDate;
    // The expiry date of a limited license.
    private DateTime m_expiredDate;
    // The decrypted license content.
    private string m_licenseInfo;
    // the machine identity in the licence file.
    private string m_pcInfo;
    // The Current version applies to this license.
    private string m_version;
    // The system file creation date recorded in the license file.
    private DateTime m_sysCreatedDateInLic;

    // In full version mode, we allow user upgrade in custom days for free.
    private bool m_isCustomFreeUpgrade;
    // custom days to offer free upgrade.
    private int m_customDays;
    // Whether the license has been activated.
    private bool m_bActivateLicense = false;
    // license type for full license version.
    private LicCtrlType m_eLicType = LicCtrlType.None;
    // Trial counter written to the request file.
    private int m_TimeCounter = 0;
      // given counter.
    private int m_GivenCounter = 5;
    // merged information for license.
    private string m_licenseInformation;
    // license method current license file configured.
    private LicensingMethod m_licMethod = LicensingMethod.None;
    // The date when license is activated.
    private DateTime m_dtActiveFrom;

    // license type archived in system file
    private LicCtrlType m_eLicTypeInsys = LicCtrlType.None;
    #endregion Members

      /// <summary>
      /// Default initializes the license control.
      /// </summary>
      public LicenseControl(string filepath, string publicKey)
      {
          // The key is upper-cased once here, so every Encrypt and Decrypt call in the class uses
          // the upper-case form; calling ToUpper on a null key throws before any field is set.
          this.m_publicKey = publicKey.ToUpper();
          // Only LoadLicense reads this path; an instance built with the one-argument constructor
          // has no path, and LoadLicense on it ends in the catch branch and returns false.
          this.m_licensePath = filepath;
          
      }

    /// <summary>
    /// Initializes a new instance of the <see cref="LicenseControl"/> class.
    /// </summary>
    public LicenseControl(string publicKey)
    {
        // No license path is set, so this form suits callers that only work with the system file,
        // such as request generation, trial-day counting or first-start checks.
        this.m_publicKey = publicKey.ToUpper();
    }

    /******************methods*****************/
    #region Methods

    /// <summary>
    /// Loads the license file.
    /// </summary>
    public bool LoadLicense()
    {
      // Any exception from reading, decrypting, XML parsing or enum conversion inside
      // LoadReqLicenseFile is logged through Bugout and turned into false; fields already assigned
      // before the failure keep their new values.
      try
      {
        LoadReqLicenseFile(m_licensePath);
      }
      catch (Exception ex)
      {
        Bugout.CreateException(ex);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Creates the sys file.
    /// </summary>
    public void CreateSysFile ()
    {
        // Both the creation and last-visit dates get the same UTC time, and SaveSysFile then
        // replaces any existing system file with one built from the current fields.
        InitSysFile(DateTime.UtcNow);
    }
    /// <summary>
    /// Initializes the system file.
    /// </summary>
    private void InitSysFile(DateTime created)
    {
        // The dates must be assigned before SaveSysFile, because that method serializes whatever
        // the fields hold at the moment it runs.
        m_sysCreatedDate = created;
        m_sysLastVisitDate = created;
        this.SaveSysFile();
    }

    /// <summary>
    /// Get the current license information.
    /// </summary>
    /// <returns>current license information</returns>
    public string GetLicenseInformation ()
    {
      // The text is built up by CheckLicenseMode with +=, so it stays null until ValidateLicense
      // reaches that step, and each further validation appends the same lines again.
      return m_licenseInformation;
    }

    /// <summary>
    /// Gets a value indicating whether [is_ first start].
    /// </summary>
    /// <value><c>true</c> if [is_ first start]; otherwise, <c>false</c>.</value>
    public bool Is_FirstStart
    {
        get
        {
            // The getter also calls LoadSysFile, so reading it refreshes the system-file fields
            // and Global.TrialLicenseCounter as a side effect; an existing but unreadable file
            // also counts as a first start.
            bool bResult = false;
            // Check it is run in this machine first time.
            if (!File.Exists(SysFile) || !LoadSysFile())
            {
                bResult = true;
            }
            return bResult;
        }
    }

    /// <summary>
    /// Loads the generated LIC file.
    /// </summary>
    /// <param name="filepath">The path of LIC file.</param>
    /// <returns></returns>
    private void LoadReqLicenseFile(string filepath)
    {
        // The system file is read first so that the installed date used by CheckSystemFile is
        // current; its boolean result is ignored, so a missing file leaves the fields at their
        // defaults.
        LoadSysFile();
        // bFreebsd becomes true when the document is a RegisterRequest rather than a Register, and
        // then only the PC, SystemFile and Version elements are read below.
        bool bFreebsd = false;
        string inputString = string.Empty;
        // The file is read as UTF-16 in a single Read call into a 4096-character buffer, so
        // content beyond 4096 characters is not read.
        StreamReader fs = new StreamReader(filepath, System.Text.Encoding.Unicode);

        char[] szCode = new char[4096];
        fs.Read(szCode, 0, szCode.Length);
        fs.Close();

        inputString = new string(szCode);
        // The buffer starts zero-filled, so when the file is shorter than 4096 characters the
        // unused tail is null characters; removing them leaves only the encrypted text.
        inputString = inputString.Replace("\0", string.Empty);
        // Save it for later use.
        m_encryptedLicense = inputString;
        // Try to decrypt it.
        m_licenseInfo = CryptoHelper.Decrypt(inputString, m_publicKey);
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
        // decrypted text.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(m_licenseInfo);

        // The first Register element found is taken as the root of all later lookups.
        XmlNodeList nodes = xmlDoc.GetElementsByTagName("Register");
        XmlElement elementInfo = null;
        foreach (XmlNode node in nodes)
        {
            XmlElement element = (XmlElement)node;

            if (element.Name == "Register")
            {
                elementInfo = element;
                break;
            }
        }

        if (elementInfo == null)
        {
            // A request file produced by GenerateRequestFile uses RegisterRequest as its root, so
            // such a file can also be loaded here, with the reduced set of fields.
            nodes = xmlDoc.GetElementsByTagName("RegisterRequest");
            foreach (XmlNode node in nodes)
            {
                XmlElement element = (XmlElement)node;

                if (element.Name == "RegisterRequest")
                {
                    bFreebsd = true;
                    elementInfo = element;
                    break;
                }
            }
        }
        // strLocale is reused below as the out target for the LicenseMode method and the trial
        // type strings.
        string strLocale;
        int iFormatVersion = 0;
        // The culture defaults to the current one and is replaced by the Culture attribute of
        // FormatVersion when that attribute is present and not empty.
        CultureInfo culture = CultureInfo.CurrentCulture;
        XmlElement eTmp = XMLUtilities.GetElement(xmlDoc, elementInfo, "FormatVersion");
        if (eTmp != null)
        {
            XMLUtilities.GetAttribute(xmlDoc, eTmp, "Number", ref iFormatVersion);
            XMLUtilities.GetAttribute(xmlDoc, eTmp, "Culture", out strLocale);
            if (!string.IsNullOrEmpty(strLocale))
                culture = new CultureInfo(strLocale);
        }

        CultureInfo CurrentCulture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = culture;
        // Read content
        eTmp = XMLUtilities.GetElement(xmlDoc, elementInfo, "PC");
        // m_pcInfo holds the hardware fingerprint that is_PCIdentity later compares with the one
        // computed on this machine.
        XMLUtilities.GetAttribute(xmlDoc, eTmp, "Information", out m_pcInfo);

        eTmp = XMLUtilities.GetElement(xmlDoc, elementInfo, "SystemFile");
        // This date must equal the Installed date of the local system file, as CheckSystemFile
        // requires, which ties the license to one particular system file.
        XMLUtilities.GetAttribute(xmlDoc, eTmp, "CreatedDate", ref m_sysCreatedDateInLic);

        eTmp = XMLUtilities.GetElement(xmlDoc, elementInfo, "Version");
        XMLUtilities.GetAttribute(xmlDoc, eTmp, "Value", out m_version);
        int iLevel = 0;
        if (!bFreebsd)
        {
            eTmp = XMLUtilities.GetElement(xmlDoc, elementInfo, "GeneratedOn");
            // The GeneratedOn date drives CheckLocal, the new-license detection in
            // ValidateLicense, and the effective date shown in the license information.
            XMLUtilities.GetAttribute(xmlDoc, eTmp, "Date", ref m_effectiveDate);

            eTmp = XMLUtilities.GetElement(xmlDoc, elementInfo, "Function");
            XMLUtilities.GetAttribute(xmlDoc, eTmp, "Level", ref iLevel);
            // Any level above 1 is collapsed to 4, for example 2 or 3 become 4, while 0 and 1 pass
            // through; a number with no LicensePack name makes GetName return null and Parse
            // throw.
            if (iLevel > 1)
                iLevel = 4;
            LicenseCategory.Instance.FunctionLevel = (LicensePack)Enum.Parse(typeof(LicensePack), Enum.GetName(typeof(LicensePack), iLevel));

            eTmp = XMLUtilities.GetElement(xmlDoc, elementInfo, "FunctionCategoryList");
            // The shared category list is cleared before filling, so categories from an earlier
            // load do not carry over; a missing FunctionCategoryList element leaves the list
            // empty.
            LicenseCategory.Instance.ResetCategoryList();
            if (eTmp != null)
            {
                int iCount = 0;
                XMLUtilities.GetAttribute(xmlDoc, eTmp, "Count", ref iCount);
                // Children are looked up by generated names, for example Count 3 reads Category_0,
                // Category_1 and Category_2; a missing index is skipped, and a Type that is not an
                // eFunctionCategory name throws.
                for (int i = 0; i < iCount; i++)
                {
                    string strName = string.Format("Category_{0}", i);
                    XmlElement eItem = XMLUtilities.GetElement(xmlDoc, eTmp, strName);
                    if (eItem != null)
                    {
                        string strCategory;
                        XMLUtilities.GetAttribute(xmlDoc, eItem, "Type", out strCategory);
                        eFunctionCategory eCat = (eFunctionCategory)Enum.Parse(typeof(eFunctionCategory), strCategory);
                        LicenseCategory.Instance.AddLicensedCategory(eCat);
                    }
                }
            }

            eTmp = XMLUtilities.GetElement(xmlDoc, elementInfo, "LicenseMode");
            XMLUtilities.GetAttribute(xmlDoc, eTmp, "Method", out strLocale);
            // Method must name a LicensingMethod member; otherwise Enum.Parse throws and
            // LoadLicense returns false.
            m_licMethod = (LicensingMethod)Enum.Parse(typeof(LicensingMethod), strLocale);

            if (m_licMethod == LicensingMethod.eTrialType)
            {
                // For trials the Trial child of LicenseMode supplies the control type and the
                // allowed count; the count is also published to Global.TrialCountNumber, which
                // CheckLicenseMode compares with Global.TrialLicenseCounter.
                XmlElement eTrial = XMLUtilities.GetElement(xmlDoc, eTmp, "Trial");
                XMLUtilities.GetAttribute(xmlDoc, eTrial, "Type", out strLocale);
                m_eLicType = (LicCtrlType)Enum.Parse(typeof(LicCtrlType), strLocale);
                XMLUtilities.GetAttribute(xmlDoc, eTrial, "AllowedTimes", ref m_GivenCounter);
                Global.TrialCountNumber = m_GivenCounter;
            }
            else if (m_licMethod == LicensingMethod.eFullLicenseType)
            {
                // For full licenses IsCustom selects a custom free-upgrade window of Days days;
                // when it is false, CheckLicenseMode uses a one-year window instead.
                XmlElement eFreeUpgrade = XMLUtilities.GetElement(xmlDoc, eTmp, "UpgradeMode");
                XMLUtilities.GetAttribute(xmlDoc, eFreeUpgrade, "IsCustom", ref m_isCustomFreeUpgrade);
                if (m_isCustomFreeUpgrade)
                {
                    XMLUtilities.GetAttribute(xmlDoc, eFreeUpgrade, "Days", ref m_customDays);
                }
            }
            else if (m_licMethod == LicensingMethod.eExpiredType)
            {
                // For limited licenses only the expiry date is read; CheckLicenseMode also
                // requires the license version to match the running product version.
                XmlElement eExpiredDate = XMLUtilities.GetElement(xmlDoc, eTmp, "Expired");
                XMLUtilities.GetAttribute(xmlDoc, eExpiredDate, "Date", ref m_expiredDate);
            }
        }

        // The thread culture is restored here, so code after this method runs under the caller's
        // culture again.
        Thread.CurrentThread.CurrentCulture = CurrentCulture;
    }

    /// <summary>
    /// Gets the type of the license.
    /// </summary>
    /// <value>The type of the license.</value>
    public LicCtrlType LicenseType
    {
      get
      {
        // The value comes only from the Trial element of a trial license, so it stays None for
        // full and limited licenses.
        return m_eLicType;
      }
    }
    /// <summary>
    /// Gets a value indicating whether this LicenseControl is PCIdentity.
    /// </summary>
    /// <value>
    /// <c>true</c> if PCIdentity; otherwise, <c>false</c>.
    /// </value>
    private bool is_PCIdentity
    {
      get
      {
          bool bResult = false;
          // The fingerprint is recomputed through WMI on every access, and the whole concatenated
          // string must compare equal, so a change in any collected BIOS, processor or motherboard
          // property makes the check fail.
          string hwinfo = GetHardwareInformation();
          if (String.Compare(hwinfo, m_pcInfo) == 0)
              bResult = true;
        return bResult;
      }
    }

    /// <summary>
    /// Gets the license text.
    /// </summary>
    /// <value>The license text.</value>
    public string LicenseText
    {
      get
      {
        // This is the encrypted text exactly as read, with null characters removed; it is null
        // until LoadLicense has read a file.
        return m_encryptedLicense;
      }
    }

    /// <summary>
    /// Gets the version for current license
    /// </summary>
    public string CurrentVersion
    {
      get
      {
        // For limited licenses CheckLicenseMode requires this value to compare equal to
        // Application.ProductVersion.
        return m_version;
      }
    }

    /// <summary>
    /// Gets the system file.
    /// </summary>
    private string SysFile
    {
      get
      {
          // The folder path and file name are joined with no separator in between, so AppDataPath
          // is expected to end with a directory separator.
          string strSysFile = string.Format("{0}{1}", NCGUtility.AppDataPath, STORAGENAME);
          return strSysFile;
      }
    }

    /// <summary>
    /// Determines whether [is NC sys exist].
    /// </summary>
    /// <returns>
    /// 	<c>true</c>
    /// if [is NC sys exist] otherwise, <c>false</c>.
    /// </returns>
    public bool IsNCSysExist()
    {
        // Check the license copy is available.
        if (File.Exists(SysFile))
        {
            // Only the presence of the file is checked here; unlike Is_FirstStart, a file that
            // cannot be decrypted or parsed still counts as existing.
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gets the effective date for full license file.
    /// </summary>
    /// <value>The effective date.</value>
    private DateTime EffectiveDate
    {
      get
      {
        return m_effectiveDate;
      }
    }

    /// <summary>
    /// Updates the license data file for licenser control object in Global.
    /// </summary>
    public void UpdateLicenseCounter()
    {
        // Only the Value of the Counter element is rewritten; every other element of the system
        // file is kept as it was, and nothing happens when the file or the Counter element is
        // absent.
        try
        {
            if ( File.Exists (SysFile))
            {
                StreamReader fs = new StreamReader(SysFile, System.Text.Encoding.Unicode);

                char[] szCode = new char[4096];
                int iLength = fs.Read(szCode, 0, szCode.Length);
                fs.Close();

                string inputString = new string(szCode);
                inputString = inputString.Replace("\0", string.Empty);
                string strSysContent = CryptoHelper.Decrypt(inputString, m_publicKey);

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(strSysContent);

                // The first Counter element is used; SaveSysFile writes one only under Trial when
                // the license type is not None, so a system file saved with type None has nothing
                // to update.
                XmlNodeList nodes = xmlDoc.GetElementsByTagName("Counter");
                XmlElement element = null;
                foreach (XmlNode node in nodes)
                {
                    XmlElement eTmp = (XmlElement)node;

                    if (eTmp.Name == "Counter")
                    {
                        element = eTmp;
                        break;
                    }
                }
                if (element != null)
                {
                    XmlNode attrNode = XMLUtilities.GetAttribute(xmlDoc, element, "Value");
                    // The value written is whatever Global.TrialLicenseCounter holds at call time,
                    // so the caller has to change that global before calling.
                    attrNode.Value = Global.TrialLicenseCounter.ToString();

                    string strContent = CryptoHelper.Encrypt(xmlDoc.InnerXml, m_publicKey);

                    // The Hidden and System attributes are cleared first, because StreamWriter
                    // creates the file with FileMode.Create, and on Windows that fails for a
                    // hidden file; they are set again after writing.
                    SetFileAttr(FileAttributes.Normal);
                    StreamWriter fs1 = new StreamWriter(SysFile, false, System.Text.Encoding.Unicode);
                    fs1.Write(strContent);
                    fs1.Close();
                    SetFileAttr(FileAttributes.Hidden | FileAttributes.System);
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are logged and swallowed, so the caller gets no sign that the counter was not
            // saved.
            Bugout.WriteException(ex);
            Bugout.CreateException(ex);
        }
    }

    /// <summary>
    /// Saves the license data file for licenser control object in Global.
    /// </summary>
    private void SaveSysFile()
    {
        // The whole document is rebuilt from the fields, so the fields must already hold the
        // values to keep; saving before LoadSysFile would overwrite the stored dates and counter
        // with defaults.
        try
        {
            // Save the PC information to the system file.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.PreserveWhitespace = true;
            // Save the xml declear
            XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.Unicode.EncodingName, "yes");
            xmlDoc.AppendChild(xmlDec);
            XmlComment root = xmlDoc.CreateComment("NC Gage Register Data.");
            xmlDoc.AppendChild(root);
            // Create the xml format content.
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "NCGageSystem", "");
            xmlDoc.AppendChild(node);

            XmlElement element = xmlDoc.CreateElement("FormatVersion");
            node.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "Number", m_FormatVersion, true);
            // The current culture is recorded next to the dates that follow it.
            XMLUtilities.AddAttribute(xmlDoc, element, "Culture", CultureInfo.CurrentCulture.ToString(), true);

            element = xmlDoc.CreateElement("Installed");
            node.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "Date", m_sysCreatedDate, true);

            element = xmlDoc.CreateElement("LastVisit");
            node.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "Date", m_sysLastVisitDate, true);

            element = xmlDoc.CreateElement("LicenseEffective");
            node.AppendChild(element);
            // LoadSysFile reads LicenseEffective back only when the stored format number is above
            // 3, which the current value of 5 satisfies.
            XMLUtilities.AddAttribute(xmlDoc, element, "Date", m_sysLicenseEffective, true);

            element = xmlDoc.CreateElement("Activated");
            node.AppendChild(element);
            XMLUtilities.AddAttribute(xmlDoc, element, "Value", m_bActivateLicense, true);
            XMLUtilities.AddAttribute(xmlDoc, element, "Date", m_dtActiveFrom, true);

            // Create element for current license type.
            element = xmlDoc.CreateElement("Trial");
            // The license type is written on Trial, and a Counter child is added only when that
            // type is not None, which matches the condition LoadSysFile uses when reading the
            // counter back.
            XMLUtilities.AddAttribute(xmlDoc, element, "Type", m_eLicType.ToString(), true);
            node.AppendChild(element);

            if (m_eLicType != LicCtrlType.None)
            {
                XmlElement element1 = xmlDoc.CreateElement("Counter");
                XMLUtilities.AddAttribute(xmlDoc, element1, "Value", Global.TrialLicenseCounter, true);
                element.AppendChild(element1);
            }

            // Encryption uses the same key as Decrypt in LoadSysFile and UpdateLicenseCounter, so
            // the file can only be read back with that key.
            string strContent = CryptoHelper.Encrypt (xmlDoc.InnerXml, m_publicKey);

            SetFileAttr (FileAttributes.Normal);
            StreamWriter fs = new StreamWriter (SysFile, false, System.Text.Encoding.Unicode);
            fs.Write (strContent);
            fs.Close ();
            // SetFileAttr also resets the file's creation time to m_sysCreatedDate each time it
            // runs.
            SetFileAttr (FileAttributes.Hidden | FileAttributes.System);
        }
        catch (Exception ex)
        {
            Bugout.WriteException(ex);
            Bugout.CreateException(ex);
        }
    }

    /// <summary>
    /// Loads the license data file for licenser control object in Global.
    /// </summary>
    private bool LoadSysFile()
    {
        // The result is true only when the file exists and the whole decrypt, parse and read
        // succeeds; any exception is logged and gives false, with the fields set before the
        // failure keeping their new values.
        try
        {
            if (File.Exists(SysFile))
            {
                StreamReader fs = new StreamReader(SysFile, System.Text.Encoding.Unicode);

                char[] szCode = new char[4096];
                int iLength = fs.Read(szCode, 0, szCode.Length);
                fs.Close();

                string inputString = new string(szCode);
                inputString = inputString.Replace("\0", string.Empty);
                string strSysContent = CryptoHelper.Decrypt(inputString, m_publicKey);

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(strSysContent);

                // The first NCGageSystem element is the root for all reads below; SaveSysFile
                // writes exactly one.
                XmlNodeList nodes = xmlDoc.GetElementsByTagName("NCGageSystem");
                XmlElement element = null;
                foreach (XmlNode node in nodes)
                {
                    XmlElement eNode = (XmlElement)node;

                    if (eNode.Name == "NCGageSystem")
                    {
                        element = eNode;
                        break;
                    }
                }
                string strLocale;
                int iFormatVersion = 0;
                CultureInfo culture = CultureInfo.CurrentCulture;
                XmlElement eTmp = XMLUtilities.GetElement(xmlDoc, element, "FormatVersion");
                if (eTmp != null)
                {
                    XMLUtilities.GetAttribute(xmlDoc, eTmp, "Number", ref iFormatVersion);
                    XMLUtilities.GetAttribute(xmlDoc, eTmp, "Culture", out strLocale);
                    if (!string.IsNullOrEmpty(strLocale))
                        culture = new CultureInfo(strLocale);
                }

                // Read content
                eTmp = XMLUtilities.GetElement(xmlDoc, element, "Installed");
                // The Installed date is compared by CheckSystemFile with the date echoed in the
                // license, and GetTrialDays counts trial days from it.
                XMLUtilities.GetAttribute(xmlDoc, eTmp, "Date", ref m_sysCreatedDate);

                eTmp = XMLUtilities.GetElement(xmlDoc, element, "LastVisit");
                XMLUtilities.GetAttribute(xmlDoc, eTmp, "Date", ref m_sysLastVisitDate);

                // Files written with format 3 or lower have no LicenseEffective element, and for
                // them m_sysLicenseEffective keeps its current value.
                if (iFormatVersion>3)
                {
                    eTmp = XMLUtilities.GetElement(xmlDoc, element, "LicenseEffective");
                    XMLUtilities.GetAttribute(xmlDoc, eTmp, "Date", ref m_sysLicenseEffective);
                }

                eTmp = XMLUtilities.GetElement(xmlDoc, element, "Activated");
                XMLUtilities.GetAttribute(xmlDoc, eTmp, "Value", ref m_bActivateLicense);
                XMLUtilities.GetAttribute(xmlDoc, eTmp, "Date", ref m_dtActiveFrom);

                // Get current license type.
                eTmp = XMLUtilities.GetElement(xmlDoc, element, "Trial");
                XMLUtilities.GetAttribute(xmlDoc, eTmp, "Type", out strLocale);
                // A Type value that is not a LicCtrlType name throws, and the load is then
                // reported as failed.
                m_eLicTypeInsys = (LicCtrlType)Enum.Parse(typeof(LicCtrlType), strLocale);
                if (m_eLicTypeInsys != LicCtrlType.None)
                {
                    XmlElement eTmp1 = XMLUtilities.GetElement(xmlDoc, eTmp, "Counter");
                    int nVal = 0;
                    XMLUtilities.GetAttribute(xmlDoc, eTmp1, "Value", ref nVal);
                    // The stored counter is copied into the global Global.TrialLicenseCounter,
                    // which CheckValidationInTrial and CheckLicenseMode read later.
                    Global.TrialLicenseCounter = nVal;
                }

                return true;
            }
            return false;
        }
        catch (Exception ex)
        {
            Bugout.WriteException(ex);
            Bugout.CreateException(ex);
            return false;
        }
    }

    /// <summary>
    /// Only the first call has any effect: it marks the license activated, stamps the current UTC
    /// time and writes the system file, while later calls keep the original activation date.
    /// </summary>
    public void ActivateLicense()
    {
        if(!this.m_bActivateLicense)
        {
            m_bActivateLicense = true;
            // Set the active date.
            m_dtActiveFrom = DefaultValues.DateTime_InitValue;
            m_dtActiveFrom = DateTime.UtcNow;
            this.SaveSysFile();
        }
    }
    /// <summary>
    /// Checks if the system file has been changed, or does not exist.
    /// </summary>
    /// <param name="errMsg">The error MSG.</param>
    /// <returns></returns>
    private bool CheckSystemFile(out string errMsg)
    {
        // A missing file returns at once with a message naming the product; otherwise the creation
        // date recorded in the license must equal the loaded Installed date.
        bool bResult = true;
        errMsg = string.Empty;
        if ( bResult && !File.Exists (SysFile)) {
            bResult = false;
            errMsg = string.Format (GlobalResource.StringRes.MSG_SYS_FILE_MISSING, NCGUtility.OEMBehavior.ProductName ());
            return bResult;
        }

        // DateTime.CompareTo compares ticks, so even a sub-second difference fails; for example,
        // recreating the system file with CreateSysFile gives it a new date that no longer matches
        // an existing license.
        if (bResult && m_sysCreatedDateInLic.CompareTo ( m_sysCreatedDate) != 0) {
            bResult = false;
            errMsg = string.Format (GlobalResource.StringRes.MSG_SYS_FILE_CHANGED, NCGUtility.OEMBehavior.ProductName ());
        }

        return bResult;
    }

    /// <summary>
    /// Checks the effective date of the current local PC with the effective date with user's license.
    /// </summary>
    /// <param name="errMsg">The error MSG.</param>
    /// <returns></returns>
    private bool CheckLocal(out string errMsg)
    {
        bool bResult = true;
        errMsg = string.Empty;
        // The check fails only when the effective date is a full day or more ahead of the UTC
        // clock: 36 hours ahead gives -1.5 days and fails, while 12 hours ahead gives -0.5 days
        // and passes.
        TimeSpan tsEff = DateTime.UtcNow.Subtract(m_effectiveDate);
        if (bResult && tsEff.TotalDays <= -1.0)
        {
            bResult = false;
            errMsg = GlobalResource.StringRes.MSG_EFFECTIVE_TIME_GREATER_THAN_LOCAL;
        }

        return bResult;
    }

    /// <summary>
    /// Checks the license method for all kinds of LIC files.
    /// Regular full, specified version limited using time, limittedtimes of trial using.
    /// </summary>
    /// <param name="bLicUpdated">if set to <c>true</c> [b lic updated].</param>
    /// <param name="errMsg">The error MSG.</param>
    /// <returns></returns>
    private bool CheckLicenseMode(bool bLicUpdated, out string errMsg)
    {
        bool bResult = true;
        errMsg = string.Empty;
        // Each branch appends human-readable lines both to m_licenseInformation and to
        // InfoManager, and sets the pass or fail result for its license kind.
        if (m_licMethod == LicensingMethod.eFullLicenseType)
        {
            // Append license related information.
            m_licenseInformation += GlobalResource.StringRes.LIC_TYPE_FULL + "\n";
            NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_TYPE_FULL);
            if (m_isCustomFreeUpgrade)
            {
                m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_FREE_UPGRADE, m_customDays) + "\n";
                NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_FREE_UPGRADE, m_customDays);
                m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_EFFECTIVE_DATE, m_effectiveDate.ToShortDateString()) + "\n";
                NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_EFFECTIVE_DATE, m_effectiveDate.ToShortDateString());
                // The end date is the activation date plus the custom days, and the days left are
                // rounded up: activated 10.2 days ago with 30 days gives 19.8, shown as 20.
                DateTime endDate = m_dtActiveFrom.AddDays(m_customDays);
                TimeSpan tsPeroid = endDate.Subtract(DateTime.UtcNow);
                m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(tsPeroid.TotalDays))) + "\n";
                NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(tsPeroid.TotalDays)));
                // Failure needs both the clock and the build date to be at least a day past the
                // end date, so a build dated inside the window keeps working after the window has
                // passed.
                if (tsPeroid.TotalDays <= -1.0)
                {
                    tsPeroid = endDate.Subtract(Global.BuildDate);
                    if (tsPeroid.TotalDays <= -1.0)
                    {
                        bResult = false;
                        errMsg = GlobalResource.StringRes.LIC_MSG_FREE_UPGRADE_EXPIRED;
                    }
                }
            }
            else
            {
                m_licenseInformation += GlobalResource.StringRes.LIC_MSG_FREE_YEAR + "\n";
                NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_MSG_FREE_YEAR);
                m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_EFFECTIVE_DATE, m_effectiveDate.ToShortDateString()) + "\n";
                NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_EFFECTIVE_DATE, m_effectiveDate.ToShortDateString());
                // Without a custom window, the upgrade period is one calendar year from the
                // activation date, judged with the same two-step rule as the custom case.
                DateTime endDate = m_dtActiveFrom.AddYears(1);
                TimeSpan tsPeroid = endDate.Subtract(DateTime.UtcNow);
                m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(tsPeroid.TotalDays))) + "\n";
                NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_FREE_UPGRADE_LEFT, Convert.ToInt32(Math.Ceiling(tsPeroid.TotalDays)));
                if (tsPeroid.TotalDays <= -1.0)
                {
                    tsPeroid = endDate.Subtract(Global.BuildDate);
                    if (tsPeroid.TotalDays <= -1.0)
                    {
                        bResult = false;
                        errMsg = GlobalResource.StringRes.LIC_MSG_FREE_YEAR_EXPIRED;
                    }
                }
            }
            // The licensed version is listed for full licenses but is not compared with the
            // running version here.
            m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_CURRENT_VERSION, m_version) + "\n";
            NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_CURRENT_VERSION, m_version);
            // Append end
        }
        else if (m_licMethod == LicensingMethod.eExpiredType)
        {
            m_licenseInformation += GlobalResource.StringRes.LIC_TYPE_LIMITED + "\n";
            NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_TYPE_LIMITED);
            m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_EFFECTIVE_DATE, m_effectiveDate.ToShortDateString()) + "\n";
            NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_EFFECTIVE_DATE, m_effectiveDate.ToShortDateString());
            m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_EXPIRED_DATE, m_expiredDate.ToShortDateString()) + "\n";
            NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_EXPIRED_DATE, m_expiredDate.ToShortDateString());
            m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_LIMITED_VERSION, m_version) + "\n";
            NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_LIMITED_VERSION, m_version);
            // The license fails once the clock is at least a day past the expiry date; the version
            // test below runs only when the license has not expired, so the expiry message takes
            // precedence.
            if (m_expiredDate.Subtract(DateTime.UtcNow).TotalDays <= -1.0)
            {
                bResult = false;
                errMsg = string.Format(GlobalResource.StringRes.LIC_FMT_EXPIRED_FOR_VERSION, m_version);
            }
            // The license version string must compare equal to Application.ProductVersion, so a
            // limited license works for exactly one product version.
            if (bResult && m_version.CompareTo (Application.ProductVersion) != 0)
            {
                bResult = false;
                errMsg = string.Format(GlobalResource.StringRes.LIC_FMT_ONLY_WORK_FOR_VERSION, m_version, Application.ProductVersion);
            }
        }
        else if (m_licMethod == LicensingMethod.eTrialType)
        {
            // Append license related information.
            m_licenseInformation += GlobalResource.StringRes.LIC_TYPE_TRIAL + "\n";
            NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_TYPE_TRIAL);
            // Only the CountFeature trial type shows counts and can fail here; other trial types
            // pass this step.
            if (m_eLicType == LicCtrlType.CountFeature)
            {
                m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_ALLOWED_TIMES, Global.TrialCountNumber) + "\n";
                NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_ALLOWED_TIMES, Global.TrialCountNumber);
                // The uses left are clamped at zero: with 5 allowed and 7 used, 0 is shown, and
                // any count at or above the allowed number fails the check.
                int nLeftCounter = ((Global.TrialCountNumber - Global.TrialLicenseCounter) > 0) ? (Global.TrialCountNumber - Global.TrialLicenseCounter) : 0;
                m_licenseInformation += string.Format(GlobalResource.StringRes.LIC_FMT_LEFT_TIMES, Global.TrialCountNumber, nLeftCounter) + "\n";
                NCGUtility.InfoManager.AddInformation(GlobalResource.StringRes.LIC_FMT_LEFT_TIMES, Global.TrialCountNumber, nLeftCounter);

                if (Global.TrialLicenseCounter >= Global.TrialCountNumber)
                {
                    bResult = false;
                    errMsg = GlobalResource.StringRes.LIC_MSG_TRIAL_EXPIRED;
                }
            }
        }

        return bResult;
    }
    /// <summary>
    /// A None type passes with bWorked false; for Calibration, Execution and CountFeature a newly
    /// issued license adopts its type and restarts the counter, while an unchanged license must
    /// match the stored type.
    /// </summary>
    private bool CheckValidationInTrial(bool bLicUpdated, out string errMsg, out bool bWorked)
    {
        bool bResult = true;
        bWorked = true;
        errMsg = string.Empty;

        if (bResult && m_eLicType == LicCtrlType.None)
        {
            bWorked = false;
        }
        else if (m_eLicType == LicCtrlType.Calibration || m_eLicType == LicCtrlType.Execution || m_eLicType == LicCtrlType.CountFeature)
        {
            if (bLicUpdated)
            {
                if(m_eLicType != m_eLicTypeInsys)
                {
                    m_eLicTypeInsys = m_eLicType;
                }
                // Restarting at zero gives a fresh trial for the new license; ValidateLicense
                // writes this to the system file only if the later checks also pass.
                Global.TrialLicenseCounter = 0;
            }
            else 
            {
                if (bResult && m_eLicType != m_eLicTypeInsys)
                {
                    bResult = false;
                    errMsg = GlobalResource.StringRes.MSG_LIC_NOT_MATCH_SYS;
                }
                // Reaching the allowed count does not fail validation here; it only drops the
                // global function level to Basic.
                if ( bResult && Global.TrialLicenseCounter >= m_GivenCounter)
                {
                    // Forbidden all functions.
                    LicenseCategory.Instance.FunctionLevel = LicensePack.Basic;
                }
            }
        }
        return bResult;
    }

    /// <summary>
    /// Validates the license.
    /// </summary>
    public bool ValidateLicense(out string errMsg)
    {
        // The steps run in a fixed order and stop at the first failure: fingerprint, system file
        // identity, reload, clock check, new-license detection, trial check, then mode check;
        // LoadLicense must have succeeded first.
        bool bResult = true;
        errMsg = string.Empty;

        // Check PC
        if (bResult && !is_PCIdentity)
        {
            bResult = false;
            errMsg = GlobalResource.StringRes.LIC_MSG_PC_NOT_MATCH;
            return bResult;
        }

        // Check sys file
        bResult = CheckSystemFile(out errMsg);
        if (bResult == false)
            return bResult;

        // The system file is reloaded so that the checks below see what is on disk; an unreadable
        // file is reported as needing an update.
        if (bResult && !LoadSysFile())
        {
            bResult = false;
            errMsg = GlobalResource.StringRes.LIC_MSG_NEED_UPDATE;
            return bResult;
        }

        // Check Effective Date with local PC.
        bResult = CheckLocal(out errMsg);
        if (bResult == false)
            return bResult;

        // Update the trial seriously.
        bool bLicUpdated = false;
        // A year before 2000 is taken to mean that no effective date has been recorded yet, so the
        // first validation with any license stores it and saves right away.
        if (m_sysLicenseEffective.Year < 2000)
        {
            m_sysLicenseEffective = m_effectiveDate;
            // Non-trial licenses are activated from now, which starts the free-upgrade window;
            // trial licenses are instead flagged as updated so their counter restarts.
            if (m_licMethod != LicensingMethod.eTrialType)
            {
                m_bActivateLicense = true;
                m_dtActiveFrom = DateTime.UtcNow;
            }
            else
            {
                bLicUpdated = true;
                m_eLicTypeInsys = m_eLicType;
            }
            this.SaveSysFile();
        }
        else if (m_sysLicenseEffective.CompareTo(m_effectiveDate) != 0)
        {
            // A new license needs to reset trial.
            m_sysLicenseEffective = m_effectiveDate;
            // An effective date that differs from the stored one means a newly issued license: the
            // trial counter restarts, and non-trial licenses get a new activation date that
            // restarts the upgrade window.
            bLicUpdated = true; 
            if(m_licMethod != LicensingMethod.eTrialType)
            {
                m_bActivateLicense = true;
                m_dtActiveFrom = DateTime.UtcNow;
            }
        }
        bool bWorked = false;
        bResult = CheckValidationInTrial (bLicUpdated, out errMsg, out bWorked);
        if (bResult == false)
            return bResult;

        // Check method information in license file.
        bResult = CheckLicenseMode(bLicUpdated, out errMsg);
        if (bResult == false)
            return bResult;
        // Saved to sys file.
        this.SaveSysFile();
        // The final save happens only after every check has passed, so a failed validation leaves
        // the reset counter or new activation date unsaved, except for the first-time save above.
        return bResult;
    }
    #endregion Methods

    /// <summary>
    /// Sets the file attr.
    /// </summary>
    /// <param name="fattr">The fattr.</param>
    private void SetFileAttr(FileAttributes fattr)
    {
        // Both the attributes and the creation time are set, keeping the file's creation time
        // equal to m_sysCreatedDate across rewrites; errors are only logged, so a later write may
        // then fail.
        try
        {
            if (File.Exists(SysFile))
            {
                File.SetAttributes(SysFile, fattr);
                File.SetCreationTime(SysFile, m_sysCreatedDate);
            }
        }
        catch (Exception ex)
        {
            Bugout.WriteException (ex);
            Bugout.CreateException(ex);
        }
    }

    /// <summary>
    /// Gets the trial days.
    /// </summary>
    /// <returns></returns>
    public int GetTrialDays()
    {
        // The result is 0 when the system file cannot be loaded.
        if (!LoadSysFile())
            return 0;
        int iLeftDays = 0;
        DateTime startDate = m_sysCreatedDate;
        DateTime endDate = DateTime.UtcNow;
        // Whole days elapsed are counted from the Installed date: 12.7 days gives 12 and leaves
        // 18, 30 days leaves 0, and later dates stay 0; a clock at least a day behind the date
        // returns 0.
        TimeSpan tsPeroid = endDate.Subtract(startDate);
        if (tsPeroid.TotalDays <= -1.0)
        {
            iLeftDays = 0;
            return 0;
        }
        if (tsPeroid.Days <= m_definedTrialDays)
            iLeftDays = m_definedTrialDays - tsPeroid.Days;

        return iLeftDays;
    }

    /// <summary>
    /// Generates the request file.
    /// </summary>
    /// <param name="filepath">The file path.</param>
    /// <returns>Request license string.</returns>
    public string GenerateRequestFile(string filepath)
    {
        // An unreadable system file is deleted and rewritten from the current fields, so the
        // request carries the creation date that a license issued for it will be checked against.
        if (!LoadSysFile())
        {
            if (File.Exists(SysFile))
                File.Delete(SysFile);
            this.SaveSysFile();
        }

        // An existing file at the output path is removed before the new request is written.
        if (!string.IsNullOrEmpty(filepath) && File.Exists(filepath))
        {
            File.Delete(filepath);
        }
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.PreserveWhitespace = true;
        // Save the xml declear
        XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.Unicode.EncodingName, "yes");
        xmlDoc.AppendChild(xmlDec);
        XmlComment root = xmlDoc.CreateComment("NC Gage Register Request Data.");
        xmlDoc.AppendChild(root);
        // Create the xml format content.
        XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "RegisterRequest", string.Empty);
        xmlDoc.AppendChild(node);

        XmlElement element = xmlDoc.CreateElement("FormatVersion");
        node.AppendChild(element);
        XMLUtilities.AddAttribute(xmlDoc, element, "Number", m_FormatVersion, true);
        XMLUtilities.AddAttribute(xmlDoc, element, "Culture", CultureInfo.CurrentCulture.ToString(), true);

        // This is the same fingerprint that is_PCIdentity later compares with the PC Information
        // in a license issued for this request.
        string hwInformation = GetHardwareInformation();
        element = xmlDoc.CreateElement("PC");
        node.AppendChild(element);
        XMLUtilities.AddAttribute(xmlDoc, element, "Information", hwInformation, true);

        element = xmlDoc.CreateElement("SystemFile");
        // LoadReqLicenseFile reads this CreatedDate back from a license, and CheckSystemFile
        // requires it to equal the local Installed date.
        XMLUtilities.AddAttribute(xmlDoc, element, "CreatedDate", m_sysCreatedDate, true);
        node.AppendChild(element);

        XmlElement element1 = xmlDoc.CreateElement("LastVisit");
        XMLUtilities.AddAttribute(xmlDoc, element1, "Date", m_sysLastVisitDate, true);
        element.AppendChild(element1);

        element1 = xmlDoc.CreateElement("Activated");
        XMLUtilities.AddAttribute(xmlDoc, element1, "Value", m_bActivateLicense, true);
        XMLUtilities.AddAttribute(xmlDoc, element1, "Date", m_dtActiveFrom, true);
        element.AppendChild(element1);

        // The request records the license type and a counter value under Licensed, along with the
        // last-visit and activation state of the system file.
        element1 = xmlDoc.CreateElement("Licensed");
        XMLUtilities.AddAttribute(xmlDoc, element1, "Type", m_eLicType.ToString(), true);
        XmlElement eTmp = xmlDoc.CreateElement("Counter");
        XMLUtilities.AddAttribute(xmlDoc, eTmp, "Value", m_TimeCounter, true);
        element1.AppendChild(eTmp);
        element.AppendChild(element1);

        element = xmlDoc.CreateElement("Version");
        node.AppendChild(element);
        XMLUtilities.AddAttribute(xmlDoc, element, "Value", Application.ProductVersion, true);

        element = xmlDoc.CreateElement("Installation");
        node.AppendChild(element);
        XMLUtilities.AddAttribute(xmlDoc, element, "BuildNumber", Global.BuildNumber, true);
        XMLUtilities.AddAttribute(xmlDoc, element, "BuildDate", Global.BuildDate, true);
        // The request is encrypted with the same key, which lets LoadReqLicenseFile read a
        // RegisterRequest file through its fallback path.
        string strContent = CryptoHelper.Encrypt (xmlDoc.InnerXml, m_publicKey);

        if (!string.IsNullOrEmpty(filepath))
        {
            StreamWriter fs = new StreamWriter(filepath, false, System.Text.Encoding.Unicode);
            fs.Write(strContent);
            fs.Close();
        }
        // The encrypted text is returned even when no path was given, so the caller can pass it on
        // without writing a file.
        return strContent;
    }

    /// <summary>
    /// Gets the hardware information.
    /// </summary>
    /// <returns></returns>
    private string GetHardwareInformation()
    {
        // The three WMI classes are joined in a fixed order with no separators, and the order
        // matters because is_PCIdentity compares the whole string.
        string hwInfo = "";
        hwInfo = SearchHardwareInfoOf("Win32_BIOS");
        hwInfo += SearchHardwareInfoOf("Win32_Processor");
        hwInfo += SearchHardwareInfoOf("Win32_MotherboardDevice");
        return hwInfo;
    }

    /// <summary>
    /// Searches the hardware info of.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <returns></returns>
    private string SearchHardwareInfoOf(string key)
    {
        string hwInfo = "";
        // The class name is put straight into a WQL SELECT, and every instance the query returns
        // adds its chosen properties, so a machine with more than one processor adds a block per
        // instance.
        ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM " + key);
        foreach (ManagementObject o in query.Get())
        {
            // An instance with no properties stops the search and returns only what was gathered
            // so far.
            if (o.Properties.Count <= 0)
            {
                return hwInfo;
            }
            foreach (PropertyData p in o.Properties)
            {
                // Each class has its own list of properties; null values are skipped, and the
                // chosen ones are appended as Name:value in the order WMI lists them.
                if (key == "Win32_Processor")
                {
                    if (p.Value != null)
                    {
                        switch (p.Name)
                        {
                            case "Role":
                            case "ProcessorId":
                            case "Name":
                            case "Version":
                            case "Manufacturer":
                            case "Revision":
                            case "UniqueId":
                                hwInfo += p.Name + ":" + GetPropertyText(p.Value);
                                break;
                        }
                    }
                }
                else if (key == "Win32_MotherboardDevice")
                {
                    if (p.Value != null)
                    {
                        switch (p.Name)
                        {
                            case "Caption":
                            case "Description":
                            case "DeviceID":
                            case "InstallDate":
                            case "Name":
                            case "PNPDeviceID":
                            case "RevisionNumber":
                                hwInfo += p.Name + ":" + GetPropertyText(p.Value);
                                break;
                        }
                    }
                }
                else if (key == "Win32_BIOS")
                {
                    if (p.Value != null)
                    {
                        switch (p.Name)
                        {
                            case "BiosCharacteristics":
                            case "Manufacturer":
                            case "Name":
                            case "SerialNumber":
                                hwInfo += p.Name + ":" + GetPropertyText(p.Value);
                                break;
                        }
                    }
                }
            }
        }
        return hwInfo;
    }

    /// <summary>
    /// Gets the property text.
    /// </summary>
    /// <param name="prop">The prop.</param>
    /// <returns></returns>
    private string GetPropertyText(object prop)
    {
        // An empty or null value gives an empty string; string and ushort arrays are joined with a
        // trailing space, for example ushort[] {4, 7} becomes "4 7 ", and other values use
        // ToString.
        string text = "";
        if (prop != null && prop.ToString () != "")
        {
            // The case is chosen by the runtime type name, so only exact string[] and ushort[]
            // arrays are expanded; any other array falls to ToString.
            switch (prop.GetType().ToString())
            {
                case "System.String[]":
                    string[] propArray = (string[])prop;
                    string propArrayString = "";
                    foreach (string pString in propArray)
                    {
                        propArrayString = propArrayString + pString + " ";
                    }
                    text += propArrayString;
                    break;
                case "System.UInt16[]":
                    ushort[] shortArray = (ushort[])prop;
                    string shortString = "";
                    foreach (ushort s in shortArray)
                    {
                        shortString = shortString + s.ToString() + " ";
                    }
                    text += shortString;
                    break;
                default:
                    text += prop.ToString();
                    break;
            }
        }
        return text;
    }

    /// <summary>
    /// It is set only by the two-argument constructor and read by LoadLicense.
    /// </summary>
    private string m_licensePath;
    /// <summary>
    /// It is filled by LoadReqLicenseFile before decryption and exposed unchanged through
    /// LicenseText.
    /// </summary>
    private string m_encryptedLicense;
    /// <summary>
    /// This is the upper-cased key used for every encryption and decryption of license, system and
    /// request content.
    /// </summary>
    private string m_publicKey;
  }
  #endregion License Control
}
