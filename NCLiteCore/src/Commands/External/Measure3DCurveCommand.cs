/*
 * Runs an externally defined 3D measuring path, such as a gear form, on the machine and writes the
 * measured points back out as a result file. A path is loaded from a data file through
 * QGearDataProvider or from the program XML. Each probe in it, with the most recent table
 * rotation, is flattened into a ProbingData list whose order must match the order of points in the
 * point buffer. BuildExecutionQueue turns the path into queued rotate, move and probe requests,
 * spinning the part transform as the table turns. Once every probe has reported, Compute hands off
 * to a background thread that compensates each point, attaches it to its path and saves a
 * timestamped result file.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Threading;
using Utility.NC.Metrology;
using Kinematics;
using NCLiteCore.MathRoutines;
using NCLiteCore.ExecuteManager;
using Utilities;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;

using Utilities.ExternalFile;
using Utilities.ExternalFile.QuindosGear;
using Utilities.ExternalFile.QGear;
using NCLiteCore.Constants;

namespace NCLiteCore.Commands.External
{
    public class Measure3DCurveCommand : CommandFeature
    {
        /// <summary>
        /// Null until a path is loaded by LoadPathData or Load; Load appends to this list.
        /// </summary>
        public List<Gear3DPath> PathData { get { return _PathData; } }

        public string SourceFilePath { get { return _SourceFilePath; } set { _SourceFilePath = value; } }
        public string TargetResultPath { get { return _TargetResultPath; } set { _TargetResultPath = value; } }
        public string FileName { get { return m_fileName; } set { m_fileName = value; } }


        private string _SourceFilePath;
        private string _TargetResultPath;
        private string m_fileName;

        /// <summary>
        /// Filled in the constructor only on machines with more than three axes; otherwise it keeps
        /// its defaults (TableIndex 0, TableCenter null).
        /// </summary>
        private MachineData _machineData = new MachineData();

        /// <summary>
        /// One probe of the loaded path: its nominal point and vector, the table angle in force
        /// when it runs, and, after measuring, its compensated point and tip radius.
        /// </summary>
        public class ProbingData
        {
            private PathRotate _RotateCommand = null;
            private PathProbe _ProbeCommand = null;

            private double _rotaryAngle = 0;
            private double[] _ijk = new double[N.XYZ];
            private double[] _xyz = new double[N.XYZ];
            private double[] _spinIJK = new double[N.XYZ];
            private string _id;
            private double[] _measuredxyz = new double[N.XYZ];
            private string _featureid;
            private double _compValue = 0;

            /// <summary>
            /// axisIndex picks which ABC slot of the rotate command holds the table angle;
            /// initialProbingDataList always passes 2. The probe's point and vector are copied, so
            /// later edits to the path object do not change this entry.
            /// </summary>
            public ProbingData(string featureId,PathRotate rot, PathProbe prb, int axisIndex = 2)
            {
                _RotateCommand = rot;
                _ProbeCommand = prb;

                _rotaryAngle = rot.ABC[axisIndex];
                prb.IJK.CopyTo(_ijk, 0);
                prb.XYZ.CopyTo(_xyz, 0);
                _id = prb.ID;
                _featureid = featureId;
            }

            /// <summary>
            /// Used for probes that come before any rotate command, so the table angle is taken as
            /// 0.
            /// </summary>
            public ProbingData(string featureId,PathProbe prb)
            {
                _ProbeCommand = prb;

                _rotaryAngle = 0; 
                prb.IJK.CopyTo(_ijk, 0);
                prb.XYZ.CopyTo(_xyz, 0);
                _id = prb.ID;
                _featureid = featureId;
            }

            public double GetRotaryAngle()
            {
                return _rotaryAngle;
            }

            /// <summary>
            /// Returns the stored array itself, so a caller that changes it also changes this entry
            /// (ProcessMeasuredResult hands it to the result point as its IJK).
            /// </summary>
            public double[] GetProbingVector()
            {
                return _ijk;
            }

            public double[] GetProbingPoint()
            {
                return _xyz;
            }

            public string GetID()
            {
                return _id;
            }

            public string GetFeatureID()
            {
                return _featureid;
            }

            public double GetCompensationValue()
            {
                return _compValue;
            }
            
            public void SetRotatedVector(double[] ijk)
            {
                ijk.CopyTo(_spinIJK, 0);
            }

            /// <summary>
            /// Copies into a three-element array, so the input must have no more than N.XYZ values.
            /// </summary>
            public void SetMeasuredPoint(double[] xyz)
            {
                xyz.CopyTo(_measuredxyz, 0);
            }

            public void SetCompensationValue(double val)
            {
                _compValue = val;
            }

            public double[] GetMeasuredPoint()
            {
                return _measuredxyz;
            }
        }

        /// <summary>
        /// Table-axis settings read once from the MachineManager, used to place rotary angles in
        /// the right ABC slot and to locate the pivot.
        /// </summary>
        public class MachineData
        {
            public double[] TableCenter { get; set; }
            public MachineAxesEnum AxisType { get; set; }
            public int WristIndex { get; set; }
            public int TableIndex { get; set; }
            public RotaryDirection TableRotaryDirection { get; set; }
            public MachineData()
            {
            }
        }

        public class ProbingDataCollection:List<ProbingData>
        {
            public ProbingDataCollection() : base()
            {
            }
        }

        private List<Gear3DPath> _PathData;

        /// <summary>
        /// One entry per probe, in path order; ProcessMeasuredResult pairs entry i with buffer
        /// point i.
        /// </summary>
        ProbingDataCollection _probingList = new ProbingDataCollection();
        /// <summary>
        /// Replaced on each LoadPathData, so SavePathData writes through the provider that holds
        /// the loaded and updated paths.
        /// </summary>
        QGearDataProvider _provider = new QGearDataProvider();

        public Measure3DCurveCommand(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID ,tip)
        {
            // -1 marks "no path loaded": ComputeGeometry and BuildMeasurePath refuse to run until
            // initialProbingDataList sets the real probe count.
            m_numPointsToMeasure = -1;
            m_currentLearnPoint = -1;

            m_commandType = ctype;

            MachineManager machineMgr = Core.MachineManager;
            if (machineMgr.IsAxesMoreThan3Machine)
            {
                MachineAxesEnum axisType = MachineAxesEnum.A;
                machineMgr.GetTableAxis(ref axisType);
                _machineData.AxisType = axisType;
                _machineData.WristIndex = machineMgr.GetWristAxisIndex();
                _machineData.TableIndex = machineMgr.GetTableAxisIndex();
                RotaryDirection rotDir = RotaryDirection.Clockwise;
                machineMgr.GetTableAxisRotDirection(ref rotDir);
                _machineData.TableRotaryDirection = rotDir;
                RotaryAxisData rotdata = machineMgr.GetRotaryAxisFromMachine(axisType);
                _machineData.TableCenter = rotdata.AxisDef.PivotXYZ;
            }
            // Default folders for input path files and output results; Execute resolves a bare
            // FileName against _SourceFilePath.
            _SourceFilePath = NCGUtility.PublicDocPath + ConstantDef.PCD_DATA_EXCHANGE + ConstantDef.PCD_DATA_EXCHANGE_IN;
            _TargetResultPath = NCGUtility.PublicDocPath + ConstantDef.PCD_DATA_EXCHANGE + ConstantDef.PCD_DATA_EXCHANGE_OUT;
        }

        override public Boolean Learn(int step)
        {
            return false;
        }

        public override void CopyLearnedToNominal()
        {
        }

        /// <summary>
        /// Resets the part transform first because BuildMeasurePath spins it at each rotate, and
        /// every later move is built in that spun frame.
        /// </summary>
        override public Boolean BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            Boolean bSucceed = false;
            if (suspendAfter)
                InitializeLastPosition();

            m_isMeasured = false;

            SetPartTransform();
            bSucceed = BuildMeasurePath(suspendAfter, finding);

            return bSucceed;
        }

        /// <summary>
        /// Queues the loaded path in its order: each rotate turns the table to the mirrored angle
        /// and spins the part transform with it, each move goes to its point, and each probe is a
        /// prehit measure along its vector (see CreateMeasure). Returns false when no path is
        /// loaded.
        /// </summary>
        private bool BuildMeasurePath(bool suspendAfter, bool finding)
        {
            if (_PathData == null || _PathData.Count < 1 || m_numPointsToMeasure < 1)
                return false;

            // Without finding, the probe searches twice the prehit past its nominal point; with
            // prehit 2 the measure starts 2 out along IJK and may travel to 4 beyond the surface.
            double search = finding ? m_searchDistance : 2.0 * m_motion.m_prehit;
            int tagStart = -1, tagEnd = -1;
            for (int i = 0; i < _PathData.Count; i++)
            {
                Gear3DPath feature = _PathData[i];
                foreach (IPathObject command in feature.PathObjects)
                {
                    PathElement element = command as PathElement;
                    int tag = -1, first = -1;
                    if (command.PathType == ePathType.PATH_ROTARY)
                    {
                        // The table angle comes from ABC slot 2 of the rotate element, the same
                        // slot initialProbingDataList records.
                        double angle = element.ABC[2];
                        double[] abc = new double[N.ABC];
                        // The part transform turns by the negative of the path angle while the
                        // table is driven to 360 minus it; with angle 30 the table goes to 330.
                        abc[_machineData.TableIndex] = -1.0 * angle;
                        tag = CreateMoveRotaryTableRequest(_machineData.AxisType, ConvertToShortestRotary(angle), feature.FeatureName, element.ID);
                        SpinPartTransform(abc);
                    }
                    else if (command.PathType == ePathType.PATH_PROBE)
                    {
                        // CreateMeasure queues the measure, then the retract, and returns the retract's tag.
                        tag = CreateMeasure(element.XYZ, element.IJK, m_motion.m_prehit, search, m_motion.m_prehit, feature.FeatureName, element.ID);
                        // The measure request sits one tag before its retract, so the queue can
                        // start at the measure when the first queued item is a probe.
                        first = tag - 1;
                    }
                    else if (element != null && element.XYZ != null)
                    {
                        tag = CreateMoveRequest(element.XYZ, feature.FeatureName, element.ID);
                    }
                    // Objects that queue nothing (not rotary, not probe, no XYZ) leave tag at -1
                    // and do not widen the queued range.
                    if (tag < 0) continue;
                    if (tagStart < 0) tagStart = first < 0 ? tag : first;
                    tagEnd = tag;
                }
            }
            if (tagStart < 0)
                return false;
            if (suspendAfter)
                tagEnd = CreateSuspendRequest();

            ExecuteQueue(tagStart, tagEnd, CommandStatus.Measuring, true);
            return true;
        }

        /// <summary>
        /// The path data itself is not copied; the clone reloads it from FileName when it executes.
        /// </summary>
        public override Command Clone()
        {
            ProgramsManager programsMgr = Core.ProgramsManager;
            Measure3DCurveCommand clone = programsMgr.CreateCommand(Type, false, false, m_tip) as Measure3DCurveCommand;
            CloneCommand(clone);
            clone.FileName = FileName;
            clone.SourceFilePath = SourceFilePath;
            clone.TargetResultPath = TargetResultPath;
            clone.CloneReport(m_report);
            CloneCommonProperties(clone);
            return clone;
        }

        private double ConvertToShortestRotary(double targetAngle)
        {
            // Mirrors the angle into 0..360; for example 30 becomes 330 and -30 becomes 390,
            // mapped back into range.
            return NCMath.MapAngle0To360(360.0 - targetAngle );
        }

        /// <summary>
        /// prePoint and pullUp lie prehit and retract out along IJK from the nominal point,
        /// safePoint lies search beyond it the other way; only the retract's tag is returned.
        /// </summary>
        int CreateMeasure(double[] probingXYZ, double[] probingIJK, double prehit, double search, double retract, string subFeature, string objId)
        {
            int actionID = 0;
            double[] prePoint = new double[N.XYZ];
            NCMath.delta(probingXYZ, prehit, probingIJK, ref prePoint);
            double[] safePoint = new double[N.XYZ];
            NCMath.delta(probingXYZ, -1.0 * search, probingIJK, ref safePoint);
            double[] pullUp = new double[N.XYZ];
            NCMath.delta(probingXYZ, retract, probingIJK, ref pullUp);

            actionID = CreatePrehitMeasureRequest(prePoint, safePoint, false, subFeature, objId);
            actionID = CreateMoveRequest(pullUp, subFeature, objId);

            return actionID;
        }

        /// <summary>
        /// Rebuilds the part transform for the given table angles and makes it the active transform
        /// with the feature transform cleared, so later requests and compensations use the rotated
        /// frame.
        /// </summary>
        public void SpinPartTransform(double[] abc)
        {
            BuildPartTransform(abc);

            m_featureTransform.Reset();
            m_partTransform.CopyTo(ref m_transform);
        }

        public override Boolean Compute(bool learning)
        {
            // Returns true without computing while probes are still outstanding, so geometry is
            // only built once every probe in the list has a point.
            if (m_numPointsInBuffer < m_numPointsToMeasure) return true;

            bool bComputed = ComputeGeometry(false);

            if (!bComputed) m_status = CommandStatus.WARNING;
            else
            {
                m_status = CommandStatus.DONE;
            }

            return bComputed;
        }

        /// <summary>
        /// The result is produced on a worker thread, so this returns true before the result file
        /// exists; it fails only when no path has been loaded.
        /// </summary>
        public override Boolean ComputeGeometry(bool learning)
        {
            if (m_numPointsToMeasure < 0) return false;

            SetPartTransform();  

            System.Threading.Thread mainThread = null;

            NCGThreadPool.Instance.CreateThread(ref mainThread, this.ProcessMeasuredResult, "Process Gear data",
                        System.Globalization.CultureInfo.CurrentUICulture, System.Globalization.CultureInfo.CurrentCulture);

            if (!learning) m_isMeasured = true;

            return true;
        }

        /// <summary>
        /// Runs on an NCGThreadPool thread; the counter incremented here is always decremented in
        /// finally, even if processing throws.
        /// </summary>
        void ProcessMeasuredResult()
        {
            NCGThreadPool.Instance.IncremetalThread();
            Bugout.LogThread("[Measure3DCurveCommand]" + "ProcessMeasuredResult");

            try
            {
                TipManager tipMgr = Core.TipManager;

                TipObject tmpTip = tipMgr.GetCalibratedTip();
                // The calibrated tip's measured radius is stored with every point and passed to
                // each GearMeasurePoint.
                double tipRadius = tmpTip.Radius_Measured;

                double[] probePoint = new double[NCLiteCore.Constants.N.XYZ];
                // The buffer must hold no more points than _probingList, since point i is read
                // with probe entry i.
                for (int i = 0; i < m_pointBuffer.NumberPoints; i++)
                {
                    ProbingData data = _probingList[i];
                    m_pointBuffer.GetUncompedPoint(i, ref probePoint);

                    double angle = data.GetRotaryAngle();
                    double[] ijk = data.GetProbingVector();
                    double[] abc = new double[N.ABC];
                    abc[_machineData.TableIndex] = -1.0 * angle;

                    // Each point is compensated in the frame the part had when it was probed,
                    // using the same negated angle BuildMeasurePath used.
                    SpinPartTransform(abc);
                    m_pointBuffer.CompensatePoint(i, ijk);

                    m_pointBuffer.GetCompedPoint(i, ref probePoint);
                    double[] xyz = data.GetProbingPoint();
                    double[] actPoint = probePoint;
                    data.SetMeasuredPoint(actPoint);

                    data.SetCompensationValue(tipRadius);
                }

                // Probe entries are dealt out in order across paths by each path's
                // NumberofMeasuredPoints; with paths wanting 3 and 2 and four entries, the first
                // path gets entries 0 to 2, the second gets entry 3, and the missing fifth is
                // logged.
                int index = 0;
                for(int i=0;i<_PathData.Count;i++)
                {
                    Gear3DPath path = _PathData[i];
                    string featureName = path.FeatureName;
                  
                    path.MeasuredPoints = new MeasuredDataCollection();
                    for (int j = 0; j < path.NumberofMeasuredPoints; j++)
                    {
                        if (index < _probingList.Count)
                        {
                            ProbingData data = _probingList[index++];
                            IDataResult mp = new GearMeasurePoint(data.GetMeasuredPoint(), tipRadius);
                            mp.ID = data.GetID();
                            mp.IJK = data.GetProbingVector();
                            path.MeasuredPoints.Add(mp);
                        }
                        else
                        {
                            Bugout.WriteFile(DebugLevels.INSPECT_NORMAL,
                                "[3D Curve]The number of measured points in 3D path is more than the number of points in probing list[{0}].", index);

                        }
                    }
                }

                string filename;
                string fext;
                // A result file is written only when a file name is set; for "gear.xml" it is
                // named "gear_" plus a yyyyMMddHHmmss stamp plus ".XMRF" in _TargetResultPath.
                if (GetFileName(m_fileName, out filename, out fext))
                {
                    // Pushes the paths, now holding measured points, into the provider before
                    // SaveDataFile writes them out.
                    _provider.SavePathObjects(GearType.MeasureForm, _PathData,true);
                    string outFileName = filename + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".XMRF";
                    outFileName = _TargetResultPath + outFileName;
                   if( SavePathData(outFileName))
                        Bugout.WriteFile(DebugLevels.INSPECT_NORMAL, "[3D Curve] Result file is created successfully at {0}", new object[] { outFileName });
                }

                m_numPointsInBuffer = 0;
                m_pointBuffer.Reset();

                // Clear empties _probingList, so running again needs the list rebuilt, which
                // Execute does through LoadPathData.
                Clear();
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        /// <summary>
        /// Compensates a single point for the probe with matching feature and object IDs, using a
        /// one-point buffer. When no probe matches, or the list is empty, compXyz is an unchanged
        /// copy of xyz and the method returns false.
        /// </summary>
        public bool CompensatePoint(string featureID,string objectID, double[] xyz ,out double[] compXyz)
        {
            bool bCheckValue = false;
            compXyz = new double[N.XYZ];
            xyz.CopyTo(compXyz, 0);

            if (_probingList != null && _probingList.Count > 0)
            {
                System.Collections.IEnumerator testCollection = _probingList.GetEnumerator();
                while (testCollection.MoveNext())
                {
                    ProbingData test = testCollection.Current as ProbingData;

                    //Find Probing data for learned point
                    if (test.GetFeatureID() == featureID && test.GetID() == objectID)
                    {
                        SetPartTransform();
                        double[] abc = new double[N.ABC];
                        // Here the stored angle is used with its own sign, after SetPartTransform
                        // resets the part frame.
                        abc[_machineData.TableIndex] = test.GetRotaryAngle();

                        SpinPartTransform(abc);
                        double[] ijk = test.GetProbingVector();

                        CommandPointBuffer buf = new CommandPointBuffer();
                        buf.m_cmd = this;
                        buf.AddPoint(xyz, abc, ijk, m_tip);
                        buf.CompensatePoint(0, ijk);
                        buf.GetCompedPoint(0, ref compXyz);
                        bCheckValue = true;
                        break;
                    }

                }
            }
            return bCheckValue;
        }

        //To get filename only 
        private bool GetFileName(string fullpath, out string fname, out string fext)
        {
            fname = fext = string.Empty;
           string filename;
            if (string.IsNullOrEmpty(fullpath)) return false;
            // A backslash only at index 0 is not treated as a separator, so such a string is kept
            // whole.
            if (fullpath.LastIndexOf("\\") > 0)
                filename = fullpath.Substring(fullpath.LastIndexOf("\\")+1);
            else
                filename = fullpath;

            if (filename.LastIndexOf(".") < 0)
            {
                fname = filename;
                return true;
            }
            fext = filename.Substring(filename.LastIndexOf("."));
            fname = filename.Substring(0, filename.LastIndexOf("."));
            return true;

        }
        
        /// <summary>
        /// Spins the part transform to rotAngle and builds a feature frame at point, then maps the
        /// vector from part to feature coordinates; this changes the command's active transforms.
        /// </summary>
        private double[] CalculateCompVector(double rotAngle, double[] point, double[] vector)
        {
            //Calculation from machine coordinate to part coordinate
            double[] retVector = new double[N.XYZ];
            double[] tableAbc = new double[N.XYZ];
            tableAbc[_machineData.TableIndex] = rotAngle;
            SpinPartTransform(tableAbc);
            BuildFeatureTransform(point);
            PartToFeature(false, vector, ref retVector);
            return retVector;
        }
        private double[] CalculateBacktoRubyCenter(double tipRadius, double[] point, double[] vector)
        {
            //Move back along with probing vector to tip radius
            double[] retPoint = new double[N.XYZ];
            // Offsets the point by the tip radius against the direction of the vector.
            NCMath.delta(point, -1.0 * tipRadius, vector, ref retPoint);
            return retPoint;
        }

        override public Boolean StartLearn()
        {

            GetLearnOffset();
            CommonStartLearn();

            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            double[] center = new double[N.XYZ];
            // Places the feature frame origin at the rotary table pivot, converted from machine to
            // part coordinates.
            MachineToPart(true, _machineData.TableCenter, ref center);
            BuildFeatureTransform(center);

            //update command parameters to command panel.
            TriggerUI();
            return true;
        }

        override public bool LearnMeasure()
        {
            GetLearnOffset();
            m_measMode = MeasurementMode.LEARN;
            // Queues with a suspend at the end and no finding search, so the probe searches twice
            // the prehit.
            return BuildExecutionQueue(true, false);
        }

        override public Boolean Execute(Boolean suspendAfter)
        {
            if (suspendAfter)
                GetLearnOffset();

            m_measMode = MeasurementMode.LEARN;

            bool bSuccess = false;
            // A FileName containing a backslash is used as a full path; otherwise it is looked up
            // in SourceFilePath.
            string fullPath = string.IsNullOrEmpty(FileName) ? string.Empty : (FileName.Contains("\\") ? FileName : SourceFilePath + FileName);
            if(!string.IsNullOrEmpty(FileName))
                bSuccess = LoadPathData(fullPath);
            if (bSuccess)
                BuildExecutionQueue(suspendAfter, false);

            // Reports only whether loading succeeded; the result of queueing is not returned.
            return bSuccess;
        }

        public override void SetLearnClearancePlane()
        {
            ProgramsManager pmgr = Core.ProgramsManager;
            pmgr.ClearancePlaneForCommand(this, ref m_clearancePlane);
            // When no clearance plane is set up for this command, the safe height is used, and the
            // clearance plane is always turned on.
            if (m_clearancePlane.ClearancePlaneUse == false)
            {
                m_clearancePlane.Height = this.GetSafeHeight();
            }

            m_useClearancePlane = true;
        }

        public bool LoadPathData(string fullPath)
        {
            _provider = new QGearDataProvider();
            bool bLoad = _provider.LoadDataFile(fullPath);
            if (bLoad)
            {
                // Only after both the file and its MeasureForm paths load is the probing list
                // rebuilt.
                bLoad = _provider.GetPathObjects(GearType.MeasureForm, out _PathData);
                if (bLoad)
                {
                    initialProbingDataList();
                }

                string filename;
                string fext;
                if (GetFileName(fullPath, out filename, out fext))
                {
                    // Keeps only the name and extension, so a later Execute finds the file under
                    // SourceFilePath.
                    m_fileName = filename + fext;
                }
            }
            return bLoad;
        }

        public bool SavePathData(string fullPath)
        {
            return _provider.SaveDataFile(fullPath);
        }

        /// <summary>
        /// Writes the settings this command needs to rerun: local clearance, the nine work-offset
        /// axis values, prehit, the tip angle location and the path file name.
        /// </summary>
        protected override void SaveCommons(XmlDocument xmlDoc, System.Xml.XmlNode xmlParent)
        {
            base.SaveCommons(xmlDoc, xmlParent);

            XmlElement op = null;

            op = xmlDoc.CreateElement("LocalClearance");
            xmlParent.AppendChild(op);
            XMLUtilities.AddAttribute(xmlDoc, op, "Active", m_localClearancePlane, true);
            XMLUtilities.AddAttribute(xmlDoc, op, "Height", m_localClearanceHeight, true);

            op = xmlDoc.CreateElement("WorkOffset");
            xmlParent.AppendChild(op);

            XMLUtilities.AddAttribute(xmlDoc, op, "Name", m_workOffset.gName, true);
            double[] data = new double[9];
            m_workOffset.gAxes.GetAxes(ref data);
            XMLUtilities.AddAttribute(xmlDoc, op, "Value", data, true, 9);

            op = xmlDoc.CreateElement("Motion");
            xmlParent.AppendChild(op);

            XMLUtilities.AddAttribute(xmlDoc, op, "Prehit", m_motion.m_prehit, true);

            if (m_tip != null)
                op = XMLUtilities.CreateElement(xmlDoc, xmlParent, "Tip",
                    "Value", m_tip.AngleLocation);

            op = xmlDoc.CreateElement("FileName");
            xmlParent.AppendChild(op);
            XMLUtilities.AddAttribute(xmlDoc, op, "Name", FileName, true);
        }

        protected override void LoadCommons(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            m_report = new ReportParameters();

            string strRet = "";

            XmlElement op = null;

            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "DisplayName", ref m_dispName);
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "UsedFeatureIndex", out m_FeatureIndex);

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "LocalClearance",
                "Active", out m_localClearancePlane);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "LocalClearance",
                "Height", out m_localClearanceHeight);
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Comment",
                "Context", out m_strComment);

            op = XMLUtilities.GetElement(xmlDoc, xmlParent, "WorkOffset");
            if (op != null)
            {
                if (XMLUtilities.GetAttribute(xmlDoc, op, "Name", ref strRet))
                    m_workOffset.gName = strRet;
                double[] data = new double[9];
                if (XMLUtilities.GetAttribute(xmlDoc, op, "Value", ref data, 9))
                    new Kinematics.MachineAxes(data).CopyTo(ref m_workOffset.gAxes);
            }

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Motion",
                "Prehit", out m_motion.m_prehit);
            double tipPos = 0.0;
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Tip",
                "Value", out tipPos))
                m_tip = Core.TipManager.ActivateTipObject(tipPos);

            op = XMLUtilities.GetElement(xmlDoc, xmlParent, "FileName");
            if (op != null)
            {
                if (XMLUtilities.GetAttribute(xmlDoc, op, "Name", ref strRet))
                    FileName = strRet;
            }

        }

        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            SaveCommons(xmlDoc, xmlParent);

            XmlElement op = null;
            XmlElement child = null;

            op = xmlDoc.CreateElement("File");
            xmlParent.AppendChild(op);
            // m_fileName is also written here, in a separate File element from the one SaveCommons
            // writes.
            XMLUtilities.AddAttribute(xmlDoc, op, "Name", m_fileName, true);

            if (_PathData != null && _PathData.Count > 0)
            {
                op = xmlDoc.CreateElement("Measure3DPath");
                xmlParent.AppendChild(op);

                child = xmlDoc.CreateElement("Features");
                op.AppendChild(child);
                for (int i = 0; i < _PathData.Count; i++)
                {
                    op = xmlDoc.CreateElement("Feature");
                    child.AppendChild(op);

                    Gear3DPath data = _PathData[i];
                    data.Save(xmlDoc, op);
                }
            }
        }
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);

            XmlElement op = null;

            // The File element is read again after LoadCommons, so it decides m_fileName when both
            // are present.
            op = XMLUtilities.GetElement(xmlDoc, xmlParent, "File");
            XMLUtilities.GetAttribute(xmlDoc, op, "Name", ref m_fileName);

            if (_PathData == null)
                _PathData = new List<Gear3DPath>();
            op = XMLUtilities.GetElement(xmlDoc, xmlParent, "Measure3DPath");
            if (op == null) return;
            op = XMLUtilities.GetElement(xmlDoc, op, "Features");
            if (op == null) return;

            // GetElementsByTagName matches at any depth below Features, and each match becomes one
            // Gear3DPath.
            XmlNodeList childlist = op.GetElementsByTagName("Feature");
            if (childlist != null && childlist.Count > 0)
            {
                for (int i = 0; i < childlist.Count; i++)
                {
                    Gear3DPath data = new Gear3DPath();
                    XmlElement ele = childlist[i] as XmlElement;
                    data.Load(xmlDoc, ele);
                    _PathData.Add(data);
                }
                // The probing list and probe count are rebuilt only when at least one feature was
                // read.
                initialProbingDataList();
            }
        }

        /// <summary>
        /// Walks every path object in order and records each probe with the last rotate seen before
        /// it. That rotate carries across feature boundaries, so a probe in a later feature with no
        /// rotate of its own uses the earlier feature's angle.
        /// </summary>
        void initialProbingDataList()
        {
            PathRotate rotateCommand = null;
            PathProbe prbCommand = null;
            ProbingData data = null;

            _probingList.Clear();
            // Get only probe command in all features. 
            for (int i = 0; i < _PathData.Count; i++)
            {
                Gear3DPath feature = _PathData[i];
                System.Collections.Generic.IEnumerator<IPathObject> objList = feature.PathObjects.GetEnumerator() as System.Collections.Generic.IEnumerator<IPathObject>;
                string featName = feature.FeatureName;

                while (objList.MoveNext())
                {
                    IPathObject command = objList.Current;
                    if (command.PathType == ePathType.PATH_ROTARY)
                    {
                        rotateCommand = command as PathRotate;
                    }
                    else if (command.PathType == ePathType.PATH_PROBE)
                    {
                        prbCommand = command as PathProbe;
                        if (rotateCommand != null)
                        {
                            data = new ProbingData(featName,rotateCommand, prbCommand,2);
                        }
                        else
                        {
                            data = new ProbingData(featName,prbCommand);
                        }
                        _probingList.Add(data);
                    }
                }
            }

            if (_probingList != null)
            {
                // Sets the number of points Compute waits for; a path with no probes gives 0, and
                // BuildMeasurePath then refuses to queue.
                m_numPointsToMeasure = _probingList.Count;
            }
        }

        public override void Clear()
        {
            base.Clear();
            _probingList.Clear();
            // Forces a garbage collection after dropping the probing list.
            GC.Collect();
        }
    }
}
