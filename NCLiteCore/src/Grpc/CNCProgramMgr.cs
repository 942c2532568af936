/*
 * Keeps one CNCProgramInfo in memory and stores it as attributes on a single CNCProgram element in
 * cncProgram.xml under NCGApplication.LocalUserPath. Callers change the held info inside
 * UpdateProgramInfo, which runs their action and an optional Save under one lock. Load reads the
 * file back and replaces the held info. Save and Load share the attribute names and the
 * yyyyMMddHHmmss time format, so a change to one must be made in the other.
 */
#region Using

using System;
using System.IO;
using System.Text;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using static Garrolor.Software.NCGage.HelperLib.XMLUtilities;
using System.Xml;
using System.Globalization;

#endregion Using

namespace NCLiteCore.Grpc
{
    public class CNCProgramMgr
    {
        #region Field variable

        /// <summary>
        /// Starts as a default instance. Only a Load that finds both the file and its CNCProgram
        /// element replaces it; a missing file or element leaves it as it was.
        /// </summary>
        private CNCProgramInfo m_cncProgramInfo = new CNCProgramInfo();
        private object _lock = new object();
        private readonly string _cncProgram = "cncProgram.xml";

        #endregion Field variable

        #region Property
        /// <summary>
        /// Edits made through this property outside UpdateProgramInfo are not guarded by _lock.
        /// </summary>
        public CNCProgramInfo CNCProgramInfo
        {
            get { return m_cncProgramInfo; }
        }

        #endregion Property

        #region UpdateProgramInfo
        public void UpdateProgramInfo(Action updateOrSaveAction, bool save)
        {
            // The lock is held across both the action and the save, so a second caller cannot
            // change the info between the first caller's update and its write to disk.
            lock (_lock)
            {
                updateOrSaveAction.Invoke();
                // Save is given the held field, so the file reflects whatever the action left in
                // m_cncProgramInfo.
                if(save) Save(m_cncProgramInfo);
            }
        }
        #endregion UpdateProgramInfo

        #region Save
        public void Save(CNCProgramInfo info)
        {
            using (new InvariantCultureContext())
            {
                string fileName = NCGApplication.LocalUserPath + _cncProgram;

                XmlDocument myDoc = new XmlDocument();
                myDoc.PreserveWhitespace = true;

                XmlDeclaration newChild = myDoc.CreateXmlDeclaration("1.0", Encoding.Unicode.EncodingName, "yes");
                myDoc.AppendChild(newChild);
                XmlComment newComment = myDoc.CreateComment("CNC Program Info.");
                myDoc.AppendChild(newComment);
                XmlNode newRoot = myDoc.CreateNode(XmlNodeType.Element, "CNCProgram", "");

                myDoc.AppendChild(newRoot);
                // The point counts are written as integers; Load reads them back through the int
                // overload of GetAttribute.
                AddAttribute(myDoc, (XmlElement)newRoot, "TotalNumberOfCNCPoints", info.TotalNumberOfCNCPoints, true);
                AddAttribute(myDoc, (XmlElement)newRoot, "CurrentNoOfCNCPoints", info.CurrentNoOfCNCPoints, true);
                AddAttribute(myDoc, (XmlElement)newRoot, "CNCProgramName", info.CNCProgramName, true);
                AddAttribute(myDoc, (XmlElement)newRoot, "CNCProgramFullPath", info.CNCProgramFullPath, true);
                AddAttribute(myDoc, (XmlElement)newRoot, "ReportFullPath", info.ReportFullPath, true);
                // Times are written as 14 digits: four for the year, then two each for month, day,
                // 24-hour hour, minute and second. This must match the ParseExact format in Load.
                AddAttribute(myDoc, (XmlElement)newRoot, "CNCStartTime", info.CNCStartTime.ToString("yyyyMMddHHmmss"), true);
                AddAttribute(myDoc, (XmlElement)newRoot, "CNCEndTime", info.CNCEndTime.ToString("yyyyMMddHHmmss"), true);

                // An existing file is removed first, so FileMode.Create below always starts a new
                // file.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                // FileShare.ReadWrite lets other handles stay open on the file for reading or
                // writing while it is saved.
                FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                myDoc.Save(fs);
                fs.Close();
            }
        }
        #endregion Save

        #region Load
        public CNCProgramInfo Load()
        {
            using (new InvariantCultureContext())
            {
                CNCProgramInfo info = new CNCProgramInfo();

                string fileName = NCGApplication.LocalUserPath + _cncProgram;
                // Having no file yet is a normal first-run case. A default info is returned and
                // the held field is not changed.
                if (!File.Exists(fileName))
                {
                    return info;
                }
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                XmlDocument myDoc = new XmlDocument();
                // The finally closes the stream even when the XML is malformed; the XmlException
                // from Load still reaches the caller.
                try
                {
                    myDoc.Load(fs);
                }
                finally
                {
                    fs.Close();
                }

                // Only the first CNCProgram element is read; any later ones are ignored.
                XmlNodeList nodeList = myDoc.GetElementsByTagName("CNCProgram");
                if (nodeList.Count <= 0)
                {
                    return info;
                }

                XmlElement node = (XmlElement)(nodeList[0]);
                Int32 tempInt = 0;

                // Each field is set only when its attribute is found, so a missing attribute keeps
                // the CNCProgramInfo default.
                if (GetAttribute(myDoc, node, "TotalNumberOfCNCPoints", out tempInt))
                {
                    info.TotalNumberOfCNCPoints = tempInt;
                }

                if (GetAttribute(myDoc, node, "CurrentNoOfCNCPoints", out tempInt))
                {
                    info.CurrentNoOfCNCPoints = tempInt;
                }

                String tempStr = String.Empty;

                if (GetAttribute(myDoc, node, "CNCProgramName", ref tempStr))
                {
                    info.CNCProgramName = tempStr;
                }

                if (GetAttribute(myDoc, node, "CNCProgramFullPath", ref tempStr))
                {
                    info.CNCProgramFullPath = tempStr;
                }

                if (GetAttribute(myDoc, node, "ReportFullPath", ref tempStr))
                {
                    info.ReportFullPath = tempStr;
                }

                if (GetAttribute(myDoc, node, "CNCStartTime", ref tempStr))
                {
                    // ParseExact throws FormatException unless the stored text is exactly 14
                    // digits in that order, and the exception is not caught here.
                    info.CNCStartTime = DateTime.ParseExact(tempStr, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                }

                if (GetAttribute(myDoc, node, "CNCEndTime", ref tempStr))
                {
                    info.CNCEndTime = DateTime.ParseExact(tempStr, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
                }
                m_cncProgramInfo = info;
                return info;
            }            
        }

        #endregion Load
    }
}
