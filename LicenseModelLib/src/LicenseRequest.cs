/*
 * Builds an encrypted XML license request from this machine's data and reads such requests back
 * into fields. genRequestText writes the format version, a fresh hardware string, the shared
 * MemSystem common block, build info from static LicenseModel fields, and the customer and order
 * sections, then encrypts the XML with the key given to the constructor and caches the result in
 * _EncryptedReq for SaveAsFile. Load decrypts text or a file with that same key and passes the XML
 * to ParseXML. ParseXML reads either the element layout (format version above 5) or the older
 * attribute layout into this object and into LicenseModel's static fields. CreateOrderLog must run
 * after CreateCustomerLog, because it looks up the Order_Information element that
 * CreateCustomerLog adds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using System.Xml;

namespace LicenseModelLib
{
    /// <summary>
    /// Support Classes
    /// </summary>
    public class LicenseRequest
    {
        /// <summary>
        /// PC信息，经过加密的CSPUID
        /// </summary>
        /// <returns></returns>
        public string get_PCInfo()
        {
            // Stays empty until genRequestText runs or ParseXML reads a PCInformation value or PC
            // attribute.
            return _pcInfo;
        }


        /// <summary>
        /// 时间信息
        /// </summary>
        /// <returns></returns>
        public DateTime get_CreatedSysTime()
        {
            // Defaults to the UTC construction time, and is replaced by CreatedTime in
            // LoadMemSysCommon or by the CreatedDate attribute in the older layout.
            return this._sysCreated;
        }

        #region Member Variables
        /// <summary>
        /// 版本号
        /// </summary>
        private int m_xmlVersion = 6;
        /// <summary>
        /// 获取Registry中存储的UID号，用于加密PK等信息
        /// </summary>
        private string _publicKey = string.Empty;
        /// <summary>
        /// PC平台信息，CSPUID序列化字符串
        /// </summary>
        private string _pcInfo = string.Empty;
        /// <summary>
        /// 请求文件内容
        /// </summary>
        private string _EncryptedReq = string.Empty;

        /// <summary>
        /// Customer信息
        /// </summary>
        public CustomerStruct _customerStruct = new CustomerStruct();
        /// <summary>
        /// Probe信息
        /// </summary>
        public ProbeStruct _probeStruct = new ProbeStruct();
        /// <summary>
        /// Machine信息
        /// </summary>
        public MachineStruct _machineStruct = new MachineStruct();
        /// <summary>
        /// Controller信息
        /// </summary>
        public ControllerStruct _contrllerStruct = new ControllerStruct();
        /// <summary>
        /// Order Information
        /// </summary>
        public OrderStruct _orderStruct = new OrderStruct();
        /// <summary>
        /// Old version file
        /// </summary>
        public bool bOldVersionV20 = false;
        /// <summary>
        /// 安装日期
        /// </summary>
        internal DateTime _sysCreated = DateTime.UtcNow;
        /// <summary>
        /// 使用日期
        /// </summary>
        internal DateTime _sysLastVisit = DateTime.UtcNow;
        /// <summary>
        ///   上次申请生产注册文件的时间, 默认为初始化时间.
        /// </summary>
        internal DateTime _sysLicGenTime = DefaultValues.DateTime_InitValue;

        internal bool _sysbActivatedLic = false;
        /// <summary>
        /// Set from LicenseInfo/Type in LoadMemSysCommon; any value other than None also causes the
        /// trial counter to be read.
        /// </summary>
        internal LicCtrlType _syseLicType = LicCtrlType.None;
        /// <summary>
        /// Stays 0 unless a LicenseInfo block with a Type other than None is loaded.
        /// </summary>
        internal int _LicTrialCounter = 0;

        #endregion

         #region Constructor & Initialization
         /// <summary>
         /// The uid is the key for both CipherCryptHelper.Encrypt in genRequestText and Decrypt in
         /// Load, so a request can only be read back with the same uid.
         /// </summary>
         internal LicenseRequest(string uid)
        {
            _publicKey = uid;
        }

         /// <summary>
         /// Loads the shared MemSystem object and returns its result; genRequestText later writes
         /// that object's common section through SaveMemSysCommon.
         /// </summary>
         internal bool Init()
         {
             MemSystem memsys = LicenseModel.get_MemsysObj();
             bool bResult = memsys.Load();
             return bResult;
         }

         /// <summary>
         /// Adds six sibling sections under xmlnode and stores each field under the name Value;
         /// LoadCustomerLog reads the same element names, so renaming one here must be mirrored
         /// there.
         /// </summary>
         internal void CreateCustomerLog(XmlDocument xmlDoc,XmlNode xmlnode)
        {
            XmlElement xmlelemTemp;

            xmlelemTemp = XMLUtilities.AddElement(xmlDoc, xmlnode, "Customer");
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Company", "Value", _customerStruct._CustomerCompany);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Number", "Value", _customerStruct._CustomerNumber);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Address1", "Value", _customerStruct._CustomerAddr1);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Address2", "Value", _customerStruct._CustomerAddr2);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "City", "Value", _customerStruct._CustomerCity);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "PostCode", "Value", _customerStruct._CustomerPostCode);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Country", "Value", _customerStruct._CustomerCountry);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Tel", "Value", _customerStruct._CustomerTel);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Fax", "Value", _customerStruct._CustomerFax);

            // Contact details come from _customerStruct as well, not from a separate struct.
            xmlelemTemp = XMLUtilities.AddElement(xmlDoc, xmlnode, "Contact_Person");
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "FirstName", "Value", _customerStruct._ContactFirstName);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "LastName", "Value", _customerStruct._ContactLastName);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Department", "Value", _customerStruct._ContactDept);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Email", "Value", _customerStruct._ContactEmail);

            xmlelemTemp = XMLUtilities.AddElement(xmlDoc, xmlnode, "Probe_Information");
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Manufacturer", "Value", _probeStruct._ProbeManufacturer);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Model", "Value", _probeStruct._ProbeModel);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "SerialNumber", "Value", _probeStruct._ProbeSerialNumber);

            xmlelemTemp = XMLUtilities.AddElement(xmlDoc, xmlnode, "Machine_Information");
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Manufacturer", "Value", _machineStruct._MachineManufacturer);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Model", "Value", _machineStruct._MachineModel);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "NumberOfAxis", "Value", _machineStruct._MachineNumbOfAxis);

            xmlelemTemp = XMLUtilities.AddElement(xmlDoc, xmlnode, "Controller_Information");
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Manufacturer", "Value", _contrllerStruct._ControllerManufacturer);
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Model", "Value", _contrllerStruct._ControllerModel);
            // Order_Information gets only Number here; CreateOrderLog finds this element by name
            // and adds Type, Package and the category list to it.
            xmlelemTemp = XMLUtilities.AddElement(xmlDoc, xmlnode, "Order_Information");
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Number", "Value", _orderStruct._OrderNumber);
        }

         /// <summary>
         /// Uses GetElement rather than AddElement, so it depends on CreateCustomerLog having
         /// already created Order_Information under the same node.
         /// </summary>
         internal void CreateOrderLog(XmlDocument xmlDoc, XmlNode xmlnode)
        {
            XmlElement xmlelemTemp = XMLUtilities.GetElement(xmlDoc, xmlnode, "Order_Information");
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Type", "Value", _orderStruct._OrderType);
            // The package is stored through Utility.StoredName; when read back it is only accepted
            // if the text is a defined LicensePack member name.
            XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Package", "Value", Utility.StoredName(_orderStruct._OrderPackage));

            // With an empty list, no FunctionCategoryList element is written, and the reader then
            // leaves the fresh OrderStruct's list in place.
            if (_orderStruct._FuncList.Count > 0)
            {
                xmlelemTemp = XMLUtilities.AddElement(xmlDoc, xmlelemTemp, "FunctionCategoryList");
                // Count comes first and the entries are numbered from zero; for example, two
                // categories give Count 2, Category_0 and Category_1, and the reader loops Count
                // times over those names.
                XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Count", "Value", _orderStruct._FuncList.Count);
                for (int i = 0; i < _orderStruct._FuncList.Count; i++)
                {
                    eFunctionCategory fc = _orderStruct._FuncList[i];
                    XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, string.Format("Category_{0}", i), "Value", Utility.StoredName(fc));
                }
            }
        }

         /// <summary>
         /// All five structs are replaced first, so no value from an earlier request survives. Any
         /// exception stops the reading partway, and the structs keep whatever was read up to that
         /// point.
         /// </summary>
         internal void LoadCustomerLog(XmlDocument xmlDoc, XmlElement xmlelem)
        {
            try
            {
                _customerStruct = new CustomerStruct();
                _probeStruct = new ProbeStruct();
                _machineStruct = new MachineStruct();
                _contrllerStruct = new ControllerStruct();
                _orderStruct = new OrderStruct();

                XmlElement xmlelemTemp = XMLUtilities.GetElement(xmlDoc, xmlelem, "Customer");
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Company", "Value", out _customerStruct._CustomerCompany);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Number", "Value", out _customerStruct._CustomerNumber);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Address1", "Value", out _customerStruct._CustomerAddr1);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Address2", "Value", out _customerStruct._CustomerAddr2);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "City", "Value", out _customerStruct._CustomerCity);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "PostCode", "Value", out _customerStruct._CustomerPostCode);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Country", "Value", out _customerStruct._CustomerCountry);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Tel", "Value", out _customerStruct._CustomerTel);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Fax", "Value", out _customerStruct._CustomerFax);

                xmlelemTemp = XMLUtilities.GetElement(xmlDoc, xmlelem, "Contact_Person");
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "FirstName", "Value", out _customerStruct._ContactFirstName);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "LastName", "Value", out _customerStruct._ContactLastName);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Department", "Value", out _customerStruct._ContactDept);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Email", "Value", out _customerStruct._ContactEmail);

                xmlelemTemp = XMLUtilities.GetElement(xmlDoc, xmlelem, "Probe_Information");
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Manufacturer", "Value", out _probeStruct._ProbeManufacturer);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Model", "Value", out _probeStruct._ProbeModel);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "SerialNumber", "Value", out _probeStruct._ProbeSerialNumber);

                xmlelemTemp = XMLUtilities.GetElement(xmlDoc, xmlelem, "Machine_Information");
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Manufacturer", "Value", out _machineStruct._MachineManufacturer);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Model", "Value", out _machineStruct._MachineModel);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "NumberOfAxis", "Value", out _machineStruct._MachineNumbOfAxis);

                xmlelemTemp = XMLUtilities.GetElement(xmlDoc, xmlelem, "Controller_Information");
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Manufacturer", "Value", out _contrllerStruct._ControllerManufacturer);
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Model", "Value", out _contrllerStruct._ControllerModel);

                xmlelemTemp = XMLUtilities.GetElement(xmlDoc, xmlelem, "Order_Information");
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Number", "Value", out _orderStruct._OrderNumber);
                // Number and Type are read from the same element, although CreateCustomerLog and
                // CreateOrderLog write them separately.
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Type", "Value", out _orderStruct._OrderType);

                string strTemp;
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Package", "Value", out strTemp);
                // An unknown or missing package name leaves _OrderPackage at the new OrderStruct's
                // default instead of throwing.
                if (Enum.IsDefined(typeof(LicensePack), strTemp)) _orderStruct._OrderPackage = (LicensePack)Enum.Parse(typeof(LicensePack), strTemp);

                // The search starts under Order_Information, because xmlelemTemp now points there,
                // which matches where CreateOrderLog nests the list. The result is null when no
                // categories were written.
                xmlelemTemp = XMLUtilities.GetElement(xmlDoc, xmlelemTemp, "FunctionCategoryList");
                if (xmlelemTemp != null)
                {
                    int nCat = 0;
                    XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Count", "Value", ref nCat);
                    _orderStruct._FuncList = new List<eFunctionCategory>(nCat);
                    for (int i = 0; i < nCat; i++)
                    {
                        XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, string.Format("Category_{0}", i), "Value", out strTemp);
                        // Unlike Package, this has no IsDefined check, so an unknown name throws,
                        // and the catch below ends the load with the list partly filled.
                        eFunctionCategory fc = (eFunctionCategory)Enum.Parse(typeof(eFunctionCategory), strTemp);
                        _orderStruct._FuncList.Add(fc);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is reported only through this message box; callers such as ParseXML
                // carry on and cannot tell that the load failed.
                MessageBox.Show("Load File error" + ex.Message, "Exception", MessageBoxButtons.OK);
            }
        }

         /// <summary>
         /// Returns the encrypted request and caches it. If any step throws, the exception is
         /// swallowed and the earlier cached value comes back, which is an empty string if nothing
         /// was generated before.
         /// </summary>
         internal string genRequestText()
        {

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.PreserveWhitespace = true;
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", Encoding.Unicode.EncodingName, "yes");
                xmlDoc.AppendChild(xmldecl);
                
                XmlComment commentNode = xmlDoc.CreateComment("NC Gage License Request");
                xmlDoc.AppendChild(commentNode);
                XmlNode rootNode = xmlDoc.CreateNode(XmlNodeType.Element, "RequestInfo", string.Empty);
                xmlDoc.AppendChild(rootNode);

                //root current version info
                XMLUtilities.CreateElement(xmlDoc, rootNode, "FormatVersion", "Value", m_xmlVersion);


                // The hardware string is taken fresh on each call and cached, so get_PCInfo
                // returns what was last sent.
                _pcInfo = InfoManager.GetHardwareInformation();
                XMLUtilities.CreateElement(xmlDoc, rootNode, "PCInformation", "Value", _pcInfo);

                MemSystem memsys = LicenseModel.get_MemsysObj();

                //Common
                XmlElement xmlelemTemp = XMLUtilities.AddElement(xmlDoc, rootNode, "SystemFile");
                // MemSystem writes this block; the reader side (LoadMemSysCommon) expects
                // CreatedTime, LastVisit and an optional LicenseInfo inside it.
                memsys.SaveMemSysCommon(xmlDoc, xmlelemTemp);

                //Installation
                xmlelemTemp = XMLUtilities.AddElement(xmlDoc, rootNode, "Installation");
                // These are static LicenseModel fields, and ParseXML writes into the same statics,
                // so loading a request changes them for the whole process.
                XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "Version", "Value",LicenseModel._AppVersion);
                XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "BuildNumber", "Value", LicenseModel._BuildNumber);
                XMLUtilities.CreateElement(xmlDoc, xmlelemTemp, "BuildDate","Value", LicenseModel._BuildDate);

                // CreateCustomerLog must come before CreateOrderLog; see CreateOrderLog.
                CreateCustomerLog(xmlDoc, rootNode);
                CreateOrderLog(xmlDoc, rootNode);

                // The whole document is encrypted, including the declaration and the comment node.
                string szTxt = xmlDoc.InnerXml;
                _EncryptedReq = CipherCryptHelper.Encrypt(szTxt, _publicKey);
            }
            catch (Exception)
            {
            }
            return _EncryptedReq;
        }

         /// <summary>
         /// When reGen is true, the request is rebuilt first; when it is false, the cached text is
         /// written, and it is empty if nothing was generated yet. A null or empty path skips
         /// writing but still regenerates. Errors are logged through Bugout and not rethrown.
         /// </summary>
         internal void SaveAsFile(string filepath,bool reGen)
        {
            try
            {
                //gen content if needed
                _EncryptedReq = reGen ? genRequestText() : _EncryptedReq;

                if (!string.IsNullOrEmpty(filepath))
                {
                    //write to Unicode file
                    StreamWriter w = new StreamWriter(filepath, false, Encoding.Unicode);
                    // The UTF-16 encoding here matches the Encoding.Unicode reader in Load.
                    w.Write(_EncryptedReq);
                    w.Close();
                }
            }
            catch (Exception e)
            {
                Bugout.WriteFile(DebugLevels.Error, "Failed to generate license request.", false);
                Bugout.WriteException(e);
            }
        }
        /// <summary>
        /// When bFile is true, txtContent is a file path; otherwise it is the encrypted text
        /// itself. Returns ParseXML's result, or false when reading, decrypting or XML parsing
        /// throws.
        /// </summary>
        public bool Load(string txtContent, bool bFile)
        {
            bool bResult = false;
            try
            {
				XmlDocument xmlDoc = new XmlDocument();
				// A null resolver keeps LoadXml from fetching external DTDs or entities.
				xmlDoc.XmlResolver = null;
				if (bFile)
				{
					//for Register file
					StreamReader reader = new StreamReader(txtContent, Encoding.Unicode);
					char[] ch = new char[10000]; //Be careful about the length
					reader.Read(ch, 0, ch.Length);
					reader.Close();

					string sIn = new string(ch);
					// The buffer has a fixed size, and any slots past the characters actually read
					// stay '\0' and are removed here before decrypting; for example, a
					// 3000-character file leaves 7000 nulls to strip.
					sIn = sIn.Replace("\0", String.Empty);
					string sOut = CipherCryptHelper.Decrypt(sIn, _publicKey);
					xmlDoc.LoadXml(sOut);

					return ParseXML(xmlDoc);
				}

               // Text input is stripped of nulls the same way as file input, so both paths give
               // Decrypt the same kind of string.
               txtContent = txtContent.Replace("\0", String.Empty);
               string sContent = CipherCryptHelper.Decrypt(txtContent, _publicKey);
               xmlDoc.LoadXml(sContent);

               return ParseXML(xmlDoc);
            }
            catch (Exception)
            {
            }
            return bResult;
        }
        /// <summary>
        /// Returns true whenever no exception escapes, even if expected elements are missing and
        /// fields keep their previous values.
        /// </summary>
        internal bool ParseXML(XmlDocument xmlDoc)
        {
            bool bResult = false;

            try
            {
                //File Info
                XmlNodeList xmlNL = xmlDoc.GetElementsByTagName("RequestInfo");//version>=6
                // The current root name, RequestInfo, is what genRequestText writes. If neither
                // root name is found, xmlelemTemp stays null and is passed to the helpers as is.
                XmlElement xmlelemTemp = null;
                if (xmlNL.Count > 0)
                    xmlelemTemp = (XmlElement)xmlNL.Item(0);
                else
                {
                    xmlNL = xmlDoc.GetElementsByTagName("RegisterRequest");//for compatible with version 5
                    if (xmlNL.Count > 0)
                        xmlelemTemp = (XmlElement)xmlNL.Item(0);
                }
                int nVer=0;
                // FormatVersion is read from Value, and failing that from a Number attribute; if
                // neither is present, nVer stays 0.
                bool bRes = XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "FormatVersion", "Value", ref nVer);
                if (!bRes)
                    XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "FormatVersion", "Number", ref nVer);
                // genRequestText writes 6, so its output takes this branch; 5 or less, including a
                // missing version (0), takes the older attribute layout.
                if (nVer > 5)
                {		// for later version
                    XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "PCInformation", "Value", out _pcInfo);

                    //Common
                    XmlElement xmlelemTemp2 = XMLUtilities.GetElement(xmlDoc, xmlelemTemp, "SystemFile");
                    // Fills this object's dates and license fields, not the MemSystem object.
                    LoadMemSysCommon(xmlDoc, xmlelemTemp2);

                    //Installation
                    xmlelemTemp2 = XMLUtilities.GetElement(xmlDoc, xmlelemTemp, "Installation");
                    XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp2, "Version", "Value", out LicenseModel._AppVersion);
                    XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp2, "BuildNumber", "Value", out LicenseModel._BuildNumber);
                    XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp2, "BuildDate", "Value", ref LicenseModel._BuildDate);

                    // LoadCustomerLog is given the root and also reads the order data, including
                    // the category list nested under Order_Information.
                    LoadCustomerLog(xmlDoc, xmlelemTemp);
                }
                else
                {
                    // In the older layout, values are attributes on PC, SystemFile, Version and
                    // Installation; customer and order data are not read here, so the structs keep
                    // their current contents.
                    bOldVersionV20 = true;
                    //PC
                    XmlElement xmlelemTemp1 = XMLUtilities.GetElement(xmlDoc, xmlelemTemp, "PC");
                    XMLUtilities.GetAttribute(xmlDoc, xmlelemTemp1, "Information", ref _pcInfo);

                    //SystemFile
                    xmlelemTemp1 = XMLUtilities.GetElement(xmlDoc, xmlelemTemp, "SystemFile");
                    XMLUtilities.GetAttribute(xmlDoc, xmlelemTemp1, "CreatedDate", ref this._sysCreated);

                    //Installation
                    xmlelemTemp1 = XMLUtilities.GetElement(xmlDoc, xmlelemTemp, "Version");
                    XMLUtilities.GetAttribute(xmlDoc, xmlelemTemp1, "Value", ref LicenseModel._AppVersion);
                    // Build number and date are read only when some version (1 to 5) was found;
                    // with 0, only the application version is read.
                    if (nVer > 0)
                    {
                        xmlelemTemp1 = XMLUtilities.GetElement(xmlDoc, xmlelemTemp, "Installation");
                        XMLUtilities.GetAttribute(xmlDoc, xmlelemTemp1, "BuildNumber", ref LicenseModel._BuildNumber);
                        XMLUtilities.GetAttribute(xmlDoc, xmlelemTemp1, "BuildDate", ref LicenseModel._BuildDate);
                    }
                }
                bResult = true;
            }
            catch (Exception)
            {
            }
            return bResult;
        }
         /// <summary>
         /// Note that LastVisit is read from a Date key, while the other fields use Value. When
         /// LicenseInfo is absent, the license time, type and trial counter keep their current
         /// values.
         /// </summary>
         internal void LoadMemSysCommon(XmlDocument xmlDoc,XmlElement xmlelem)
        {
            XMLUtilities.GetElementValue(xmlDoc, xmlelem, "CreatedTime", "Value", ref _sysCreated);
            XMLUtilities.GetElementValue(xmlDoc, xmlelem, "LastVisit", "Date", ref _sysLastVisit);
            XmlElement xmlelemTemp = XMLUtilities.GetElement(xmlDoc, xmlelem, "LicenseInfo");
            if (xmlelemTemp != null)
            {
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "LicenseGenTime", "Value", ref _sysLicGenTime);
                string type;
                XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "Type", "Value", out type);
                // Enum.Parse throws on a missing or unknown type name; ParseXML catches it and
                // returns false, but the dates read above are already set.
                _syseLicType = (LicCtrlType)Enum.Parse(typeof(LicCtrlType), type);
                if (_syseLicType!= LicCtrlType.None)
                {
                    XMLUtilities.GetElementValue(xmlDoc, xmlelemTemp, "CounterForTrial", "Value", ref _LicTrialCounter);
                }

            }
        }
        #endregion
    }
}
