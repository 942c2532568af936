/*
 * Builds an XML report of rotary-table calibration results from the RotaryTables data given at
 * construction, as the CreateDocument override of CalibrationStatistics. The document opens with a
 * declaration and a RotaryTables root. The root first receives the machine details from
 * MachineStatics, then one RotaryTable element per table in collection order. Each table element
 * holds its identity and time, the calibration Settings including the artifact tool, and a
 * Reporting section with the axis results and one Sphere element per measured sphere. Most numeric
 * values pass through GlobalUtility.FormatStatValue with the argument 6 and are handed to
 * XMLUtilities.CreateElement under the name "Value".
 */
using System.Xml;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Schema.Table;

namespace NCLiteCore.Stastistics
{
    public class TableCalibrationStatistics : CalibrationStatistics
    {
        /// <summary>
        /// Source data read by CreateDocument and set only by the constructor, so a null passed
        /// there makes CreateDocument throw NullReferenceException at the outer loop.
        /// </summary>
        private RotaryTables _rotaryTables = null;

        /// <summary>
        /// rotary table calibration data from calibration program
        /// </summary>
        public TableCalibrationStatistics(RotaryTables rotaryTables)
        {
            _rotaryTables = rotaryTables;
        }

        protected override XmlDocument CreateDocument()
        {
            XmlDocument xml = new XmlDocument();
            // With whitespace preserved, XmlDocument.Save adds no indentation, so the saved text
            // contains only the nodes created here.
            xml.PreserveWhitespace = true;
            XmlDeclaration xmldecl;
            // Declares version 1.0, the UTF-16 encoding name taken from Encoding.Unicode.WebName,
            // and standalone="yes". It is appended before the root so it stays the first node.
            xmldecl = xml.CreateXmlDeclaration("1.0", System.Text.Encoding.Unicode.WebName, "yes");
            xml.AppendChild(xmldecl);
            XmlElement root = xml.CreateElement("RotaryTables");
            xml.AppendChild(root);
            // The machine details are appended before any RotaryTable element, so they come first
            // under the root.
            MachineStatics machineStatics = new MachineStatics();
            machineStatics.AppendTo(xml, root);
            foreach (RotaryTablesRotaryTable rotaryTable in _rotaryTables.RotaryTable)
            {
                XmlElement rotaryTableEle = XMLUtilities.CreateElement(xml, root, "RotaryTable");
                XMLUtilities.CreateElement(xml, rotaryTableEle, "SpindleType", "Value", rotaryTable.SpindleType.ToString());
                XMLUtilities.CreateElement(xml, rotaryTableEle, "AxisID", "Value", rotaryTable.AxisID.ToString());
                // These three values use plain ToString rather than FormatStatValue, so their text
                // is whatever each type's ToString gives.
                XMLUtilities.CreateElement(xml, rotaryTableEle, "CalibrationTime", "Value", rotaryTable.CalibrationTime.ToString());

                XmlElement settingsEle = XMLUtilities.CreateElement(xml, rotaryTableEle, "Settings");
                // Settings, ArtifactTool, Reporting and AxisInfo are dereferenced without checks,
                // so a null in any of them throws NullReferenceException and no document is
                // returned.
                Settings settings = rotaryTable.Settings;
                XmlElement artifactToolEle = XMLUtilities.CreateElement(xml, settingsEle, "ArtifactTool");
                XMLUtilities.CreateElement(xml, artifactToolEle, "Center", "Value", GlobalUtility.FormatStatValue(settings.ArtifactTool.Center, 6));
                XMLUtilities.CreateElement(xml, artifactToolEle, "StemVector", "Value", GlobalUtility.FormatStatValue(settings.ArtifactTool.StemVector, 6));
                XMLUtilities.CreateElement(xml, artifactToolEle, "Radius", "Value", GlobalUtility.FormatStatValue(settings.ArtifactTool.Radius, 6));
                XMLUtilities.CreateElement(xml, artifactToolEle, "RotaryABC", "Value", GlobalUtility.FormatStatValue(settings.ArtifactTool.RotaryABC, 6));
                XMLUtilities.CreateElement(xml, settingsEle, "FeedRate", "Value", GlobalUtility.FormatStatValue(settings.FeedRate, 6));
                XMLUtilities.CreateElement(xml, settingsEle, "Prehit", "Value", GlobalUtility.FormatStatValue(settings.Prehit, 6));
                XMLUtilities.CreateElement(xml, settingsEle, "SafeHeight", "Value", GlobalUtility.FormatStatValue(settings.SafeHeight, 6));
                // UsedWorkOffset here and PointsPerSphere below are passed as they are, without
                // FormatStatValue.
                XMLUtilities.CreateElement(xml, settingsEle, "UsedWorkOffset", "Value", settings.UsedWorkOffset);
                XMLUtilities.CreateElement(xml, settingsEle, "Positions", "Value", GlobalUtility.FormatStatValue(settings.Positions, 6));
                XMLUtilities.CreateElement(xml, settingsEle, "PointsPerSphere", "Value", settings.PointsPerSphere);

                XmlElement reportingEle = XMLUtilities.CreateElement(xml, rotaryTableEle, "Reporting");
                RotaryTablesRotaryTableReporting reporting = rotaryTable.Reporting;
                XmlElement axisInfoEle = XMLUtilities.CreateElement(xml, reportingEle, "AxisInfo");
                XMLUtilities.CreateElement(xml, axisInfoEle, "RotateCenter", "Value", GlobalUtility.FormatStatValue(reporting.AxisInfo.RotateCenter, 6));
                XMLUtilities.CreateElement(xml, axisInfoEle, "RotateVector", "Value", GlobalUtility.FormatStatValue(reporting.AxisInfo.RotateVector, 6));
                XMLUtilities.CreateElement(xml, axisInfoEle, "RotateRadius", "Value", GlobalUtility.FormatStatValue(reporting.AxisInfo.RotateRadius, 6));
                // CircleCenter is written only for rotary tables; the wrist report has no such
                // element.
                XMLUtilities.CreateElement(xml, axisInfoEle, "CircleCenter", "Value", GlobalUtility.FormatStatValue(reporting.AxisInfo.CircleCenter, 6));

                XmlElement spheresEle = XMLUtilities.CreateElement(xml, reportingEle, "Spheres");
                // The spheres are read through rotaryTable.Reporting, the same object held in
                // reporting, and are written in collection order, one Sphere element each with its
                // angle, center, radius and form error.
                foreach (Sphere sphereData in rotaryTable.Reporting.Spheres)
                {
                    XmlElement sphereEle = XMLUtilities.CreateElement(xml, spheresEle, "Sphere");
                    XMLUtilities.CreateElement(xml, sphereEle, "Angle", "Value", GlobalUtility.FormatStatValue(sphereData.Angle, 6));
                    XMLUtilities.CreateElement(xml, sphereEle, "Center", "Value", GlobalUtility.FormatStatValue(sphereData.Center, 6));
                    XMLUtilities.CreateElement(xml, sphereEle, "Radius", "Value", GlobalUtility.FormatStatValue(sphereData.Radius, 6));
                    XMLUtilities.CreateElement(xml, sphereEle, "FormError", "Value", GlobalUtility.FormatStatValue(sphereData.FormError, 6));
                }
            }

            return xml;
        }
    }
}
