/*
 * Keeps license and trial state for one machine in an encrypted XML file at
 * LicenseModel._memsysFullPath, keyed by the uid given to the constructor. SaveAsFile and
 * MappsSave each build a new MemorySystem document, encrypt its XML text with CipherCryptHelper
 * and replace the file. The file is then marked Hidden and System, and its creation time is set to
 * _sysCreated. Load and MappsLoad decrypt the file and copy values into the fields, branching on
 * the stored FormatVersion so older layouts still parse. SaveLicenseCounter rewrites only the
 * counter inside the existing file. Errors are logged through Bugout and turned into false or
 * ignored.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Management;
using System.ComponentModel;
using System.Drawing.Design;
using Utility.NC.Metrology;
using HelperLib.Constant;
using ConstantDefault = HelperLib.Constant.DefaultValues;

using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;

namespace LicenseModelLib
{
    internal class MemSystem
    {
        /// <summary>
        /// Every save writes 8, which is above every threshold the loaders test (3, 5, 6 and 7), so
        /// files written here are read back through the newest branches.
        /// </summary>
        private int _FormatNumber = 8;

        /// <summary>
        /// Used as the key for both Encrypt and Decrypt; a file must be read with the same value it
        /// was written with.
        /// </summary>
        private string _publicKey = string.Empty;
        /// <summary>
        /// Both times default to construction time, in UTC.
        /// </summary>
        internal DateTime   _sysCreated = DateTime.UtcNow;
        internal DateTime   _sysLastVisit = DateTime.UtcNow;
        internal DateTime   _sysLicGenTime = ConstantDefault.DateTime_InitValue;
        internal bool       _sysbActivatedLic = false;
        internal LicCtrlType _syseLicType = LicCtrlType.None;
        internal int        _LicTrialCounter = 0;
        internal DateTime   _sysLicActivatedFrom = ConstantDefault.DateTime_InitValue;
        /// <summary>
        /// Saved as PopWindow/Enabled only by MappsSave, and read back only when the file's format
        /// number is above 6.
        /// </summary>
        internal int        _popWindow = 1;

        internal bool       _ActivateTrial = false;
        internal DateTime   _TrialFrom = ConstantDefault.DateTime_InitValue;
        internal DateTime   _LastWarningDate = ConstantDefault.DateTime_InitValue;

        public bool ActivateTrial
        {
            get { return _ActivateTrial; }
            set { _ActivateTrial = value; }
        }
        public DateTime TrialFrom
        {
            get { return _TrialFrom; }
            set { _TrialFrom = value; }
        }
        public DateTime LastWarnDate
        {
            get { return _LastWarningDate; }
            set { _LastWarningDate = value; }
        }

        /// <summary>
        /// Only stores the key; no file is touched until a load or save is called.
        /// </summary>
        internal MemSystem(string uid)
        {
            _publicKey = uid;
        }

        #region Save as file
        /// <summary>
        /// Writes the full layout, which Load's newer branch reads: FormatVersion, then the common
        /// elements, the Activated group and the TrialSetup group.
        /// </summary>
        internal void SaveAsFile()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.PreserveWhitespace = true;

                XmlDeclaration xmldecl;
                // The declared encoding name comes from Encoding.Unicode, the same encoding the
                // writer below uses.
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", Encoding.Unicode.EncodingName, "yes");
                xmlDoc.AppendChild(xmldecl);

                XmlComment cmt = xmlDoc.CreateComment("NC Gage Memory System File.");
                xmlDoc.AppendChild(cmt);

                var xmlnode = xmlDoc.CreateNode(XmlNodeType.Element, "MemorySystem", string.Empty);
                xmlDoc.AppendChild(xmlnode);

                // FormatVersion sits directly under the root so loaders can read it before
                // choosing a branch.
                XMLUtilities.CreateElement(xmlDoc, xmlnode, "FormatVersion", "Number", _FormatNumber);

                SaveMemSysCommon(xmlDoc, xmlnode);

                #region Activation
                var activateE = XMLUtilities.AddElement(xmlDoc, xmlnode, "Activated");
                XMLUtilities.CreateElement(xmlDoc, activateE, "LicenseActivated", "Value", _sysbActivatedLic);
                XMLUtilities.CreateElement(xmlDoc, activateE, "LicenseActivatedFrom", "Value", _sysLicActivatedFrom);
                #endregion

                #region Trial
                activateE = XMLUtilities.AddElement(xmlDoc, xmlnode, "TrialSetup");
                XMLUtilities.CreateElement(xmlDoc, activateE, "ActivateTrial", "Value", _ActivateTrial);
                XMLUtilities.CreateElement(xmlDoc, activateE, "TrialFrom", "Value", _TrialFrom);
                XMLUtilities.CreateElement(xmlDoc, activateE, "LastWarnDate", "Value", _LastWarningDate);
                #endregion

                // The whole XML text is encrypted, so the file on disk holds only the ciphertext
                // string.
                string result = CipherCryptHelper.Encrypt(xmlDoc.InnerXml, _publicKey);
                //Kill the old file,we need to create a new one
                if (File.Exists(LicenseModel._memsysFullPath))
                {
                    // Setting Normal clears the Hidden and System flags from earlier saves before
                    // the old file is deleted.
                    SetFileAttr(FileAttributes.Normal);
                    File.Delete(LicenseModel._memsysFullPath);
                }
                //write the string into the file
                StreamWriter sw = new StreamWriter(LicenseModel._memsysFullPath, false, Encoding.Unicode);
                sw.Write(result);
                sw.Close();
                // Applied after the write. SetFileAttr also resets the creation time to
                // _sysCreated, which the delete-and-recreate above would otherwise replace with
                // the current time.
                SetFileAttr(FileAttributes.Hidden | FileAttributes.System);
            }
            catch (System.Exception ex)
            {
                // The exception is only logged; the caller gets no return value showing that the
                // save failed.
                Bugout.WriteException(ex);
            }
        }
        #endregion

        #region Load
        /// <summary>
        /// Load from current file.
        /// </summary>
        /// <returns></returns>
        internal bool Load()
        {
            try
            {
                // At most 10000 characters are read, so anything past that is cut off before
                // decryption.
                StreamReader fStream = new StreamReader(LicenseModel._memsysFullPath, Encoding.Unicode);
                char[] temp = new char[10000];//This size should be enough to store xml content
                int multiLength = fStream.Read(temp, 0, temp.Length);
                fStream.Close();
                string encodeString = new string(temp);
                // The unread slots of the buffer stay '\0'. For example, a 3000-character file
                // leaves 7000 nulls, and removing them leaves only the ciphertext.
                encodeString = encodeString.Replace("\0", string.Empty);//Remove  additional space, so decode string should end normally.
                string decodeString = CipherCryptHelper.Decrypt(encodeString, _publicKey);

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(decodeString);

                XmlElement root = null;
                // An NCGageSystem element is preferred. Otherwise the first MemorySystem element
                // is used, and if neither exists, root stays null.
                var candis = xmlDoc.GetElementsByTagName("NCGageSystem");
                if (candis.Count == 0)
                {
                    candis = xmlDoc.GetElementsByTagName("MemorySystem");
                    foreach (XmlNode cnde in candis)
                    {
                        XmlElement ele = (XmlElement)cnde;
                        if (ele.Name == "MemorySystem")
                        {
                            root = ele;
                            break;
                        }
                    }
                }
                else
                {
                    root = (XmlElement)candis.Item(0);
                }
                //Load the value from the xml document

                int LicFormatNum = 0;
                XMLUtilities.GetElementValue(xmlDoc, root, "FormatVersion", "Number", ref LicFormatNum);
                // Formats above 5 use grouped elements: CreatedTime, the optional LicenseInfo
                // group and the Activated group. TrialSetup is read only for formats above 7,
                // which includes files written by this class.
                if (LicFormatNum > 5)//Since NC Gage 3.1
                {
                    XMLUtilities.GetElementValue(xmlDoc, root, "CreatedTime", "Value", ref _sysCreated);
                    XMLUtilities.GetElementValue(xmlDoc, root, "LastVisit", "Date", ref _sysLastVisit);

                    #region License information
                    XmlElement licinfoE = XMLUtilities.GetElement(xmlDoc, root, "LicenseInfo");
                    if (licinfoE != null)
                    {
                        XMLUtilities.GetElementValue(xmlDoc, licinfoE, "LicenseGenTime", "Value", ref _sysLicGenTime);
                        string temptype;
                        XMLUtilities.GetElementValue(xmlDoc, licinfoE, "Type", "Value", out temptype);
                        // The stored text must be a LicCtrlType name. Enum.Parse throws otherwise,
                        // and the catch returns false while keeping any fields already read.
                        _syseLicType = (LicCtrlType)Enum.Parse(typeof(LicCtrlType), temptype);
                        XMLUtilities.GetElementValue(xmlDoc, licinfoE, "CounterForTrial", "Value", ref _LicTrialCounter);
                    }
                    #endregion

                    #region information for activation
                    XmlElement activaE = XMLUtilities.GetElement(xmlDoc, root, "Activated");
                    XMLUtilities.GetElementValue(xmlDoc, activaE, "LicenseActivated", "Value", ref _sysbActivatedLic);//Activated.
                    XMLUtilities.GetElementValue(xmlDoc, activaE, "LicenseActivatedFrom", "Value", ref _sysLicActivatedFrom);
                    if (LicFormatNum > 7)// since NC Gage 3.5
                    {
                        #region Trial
                        activaE = XMLUtilities.GetElement(xmlDoc, root, "TrialSetup");
                        XMLUtilities.GetElementValue(xmlDoc, activaE, "ActivateTrial", "Value", ref _ActivateTrial);//Activated.
                        XMLUtilities.GetElementValue(xmlDoc, activaE, "TrialFrom", "Value", ref _TrialFrom);
                        XMLUtilities.GetElementValue(xmlDoc, activaE, "LastWarnDate", "Value", ref _LastWarningDate);
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    // The older flat layout stores the creation time under Installed/Date instead
                    // of CreatedTime/Value.
                    XMLUtilities.GetElementValue(xmlDoc, root, "Installed", "Date", ref _sysCreated);
                    XMLUtilities.GetElementValue(xmlDoc, root, "LastVisit", "Date", ref _sysLastVisit);
                    // LicenseEffective is read only for formats above 3.
                    if (LicFormatNum > 3)//c81
                    {
                        XMLUtilities.GetElementValue(xmlDoc, root, "LicenseEffective", "Date", ref _sysLicActivatedFrom);
                    }

                    XMLUtilities.GetElementValue(xmlDoc, root, "Activated", "Value", ref _sysbActivatedLic);//Activated.
                    string temptype;
                    XMLUtilities.GetElementValue(xmlDoc, root, "Trial", "Type", out temptype);
                    _syseLicType = (LicCtrlType)Enum.Parse(typeof(LicCtrlType), temptype);
                    // The counter is read only when a trial type other than None was stored.
                    if (_syseLicType != LicCtrlType.None)
                    {
                        XMLUtilities.GetElementValue(xmlDoc, root, "Counter", "Value", ref _LicTrialCounter);
                    }

                    //for Activated
                    XmlElement activaE = XMLUtilities.GetElement(xmlDoc, root, "Activated");
                    // Value and Date are also read as attributes of the Activated element itself.
                    // These reads come last, so any values they find are the ones that remain.
                    XMLUtilities.GetAttribute(xmlDoc, activaE, "Value", ref _sysbActivatedLic);//Activated.
                    XMLUtilities.GetAttribute(xmlDoc, activaE, "Date", ref _sysLicActivatedFrom);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                Bugout.WriteException(ex);
            }
            return false;
        }

        /// <summary>
        /// Does nothing if the file is missing. Each call also stamps the creation time from
        /// _sysCreated, keeping it in step with the stored CreatedTime.
        /// </summary>
        private void SetFileAttr(FileAttributes fattr)
        {
            try
            {
                if (File.Exists(LicenseModel._memsysFullPath))
                {
                    File.SetAttributes(LicenseModel._memsysFullPath, fattr);
                    File.SetCreationTime(LicenseModel._memsysFullPath, _sysCreated);
                }
            }
            catch (System.Exception ex)
            {
                Bugout.WriteException(ex);
            }
        }

        #endregion

        #region Others
        /// <summary>
        /// Do update the license gage Current Count information to system file.
        /// </summary>
        /// <returns></returns>
        public bool SaveLicenseCounter()
        {
            try
            {
                // Only edits an existing file; if the file is missing, it returns false and
                // creates nothing.
                if (File.Exists(LicenseModel._memsysFullPath))
                {
                    StreamReader fStream = new StreamReader(LicenseModel._memsysFullPath, Encoding.Unicode);
                    char[] temp = new char[10000];//This size should be enough to store xml content
                    int multiLength = fStream.Read(temp, 0, temp.Length);
                    fStream.Close();
                    string encodeString = new string(temp);
                    encodeString = encodeString.Replace("\0", string.Empty);//Remove  additional space, so decode string should end normally.
                    string decodeString = CipherCryptHelper.Decrypt(encodeString, _publicKey);

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(decodeString);

                    //change it's value now
                    var candis = xmlDoc.GetElementsByTagName("Counter");
                    XmlElement cntEl = null;
                    // The flat layout's Counter element is looked for first. If none is found, the
                    // first CounterForTrial from the LicenseInfo group is used.
                    foreach (XmlNode cnde in candis)
                    {
                        XmlElement ele = (XmlElement)cnde;
                        if (ele.Name == "Counter")
                        {
                            cntEl = ele;
                            break;
                        }
                    }
                    if (cntEl == null)
                    {
                        candis = xmlDoc.GetElementsByTagName("CounterForTrial");
                        cntEl = (XmlElement)candis.Item(0);
                    }
                    if (cntEl != null)
                    {
                        // Only this Value attribute changes. Every other element of the decrypted
                        // document, including LastVisit, is re-encrypted as it was.
                        XmlNode attr = XMLUtilities.GetAttribute(xmlDoc, cntEl, "Value");
                        attr.Value = _LicTrialCounter.ToString();
                        string result = CipherCryptHelper.Encrypt(xmlDoc.InnerXml, _publicKey);
                        //write the string into the file
                        SetFileAttr(FileAttributes.Normal);
                        // Overwrites in place instead of deleting; the creation time is still
                        // restamped by the SetFileAttr call that follows.
                        StreamWriter sw = new StreamWriter(LicenseModel._memsysFullPath, false, Encoding.Unicode);//clean file and then write the new string again
                        sw.Write(result);
                        sw.Close();
                        SetFileAttr(FileAttributes.Hidden | FileAttributes.System);
                    }
                    else return false;
                }
                else return false;
            }
            catch (System.Exception ex)
            {
                Bugout.WriteException(ex);
                return false;
            }
            return true;
        }
        #endregion

        #region  MAPPS PARTS

        /// <summary>
        /// Save the MemorySystem(mainly save the Created Time and last visit time ).
        /// </summary>
        /// <returns>whether or not save the file successfully</returns>
        internal bool MappsSave()
        {
            // Writes a reduced layout with no LicenseInfo or Activated group but with PopWindow.
            // It returns true only after the write and the attribute change have both finished.
            bool bRet = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.PreserveWhitespace = true;

                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", Encoding.Unicode.EncodingName, "yes");
                xmlDoc.AppendChild(xmldecl);

                XmlComment cmt = xmlDoc.CreateComment("NC Gage Memory System File.");
                xmlDoc.AppendChild(cmt);

                var xmlnode = xmlDoc.CreateNode(XmlNodeType.Element, "MemorySystem", string.Empty);
                xmlDoc.AppendChild(xmlnode);

                XMLUtilities.CreateElement(xmlDoc, xmlnode, "FormatVersion", "Number", _FormatNumber);
                XMLUtilities.CreateElement(xmlDoc, xmlnode, "CreatedTime", "Value", _sysCreated);
                // Stamps the current UTC time rather than the loaded _sysLastVisit.
                XMLUtilities.CreateElement(xmlDoc, xmlnode, "LastVisit", "Date", DateTime.UtcNow);
                XMLUtilities.CreateElement(xmlDoc, xmlnode, "PopWindow", "Enabled", _popWindow);

                #region Trial
                var activateE = XMLUtilities.AddElement(xmlDoc, xmlnode, "TrialSetup");
                XMLUtilities.CreateElement(xmlDoc, activateE, "ActivateTrial", "Value", _ActivateTrial);
                XMLUtilities.CreateElement(xmlDoc, activateE, "TrialFrom", "Value", _TrialFrom);
                XMLUtilities.CreateElement(xmlDoc, activateE, "LastWarnDate", "Value", _LastWarningDate);
                #endregion

                string result = CipherCryptHelper.Encrypt(xmlDoc.InnerXml, _publicKey);
                //Kill the old file,we need to create a new one
                if (File.Exists(LicenseModel._memsysFullPath))
                {
                    SetFileAttr(FileAttributes.Normal);
                    File.Delete(LicenseModel._memsysFullPath);
                }
                //write the string into the file
                StreamWriter sw = new StreamWriter(LicenseModel._memsysFullPath, false, Encoding.Unicode);
                sw.Write(result);
                sw.Close();
                SetFileAttr(FileAttributes.Hidden | FileAttributes.System);
                bRet = true;
            }
            catch (System.Exception ex)
            {
                Bugout.WriteException(ex);
            }
            return bRet;
        }

        /// <summary>
        /// Load from current file.
        /// </summary>
        /// <returns></returns>
        internal bool MappsLoad()
        {
            try
            {
                // A missing file returns false without logging anything.
                if (!File.Exists(LicenseModel._memsysFullPath))
                {
                    return false;
                }

                StreamReader fStream = new StreamReader(LicenseModel._memsysFullPath, Encoding.Unicode);
                char[] temp = new char[10000];//This size should be enough to store xml content
                int multiLength = fStream.Read(temp, 0, temp.Length);
                fStream.Close();
                string encodeString = new string(temp);
                encodeString = encodeString.Replace("\0", string.Empty);//Remove  additional space, so decode string should end normally.
                string decodeString = CipherCryptHelper.Decrypt(encodeString, _publicKey);

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(decodeString);

                XmlElement root = null;
                // The root is looked up by the MemorySystem name only, unlike Load, which also
                // accepts NCGageSystem.
                root = XMLUtilities.GetRootElement(xmlDoc, "MemorySystem");

                //Load the value from the xml document
                int LicFormatNum = 0;
                XMLUtilities.GetElementValue(xmlDoc, root, "FormatVersion", "Number", ref LicFormatNum);
                XMLUtilities.GetElementValue(xmlDoc, root, "CreatedTime", "Value", ref _sysCreated);
                XMLUtilities.GetElementValue(xmlDoc, root, "LastVisit", "Date", ref _sysLastVisit);
                // PopWindow exists only in formats above 6; older files keep the field's default
                // of 1.
                if (LicFormatNum > 6)
                    XMLUtilities.GetElementValue(xmlDoc, root, "PopWindow", "Enabled", ref _popWindow);

                if (LicFormatNum > 7)// since NC Gage 3.5
                {
                    #region Trial
                    XmlElement activaE = XMLUtilities.GetElement(xmlDoc, root, "TrialSetup");
                    // TrialSetup is optional here; if it is absent, the trial fields keep their
                    // current values.
                    if (activaE != null)
                    {
                        XMLUtilities.GetElementValue(xmlDoc, activaE, "ActivateTrial", "Value", ref _ActivateTrial);//Activated.
                        XMLUtilities.GetElementValue(xmlDoc, activaE, "TrialFrom", "Value", ref _TrialFrom);
                        XMLUtilities.GetElementValue(xmlDoc, activaE, "LastWarnDate", "Value", ref _LastWarningDate);
                    }
                    #endregion
                }

                return true;
            }
            catch (System.Exception ex)
            {
                Bugout.WriteException(ex);
            }
            return false;
        }
        #endregion

        #region Common for both mapps and normal
        /// <summary>
        /// Writes the top-level times and the LicenseInfo group that Load's newer branch expects.
        /// Type is stored as the enum name so Enum.Parse in Load can turn it back into a value.
        /// </summary>
        internal void SaveMemSysCommon(XmlDocument xmlDoc, XmlNode xmlnode)
        {
            XMLUtilities.CreateElement(xmlDoc, xmlnode, "CreatedTime", "Value", _sysCreated);
            XMLUtilities.CreateElement(xmlDoc, xmlnode, "LastVisit", "Date", DateTime.UtcNow);

            var licinfoE = XMLUtilities.AddElement(xmlDoc, xmlnode, "LicenseInfo");
            XMLUtilities.CreateElement(xmlDoc, licinfoE, "LicenseGenTime", "Value", _sysLicGenTime);
            XMLUtilities.CreateElement(xmlDoc, licinfoE, "Type", "Value", _syseLicType.ToString());
            XMLUtilities.CreateElement(xmlDoc, licinfoE, "CounterForTrial", "Value", _LicTrialCounter);
        }
        #endregion
    }
}
