/*
 * Holds one application's licensing state and converts it between two stored forms. An XML license
 * is built from the instance's properties and from static values on LicenseModel. It is encrypted
 * with _publicKey and cached in _EncryptLicText, and SaveXmlFile writes that cached text.
 * LoadXmlFile decrypts a file, chooses one of two element layouts by its FormatVersion number, and
 * fills the same properties back. Separately, CreateKeyCode encodes _licenseStruct into a short
 * key code, SaveToFile and ReadCodeFromFile store and read it at LicenseModel._licenseFullPath,
 * and LoadKeyCode decodes a code string back into _licenseStruct.
 */
#region USING
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
#endregion

namespace LicenseModelLib
{
    /// <summary>
    /// This class allows you to manage all information within the licensing system.
    /// </summary>
    public class LicenseManager
    {
        /// <summary>
        /// Copied into CryptoHelper._useStrongCode every time CreateKeyCode reaches the encryption
        /// step, so a change here takes effect on the next key code created; because the field is
        /// static, the setting is shared by all instances.
        /// </summary>
        public static bool _useStrongCode = true;

        #region Internal variable
        /// <summary>
        /// The only key given to CipherCryptHelper, both for encrypting in CreateLicenseXmlText and
        /// for decrypting in LoadXmlFile, so the instance that reads a license file must be built
        /// with the same uid as the one that wrote it.
        /// </summary>
        string _publicKey = string.Empty;
        string _LicFullPath = string.Empty;
        /// <summary>
        /// Filled on the first read of Instance and returned unchanged afterwards.
        /// </summary>
        private static LicenseManager _instance = null;
        /// <summary>
        /// Written as the FormatVersion number; LoadXmlFile treats any number above 5 as the
        /// child-element layout, so files written with this value 6 are read by that branch.
        /// </summary>
        int _VerionNumber = 6;
        #endregion

        /// <summary>
        /// Class constructor allows you to create and specify different public key from a specific application.
        /// </summary>

        #region Constructor
        internal LicenseManager(string uid)
        {
            _publicKey = uid;
        }
        #endregion

        /// <summary>
        /// LicenseManager property is used to retrieve the global information necessary for the integration of the licensing system in an application.
        /// Use this property to access your license.
        /// </summary>
        #region LicenseManager Object Property
        public static LicenseManager Instance
        {
            get
            {
                // The shared instance uses the upper-case GUID of the LicenseModel type as its
                // key, so its key comes from that type and not from any input.
                if (_instance == null)
                {
                    _instance = new LicenseManager(typeof(LicenseModel).GUID.ToString().ToUpper());
                }
                return _instance;
            }
        }
        #endregion

        #region Properties

        #region _pcInfo
        /// <summary>
        /// Written as the PC Information attribute and read back into this field by both layouts of
        /// LoadXmlFile.
        /// </summary>
        string _pcInfo = string.Empty;
        /// <summary>
        /// Set and return the current pc information like the Operating System or the Computer Manufacturer.
        /// </summary>
        public string ComputerInformation
        {
            get { return _pcInfo; }
            set { _pcInfo = value; }
        }
        #endregion

        #region _sysCreated
        /// <summary>
        /// Starts at DefaultValues.DateTime_InitValue and changes only through the setter or
        /// through LoadXmlFile, which passes it by reference for the SystemFile CreatedDate;
        /// CreateLicenseXmlText writes that date from the LicenseRequest instead of from this
        /// field.
        /// </summary>
        DateTime _sysCreated = DefaultValues.DateTime_InitValue;
        /// <summary>
        /// Set and return a string to put or get the updated localwave.exe created time
        /// </summary>
        public DateTime SystemFileCreatedTime
        {
            get { return _sysCreated; }
            set { _sysCreated = value; }
        }
        #endregion

        #region _licGenTime
        /// <summary>
        /// Stamped with the UTC time at construction unless the setter or the GeneratedOn date read
        /// by LoadXmlFile replaces it; CreateLicenseXmlText writes it as GeneratedOn.
        /// </summary>
        private DateTime _licGenTime = DateTime.UtcNow;
        /// <summary>
        /// Gets or sets the license is generated time
        /// </summary>
        /// <value>The license created time.</value>
        public DateTime LicenseCreatedTime
        {
            get { return _licGenTime; }
            set { _licGenTime = value; }
        }
        #endregion

        #region _licenseStruct
        /// <summary>
        /// Several methods pass this field by reference or as out arguments (LoadXmlFile,
        /// CreateKeyCode, LoadKeyCode), so they write into whatever object it holds at that moment.
        /// </summary>
        LicenseStruct _licenseStruct = new LicenseStruct();
        /// <summary>
        /// Gets and sets the LicenseStruct that has global information on all the licensing system of application.
        /// @See LicenseModelLib.LicenseStruct
        /// </summary>
        public LicenseStruct LicenseData
        {
            get { return _licenseStruct; }
            set
            {
                // A non-null value is handed to Clone on the object already held, so the field
                // keeps pointing to the same object; only null replaces the field, after which
                // LicensingWay reports None.
                if (value != null)
                    _licenseStruct.Clone(value);
                else
                    _licenseStruct = value;
            }
        }
        #endregion

        #region _customerStruct
        /// <summary>
        /// The info objects below are filled only by the newer layout of LoadXmlFile, through their
        /// fields as out arguments; assigning a new object through a setter changes which object
        /// the next load fills.
        /// </summary>
        public CustomerStruct CustomerInformation { get; set; } = new CustomerStruct();
        #endregion

        #region _machineStruct
        public MachineStruct MachineInformation { get; set; } = new MachineStruct();
        #endregion

        #region _productStruct
        public ControllerStruct ControllerInformation { get; set; } = new ControllerStruct();
        #endregion

        #region _productStruct
        public ProbeStruct ProbeInformation { get; set; } = new ProbeStruct();
        #endregion

        #region _orderNumberStruct
        public OrderStruct OrderInformation { get; set; } = new OrderStruct();
        #endregion

        #region _company
        public AuthorizedStruct DistributorInformation { get; set; } = new AuthorizedStruct();
        #endregion

        /// <summary>
        /// Set by a successful CreateLicenseXmlText. SaveXmlFile writes this text whenever it is
        /// not empty and builds a new one only when it is empty, so property changes made after a
        /// build are saved only if CreateLicenseXmlText runs again.
        /// </summary>
        internal string _EncryptLicText = string.Empty;

        #region _serialNumber
        /// <summary>
        /// LoadLicenseCode passes this backing field as an out argument to
        /// CryptoHelper.DecryptKeyCode, which is how BindingSerialNumber gets its value from a key
        /// code file.
        /// </summary>
        string _serialNumber = string.Empty;
        /// <summary>
        /// Gets and sets the current Binding SerialNumber.
        /// </summary>
        public string BindingSerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        #endregion

        #region _randomVal
        /// <summary>
        /// Stays -1 until LoadLicenseCode passes it as an out argument to
        /// CryptoHelper.DecryptKeyCode.
        /// </summary>
        int _randomVal = -1;
        /// <summary>
        /// Get and set randome used for encoding
        /// </summary>
        public int LicensingRandomValue
        {
            get { return _randomVal; }
            set { _randomVal = value; }
        }
        #endregion

        #region PlainLicenseCode
        public string PlainLicenseCode { get; set; }
        #endregion

        #region EncryptedLicenseCode
        public string EncryptedLicenseCode { get; set; }
        #endregion

        #region LicensingWay
        /// <summary>
        /// Get and set the current licensing way read from file.
        /// </summary>
        public LicensingMethod LicensingWay
        {
            get
            {
                // LicenseData can be null only after null was given to its setter; in that case
                // None is returned instead of reading a member.
                if (LicenseData != null)
                {
                    return LicenseData._LicMethod;
                }

                return LicensingMethod.None;
            }
        }
        #endregion

        #endregion
        #region File XML actions

        #region CreateLicenseXmlText
        /// <summary>
        /// Writes a complete license info into a string.
        /// </summary>
        /// <param name="lictxt">[OUT] the license text</param>
        /// <returns>true if success</returns>
        public bool CreateLicenseXmlText(out string lictxt)
        {
            bool bSuccess = false;
            try
            {
                // The request object supplies the system file date, the bOldVersionV20 layout
                // switch and the customer section written near the end.
                LicenseRequest licReq = LicenseModel.get_LicReqObj();

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.PreserveWhitespace = true;

                xmlDocument.CreateXmlDeclaration("1.0", System.Text.Encoding.Unicode.EncodingName, "yes");
                // Root element; LoadXmlFile searches for an element with this name first and falls
                // back to RegisterRequest.
                XmlNode xmlElement2 = xmlDocument.CreateNode(XmlNodeType.Element, "Register", string.Empty);
                xmlDocument.AppendChild(xmlElement2);

                XMLUtilities.CreateElement(xmlDocument, xmlElement2, "FormatVersion", "Number", _VerionNumber);
                XMLUtilities.CreateElement(xmlDocument, xmlElement2, "PC", "Information", ComputerInformation);
                XmlElement node = XMLUtilities.AddElement(xmlDocument, xmlElement2, "SystemFile");
                XMLUtilities.AddAttribute(xmlDocument, node, "CreatedDate", licReq.get_CreatedSysTime(), true);

                node = XMLUtilities.AddElement(xmlDocument, xmlElement2, "Installation");
                // With bOldVersionV20 the Version element goes directly under Register instead of
                // under Installation, and CreateCustomerLog below is skipped.
                XMLUtilities.CreateElement(xmlDocument, licReq.bOldVersionV20 ? xmlElement2 : node, "Version", "Value", LicenseModel._AppVersion);
                XMLUtilities.CreateElement(xmlDocument, node, "BuildNumber", "Value", LicenseModel._BuildNumber);
                XMLUtilities.CreateElement(xmlDocument, node, "BuildDate", "Value", LicenseModel._BuildDate);

                node = XMLUtilities.AddElement(xmlDocument, xmlElement2, "AuthorizedBy");
                XMLUtilities.CreateElement(xmlDocument, node, "Company", "Value", DistributorInformation._AuthorizedCompany);
                XMLUtilities.CreateElement(xmlDocument, node, "Contact", "Value", DistributorInformation._SupportContact);
                XMLUtilities.CreateElement(xmlDocument, node, "Tel", "Value", DistributorInformation._SupportTel);
                XMLUtilities.CreateElement(xmlDocument, node, "Email", "Value", DistributorInformation._SupportEmail);

                XMLUtilities.CreateElement(xmlDocument, xmlElement2, "GeneratedOn", "Date", LicenseCreatedTime);
                // The level is stored as its integer value; the reader turns the integer back into
                // a name with Enum.GetName, so it must be a defined LicensePack member.
                XMLUtilities.CreateElement(xmlDocument, xmlElement2, "Function", "Level", (int)LicenseData._LicenseLevel);

                // The count is written first, followed by one child per entry, named from the
                // index: two functions give Count 2 with Category_0 and Category_1. The reader
                // loops from 0 up to Count and parses each Type with Enum.Parse, so every
                // StoredName result must be an eFunctionCategory member name.
                node = XMLUtilities.CreateElement(xmlDocument, xmlElement2, "FunctionCategoryList", "Count", LicenseData._FuncList.Count);
                if (LicenseData._FuncList.Count > 0)
                {
                    for (int i = 0; i < LicenseData._FuncList.Count; i++)
                    {
                        string var = string.Format("Category_{0}", i);
                        XMLUtilities.CreateElement(xmlDocument, node, var, "Type", Utility.StoredName(LicenseData._FuncList[i]));
                    }
                }

                // Only the branch matching the method adds a child element; any other method
                // writes LicenseMode with no child. The reader parses Method with Enum.Parse, so
                // it must be a LicensingMethod member name.
                node = XMLUtilities.CreateElement(xmlDocument, xmlElement2, "LicenseMode", "Method", Utility.StoredName(LicenseData._LicMethod));
                if (LicenseData._LicMethod == LicensingMethod.eExpiredType)
                {
                    XMLUtilities.CreateElement(xmlDocument, node, "Expired", "Date", LicenseData._expiredUntil);
                }
                else if (LicenseData._LicMethod == LicensingMethod.eFullLicenseType)
                {
                    // IsCustom is always written for a full license, but the Days attribute is
                    // added only when it is true; the reader checks IsCustom before reading Days
                    // in the same way.
                    XmlElement telement = XMLUtilities.CreateElement(xmlDocument, node, "UpgradeMode", "IsCustom", LicenseData._isUpgradeWithDays);
                    if (LicenseData._isUpgradeWithDays)
                    {
                        XMLUtilities.AddAttribute(xmlDocument, telement, "Days", LicenseData._upgradeDays, true);
                    }
                }
                else if (LicenseData._LicMethod == LicensingMethod.eTrialType)
                {
                    // The trial type is written by its enum name and read back with Enum.Parse
                    // into LicCtrlType.
                    XmlElement telement = XMLUtilities.CreateElement(xmlDocument, node, "Trial", "Type", LicenseData._trialType.ToString());
                    XMLUtilities.AddAttribute(xmlDocument, telement, "AllowedTimes", LicenseData._allowedTimes, true);
                }
                else if (LicenseData._LicMethod == LicensingMethod.eDemoType)
                {
                    // The demo day count is stored from _upgradeDays, and the newer reader puts
                    // NumOfDays back into the same field.
                    XMLUtilities.CreateElement(xmlDocument, node, "NumOfDays", "Value", LicenseData._upgradeDays);
                }

                if (!licReq.bOldVersionV20)
                    licReq.CreateCustomerLog(xmlDocument, xmlElement2);

                // The whole InnerXml is encrypted in one piece, and the result goes both to the
                // out parameter and to the _EncryptLicText cache that SaveXmlFile uses.
                _EncryptLicText = lictxt = CipherCryptHelper.Encrypt(xmlDocument.InnerXml, _publicKey);
                bSuccess = true;
            }
            catch (Exception)
            {
                // The cache is assigned only on the success path, so after a failure it keeps its
                // earlier text while the out value is empty.
                lictxt = string.Empty;
                bSuccess = false;
            }

            return bSuccess;
        }
        #endregion

        #region SaveXmlFile
        /// <summary>
        /// Save the licensing data to xml file.
        /// </summary>
        /// <param name="fullName">A full path name to file.</param>
        /// <returns>
        /// Return false if an error occured and leave the function.
        /// Return true if the code is created with success.
        /// </returns>
        public bool SaveXmlFile(string fullName)
        {
            // Uses the cached text when there is one; otherwise it builds the text now, and if
            // that fails nothing is written and false is returned.
            string encryptedLic = _EncryptLicText;
            if (string.IsNullOrEmpty(encryptedLic))
            {
                if (!CreateLicenseXmlText(out encryptedLic))
                {
                    return false;
                }
            }

            // Overwrites the file (append is false) in UTF-16, the encoding LoadXmlFile reads
            // with; exceptions from opening or writing the file are not caught in this method and
            // reach the caller.
            StreamWriter sw = new StreamWriter(fullName, false, System.Text.Encoding.Unicode);
            sw.Write(encryptedLic);
            sw.Close();

            return true;
        }
        #endregion

        #region LoadXmlFile
        /// <summary>
        /// Get the licensing information from Xml.
        /// </summary>
        /// <param name="pathtoFile">Fullname of the xml file to read.</param>
        /// <returns>
        /// Return false if an error happens.
        /// Return true is the code is read with success.
        /// </returns>
        public bool LoadXmlFile(string pathtoFile)
        {
            bool reval = false;
            try
            {
                StreamReader sr = new StreamReader(pathtoFile, System.Text.Encoding.Unicode);
                // A single read of at most 10000 characters; any buffer slots it does not fill
                // stay '\0', and the Replace below removes them before decryption.
                char[] cont = new char[10000];
                sr.Read(cont, 0, cont.Length);
                sr.Close();
                string encryptedLicense = new string(cont);
                encryptedLicense = encryptedLicense.Replace("\0", string.Empty);

                string plainLicense = CipherCryptHelper.Decrypt(encryptedLicense, _publicKey);

                XmlDocument xmlDocument = new XmlDocument();
                // A null XmlResolver keeps LoadXml from resolving external DTDs or entities named
                // in the decrypted text.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(plainLicense);

                XmlNodeList resList = xmlDocument.GetElementsByTagName("Register");
                XmlElement root = null;
                if (resList.Count > 0)
                {
                    root = (XmlElement)resList.Item(0);
                }
                else
                {
                    // A file whose root is RegisterRequest instead of Register is read with the
                    // same steps below.
                    resList = xmlDocument.GetElementsByTagName("RegisterRequest");
                    if (resList.Count > 0)
                    {
                        root = (XmlElement)resList.Item(0);
                    }
                }

                int FmtVerion = 0;
                var passCode = string.Empty;
                XMLUtilities.GetElementValue(xmlDocument, root, "FormatVersion", "Number", ref FmtVerion);
                // FormatVersion above 5 (6 as written by CreateLicenseXmlText) selects the layout
                // where each value sits in an attribute of a named child element. Lower numbers
                // take the else branch, which reads values as attributes of the top-level elements
                // themselves.
                if (FmtVerion > 5)
                {
                    XMLUtilities.GetElementValue(xmlDocument, root, "PC", "Information", out _pcInfo);
                    XmlElement elem = XMLUtilities.GetElement(xmlDocument, root, "SystemFile");
                    XMLUtilities.GetAttribute(xmlDocument, elem, "CreatedDate", ref _sysCreated);

                    elem = XMLUtilities.GetElement(xmlDocument, root, "Installation");
                    // These out arguments write static fields of LicenseModel, so loading a file
                    // changes the version and build values that every later CreateLicenseXmlText
                    // writes.
                    XMLUtilities.GetElementValue(xmlDocument, elem, "Version", "Value", out LicenseModel._AppVersion);
                    XMLUtilities.GetElementValue(xmlDocument, elem, "BuildNumber", "Value", out LicenseModel._BuildNumber);
                    XMLUtilities.GetElementValue(xmlDocument, elem, "BuildDate", "Value", ref LicenseModel._BuildDate);

                    elem = XMLUtilities.GetElement(xmlDocument, root, "AuthorizedBy");
                    XMLUtilities.GetElementValue(xmlDocument, elem, "Company", "Value", out DistributorInformation._AuthorizedCompany);
                    XMLUtilities.GetElementValue(xmlDocument, elem, "Contact", "Value", out DistributorInformation._SupportContact);
                    XMLUtilities.GetElementValue(xmlDocument, elem, "Tel", "Value", out DistributorInformation._SupportTel);
                    XMLUtilities.GetElementValue(xmlDocument, elem, "Email", "Value", out DistributorInformation._SupportEmail);

                    XMLUtilities.GetElementValue(xmlDocument, root, "GeneratedOn", "Date", ref _licGenTime);

                    int level = 0;
                    XMLUtilities.GetElementValue(xmlDocument, root, "Function", "Level", ref level);
                    // Enum.GetName returns null for a number with no LicensePack member, and
                    // Enum.Parse then throws, so the load ends in the catch and returns false.
                    LicenseData._LicenseLevel = (LicensePack)Enum.Parse(typeof(LicensePack), Enum.GetName(typeof(LicensePack), level));

                    int iFuncCount = 0;
                    XMLUtilities.GetElementValue(xmlDocument, root, "FunctionCategoryList", "Count", ref iFuncCount);

                    // A new list replaces the previous function list before entries are added, so
                    // a load never merges with functions from earlier data.
                    LicenseData._FuncList = new List<eFunctionCategory>();
                    elem = XMLUtilities.GetElement(xmlDocument, root, "FunctionCategoryList");
                    if (iFuncCount > 0)
                    {
                        var cnt = 0;
                        for (; cnt < iFuncCount; cnt++)
                        {
                            string var = string.Format("Category_{0}", cnt);
                            XMLUtilities.GetElementValue(xmlDocument, elem, var, "Type", out passCode);
                            eFunctionCategory Func = (eFunctionCategory)Enum.Parse(typeof(eFunctionCategory), passCode);
                            LicenseData._FuncList.Add(Func);
                        }
                    }

                    XMLUtilities.GetElementValue(xmlDocument, root, "LicenseMode", "Method", out passCode);
                    LicenseData._LicMethod = (LicensingMethod)Enum.Parse(typeof(LicensingMethod), passCode);
                    elem = XMLUtilities.GetElement(xmlDocument, root, "LicenseMode");
                    // Each method reads back the same child element the writer adds for it; the
                    // values are written through _licenseStruct by reference into the object
                    // LicenseData returns.
                    if (LicenseData._LicMethod == LicensingMethod.eExpiredType)
                    {
                        XMLUtilities.GetElementValue(xmlDocument, elem, "Expired", "Date", ref _licenseStruct._expiredUntil);
                    }
                    else if (LicenseData._LicMethod == LicensingMethod.eFullLicenseType)
                    {
                        XMLUtilities.GetElementValue(xmlDocument, elem, "UpgradeMode", "IsCustom", ref _licenseStruct._isUpgradeWithDays);
                        elem = XMLUtilities.GetElement(xmlDocument, elem, "UpgradeMode");
                        if (LicenseData._isUpgradeWithDays)
                        {
                            XMLUtilities.GetAttribute(xmlDocument, elem, "Days", out _licenseStruct._upgradeDays);
                        }
                    }
                    else if (LicenseData._LicMethod == LicensingMethod.eTrialType)
                    {
                        XMLUtilities.GetElementValue(xmlDocument, elem, "Trial", "Type", out passCode);
                        LicenseData._trialType = (LicCtrlType)Enum.Parse(typeof(LicCtrlType), passCode);
                        elem = XMLUtilities.GetElement(xmlDocument, elem, "Trial");
                        XMLUtilities.GetAttribute(xmlDocument, elem, "AllowedTimes", out _licenseStruct._allowedTimes);
                    }
                    else if (LicenseData._LicMethod == LicensingMethod.eDemoType)
                    {
                        XMLUtilities.GetElementValue(xmlDocument, elem, "NumOfDays", "Value", ref _licenseStruct._upgradeDays);
                    }

                    // The customer, contact, probe, machine, controller and order sections are
                    // read only when a Customer element exists. Each of the later sections is
                    // looked up again from the root, not inside Customer.
                    XmlElement telement = XMLUtilities.GetElement(xmlDocument, root, "Customer");
                    if (telement != null)
                    {
                        XMLUtilities.GetElementValue(xmlDocument, telement, "Company", "Value", out CustomerInformation._CustomerCompany);
                        XMLUtilities.GetElementValue(xmlDocument, telement, "Number", "Value", out CustomerInformation._CustomerNumber);

                        telement = XMLUtilities.GetElement(xmlDocument, root, "Contact_Person");
                        XMLUtilities.GetElementValue(xmlDocument, telement, "FirstName", "Value", out CustomerInformation._ContactFirstName);
                        XMLUtilities.GetElementValue(xmlDocument, telement, "LastName", "Value", out CustomerInformation._ContactLastName);

                        telement = XMLUtilities.GetElement(xmlDocument, root, "Probe_Information");
                        XMLUtilities.GetElementValue(xmlDocument, telement, "Manufacturer", "Value", out ProbeInformation._ProbeManufacturer);
                        XMLUtilities.GetElementValue(xmlDocument, telement, "Model", "Value", out ProbeInformation._ProbeModel);
                        XMLUtilities.GetElementValue(xmlDocument, telement, "SerialNumber", "Value", out ProbeInformation._ProbeSerialNumber);

                        telement = XMLUtilities.GetElement(xmlDocument, root, "Machine_Information");
                        XMLUtilities.GetElementValue(xmlDocument, telement, "Manufacturer", "Value", out MachineInformation._MachineManufacturer);
                        XMLUtilities.GetElementValue(xmlDocument, telement, "Model", "Value", out MachineInformation._MachineModel);

                        telement = XMLUtilities.GetElement(xmlDocument, root, "Controller_Information");
                        XMLUtilities.GetElementValue(xmlDocument, telement, "Manufacturer", "Value", out ControllerInformation._ControllerManufacturer);
                        XMLUtilities.GetElementValue(xmlDocument, telement, "Model", "Value", out ControllerInformation._ControllerModel);

                        telement = XMLUtilities.GetElement(xmlDocument, root, "Order_Information");
                        XMLUtilities.GetElementValue(xmlDocument, telement, "Number", "Value", out OrderInformation._OrderNumber);

                    }
                }
                else
                {
                    // Older layout: values are attributes directly on PC, SystemFile, GeneratedOn
                    // and Function, and there are no Installation, AuthorizedBy or customer
                    // sections.
                    XmlElement elem = XMLUtilities.GetElement(xmlDocument, root, "PC");
                    XMLUtilities.GetAttribute(xmlDocument, elem, "Information", ref _pcInfo);

                    elem = XMLUtilities.GetElement(xmlDocument, root, "SystemFile");
                    XMLUtilities.GetAttribute(xmlDocument, elem, "CreatedDate", ref _sysCreated);

                    elem = XMLUtilities.GetElement(xmlDocument, root, "GeneratedOn");
                    XMLUtilities.GetAttribute(xmlDocument, elem, "Date", ref _licGenTime);

                    elem = XMLUtilities.GetElement(xmlDocument, root, "Function");
                    XMLUtilities.GetAttribute(xmlDocument, elem, "Level", out int passNumb);
                    // Levels 0 and 1 pass through unchanged; any higher stored level is replaced
                    // by 1 << 2, which is 4. For example, a stored 3 becomes 4 before the
                    // LicensePack lookup.
                    if (passNumb > 1)
                    {
                        passNumb = 1 << 2;
                    }

                    LicenseData._LicenseLevel = (LicensePack)Enum.Parse(typeof(LicensePack), Enum.GetName(typeof(LicensePack), passNumb));
                    LicensePack Lic = (LicensePack)Enum.Parse(typeof(LicensePack), Enum.GetName(typeof(LicensePack), passNumb));

                    elem = XMLUtilities.GetElement(xmlDocument, root, "FunctionCategoryList");

                    LicenseData._FuncList = new List<eFunctionCategory>();

                    #region Set the Function List based on the license type coming from PC and Machine
                    // Unlike the newer branch, a missing FunctionCategoryList, or a missing
                    // Category_n child inside it, is skipped without failing the load.
                    if (elem != null)
                    {
                        int iFuncCount = 0;
                        XMLUtilities.GetAttribute(xmlDocument, elem, "Count", out iFuncCount);
                        int cnt = 0;
                        for (; cnt < iFuncCount; cnt++)
                        {
                            string var = string.Format("Category_{0}", cnt);
                            var telement = XMLUtilities.GetElement(xmlDocument, elem, var);
                            if (telement != null)
                            {
                                XMLUtilities.GetAttribute(xmlDocument, telement, "Type", ref passCode);
                                eFunctionCategory Func = (eFunctionCategory)Enum.Parse(typeof(eFunctionCategory), passCode);
                                LicenseData._FuncList.Add(Func);
                            }
                        }
                    }
                    #endregion

                    string passString = string.Empty;
                    elem = XMLUtilities.GetElement(xmlDocument, root, "LicenseMode");
                    XMLUtilities.GetAttribute(xmlDocument, elem, "Method", ref passString);

                    // In this layout only the trial, full-license and expired methods have extra
                    // data to read; any other method keeps its previous detail fields.
                    LicenseData._LicMethod = (LicensingMethod)Enum.Parse(typeof(LicensingMethod), passString);

                    if (LicenseData._LicMethod == LicensingMethod.eTrialType)
                    {
                        XmlElement telement = XMLUtilities.GetElement(xmlDocument, elem, "Trial");

                        XMLUtilities.GetAttribute(xmlDocument, telement, "Type", ref passString);
                        LicenseData._trialType = (LicCtrlType)Enum.Parse(typeof(LicCtrlType), passString);
                        XMLUtilities.GetAttribute(xmlDocument, telement, "AllowedTimes", out _licenseStruct._allowedTimes);
                    }
                    else if (LicenseData._LicMethod == LicensingMethod.eFullLicenseType)
                    {
                        XmlElement telement = XMLUtilities.GetElement(xmlDocument, elem, "UpgradeMode");
                        XMLUtilities.GetAttribute(xmlDocument, telement, "IsCustom", ref _licenseStruct._isUpgradeWithDays);
                        if (LicenseData._isUpgradeWithDays)
                        {
                            XMLUtilities.GetAttribute(xmlDocument, telement, "Days", out _licenseStruct._upgradeDays);
                        }
                    }
                    else if (LicenseData._LicMethod == LicensingMethod.eExpiredType)
                    {
                        XmlElement telement = XMLUtilities.GetElement(xmlDocument, elem, "Expired");
                        XMLUtilities.GetAttribute(xmlDocument, telement, "Date", ref _licenseStruct._expiredUntil);
                    }
                }
                // Reached only after every step of either layout succeeded. An exception skips
                // this flag and returns false, but fields assigned before the failure keep their
                // new values.
                LicenseData._isReadyForUse = true;
                reval = true;
            }
            catch (Exception)
            {
                reval = false;
            }
            return reval;
        }
        #endregion

        #endregion
        #region File keycode actions
        /// <summary>
        /// Open and read the key code from a file.
        /// </summary>
        /// <param name="pathtoFile">Full name for file path.</param>
        /// <returns>
        /// Return false if an error  the file.
        /// Return true if the code license is read with success.
        /// </returns>
        public bool LoadLicenseCode(string pathtoFile)
        {
            bool reval = false;
            try
            {
                StreamReader sr = new StreamReader(pathtoFile, System.Text.Encoding.Unicode);
                // A single read of at most 32 characters; unfilled buffer slots stay '\0' and are
                // removed below before decryption.
                char[] cont = new char[32];
                sr.Read(cont, 0, cont.Length);
                sr.Close();
                EncryptedLicenseCode = new string(cont);
                // EncryptedLicenseCode is updated here even if the decryption that follows fails.
                EncryptedLicenseCode = EncryptedLicenseCode.Replace("\0", string.Empty);

                string plainLicense;
                // _randomVal and _serialNumber are passed as out arguments, so
                // LicensingRandomValue and BindingSerialNumber are overwritten whenever
                // DecryptKeyCode returns, whether or not it reports success.
                reval = CryptoHelper.DecryptKeyCode(EncryptedLicenseCode, out _randomVal, out _serialNumber, out plainLicense);
                if (!reval)
                {
                    Bugout.WriteFile(DebugLevels.lvFatalError, "[Licensing] Failed to decrypt the key code.", false);
                    return false;
                }

                // Assigned only after a successful decryption, so a failed load keeps the previous
                // plain code.
                PlainLicenseCode = plainLicense;
            }
            catch (Exception e)
            {
                // An exception raised before DecryptKeyCode returns leaves reval false; it is
                // logged with its details, and the method returns false.
                Bugout.WriteFile(DebugLevels.lvFatalError, "Failed to Load the key code.", false);
                Bugout.WriteException(e);
            }

            return reval;
        }

        /// <summary>
        /// Obtains the license and the data from the predefined location.
        /// </summary>
        /// <returns>
        /// Return false if an error reading the file.
        /// Return true if the code license is read with success.
        /// </returns>
        public bool ReadCodeFromFile()
        {
            // Reads from the same LicenseModel._licenseFullPath that SaveToFile writes to, so the
            // two form a pair.
            return LoadLicenseCode(LicenseModel._licenseFullPath);
        }

        /// <summary>
        /// Save the code license in a predefined file.
        /// </summary>
        /// <param name="keyCode">The key code to save in the file.</param>
        /// <returns>
        /// Return false if an error happens while opening or creating the file.
        /// Return true if the code license is saved with success in the file.
        /// </returns>
        public bool SaveToFile(string keyCode)
        {
            bool reval = false;
            try
            {
                string pathtoFile = LicenseModel._licenseFullPath;

                // Overwrites the file in UTF-16, the encoding LoadLicenseCode reads with; any
                // error leaves reval false and is not logged.
                StreamWriter sw = new StreamWriter(pathtoFile, false, System.Text.Encoding.Unicode);
                sw.Write(keyCode);
                sw.Close();
                reval = true;
            }
            catch (Exception)
            { }
            return reval;
        }
        #endregion

        #region CreateKeyCode
        /// <summary>
        /// Creates a new key code by using the currently selected data inside the <see cref="LicenseModel"/> 
        /// </summary>
        /// <param name="serialNumber">Serial Number from building a keycode</param>
        /// <param name="keyCode">[OUT] the license text</param>
        /// <returns>
        /// Return false if an error happened while encoding the data.
        /// Return true if the key code is created with success.
        /// </returns>
        public bool CreateKeyCode(string serialNumber, out string keyCode)
        {
            keyCode = string.Empty;
            bool isSucceeded = false;
            try
            {
                // The creation time is stamped on _licenseStruct before it is passed by reference
                // to the formatter, so the stamp is part of what gets encoded.
                LicenseData._CreatedTime = DateTime.UtcNow;

                CKeyCodeFormat sysReg = new CKeyCodeFormat(serialNumber, ref _licenseStruct);
                // MakeKeyCode produces the unencrypted code. Only on success is it encrypted with
                // the formatter's FormatVersion and the serial number, which replaces keyCode with
                // the encrypted text. If MakeKeyCode fails, false is returned and keyCode keeps
                // whatever MakeKeyCode put into it.
                isSucceeded = sysReg.MakeKeyCode(out keyCode);
                if (isSucceeded)
                {
                    CryptoHelper._useStrongCode = _useStrongCode;
                    isSucceeded = CryptoHelper.EncryptKeyCode(sysReg.FormatVersion, keyCode, serialNumber, out keyCode);
                }
            }
            catch (Exception)
            {
                isSucceeded = false;
            }

            return isSucceeded;
        }
        #endregion

        #region LoadKeyCode
        /// <summary>
        /// Load and validate the current key code string.
        /// </summary>
        /// <param name="KeyCode">The value key code.</param>
        /// <returns>
        /// Return false if an error happened when loading the data inside <see cref="LicenseModel"/> and when the key code is not valid.
        /// Return true if the code is Loaded with success.
        /// </returns>
        public bool LoadKeyCode(string KeyCode)
        {
            bool returnval = false;
            try
            {
                // This goes through the LicenseData setter, which hands the new object to Clone on
                // the existing _licenseStruct instead of replacing it. The analyzer then receives
                // the field by reference and fills it from KeyCode.
                LicenseData = new LicenseStruct();
                CKeyCodeFormat sysReg = new CKeyCodeFormat(ref _licenseStruct);
                returnval = sysReg.AnalyzeKeyCode(KeyCode);
            }
            catch (Exception ex)
            {
                // An exception is logged and reported as false, the same result as a key code that
                // AnalyzeKeyCode rejects.
                Bugout.WriteException(ex);
                returnval = false;
            }

            return returnval;
        }
        #endregion
    }
}
