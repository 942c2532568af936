/*
 * Writes the current program to an XML report and can convert such a report into a CSV file.
 * ExportToXML fetches the current program and builds the document in a fixed order: declaration
 * and comment, an ExecutionTransaction root stamped with the export time, the machine block, a
 * PartData element with the program name, then whatever each command appends as the command chain
 * is walked. XmlToCSV is a separate step: it makes sure an XSLT file sits beside the report,
 * transforms the report into a file of the same name with a .csv extension, and then deletes the
 * XML.
 */
using System;

using System.Xml;

using System.Xml.Xsl;
using System.IO;
using System.Text;
using System.Reflection;

using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;

using NCLiteCore.Commands;

namespace NCLiteCore
{
   /// <summary>
   /// Create XMLOutputData
   /// </summary>
   public class XmlOutputData
   {
      #region Constants
      /// <summary>
      /// These strings are written into the output, so changing them changes the files produced;
      /// TRACE_FIELD serves both as comment text and as a command type value.
      /// </summary>
      internal const string UNIT = "Unit";
      internal const string TRACE_FIELD = "Trace Field";
      internal const string COMMAND = "Command";
      internal const string TYPE = "Type";
      internal const string SPINDLE_TYPE = "Spindle Type";
      internal const string FIRST = "First";
      internal const string SECOND = "Second";
      #endregion

      /// <summary>
      /// Initialize a new instance of the XmlOutputData class.
      /// </summary>
      public XmlOutputData() { }

      /// <summary>
      /// Create default Xml header.
      /// </summary>
      /// <returns>An XmlDocument.</returns>
      private XmlDocument CreateXmlHeader()
      {
         XmlDocument xmlDoc = new XmlDocument();
         xmlDoc.PreserveWhitespace = true;  //No automatic breaking and indents.

         XmlDeclaration xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
         xmlDoc.AppendChild(xmlDecl);

         // Added after the declaration and before the root, so the comment sits in the prolog.
         XmlComment comment = xmlDoc.CreateComment("NC Gage XML output File.");
         xmlDoc.AppendChild(comment);

         return xmlDoc;
      }
      /// <summary>
      /// Create the program header.
      /// </summary>
      /// <param name="xmlDoc">The xml document.</param>
      /// <returns>xmlNode.</returns>
      private XmlNode CreateProgramHeader(XmlDocument xmlDoc, string lastexectime)
      {
         // Create root node
         XmlNode rootNode = xmlDoc.CreateElement("ExecutionTransaction");
         XMLUtilities.AddAttribute(xmlDoc, (XmlElement) rootNode, "DateTime", lastexectime, true);
         // This is the single document element, and all further content is added beneath it.
         xmlDoc.AppendChild(rootNode);

         return rootNode;
      }

      /// <summary>
      /// Create trace field for document
      /// </summary>
      private XmlElement CreateTraceField(XmlDocument xmlDoc, XmlNode root, string name)
      {
         XmlComment comment = xmlDoc.CreateComment(TRACE_FIELD);
         root.AppendChild(comment);

         XmlElement ele = XMLUtilities.CreateElement(xmlDoc, (XmlElement) root, COMMAND, TYPE, TRACE_FIELD);

         XmlElement property = XMLUtilities.AddDataField(xmlDoc, ele, PCDDataTypes.PCDSTRING, SPINDLE_TYPE);
         string spindleTypeStr = string.Empty;
         // For the OEM_FORBD OEM, the spindle is reported as First or Second, and every type other
         // than FIRSTSPINDLE counts as Second; other OEMs get the spindle type's ToString text.
         if (Utilities.NCGUtility.OEM == Utility.NC.Metrology.eOEMType.OEM_FORBD)
            spindleTypeStr = (Core.GlobalManager.SaveSpindleType == Kinematics.eSpindleType.FIRSTSPINDLE) ? FIRST : SECOND;
         else
            spindleTypeStr = Core.GlobalManager.SaveSpindleType.ToString();

         XMLUtilities.AddProperty(xmlDoc, property, "Value", spindleTypeStr);

         property = XMLUtilities.AddDataField(xmlDoc, ele, PCDDataTypes.PCDLONG, UNIT);
         XMLUtilities.AddProperty(xmlDoc, property, "Value", Core.GlobalManager.ReportUnit.ToString());
         return ele;
      }

      /// <summary>
      /// Output the program to a Xml file
      /// </summary>
      private void XMLOutput(Program prg, String filename)
      {
         ////
         //// Create Xml header
         ////
         XmlDocument xmlDoc = CreateXmlHeader();

         ////
         //// Create Program Header.
         ////
         XmlNode rootNode = CreateProgramHeader(xmlDoc, Utilities.DateTimeUtility.FileDateTimeNow());

         ////
         //// Machine Header
         ////
         var machine = new NCLiteCore.Stastistics.MachineStatics();
         // Machine data goes in before PartData and before the command output.
         machine.AppendTo(xmlDoc, (XmlElement) rootNode);
         
         ////
         //// Part Data
         ////
         XmlElement ele = XMLUtilities.CreateElement(xmlDoc, (XmlElement) rootNode, "PartData", "PartName", prg.Name);

         ////
         //// Command Part
         ////
         Command cmd = prg.GetCommand(0);
         // Follows the NextCommand chain from the first command until it reaches null; each
         // command writes its own elements under the root, so the output follows the order of the
         // chain.
         for (; cmd != null; cmd = cmd.NextCommand)
         {
            cmd.XmlOutput(xmlDoc, rootNode);
         }

         // FileMode.Create replaces any existing file with the same name.
         FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
         xmlDoc.Save(fileStream);
         fileStream.Close();
      }

      /// <summary>
      /// Export to XML file.
      /// </summary>
      /// <param name="filepath">The XML file path.</param>
      public void ExportToXML(string filepath)
      {
         // Exports whichever program ProgramsManager reports as current.
         Program prg = ProgramsManager.GetCurrentProgram();
         XMLOutput(prg, filepath);
      }

      /// <summary>
      /// The the XML program from XML file to csvFile
      /// </summary>
      /// <param name="xmlFilePath">The xml file path.</param>
      public void XmlToCSV(string xmlFilePath)
      {
         string dirPath = Path.GetDirectoryName(xmlFilePath);
         string orgXSLPath = GetXSLLocation();
         // Example: for out\run.xml, the stylesheet is out\csv.xsl and the output is out\run.csv.
         string xslPath = dirPath + "\\csv.xsl";
         string csvPath = Path.ChangeExtension(xmlFilePath, ".csv");
         try
         {
            //Copy to the current directory
            if (!File.Exists(xslPath))
            {
               string currentDir = GetCurrentDir();
               // The copy happens only when no csv.xsl exists there yet, so an existing file in
               // that folder is used as it is and is not refreshed.
               File.Copy(orgXSLPath, xslPath);
            }

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, references in the file to external resources are not fetched while
            // loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFilePath);

            XslCompiledTransform xslProgPCD = new XslCompiledTransform();
            xslProgPCD.Load(xslPath);

            XmlTextWriter xmlOutPCD = new XmlTextWriter(csvPath, Encoding.UTF8);
            xslProgPCD.Transform(xmlDoc, null, xmlOutPCD);

            // The writer is closed before the source is deleted, so the CSV is complete first.
            xmlOutPCD.Close();

            //Clean up
            if (File.Exists(xmlFilePath))
            {
               // The XML report is removed only after the CSV has been written; any earlier
               // exception skips this delete and leaves the report in place.
               File.Delete(xmlFilePath);
            }
         }
         catch (System.Exception ex)
         {
            //LogFile our the exception
            Bugout.WriteException(ex);
            // Exceptions are handed to Bugout and are not rethrown here.
            Bugout.CreateException(ex);
         }
      }

      private string GetXSLLocation()
      {
         string exeDir = GetCurrentDir();
         // The packaged stylesheet lives in an XSLT folder next to the entry assembly.
         return exeDir + "\\XSLT\\" + ConstantDef.PCD_CSV_XSLT;
      }

      private string GetCurrentDir()
      {
         return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
      }
   }
}
