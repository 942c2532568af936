/*
 * Reads an NC program XML file just far enough to return its comment text and selected spindle
 * type. It loads the document, finds the first Program element, reads FileVersion and passes all
 * three to Program.LoadComment. The spindle comes from the first attribute of
 * /Program/Command/SelectedSpindle. Any exception is logged through Bugout, and the method then
 * returns the comment it had, which stays empty unless LoadComment finished.
 */
#pragma warning disable 1591

using System;
using System.Xml;
using System.Xml.XPath;
using NCLiteCore;
using System.IO;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;

namespace NCLiteUI.Forms.Utility
{
    public class ProgramHelper
    {

        public string LoadProgramComment(string filename, out eSpindleType spindleType)
        {
            string comment = string.Empty;
            spindleType = eSpindleType.eSpindleNone;            

            try
            {
                // FileShare.ReadWrite lets the file be read while another handle still has it open
                // for writing.
                FileStream str = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlDocument p_pgmXMLNoValidate = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched during Load.
                p_pgmXMLNoValidate.XmlResolver = null;
                p_pgmXMLNoValidate.Load(str);

                XmlNodeList xmlNodes = p_pgmXMLNoValidate.GetElementsByTagName("Program");
                XmlElement prg = null;

                // loop to find Program node
                foreach (XmlNode node in xmlNodes)
                {
                    XmlElement xmlElm = (XmlElement)node;
                    if (xmlElm.Name == "Program")
                    {
                        prg = xmlElm;
                        break;
                    }
                }

                // With no Program element the result is an empty comment, and spindleType stays
                // eSpindleNone.
                if (prg == null) return comment; // if Program Node is null then Return
                int fileVersion = 0;

                if (!XMLUtilities.GetAttribute(p_pgmXMLNoValidate, prg, "FileVersion", ref fileVersion))
                    fileVersion = 0;

                XmlElement settingsElm = XMLUtilities.GetElement(p_pgmXMLNoValidate, prg, "Settings");

                int versionUsed = 0;
                if (!XMLUtilities.GetAttribute(p_pgmXMLNoValidate, settingsElm, "Version", ref versionUsed))
                    versionUsed = 0;

                XmlNode node1 = p_pgmXMLNoValidate.SelectSingleNode("/Program/Command/SelectedSpindle");
                if (node1 != null)
                {
                    string data = node1.Attributes[0].Value;
                    Console.WriteLine(data);
                    // An empty value means no spindle. Any other text must name an eSpindleType
                    // member such as "eSpindleNone"; otherwise Enum.Parse throws and the catch
                    // below logs it.
                    spindleType = string.IsNullOrEmpty(data) ? eSpindleType.eSpindleNone : (eSpindleType)Enum.Parse(typeof(eSpindleType), data); ;
                }
                else
                    spindleType = eSpindleType.eSpindleNone;
                
                Program p = new Program();
                comment = p.LoadComment(p_pgmXMLNoValidate, prg ,fileVersion);
                str.Close();
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
            }

            return comment;
        }   
    }
}
#pragma warning restore 1591
