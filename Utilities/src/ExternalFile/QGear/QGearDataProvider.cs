/*
 * Reads, edits and writes a gear measurement definition held as one MeasurementDefinition in
 * m_GearData. LoadDataFile validates an XML file against a schema and deserializes it, and
 * SaveDataFile serializes the object back out. GetPathObjects turns the features of the first
 * component of a given GearType into Gear3DPath objects made of move, rotate and probe steps.
 * SavePathObjects writes edited Gear3DPath data, optionally with measured points, back into those
 * same features. Every lookup reads m_GearData, so nothing is found before a load succeeds, and
 * edits reach disk only when SaveDataFile runs afterwards.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;

namespace Utilities.ExternalFile.QGear
{
    public class QGearDataProvider
    {
        #region Definitions
        /// <summary>
        /// Null until a load succeeds. A failed validation or an exception leaves the previous
        /// value in place, because assignment happens only after Deserialize returns.
        /// </summary>
        private MeasurementDefinition m_GearData = null;
        /// <summary>
        /// Built once, when the object is created, from the install folder and a schema constant;
        /// LoadDataFile validates against it.
        /// </summary>
        private string pathToXsd = NCGUtility.AppInstalledFolder + ConstantDef.PCD_TABLE_GEAR_DATA_SCHEMA;
        #endregion
        public QGearDataProvider()
        {

        }

        #region File Methods

        public bool LoadDataFile(string fullPath)
        {
            bool returnVal = false;
            try
            {
                // A missing file gives false without logging anything.
                if (!File.Exists(fullPath))
                {//File not exist...no this item
                    return returnVal;
                }
                using (FileStream fsAux = new FileStream(fullPath, FileMode.Open))
                {
                    // Only a file that passes the schema is deserialized; a failing one is logged
                    // at DebugLevels.Compare and gives false.
                    if (XMLUtilities.Validate(fsAux, pathToXsd))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(MeasurementDefinition));
                        // DTD processing is prohibited and no resolver is set, so the reader
                        // fetches no external entities or documents.
                        XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                        using (XmlReader reader = XmlReader.Create(fsAux, readerSettings))
                        {
                            m_GearData = (MeasurementDefinition)xmlSerializer.Deserialize(reader);
                        }
                        returnVal = true;
                    }
                    else
                    {
                        Bugout.WriteFile(DebugLevels.Compare, "Validation of source data of Gear measurement is failed. Source file is located at {0}", fullPath);
                        returnVal = false;
                    }

                    fsAux.Close();
                }
            }
            catch (Exception err)
            {
                // Any exception from opening, validating or deserializing is reported through
                // Bugout and gives false.
                returnVal = false;
                Bugout.CreateException(err);
            }
            return returnVal;
        }
        public bool SaveDataFile(string fullPath)
        {
            bool returnVal = false;
            try
            {
                // FileMode.Create makes the file or truncates an existing one before the whole
                // m_GearData, including edits from SavePathObjects, is written.
                using (FileStream fsAux = new FileStream(fullPath, FileMode.Create))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(MeasurementDefinition));
                    xmlSerializer.Serialize(fsAux, m_GearData);
                    returnVal = true;
                }
            }
            catch (Exception err)
            {
                returnVal = false;
                Bugout.CreateException(err);
            }
            return returnVal;
        }
        #endregion


        #region Main Methods
        /// <summary>
        /// Appends to the caller's list without clearing it; with no data loaded it adds nothing.
        /// </summary>
        private void GetComponents(ref List<MeasurementDefinitionComponent> componentList)
        {
            if (m_GearData != null)
            {
                foreach (MeasurementDefinitionComponent cmp in m_GearData.component)
                {
                    componentList.Add(cmp);
                }
            }
        }
        /// <summary>
        /// Finds the first component whose Name equals ComponentName under ordinal, case-sensitive
        /// comparison. Otherwise it returns false with component null.
        /// </summary>
        private bool GetComponent(string ComponentName, ref MeasurementDefinitionComponent component)
        {
            bool returnVal = false;
            component = null;

            if (m_GearData != null)
            {
                List<MeasurementDefinitionComponent> tmpComponentList = new List<MeasurementDefinitionComponent>();
                GetComponents(ref tmpComponentList);

                if (tmpComponentList.Count > 0)
                {
                    foreach (MeasurementDefinitionComponent cmp in tmpComponentList)
                    {
                        if (cmp.Name == ComponentName)
                        {
                            component = cmp;
                            returnVal = true;
                            break;
                        }
                    }
                }
            }
            return returnVal;
        }
        /// <summary>
        /// The same search by Type. When several components share a GearType, only the first in
        /// array order is found.
        /// </summary>
        private bool GetComponent(GearType GearType, ref MeasurementDefinitionComponent component)
        {
            bool returnVal = false;
            component = null;

            if (m_GearData != null)
            {
                List<MeasurementDefinitionComponent> tmpComponentList = new List<MeasurementDefinitionComponent>();
                GetComponents(ref tmpComponentList);

                if (tmpComponentList.Count > 0)
                {
                    foreach (MeasurementDefinitionComponent cmp in tmpComponentList)
                    {
                        if (cmp.Type == GearType)
                        {
                            component = cmp;
                            returnVal = true;
                            break;
                        }
                    }
                }
            }
            return returnVal;
        }
        /// <summary>
        /// True only when the component exists and has at least one feature. featureList is never
        /// null, even when the result is false.
        /// </summary>
        private bool GetComponentFeatures(GearType GearType, out List<MeasurementDefinitionComponentFeature> featureList)
        {
            bool returnVal = false;
            featureList = new List<MeasurementDefinitionComponentFeature>();
            if (m_GearData != null)
            {
                MeasurementDefinitionComponent tmpComponent = new MeasurementDefinitionComponent();
                // The placeholder instance is discarded, since GetComponent sets component to null
                // before it searches.
                bool bOk = GetComponent(GearType, ref tmpComponent);
                if (bOk)
                {
                    foreach (MeasurementDefinitionComponentFeature feature in tmpComponent.Features)
                    {
                        featureList.Add(feature);
                        returnVal = true;
                    }
                }
            }
            return returnVal;
        }
        /// <summary>
        /// Returns feature.Path and true in every case; GearType is not read.
        /// </summary>
        private bool GetPath(GearType GearType, MeasurementDefinitionComponentFeature feature, out MeasurementDefinitionComponentFeaturePath featurePath)
        {
            bool returnVal = false;
            featurePath = null;

            featurePath = feature.Path;
            returnVal = true;

            return returnVal;
        }
        /// <summary>
        /// Builds one Gear3DPath per feature, in feature order. When no component matches,
        /// featureList is empty and the method still returns true with an empty gearPath. False
        /// comes only from an exception, which is logged through Bugout.
        /// </summary>
        public bool GetPathObjects(GearType GearType, out List<Utilities.ExternalFile.QuindosGear.Gear3DPath> gearPath)
        {
            bool returnVal = false;
            gearPath = new List<Utilities.ExternalFile.QuindosGear.Gear3DPath>();

            try
            {
                List<MeasurementDefinitionComponentFeature> featureList;
                bool bOk = GetComponentFeatures(GearType, out featureList);

                for (int i = 0; i < featureList.Count; i++)
                {
                    MeasurementDefinitionComponentFeature feature = featureList[i];
                    Utilities.ExternalFile.QuindosGear.Gear3DPath singleFeature = new Utilities.ExternalFile.QuindosGear.Gear3DPath();
                    singleFeature.Comment = feature.Comment;
                    singleFeature.FeatureName = feature.Name;
                    MeasurementDefinitionComponentFeaturePath path = feature.Path;
                    // A feature whose path holds no objects is still added, with only Comment and
                    // FeatureName set.
                    if (bOk && path.PathObject.Length > 0)
                    {
                        singleFeature.PrehitDistance = path.Prehit;
                        singleFeature.SearchDistance = path.Search;
                        singleFeature.RetractDistance = path.Retract;

                        for (int j = 0; j < path.PathObject.Length; j++)
                        {
                            MeasurementDefinitionComponentFeaturePathPathObject obj = path.PathObject[j];

                            IPathObject pathObject = null;
                            // Null entries in the object array are skipped and get no ID.
                            if (obj == null)
                                continue;

                            // Move reads Point, Rotate reads Rotary A, B and C, and Probe reads
                            // Point plus Vector I, J and K.
                            if (obj.ObjectType == eObjectType.Move)
                            {
                                pathObject = singleFeature.AddPathObject(ePathType.Move, obj.Point.X,
                                                                                        obj.Point.Y,
                                                                                        obj.Point.Z);
                            }
                            else if (obj.ObjectType == eObjectType.Rotate)
                            {
                                pathObject = singleFeature.AddPathObject(ePathType.Rotate, obj.Rotary.A,
                                                                                            obj.Rotary.B,
                                                                                            obj.Rotary.C);
                            }
                            else if (obj.ObjectType == eObjectType.Probe)
                            {
                                pathObject = singleFeature.AddPathObject(ePathType.Probe, obj.Point.X,
                                                                                            obj.Point.Y,
                                                                                            obj.Point.Z,
                                                                                            obj.Vector.I,
                                                                                            obj.Vector.J,
                                                                                            obj.Vector.K);
                            }
                            // Every loaded object gets the file's Id and is marked Absolute; the
                            // Type string stored in the file is not read back.
                            pathObject.ID = obj.Id;
                            pathObject.MotionType = eMotionType.Absolute;
                        }
                    }
                    gearPath.Add(singleFeature);
                }

                returnVal = true;
            }
            catch (Exception err)
            {
                Bugout.WriteException(err);
                returnVal = false;
            }

            return returnVal;
        }
        /// <summary>
        /// Writes back into the features of the first component of the given GearType by position,
        /// so gearPathList must hold at least as many entries as that component has
        /// features.
        /// </summary>
        public bool SavePathObjects(GearType GearType, List<Utilities.ExternalFile.QuindosGear.Gear3DPath> gearPathList, bool SaveMeasured = false)
        {
            bool returnVal = false;

            List<MeasurementDefinitionComponentFeature> tmpFeatureList = new List<MeasurementDefinitionComponentFeature>();
            MeasurementDefinitionComponentFeaturePath tmpFeaturePath = null;
            // GetComponentObjects reads the first component of GearType; the order of features there must
            // match the order of gearPathList.
            if (GetComponentObjects(GearType, ref tmpFeatureList) &&
                tmpFeatureList.Count > 0)
            {
                // j walks the features, so entries in gearPathList beyond the feature count are
                // ignored.
                for (int j = 0; j < tmpFeatureList.Count; j++)
                {
                    Utilities.ExternalFile.QuindosGear.Gear3DPath profile = gearPathList[j];
                    MeasurementDefinitionComponentFeature feature = tmpFeatureList[j];
                    feature.Comment = profile.Comment;
                    feature.Name = profile.FeatureName;
                    // The feature type is stored as the enum member's name text.
                    feature.Type = profile.FeatureType.ToString();
                    //Set path atttribute
                    tmpFeaturePath = feature.Path;
                    // tmpFeaturePath is the same object as feature.Path, so these writes change
                    // the feature's path directly. Each Specified flag is set so XmlSerializer
                    // writes the matching value.
                    tmpFeaturePath.Prehit = profile.PrehitDistance;
                    tmpFeaturePath.PrehitSpecified = true;
                    tmpFeaturePath.Search = profile.SearchDistance;
                    tmpFeaturePath.SearchSpecified = true;
                    tmpFeaturePath.Retract = profile.RetractDistance;
                    tmpFeaturePath.RetractSpecified = true;
                    // Set to the new object count, matching the array built below.
                    tmpFeaturePath.NumberOfObjects = profile.PathObjects.Count;
                    tmpFeaturePath.NumberOfObjectsSpecified = true;
                    //Set path objects
                    MeasurementDefinitionComponentFeaturePathPathObject[] tmpPathObjectList = new MeasurementDefinitionComponentFeaturePathPathObject[profile.PathObjects.Count];
                    // The old PathObject array is replaced, not merged. Objects are rebuilt from
                    // profile in order, keeping each ID and writing MotionType as its name text.
                    for (int i = 0; i < profile.PathObjects.Count; i++)
                    {
                        IPathObject pathObject = profile.PathObjects[i];
                        MeasurementDefinitionComponentFeaturePathPathObject tmpPathObject = new MeasurementDefinitionComponentFeaturePathPathObject();
                        tmpPathObject.Id = pathObject.ID;
                        tmpPathObject.ObjectType = toObjectType(pathObject.PathType);
                        tmpPathObject.ObjectTypeSpecified = true;
                        tmpPathObject.Type = pathObject.MotionType.ToString();
                        // Each path type fills only its own parts: Move a Point, Probe a Point and
                        // a Vector, Rotate a Rotary. The other parts stay null.
                        switch (pathObject.PathType)
                        {
                            case ePathType.Move:
                                {
                                    PathMove pObj = pathObject as PathMove;
                                    tmpPathObject.Point = new Point();
                                    tmpPathObject.Point.X = pObj.XYZ[0];
                                    tmpPathObject.Point.XSpecified = true;
                                    tmpPathObject.Point.Y = pObj.XYZ[1];
                                    tmpPathObject.Point.YSpecified = true;
                                    tmpPathObject.Point.Z = pObj.XYZ[2];
                                    tmpPathObject.Point.ZSpecified = true;
                                    break;
                                }
                            case ePathType.Probe:
                                {
                                    PathProbe pObj = pathObject as PathProbe;
                                    tmpPathObject.Point = new Point();
                                    tmpPathObject.Point.X = pObj.XYZ[0];
                                    tmpPathObject.Point.XSpecified = true;
                                    tmpPathObject.Point.Y = pObj.XYZ[1];
                                    tmpPathObject.Point.YSpecified = true;
                                    tmpPathObject.Point.Z = pObj.XYZ[2];
                                    tmpPathObject.Point.ZSpecified = true;
                                    tmpPathObject.Vector = new Vector();
                                    tmpPathObject.Vector.I = pObj.IJK[0];
                                    tmpPathObject.Vector.ISpecified = true;
                                    tmpPathObject.Vector.J = pObj.IJK[1];
                                    tmpPathObject.Vector.JSpecified = true;
                                    tmpPathObject.Vector.K = pObj.IJK[2];
                                    tmpPathObject.Vector.KSpecified = true;
                                    break;
                                }
                            case ePathType.Rotate:
                                {
                                    PathRotate pObj = pathObject as PathRotate;
                                    tmpPathObject.Rotary = new Rotary();
                                    tmpPathObject.Rotary.A = pObj.ABC[0];
                                    tmpPathObject.Rotary.ASpecified = true;
                                    tmpPathObject.Rotary.B = pObj.ABC[1];
                                    tmpPathObject.Rotary.BSpecified = true;
                                    tmpPathObject.Rotary.C = pObj.ABC[2];
                                    tmpPathObject.Rotary.CSpecified = true;
                                    break;
                                }
                            // Any other PathType keeps only Id, Type and the ObjectType from
                            // toObjectType, which maps it to Move.
                            default:
                                break;
                        }
                        tmpPathObjectList[i] = tmpPathObject;

                    }
                    tmpFeaturePath.PathObject = tmpPathObjectList;
                    // With SaveMeasured, the measured points replace any earlier results array;
                    // without it, existing MeasuredResults are left as they were.
                    if (SaveMeasured)
                    {
                        if (feature.MeasuredResults == null)
                            feature.MeasuredResults = new MeasurementDefinitionComponentFeatureMeasuredResults();
                        MeasurementDefinitionComponentFeatureMeasuredResults resultObj = feature.MeasuredResults;

                        // Count and the Data array both follow the number of measured points, e.g.
                        // 12 points give Count 12 and twelve Data entries, each with point, vector
                        // and tip radius.
                        resultObj.Count = profile.MeasuredPoints.Count;
                        resultObj.CountSpecified = true;

                        MeasurementDefinitionComponentFeatureMeasuredResultsData[] resultPoints = new MeasurementDefinitionComponentFeatureMeasuredResultsData[profile.MeasuredPoints.Count];

                        for (int i = 0; i < profile.MeasuredPoints.Count; i++)
                        {
                            MeasurementDefinitionComponentFeatureMeasuredResultsData resultP = new MeasurementDefinitionComponentFeatureMeasuredResultsData();
                            Utilities.ExternalFile.QuindosGear.GearMeasurePoint pMeasPoint = profile.MeasuredPoints[i] as Utilities.ExternalFile.QuindosGear.GearMeasurePoint;
                            resultP.DataID = pMeasPoint.ID;
                            resultP.Point = new Point();
                            resultP.Point.X = pMeasPoint.XYZ[0];
                            resultP.Point.XSpecified = true;
                            resultP.Point.Y = pMeasPoint.XYZ[1];
                            resultP.Point.YSpecified = true;
                            resultP.Point.Z = pMeasPoint.XYZ[2];
                            resultP.Point.ZSpecified = true;
                            resultP.Vector = new Vector();
                            resultP.Vector.I = pMeasPoint.IJK[0];
                            resultP.Vector.ISpecified = true;
                            resultP.Vector.J = pMeasPoint.IJK[1];
                            resultP.Vector.JSpecified = true;
                            resultP.Vector.K = pMeasPoint.IJK[2];
                            resultP.Vector.KSpecified = true;
                            resultP.TipRadius = pMeasPoint.TipRadius;
                            resultP.TipRadiusSpecified = true;
                            resultPoints[i] = resultP;
                        }

                        resultObj.Data = resultPoints;
                    }

                    // Set inside the loop, so true means at least one feature was written.
                    returnVal = true;
                }
            }
            else
                return returnVal;

            return returnVal;
        }

        /// <summary>
        /// Takes the first component whose type matches GearType.
        /// </summary>
        private bool GetComponentObjects(GearType GearType, ref List<MeasurementDefinitionComponentFeature> featureList)
        {
            // Appends to the caller's list and returns true even when the component has no
            // features; SavePathObjects then finds nothing to do through its Count check.
            bool returnVal = false;
            if (m_GearData != null)
            {
                MeasurementDefinitionComponent tmpComponent = null;
                GetComponent(GearType, ref tmpComponent);
                if (tmpComponent != null)
                {
                    for (int i = 0; i < tmpComponent.Features.Length; i++)
                    {
                        featureList.Add(tmpComponent.Features[i]);
                    }
                    returnVal = true;
                }
            }
            return returnVal;
        }

        #endregion

        #region Convert methods
        /// <summary>
        /// Values other than Move, Probe and Rotate fall back to Move.
        /// </summary>
        private eObjectType toObjectType(ePathType ptype)
        {
            eObjectType obType = eObjectType.Move;

            switch (ptype)
            {
                case ePathType.Move:
                    obType = eObjectType.Move;
                    break;
                case ePathType.Probe:
                    obType = eObjectType.Probe;
                    break;
                case ePathType.Rotate:
                    obType = eObjectType.Rotate;
                    break;
                default:
                    break;
            }

            return obType;
        }
        /// <summary>
        /// The reverse of toObjectType; unmatched values also give Move.
        /// </summary>
        private ePathType toPathType(eObjectType obType)
        {
            ePathType ptype = ePathType.Move;

            switch (obType)
            {
                case eObjectType.Move:
                    ptype = ePathType.Move;
                    break;
                case eObjectType.Probe:
                    ptype = ePathType.Probe;
                    break;
                case eObjectType.Rotate:
                    ptype = ePathType.Rotate;
                    break;
                default:
                    break;
            }
            return ptype;
        }
        #endregion

    }
}
