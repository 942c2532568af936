/*
 * Keeps an in-memory table that maps each command type to the report axes listed for it, each axis
 * with a boolean flag, and writes that table to an XML file under the local user path. The
 * constructor builds the table in code. init calls Load, which only reruns that build and skips it
 * once entries exist, and then writes the table to the file; Close writes it again to the same
 * path. Callers fetch one type's entry through getAxisObjectByType, which hands back an empty
 * entry for a type not in the table. Load and SaveAs log any exception and return false instead of
 * throwing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;

using Utility.NC.Metrology;
using Utilities;

namespace NCLiteCore.ReportAxesManager
{
    public class ReportAxesManager
    {
        /// <summary>
        /// Written as the Version attribute on the root ReportAxis element by SaveAs. Nothing in
        /// this class reads it back.
        /// </summary>
        private int _ReportAxisFileSchemaNumber = 1;

        /// <summary>
        /// Ordered table with one entry per command type. Its order fixes each entry's
        /// FeatureType_N index in the saved file. getAxisObjectByType searches it front to back.
        /// </summary>
        private List<ReportAxisObject> _objList = new List<ReportAxisObject>();

        /// <summary>
        /// The table is built here, so lookups work even if init is never called.
        /// </summary>
        public ReportAxesManager()
        {
            initAxesManager();
        }

        /// <summary>
        /// The path is plain string concatenation with no separator inserted, so LocalUserPath and
        /// the constant must already join correctly. Load runs first, so the table exists before
        /// SaveAs rewrites the file from it. The file's previous content is replaced, not merged.
        /// </summary>
        public void init()
        {
            string path = NCGUtility.LocalUserPath + ConstantDef.PCD_REPORT_AXES_FILE;
            Load(path);
            SaveAs(path);
        }
        /// <summary>
        /// Writes to the same path as init. Any change made to the table since then is saved, and a
        /// failure is only logged because the bool from SaveAs is ignored.
        /// </summary>
        public void Close()
        {
            string path = NCGUtility.LocalUserPath + ConstantDef.PCD_REPORT_AXES_FILE;
            SaveAs(path);
        }

        /// <summary>
        /// Fills _objList from hard-coded data. Each block creates one ReportAxisObject for a
        /// command type, adds its axes with a flag, and appends it to the list. Because of the
        /// early return, a second call adds nothing, so entries are never duplicated.
        /// </summary>
        private void initAxesManager()
        {
            // 只処理一次
            if (_objList.Count > 0) return;

            // The same variable is reused for every block. Each block assigns a new object before
            // adding axes, so no axis lands on the previous entry.
            ReportAxisObject axisObj = null;
            // Plane
            axisObj = new ReportAxisObject(CommandType.PLANE);
            // For PLANE, X and Y are passed false and only Z true. PLANE2LINE below uses the same
            // pattern.
            axisObj.AddAxis(ExpressionType.X, false);
            axisObj.AddAxis(ExpressionType.Y, false);
            axisObj.AddAxis(ExpressionType.Z, true);
            _objList.Add(axisObj);

            // Circle
            axisObj = new ReportAxisObject(CommandType.CIRCLE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, true);
            _objList.Add(axisObj);

            // line
            axisObj = new ReportAxisObject(CommandType.LINE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            // Several linear types pass IJK_X as the only IJK component, while POS_X, POS_Y and
            // POS_Z are each added separately where they appear.
            axisObj.AddAxis(ExpressionType.IJK_X, true);
            axisObj.AddAxis(ExpressionType.DISTANCE, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);
            
            // Point
            axisObj = new ReportAxisObject(CommandType.POINT);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.IJK_X, true);
            axisObj.AddAxis(ExpressionType.DISTANCE, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);

            // Cone
            axisObj = new ReportAxisObject(CommandType.CONE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.IJK_X, true);
            axisObj.AddAxis(ExpressionType.DISTANCE, true);
            axisObj.AddAxis(ExpressionType.RADIUS, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);

            // Symmplane
            axisObj = new ReportAxisObject(CommandType.SYMMPLANE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.WIDTH, true);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            _objList.Add(axisObj);

            // Symmline
            axisObj = new ReportAxisObject(CommandType.SYMMLINE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.WIDTH, true);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            _objList.Add(axisObj);

            // Tslot
            axisObj = new ReportAxisObject(CommandType.TSLOT);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.DEPTH, true);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            _objList.Add(axisObj);

            // Trench
            axisObj = new ReportAxisObject(CommandType.TRENCH);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.DEPTH, true);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            _objList.Add(axisObj);

            // Plane2Line
            axisObj = new ReportAxisObject(CommandType.PLANE2LINE);
            axisObj.AddAxis(ExpressionType.X, false);
            axisObj.AddAxis(ExpressionType.Y, false);
            axisObj.AddAxis(ExpressionType.Z, true);
            // PLANE2LINE combines the plane pattern (X and Y false, Z true) with POS_X, POS_Y,
            // POS_Z and ANGLE, all passed true.
            axisObj.AddAxis(ExpressionType.POS_X, true);
            axisObj.AddAxis(ExpressionType.POS_Y, true);
            axisObj.AddAxis(ExpressionType.POS_Z, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);
            
            // MidPlane
            axisObj = new ReportAxisObject(CommandType.MIDPLANE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);

            // MidLine
            axisObj = new ReportAxisObject(CommandType.MIDLINE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.IJK_X, true);
            axisObj.AddAxis(ExpressionType.POS_X, true);
            axisObj.AddAxis(ExpressionType.POS_Y, true);
            axisObj.AddAxis(ExpressionType.POS_Z, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);

            // exPlane
            axisObj = new ReportAxisObject(CommandType.EXPLANE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.IJK_X, true);
            axisObj.AddAxis(ExpressionType.POS_X, true);
            axisObj.AddAxis(ExpressionType.POS_Y, true);
            axisObj.AddAxis(ExpressionType.POS_Z, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);

            // exPlane2Line
            axisObj = new ReportAxisObject(CommandType.EXPLANE2LINE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            axisObj.AddAxis(ExpressionType.DISTANCE_TO_ORIGIN, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);
            
            // MidExPlane
            axisObj = new ReportAxisObject(CommandType.MIDEXPLANE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            axisObj.AddAxis(ExpressionType.DISTANCE_TO_ORIGIN, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);

            // Lie2Lie
            axisObj = new ReportAxisObject(CommandType.LIE2LIE);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, true);
            axisObj.AddAxis(ExpressionType.IJK_X, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);

            // Pln2LnDis
            axisObj = new ReportAxisObject(CommandType.PLN2LNDIS);
            // The three distance types from here through LN2LNDIS have a single axis, OFFSET, and
            // no coordinate axes.
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            _objList.Add(axisObj);
            
            // Pln2PlnDis
            axisObj = new ReportAxisObject(CommandType.PLN2PLNDIS);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            _objList.Add(axisObj);

            // Ln2LnDis
            axisObj = new ReportAxisObject(CommandType.LN2LNDIS);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            _objList.Add(axisObj);
            
            // Pnt2PlDis
            axisObj = new ReportAxisObject(CommandType.PNT2PLDIS);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            _objList.Add(axisObj);

            // Pnt2Pnt
            axisObj = new ReportAxisObject(CommandType.PNT2PNT);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            _objList.Add(axisObj);

            // Les2Pnt
            axisObj = new ReportAxisObject(CommandType.LIEPNT);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            // For LIEPNT, POS_Z is added before POS_X. That is the order in which the calls are
            // made here.
            axisObj.AddAxis(ExpressionType.POS_Z, true);
            axisObj.AddAxis(ExpressionType.POS_X, true);
            _objList.Add(axisObj);

            // Lie2Point
            axisObj = new ReportAxisObject(CommandType.LIE2POINT);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.IJK_X, true);
            axisObj.AddAxis(ExpressionType.ANGLE, true);
            _objList.Add(axisObj);

            // Ple2Pnt
            axisObj = new ReportAxisObject(CommandType.PLEPNT);
            axisObj.AddAxis(ExpressionType.X, true);
            axisObj.AddAxis(ExpressionType.Y, true);
            axisObj.AddAxis(ExpressionType.Z, false);
            axisObj.AddAxis(ExpressionType.IJK_X, true);
            axisObj.AddAxis(ExpressionType.POS_Z, true);
            axisObj.AddAxis(ExpressionType.POS_X, true);
            axisObj.AddAxis(ExpressionType.DEVIATION, true);
            _objList.Add(axisObj);

            // Levelluv
            axisObj = new ReportAxisObject(CommandType.LEVELLUV);
            // LEVELLUV carries only LUV_WEIGHT, with no coordinate axes.
            axisObj.AddAxis(ExpressionType.LUV_WEIGHT, true);
            _objList.Add(axisObj);

            // Plnpnt
            axisObj = new ReportAxisObject(CommandType.PLNPNT);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            _objList.Add(axisObj);

            // ExpCone
            axisObj = new ReportAxisObject(CommandType.EXPCONE);
            // The three cone-related entries each carry one PIERCEPOINT component: X for EXPCONE,
            // Y for LINCONE and Z for VECCONE.
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            axisObj.AddAxis(ExpressionType.PIERCEPOINT_X, true);
            _objList.Add(axisObj);

            // LinCone
            axisObj = new ReportAxisObject(CommandType.LINCONE);
            axisObj.AddAxis(ExpressionType.OFFSET, true);
            axisObj.AddAxis(ExpressionType.PIERCEPOINT_Y, true);
            _objList.Add(axisObj);

            // VecCone
            axisObj = new ReportAxisObject(CommandType.VECCONE);
            axisObj.AddAxis(ExpressionType.PIERCEPOINT_Z, true);
            _objList.Add(axisObj);

            // Axis2Axis
            axisObj = new ReportAxisObject(CommandType.AXIS2AXIS);
            axisObj.AddAxis(ExpressionType.DISTANCE_TO_AXIS, true);
            _objList.Add(axisObj);

            // ATS Feature Wear
            axisObj = new ReportAxisObject(CommandType.ATS_FEATURE_WEAR);
            // This is the last entry added, so it gets the highest FeatureType_N index when saved.
            axisObj.AddAxis(ExpressionType.BASE_WEAR, true);
            _objList.Add(axisObj);
        }

        /// <summary>
        /// Linear search that returns true with the first entry whose featureType equals cmdType.
        /// If the table held two entries of the same type, the later one would never be returned.
        /// </summary>
        public bool getAxisObjectByType(CommandType cmdType, out ReportAxisObject axisObj)
        {
            axisObj = null;
            // If the list is empty, the search is skipped and control falls through to the blank
            // fallback.
            if (_objList.Count > 0)
            {
                IEnumerator<ReportAxisObject> objEnum = _objList.GetEnumerator();
                while (objEnum.MoveNext())
                {
                    // The out parameter is assigned on every step. If no type matches, it still
                    // holds the last list entry after the loop, and only the assignment below the
                    // loop replaces it.
                    axisObj = objEnum.Current;
                    if (axisObj.featureType == cmdType)
                        return true;
                }
            }
            // No entry for this type: callers read the object without checking the result, so
            // they get one that allows no axis and has none on by default.
            axisObj = new ReportAxisObject(cmdType);
            // The fallback object is not added to _objList, so each miss creates a new one and
            // repeated misses do not grow the table.
            return false;
        }

        /// <summary>
        /// Builds the whole document in memory, then writes it to fullName. Nested structure:
        /// ReportAxis (Version) &gt; AxisTable (FeatureCount) &gt; FeatureType_N (Type, AxesCount)
        /// &gt; Axis_M (Name, SetDefault). For example, LINE is the third entry added, so it
        /// becomes FeatureType_2, with Axis_0 through Axis_5 when its axesSettings holds the six
        /// axes added for it. Returns true only after the file is written.
        /// </summary>
        public bool SaveAs(string fullName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                // XML的檔頭
                xmlDoc.PreserveWhitespace = true;
                // The encoding field of the declaration is filled with the EncodingName string of
                // Encoding.Unicode, and standalone is set to yes.
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", Encoding.Unicode.EncodingName, "yes");
                xmlDoc.AppendChild(xmldecl);

                // XML的註解
                XmlComment comment = xmlDoc.CreateComment("NC Gage Axes Report");
                xmlDoc.AppendChild(comment);

                // 建立 ReportAxis 節點
                XmlElement reportAxisElement = xmlDoc.CreateNode(XmlNodeType.Element, "ReportAxis", string.Empty) as XmlElement;
                xmlDoc.AppendChild(reportAxisElement);
                // Major Version
                XMLUtilities.AddAttribute(xmlDoc, reportAxisElement, "Version", _ReportAxisFileSchemaNumber, true);

                XmlElement axisTableElement = xmlDoc.CreateElement("AxisTable");
                // FeatureCount is taken from the list size at save time, so it always matches the
                // number of FeatureType_N children written below.
                XMLUtilities.AddAttribute(xmlDoc, axisTableElement, "FeatureCount", _objList.Count, true);
                reportAxisElement.AppendChild(axisTableElement);

                // 把欄位設定存檔
                IEnumerator<ReportAxisObject> objEnum = _objList.GetEnumerator();
                int indexFeature = 0;
                while (objEnum.MoveNext())
                {
                    ReportAxisObject aObj = objEnum.Current;
                    // Element names carry the index because each entry gets its own numbered tag
                    // rather than a repeated tag name. The counter goes up right after use, so
                    // numbering starts at 0.
                    string strFeatureName = string.Format("FeatureType_{0}", indexFeature); indexFeature++;
                    XmlElement featureNameElement = xmlDoc.CreateElement(strFeatureName);
                    // Type
                    XMLUtilities.AddAttribute(xmlDoc, featureNameElement, "Type", aObj.featureType.ToString(), true);
                    // Number of Axes
                    XMLUtilities.AddAttribute(xmlDoc, featureNameElement, "AxesCount", aObj.axesSettings.Count, true);
                    axisTableElement.AppendChild(featureNameElement);

                    IEnumerator<ReportAxis> axesEnum = aObj.axesSettings.GetEnumerator();
                    // The axis counter restarts for each feature, so every FeatureType_N element
                    // has its own Axis_0, Axis_1 and so on.
                    int indexAxis = 0;
                    while (axesEnum.MoveNext())
                    {
                        // strFeatureName is reused here to hold the axis element name. The feature
                        // element was already created from it above, so overwriting it does not
                        // rename that element.
                        strFeatureName = string.Format("Axis_{0}", indexAxis); indexAxis++;

                        ReportAxis axis = axesEnum.Current;
                        // Type
                        XmlElement axisNameElement = xmlDoc.CreateElement(strFeatureName);
                        // Name is the axis value's ToString() text and SetDefault is the axis's
                        // setDefault value.
                        XMLUtilities.AddAttribute(xmlDoc, axisNameElement, "Name", axis.AxisName.ToString(), true);
                        XMLUtilities.AddAttribute(xmlDoc, axisNameElement, "SetDefault", axis.setDefault, true);
                        featureNameElement.AppendChild(axisNameElement);
                    }
                }

                // File.Delete does not throw when the file is missing, so a first save goes
                // straight on to creating it. FileMode.Create would also truncate an existing
                // file.
                File.Delete(fullName);
                // FileShare.ReadWrite lets other handles read or write the file while this stream
                // is open.
                FileStream fs = new FileStream(fullName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                xmlDoc.Save(fs);
                fs.Close();

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, whether from building the XML, deleting or writing the file, ends
                // here. It is logged through InfoManager and Bugout and reported as false, so
                // callers never see it thrown.
                NCGUtility.InfoManager.AddBasicInformation("ReportAxisManager Save Exception >> {0}", ex.Message);
                Bugout.CreateException(ex);
                Bugout.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true when the table build completes. The file at fullName is not opened here, so
        /// the table after Load is always the built-in one, never the saved one.
        /// </summary>
        public bool Load(string fullName)
        {
            try
            {
                // After the constructor has run, this returns at once because the list already
                // holds entries.
                initAxesManager();
                return true;
            }
            catch (Exception ex)
            {
                NCGUtility.InfoManager.AddBasicInformation("ReportAxisManager Load Exception >> {0}", ex.Message);
                Bugout.CreateException(ex);
                Bugout.WriteException(ex);
                return false;
            }
        }
    }
}
