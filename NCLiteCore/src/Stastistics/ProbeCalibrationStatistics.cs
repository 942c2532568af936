/*
 * Renders one probe's calibration data as an XmlDocument for the base class's OutputFile, which
 * saves it to a file. The constructor only stores the ProbeData, and CreateDocument reads it each
 * time a document is requested. The tree is built from the top down: the declaration, a ProbeData
 * root, the machine block from MachineStatics, a Definition block, then one Tip element per tip
 * with its settings, error statistics and vector compensation. Each parent element is created
 * before the calls that add children to it, so the order of these steps matters.
 */
using System;
using System.Text;
using System.Xml;

using Garrolor.Software.NCGage.HelperLib;

using NCLiteCore.Schema.Probe;

namespace NCLiteCore.Stastistics
{
   /// <summary>
   /// Represents manufacture generated calibration.
   /// </summary>
   /// <remarks>
   /// The <see cref="ProbeCalibrationStatistics"/> class is responsible to render a "generated"  
   /// calibration statistics document.  This document provides metrics regarding the probe 
   /// characteristics.  This document is required to known and verified as the type supported
   /// by NC/XL.
   /// </remarks>
   public class ProbeCalibrationStatistics : CalibrationStatistics
   {
      #region Constructors
      /// <summary>
      /// The ProbeData is stored without any check; a null value fails only later, when
      /// CreateDocument reads its Definition.
      /// </summary>
      public ProbeCalibrationStatistics(ProbeData probeData)
      {
         _probeData = probeData;
      }
      #endregion

      #region Methods
      protected override XmlDocument CreateDocument()
      {
         XmlDocument xmlDoc = new XmlDocument();
         xmlDoc.PreserveWhitespace = true;  //No automatic breaking and indents.

         // The declared encoding is the web name from Encoding.Unicode. Save still writes
         // through the stream in its own encoding, so the declaration and the bytes may not match.
         XmlDeclaration xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", Encoding.Unicode.WebName, "yes");
         // The declaration is appended before the root because XmlDocument accepts a declaration
         // only as the first node.
         xmlDoc.AppendChild(xmlDecl);

         XmlElement root = xmlDoc.CreateElement("ProbeData");
         // The document can hold only one root element, so every later element is placed under
         // this one.
         xmlDoc.AppendChild(root);

         //Add machine statistics
         MachineStatics machineStats = new MachineStatics();
         // Machine details are written first under the root, ahead of Definition and Tips.
         machineStats.AppendTo(xmlDoc, root);

         //Definition
         XmlElement definitionNode = XMLUtilities.CreateElement(xmlDoc, root, "Definition");
         // Definition values are written with their own ToString, while most per-tip numbers below
         // go through GlobalUtility.FormatStatValue.
         ProbeDataDefinition definition = this._probeData.Definition;
         XMLUtilities.CreateElement(xmlDoc, definitionNode, "Type", "Value", definition.Type.ToString());
         XMLUtilities.CreateElement(xmlDoc, definitionNode, "Pocket", "Value", definition.Pocket.ToString());
         XMLUtilities.CreateElement(xmlDoc, definitionNode, "Instruction", "Value", definition.Instruction.ToString());
         XMLUtilities.CreateElement(xmlDoc, definitionNode, "NominalRadius", "Value", definition.NominalRadius.ToString());
         XMLUtilities.CreateElement(xmlDoc, definitionNode, "NominalLength", "Value", definition.NominalLength.ToString());

         //Tips
         XmlElement tipsNode = XMLUtilities.CreateElement(xmlDoc, root, "Tips");
         // Writes one Tip element per entry, in the order Tips enumerates them; with no tips the
         // Tips element stays empty.
         foreach (ProbeDataTip tip in this._probeData.Tips)
         {
            XmlElement tipNode = XMLUtilities.CreateElement(xmlDoc, tipsNode, "Tip");

            XMLUtilities.CreateElement(xmlDoc, tipNode, "CalibrationTime", "Value", tip.CalibrationTime.ToString());
            // Every FormatStatValue call in this method passes 6.
            XMLUtilities.CreateElement(xmlDoc, tipNode, "PrimaryAngle", "Value", GlobalUtility.FormatStatValue(tip.PrimaryAngle, 6));
            XMLUtilities.CreateElement(xmlDoc, tipNode, "CalType", "Value", tip.CalType.ToString());

            // Settings holds the artifact tool geometry, feed rate, prehit and work offset; the
            // calls after UsedWorkOffset target tipNode again, so those statistics sit beside
            // Settings and not inside it.
            XmlElement settingsNode = XMLUtilities.CreateElement(xmlDoc, tipNode, "Settings");
            Settings tipSettings = tip.Settings;

            //Artifact Tool
            XmlElement artifactToolNode = XMLUtilities.CreateElement(xmlDoc, settingsNode, "ArtifactTool");
            XMLUtilities.CreateElement(xmlDoc, artifactToolNode, "Center", "Value", GlobalUtility.FormatStatValue(tipSettings.ArtifactTool.Center, 6));
            XMLUtilities.CreateElement(xmlDoc, artifactToolNode, "StemVector", "Value", GlobalUtility.FormatStatValue(tipSettings.ArtifactTool.StemVector, 6));
            XMLUtilities.CreateElement(xmlDoc, artifactToolNode, "Radius", "Value", GlobalUtility.FormatStatValue(tipSettings.ArtifactTool.Radius, 6));
            XMLUtilities.CreateElement(xmlDoc, artifactToolNode, "RotaryABC", "Value", GlobalUtility.FormatStatValue(tipSettings.ArtifactTool.RotaryABC, 6));

            XMLUtilities.CreateElement(xmlDoc, settingsNode, "FeedRate", "Value", GlobalUtility.FormatStatValue(tipSettings.FeedRate, 6));
            // The element is spelled Prehit, although the property is PreHit; the element name is
            // part of the written format, so renaming it changes the output.
            XMLUtilities.CreateElement(xmlDoc, settingsNode, "Prehit", "Value", GlobalUtility.FormatStatValue(tipSettings.PreHit, 6));
            XMLUtilities.CreateElement(xmlDoc, settingsNode, "UsedWorkOffset", "Value", tipSettings.UsedWorkOffset);
            XMLUtilities.CreateElement(xmlDoc, tipNode, "UseVectorComp", "Value", tip.UseVectorComp);
            XMLUtilities.CreateElement(xmlDoc, tipNode, "FormError", "Value", GlobalUtility.FormatStatValue(tip.FormError, 6));
            XMLUtilities.CreateElement(xmlDoc, tipNode, "AxialError", "Value", GlobalUtility.FormatStatValue(tip.AxialError, 6));
            XMLUtilities.CreateElement(xmlDoc, tipNode, "RadialError", "Value", GlobalUtility.FormatStatValue(tip.RadialError, 6));
            XMLUtilities.CreateElement(xmlDoc, tipNode, "TangentialError", "Value", GlobalUtility.FormatStatValue(tip.TangentialError, 6));
            XMLUtilities.CreateElement(xmlDoc, tipNode, "NumberOfMeasuredPoints", "Value", tip.NumberOfMeasuredPoints);
            XMLUtilities.CreateElement(xmlDoc, tipNode, "MeasuredRadius", "Value", GlobalUtility.FormatStatValue(tip.MeasuredRadius, 6));
            XMLUtilities.CreateElement(xmlDoc, tipNode, "MeasuredLength", "Value", GlobalUtility.FormatStatValue(tip.MeasuredLength, 6));
            XMLUtilities.CreateElement(xmlDoc, tipNode, "Offset", "Value", GlobalUtility.FormatStatValue(tip.Offset, 6));

            // VectorCompensation and its Transform child are written for every tip, even when
            // there is no transform data.
            XmlElement vectorCompensationNode = XMLUtilities.CreateElement(xmlDoc, tipNode, "VectorCompensation");
            ProbeDataTipVectorCompensation vectorComp = tip.VectorCompensation;

            XmlElement transformNode = XMLUtilities.CreateElement(xmlDoc, vectorCompensationNode, "Transform");
            if (vectorComp.Transform != null)
            {
               ProbeDataTipVectorCompensationTransform trans = vectorComp.Transform;
               // All four parts must be present; if any one of them is null, the Transform element
               // stays empty instead of being partly filled.
               if (trans.Origin != null && trans.XVector != null &&
                  trans.YVector != null && trans.ZVector != null)
               {
                  XMLUtilities.CreateElement(xmlDoc, transformNode, "Origin", "Value", GlobalUtility.FormatStatValue(trans.Origin, 6));
                  XMLUtilities.CreateElement(xmlDoc, transformNode, "XVector", "Value", GlobalUtility.FormatStatValue(trans.XVector, 6));
                  XMLUtilities.CreateElement(xmlDoc, transformNode, "YVector", "Value", GlobalUtility.FormatStatValue(trans.YVector, 6));
                  XMLUtilities.CreateElement(xmlDoc, transformNode, "ZVector", "Value", GlobalUtility.FormatStatValue(trans.ZVector, 6));
               }
            }

            // Unlike Transform, the VectorErrors element is left out entirely when the array is
            // null or has no items.
            if (vectorComp.VectorErrors != null && vectorComp.VectorErrors.Length > 0)
            {
               XmlElement vectorErrorsNode = XMLUtilities.CreateElement(xmlDoc, vectorCompensationNode, "VectorErrors");
               foreach (string vectorError in vectorComp.VectorErrors)
               {
                  // Writes one VectorError element per array entry, in array order.
                  XMLUtilities.CreateElement(xmlDoc, vectorErrorsNode, "VectorError", "Value", GlobalUtility.FormatStatValue(vectorError, 6));
               }
            }
         }

         // The caller, OutputFile in the base class, saves this document to the requested file.
         return xmlDoc;
      }
      #endregion
      #region Fields
      /// <summary>
      /// Set only by the constructor and read only by CreateDocument.
      /// </summary>
      private ProbeData _probeData;
      #endregion
   }
}
