/*
 * Keeps the tips of one probe in a list and works out which tip, with its nominal and measured
 * offsets, applies at a given wrist angle. Tips are loaded through a ProbeDataProvider when it can
 * read the file. Otherwise they are parsed from the older XML probe layout, and SaveProbeFile then
 * writes them back through the provider. A lookup matches stored tips by exact angle. When nothing
 * matches, GetTip builds a tip that is not stored: either interpolated between two calibrated tips
 * using the wrist calibration resolved in init, or rotated from the first tip about the wrist axis
 * vector. m_CurrentTipObj is shared state that adding, activating, loading and default lookups all
 * set, and init should run before angle lookups so that the wrist and axisID are in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using Kinematics;
using Utilities;
using NCLiteCore.MathRoutines;
using NCLiteCore.Schema;
using NCLiteCore.Schema.Wrist;
using NCLiteCore.Commands;
using NCLiteCore.Commands.CalibrationCommand;


namespace NCLiteCore
{
    /// <summary>
    /// A typical sequence is init for wrist data, then initTipList to reset, then LoadProbeFile;
    /// lookups such as GetTip and GetCurrentOrientationTip depend on the list and wrist that those
    /// calls fill.
    /// </summary>
    public class TipManager
    {
        /// <summary>
        /// Predicate used by FindTip; the first tip in list order for which it returns true is the
        /// one returned.
        /// </summary>
        public delegate bool func(TipObject tipObj);

        #region private member variables

        /// <summary>
        /// Null until LoadProbeData(string) succeeds or SaveProbeData creates a default provider;
        /// SaveTipsData returns false and writes nothing while it is null.
        /// </summary>
        private ProbeDataProvider m_dataProvider = null;
        /// <summary>
        /// Set by AddTipObject, ActivateTipObject, LoadTipsData and GetDefaultTip; initTipList
        /// clears it, which makes GetDefaultTip choose a tip again.
        /// </summary>
        private TipObject m_CurrentTipObj = null;
        /// <summary>
        /// AddTipObject inserts new tips by ascending AngleLocation, but the loaders append in file
        /// order and replacements go to the end, so ascending order is not guaranteed.
        /// </summary>
        private List<TipObject> m_TipObjects = new List<TipObject>();

        private string m_sProbeFile = string.Empty;
        private DateTime m_dtCalibrated = DefaultValues.DateTime_InitCalibration;
        private eProbeType m_eProbeType = default(eProbeType); // probe type
        private int m_nPocketNumber = -1; //  pocket number if Auto probe
        private string m_workoffsetname = string.Empty; //  work offset name
        private string m_instructions = string.Empty; //  Additional user instructions.
        private string m_strFileName = string.Empty;

        /// <summary>
        /// Filled by LoadArtifact; until then it holds the negative-infinity values set in the
        /// constructor, which GetArtifactSettingsFromOldFile hands back as they are.
        /// </summary>
        private double[] m_artifactCenter = new double[3];
        private double m_pivotDistance = 0;
        private double m_definedLength = 0;
        private CalType m_CurrentCalType = CalType.NONE;
        private double m_feedRate;
        private double m_prehit;
        private double m_artifactRadius;
        private CommandWristHeadCalibration m_cmdWristHeadCal = null;

        /// <summary>
        /// The wrist is resolved from this provider by axis and spindle, in init or lazily in
        /// isWristCalibrated.
        /// </summary>
        private WristCalDataProvider wristDataProvider = new WristCalDataProvider();
        private WristHeadWrist wrist;
        /// <summary>
        /// These three are read from the XML WristAxisInfo element. m_wristaxisVector is the axis
        /// that CreateRotatedTip and CreateVirtualTip rotate offsets about, and
        /// CheckWristAxisVector may replace it with a unit axis.
        /// </summary>
        private double[] m_wristheadPos = new double[3];
        private double[] m_wristaxisVector = new double[3];
        private double m_wristaxisRadius = 0;

        /// <summary>
        /// Probe file names are appended directly to this prefix, so every name used by the load
        /// and save methods is relative to this folder.
        /// </summary>
        private string _consFolderPath = NCGUtility.PublicDocPath + ConstantDef.PCD_PROBE_FOLDER;
        #endregion private member variables
        private double m_definedRadius = 0;
        /// <summary>
        /// Filled by init through GetWristAxis. It stays UnknownAxis until then, and WristAxisShift
        /// only accepts three values of it.
        /// </summary>
        private Kinematics.MachineAxesEnum axisID = MachineAxesEnum.UnknownAxis;
        public TipManager()
        {
            // All three coordinates start at negative infinity and stay there until LoadArtifact
            // reads a Center value.
            m_artifactCenter = new double[]
            {
                double.NegativeInfinity,
                double.NegativeInfinity,
                double.NegativeInfinity,
            };
        }
        public void init()
        {
            // The wrist file has to be loaded before the wrist is resolved, so that tips built
            // later use the calibrated rotation vector and center; with no wrists the provider
            // stays unloaded.
            MachineManager mmgr = Core.MachineManager;
            // before load the probe files, you need to load the wrist files:
            if (mmgr.NumWrists > 0)
                wristDataProvider.LoadFile(); // load wrist data so calibrated probe uses correct rotation vector and center location.
            // axisID is filled by reference and stays UnknownAxis if the machine reports no wrist
            // axis.
            Core.MachineManager.GetWristAxis(ref axisID);
            
            eSpindleType spindleType = Core.GlobalManager.SaveSpindleType;
            // This can be null when no wrist matches the axis and spindle; isWristCalibrated
            // retries the lookup and reloads the file.
            wrist = wristDataProvider.GetWrist(axisID, spindleType);
        }

        public void initTipList()
        {
            // Clears the tips and the current tip but keeps the file name and header fields, which
            // is what lets ReloadProbe reload from FileName afterwards.
            m_dtCalibrated = DefaultValues.DateTime_InitCalibration;
            m_TipObjects.Clear();
            m_CurrentTipObj = null;

            GlobalManager gmgr = Core.GlobalManager;
            // These motion defaults come from global settings; parsing an XML probe file that has
            // MotionParameters overwrites them.
            m_prehit = gmgr.PreHit;
            m_feedRate = gmgr.TraverseFeedRate;
        }
        public TipManager Clone()
        {
            // Copies the header values and only the Nutating tip that uses vector compensation;
            // that tip instance is shared with this manager rather than duplicated, and wrist data
            // and other tips are not carried over.
            TipManager clone = new TipManager();
            clone.DefinedLength = DefinedLength;
            clone.FileName = FileName;
            clone.PocketNumber = PocketNumber;
            clone.DefinedTipRadius = DefinedTipRadius;
            clone.ProbeInstruction = ProbeInstruction;
            clone.ModelType = ModelType;
            TipObject nutatingTip = GetSpecialTypeFullCalTip(CalType.Nutating);
            clone.AddTipObject(nutatingTip, true);
            return clone;
        }
        public void ReloadProbe()
        {
            // The list is cleared first so that tips from the previous load don't remain mixed
            // with the reloaded ones.
            initTipList();
            LoadProbeFile(FileName);
        }
        public void SetWristHeadCommand(CommandWristHeadCalibration cmd)
        {
            // When LoadArtifact reads the Wrist section, it pushes artifact and motion settings
            // into this command; while it is null that part is skipped.
            m_cmdWristHeadCal = cmd;
        }
        public double[] WristHeadPosition
        {
            get
            {
                // The getter returns a copy, so callers can't change the stored array. The setter
                // copies into the existing 3-element array: a longer value makes Array.CopyTo
                // throw, and a shorter one leaves the trailing entries as they were.
                double[] position = new double[3];
                m_wristheadPos.CopyTo(position, 0);
                return position;
            }
            set { value.CopyTo(m_wristheadPos, 0); }
        }
        public double[] WristAxisVector
        {
            get
            {
                double[] vector = new double[3];
                m_wristaxisVector.CopyTo(vector, 0);
                return vector;
            }
            set { value.CopyTo(m_wristaxisVector, 0); }
        }
        public double WristAxisRotateRadius
        {
            get { return m_wristaxisRadius; }
            set { m_wristaxisRadius = value; }
        }
        public WristCalDataProvider WristProvider
        {
            get { return wristDataProvider; }
            set { wristDataProvider = value; }
        }
        /// <summary>
        /// Shift is artifact center minus rotate center in the two axes across the rotation axis,
        /// and zero along it. rotateAxis is axisID minus 6, so only axis values 6, 7 and 8 give
        /// indices 0 to 2, and any other value returns null. For example, rotateAxis 1 gives axis1
        /// = 2 and axis2 = 0.
        /// </summary>
        private double[] WristAxisShift
        {
            get
            {
                CalibrationSettings settings = new CalibrationSettings(wrist);
                CalibrationResults reporting = new CalibrationResults(wrist);
                double[] shift = new double[3];
                double[] rotateCenter = reporting.RotateCenter;
                double[] artifactCenter = settings.ArtifactCenter;
                int rotateAxis = (int)axisID - 6;
                if (rotateAxis < 0 || rotateAxis > 2)
                    return null;

                int axis1 = (rotateAxis + 1) % 3;
                int axis2 = (rotateAxis + 2) % 3;
                shift[axis1] = artifactCenter[axis1] - rotateCenter[axis1];
                shift[axis2] = artifactCenter[axis2] - rotateCenter[axis2];
                shift[rotateAxis] = 0;
                return shift;
            }
        }
        public CalType ProbeCalType
        {
            get { return m_CurrentCalType; }
            set { m_CurrentCalType = value; }
        }
        public string FileName
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }
        public bool IsTipMatchSpindle()
        {
            MachineManager mmgr = Core.MachineManager;
            // Only a Fanuc control with a loaded file name compares spindles; every other case
            // counts as a match.
            if (string.IsNullOrEmpty(m_strFileName) || mmgr.ControlModel != eControlModel.Fanuc)
                return true;

            // The spindle the file belongs to is decided from its name by SpindleUntity, not from
            // the file contents.
            eSpindleType fileSpindle = SpindleUntity.IsSubSpindleProbeFile(m_strFileName) ? eSpindleType.SubSpindle : eSpindleType.MainSpindle;
            eSpindleType savedSpindle = Core.GlobalManager.SaveSpindleType;
            return fileSpindle == savedSpindle;
        }
        public bool isWristCalibrated
        {
            get
            {
                // When the tip file belongs to the other spindle, that spindle's wrist is looked
                // up instead. This only matters while wrist is null, because once a wrist is found
                // it is kept even if the spindle changes later.
                eSpindleType spindleType = Core.GlobalManager.SaveSpindleType;
                if (!IsTipMatchSpindle())
                    spindleType = Core.GlobalManager.SaveSpindleType == eSpindleType.MainSpindle ? eSpindleType.SubSpindle : eSpindleType.MainSpindle;
                if (wrist == null)
                    wrist = wristDataProvider.GetWrist(axisID, spindleType);
                if (wrist == null)
                {
                    // The second attempt reloads the wrist file, which covers the case where init
                    // skipped loading because the machine reported no wrists at that time.
                    wristDataProvider.LoadFile();
                    wrist = wristDataProvider.GetWrist(axisID, spindleType);
                }
                // The wrist counts as calibrated only when both its settings and its reporting
                // data exist.
                return wrist != null && wrist.Settings != null && wrist.Reporting != null;
            }
        }
        public bool isTipCalibrated
        {
            get
            {
                // A single calibrated tip of any type is enough for the probe to count as
                // calibrated; an empty list gives false.
                if (m_TipObjects.Count > 0)
                {
                    foreach (TipObject tipObj in m_TipObjects)
                    {
                        if (tipObj.IsCalibrated)
                            return true;
                    }
                }
                return false;
            }
        }
        public eProbeType ModelType
        {
            get { return m_eProbeType; }
            set { m_eProbeType = value; }
        }
        public int PocketNumber
        {
            get { return m_nPocketNumber; }
            set { m_nPocketNumber = value; }
        }
        public double FeedRate
        {
            get { return m_feedRate; }
            set { m_feedRate = value; }
        }
        public double PreHit
        {
            get { return m_prehit; }
            set { m_prehit = value; }
        }
        public string ProbeInstruction
        {
            get { return m_instructions; }
            set { m_instructions = value; }
        }
        public double PivotDistance
        {
            get
            {
                // The value is re-read from MachineManager on every access, and the last value is
                // kept when the manager is null.
                MachineManager mmgr = Core.MachineManager;
                if (mmgr != null)
                    m_pivotDistance = mmgr.PivotDistance;
                return m_pivotDistance;
            }
        }
        public double DefinedTipRadius
        {
            get { return m_definedRadius; }
            set { m_definedRadius = value; }
        }
        public double DefinedLength
        {
            get { return m_definedLength; }
            set { m_definedLength = value; }
        }
        public double NominalAverageLength
        {
            get
            {
                // This is the current tip's nominal length only, not an average over tips, and it
                // is 0 when no tip is current.
                if (m_CurrentTipObj != null)
                    return m_CurrentTipObj.NominalLength;
                return 0;
            }
        }
        public double ActualAveragelength
        {
            get
            {
                double sum = 0;
                int count = 0;
                // Averages the lengths of the measured offsets of Wrist tips only. For example,
                // wrist tips with lengths 100 and 102 give 101; with no wrist tips the result is
                // 0.
                foreach (TipObject tipObj in m_TipObjects)
                {
                    if (tipObj.TipCalType == CalType.Wrist)
                    {
                        sum += NCMath.Length(3, tipObj.Probe_Offset_Measured);
                        count++;
                    }
                }
                if (count > 0)
                    sum /= count;
                return sum;
            }
        }
        /// <summary>
        /// Picks the tip using vector compensation whose angle is nearest to currTip's. With
        /// currTip at 30 and such tips at 0 and 90, it picks 0 (30 against 60). The starting
        /// distance of 1000 means differences of 1000 or more never match, ties keep the earlier
        /// tip, and closestTip is left untouched when false is returned.
        /// </summary>
        public bool FindCompensatedTip(TipObject currTip, ref TipObject closestTip)
        {
            bool foundNearest = false;
            if (m_TipObjects.Count < 1)
                return foundNearest;

            double distance = 1000;
            for (int i = 0; i < m_TipObjects.Count; i++)
            {
                TipObject tipObj = m_TipObjects[i];
                if (!tipObj.UseVectorComp)
                    continue;

                double thisDistance = Math.Abs(tipObj.AngleLocation - currTip.AngleLocation);

                if (thisDistance < distance)
                {
                    foundNearest = true;
                    distance = thisDistance;
                    closestTip = tipObj;
                }
            }
            return foundNearest;
        }
        // **************
        // COUNTER PROBE
        // **************
        public void AddTipObject(TipObject tipObj, bool bReplaceExistingTip = true)
        {
            // idx receives the insertion position that GetTip computes, or -1 when the new angle
            // is above all stored angles.
            int idx = -1;
            // this method will insert the tipObj in order of wrist angle position.
            try
            {
                // find the existing tip if it is already in our tipObjects collection.
                m_CurrentTipObj = GetTip(tipObj.AngleLocation, tipObj.TipCalType, ref idx);
                // A match needs both the same angle and the same cal type. Without one, a
                // non-virtual tip is inserted at idx, which keeps ascending order in an already
                // sorted list.
                if (m_CurrentTipObj == null)
                {
					// check whether it is a newly created virtual tip:
					if (!tipObj.isVirtualTip)
					{
						// With stored angles 0, 90 and 180, angle 45 gives idx 1, so the tip goes
						// before 90; angle 200 leaves idx at -1, so the tip is appended.
						if (idx < 0)
							m_TipObjects.Add(tipObj);
						else
							m_TipObjects.Insert(idx, tipObj);
					}
					else
						CreateVirtualTip(ref tipObj);
                }
                else
                {
                    // be sure we remove the old previous object index that was just calibrated.
                    if (bReplaceExistingTip) m_TipObjects.Remove(m_CurrentTipObj);
                    // The replacement is appended at the end rather than at the old position. With
                    // bReplaceExistingTip false the old tip stays too, so two tips share the angle
                    // and type, and the ref-index GetTip returns the earlier one.
                    m_TipObjects.Add(tipObj);
                }
                // The passed object becomes current in every branch, including a virtual tip that
                // was only flagged and never stored.
                m_CurrentTipObj = tipObj;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the method returns normally even when
                // the list was left unchanged.
                Bugout.WriteFile(DebugLevels.EXCEPTION, "TipManager AddTipObject exception : " + ex.Message);
                Console.WriteLine(ex.Message);
                Bugout.CreateException(ex);
            }
        }
        // ************
        // COUNTER PROBE
        // ************
        public static int CompareByWristAngle(TipObject y, TipObject x)
        {
            if (x == null)
            {
                if (y == null)
                    return 0;
                else
                    return 1;
            }
            else
            {
                if (y == null)
                    return -1;
            }

            return y.AngleLocation.CompareTo(x.AngleLocation);
        }
        // ************
        // COUNTER PROBE
        // ************
        private bool GetBracketingTips(double wristAngle, ref TipObject tip1, ref TipObject tip2)
        {
            // Fewer than two stored tips can't bracket an angle, so CreateVirtualTip gives up and
            // GetTip falls back to rotation.
            if (m_TipObjects.Count < 2)
                return false;
            
            List<TipObject> sortedTipObjects = new List<TipObject>();
            foreach (TipObject tipObj in m_TipObjects)
            {
                // Only calibrated tips without vector compensation are candidates, so the same
                // check must be repeated after filtering.
                if ((!tipObj.UseVectorComp) && (tipObj.IsCalibrated))
                {
                    sortedTipObjects.Add(tipObj);
                }
            }

            // The sort works on a separate list, so the order of m_TipObjects is not changed.
            sortedTipObjects.Sort(new Comparison<TipObject>(CompareByWristAngle));

            int nCount = sortedTipObjects.Count;
            if (nCount < 2)
                return false;

            // On an exact match with the first angle, tip1 is that tip, and CreateVirtualTip then
            // returns it directly without interpolating.
            if (wristAngle <= sortedTipObjects[0].AngleLocation)
            {
                // use the first two elements because the wrist angle is either below the first one or the same as the first element:
                tip1 = sortedTipObjects[0];
                tip2 = sortedTipObjects[1];
                return true;
            }

            // Above the last angle, tip1 is the last tip and tip2 the one before it, so here tip1
            // has the larger angle.
            if (wristAngle > sortedTipObjects[nCount - 1].AngleLocation)
            {
                // use the last two elements because the wrist angle is bigger than the last element:
                tip1 = sortedTipObjects[nCount - 1];
                tip2 = sortedTipObjects[nCount - 2];
                return true;
            }

            // otherwise use an element that's bigger than the new wrist angle and the one just below it:
            for (int i = 1; i < sortedTipObjects.Count; i++)
            {
                tip1 = sortedTipObjects[i - 1];
                tip2 = sortedTipObjects[i];

                double w1 = tip1.AngleLocation;
                double w2 = tip2.AngleLocation;
                if ((w1 <= wristAngle) && (wristAngle <= w2))
                {
                    break;
                }
            }
            return true;
        }
        // ************
        // COUNTER PROBE
        // ************
        private void CreateVirtualTip(ref TipObject NewTip)
        {
            NewTip.isVirtualTip = true;
        }
        // ************
        // COUNTER PROBE
        // ************
        public bool isWristAxisClockWise
        {
            // The machine is queried on every read, and the result is false when no wrist axis is
            // found. A clockwise axis flips the sign of every rotation angle used to build tips.
            get {
                bool rtn = false;
                var machMgr = Core.MachineManager;
                MachineAxesEnum axisKey = MachineAxesEnum.UnknownAxis;
                var count = machMgr.GetWristAxis(ref axisKey);
                if (count)
                    rtn = machMgr.IsRotInClockWise(axisKey);
                return rtn;
            }
        }
        private bool CreateVirtualTip(double wristAngle, ref TipObject newTip)
        {
            bool rslt = true;

            // These placeholders are overwritten by GetBracketingTips whenever it returns true.
            TipObject tip1 = new TipObject(this);
            TipObject tip2 = new TipObject(this);

            // Returning false here lets GetTip fall back to CreateRotatedTip.
            if (!GetBracketingTips(wristAngle, ref tip1, ref tip2))
                return false;
            
            // On an exact match with tip1, the stored tip itself is returned rather than a new
            // object.
            if (wristAngle == tip1.AngleLocation)
            {
                newTip = tip1;
            }
            else
            {
                newTip = new TipObject(this);
                // The virtual tip takes the later calibration time of the two bracketing tips.
                if (tip1.CalibrationTime > tip2.CalibrationTime)
                    newTip.CalibrationTime = tip1.CalibrationTime;
                else
                    newTip.CalibrationTime = tip2.CalibrationTime;
                newTip.TipCalType = tip1.TipCalType;

                newTip.isVirtualTip = true;
                newTip.NumberOfMeasuredPoints = 0;
                newTip.AngleLocation = wristAngle;
                newTip.NominalLength = tip1.NominalLength;
                newTip.Radius_Nominal = tip1.Radius_Nominal;
                // The measured radius comes from the Nutating tip with vector compensation, or
                // else the Full one; tip1's radius is used only when neither exists.
                TipObject calibratedTip = GetCalibratedTip();
                newTip.Radius_Measured = calibratedTip != null ? calibratedTip.Radius_Measured : tip1.Radius_Measured;
                // The errors are interpolated by angle between the bracketing tips with
                // NCMath.LinearInerpolate. Outside the stored range, the bracket is the two tips
                // nearest that end.
                newTip.Axial_Error = NCMath.LinearInerpolate(wristAngle, tip1.AngleLocation, tip2.AngleLocation, tip1.Axial_Error, tip2.Axial_Error);
                newTip.Radial_Error = NCMath.LinearInerpolate(wristAngle, tip1.AngleLocation, tip2.AngleLocation, tip1.Radial_Error, tip2.Radial_Error);
                newTip.Tangential_Error = NCMath.LinearInerpolate(wristAngle, tip1.AngleLocation, tip2.AngleLocation, tip1.Tangential_Error, tip2.Tangential_Error);
				// For example, with tip1 at 90, a request of 120 and a clockwise axis, dtheta is
				// 30 and the nominal offset is rotated by -30 about m_wristaxisVector.
				double sign = isWristAxisClockWise ? -1 : 1;
				double dtheta = wristAngle - tip1.AngleLocation;

				// rotate the angle to find Probe_Offset_Nominal:

				double[] pumpkin = new double[3];
				// The axis vector must be a unit vector before the rotation, so it is checked and
				// possibly replaced first.
				CheckWristAxisVector();
				NCMath.RotateVector3D(tip1.Probe_Offset_Nominal, m_wristaxisVector, dtheta*sign, ref pumpkin);
                newTip.Probe_Offset_Nominal = pumpkin;

                // Actual Center may have Shift when ball being mounted:
                double[] wristAxisShift = new double[]{-WristAxisShift[0], -WristAxisShift[1], -WristAxisShift[2]};
                double headPosition = 0;
                double[] Z = new double[] { 0, 0, 1 };
                double[] x_axis = new double[] { 1, 0, 0 };
                double[] rotateVector = new double[3];
                double[] vector1 = new double[3];
                double[] artifactCenter = new double[3];
                double[] artifactOffset = new double[3];
                double[] circleCenter = new double[3];
                double[] y_axis = new double[3];

				// Both are built from the current wrist: rotateVector is the wrist rotation
				// direction, artifactCenter the calibrated artifact position, and circleCenter the
				// center of rotation.
				CalibrationSettings settings = new CalibrationSettings(this.wrist);
				CalibrationResults reporting = new CalibrationResults(this.wrist);
				reporting.RotateVector.CopyTo(rotateVector, 0);
				settings.ArtifactCenter.CopyTo(artifactCenter, 0);
				reporting.RotateCenter.CopyTo(circleCenter, 0);
                
				// The head position is the first calibration position. A Wrist tip stored at
				// exactly that angle must exist, or false is returned and GetTip falls back to
				// rotation.
				headPosition = settings.Positions[0];
				TipObject headPositionTip = GetWristTip(headPosition);

				if (null == headPositionTip)
					return false;

				// rotate the tip offset vector from circleCenter to measuring signal. With artifact being rounded to the wrist headPosition:

				double dtheta_Tangential = newTip.AngleLocation + newTip.Tangential_Error - headPositionTip.AngleLocation;

				// A local frame is built: the head tip's offset from the artifact center gives
				// vector1 toward circleCenter, which is projected onto the plane across
				// rotateVector and normalized as the x axis; y is rotateVector crossed with x, and
				// z is the normalized rotateVector.
				NCMath.vminus(3, headPositionTip.Probe_Offset_Measured, artifactCenter, ref artifactOffset);
				NCMath.vminus(3, circleCenter, artifactOffset, ref vector1);
				NCMath.VectorProjectPlane(rotateVector, vector1, ref vector1);
				NCMath.normalize(3, ref vector1);
				NCMath.cross(rotateVector, vector1, ref y_axis);
				NCMath.normalize(3, ref y_axis);
				NCMath.normalize(3, ref rotateVector);

				Transform transform = new Transform();
				// The frame has its origin at circleCenter, so local coordinates are measured from
				// the center of rotation.
				transform.Set(circleCenter, vector1, y_axis, rotateVector);
                
				// The calibrated rotate radius is the base radial length of the offset in the
				// local frame.
				double radiusAndError = reporting.RotateRadius;

				double[] deltaVector = new double[3];
				// The local vector takes RotateRadius along x and Axial_Error along z, and is
				// turned about z by dtheta_Tangential with the same clockwise sign rule. Its
				// direction is then copied and normalized so that Radial_Error is applied along
				// it.
				NCMath.delta(deltaVector, radiusAndError, x_axis, ref deltaVector);
				NCMath.delta(deltaVector, newTip.Axial_Error, Z, ref deltaVector);
				NCMath.RotateVector3D(deltaVector, Z, dtheta_Tangential*sign, ref deltaVector);
				deltaVector.CopyTo(pumpkin, 0);

				NCMath.normalize(3, ref pumpkin);

				NCMath.delta(deltaVector, newTip.Radial_Error, pumpkin, ref deltaVector);

                // The local vector is passed back through the transform into machine coordinates.
                transform.aaback(true, deltaVector, ref deltaVector);
                
				// Subtracting the artifact center gives the offset relative to the artifact, which
				// is stored as the virtual tip's measured offset.
				NCMath.vminus(3, deltaVector, artifactCenter, ref deltaVector);
                newTip.Probe_Offset_Measured = deltaVector;
            }
            newTip.isVirtualTip = true;
            return rslt;
        }
        /// <summary>
        /// get wrist rotate axis vector and fix for initial setup.  make sure the wrist axis vector is normalized
        /// </summary>
        private void CheckWristAxisVector()
        {
            // This only acts on mill-turn machines. Because the length is compared exactly with
            // 1.0, the zero vector a new manager starts with becomes a unit vector along the wrist
            // axis index; an index outside 0 to 2 throws.
            MachineManager machMgr = Core.MachineManager;
            if (machMgr.isMillTurn())
            {
                if (NCMath.Length(3, m_wristaxisVector) != 1.0)
                {
                    // the only time this will happen is during initial axis creation:

                    int rotateAxis = machMgr.GetWristAxisIndex();

                    if ((rotateAxis < 0) || (rotateAxis > 2))
                    {
                        throw new Exception("Couldn't determine Wrist rotation axis");
                    }

                    m_wristaxisVector[0] = m_wristaxisVector[1] = m_wristaxisVector[2] = 0;
                    m_wristaxisVector[rotateAxis] = 1;
                }
            }
        }
        // ************
        // COUNTER PROBE --- we are using this when we do not have a tip available that stores the specific angle provided.
        // ************
        private void CreateRotatedTip(double wristAngle, ref TipObject newTip)
        {
            // With an empty list the result is null, and GetTip returns that null.
            if (m_TipObjects.Count < 1)
            {
                newTip = null;
                return;
            }

            // Not every tip is calibrated for all angles, so we calculate it from tip[0]: 
            // TipObject.SignalOffset remains unchanged.
            TipObject tip1 = m_TipObjects[0];
            double dTheta = wristAngle - tip1.AngleLocation;

            MachineManager machMgr = Core.MachineManager;
            // On a non-mill-turn machine, or when the angle matches tip1's, tip1 itself is
            // returned instead of a new tip.
            if ((dTheta == 0) || (!machMgr.isMillTurn()))
            {
                newTip = tip1;
            }
            else
            {
                CheckWristAxisVector();
                newTip = new TipObject(this);
                newTip.CalibrationTime = tip1.CalibrationTime;
                newTip.TipCalType = tip1.TipCalType;

                newTip.isVirtualTip = true;
                newTip.NumberOfMeasuredPoints = 0;
                newTip.AngleLocation = wristAngle;
                newTip.NominalLength = tip1.NominalLength;
                newTip.Radius_Nominal = tip1.Radius_Nominal;
                newTip.Radius_Measured = tip1.Radius_Measured;
                // The errors are copied unchanged; only the offsets are rotated to the new angle.
                newTip.Axial_Error = tip1.Axial_Error;
                newTip.Radial_Error = tip1.Radial_Error;
                newTip.Tangential_Error = tip1.Tangential_Error;
                double sign = isWristAxisClockWise ? -1 : 1;
                double[] rotated = new double[3];
                double[] offset = new double[3];
                // fetch the tip offset Nominal and Measured vectors from the first calibrated tip:
                if (tip1.IsCalibrated)
                    tip1.Probe_Offset_Nominal.CopyTo(offset, 0);
                else
                    GetProbeDirectionOffset(ref offset);
                // For example, with tip1 at 0, a request of 90 and a counterclockwise axis, both
                // offsets are rotated by +90 about m_wristaxisVector.
                NCMath.RotateVector3D(offset, m_wristaxisVector, dTheta*sign, ref rotated);
                newTip.Probe_Offset_Nominal = rotated;

                if (tip1.IsCalibrated)
                    tip1.Probe_Offset_Measured.CopyTo(offset, 0);
                else
                    GetProbeDirectionOffset(ref offset);
                NCMath.RotateVector3D(offset, m_wristaxisVector, dTheta*sign, ref rotated);
                newTip.Probe_Offset_Measured = rotated;
            }
        }
        /// <summary>
        /// Determine the correct tip object to use for the requested wrist angle.
        /// </summary>
        /// <param name="i_RotateAngle"></param>
        /// <returns>tip object.</returns>
        // ************
        // COUNTER PROBE
        // ************
        public TipObject GetTip(double i_RotateAngle, bool createIfNull)
        {
            TipObject foundTip = null;
            TipObject fullCalTip = null;
            foreach (TipObject tipObj in m_TipObjects)
            {
                // Angles are compared with exact floating-point equality. A Full or Nutating tip
                // at that angle takes precedence over a Wrist tip, and within each group a later
                // list entry overwrites an earlier one.
                if (i_RotateAngle == tipObj.AngleLocation)
                {
                    if (tipObj.TipCalType == CalType.Wrist)
                    {
                        // this is the wrist probe tip which supplants any normal tip.
                        foundTip = tipObj;
                    }
                    else if (tipObj.TipCalType == CalType.Nutating)
                    {
                        fullCalTip = tipObj;
                    }
                    else if (tipObj.TipCalType == CalType.Full)
                    {
                        fullCalTip = tipObj;
                    }
                }
            }
            if (fullCalTip != null)
            {
                foundTip = fullCalTip;
            }

            // A tip created here is only returned; it is never added to m_TipObjects.
            if (foundTip == null & createIfNull)
            {
                bool virtualExists = true;
                // Interpolation is tried only with more than one stored tip and a calibrated
                // wrist; the isWristCalibrated check may itself load the wrist file.
                if (m_TipObjects.Count > 1 && isWristCalibrated)
                {
                    virtualExists = CreateVirtualTip(i_RotateAngle, ref foundTip);
                    if (!virtualExists)
                        CreateRotatedTip(i_RotateAngle, ref foundTip);
                }
                else
                    // we need to create a new tip.
                    CreateRotatedTip(i_RotateAngle, ref foundTip);
            }
            return foundTip;
        }
        // ************
        // COUNTER PROBE
        // ************
        public TipObject GetTip(double i_RotateAngle, CalType calType, ref int index)
        {
            // index becomes the position of the first tip whose angle is above the request,
            // assuming an ascending list. With angles 0, 90 and 180, a request of -30 gives 0. The
            // loop stops at a match, so later tips are never examined.
            index = -1;
            TipObject foundTip = null;
            double temp = -10000;
            //let's find out where to insert it
            for (int i = 0; i < m_TipObjects.Count; i++)
            {
                TipObject tipObj = m_TipObjects[i];
                if (i_RotateAngle > temp && i_RotateAngle < tipObj.AngleLocation)
                    index = i;
                temp = tipObj.AngleLocation;
                if (i_RotateAngle == tipObj.AngleLocation && tipObj.TipCalType == calType)
                {
                    foundTip = tipObj;
                    break;
                }
            }
            return foundTip;
        }
        // ************
        // COUNTER PROBE
        // ************
        public List<TipObject> GetAllTips()
        {
            // This is the live list, so callers that change it change the manager's tips directly.
            return m_TipObjects;
        }
        // ************
        // COUNTER PROBE
        // ************
        public List<TipObject> GetAllWristTips()
        {
            // Builds a new list of only the Wrist tips, in stored order.
            List<TipObject> retVal = new List<TipObject>();
            foreach (TipObject tipObj in m_TipObjects)
            {
                if (tipObj.TipCalType == CalType.Wrist)
                    retVal.Add(tipObj);
            }
            return retVal;
        }
        // ************
        // COUNTER PROBE
        // ************
        private bool RemoveTip(double i_RotateAngle)	
        {
            bool rslt = false;
            // Removes the first tip at that angle of any type. The break is required because
            // removing inside foreach would make the next MoveNext throw.
            foreach (TipObject tipObj in m_TipObjects)
            {
                if (i_RotateAngle == tipObj.AngleLocation)
                {
                    m_TipObjects.Remove(tipObj);
                    rslt = true;
                    break;
                }
            }
            return rslt;
        }
        /// <summary>
        /// This method either finds the tip at the specific wrist angle if there are more than one defined,
        /// or creates a new one and makes this the current and active tip.
        /// </summary>
        /// <param name="i_RotateAngle"></param>
        /// <returns>current tip object made active.</returns>
        // ************
        // COUNTER PROBE
        // ************
        public TipObject ActivateTipObject(double i_RotateAngle)
        {
            // The tip may be a created, unstored one, and it becomes current anyway; the result is
            // null when the list is empty and nothing matched.
            TipObject tipObj = GetTip(i_RotateAngle, true);
            m_CurrentTipObj = tipObj;
            return tipObj;
        }
        // ************
        // COUNTER PROBE
        // ************
        public bool GetProbeDirectionOffset(ref double[] offset)
        {
            // offset is replaced with a new zero array. The face value modulo 3 picks the axis,
            // and a quotient of 0 picks the negative sign: value 4 gives (0, +DefinedLength, 0),
            // value 0 gives (-DefinedLength, 0, 0), and NONE leaves all zeros.
            bool setProbeDir = false;
            // Set the offset in the probe direction only. Needed for calibrated tips for using the Prehit:
            offset = new double[3];

            MachineManager machMan = Core.MachineManager;
            var probeDir = machMan.ProbeDirection;
            if (probeDir != MeasurementFace.NONE)
            {
                var axis = ((int)probeDir) % 3;
                var sign = ((int)probeDir) / 3 == 0 ? -1 : 1;
                offset[axis] = sign * DefinedLength;
            }
            return setProbeDir;
        }
        /// <summary>
        /// This method uses the machine to set the current wrist angle which gets the correct tip.
        /// </summary>
        /// <returns>tip object</returns>
        // ************
        // COUNTER PROBE
        // ************
        public TipObject GetCurrentOrientationTip()
        {
            // Non-mill-turn machines never look at the wrist counter and always get the default
            // tip.
            MachineManager machMan = Core.MachineManager;
            if (!machMan.isMillTurn())
                return GetDefaultTip();

            double headAngle = 0;
            Kinematics.MachineAxesEnum wristAxis = MachineAxesEnum.UnknownAxis;
            if (machMan.GetWristAxis(ref wristAxis))
            {
                Kinematics.MachineAxes counters = new Kinematics.MachineAxes();
                // The current machine counters give the wrist position, which is read as the head
                // angle for the lookup.
                machMan.GetCounters(ref counters);
                counters.GetAxis((int)wristAxis, ref headAngle);
                Console.WriteLine("wrist angle used to create tip is " + headAngle.ToString());
                return GetSpecificOrientationTip(headAngle);
            }
            else
                return GetDefaultTip();
        }
        // ************
        // COUNTER PROBE
        // ************
        public TipObject GetSpecificOrientationTip(double angle)
        {
            // On non-mill-turn machines the angle is ignored and the default tip is returned.
            if (!Core.MachineManager.isMillTurn())
                return GetDefaultTip();

            return GetTip(angle, true);
        }
        // ************
        // COUNTER PROBE
        // ************
        public TipObject GetDefaultTip()
        {
            // A current tip is returned as is, even if it is uncalibrated or virtual.
            if (m_CurrentTipObj != null)
                return m_CurrentTipObj;

            if (Core.MachineManager.NumWrists <= 0 && m_TipObjects.Count > 0)
            {
                Console.WriteLine("something wrong!! You are using a wrist probe in a no wrist machine!!");
            }

            if (m_TipObjects.Count > 0)
            {
                TipObject tipObj = m_TipObjects[0];
                // The loop picks the first calibrated tip with a cal type other than NONE. If
                // there is none it ends on the last tip, so three uncalibrated tips leave the
                // third one current.
                for (int i = 0; i < m_TipObjects.Count; i++)
                {
                    tipObj = m_TipObjects[i];
                    if (tipObj.IsCalibrated && tipObj.TipCalType != CalType.NONE)
                    {
                        // this is a fully calibrated tip we want to use this one  by default.
                        break;
                    }
                }
                m_CurrentTipObj = tipObj;
            }
            else
            {
                // With an empty list, a blank tip is created, stored and made current, so the
                // method never returns null.
                m_CurrentTipObj = new TipObject(this);
                m_TipObjects.Add(m_CurrentTipObj);
            }	
            return m_CurrentTipObj;
        }
        // ************
        // COUNTER PROBE
        // ************
        public TipObject GetCalibratedTip()
        {
            TipObject foundTip = null;
            // Nutating is preferred over Full, and both must use vector compensation to be found.
            foundTip = GetSpecialTypeFullCalTip(CalType.Nutating);

            if (foundTip == null)
            {
                foundTip = GetSpecialTypeFullCalTip(CalType.Full);
            }
            return foundTip;
        }
        // ************
        // COUNTER PROBE
        // ************
        public TipObject GetWristTip(double wristAngle)
        {
            // Matches Wrist tips at exactly that angle; the first one in list order is returned.
            func criteria2 = (TipObject tipObj) => { return tipObj.TipCalType == CalType.Wrist && tipObj.AngleLocation == wristAngle; };
            return FindTip(criteria2);
        }
        // ************
        // COUNTER PROBE
        // ************
        public TipObject GetSpecialTypeFullCalTip(CalType type)
        {
            func criteria = (TipObject tipObj) => { return tipObj.TipCalType == type && tipObj.UseVectorComp; };
            return FindTip(criteria);
        }
        // ************
        // COUNTER PROBE
        // ************
        public TipObject FindTip(func criteria)
        {
            // Returns the first tip in list order that meets the criteria, or null for an empty
            // list or when nothing matches.
            TipObject tip = null;
            if (m_TipObjects.Count > 0)
            {
                foreach (TipObject tipObj in m_TipObjects)
                {
                    if (criteria(tipObj))
                    {
                        tip = tipObj;
                        break;
                    }
                }
            }
            return tip;
        }
        private bool GetTheOffsets0_90Angles(ref double[] offsets0, ref double[] offsets1)
        {
            bool rslt = false;
            double zeroAngle = 0.0;
            // Needs Wrist tips at exactly 0 and at 90, with -90 as a fallback. The caller's arrays
            // are filled only when both are found; otherwise they are untouched and false is
            // returned.
            TipObject zeroTip  = GetWristTip(zeroAngle);
            TipObject ninetyTip =  GetWristTip(zeroAngle+90);

            if (zeroTip != null)
            {
                if (ninetyTip == null) 
                    ninetyTip =GetWristTip(zeroAngle-90);
                if (ninetyTip != null)
                {
                    zeroTip.Probe_Offset_Measured.CopyTo(offsets0, 0);
                    ninetyTip.Probe_Offset_Measured.CopyTo(offsets1, 0);

                    rslt = true;
                }
            }
            return rslt;
        }
        // calculate pivot offsets based on measured offsets of both 0 degree and 90 degree orientation
        // this is used for counter probe for now.
        public double[] ComputeTheOffsetsWith0_90Angles()
        {
            // The result stays all zeros when either the 0 or the 90 tip is missing.
            double[] pivotOffsets = new double[3];
            double[] tipOffsets0 = new double[3];
            double[] tipOffsets1 = new double[3];

            bool gotOffsets = GetTheOffsets0_90Angles(ref tipOffsets0,ref tipOffsets1);
            if (gotOffsets)
            {
                ComputeThePivotOffsetsWith0_90Angles(tipOffsets0, tipOffsets1).CopyTo(pivotOffsets, 0);
            }

            return pivotOffsets;
        }
        public double[] ComputeThePivotOffsetsWith0_90Angles(double[] tipoffset0, double[] tipoffset1)
        {
            double[] pivotOffsets = new double[3];
            // A negative wrist axis index returns all zeros.
            int direction = Core.MachineManager.GetWristAxisIndex();
            
            if (direction < 0)
                return pivotOffsets;

            // The index is cast to MeasurementFace: the Y faces select axis 1, the Z faces select
            // axis 2, and anything else selects axis 0.
            MeasurementFace rotateAxis = (MeasurementFace)direction;

            int axis = 0;
            int axis1 = 1;
            int axis2 = 2;

            if (rotateAxis == MeasurementFace.NEGATIVEY || rotateAxis == MeasurementFace.POSITIVEY)
                axis = 1;
            else if (rotateAxis == MeasurementFace.NEGATIVEZ || rotateAxis == MeasurementFace.POSITIVEZ)
                axis = 2;
            else
                axis = 0;   // X Axis

            axis1 = (axis + 1) % 3;
            axis2 = (axis + 2) % 3;

            double[] vectorDiff = new double[3];
            // For example, with axis 0, t0 = (-100, 2, 0) and t1 = (-3, 95, 0), the difference is
            // (-97, -93, 0), so diff01 = 93 and sum01 = 97. Then pivot[1] = (97-93)/2 = 2, d01 =
            // 100, and pivot[0] = -(100-95) = -5.
            NCMath.vminus(3, tipoffset0, tipoffset1, ref vectorDiff);
            double d0 = Math.Abs(tipoffset0[axis]);
            double d1 = Math.Abs(tipoffset1[axis]);
            double d01 = d0 > d1 ? d0 : d1;
            double diff01 = Math.Abs(vectorDiff[axis1]);    // this should be the less error one.
            double sum01 = Math.Abs(vectorDiff[axis]);      // this should be the bigger error one.

            // pivot[axis2] is never written and stays 0.
            pivotOffsets[axis1] = (sum01 - diff01) / 2;
            pivotOffsets[axis] = -1 * (d01 - (diff01 + sum01) / 2);

            return pivotOffsets;
        }
        // ******
        // Counter Probe 
        // ******
        public bool LoadProbeData(string prbFullPath)
        {
            // A fresh provider is created on every call. On failure it is set to null, so the XML
            // path and SaveProbeData start from a new one.
            m_dataProvider = new ProbeDataProvider();
            bool bRet = m_dataProvider.LoadData(prbFullPath);
            if (bRet)
            {
                // The access frame is set up before the header and then the tips are read from the
                // provider; LoadTipsData replaces the whole list.
                m_dataProvider.initDataAccessFrame();
                LoadProbeData();
                LoadTipsData();
            }
            else
                m_dataProvider = null;
            return bRet;

        }
		public bool LoadProbeFile(string strName)
        {
			bool rslt = false;
                        
            string fileName = _consFolderPath + strName;
			try
			{
                rslt = File.Exists(fileName);

                // If the file is missing, an empty file named 1.CAL is created in the probe folder
                // and false is returned, with FileName unchanged.
                if (!rslt)
                {
                    fileName = _consFolderPath + "1.CAL";
                    File.Create(fileName).Close();
                    return false;
                }


                // The name is recorded before parsing so that SaveProbeFile writes back to the
                // same file.
                m_strFileName = strName;

                bool bRet = LoadProbeData(fileName);
                    
                // When the provider can't read the file, it is parsed as XML instead.
                if (!bRet)
                {
                    // The file is opened with ReadWrite sharing and closed as soon as the document
                    // is loaded.
                    FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(fileStream);
                    fileStream.Close();
                    XmlElement mainElement = xmlDoc.GetRootElement("PROBE");
                    if (mainElement == null)
                    {
                        return rslt;
                    }

                    int version = 0;
                    int numTips = 0;
                    string buff = string.Empty;
                    // A new list replaces any tips added before the load, so those tips are
                    // dropped.
                    m_TipObjects = new List<TipObject>(); //just in case we may manually calibrated several tips before load probe file.
                    // A file without FileVersion has the old layout: TIP1 is converted and xmlDoc
                    // is replaced by the converted document, which is then read as version 2. That
                    // is why the root element is fetched again afterwards.
                    if (!xmlDoc.GetAttribute(mainElement, "FileVersion", out version))
                    {
                        XmlElement tipNode = xmlDoc.GetElement(mainElement, "TIP1");
                        TipObject tempTip = new TipObject(this);
                        tempTip.ConvertOldFormat(xmlDoc, tipNode, out xmlDoc);
                        version = 2;
                    }
                    mainElement = xmlDoc.GetRootElement("PROBE");
                    if (mainElement == null)
                        return false;

                    // The CalType element fills the probe model, and unknown names fall back to
                    // the default. The ProbeType element fills the cal type through Enum.Parse,
                    // which throws on an unknown name and ends in the catch.
                    if (xmlDoc.GetElementValue(mainElement, "CalType", "Value", out buff))
                    {
                        if (Enum.IsDefined(typeof(eProbeType), buff))
                            m_eProbeType = (eProbeType)Enum.Parse(typeof(eProbeType), buff);
                        else
                            m_eProbeType = default(eProbeType);
                    }
                    if (version > 2)
                    {
                        if (xmlDoc.GetElementValue(mainElement, "ProbeType", "Value", out buff))
                            m_CurrentCalType = (CalType)Enum.Parse(typeof(CalType), buff);
                    }
                    // Wrist axis data is read only when the machine has wrists and the version is
                    // above 3.
                    if (Core.MachineManager.NumWrists > 0)
                    {
                        if (version > 3)
                        {
                            XmlElement wristNode = xmlDoc.GetElement(mainElement, "WristAxisInfo");
                            if (wristNode != null)
                            {
                                xmlDoc.GetElementValue(wristNode, "HeadPosition", "Value", ref m_wristheadPos);
                                xmlDoc.GetElementValue(wristNode, "AxisVector", "Value", ref m_wristaxisVector);
                                xmlDoc.GetElementValue(wristNode, "RotateRadius", "Value", out m_wristaxisRadius);
                            }
                        }
                    }

                    // just update the header info which is pocket and PRE data, etc... Tip information is left alone:
                    xmlDoc.GetElementValue(mainElement, "PocketNumber", "Value", out m_nPocketNumber);
                    // Probe length is read only from version 6 on; older files set it to -1.
                    if (version > 5)
                        xmlDoc.GetElementValue(mainElement, "ProbeLength", "Value", out m_definedLength);
                    else
                        m_definedLength = -1;

                    // Work offset, instruction and all tips are read only when a MotionParameters
                    // element exists.
                    XmlElement paramNode = xmlDoc.GetElement(mainElement, "MotionParameters");
                    if (paramNode != null)
                    {
                        xmlDoc.GetElementValue(paramNode, "FeedRate", "Value", out m_feedRate);
                        xmlDoc.GetElementValue(paramNode, "PreHit", "Value", out m_prehit);
                        xmlDoc.GetElementValue(mainElement, "UsedWorkOffset", "Value", out m_workoffsetname);
                        xmlDoc.GetElementValue(mainElement, "Instruction", "Value", out m_instructions);

                        // now read tips:
                        xmlDoc.GetElementValue(mainElement, "Tips", "Count", out numTips);
                        paramNode = xmlDoc.GetElement(mainElement, "Tips");
                        // Tips are named Tip0 to Tip(n-1), and a missing element is skipped. Each
                        // angle comes from the AngleLocate attribute of that tip element.
                        for (int i = 0; i < numTips; i++)
                        {
                            TipObject tipObj = new TipObject(this);
                            string currTipName = string.Format("Tip{0}", i);
                            XmlElement currTip = xmlDoc.GetElement(paramNode, currTipName);
                            if (currTip != null)
                            {
                                double wristAngle = 0;
                                xmlDoc.GetElementValue(paramNode, currTipName, "AngleLocate", out wristAngle);
                                tipObj.AngleLocation = wristAngle;

                                tipObj.Load(xmlDoc, currTip, version);
                                m_TipObjects.Add(tipObj);
                            }
                        }
                    }
                    // After any XML parse the file is rewritten through the provider.
                    // m_dataProvider is null at this point, so SaveProbeData starts from a default
                    // provider.
                    SaveProbeFile();
                }
                rslt = true;
			}
			catch (Exception ex)
			{
				// Any exception is logged and gives false; tips and fields read before it remain
				// set.
				rslt = false;
				Bugout.WriteException(ex);
				Bugout.CreateException(ex);
			}

			return rslt;
        }
        // ************
        // COUNTER PROBE
        // ************
        public bool LoadArtifactTool(CalType toolType)
        {
            // Needs a loaded file name. Unlike LoadProbeFile, it rejects files without
            // FileVersion, and it reads the child of ArtifactToolSettings named after toolType.
            bool rslt = false;
            if (string.IsNullOrEmpty(m_strFileName))
                return rslt;

            string fileName = NCGUtility.PublicDocPath + ConstantDef.PCD_PROBE_FOLDER + m_strFileName;
            rslt = File.Exists(fileName);

            if (!rslt)
            {
                return rslt;
            }

            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(fileStream);
            fileStream.Close();
            XmlElement mainElement = xmlDoc.GetRootElement("PROBE");
            if (mainElement == null)
            {
                return false;
            }

            int version = 0;
            if (!xmlDoc.GetAttribute(mainElement, "FileVersion", out version))
            {
                return false;
            }

            XmlElement artRoot = xmlDoc.GetElement(mainElement, "ArtifactToolSettings");
            if (artRoot == null)
                return false;

            rslt = LoadArtifact(xmlDoc, artRoot, toolType);

            return rslt;

        }
        // ******
        // counter probe
        // ******
        public void AddOrReplace(TipObject tip)
        {
            MachineManager mmgr = Core.MachineManager;
            // Mill-turn machines get the sorted add with replacement; other machines overwrite
            // slot 0, which needs at least one stored tip or the indexer throws.
            if (mmgr.isMillTurn())
            {
                AddTipObject(tip, true);
            }
            else
            {
                m_TipObjects[0] = tip;
            }
        }
        // ***********
        // counter probe -- we should never have it.
        // ***********
        public void ClearNoneTip()
        {
            // Only the first NONE tip is removed; the break avoids continuing an enumeration whose
            // list has changed.
            foreach (TipObject tipobj in m_TipObjects)
            {
                if (tipobj.TipCalType == CalType.NONE)
                {
                    m_TipObjects.Remove(tipobj);
                    break;
                }

            }
        }
        #region reinstate CounterProbe files.

        public bool SaveKinematics(bool bSavetoFile)
        {
            bool bDone = false;

            return bDone;
        }
        // ******
        // Counter Probe 
        // ******
        public bool SaveTipsData(bool bSavetoFile)
        {
            bool bDone = false;
            if (m_dataProvider == null)
                return bDone;
            // The provider's tip slots are resized to the current count before writing, and tip i
            // is written into slot i.
            m_dataProvider.AllocateTipsData(m_TipObjects.Count);
            m_dataProvider.initDataAccessFrame();
            if (m_TipObjects.Count > 0)
            {
                // The Nutating tip receives the first Wrist tip's ArtifactVector before saving, so
                // both are stored with the same vector.
                TipObject nutatingTip = m_TipObjects.FirstOrDefault(p => p.TipCalType == CalType.Nutating);
                if (nutatingTip != null)
                {
                    TipObject wristTip = m_TipObjects.FirstOrDefault(p => p.TipCalType == CalType.Wrist);
                    if (wristTip != null)
                        nutatingTip.ArtifactVector = wristTip.ArtifactVector;
                }
                //	for each tip in the tip objects, save its tip data in the data provider:
                for (int i = 0; i < m_TipObjects.Count; i++)
                {
                    TipObject tipObj = m_TipObjects[i];
                    tipObj.SaveTipData(ref m_dataProvider.tips[i]);
                }
            }
            bDone = true;
            // Writing to disk also saves statistics to a path that ReportManager derives from the
            // probe file name.
            if (bSavetoFile)
            {
                string fileName = _consFolderPath + m_strFileName;
                m_dataProvider.SaveData(fileName);
                ReportManager reporter = Core.ReportManager;
                m_dataProvider.SaveStatisticsData(reporter.get_StatCalibrationFilePath(m_strFileName));
            }
            return bDone;
        }
        // ******
        // Counter Probe 
        // ******
        public bool LoadTipsData()
        {
            bool rslt = false;
            if (m_dataProvider == null)
                return rslt;

            // The list is replaced and the last loaded tip becomes current; an empty provider
            // leaves the current tip unchanged.
            m_TipObjects = new List<TipObject>();

            for (int i = 0; i < m_dataProvider.tips.Length; i++)
            {
                TipObject tip = new TipObject(this);
                tip.LoadTipData(ref m_dataProvider.tips[i]);
                m_TipObjects.Add(tip);
                m_CurrentTipObj = tip;
            }
            rslt = true;

            return rslt;
        }
        // ******
        // Counter Probe 
        // ******
        public bool SaveProbeData(bool bSavetoFile)
        {
            bool rslt = false;
            // Without a provider, a default one is created so the header can still be saved.
            if (m_dataProvider == null)
            {
                m_dataProvider = new ProbeDataProvider();
                m_dataProvider.InitialDefault();
            }
            m_dataProvider.initDataAccessFrame();

            m_dataProvider.probeDef.Instruction = m_instructions;
            m_dataProvider.probeDef.NominalLength = m_definedLength;
            m_dataProvider.probeDef.NominalRadius = m_definedRadius;
            m_dataProvider.probeDef.Pocket = m_nPocketNumber;
            m_dataProvider.probeDef.ProbeModel = m_eProbeType;

            // SaveProbeFile passes false here because SaveTipsData writes the whole file
            // afterwards.
            if (bSavetoFile)
            {
                string fileName = _consFolderPath + m_strFileName;
                m_dataProvider.SaveData(fileName);
            }
            rslt = true;
            return rslt;
        }
        // ******
        // Counter Probe 
        // ******
        public bool LoadProbeData()
        {
            bool rslt = false;
            if (m_dataProvider == null)
            {
                return rslt;
            }

            // The header fields are copied from the provider's probe definition; nothing is read
            // from disk here.
            m_instructions = m_dataProvider.probeDef.Instruction;
            m_definedLength = m_dataProvider.probeDef.NominalLength;
            m_definedRadius = m_dataProvider.probeDef.NominalRadius;
            m_nPocketNumber = m_dataProvider.probeDef.Pocket;
            m_eProbeType = m_dataProvider.probeDef.ProbeModel;

            rslt = true;
            return rslt;
        }
        // ******
        // Counter Probe 
        // ******
        public bool SaveProbeFile()
        {
            bool rslt = false;
            try
            {
                // The order is required: SaveProbeData guarantees a provider exists, and
                // SaveTipsData returns false without one. Both return values are ignored, so the
                // result is true unless something throws.
                SaveProbeData(false);
                SaveTipsData(true);

                rslt = true;
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);
            }

            return rslt;
        }

        // ************
        // COUNTER PROBE
        // ************
        public void GetArtifactSettingsFromOldFile(out double[] center, out double radius, out string wko)
        {

            // The caller gets a copy of the center, which is negative infinity if LoadArtifact
            // never read one.
            center = new double[3];
            m_artifactCenter.CopyTo(center, 0);
            radius = m_artifactRadius;
            wko = m_workoffsetname;
            
        }
        // ************
        // COUNTER PROBE
        // ************
        private bool LoadArtifact(XmlDocument xmlDoc, XmlElement subElem, CalType type)
        {
            try
            {
                // The node is found by the enum name, such as Wrist for CalType.Wrist.
                XmlElement artNode = xmlDoc.GetElement(subElem, type.ToString());
                if (artNode == null)
                    return false;
                xmlDoc.GetElementValue(artNode, "Center", "Value", ref m_artifactCenter);
                xmlDoc.GetElementValue(artNode, "Radius", "Value", out m_artifactRadius);
                xmlDoc.GetElementValue(artNode, "UsedWorkOffset", "Value", out m_workoffsetname);
                
                // Only for the Wrist type with a command set is the command filled. Each optional
                // element is applied only when present, Levels[0] takes the upper angle and
                // Levels[1] the lower angle, and Enum.Parse on AxisID throws on an unknown name.
                if (type == CalType.Wrist && m_cmdWristHeadCal != null)
                {
                    // this should be the merge of the wrist calibration or the head calibration.  but we don't need it
                    // as we will fetch it from the same file so it should be in sync.
                    m_artifactCenter.CopyTo(m_cmdWristHeadCal.m_circleCenter, 0);
                    m_cmdWristHeadCal.SphereToolRadius = m_artifactRadius;
                    double buff = 0;
                    double[] vector = new double[3];
                    m_cmdWristHeadCal.MotionParams = new MotionParameters();
                    if (xmlDoc.GetElementValue(artNode, "FeedRate", "Value", out buff))
                        m_cmdWristHeadCal.MotionParams.m_moveSpeed = buff;
                    if (xmlDoc.GetElementValue(artNode, "Prehit", "Value", out buff))
                        m_cmdWristHeadCal.MotionParams.m_prehit = buff;
                    string str;
                    if (xmlDoc.GetElementValue(artNode, "AxisID", "Value", out str))
                        m_cmdWristHeadCal.AxisID = (MachineAxesEnum)Enum.Parse(typeof(MachineAxesEnum), str);
                    if (xmlDoc.GetElementValue(artNode, "Vector", "Value", ref vector))
                        m_cmdWristHeadCal.SphereToolVector = vector;
                    if (xmlDoc.GetElementValue(artNode, "SafeHeight", "Value", out buff))
                        m_cmdWristHeadCal.ClearancePlaneHeight = buff;
                    List<double> angles = new List<double>();
                    if (xmlDoc.GetElementValue(artNode, "WristAngles", ref angles))
                        m_cmdWristHeadCal.WristAngleList = angles;
                    int val = 0;
                    if (xmlDoc.GetElementValue(artNode, "NumArtifactPoints", "Value", out val))
                        m_cmdWristHeadCal.NumPointsPerSphere = val;
                    if (xmlDoc.GetElementValue(artNode, "UpperAngle", "Value", out buff))
                        m_cmdWristHeadCal.Levels[0] = buff;
                    if (xmlDoc.GetElementValue(artNode, "LowerAngle", "Value", out buff))
                        m_cmdWristHeadCal.Levels[1] = buff;
                }
            }
            catch (Exception ex)
            {
                // On an exception the method returns false, but center, radius or work offset
                // values read before the exception remain set.
                Bugout.CreateException(ex);
                Bugout.WriteException(ex);
                return false;
            }
            return true;
        }
        #endregion reinstate CounterProbe files.
    }
}
