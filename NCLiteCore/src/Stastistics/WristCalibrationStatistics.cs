/*
 * Builds an XML report of wrist-head calibration results from the WristHead data given at
 * construction, as the CreateDocument override of CalibrationStatistics. Under a WristHead root it
 * first appends the machine details from MachineStatics. It then adds one Wrist element per wrist,
 * in collection order, with its identity, time, Settings and a Reporting section. The layout
 * follows the rotary-table report, except that AxisInfo holds no CircleCenter and no Spheres
 * section is written.
 */
using System.Xml;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Schema.Wrist;

namespace NCLiteCore.Stastistics
{
    public class WristCalibrationStatistics : CalibrationStatistics
    {
        /// <summary>
        /// Read only by CreateDocument; a null passed to the constructor makes the loop below throw
        /// NullReferenceException.
        /// </summary>
        private WristHead _wristData = null;

        /// <summary>
        /// wrist calibration data from calibration program
        /// </summary>
        public WristCalibrationStatistics(WristHead wristData)
        {
            _wristData = wristData;
        }

        protected override XmlDocument CreateDocument()
        {
            XmlDocument xml = new XmlDocument();
            // Whitespace is preserved so that Save adds no indentation. The declaration that
            // follows names UTF-16 with standalone="yes" and is appended ahead of the root.
            xml.PreserveWhitespace = true;
            XmlDeclaration xmldecl;
            xmldecl = xml.CreateXmlDeclaration("1.0", System.Text.Encoding.Unicode.WebName, "yes");
            xml.AppendChild(xmldecl);
            XmlElement root = xml.CreateElement("WristHead");
            xml.AppendChild(root);
            MachineStatics machineStatics = new MachineStatics();
            // The machine details are appended before any Wrist element under the root.
            machineStatics.AppendTo(xml, root);
            foreach (WristHeadWrist wrist in _wristData.Wrist)
            {
                XmlElement wristEle = XMLUtilities.CreateElement(xml, root, "Wrist");
                XMLUtilities.CreateElement(xml, wristEle, "SpindleType", "Value", wrist.SpindleType.ToString());
                XMLUtilities.CreateElement(xml, wristEle, "AxisID", "Value", wrist.AxisID.ToString());
                // These three values use plain ToString rather than FormatStatValue, so their text
                // is whatever each type's ToString gives.
                XMLUtilities.CreateElement(xml, wristEle, "CalibrationTime", "Value", wrist.CalibrationTime.ToString());

                XmlElement settingsEle = XMLUtilities.CreateElement(xml, wristEle, "Settings");
                // Settings, ArtifactTool, Reporting and AxisInfo are used without null checks, so
                // a null in any of them throws and no document is returned.
                Settings settings = wrist.Settings;
                XmlElement artifactToolEle = XMLUtilities.CreateElement(xml, settingsEle, "ArtifactTool");
                XMLUtilities.CreateElement(xml, artifactToolEle, "Center", "Value", GlobalUtility.FormatStatValue(settings.ArtifactTool.Center, 6));
                XMLUtilities.CreateElement(xml, artifactToolEle, "StemVector", "Value", GlobalUtility.FormatStatValue(settings.ArtifactTool.StemVector, 6));
                XMLUtilities.CreateElement(xml, artifactToolEle, "Radius", "Value", GlobalUtility.FormatStatValue(settings.ArtifactTool.Radius, 6));
                XMLUtilities.CreateElement(xml, artifactToolEle, "RotaryABC", "Value", GlobalUtility.FormatStatValue(settings.ArtifactTool.RotaryABC, 6));
                XMLUtilities.CreateElement(xml, settingsEle, "FeedRate", "Value", GlobalUtility.FormatStatValue(settings.FeedRate, 6));
                XMLUtilities.CreateElement(xml, settingsEle, "Prehit", "Value", GlobalUtility.FormatStatValue(settings.Prehit, 6));
                XMLUtilities.CreateElement(xml, settingsEle, "SafeHeight", "Value", GlobalUtility.FormatStatValue(settings.SafeHeight, 6));
                // UsedWorkOffset and PointsPerSphere are passed as they are, while every other
                // settings value goes through FormatStatValue with the argument 6.
                XMLUtilities.CreateElement(xml, settingsEle, "UsedWorkOffset", "Value", settings.UsedWorkOffset);
                XMLUtilities.CreateElement(xml, settingsEle, "Positions", "Value", GlobalUtility.FormatStatValue(settings.Positions, 6));
                XMLUtilities.CreateElement(xml, settingsEle, "PointsPerSphere", "Value", settings.PointsPerSphere);

                XmlElement reportingEle = XMLUtilities.CreateElement(xml, wristEle, "Reporting");
                WristHeadWristReporting reporting = wrist.Reporting;
                XmlElement axisInfoEle = XMLUtilities.CreateElement(xml, reportingEle, "AxisInfo");
                // The reporting section ends after the three rotation-axis values, so no circle
                // center and no per-sphere results are written for a wrist.
                XMLUtilities.CreateElement(xml, axisInfoEle, "RotateCenter", "Value", GlobalUtility.FormatStatValue(reporting.AxisInfo.RotateCenter, 6));
                XMLUtilities.CreateElement(xml, axisInfoEle, "RotateVector", "Value", GlobalUtility.FormatStatValue(reporting.AxisInfo.RotateVector, 6));
                XMLUtilities.CreateElement(xml, axisInfoEle, "RotateRadius", "Value", GlobalUtility.FormatStatValue(reporting.AxisInfo.RotateRadius, 6));
            }

            return xml;
        }
    }
}
