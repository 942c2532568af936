/*
 * Defines the abstract base for measuring and program commands. Each command holds a nominal and
 * an actual feature, converts points between machine, part and feature coordinates, and turns
 * measured results into tolerance reports. Derived classes supply Execute, Clone and IsExecuted
 * and override the virtual predicates and hooks, while this class keeps the shared state:
 * neighbour links, the work offset copied from the global manager at construction, the report
 * parameters, and the part, feature and machine transforms. The measurement face feeds
 * DetermineAxes, which sets the major, minor and third axis indices that the 2D angle conversions
 * and report ordering later read, so those results depend on the last face given to DetermineAxes.
 * Report parameters are built lazily by BuildReportParameters, evaluated by the Evaluate helpers
 * that count checked and failed tolerances, and written to or read from XML by the save and load
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Kinematics;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Errors;
using Utility.NC.Metrology;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Utilities.EventArgs;
using NCLiteCore.Features;
using NCLiteCore.MathRoutines;
using NCLiteCore.ReportAxesManager;
using System.Linq;
using GlobalResource;
using HelperLib.Constant;
using ImageResource;

namespace NCLiteCore.Commands
{
    ///<summary>
    /// The Command class represents a teach in command entered by a program programmer.
    ///<remarks>
    /// This is generally an abstract base class for measuring entities.  For each measuring type, eg. a circle, sphere, line, use the appropriate derived class.
    /// NOTE:  The member functions listed are only those that are public to this class.  The derived classes have the rest of the functionality.
    ///</remarks>
    ///</summary>
    ///<see cref="NCLiteCore"/>
    public abstract class Command
    {
        /// <summary>
        /// Links to the neighbouring commands; this class only stores and returns them through
        /// PrevCommand and NextCommand and never walks the chain itself.
        /// </summary>
        protected Command _prevCmd = null;
        protected Command _nextCmd = null;

        //Number for ID in proxy
        protected int m_commandID;

        //Tip associated with this command
        protected TipObject m_tip;

        //The nominal feature (read-only).  No changes should be allowed while in SENT or EXECUTED status.
        protected FeatureBase m_nominal;

        //The actual feature (measured result).  No changes should be allowed while in SENT or EXECUTED status.
        protected FeatureBase m_actual;

        //The error in actual position.
        protected double m_positionError;

        //The error in actual form.
        protected double m_formError;

        //The clearance plane's axis & direction
        protected MachineAxesEnum m_clearAxis = MachineAxesEnum.ZPOS;

        /// <summary>
        /// Kept apart from the nominal feature; NominalAngleStart writes here and also into the
        /// first corner direction, and ActualAngleStart unwraps the measured angle against this
        /// value.
        /// </summary>
        protected double m_nominalStartAngle = 0.0;
        protected double m_nominalIncludeAngle = 0.0;

        /// <summary>
        /// Public field that FeatureFrameType also reads and writes; the constructor sets it back
        /// to fNoOrigin.
        /// </summary>
        public FeatureFrameOriginType m_featureFrameOrigin = FeatureFrameOriginType.fNoOrigin; //by default

        /// <summary>
        /// Height/distance value along the feature normal, exposed as Reporting3DDistance;
        /// UpdateMeasuredSurface fills it with the measured distance when it is zero and otherwise
        /// shifts the actual position to match it, and the construction and report point getters
        /// offset by it.
        /// </summary>
        protected double m_AxisEnterValue = 0;

        /// <summary>
        /// Runs the command; each derived class supplies the behaviour and decides what the
        /// returned flag means.
        /// </summary>
        public abstract bool Execute(bool suspendAfter);

        /// <summary>
        /// Each derived class creates its own copy; CloneCommand only copies the comment, face and
        /// clearance plane settings held here.
        /// </summary>
        public abstract Command Clone();

        /// <summary>
        /// Whether or not this command has been executed.
        /// </summary>
        public abstract bool IsExecuted
        {
            // ComputeHeightDistance uses this to fall back to nominal values for a reference that
            // has not run yet and to pick the nominal or actual starting point for this command.
            get;
        }

        /// <summary>
        /// Provides an array of all the hit points associated with this command
        /// along with their quality for the most recent execution of this command.
        /// </summary>
        public virtual System.Collections.Generic.List<MeasuredPoint> HitPoints
        {
            // Returns m_hitPoints, which starts null and is never filled here, so callers get null
            // unless a derived class assigns the list.
            get { return (m_hitPoints); }
        }

        /// <summary>
        /// Provides the name of the Form Error used for reporting.
        /// This is necessary if the user wants to use "Custom" for Surface.
        /// </summary>
        public string FormErrorName
        {
            // Starts as the default form name resource; EvaluateFormParameter copies it into the
            // report and into the form evaluation's title.
            get { return (m_formErrorName); }
        }

        /// <summary>
        /// Dependent indicator may be needed to block member operations.
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public virtual bool HasDependent(Command target)
        {
            // Answers false for any target, so nothing is blocked unless a derived class overrides
            // it.
            return false;
        }

        /// <summary>
        /// Convert move rotary axis command
        /// </summary>
        /// <param name="moveRotaryAxesCmd"></param>
        public virtual void GetMoveRotaryAxesCommand(out CommandMoveRotaryAxes moveRotaryAxesCmd)
        {
            // No rotary command is attached here; BuildFeatureTransform returns early on a null
            // result, and BuildCurrentPartTransform then uses zero rotary angles.
            moveRotaryAxesCmd = null;
        }


        /// <summary>
        /// These type predicates answer false unless a derived class overrides them.
        /// </summary>
        public virtual bool IsFeature()
        {
            return false;
        }

        public virtual bool IsDiemension()
        {
            return false;
        }

        /// <summary>
        /// SaveCommons builds report parameters before saving only when this returns true.
        /// </summary>
        public virtual bool NeedReported()
        {
            return false;
        }

        public virtual bool IsDefineRotaryAxes()
        {
            return false;
        }

        /// <summary>
        /// True for every command whose BasicType is fsVECTOR and for planes; PLANE is listed
        /// separately because BasicType groups it under fsCIRCLE.
        /// </summary>
        public virtual bool IsSupportConstructAngle()
        {
            return (BasicType == FeatureBasicType.fsVECTOR ||
                Type == CommandType.PLANE);
        }

        /// <summary>
        /// Measured bores, bosses and shafts plus constructed circles qualify; constructed
        /// cylinders do not.
        /// </summary>
        public bool IsSupportConcentricity()
        {
            return (Type == CommandType.CIRCLE_BORE ||
                    Type == CommandType.CIRCLE_BOSS ||
                    Type == CommandType.CONSTRUCT_CIRCLE ||
                    Type == CommandType.CIRCLE_SHAFT);
        }

        /// <summary>
        /// Only the three measured circle kinds qualify, so a constructed circle cannot be used to
        /// build a cylinder here.
        /// </summary>
        public bool IsSupportConstructCylinder()
        {
            return (Type == CommandType.CIRCLE_BORE ||
                    Type == CommandType.CIRCLE_SHAFT ||
                    Type == CommandType.CIRCLE_BOSS);
        }

        /// <summary>
        /// Always hands back a fresh Transform; it is filled from m_transform only after a
        /// transform has been built, otherwise the caller gets a default-constructed one.
        /// </summary>
        public virtual void GetTransform(out Transform xform)
        {
            xform = new Transform();
            if (m_transformBuilt)
                m_transform.CopyTo(ref xform);
            // Debug output of both the returned and the stored transform, useful when the built
            // flag and the stored transform disagree.
            NCMath.DebugTransform("==== GetTransform returning " + DisplayName, xform);
            NCMath.DebugTransform("==== GetTransform m_transform is " + DisplayName, m_transform);
        }

        /// <summary>
        /// Writes only the common attributes; derived commands add their own data after or around
        /// this call.
        /// </summary>
        public virtual void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            SaveCommons(xmlDoc, xmlParent);
        }

        /// <summary>
        /// Reads only the common attributes back; derived commands load the rest.
        /// </summary>
        public virtual void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);
        }

        /// <summary>
        /// Load one command.
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        protected virtual void LoadCommons(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            // Loading starts from a fresh default report object, replacing whatever m_report held
            // before.
            m_report = new ReportParameters();
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "DisplayName", ref m_dispName);
            XMLUtilities.GetAttribute(xmlDoc, xmlParent, "UsedFeatureIndex", out m_FeatureIndex);

            double[] normal = new double[3];
            // The normal is applied only when the element was read, and m_nominal must already
            // exist because it is written to without a check.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Normal", "Nominal", ref normal))
                m_nominal.Normal = normal;

            // The comment is read from the same element and attribute names that SaveCommons
            // writes.
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Comment", "Context", out m_strComment);

        }

        /// <summary>
        /// Save one command.
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlParent"></param>
        protected virtual void SaveCommons(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement xmlNode = null;

            // Reported commands get default report parameters if none exist yet; this method
            // writes no report data itself, it only prepares m_report for a later save of the
            // report section.
            if (NeedReported())
            {
                // Get the reporting things ready for saving.
                if (m_report == null)
                {
                    BuildReportParameters();
                }
            }

            // xmlParent is cast to XmlElement, so the caller must pass an element node, not a
            // document or other node kind.
            XMLUtilities.AddAttribute(xmlDoc, (XmlElement)xmlParent, "DisplayName", m_dispName);
            XMLUtilities.AddAttribute(xmlDoc, (XmlElement)xmlParent, "UsedFeatureIndex", m_FeatureIndex);

            // The Normal element is written only when a nominal feature exists, and LoadCommons
            // reads it back from the same element and attribute names.
            if (m_nominal != null)
            {
                xmlNode = xmlDoc.CreateElement("Normal");
                xmlParent.AppendChild(xmlNode);
                XMLUtilities.AddAttribute(xmlDoc, xmlNode, "Nominal", NominalNormal, true, 3);
            }

            // The Comment element is always written, even when the comment is empty, so every
            // saved command carries one.
            xmlNode = xmlDoc.CreateElement("Comment");
            xmlParent.AppendChild(xmlNode);
            XMLUtilities.AddAttribute(xmlDoc, xmlNode, "Context", m_strComment);
        }

        public virtual void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
        }

        /// <summary>
        ///  Command Property
        /// </summary>
        public WorkOffsets WorkOffset
        {
            // The setter hands the held m_workOffset to value.CopyTo instead of swapping the
            // reference, so other holders of the old object see the new values.
            get { return m_workOffset; }
            set { value.CopyTo(ref m_workOffset); }
        }

        public Command PrevCommand
        {
            get { return _prevCmd; }
            set { _prevCmd = value; }
        }

        public Command NextCommand
        {
            get { return _nextCmd; }
            set { _nextCmd = value; }
        }

        public FailureReason Reason
        {
            // AddError also sets this for every level other than SUCCESS.
            get { return m_reason; }
            set { m_reason = value; }
        }

        /// <summary>
        /// Retrieves the command type of this command.
        /// </summary>
        public CommandType Type
        {
            // Starts as UNKNOWN; BasicType, IsConstruction, GetImageKey, the report defaults and
            // the XML report helpers all branch on it.
            get { return m_commandType; }
        }

        /// <summary>
        /// If category type is not set, returning the real type
        /// </summary>
        public CommandType CategoryType
        {
            // Falls back to the concrete type when no category was set; for example, a PLANE
            // command with m_categoryType UNKNOWN reports PLANE here.
            get
            {
                CommandType ct = m_categoryType;
                if (ct == CommandType.UNKNOWN)
                    ct = m_commandType;
                return ct;
            }
        }

        /// <summary>
        /// What was created
        /// </summary>
        public CommandType CreatedType
        {
            get { return m_createdType; }
        }

        /// <summary>
        /// Retrieves the ID of this command.
        /// </summary>
        public int ID
        {
            // Given once by the constructor and never changed afterwards in this class.
            get { return m_commandID; }
        }

        /// <summary>
        /// Retrieves the name (in text) of this command.
        /// </summary>
        public string DisplayName
        {
            get { return (m_dispName); }
            set { m_dispName = value; }
        }

        /// <summary>
        /// Report the Command Name
        /// </summary>
        public string ReportName
        {
            get { return m_reportName; }
            set { m_reportName = value; }
        }

        /// <summary>
        /// Retrieve the tip for this command.
        /// </summary>
        public TipObject Tip
        {
            set { m_tip = value; }
            // Lazily resolves a tip on mill-turn machines only: when none is held and the machine
            // reports a wrist axis, the current counter of that axis is used as the tip location
            // for the tip manager lookup and the found tip is cached. On other machines, or
            // without a wrist axis, a missing tip stays null.
            get
            {
                if (m_tip == null)
                {
                    MachineManager mMgr = Core.MachineManager;
                    if (mMgr.isMillTurn())
                    {
                        MachineAxesEnum spinAxis = MachineAxesEnum.NULL;
                        if (mMgr.GetWristAxis(ref spinAxis))
                        {
                            double tipLocation = 0.0;
                            MachineAxes ma = new MachineAxes();
                            mMgr.GetCounters(ref ma);
                            // The wrist axis enum is cast to an int and used as the index into the
                            // counters.
                            ma.GetAxis((int)spinAxis, ref tipLocation);
                            TipManager tipMgr = Core.TipManager;
                            m_tip = tipMgr.GetTip(tipLocation, true);
                        }
                    }
                }
                return m_tip;
            }
        }

        /// <summary>
        /// Retrieves the error code associated with the most recent execution of this command.
        /// </summary>
        public Utilities.ErrorCode ErrorMessage
        {
            // Starts as MEASURE; derived commands set it from their execution result.
            get { return m_errMsg; }
        }

        /// <summary>
        /// Retrieves the comment associated with this command.
        /// </summary>
        public string Comment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }

        /// <summary>
        /// Retrieves the error in form in this command.
        /// </summary>
        public double FormError
        {
            // EvaluateFormParameter reports this value as the actual against a nominal of zero.
            get { return m_formError; }
            set { m_formError = value; }
        }

        /// <summary>
        /// Retrieves the error in position for this command.
        /// </summary>
        public double PositionError //Translate
        {
            // EvaluatePositionParameter overwrites this with twice the radial deviation in the
            // work plane.
            get { return m_positionError; }
            set { m_positionError = value; }
        }

        /// <summary>
        /// Retrieves whether or not one command is construction element.
        /// </summary>
        public bool IsConstruction
        {
            // Only constructed points, lines and circles count; constructed cylinders and spheres
            // do not, so the construction point getters still apply height/distance offsets to
            // them.
            get
            {
                switch (Type)
                {
                    case CommandType.CONSTRUCT_POINT:
                    case CommandType.CONSTRUCT_LINE:
                    case CommandType.CONSTRUCT_CIRCLE:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Retrieves the basic type of this command.
        /// </summary>
        public FeatureBasicType BasicType
        {
            // Groups command types into two basic kinds: circles, points, planes, corners, spheres
            // and 3D curves map to fsCIRCLE; lines, cylinders, cones, webs, pockets, keys, flats
            // and constructed lines map to fsVECTOR; any other type gives fsNONE.
            get
            {
                FeatureBasicType BasicType = FeatureBasicType.fsNONE;
                switch (this.Type)
                {
                    case CommandType.CIRCLE_BORE:
                    case CommandType.CIRCLE_BOSS:
                    case CommandType.PLANE:
                    case CommandType.SINGLE_POINT:
                    case CommandType.CORNER_INSIDE:
                    case CommandType.CORNER_OUTSIDE:
                    case CommandType.SPHERE:
                    case CommandType.SURFACE_POINT:
                    case CommandType.CURVE_3D:
                    case CommandType.CIRCLE_SHAFT:
                    case CommandType.CONSTRUCT_POINT:
                    case CommandType.CONSTRUCT_CIRCLE:
                        BasicType = FeatureBasicType.fsCIRCLE; break;
                    case CommandType.LINE:
                    case CommandType.CYLINDER_BORE:
                    case CommandType.CYLINDER_BOSS:
                    case CommandType.CONE_BORE:
                    case CommandType.CONE_BOSS:
                    case CommandType.WEB:
                    case CommandType.POCKET:
                    case CommandType.KEYWAY:
                    case CommandType.KEY:
                    case CommandType.FLAT:
                    case CommandType.CONSTRUCT_LINE:
                        BasicType = FeatureBasicType.fsVECTOR; break;
                }
                return BasicType;
            }
        }

        /// <summary>
        /// Retrieves the current status of this command (EXECUTED, SENT, ACTIVE, etc.).
        /// </summary>
        public CommandStatus Status
        {
            // Returns the status last stored; CloseCommand reads it to decide whether the command
            // becomes finished.
            get
            {
                return (m_status);
            }
            set
            {
                // Every status change is echoed to the console together with the display name.
                m_status = value;
                Console.WriteLine(value.ToString());
                Console.WriteLine(DisplayName);
            }
        }

        /// <summary>
        /// Retrieves which features you want to get the nominal values in the execution/hit2 nominal values.  e.g. old, for a 3 point circle
        /// </summary>
        public int FeatureTypeUsedIndex
        {
            // Defaults to 1 and is saved and loaded as the UsedFeatureIndex attribute.
            get { return m_FeatureIndex; }
            set { m_FeatureIndex = value; }
        }

        /// <summary>
        /// When outside mode, Identify whether you measure inside or outside of the work
        /// </summary>
        public DiameterType IDOD
        {
            // Defaults to ID (inside) for new commands.
            get { return m_IDOD; }
            set { m_IDOD = value; }
        }

        /// <summary>
        /// Returns or sets the spindle type, for mill/turn machines
        /// </summary>
        public eSpindleType SelectedSpindle
        {
            get
            {
                return m_SpindleType;
            }
            set
            {
                m_SpindleType = value;
            }
        }

        /// <summary>
        /// These must be set in derived classes
        /// </summary>
        public virtual Double[] NominalMeasurePoint
        {
            // Returns a new three-element array filled from the nominal position, so the caller
            // can change it without touching the feature; the position must hold no more than
            // three values and m_nominal must be set.
            get
            {
                Double[] aNom = new Double[3];
                m_nominal.Position.CopyTo(aNom, 0);
                return (aNom);
            }
            set
            {
                // The setter passes the caller's array straight to the nominal feature.
                m_nominal.Position = value;
            }
        }

        public virtual Double[] ActualMeasurePoint
        {
            // Same copy-out rule as NominalMeasurePoint, applied to the actual feature;
            // UpdateMeasuredSurface and the construction point getters read it.
            get
            {
                // must be set by derived class feature
                Double[] aNom = new Double[3];
                m_actual.Position.CopyTo(aNom, 0);
                return (aNom);
            }
            set
            {
                m_actual.Position = value;
            }
        }

        public double MeasurementHeight
        {
            // Stored here only; no code in this class reads it back.
            get { return m_MeasurementHeight; }
            set { m_MeasurementHeight = value; }
        }

        public bool FeatureIsReferencedForAxisMeasurement
        {
            // Flag that switches height/distance from a fixed Reporting3DDistance to the distance
            // against ReferencedFeatureForAxisMeasurement.
            get
            {
                return (m_useFeatureForAxisMeasurement);
            }
            set
            {
                // Clearing the flag also empties the referenced feature name, so a later lookup by
                // name finds nothing.
                m_useFeatureForAxisMeasurement = value;
                if (!value)
                    m_dependentFeature = string.Empty;
            }
        }

        public bool ReportHeight
        {
            // Read-only view of m_useAxisMeasurement, which gates the offsets in the construction
            // and report point getters.
            get { return m_useAxisMeasurement; }
        }

        public double Reporting3DDistance
        {
            get { return m_AxisEnterValue; }
            set { m_AxisEnterValue = value; }
        }

        /// <summary>
        /// Holds a command display name that the current program resolves through GetCommand each
        /// time it is needed.
        /// </summary>
        public string ReferencedFeatureForAxisMeasurement
        {
            get
            {
                return m_dependentFeature;
            }
            set
            {
                m_dependentFeature = value;
            }
        }

        /// <summary>
        /// Offsets the actual position by targetDistance along the actual normal through
        /// NCMath.delta and returns the new point; the actual feature itself is not changed.
        /// </summary>
        public double[] ApplyHeightDistanceto3Axes(double targetDistance)
        {
            double[] result = new double[3];
            double refValue;
            refValue = targetDistance;

            NCMath.delta(m_actual.Position, refValue, m_actual.Normal, ref result);
            return result;
        }

        /// <summary>
        /// Signed distance from this command's point to a referenced feature, measured along the
        /// probe direction in part coordinates. The reference supplies nominal or actual point and
        /// normal as asked, but falls back to nominal when it has not been executed; this command's
        /// own starting point is actual only once it has executed.
        /// </summary>
        public double ComputeHeightDistance(Command referencedCmd, bool isNominal)
        {
            double distance = 0.0;
            double[] referencedPoint = (isNominal) ? referencedCmd.NominalMeasurePoint : referencedCmd.ActualMeasurePoint;
            double[] referencedNormal = (isNominal) ? referencedCmd.NominalNormal : referencedCmd.ActualNormal;
            if (!referencedCmd.IsExecuted)
            {
                referencedPoint = referencedCmd.NominalMeasurePoint;
                referencedNormal = referencedCmd.NominalNormal;
            }

            double[] startingPoint = new double[3];
            NominalMeasurePoint.CopyTo(startingPoint, 0);
            if (IsExecuted)
                ActualMeasurePoint.CopyTo(startingPoint, 0);

            // Requires m_tip and a current part transform, since the probe direction is built from
            // the tip and mapped through m_partTransform.
            double[] projectedDir = GetProbeVectorInPartCoordinates();

            double[] projectedPoint = new double[3];
            // Planes and surface points are treated as planes and intersected with the probe line;
            // any other reference point is projected onto the line through the starting point
            // along the probe direction.
            if (referencedCmd.Type == CommandType.PLANE || referencedCmd.Type == CommandType.SURFACE_POINT)
            {
                NCMath.PlaneLineIntersection(projectedDir, startingPoint, referencedNormal, referencedPoint, ref projectedPoint);
            }
            else
            {
                NCMath.PointProjectLine3D(startingPoint, projectedDir, referencedPoint, ref projectedPoint);
            }
            double[] referenceVectorInPart = new double[3];
            NCMath.vminus(3, startingPoint, projectedPoint, ref referenceVectorInPart);

            // The sign comes from the angle between the start-to-projection vector and the probe:
            // under 90 degrees the distance stays positive, otherwise it is negated. For example,
            // start (0,0,10), projection (0,0,4) and probe (0,0,-1) give the vector (0,0,6), 180
            // degrees from the probe, so the result is -6.
            double angle = NCMath.AngleBetween3D(referenceVectorInPart, projectedDir);

            distance = NCMath.PointPointDistance(startingPoint, projectedPoint);
            distance *= (angle < 90) ? 1 : -1;
            return distance;
        }

        /// <summary>
        /// Rewrites the actual position for height/distance measurement and returns the resulting
        /// point. With a referenced feature, the point becomes the intersection of the probe line
        /// through the actual position with the reference's actual plane.
        /// </summary>
        public double[] UpdateMeasuredSurface()
        {
            double[] point = m_actual.Position;
            double[] projectedDir = GetProbeVectorInPartCoordinates();
            if (m_useFeatureForAxisMeasurement)
            {
                Program p=ProgramsManager.GetCurrentProgram();
                // A reference no longer in the program leaves the position as it is, as in the
                // construction and report point getters.
                Command refCmd = p.GetCommand(m_dependentFeature);
                if (refCmd != null && refCmd.IsExecuted)
                {
                    NCMath.PlaneLineIntersection(projectedDir, m_actual.Position, refCmd.ActualNormal, refCmd.ActualMeasurePoint, ref point);
                    m_actual.Position = point;
                }
            }
            else
            {
                // The origin comes from ActualMeasurePoint, which derived classes may override,
                // while the projected point is the actual position itself.
                double[] origin = new double[3];
                ActualMeasurePoint.CopyTo(origin, 0);

                NCMath.PointProjectLine3D(origin, m_actual.Normal, m_actual.Position, ref point);
                double[] referenceVectorInPart = new double[3];
                NCMath.vminus(3, origin, point, ref referenceVectorInPart);

                double angle = NCMath.AngleBetween3D(referenceVectorInPart, projectedDir);

                double distance = NCMath.PointPointDistance(origin, point);
                distance *= (angle < 90) ? 1 : -1;

                // With a stored height the position is shifted along the normal by the gap between
                // the stored and the measured distance; for example stored 5 and measured 3 shift
                // it by 2. With no stored height, the measured distance is remembered and the
                // position kept.
                if (m_AxisEnterValue != 0)
                {
                    double delta = m_AxisEnterValue - distance;
                    NCMath.delta(m_actual.Position, delta, m_actual.Normal, ref point);
                }
                else
                {
                    m_AxisEnterValue = distance;
                    point = m_actual.Position;
                }
                m_actual.Position = point;
            }
            return point;
        }

        /// <summary>
        /// Nominal position adjusted for height/distance, for commands that use it and are not
        /// constructions. A missing program or reference command leaves the plain nominal position.
        /// </summary>
        public virtual Double[] NominalConstructionPoint
        {
            get
            {
                Double[] aNom = new Double[3];
                m_nominal.Position.CopyTo(aNom, 0);
                if (m_useAxisMeasurement && !IsConstruction)
                {
                    if (m_useFeatureForAxisMeasurement)
                    {
                        Program p = ProgramsManager.GetCurrentProgram();
                        if (p != null)
                        {
                            Command referenceCommand = p.GetCommand(m_dependentFeature);
                            if (referenceCommand != null)
                            {
                                // Cylinders and cones intersect their own axis line with the
                                // reference plane; every other type projects its point onto the
                                // plane through the reference point with the reference normal.
                                if (Type == CommandType.CYLINDER_BORE || Type == CommandType.CYLINDER_BOSS || Type == CommandType.CONE_BORE || Type == CommandType.CONE_BOSS)
                                    NCMath.PlaneLineIntersection(NominalNormal, NominalMeasurePoint, referenceCommand.NominalNormal, referenceCommand.NominalMeasurePoint, ref aNom);
                                else
                                    NCMath.PointProjectPlane(referenceCommand.NominalMeasurePoint, referenceCommand.NominalNormal, NominalMeasurePoint, ref aNom);
                            }
                        }
                    }
                    else
                    {
                        // Without a reference feature, the point moves along the nominal normal by
                        // Reporting3DDistance.
                        double dist = m_AxisEnterValue;
                        NCMath.delta(aNom, dist, NominalNormal, ref aNom);
                    }
                }
                return (aNom);
            }
        }

        /// <summary>
        /// Same rules as NominalConstructionPoint but with actual values from both commands; the
        /// reference's execution state is not checked here.
        /// </summary>
        public virtual Double[] ActualConstructionPoint
        {
            get
            {
                Double[] aNom = new Double[3];
                m_actual.Position.CopyTo(aNom, 0);
                if (m_useAxisMeasurement && !IsConstruction)
                {
                    if (m_useFeatureForAxisMeasurement)
                    {
                        Program p = ProgramsManager.GetCurrentProgram();
                        if (p != null)
                        {
                            Command referenceCommand = p.GetCommand(m_dependentFeature);
                            if (referenceCommand != null)
                            {
                                if (Type == CommandType.CYLINDER_BORE || Type == CommandType.CYLINDER_BOSS || Type == CommandType.CONE_BORE || Type == CommandType.CONE_BOSS)
                                    NCMath.PlaneLineIntersection(ActualNormal, ActualMeasurePoint, referenceCommand.ActualNormal, referenceCommand.ActualMeasurePoint, ref aNom);
                                else
                                    NCMath.PointProjectPlane(referenceCommand.ActualMeasurePoint, referenceCommand.ActualNormal, ActualMeasurePoint, ref aNom);
                            }
                        }
                    }
                    else
                    {
                        double dist = m_AxisEnterValue;
                        NCMath.delta(aNom, dist, ActualNormal, ref aNom);
                    }
                }
                return (aNom);
            }
        }

        /// <summary>
        /// Returns a new array holding the nominal position, so callers can edit it freely.
        /// </summary>
        public virtual Double[] NominalReportPoint
        {
            get
            {
                Double[] aRep = new Double[3];
                m_nominal.Position.CopyTo(aRep, 0);
                if (m_useAxisMeasurement)
                {
                    double refValue;
                    refValue = m_AxisEnterValue;
                    if (m_useFeatureForAxisMeasurement)
                    {
                        Program p = ProgramsManager.GetCurrentProgram();
                        if (p != null)
                        {
                            Command refCmd = p.GetCommand(m_dependentFeature);
                            if (refCmd != null)
                            {
                            }
                        }
                    }
                }
                return (aRep);
            }
            set
            {
                // must be set by derived class feature
            }
        }

        /// <summary>
        /// With height/distance off this is a copy of the actual position. With it on, the actual
        /// position is offset along the actual normal by Reporting3DDistance, or, when the
        /// referenced command exists in the current program, by the signed distance from
        /// ComputeHeightDistance using actual values.
        /// </summary>
        public virtual Double[] ActualReportPoint
        {
            get
            {
                Double[] aRep = new Double[3];
                m_actual.Position.CopyTo(aRep, 0);
                if (m_useAxisMeasurement)
                {
                    double refValue;
                    refValue = m_AxisEnterValue;
                    if (m_useFeatureForAxisMeasurement)
                    {
                        Program p = ProgramsManager.GetCurrentProgram();
                        if (p != null)
                        {
                            Command refCmd = p.GetCommand(m_dependentFeature);
                            if (refCmd != null)
                            {
                                refValue = ComputeHeightDistance(refCmd, false);
                            }
                        }
                    }
                    aRep = ApplyHeightDistanceto3Axes(refValue);
                }
                return (aRep);
            }

        }

        /// <summary>
        /// Both accessors copy: the getter returns a new array, and the setter copies into the held
        /// three-element array, so value may hold at most three entries.
        /// </summary>
        public double[] NominalABC
        {
            get
            {
                Double[] gabc = new Double[3];
                m_nominalABC.CopyTo(gabc, 0);
                return (gabc);
            }
            set
            {
                value.CopyTo(m_nominalABC, 0);
            }
        }

        public double[] ActualABC
        {
            get
            {
                Double[] gabc = new Double[3];
                m_actualABC.CopyTo(gabc, 0);
                return (gabc);
            }
            set
            {
                value.CopyTo(m_actualABC, 0);
            }
        }

        public double[] NominalNormal
        {
            get
            {
                return (m_nominal.Normal);
            }
            set
            {
                m_nominal.Normal = value;
            }
        }

        public double[] ActualNormal
        {
            get
            {
                return (m_actual.Normal);
            }
            set
            {
                m_actual.Normal = value;
            }
        }

        /// <summary>
        /// Always 0, since ActualAlign measures the actual normal against this nominal one.
        /// </summary>
        public double NominalAlign
        {
            get
            {
                return (0.0);
            }
        }

        public double ActualAlign
        {
            /*This is angle difference between ACTUAL & NOMINAL*/
            get
            {
                // Angle in degrees between nominal and actual normals, both assumed unit length.
                double dp, angle;
                dp = NCMath.dot(3, m_nominal.Normal, m_actual.Normal);
                // The dot product is clamped before DAcos because rounding can push it past ±1; a
                // value of 1.0000000002 gives 0 instead of an out-of-domain result, and 0 gives
                // 90.
                if (dp >= 1.0)
                    angle = 0.0;
                else if (dp <= -1.0)
                    angle = 180.0;
                else
                    angle = NCMath.DAcos(dp);
                return (angle);
            }
        }

        /// <summary>
        /// NominalDirection and Nominal2DVector read and write the same Axis member of the nominal
        /// feature.
        /// </summary>
        public virtual Double[] NominalDirection
        {
            get
            {
                return (m_nominal.Axis);
            }
            set
            {
                m_nominal.Axis = value;
            }
        }

        /// <summary>
        /// ActualDirection and Actual2DVector likewise share the actual feature's Axis member.
        /// </summary>
        public virtual Double[] ActualDirection
        {
            get
            {
                return (m_actual.Axis);
            }
            set
            {
                m_actual.Axis = value;
            }
        }

        public virtual Double[] Actual2DVector
        {
            get
            {
                return (m_actual.Axis);
            }
            set
            {
                m_actual.Axis = value;
            }
        }

        public virtual Double[] Nominal2DVector
        {
            get
            {
                return (m_nominal.Axis);
            }
            set
            {
                m_nominal.Axis = value;
            }
        }

        public double NominalRadius
        {
            get
            {
                return (m_nominal.Radius);
            }
            set
            {
                m_nominal.Radius = value;
            }
        }

        public double ActualRadius
        {
            get
            {
                return (m_actual.Radius);
            }
            set
            {
                m_actual.Radius = value;
            }
        }

        /// <summary>
        /// Diameter and width nominals are set from report limits by UpdateNominals and the
        /// ToleranceParameters setter, and GetDeviationInNormalForUpdateTool compares them with the
        /// actual values.
        /// </summary>
        public double NominalDiameter
        {
            get
            {
                return (m_nominal.Diameter);
            }
            set
            {
                m_nominal.Diameter = value;
            }
        }

        public double NominalWidth
        {
            get
            {
                return (m_nominal.Width);
            }
            set
            {
                m_nominal.Width = value;
            }
        }

        public double ActualWidth
        {
            get
            {
                return (m_actual.Width);
            }
            set
            {
                m_actual.Width = value;
            }
        }

        public double ActualDiameter
        {
            get
            {
                return (m_actual.Diameter);
            }
            set
            {
                m_actual.Diameter = value;
            }
        }

        /// <summary>
        /// Virtual so derived commands can map the angle to another member; UpdateNominals writes
        /// it from the report angle.
        /// </summary>
        public virtual double NominalAngle
        {
            get
            {
                return (m_nominal.Angle);
            }
            set
            {
                m_nominal.Angle = value;
            }
        }

        public double ActualAngle
        {
            get
            {
                return (m_actual.Angle);
            }
            set
            {
                m_actual.Angle = value;
            }
        }

        public double NominalAngleStart
        {
            set
            {
                //Because different commands use this as different things,
                //we don't want to change nominal here
                m_nominalStartAngle = value;
                // Also stores the angle as the first corner direction, converted with the axis
                // indices last set by DetermineAxes.
                StartCornerAngle = value;
            }
            get
            {
                return (m_nominalStartAngle);
            }
        }

        /// <summary>
        /// Stored only in m_nominalIncludeAngle; the nominal feature is left as it is.
        /// </summary>
        public double NominalIncludeAngle
        {
            set
            {
                //Because different commands use this as different things,
                //we don't want to change nominal here
                m_nominalIncludeAngle = value;
            }
            get
            {
                return (m_nominalIncludeAngle);
            }
        }

        //The actual start angle is the nominal angle plus the additional 
        //so you can find the actual angle by looking at the angle
        //difference between the nominal and actual axes
        //Because this is measuring in the work plane positive z-axis
        //We want to use the actual work plane view
        public double ActualAngleStart
        {
            // Unwraps the measured axis angle to within 180 degrees of the nominal start angle.
            // For example, nominal 10 and raw actual 355 differ by 345, more than 180, so -5 is
            // returned.
            get
            {
                double anStart = m_nominalStartAngle;
                double newAngle = Convert2DVectorToAngle(m_actual.Axis);
                if ((newAngle - anStart) > 180.0)
                    newAngle -= 360.0;
                else if ((newAngle - anStart) < -180.0)
                    newAngle += 360.0;

                return (newAngle);
            }
        }

        /// <summary>
        /// Copies the given report into the existing m_report, which therefore must not be null,
        /// and pushes its nominals back into the command: X and Y into the measure point, Z into
        /// Reporting3DDistance, the angle into both the 2D direction and NominalAngle, then
        /// diameter, start angle and width. A null report changes nothing.
        /// </summary>
        public virtual void UpdateNominals(ReportParameters report)
        {
            if (report != null)
            {
                m_report.Clone(report);
                EvaluationStruct eTmp = report.getX();
                EvaluationStruct eTmp2 = report.getY();
                EvaluationStruct eTmp3 = report.getZ();
                // The current nominal Z is read before the point is replaced, so only X and Y
                // change.
                NominalMeasurePoint = new double[] { eTmp.m_nominal, eTmp2.m_nominal, NominalMeasurePoint[2] };
                Reporting3DDistance = eTmp3.m_nominal;
                EvaluationStruct eTmp4 = report.getAngle();
                Nominal2DDirectionAngle = eTmp4.m_nominal;
                NominalAngle = eTmp4.m_nominal;
                eTmp4 = report.getD();
                NominalDiameter = eTmp4.m_nominal;
                eTmp4 = report.getStartAngle();
                StartCornerAngle = eTmp4.m_nominal;
                eTmp4 = report.getWidth();
                NominalWidth = eTmp4.m_nominal;

                NCLiteCore.ReportAxesManager.ReportAxesManager axisManager = Core.ReportAxesManager;
                ReportAxisObject reportAxisObject;

                // Finally the command type's report axis defaults are updated from the axis list
                // carried by the given report.
                axisManager.getAxisObjectByType(m_commandType, out reportAxisObject);
                ReportAxisListClass r1 = report.ReportAxis;
                reportAxisObject.UpdateAxesDefault(ref r1);
            }
        }

        /// <summary>
        /// Retrieves the report parameters for this command.
        /// </summary>
        public ReportParameters ToleranceParameters
        {
            get
            {
                // Every read builds report parameters first, so the returned object exists once
                // the report axes manager is available.
                BuildReportParameters();

                return m_report;
            }
            set
            {
                // Marks the program dirty before cloning the new values into the existing report
                // object.
                Core.GlobalManager.SetDirty();
                m_report.Clone(value);
                EvaluationStruct eTmp = null;

                // Update command nominals based on report limits for axis, D and matching angles.
                if (m_nominal != null)
                {
                    // X, Y, Z and diameter are taken from the report only when their evaluation is
                    // marked as used for the command.
                    double[] npoint = NominalReportPoint;
                    eTmp = value.getX();
                    if (eTmp.m_usedforcmd)
                    {
                        npoint[0] = eTmp.m_nominal;
                    }
                    eTmp = value.getY();
                    if (eTmp.m_usedforcmd)
                    {
                        npoint[1] = eTmp.m_nominal;
                    }
                    eTmp = value.getZ();
                    if (eTmp.m_usedforcmd)
                    {
                        npoint[2] = eTmp.m_nominal;
                    }
                    NominalReportPoint = npoint;

                    eTmp = value.getD();
                    if (eTmp.m_usedforcmd)
                    {
                        NominalDiameter = eTmp.m_nominal;
                    }
                    eTmp = value.getWidth();
                    {
                        NominalWidth = eTmp.m_nominal;
                    }

                    eTmp = value.getAngle();
                    {
                        Nominal2DDirectionAngle = eTmp.m_nominal;
                    }
                    eTmp = value.getStartAngle();
                    {
                        NominalAngleStart = eTmp.m_nominal;
                    }
                }// end nominal != null
            }
        }

        public int NumTolChecked
        {
            // Counters raised by IncreaseTolCheck and cleared by ResetTolChecks.
            get { return m_numTolChecked; }
            set { m_numTolChecked = value; }
        }

        public int NumTolFailed
        {
            get { return m_numTolFailed; }
            set { m_numTolFailed = value; }
        }

        /// <summary>
        /// Retrieves the current face of this command.
        /// </summary>
        public virtual MeasurementFace Face
        {
            // Setting the face does not recompute the axes; DetermineAxes reads m_face the next
            // time it runs.
            get { return m_face; }
            set
            {
                m_face = value;
            }
        }

        /// <summary>
        /// Retrieves the clearance plane of this command.
        /// </summary>
        public MeasurementFace ClearancePlaneFace
        {
            // The clearance face also decides the clearance axis that DetermineAxes sets.
            set { m_clearancePlane.Face = value; }
            get { return m_clearancePlane.Face; }
        }

        /// <summary>
        /// Retrivew the cylinder clearance plane
        /// Used if the face is cylinder
        /// </summary>
        public CylinderClearancePlaneData CylinderClearancePlane
        {
            get { return m_cylinderClearancePlane; }
        }

        /// <summary>
        /// Retrieves the clearance plane height of this command.
        /// </summary>
        public double ClearancePlaneHeight
        {
            set { m_clearancePlane.Height = value; }
            get { return m_clearancePlane.Height; }
        }

        /// <summary>
        /// Read and written through the current axis indices and signs, so the same stored vector
        /// yields a different angle after the face changes.
        /// </summary>
        public virtual double StartCornerAngle
        {
            /*The start angle of a corner is the 2d angle of the first direction vector*/
            get
            {
                return (Convert2DVectorToAngle(m_firstLineDir));
            }
            set
            {
                ConvertAngleTo2DVector(value, ref m_firstLineDir);
            }
        }

        /// <summary>
        /// Same conversion as StartCornerAngle, applied to the second line direction.
        /// </summary>
        public virtual double EndCornerAngle
        {
            /*The end angle of a corner is the 2d angle of the second direction vector*/
            get
            {
                return (Convert2DVectorToAngle(m_secondLineDir));
            }
            set
            {
                ConvertAngleTo2DVector(value, ref m_secondLineDir);
            }
        }

        /// <summary>
        /// Angle between NominalAngle vector & X axis !!!
        /// </summary>
        public virtual Double Nominal2DDirectionAngle
        {
            // Angle of the nominal axis in the work plane given by the current axis indices.
            get
            {
                return Convert2DVectorToAngle(this.Nominal2DVector);
            }
            set
            {
                // A new vector is built and assigned, so the nominal axis is replaced rather than
                // edited in place.
                double[] nAngleDirection = new double[3];
                ConvertAngleTo2DVector(value, ref nAngleDirection);
                this.Nominal2DVector = nAngleDirection;
            }
        }

        /// <summary>
        /// Angle between ActualAngle vector & X axis !!!
        /// </summary>
        public virtual Double Actual2DDirectionAngle
        {
            get
            {
                // Unwraps the actual angle to within 180 degrees of the nominal; for example,
                // nominal 350 and raw actual 5 differ by -345, less than -180, so 365 is returned.
                double newAngle = Convert2DVectorToAngle(this.Nominal2DVector);
                double curAngle = Convert2DVectorToAngle(this.Actual2DVector);
                if ((curAngle - newAngle) > 180.0)
                    curAngle -= 360.0;
                else if ((curAngle - newAngle) < -180.0)
                    curAngle += 360.0;
                return curAngle;
            }
            set
            {
                double[] nAngleDirection = new double[3];
                ConvertAngleTo2DVector(value, ref nAngleDirection);
                this.Actual2DVector = nAngleDirection;
            }
        }

        /// <summary>
        /// Retrieves the valid axes for this command.
        /// Third axis is required only for temporary coordinate in some rare case.
        /// For axes 1/2 => please directly use DetermineAxes.
        /// </summary>
        public int ValidAxis
        {
            // Returns only the third axis index; the major and minor indices are set by
            // DetermineAxes.
            get { return m_third; }
        }

        public Double[] TranslatePoint
        {
            // This and the other point and angle accessors below return new arrays and copy
            // incoming values into the held three-element arrays.
            get
            {
                Double[] tp = new Double[3];
                m_translatePoint.CopyTo(tp, 0);
                return tp;
            }
            set
            {
                value.CopyTo(m_translatePoint, 0);
            }
        }

        public double[] RotAngles
        {
            get
            {
                Double[] ang = new Double[3];
                m_rotAngles.CopyTo(ang, 0);
                return (ang);
            }
            set
            {
                value.CopyTo(m_rotAngles, 0);
            }
        }

        public double[] WristAngles
        {
            get
            {
                Double[] ang = new Double[3];
                m_wristAngles.CopyTo(ang, 0);
                return (ang);
            }
            set
            {
                value.CopyTo(m_wristAngles, 0);
            }
        }

        /// <summary>
        /// Sets the point in feature's own coordinate that the origin of the 
        /// feature's own frame will be translated to when the mode is isle.
        /// </summary>
        public FeatureFrameOriginType FeatureFrameType
        {
            // Same value as the public m_featureFrameOrigin field.
            get
            {
                return m_featureFrameOrigin;
            }
            set
            {
                m_featureFrameOrigin = value;
            }
        }

        public Double[] TeachInPartCoords
        {
            get
            {
                Double[] tic = new Double[3];
                m_teachInPartCoords.CopyTo(tic, 0);
                return (tic);
            }
            set { value.CopyTo(m_teachInPartCoords, 0); }
        }

        public Double[] TeachInRotatedWork
        {
            get
            {
                Double[] tic = new Double[3];
                m_teachInRotatedWork.CopyTo(tic, 0);
                return (tic);
            }
            set { value.CopyTo(m_teachInRotatedWork, 0); }
        }

        /// <summary>
        /// This get nominal for command draw and also for 
        /// TT_Functions
        /// </summary>
        public virtual Double[] Nominal3DVectorAngles
        {
            // Unlike the accessors above, the getter returns the held two-element array itself,
            // while the setter copies into it, so value may hold at most two entries.
            get { return m_NominalVectorAngles; }
            set { value.CopyTo(m_NominalVectorAngles, 0); }
        }

        #region Report
        /// <summary>
        /// Clears the evaluation list on every call, then builds default report parameters only
        /// when none exist or the existing ones have no axes to display; otherwise m_report is
        /// kept.
        /// </summary>
        protected virtual void BuildReportParameters()
        {
            m_evaluationParametersList = new List<EvaluationStruct>();
            //Needs to be able to rebuild report if needed/possible
            if (m_report == null || (m_report != null && m_report.CheckAxesForDisplay == false))
            {
                NCLiteCore.ReportAxesManager.ReportAxesManager reportAxisManager = Core.ReportAxesManager;

                ReportAxisObject reportAxisObject;

                reportAxisManager.getAxisObjectByType(m_commandType, out reportAxisObject);

                ReportAxisListClass reportAxisList = new ReportAxisListClass();
                
                MachineManager machineManager = Core.MachineManager;
                
                // X, Y and Z defaults depend on the face and machine through
                // ReportDefaultAxisAvailable, while the other items come from the command type's
                // report axis object.
                reportAxisList.ReportX = ReportDefaultAxisAvailable(MachineAxesEnum.XPOS);
                reportAxisList.ReportY = ReportDefaultAxisAvailable(MachineAxesEnum.YPOS);
                reportAxisList.ReportZ = ReportDefaultAxisAvailable(MachineAxesEnum.ZPOS);
                reportAxisList.ReportD = reportAxisObject.checkAxisDefault(ExpressionType.D_TYPE);
                reportAxisList.ReportALIGN = reportAxisObject.checkAxisDefault(ExpressionType.ALIGN);
                reportAxisList.ReportFORM = reportAxisObject.checkAxisDefault(ExpressionType.FORM);
                reportAxisList.ReportANGLE = reportAxisObject.checkAxisDefault(ExpressionType.ANGLE);
                reportAxisList.ReportSTARTANGLE = reportAxisObject.checkAxisDefault(ExpressionType.STARTANGLE);
                reportAxisList.ReportDISTBETWEEN = reportAxisObject.checkAxisDefault(ExpressionType.DISTBETWEEN);
                reportAxisList.ReportWIDTH = reportAxisObject.checkAxisDefault(ExpressionType.WIDTH);
                // The angle-to-axis items also need ReportDefaultAnglesAvailable, so an angle to
                // the face's minor axis is never on by default.
                reportAxisList.ReportAngleToX = reportAxisObject.checkAxisDefault(ExpressionType.ANGLE_TO_X) && ReportDefaultAnglesAvailable(DirectionType.X_TYPE);
                reportAxisList.ReportAngleToY = reportAxisObject.checkAxisDefault(ExpressionType.ANGLE_TO_Y)  && ReportDefaultAnglesAvailable(DirectionType.Y_TYPE);
                reportAxisList.ReportAngleToZ = reportAxisObject.checkAxisDefault(ExpressionType.ANGLE_TO_Z) && ReportDefaultAnglesAvailable(DirectionType.Z_TYPE);
                reportAxisList.ReportPOSITION = reportAxisObject.checkAxisDefault(ExpressionType.POSITION_TYPE);
                reportAxisList.ReportPARALLELISM = reportAxisObject.checkAxisDefault(ExpressionType.PARALLELISM_TYPE);
                reportAxisList.ReportPERPENDICULARITY = reportAxisObject.checkAxisDefault(ExpressionType.PERPENDICULARITY_TYPE);
                reportAxisList.ReportCONCENTRICITY = reportAxisObject.checkAxisDefault(ExpressionType.CONCENTRICITY_TYPE);
                reportAxisList.ReportCylindricity = reportAxisObject.checkAxisDefault(ExpressionType.CYLINDRICITY_TYPE);
                m_report = new ReportParameters(reportAxisList);
                // Angle tolerance defaults are reset after the report is created from the axis
                // list.
                m_report.ResetAngleToleranceDefaults();
            }
        }
        #endregion

        #region Members

        protected CommandStatus saveStatus = CommandStatus.CMDACTIVE;

        protected string m_dispName = String.Empty;
        protected CommandType m_commandType = CommandType.UNKNOWN;
        protected string m_reportName = String.Empty;
        protected CommandType m_categoryType = CommandType.UNKNOWN;
        protected CommandType m_createdType = CommandType.UNKNOWN;
        protected string m_strComment = String.Empty;
        /// <summary>
        /// Starts as MEASURE until a derived command records its own result.
        /// </summary>
        protected Utilities.ErrorCode m_errMsg = Utilities.ErrorCode.MEASURE;
        protected FailureReason m_reason = FailureReason.NONE;

        //WorkOffset for the feature.  This needs to be updated when the feature is performed.
        //These offsets are used to avoid returning to measure it, as well as provide reporting.
        protected WorkOffsets m_workOffset = new WorkOffsets();
        protected NCLiteCore.ToolOffset m_toolOffset = new NCLiteCore.ToolOffset();

        //The CommandStatus of this command, whether or not it's been executed or sent.
        protected CommandStatus m_status = CommandStatus.CMDACTIVE;

        //Enum for indicating used axes in Corner
        protected int m_FeatureIndex = 1;

        //Will need for enum for outside/inside measurement of Circle
        protected DiameterType m_IDOD = DiameterType.ID;

        /// <summary>
        /// Stays null until BuildReportParameters, LoadCommons or CloneReport creates it;
        /// UpdateNominals and the ToleranceParameters setter clone into it and need it to exist.
        /// </summary>
        protected ReportParameters m_report = null;

        protected Kinematics.eSpindleType m_SpindleType = Kinematics.eSpindleType.NORMAL_SPINDLE;
        /// <summary>
        /// Default name used for form error reporting.
        /// </summary>
        protected string m_formErrorName = StringRes.FORM_Default;

        // Direction Vectors.
        protected double[] m_firstPoint = new double[3];
        protected double[] m_secondPoint = new double[3];
        /*Vectors representing a, b, & c angles*/
        protected double[] m_nominalABC = new double[3]; //Angle
        protected double[] m_actualABC = new double[3];

        //Axis Determination   
        protected int m_major = 0;
        /// <summary>
        /// Default axis indices select X as major, Y as minor and Z as third; DetermineAxes
        /// overwrites them for the current face.
        /// </summary>
        protected int m_minor = 1;
        protected int m_third = 2;
        /// <summary>
        /// Replaced in the constructor by the global default face when a global manager exists.
        /// </summary>
        protected MeasurementFace m_face = MeasurementFace.ZPLUS;
        protected double[] m_majorAxis = new double[3];
        protected double[] m_minorAxis = new double[3];
        protected double[] m_thirdAxis = new double[3];
        /// <summary>
        /// Signs applied to the axes in the 2D and 3D angle conversions; DetermineAxes resets the
        /// major and minor signs to 1.
        /// </summary>
        protected int m_majorSign = 1;
        protected int m_minorSign = 1;
        protected int m_thirdSign = 1;

        ///<summary>
        ///The feature's clearance plane face and height.
        ///</summary>
        protected NCLiteCore.Features.FeaturePlane m_clearancePlane = new NCLiteCore.Features.FeaturePlane();

        // Cylindricity   
        protected double[] m_NominalVectorAngles = new double[2];

        // Runout
        protected List<RunoutInfo> m_runoutInfoList = new List<RunoutInfo>();

        // WorkOffset update
        protected List<UpdateWOInfo> m_updateWOInfoList = new List<UpdateWOInfo>();



        //Cylinder clearance plane
        protected CylinderClearancePlaneData m_cylinderClearancePlane = new CylinderClearancePlaneData();

        // Corner / plane-line angle
        // Used by corner, plane-line
        // Vectors for defining directions
        protected double[] m_firstLineDir = new double[3];
        protected double[] m_secondLineDir = new double[3];

        //Vectors representing normal vectors...this combined with a param can be used to define directions for corners and lines
        //They also define work planes for measurements.
        protected double[] m_firstLineNormal = new double[3];
        protected double[] m_secondLineNormal = new double[3];

        //Slope/offset for concentricity.
        //Slope/offset 2x2 matrix
        protected double[,] m_offset = new double[2, 2];

        //Position translation...X,Y,Z
        /// <summary>
        /// A translation point represents the translation relative to the site origin 
        /// and before rotating instead of an angle as when the origin mode is angle.
        /// </summary>
        protected Double[] m_translatePoint = new Double[3];

        /// <summary>
        /// Angle commands only use rotAngles, but there's no harm in having both/all.
        /// </summary>
        protected Double[] m_rotAngles = new Double[3];
        protected Double[] m_wristAngles = new Double[3];

        //Used for feature commands
        protected bool m_transformBuilt = false;

        #region TeachInFeaturesVariables

        /// <summary>
        /// Invoked by TriggerUIWithArgs when set and cleared by CloseCommand.
        /// </summary>
        public Command.TriggerCommandUI hTriggerPointEventHandler = null;
        /// <summary>
        /// Used by MachineToPart and PartToMachine; BuildPartTransform replaces it.
        /// </summary>
        public Transform m_partTransform = new Transform();
        /// <summary>
        /// Used by PartToFeature and FeatureToPart; the feature transform builders overwrite it.
        /// </summary>
        public Transform m_featureTransform = new Transform();
        /// <summary>
        /// Feature frame in machine coordinates; GetTransform hands out a copy once
        /// m_transformBuilt is set.
        /// </summary>
        public Transform m_transform = new Transform();
        public Double[] m_teachInPartCoords = new Double[3];
        public Double[] m_teachInRotatedWork = new Double[3];

        #endregion
        //Report-related members
        protected int m_numTolChecked = 0; /*# of checking tolerance applied to cmd*/
        /// <summary>
        /// Count of evaluations whose out-of-tolerance flag was nonzero.
        /// </summary>
        protected int m_numTolFailed = 0; /*# of failing tolerance checking for cmd*/


        /// <summary>
        /// Whether or not this command uses height/distance measurement for its 3d distance.
        /// </summary>
        protected bool m_useAxisMeasurement = false;
        /// <summary>
        /// Whether or not this command uses the distance between itself & another command for its height/distance
        /// </summary>
        protected bool m_useFeatureForAxisMeasurement = false;
        /// <summary>
        /// The name of the command used to compute the distance between this command and anohter command.
        /// </summary>
        protected string m_dependentFeature = null;

        //The actual nominal/actual of the measurement plane that X&Y will be measured in when using height/distance.
        protected double m_MeasurementHeight = 0.0;

        /// <summary>
        /// Stays null here; HitPoints returns it unchanged.
        /// </summary>
        protected System.Collections.Generic.List<MeasuredPoint> m_hitPoints = null;

        /// <summary>
        /// Filled by the Evaluate helpers and emptied by each BuildReportParameters call.
        /// </summary>
        protected System.Collections.Generic.List<EvaluationStruct> m_evaluationParametersList = new List<EvaluationStruct>();

        #endregion

        /// <summary>
        /// Sets up the face, clearance plane, axes and work offset from global state; the work
        /// offset copy needs Core.GlobalManager to be non-null even though the face step checks it.
        /// </summary>
        protected Command(int commandID, TipObject tip)
        {
            m_commandID = commandID;
            m_tip = tip;
            GlobalManager g_mgr = Core.GlobalManager;
            if (g_mgr != null)
            {
                // The default face is set from this command's tip before it is read, so the face
                // reflects the tip.
                g_mgr.SetDefaultFace(tip);
                m_face = g_mgr.DefaultFace;
            }

            // The clearance plane starts on the same face as the measurement, at height zero.
            m_clearancePlane.Face = m_face;
            m_clearancePlane.Height = 0.0;

            // Axis vectors start as the machine X, Y and Z unit vectors until DetermineAxes
            // changes them.
            m_majorAxis = new double[] { 1, 0, 0 };
            m_minorAxis = new double[] { 0, 1, 0 };
            m_thirdAxis = new double[] { 0, 0, 1 };

            //initialize with the current work offsets (if they exist)
            Core.GlobalManager.ActiveWorkOffset.CopyTo(ref m_workOffset);

            NCMath.zeroVector(3, ref m_translatePoint);
            NCMath.zeroVector(3, ref m_rotAngles);

            m_featureFrameOrigin = FeatureFrameOriginType.fNoOrigin;

        }

        /// <summary>
        /// Copies only comment, face and clearance plane face and height; everything else is left
        /// to the derived Clone.
        /// </summary>
        protected void CloneCommand(Command target)
        {
            target.Comment = this.Comment;
            target.Face = this.Face;
            target.ClearancePlaneFace = this.ClearancePlaneFace;
            target.ClearancePlaneHeight = this.ClearancePlaneHeight;
        }


        /// <summary>
        /// Adds an error for this command to the error manager.
        /// </summary>
        /// <param name="level"></param>
        /// <param name="reason"></param>
        protected void AddError(ErrorLevel level, FailureReason reason) {
            // Records the error under the command's display name; only non-success levels
            // overwrite Reason, so a later success entry keeps an earlier failure reason.
            ErrorManager errorMgr = Core.ErrorManager;
            errorMgr.AddError(level, reason, DisplayName.ToString());
            if (level != ErrorLevel.SUCCESS)
                Reason = reason;
        }

        /// <summary>
        /// Call only once after execute and when a report is desired to ensure accuracy
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<EvaluationStruct> GetReportParametersList() {
            // Rebuilding replaces the evaluation list with a new empty one before it is returned.
            BuildReportParameters();
            return m_evaluationParametersList;
        }

        /// <summary>
        /// Only builds report parameters; it evaluates nothing itself.
        /// </summary>
        public void DoEvaluationWork()
        {
            BuildReportParameters();
        }

        /// <summary>
        /// Used to reset the number of tolerances checks.  Should be used only if the command has been re-run. 
        /// In this case, the measurement results should be exchanged in the report.
        /// </summary>
        public void ResetTolChecks()
        {
            // Both counters are zeroed together so checked and failed counts stay consistent.
            m_numTolChecked = 0;
            m_numTolFailed = 0;
        }

        /// <summary>
        /// Evaluates a parameter and adds it to the evaluation list.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="pNom"></param>
        /// <param name="pActual"></param>
        /// <param name="m_usedforcmd"></param>
        protected void
        EvaluateParameter(ref EvaluationStruct target, double pNom, double pActual, bool m_usedforcmd = true)
        {
            // The evaluation is always added to the list, even when it does not count as a
            // tolerance check.
            GlobalUtility.getEvaluation(ref target, pNom, pActual);
            target.m_usedforcmd = m_usedforcmd;
            //Objects will be nulled out later.
            m_evaluationParametersList.Add(target);
            // Counted only when used for the command, reported, and the minus tolerance is below
            // the plus tolerance; a zero-width band (equal limits) is listed but not counted.
            if (target.m_usedforcmd && target.m_isReported && target.m_minusTol < target.m_plusTol)
            {
                IncreaseTolCheck(target);
            }
        }

        /// <summary>
        /// Form is evaluated with FormError as the actual against a nominal of zero and counts only
        /// when the plus tolerance is positive; m_report must exist.
        /// </summary>
        protected void EvaluateFormParameter()
        {
            EvaluationStruct formParam = m_report.getForm();
            m_report.FormErrorName = this.FormErrorName;
            GlobalUtility.getEvaluation(ref formParam, 0, this.FormError);
            formParam.FormTitle = this.FormErrorName;
            //Objects will be nulled out later.
            m_evaluationParametersList.Add(formParam);
            if (formParam.m_usedforcmd && formParam.m_isReported && formParam.m_plusTol > 0)
            {
                IncreaseTolCheck(formParam);
            }
        }

        protected void EvaluatePositionParameter(double[] xy)
        {
            EvaluationStruct posParam = m_report.getPosition();
            // DetermineAxes with the report face overwrites the stored axis indices, so later
            // angle conversions use this face.
            MeasurementFace axisFace = CaculateWorkFaceInPartForReport();
            DetermineAxes(axisFace);
            // Position error is twice the radial deviation in the work plane; for example,
            // deviations 0.03 on the major and 0.04 on the minor axis give 2 × sqrt(0.0009 +
            // 0.0016) = 0.1.
            PositionError = 2 * Math.Sqrt((xy[m_major] * xy[m_major]) + (xy[m_minor] * xy[m_minor]));
            GlobalUtility.getEvaluation(ref posParam, 0, PositionError);
            //Objects will be nulled out later.
            m_evaluationParametersList.Add(posParam);
            if (posParam.m_usedforcmd && posParam.m_isReported && posParam.m_plusTol > 0)
            {
                IncreaseTolCheck(posParam);
            }
        }

        /// <summary>
        /// Any nonzero out-of-tolerance flag counts as a failure.
        /// </summary>
        protected void IncreaseTolCheck(EvaluationStruct error)
        {
            //Always a tolerance to check at this point
            m_numTolChecked++;
            if (error.m_outoftol != 0)
                m_numTolFailed++;
        }

        protected virtual void GetLearnOffset()
        {
            // Re-reads the values of the command's named work offset from the machine and copies
            // them into m_workOffset, keeping the same name.
            WorkOffsets workOffset = new WorkOffsets();
            workOffset.gName = m_workOffset.gName;
            MachineManager manager = Core.MachineManager;
            manager.GetMachineWorkOffset(workOffset.gName, ref workOffset.gAxes);
            workOffset.CopyTo(ref m_workOffset);
            Console.WriteLine("NCLiteCore.Commands.Command.GetLearnOffset()  " + m_workOffset.gName + " : " + m_workOffset.gAxes.AxesString);
        }

        #region

        /// <summary>
        /// Check if a command is checked for these operations and 
        /// if so they may need updating or recomputing.
        /// </summary>
        public virtual void CheckForThingsToDo()
        {
        }

        /// <summary>
        /// Applies the transformation of a given point or vector from 
        /// Machine Coordinate System to Part Coordinate System
        /// </summary>
        /// <param name="isPoint"></param>
        /// <param name="inPoint"></param>
        /// <param name="outPoint"></param>
        public void MachineToPart(Boolean isPoint, double[] inPoint, ref double[] outPoint)
        {
            // Uses whichever part transform BuildPartTransform built last.
            m_partTransform.aaforw(isPoint, inPoint, ref outPoint);
        }

        ///<summary>
        /// Applies the transformation of a given point or vector from 
        /// Part Coordinate System to machine coordinate system
        ///</summary>
        public void PartToMachine(Boolean isPoint, double[] inPoint, ref double[] outPoint)
        {
            m_partTransform.aaback(isPoint, inPoint, ref outPoint);
        }

        ///<summary>
        /// Applies the transformation of a given point or vector from 
        /// Part Coordinate System to Feature Coordinate System
        ///</summary>
        public void PartToFeature(Boolean isPoint, double[] inPoint, ref double[] outPoint)
        {
            m_featureTransform.aaforw(isPoint, inPoint, ref outPoint);
        }

        ///<summary>
        /// Applies the transformation of a given point or vector from 
        /// Feature Coordinate System to Part Coordinates System
        ///</summary>
        public void FeatureToPart(Boolean isPoint, double[] inPoint, ref double[] outPoint)
        {
            m_featureTransform.aaback(isPoint, inPoint, ref outPoint);
        }

        ///<summary>
        /// Applies the transformation of a given point or vector from 
        /// Machine Coordinate System to Feature Coordinate System
        ///</summary>
        public void MachineToFeature(Boolean isPoint, double[] inPoint, ref double[] outPoint)
        {
            // Chains through part coordinates, so both the part and the feature transform must be
            // current.
            double[] p = new Double[3];
            MachineToPart(isPoint, inPoint, ref p);
            PartToFeature(isPoint, p, ref outPoint);
        }

        /// <summary>
        /// Applies the transformation of a given point or vector from 
        /// Feature Coordinate System to Machine Coordinate System
        /// </summary>
        public void FeatureToMachine(Boolean isPoint, double[] inPoint, ref double[] outPoint)
        {
            double[] p = new Double[3];
            FeatureToPart(isPoint, inPoint, ref p);
            PartToMachine(isPoint, p, ref outPoint);
        }
        #endregion

        #region Report
        /// <summary>
        /// When IsReportOK is false, returns true with a one-element array. Otherwise builds
        /// parameters, uses every ReportTitle value as the title list, collects the enabled report
        /// types in a fixed order, and writes a feature line, an optional comment line, an optional
        /// header and the item lines.
        /// </summary>
        public virtual bool GenerateReportLines(out Utilities.LineInfo[] s, int width)
        {
            bool temp = false;

            if (IsReportOK())
            {
                BuildReportParameters();
                ReportParameters curReport = new ReportParameters();
                // A copy of the report is formatted, so m_report is not passed to the formatting
                // helpers.
                curReport.Clone(m_report);

                Utilities.ExpressionType[] aaType = null;
                ReportTitle[] titleList = null;
                // Enum values are turned into names and parsed back, giving each distinct
                // ReportTitle value once in enum order.
                String[] titleChoice = Enum.GetValues(typeof(ReportTitle)).Cast<ReportTitle>().Distinct().Select(t => t.ToString()).ToArray();
                titleList = new ReportTitle[titleChoice.Length];
                for (int i = 0; i < titleChoice.Length; i++)
                {
                    ReportTitle temp2 = (ReportTitle)System.Enum.Parse(typeof(ReportTitle), titleChoice[i]);
                    titleList[i] = temp2;
                }
                List<ExpressionType> reportType = new List<ExpressionType>();
                if (m_report != null)
                {
                    if (m_report.ReportAxis.ReportX) reportType.Add(ExpressionType.X_TYPE);
                    if (m_report.ReportAxis.ReportY) reportType.Add(ExpressionType.Y_TYPE);
                    if (m_report.ReportAxis.ReportZ) reportType.Add(ExpressionType.Z_TYPE);
                    if (m_report.ReportAxis.ReportD) reportType.Add(ExpressionType.D_TYPE);
                    if (m_report.ReportAxis.ReportALIGN) reportType.Add(ExpressionType.ALIGN);
                    if (m_report.ReportAxis.ReportSTARTANGLE) reportType.Add(ExpressionType.STARTANGLE);
                    if (m_report.ReportAxis.ReportANGLE) reportType.Add(ExpressionType.ANGLE);
                    if (m_report.ReportAxis.ReportWIDTH) reportType.Add(ExpressionType.WIDTH);
                    if (m_report.ReportAxis.ReportDISTBETWEEN) reportType.Add(ExpressionType.DISTBETWEEN);
                    if (m_report.ReportAxis.ReportFORM) reportType.Add(ExpressionType.FORM);
                    if (m_report.ReportAxis.ReportAngleToX) reportType.Add(ExpressionType.ANGLE_TO_X);
                    if (m_report.ReportAxis.ReportAngleToY) reportType.Add(ExpressionType.ANGLE_TO_Y);
                    if (m_report.ReportAxis.ReportAngleToZ) reportType.Add(ExpressionType.ANGLE_TO_Z);
                    if (m_report.ReportAxis.ReportPOSITION) reportType.Add(ExpressionType.POSITION_TYPE);
                    if (m_report.ReportAxis.ReportPARALLELISM) reportType.Add(ExpressionType.PARALLELISM_TYPE);
                    if (m_report.ReportAxis.ReportPERPENDICULARITY) reportType.Add(ExpressionType.PERPENDICULARITY_TYPE);
                    if (m_report.ReportAxis.ReportCONCENTRICITY) reportType.Add(ExpressionType.CONCENTRICITY_TYPE);
                    if (m_report.ReportAxis.ReportRunoutCenterline) reportType.Add(ExpressionType.RUNOUT_TYPE);
                    if (m_report.ReportAxis.ReportCylindricity) reportType.Add(ExpressionType.CYLINDRICITY_TYPE);
                    if (m_report.ReportAxis.ReportUpdateWO) reportType.Add(ExpressionType.UPDATE_WKOFFSET_TYPE);
                    if (m_report.ReportAxis.ReportWriteVariable) reportType.Add(ExpressionType.WRITE_VARIABLE_TYPE);
                    if (m_report.ReportAxis.ReportReadVariable) reportType.Add(ExpressionType.READ_VARIABLE_TYPE);
                }
                aaType = reportType.ToArray<ExpressionType>();

                List<LineInfo> lineInfoList = new List<LineInfo>();

                string reportName = DisplayName;

                lineInfoList.Add(GlobalUtility.Add_FeatureInfo(reportName));

                if (!String.IsNullOrEmpty(this.Comment))
                    lineInfoList.Add(GlobalUtility.Add_FeatureComment(this.Comment));


                if (IsGeneralHeader())
                    lineInfoList.Add(GlobalUtility.Add_Header(titleList, width));

                temp = GenReportAxes(curReport, ref lineInfoList, aaType, titleList, width);

                // The output array is one longer than the collected lines; InitializeArray clears
                // every slot before the copy, so the extra last slot stays empty.
                s = new LineInfo[lineInfoList.Count + 1];
                this.InitializeArray(ref s);
                lineInfoList.ToArray().CopyTo(s, 0);
            }
            else
            {
                s = new LineInfo[1];
                temp = true;
            }
            return temp;
        }

        /// <summary>
        /// Adds one line per requested type. Position (X/Y/Z) and vector (I/J/K) entries are
        /// matched against the face's major, minor and third axis types; when more than two of a
        /// kind are requested they go through the generic path instead, in list order. A runout
        /// entry is followed by its deviation table.
        /// </summary>
        protected bool ReportAxes(ReportParameters report, ref System.Collections.Generic.List<LineInfo> lineInfoList, ExpressionType[] typeList, ReportTitle[] titleList, int width)
        {
            // DetermineAxes also updates the clearance axis as a side effect.
            DetermineAxes();
            ExpressionType axisType1 = GetAxisType(m_major);
            ExpressionType axisType2 = GetAxisType(m_minor);
            ExpressionType axisType3 = GetAxisType(m_third);
            ExpressionType vectorType1 = VectorType(m_major);
            ExpressionType vectorType2 = VectorType(m_minor);
            ExpressionType vectorType3 = VectorType(m_third);
            bool axesOK = true, vectorsOK = true;
            //retrieve position related type count and direction related type count
            int count, countOfAxes = 0, countOfVectors = 0;
            for (count = 0; count < typeList.Length; count++)
            {
                if (typeList[count] == ExpressionType.X_TYPE || typeList[count] == ExpressionType.Y_TYPE || typeList[count] == ExpressionType.Z_TYPE)
                    countOfAxes++;
                if (typeList[count] == ExpressionType.I_TYPE || typeList[count] == ExpressionType.J_TYPE || typeList[count] == ExpressionType.K_TYPE)
                    countOfVectors++;
            }
            if (countOfAxes > 2)
                axesOK = false;
            if (countOfVectors > 2)
                vectorsOK = false;
            //then order them
            for (count = 0; count < typeList.Length; count++)
            {
                //retrieve position related type
                if (axesOK && (typeList[count] == ExpressionType.X_TYPE || typeList[count] == ExpressionType.Y_TYPE || typeList[count] == ExpressionType.Z_TYPE))
                {
                    if (typeList[count] == axisType1)
                        lineInfoList.Add(GlobalUtility.Add_field(axisType1, titleList, report, width));
                    else if (typeList[count] == axisType2)
                        lineInfoList.Add(GlobalUtility.Add_field(axisType2, titleList, report, width));
                    else if (typeList[count] == axisType3)
                        lineInfoList.Add(GlobalUtility.Add_field(axisType3, titleList, report, width));
                    continue;
                }
                //retrieve direction related type
                if (vectorsOK && (typeList[count] == ExpressionType.I_TYPE || typeList[count] == ExpressionType.J_TYPE || typeList[count] == ExpressionType.K_TYPE))
                {
                    if (typeList[count] == vectorType1)
                        lineInfoList.Add(GlobalUtility.Add_field(vectorType1, titleList, report, width));
                    else if (typeList[count] == vectorType2)
                        lineInfoList.Add(GlobalUtility.Add_field(vectorType2, titleList, report, width));
                    else if (typeList[count] == vectorType3)
                        lineInfoList.Add(GlobalUtility.Add_field(vectorType3, titleList, report, width));
                    continue;
                }
                else
                {
                    lineInfoList.Add(GlobalUtility.Add_field(typeList[count], titleList, report, width));

                    if (typeList[count] == ExpressionType.RUNOUT_TYPE)
                    {
                        //info for runout-cline report
                        AddRunoutInfoList(lineInfoList, m_runoutInfoList, width);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same layout as ReportAxes, but virtual so derived commands can change it;
        /// GenerateReportLines calls this one.
        /// </summary>
        protected virtual bool GenReportAxes(ReportParameters report, ref List<LineInfo> lineInfoList, ExpressionType[] typeList, ReportTitle[] titleList, int width)
        {
            DetermineAxes();
            ExpressionType axisType1 = GetAxisType(m_major);
            ExpressionType axisType2 = GetAxisType(m_minor);
            ExpressionType axisType3 = GetAxisType(m_third);
            ExpressionType vectorType1 = VectorType(m_major);
            ExpressionType vectorType2 = VectorType(m_minor);
            ExpressionType vectorType3 = VectorType(m_third);
            bool axesOK = true, vectorsOK = true;
            //retrieve position related type count and direction related type count
            int count, countOfAxes = 0, countOfVectors = 0;
            for (count = 0; count < typeList.Length; count++)
            {
                if (typeList[count] == ExpressionType.X_TYPE || typeList[count] == ExpressionType.Y_TYPE || typeList[count] == ExpressionType.Z_TYPE)
                    countOfAxes++;
                if (typeList[count] == ExpressionType.I_TYPE || typeList[count] == ExpressionType.J_TYPE || typeList[count] == ExpressionType.K_TYPE)
                    countOfVectors++;
            }
            if (countOfAxes > 2)
                axesOK = false;
            if (countOfVectors > 2)
                vectorsOK = false;
            //then order them
            for (count = 0; count < typeList.Length; count++)
            {
                //retrieve position related type
                if (axesOK && (typeList[count] == ExpressionType.X_TYPE || typeList[count] == ExpressionType.Y_TYPE || typeList[count] == ExpressionType.Z_TYPE))
                {
                    if (typeList[count] == axisType1)
                        lineInfoList.Add(GlobalUtility.Add_field(axisType1, titleList, report, width));
                    else if (typeList[count] == axisType2)
                        lineInfoList.Add(GlobalUtility.Add_field(axisType2, titleList, report, width));
                    else if (typeList[count] == axisType3)
                        lineInfoList.Add(GlobalUtility.Add_field(axisType3, titleList, report, width));
                    continue;
                }
                //retrieve direction related type
                if (vectorsOK && (typeList[count] == ExpressionType.I_TYPE || typeList[count] == ExpressionType.J_TYPE || typeList[count] == ExpressionType.K_TYPE))
                {
                    if (typeList[count] == vectorType1)
                        lineInfoList.Add(GlobalUtility.Add_field(vectorType1, titleList, report, width));
                    else if (typeList[count] == vectorType2)
                        lineInfoList.Add(GlobalUtility.Add_field(vectorType2, titleList, report, width));
                    else if (typeList[count] == vectorType3)
                        lineInfoList.Add(GlobalUtility.Add_field(vectorType3, titleList, report, width));
                    continue;
                }
                else
                {
                    lineInfoList.Add(GlobalUtility.Add_field(typeList[count], titleList, report, width));

                    if (typeList[count] == ExpressionType.RUNOUT_TYPE)
                    {
                        //info for runout-cline report
                        AddRunoutInfoList(lineInfoList, m_runoutInfoList, width);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The header is written even when the list is empty, followed by one line per entry.
        /// </summary>
        protected void AddUpdateWOInfoList(List<LineInfo> lineInfoList, List<UpdateWOInfo> infoList, int width)
        {
            lineInfoList.Add(GlobalUtility.UpdateWOList_Add_Header(width));
            foreach (UpdateWOInfo uwInfo in infoList)
            {
                lineInfoList.Add(GlobalUtility.UpdateWOList_Add_Line(uwInfo, width));
            }
        }

        /// <summary>
        /// Same pattern for runout deviations: header first, then one line per entry.
        /// </summary>
        protected void AddRunoutInfoList(List<LineInfo> lineInfoList, List<RunoutInfo> runoutInfoList, int width)
        {
            lineInfoList.Add(GlobalUtility.RunoutDeviationList_Add_Header(width));
            foreach (RunoutInfo rInfo in runoutInfoList)
            {
                lineInfoList.Add(GlobalUtility.RunoutDeviationList_Add_Line(rInfo, width));
            }
        }

        /// <summary>
        /// Replaces m_report with a new object cloned from src, unlike the ToleranceParameters
        /// setter, which clones into the existing one.
        /// </summary>
        public void CloneReport(ReportParameters src)
        {
            m_report = new ReportParameters();
            m_report.Clone(src);
        }

        /// <summary>
        /// Builds ReportLine entries instead of fixed-width text. Returns false with an empty list
        /// when the report has no axes to display, true with an empty list when IsReportOK is
        /// false, and otherwise the result of the virtual ReportAxes.
        /// </summary>
        public bool Report(out System.Collections.Generic.List<ReportLine> s)
        {
            if (IsReportOK())
            {
                BuildReportParameters();
                ReportParameters curReport = new ReportParameters();
                curReport.Clone(m_report);
                if (!curReport.CheckAxesForDisplay)
                {
                    s = new System.Collections.Generic.List<ReportLine>();
                    return false;
                }

                ReportTitle[] aaTitle = null;

                String[] tempTitleChoice = Enum.GetValues(typeof(ReportTitle)).Cast<ReportTitle>().Distinct().Select(t => t.ToString()).ToArray();
                aaTitle = new ReportTitle[tempTitleChoice.Length];
                for (int i = 0; i < tempTitleChoice.Length; i++)
                {
                    ReportTitle temp = (ReportTitle)System.Enum.Parse(typeof(ReportTitle), tempTitleChoice[i]);
                    aaTitle[i] = temp;
                }

                s = new System.Collections.Generic.List<ReportLine>();

                string reportName = DisplayName;

                GlobalUtility.CreateLine(s, FeatureReportLineType.COMMAND, reportName);

                if (!String.IsNullOrEmpty(this.Comment))
                    GlobalUtility.CreateLine(s, FeatureReportLineType.COMMENT, this.Comment);

                return ReportAxes(curReport, ref s, aaTitle);
            }
            else
            {
                s = new System.Collections.Generic.List<ReportLine>();
                return true;
            }
        }

        /// <summary>
        /// Reporting is off unless a derived class overrides this.
        /// </summary>
        public virtual bool IsReportOK()
        {
            return (false);
        }

        public virtual bool IsGeneralHeader()
        {
            return true;
        }

        /// <summary>
        /// Takes the item list from the report's own axis list and applies the same position and
        /// vector matching as the text version. Exceptions are logged and swallowed, lines already
        /// added stay, and true is returned either way.
        /// </summary>
        public virtual bool ReportAxes(ReportParameters report, ref System.Collections.Generic.List<ReportLine> s, ReportTitle[] titleList)
        {
            if (IsGeneralHeader())
                GlobalUtility.CreateHeader(s, titleList);

            try
            {
                ExpressionType[] aaType = report.ReportAxis.getAllReportType().ToArray<ExpressionType>();
                DetermineAxes();
                ExpressionType eAxis1 = GetAxisType(m_major);
                ExpressionType eAxis2 = GetAxisType(m_minor);
                ExpressionType eAxis3 = GetAxisType(m_third);
                ExpressionType eVector1 = VectorType(m_major);
                ExpressionType eVector2 = VectorType(m_minor);
                ExpressionType eVector3 = VectorType(m_third);
                bool axesOK = true, vectorsOK = true;
                //retrieve position related type count and direction related type count
                int nIndex, countOfAxes = 0, countOfVectors = 0;
                for (nIndex = 0; nIndex < aaType.Length; nIndex++)
                {
                    if (aaType[nIndex] == ExpressionType.X_TYPE || aaType[nIndex] == ExpressionType.Y_TYPE || aaType[nIndex] == ExpressionType.Z_TYPE)
                        countOfAxes++;
                    if (aaType[nIndex] == ExpressionType.I_TYPE || aaType[nIndex] == ExpressionType.J_TYPE || aaType[nIndex] == ExpressionType.K_TYPE)
                        countOfVectors++;
                }
                if (countOfAxes > 2)
                    axesOK = false;
                if (countOfVectors > 2)
                    vectorsOK = false;
                //then order them
                for (nIndex = 0; nIndex < aaType.Length; nIndex++)
                {
                    //retrieve position related type
                    if (axesOK && (aaType[nIndex] == ExpressionType.X_TYPE || aaType[nIndex] == ExpressionType.Y_TYPE || aaType[nIndex] == ExpressionType.Z_TYPE))
                    {
                        if (aaType[nIndex] == eAxis1)
                            GlobalUtility.CreateAxis(s, eAxis1, titleList, report);
                        else if (aaType[nIndex] == eAxis2)
                            GlobalUtility.CreateAxis(s, eAxis2, titleList, report);
                        else if (aaType[nIndex] == eAxis3)
                            GlobalUtility.CreateAxis(s, eAxis3, titleList, report);
                        continue;
                    }
                    //retrieve direction related type
                    if (vectorsOK && (aaType[nIndex] == ExpressionType.I_TYPE || aaType[nIndex] == ExpressionType.J_TYPE || aaType[nIndex] == ExpressionType.K_TYPE))
                    {
                        if (aaType[nIndex] == eVector1)
                            GlobalUtility.CreateAxis(s, eVector1, titleList, report);
                        else if (aaType[nIndex] == eVector2)
                            GlobalUtility.CreateAxis(s, eVector2, titleList, report);
                        else if (aaType[nIndex] == eVector3)
                            GlobalUtility.CreateAxis(s, eVector3, titleList, report);
                        continue;
                    }
                    else
                    {
                        GlobalUtility.CreateAxis(s, aaType[nIndex], titleList, report);

                        if (aaType[nIndex] == ExpressionType.RUNOUT_TYPE)
                        {
                            //info for runout-cline report
                            GlobalUtility.CreateRunoutReportInfo(s, m_runoutInfoList);
                        }
                    }
                }
            }
            catch (Exception f)
            {
                Bugout.WriteException(f);
            }
            return true;
        }

        #endregion

        /// <summary>
        /// A command that is neither sent nor active becomes finished, while a sent or active one
        /// keeps its status.
        /// </summary>
        public void CloseCommand()
        {
            if (Status != CommandStatus.CMDSENT && Status != CommandStatus.CMDACTIVE)
                Status = CommandStatus.CMDFINISHED;
            // The program manager's learning command and the UI handler are cleared whatever the
            // status, ending teach-in for this command.
            ProgramsManager programMgr = Core.ProgramsManager;
            programMgr.LearningCommand = null;
            hTriggerPointEventHandler = null;
        }

        /// <summary>
        /// Picks work-plane axes from a face: X faces get major index 1, Y faces index 2, all
        /// others index 0, and the minor and third follow cyclically, so XPLUS gives major 1, minor
        /// 2, third 0. Cylinder faces are treated as ZPLUS. Major and minor signs are always 1, the
        /// third is -1 when the face's enum value is above 2, and the axis vectors become unit
        /// vectors on those indices.
        /// </summary>
        public void DetermineAxes(MeasurementFace face)
        {
            if (face == MeasurementFace.CYLINDER)
                face = MeasurementFace.ZPLUS;

            if (face == MeasurementFace.XMINUS || face == MeasurementFace.XPLUS)
                m_major = 1;
            else if (face == MeasurementFace.YMINUS || face == MeasurementFace.YPLUS)
                m_major = 2;
            else
                m_major = 0;

            m_minor = (m_major + 1) % 3;
            m_third = (m_major + 2) % 3;

            m_majorSign = 1;
            m_minorSign = 1;
            if ((int)face > 2)
                m_thirdSign = -1;
            else
                m_thirdSign = 1;

            // Set the axis directions
            m_majorAxis[m_minor] = m_majorAxis[m_third] = 0;
            m_minorAxis[m_third] = m_minorAxis[m_major] = 0;
            m_thirdAxis[m_major] = m_thirdAxis[m_minor] = 0;
            m_majorAxis[m_major] = m_minorAxis[m_minor] = 1;
            m_thirdAxis[m_third] = m_thirdSign; // normal could be -z but thirdAxis must point away from work piece
        }


        /// <summary>
        /// Also derives the clearance axis from the clearance plane face: Z faces give ZPOS, Y
        /// faces YPOS, and any other face XPOS.
        /// </summary>
        protected void DetermineAxes()
        {
            DetermineAxes(m_face);

            if (m_clearancePlane.Face == MeasurementFace.ZPLUS || m_clearancePlane.Face == MeasurementFace.ZMINUS)
                m_clearAxis = MachineAxesEnum.ZPOS;
            else if (m_clearancePlane.Face == MeasurementFace.YPLUS || m_clearancePlane.Face == MeasurementFace.YMINUS)
                m_clearAxis = MachineAxesEnum.YPOS;
            else
                m_clearAxis = MachineAxesEnum.XPOS;

        }


        /// <summary>
        /// Used for reporting of specific measurement face direction. It needs to be projected in feature coordinate system.
        /// </summary>
        /// <returns></returns>
        public virtual MeasurementFace CaculateWorkFaceInPartForReport()
        {
            // Maps the third axis through the feature transform into part coordinates and
            // classifies it; cylinder faces are returned unchanged.
            MeasurementFace newFaceInPart = (MeasurementFace)(-1);
            if (m_face == MeasurementFace.CYLINDER)
                return MeasurementFace.CYLINDER;

            DetermineAxes();
            double[] thirdAxis = new double[3];
            m_thirdAxis.CopyTo(thirdAxis, 0);
            NCMath.normalize(3, ref thirdAxis);
            FeatureToPart(false, thirdAxis, ref thirdAxis);
            newFaceInPart = CaculateWorkFaceByThirdAxis(thirdAxis);
            return newFaceInPart;
        }

        /// <summary>
        /// Determines the work face from the direction of the third axis.
        /// </summary>
        /// <param name="thirdAxis"></param>
        /// <returns></returns>
        public virtual MeasurementFace CaculateWorkFaceByThirdAxis(double[] thirdAxis)
        {
            // Checks X, then Y, then Z against ±0.9, so (0.95, 0, 0.31) gives XPLUS, while (0.7,
            // 0.7, 0.14) matches none and gives (MeasurementFace)(-1).
            MeasurementFace newFaceInPart = (MeasurementFace)(-1);
            if (thirdAxis[0] > 0.9)
                newFaceInPart = MeasurementFace.XPLUS;
            else if (thirdAxis[0] < -0.9)
                newFaceInPart = MeasurementFace.XMINUS;
            else if (thirdAxis[1] > 0.9)
                newFaceInPart = MeasurementFace.YPLUS;
            else if (thirdAxis[1] < -0.9)
                newFaceInPart = MeasurementFace.YMINUS;
            else if (thirdAxis[2] > 0.9)
                newFaceInPart = MeasurementFace.ZPLUS;
            else if (thirdAxis[2] < -0.9)
                newFaceInPart = MeasurementFace.ZMINUS;
            return newFaceInPart;
        }

        /// <summary>
        /// Whether the given axis is reported by default for this command.
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        protected virtual bool ReportDefaultAxisAvailable(MachineAxesEnum axis)
        {
            // Decides whether X, Y or Z is reported by default. On machines with a wrist, every
            // axis is reported when no tip is set or the tip's angle location is not a multiple of
            // 90 degrees; an undetermined or cylinder face also reports every axis.
            bool res = false;
            MachineManager machineManager = Core.MachineManager;
            if (machineManager.NumWrists > 0)
            {
                if (m_tip == null)
                    return true;

                // For example, an angle location of 135 leaves 45 and reports the axis, while -180
                // leaves 0 and falls through to the face rules.
                double en_angle = Math.Abs(m_tip.AngleLocation) % 90;
                if (en_angle != 0) //on off angle
                {
                    return true;
                }
            }

            MeasurementFace curFace = CaculateWorkFaceInPartForReport();
            if (curFace == MeasurementFace.CYLINDER || curFace == (MeasurementFace)(-1))
                return true;

            // Single points and planes report only the axis along the face normal, spheres report
            // all three, and other commands the two in-plane axes; a circle on ZPLUS reports X and
            // Y but not Z, and a plane on ZPLUS reports only Z.
            switch (axis)
            {
                case MachineAxesEnum.XPOS:
                    if (m_commandType == CommandType.SINGLE_POINT || m_commandType == CommandType.PLANE)
                    {
                        if (curFace == MeasurementFace.XPLUS || curFace == MeasurementFace.XMINUS)
                        {
                            res = true;
                        }
                    }
                    else if (m_commandType == CommandType.SPHERE)
                    {
                        res = true;
                    }
                    else
                    {
                        if (curFace != MeasurementFace.XPLUS && curFace != MeasurementFace.XMINUS)
                        {
                            res = true;
                        }
                    }
                    break;
                case MachineAxesEnum.YPOS:
                    if (m_commandType == CommandType.SINGLE_POINT || m_commandType == CommandType.PLANE)
                    {
                        if (curFace == MeasurementFace.YPLUS || curFace == MeasurementFace.YMINUS)
                        {
                            res = true;
                        }
                    }
                    else if (m_commandType == CommandType.SPHERE)
                    {
                        res = true;
                    }
                    else
                    {
                        if (curFace != MeasurementFace.YPLUS && curFace != MeasurementFace.YMINUS)
                        {
                            res = true;
                        }
                    }
                    break;
                case MachineAxesEnum.ZPOS:
                    if (m_commandType == CommandType.SINGLE_POINT || m_commandType == CommandType.PLANE)
                    {
                        if (curFace == MeasurementFace.ZPLUS || curFace == MeasurementFace.ZMINUS)
                        {
                            res = true;
                        }
                    }
                    else if (m_commandType == CommandType.SPHERE)
                    {
                        res = true;
                    }
                    else
                    {
                        if (curFace != MeasurementFace.ZPLUS && curFace != MeasurementFace.ZMINUS)
                        {
                            res = true;
                        }
                    }
                    break;
            }
            return res;
        }

        /// <summary>
        /// Offers an angle to the given direction unless its integer value equals the minor axis
        /// index that AxesUtility gives for this command's face.
        /// </summary>
        protected virtual bool ReportDefaultAnglesAvailable(DirectionType direction)
        {
            int major = 0;
            int minor = 1;
            int third = 2;

            AxesUtility.DetermineAxes(this.Face, out major, out minor, out third);
            return (!(minor == (int)direction));
        }

        /// <summary>
        /// Recompute all major + minor signs
        /// </summary>
        public void UpdateReportAxes()
        {
            // Recomputes axis indices, signs and the clearance axis from the current faces.
            DetermineAxes();
        }

        protected void InitializeArray(ref Utilities.LineInfo[] lineArray)
        {
            // Every element gets colour level 0 and empty text.
            for (int i = 0; i < lineArray.Length; i++)
            {
                lineArray[i].clrLevel = 0; //this is color level...0 should be white
                lineArray[i].LineText = string.Empty;
            }
        }

        /// <summary>
        /// Help function to get right axes no matter how the program teach in
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        protected Utilities.ExpressionType GetAxisType(int axis)
        {
            // Indices 0, 1 and 2 map to X, Y and Z; any other index falls back to Z.
            if (axis == 0) return ExpressionType.X_TYPE;
            else if (axis == 1) return ExpressionType.Y_TYPE;
            else if (axis == 2) return ExpressionType.Z_TYPE;
            else return ExpressionType.Z_TYPE;
        }

        protected Utilities.ExpressionType VectorType(int axis)
        {
            // Same mapping to the I, J and K vector types, with K as the fallback.
            if (axis == 0) return ExpressionType.I_TYPE;
            else if (axis == 1) return ExpressionType.J_TYPE;
            else if (axis == 2) return ExpressionType.K_TYPE;
            else return ExpressionType.K_TYPE;
        }

        /// <summary>
        /// as the name suggested, trigger the ui changed
        /// </summary>
        public void TriggerUI()
        {
            // Raises the trigger with a CLICK argument.
            this.TriggerUIWithArgs(new CommandArgs(CommandArgsType.CLICK));
        }

        /// <summary>
        /// Raises the trigger event with the given arguments.
        /// </summary>
        /// <param name="args"></param>
        public void TriggerUIWithArgs(CommandArgs args)
        {
            // Does nothing when no handler is attached, for example after CloseCommand.
            if (hTriggerPointEventHandler != null)
                hTriggerPointEventHandler(args);
        }

        /// <summary>
        /// The six MeasuredUsable checks answer false here and are meant to be overridden per
        /// command.
        /// </summary>
        public virtual bool MeasuredUsableX()
        {
            return false;
        }

        public virtual bool MeasuredUsableY()
        {
            return false;
        }

        public virtual bool MeasuredUsableZ()
        {
            return false;
        }

        public virtual bool MeasuredUsableA()
        {
            return false;
        }

        public virtual bool MeasuredUsableB()
        {
            return false;
        }

        public virtual bool MeasuredUsableC()
        {
            return false;
        }

        /// <summary>
        /// Both face checks answer false unless a derived class overrides them.
        /// </summary>
        public virtual bool DefinesPointInFace(MeasurementFace face)
        {
            return false;
        }

        public virtual bool DefinesLineInFace(MeasurementFace face)
        {
            return false;
        }

        // Used by circle and sphere
        protected void ConvertAngleToFeatureVector(double angle, ref double[] vector)
        {
            // Wrappers over VectorConvert for feature vectors, used by circle and sphere commands.
            VectorConvert.ConvertAngleToFeatureVector(angle, ref vector);
        }

        protected double ConvertFeatureVectorToAngle(double[] vector)
        {
            return VectorConvert.ConvertFeatureVectorToAngle(vector);
        }

        /// <summary>
        /// This generates vectors parallel to the current workplane.
        /// </summary>
        /// <param name="angle"></param>
        /// <param name="vector"></param>
        protected void ConvertAngleTo2DVector(double angle, ref double[] vector)
        {
            // Uses the current axis indices and signs, so callers must have run DetermineAxes for
            // the intended face first.
            VectorConvert.ConvertAngleTo2DVector(angle, ref vector, m_major, m_minor, m_third, m_majorSign, m_minorSign);
        }

        /// <summary>
        /// This converts a 2D vector to an angle.
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public double Convert2DVectorToAngle(double[] vector)
        {
            return VectorConvert.Convert2DVectorToAngle(vector, m_major, m_minor, m_third, m_majorSign, m_minorSign);
        }


        /*3D axis angle conversion functions*/
        protected void ConvertAnglesTo3DVector(double[] angles, ref double[] vector)
        {
            // angles[0] is the elevation toward the third axis and angles[1] the azimuth from
            // major toward minor, both in degrees. The third component is the signed sine of the
            // elevation, and the in-plane length sqrt(1 - third²) is split by cosine and sine of
            // the azimuth; elevation 30 and azimuth 90 with a third sign of 1 give third 0.5,
            // major 0 and minor about 0.866.
            DetermineAxes();
            vector[m_third] = m_thirdSign * NCMath.DSin(angles[0]);
            //take as much of the first vector as possible.
            double along_1 = 0.0;
            // Near-vertical results (|third| of 0.999999 or more) get no in-plane part, avoiding a
            // square root of a tiny negative value.
            if (Math.Abs(vector[m_third]) < 0.999999)
                along_1 = Math.Sqrt(1 - vector[m_third] * vector[m_third]);
            vector[m_major] = m_majorSign * along_1 * NCMath.DCos(angles[1]);
            vector[m_minor] = m_minorSign * along_1 * NCMath.DSin(angles[1]);

        }

        protected void ConvertAnglesTo3DVectorZAxis(double[] angles, ref double[] vector)
        {
            // Same conversion on fixed machine axes, ignoring the face, with the result normalised
            // at the end.
            vector[2] = NCMath.DSin(angles[0]);
            //take as much of the first vector as possible.
            double along_1 = 0.0;
            if (Math.Abs(vector[2]) < 0.999999)
                along_1 = Math.Sqrt(1 - vector[2] * vector[2]);
            vector[0] = along_1 * NCMath.DCos(angles[1]);
            vector[1] = along_1 * NCMath.DSin(angles[1]);
            NCMath.normalize(3, ref vector);
        }

        /// <summary>
        /// Reverse of ConvertAnglesTo3DVector; the vector is not normalised first, so it should
        /// already be unit length for DAcos to give a true angle.
        /// </summary>
        protected void Convert3DVectorToAngles(double[] vector, ref double[] angles)
        {
            /*Convert the vector into the work plane coordinates*/
            double[] newVector = new double[3];
            vector.CopyTo(newVector, 0);
            DetermineAxes();
            /*Find the angle between the work plane z axis & the normal*/
            double second_angle = NCMath.DAcos(NCMath.dot(3, m_thirdAxis, newVector));
            /*this gives the second angle*/
            angles[0] = 90.0 - second_angle;

            // true if double z vector
            bool isAlongZ = System.Math.Abs(NCMath.dot(3, m_majorAxis, newVector)) < 0.0001 &&
                                        System.Math.Abs(NCMath.dot(3, m_minorAxis, newVector)) < 0.0001;

            // A vector along the third axis, either within 1e-6 degrees of it or with both
            // in-plane dot products under 0.0001, gets azimuth 0 because its azimuth is undefined.
            if (Math.Abs(second_angle) < 1e-06 || isAlongZ) //Vector is all Z, there is no angle here
            {
                angles[1] = 0.0;
                return;
            }
            /*this next part if for the first angle*/
            angles[1] = NCMath.DAtan2(newVector[m_minor] * m_minorSign,
                                            newVector[m_major] * m_majorSign);

            // An azimuth within 1e-6 of 360 is folded to 0, so the same direction never shows as
            // both 0 and 360.
            if (Math.Abs(angles[1] - 360) < 1e-06) angles[1] = 0;
        }

        protected void Convert3DVectorToAnglesZAxis(double[] vector, ref double[] angles)
        {
            /*Convert the vector into the work plane coordinates*/
            double[] newVector = new double[3];
            vector.CopyTo(newVector, 0);
            // Here the vector is normalised first and only the angle test marks the vertical case.
            NCMath.normalize(3, ref newVector);
            /*Find the angle between the work plane z axis & the normal*/
            double second_angle = NCMath.DAcos(newVector[2]);
            /*this gives the second angle*/
            angles[0] = 90.0 - second_angle;

            if (Math.Abs(second_angle) < 1e-06) //Vector is all Z, there is no angle here
            {
                angles[1] = 0.0;
                return;
            }
            /*this next part if for the first angle*/
            angles[1] = NCMath.DAtan2(newVector[1],
                                            newVector[0]);
        }

        #region utility

        /// <summary>
        ///  Helps to adjust mesaured angles to the reference angle for zero.
        /// </summary>
        protected void AdjustAngleForRotaryAxis(ref double val, MachineAxesEnum axis, bool isClockwise)
        {
            // Negates counter-clockwise readings, subtracts a per-axis zero reference (90 for B, 0
            // otherwise), then wraps once into the range 0 to 360. For example, a
            // counter-clockwise B reading of 30 becomes -30 - 90 = -120 and then 240.
            double ratioAngle = 0;
            if (axis == MachineAxesEnum.ROTABLE_A)
            {
                ratioAngle = 0;
            }
            else if (axis == MachineAxesEnum.ROTABLE_B)
            {
                ratioAngle = 90;
            }
            else // must be ROTTABLE_C
            {
                ratioAngle = 0;
            }

            if (!isClockwise)
                val = val * (-1);
            val = val - ratioAngle;
            if (val < 0)
                val = val + 360;
            if (val > 360)
                val = val - 360;
        }

        /// <summary>
        /// Map offset valeu to defined ranage.
        /// </summary>
        /// <param name="val"></param>
        /// <param name="axis"></param>
        protected void MapOffsetToRange(ref double val, Kinematics.MachineAxesEnum axis)
        {
            // Only on models with rotary tables, and only when the axis has nonzero limits and the
            // value lies outside them, the value is shifted by one turn and kept only if it lands
            // inside. For limits -180..180, 270 becomes -90 and is kept; 600 becomes 240, still
            // outside, so 600 stays.
            MachineManager mgr = Core.MachineManager;
            Kinematics.KinematicsModel m_model = mgr.GetActiveModel();

            // Map the offset value to range if the axis is rotary axis.
            if (m_model.NumTables > 0)
            {
                Utilities.RotaryAxisData rotaryData = mgr.GetRotaryAxisFromMachine(axis);
                double minVal = rotaryData.AxisDef.NegtiveLimit;
                double maxVal = rotaryData.AxisDef.PlusLimit;
                if ((minVal != 0 || maxVal != 0) && (val < minVal || val > maxVal))
                {
                    double temp1 = val;
                    if (temp1 < minVal)
                        temp1 += 360;
                    if (temp1 >= maxVal)
                        temp1 -= 360;
                    if (temp1 >= minVal && temp1 <= maxVal)
                        val = temp1;
                }
            }
        }
        #endregion

        /// <summary>
        /// Deviation along the normal used to update the cutting tool.
        /// </summary>
        /// <returns></returns>
        public double GetDeviationInNormalForUpdateTool()
        {
            // Deviation used to update a cutting tool. Circles, cylinders and spheres compare
            // diameters, and webs and pockets widths, as nominal minus actual for outside features
            // and actual minus nominal otherwise: a bore of nominal 20.00 measured 19.98 gives
            // -0.02, a boss with the same numbers +0.02. Distance dimensions give actual minus
            // nominal distance.
            double deviation = 0.0;
            if (CategoryType == CommandType.CIRCLE || Type == CommandType.WEB || Type == CommandType.POCKET || Type == CommandType.SPHERE || CategoryType == CommandType.CYLINDER)
            {
                bool isOutside = Type == CommandType.CIRCLE_BOSS || Type == CommandType.CIRCLE_SHAFT || Type == CommandType.WEB || Type == CommandType.CYLINDER_BOSS || Type == CommandType.SPHERE;
                if (CategoryType == CommandType.CIRCLE || CategoryType == CommandType.CYLINDER || Type == CommandType.SPHERE)
                {
                    deviation = isOutside ? NominalDiameter - ActualDiameter : ActualDiameter - NominalDiameter;
                }
                else if (Type == CommandType.WEB || Type == CommandType.POCKET)
                {
                    deviation = isOutside ? NominalWidth - ActualWidth : ActualWidth - NominalWidth;
                }
            }
            else if (CategoryType == CommandType.DIMENSION_DISTANCE)
            {
                CommandDistance distanceCmd = this as CommandDistance;
                deviation = distanceCmd.ActualDistanceBetween - distanceCmd.NominalDistanceBetween;
            }
            else
            {
                double[] deviationVector = new double[3];
                // Other commands put the actual point into a temporary frame built on the nominal
                // point and normal; if that throws, the error is logged and the vector stays zero
                // unless the mill-turn branch refills it.
                try
                {
                    BuildTempFeatureTransformForCaculation(NominalMeasurePoint, NominalNormal);
                    PartToFeature(true, ActualMeasurePoint, ref deviationVector);
                }
                catch (Exception ex)
                {
                    Bugout.CreateException(ex);
                    Console.WriteLine("GetDeviationInZForUpdateTool" + ex.StackTrace);
                    Bugout.WriteException(ex);
                }
                int compDir = 1;
                int axisIndex = 2;
                MachineManager machineManager = Core.MachineManager;
                Bugout.WriteFile(DebugLevels.INFO, "<Tool update> OEM={0}, hasSubspindle={1}", new object[] { NCGUtility.OEM.ToString(), machineManager.HasSubSpindle });
                Bugout.WriteFile(DebugLevels.INFO, "<Tool update> feature name={0}", new object[] { DisplayName });
                // On mill-turn OEM machines with more than three axes, the probe direction of the
                // command's rotary definition is taken to machine coordinates to choose the
                // compensation sign and axis.
                if (NCGUtility.OEM == eOEMType.MILL_TURN_OEM && machineManager.IsAxesMoreThan3Machine && machineManager.isMillTurn())
                {
                    Program program = ProgramsManager.GetCurrentProgram();
                    CommandMoveRotaryAxes rotaryCmd = program.getRotaryAxesDefByCommand(this);
                    rotaryCmd.SetProbeTipInWristAngle();
                    rotaryCmd.SetPartTransform();
                    double[] probeVector = rotaryCmd.GetProbeVectorInPartCoordinates();
                    rotaryCmd.PartToMachine(false, probeVector, ref probeVector);
                    Bugout.WriteFile(DebugLevels.INFO, "<Tool update> Move rotary probe vector under machine coord={0}", probeVector);
                    double wristAngle;
                    bool hasWristAngle;
                    // With a sub-spindle, a probe pointing toward -Z flips compDir to -1.
                    if (machineManager.HasSubSpindle)
                    {
                        double[] minusZ = new double[] { 0, 0, -1 };
                        if (NCMath.dot(3, probeVector, minusZ) > 0)
                        {
                            compDir = -1;
                        }
                        Bugout.WriteFile(DebugLevels.INFO, "<Tool update> compDir={0}", (double)compDir);
                    }
                    wristAngle = 0;
                    hasWristAngle = rotaryCmd.GetWristAxisAngle(out wristAngle);
                    // With a known wrist angle the index and sign come from the nominal normal's
                    // face: at ±90, Z faces use index 0 and X faces index 2; at 0 or ±180, faces
                    // keep their own index. Other wrist angles keep index 2 and the current sign.
                    if (hasWristAngle)
                    {
                        MeasurementFace face = WorkFaceUtility.GetFace(NominalNormal);
                        if (wristAngle == 90 || wristAngle == -90)
                        {
                            if (face == MeasurementFace.ZMINUS || face == MeasurementFace.ZPLUS)
                            {
                                axisIndex = 0;
                                compDir = face == MeasurementFace.ZPLUS ? -1 * compDir : compDir;
                            }
                            else if (face == MeasurementFace.XMINUS || face == MeasurementFace.XPLUS)
                            {
                                axisIndex = 2;
                                compDir = face == MeasurementFace.XMINUS ? -1 * compDir : compDir;
                            }
                            else
                            {
                                axisIndex = 1;
                                compDir = face == MeasurementFace.YPLUS ? -1 * compDir : compDir;
                            }
                        }
                        else if (wristAngle == 0 || wristAngle == 180 || wristAngle == -180)
                        {
                            if (face == MeasurementFace.ZMINUS || face == MeasurementFace.ZPLUS)
                            {
                                axisIndex = 2;
                            }
                            else if (face == MeasurementFace.XMINUS || face == MeasurementFace.XPLUS)
                            {
                                axisIndex = 0;
                                compDir = face == MeasurementFace.XMINUS ? -1 * compDir : compDir;
                            }
                            else
                            {
                                axisIndex = 1;
                                if (wristAngle == 0)
                                    compDir = face == MeasurementFace.YMINUS ? -1 * compDir : compDir;
                                else
                                    compDir = face == MeasurementFace.YPLUS ? -1 * compDir : compDir;
                            }
                        }
                        // In this branch the deviation vector is replaced by nominal minus actual
                        // in part coordinates, not the feature-frame value.
                        NCMath.vminus(3, NominalMeasurePoint, ActualMeasurePoint, ref deviationVector);
                    }
                }
                // For example, a deviation vector of (0, 0, 0.05) with axis index 2 and compDir 1
                // gives -0.05.
                deviation = -deviationVector[axisIndex] * compDir;
            }
            return deviation;
        }

        /// <summary>
        /// Builds an orthonormal frame around zAxis at origin and writes it into
        /// m_featureTransform, overwriting the previous feature frame.
        /// </summary>
        private void BuildTempFeatureTransformForCaculation(double[] origin, double[] zAxis)
        {
            double[] xAxis = new double[3];
            double[] yAxis = new double[3];
            xAxis[0] = 1;
            yAxis[1] = 1;
            // Seeds with whichever of machine X and Y is less aligned with zAxis, so the cross
            // products never work on a near-parallel pair.
            if (Math.Abs(NCMath.dot(3, xAxis, zAxis)) < Math.Abs(NCMath.dot(3, yAxis, zAxis)))
            {
                NCMath.cross(zAxis, xAxis, ref yAxis);
                NCMath.cross(yAxis, zAxis, ref xAxis);
            }
            else
            {
                NCMath.cross(yAxis, zAxis, ref xAxis);
                NCMath.cross(zAxis, xAxis, ref yAxis);
            }
            NCMath.normalize(3, ref xAxis);
            NCMath.normalize(3, ref yAxis);
            NCMath.normalize(3, ref zAxis);
            m_featureTransform.Set(origin, xAxis, yAxis, zAxis);
        }

        /// <summary>
        /// Probe direction expressed in part coordinates.
        /// </summary>
        /// <returns></returns>
        public double[] GetProbeVectorInPartCoordinates()
        {
            // Needs m_tip to be set, since it is read directly rather than through the lazy Tip
            // property.
            double[] probeVector = new double[3];
            m_tip.Probe_Offset_Nominal.CopyTo(probeVector, 0);
            // The offset is flipped for a negative measured length and then flipped again
            // unconditionally, so a positive-length tip yields the reversed offset and a
            // negative-length tip the offset itself.
            if (m_tip.Measured_Length < 0)
                NCMath.dscale(3, -1, ref probeVector);
            NCMath.dscale(3, -1, ref probeVector);
            NCMath.normalize(3, ref probeVector);
            // The normalised direction is mapped through m_partTransform, so the part transform
            // must be current.
            MachineToPart(false, probeVector, ref probeVector);
            return probeVector;
        }

        public bool BuildPartTransform(double[] rotaryAngles)
        {
            // Stores the result as the command's part transform used by all part conversions.
            return BuildPartTransform(rotaryAngles, out m_partTransform);
        }

        public bool BuildPartTransform(double[] rotaryAngles, out Transform xTrans)
        {
            bool result = true;
            xTrans = new Transform();
            MachineManager machineManager = Core.MachineManager;
            double[] angles = new double[3];
            // The work offset's rotary values are added first; angles (0, 90, 0) with an offset B
            // of 1.5 become (0, 91.5, 0).
            angles[0] = rotaryAngles[0] + m_workOffset.gAxes.ABC[0];
            angles[1] = rotaryAngles[1] + m_workOffset.gAxes.ABC[1];
            angles[2] = rotaryAngles[2] + m_workOffset.gAxes.ABC[2];
            result = machineManager.GetPartTransform(angles, m_workOffset.gAxes, ref xTrans);
            // Sets m_transformBuilt, which GetTransform checks before copying m_transform.
            m_transformBuilt = true;
            return result;
        }

        /// <summary>
        /// The Z axis is the probe direction taken to machine coordinates. Y is the unit vector of
        /// the wrist axis, found by its index, which assumes A, B and C are consecutive in the enum.
        /// Without a wrist, Y is the face's minor axis. X completes the frame, and the origin is
        /// the machine origin.
        /// </summary>
        protected void BuildTransformOnMachine(ref Transform xform)
        {
            double[] origin = new double[3];
            double[] xAxis = new double[3];
            double[] yAxis = new double[3];
            double[] zAxis = new double[3];
            zAxis = GetProbeVectorInPartCoordinates();
            NCMath.normalize(3, ref zAxis);
            // DirectPartToMachine builds its own part transform from the rotary command's angles
            // rather than using m_partTransform.
            DirectPartToMachine(false, zAxis, ref zAxis);
            MachineManager machineManager = Core.MachineManager;
            MachineAxesEnum wristAxis = MachineAxesEnum.ROTABLE_B;
            if (machineManager.GetWristAxis(ref wristAxis))
            {
                // For example, a wrist on the B axis gives index 1 and Y = (0, 1, 0).
                int index = (int)wristAxis - (int)MachineAxesEnum.ROTABLE_A;
                yAxis[index] = 1;
            }
            else
            {
                MeasurementFace face = WorkFaceUtility.GetFace(zAxis);
                int major, minor, third;
                AxesUtility.DetermineAxes(face, out major, out minor, out third);
                yAxis = new double[3];
                yAxis[minor] = 1;
            }
            NCMath.cross(yAxis, zAxis, ref xAxis);
            NCMath.normalize(3, ref xAxis);
            NCMath.normalize(3, ref yAxis);
            NCMath.normalize(3, ref zAxis);
            xform.Set(origin, xAxis, yAxis, zAxis);
        }

        /// <summary>
        /// Same frame as BuildFeatureTransformBasedMachineCoords, but written only into the
        /// caller's transform, leaving m_featureTransform and m_transform unchanged.
        /// </summary>
        protected void BuildTmpFeatureTransformBasedMachineCoords(double[] origin, ref Transform xform)
        {
            xform = new Transform();
            double[] xAxis = new double[3];
            double[] yAxis = new double[3];
            double[] zAxis = new double[3];
            xAxis[0] = 1;
            yAxis[1] = 1;
            zAxis = GetProbeVectorInPartCoordinates();
            if (Math.Abs(NCMath.dot(3, xAxis, zAxis)) < Math.Abs(NCMath.dot(3, yAxis, zAxis)))
            {
                NCMath.cross(zAxis, xAxis, ref yAxis);
                NCMath.cross(yAxis, zAxis, ref xAxis);
            }
            else
            {
                NCMath.cross(yAxis, zAxis, ref xAxis);
                NCMath.cross(zAxis, xAxis, ref yAxis);
            }
            NCMath.normalize(3, ref xAxis);
            NCMath.normalize(3, ref yAxis);
            NCMath.normalize(3, ref zAxis);
            double[] originInMachine = new double[3];
            // The origin and axes are given in part coordinates and mapped to machine coordinates
            // through m_partTransform.
            PartToMachine(true, origin, ref originInMachine);
            PartToMachine(false, xAxis, ref xAxis);
            PartToMachine(false, yAxis, ref yAxis);
            PartToMachine(false, zAxis, ref zAxis);
            xform.Set(originInMachine, xAxis, yAxis, zAxis);
        }

        /// <summary>
        /// Builds one frame with Z along the probe and sets two transforms from it:
        /// m_featureTransform in part coordinates and m_transform in machine coordinates. It does
        /// not set m_transformBuilt.
        /// </summary>
        protected virtual void BuildFeatureTransformBasedMachineCoords(double[] origin)
        {
            double[] xAxis = new double[3];
            double[] yAxis = new double[3];
            double[] zAxis = new double[3];
            xAxis[0] = 1;
            yAxis[1] = 1;
            zAxis = GetProbeVectorInPartCoordinates();
            if (Math.Abs(NCMath.dot(3, xAxis, zAxis)) < Math.Abs(NCMath.dot(3, yAxis, zAxis)))
            {
                NCMath.cross(zAxis, xAxis, ref yAxis);
                NCMath.cross(yAxis, zAxis, ref xAxis);
            }
            else
            {
                NCMath.cross(yAxis, zAxis, ref xAxis);
                NCMath.cross(zAxis, xAxis, ref yAxis);
            }
            NCMath.normalize(3, ref xAxis);
            NCMath.normalize(3, ref yAxis);
            NCMath.normalize(3, ref zAxis);
            // The feature transform is set before the axes are mapped to machine coordinates, so
            // it keeps the part-space axes.
            m_featureTransform.Set(origin, xAxis, yAxis, zAxis);
            double[] originInMachine = new double[3];
            PartToMachine(true, origin, ref originInMachine);
            PartToMachine(false, xAxis, ref xAxis);
            PartToMachine(false, yAxis, ref yAxis);
            PartToMachine(false, zAxis, ref zAxis);
            m_transform.Set(originInMachine, xAxis, yAxis, zAxis);
        }

        /// <summary>
        /// Sets the feature transform and its machine-space copy from the machine's configuration.
        /// </summary>
        protected virtual void BuildFeatureTransform(double[] origin)
        {
            double[] xAxis = new double[3];
            double[] yAxis = new double[3];
            double[] zAxis = new double[3];
            // Machines with more than three axes take Z from the probe direction and X from the
            // rotary command's primary direction, with Y = Z × X.
            if (Core.MachineManager.IsAxesMoreThan3Machine)
            {
                CommandMoveRotaryAxes rotaryCmd;
                GetMoveRotaryAxesCommand(out rotaryCmd);
                // Without a rotary command the method logs and returns, leaving both transforms as
                // they were.
                if (rotaryCmd == null)
                {
                    Console.WriteLine("*****NCLiteCore.Commands.Command.BuildFeatureTransform(double[])*** is null!");
                    return;
                }
                zAxis = GetProbeVectorInPartCoordinates();
                rotaryCmd.GetPrimaryDirection().CopyTo(xAxis, 0);
                NCMath.cross(zAxis, xAxis, ref yAxis);
            }
            else
            {
                // Three-axis machines use the plain X, Y and Z axes around the given origin.
                xAxis[0] = 1;
                yAxis[1] = 1;
                zAxis[2] = 1;
            }
            NCMath.normalize(3, ref xAxis);
            NCMath.normalize(3, ref yAxis);
            NCMath.normalize(3, ref zAxis);
            m_featureTransform.Set(origin, xAxis, yAxis, zAxis);
            double[] originInMachine = new double[3];
            PartToMachine(true, origin, ref originInMachine);
            PartToMachine(false, xAxis, ref xAxis);
            PartToMachine(false, yAxis, ref yAxis);
            PartToMachine(false, zAxis, ref zAxis);
            m_transform.Set(originInMachine, xAxis, yAxis, zAxis);
        }

        /// <summary>
        /// Builds a fresh part transform on every call, so it follows the rotary command's current
        /// angles.
        /// </summary>
        protected void DirectPartToMachine(bool isPoint, double[] partPoint, ref double[] machinePoint)
        {
            Transform xTrans = new Transform();
            BuildCurrentPartTransform(out xTrans);
            xTrans.aaback(isPoint, partPoint, ref machinePoint);
        }

        protected void DirectMachineToPart(bool isPoint, double[] machinePoint, ref double[] partPoint)
        {
            Transform xTrans = new Transform();
            BuildCurrentPartTransform(out xTrans);
            xTrans.aaforw(isPoint, machinePoint, ref partPoint);
        }

        /// <summary>
        /// Only machines with more than three axes get a real transform; on three-axis machines
        /// xTrans stays as constructed.
        /// </summary>
        private void BuildCurrentPartTransform(out Transform xTrans)
        {
            xTrans = new Transform();
            double[] angles = new double[3];
            if (Core.MachineManager.IsAxesMoreThan3Machine)
            {
                CommandMoveRotaryAxes rotaryCmd;
                GetMoveRotaryAxesCommand(out rotaryCmd);
                // The work offset's rotary values are added only when a rotary command exists;
                // otherwise all angles stay zero.
                if (rotaryCmd != null)
                {
                    rotaryCmd.RotAngles.CopyTo(angles, 0);
                    angles[0] += m_workOffset.gAxes.ABC[0];
                    angles[1] += m_workOffset.gAxes.ABC[1];
                    angles[2] += m_workOffset.gAxes.ABC[2];
                }
                MachineManager machineManager = Core.MachineManager;
                machineManager.GetPartTransform(angles, m_workOffset.gAxes, ref xTrans);
            }
        }

        /// <summary>
        /// Writes the four rows of m_transform to the console and debug log, or a notice when it is
        /// null.
        /// </summary>
        public void DebugTransform()
        {
            if (m_transform == null)
            {
                Console.WriteLine("m_transform is NULL in feature command <" + DisplayName + ">");
                Bugout.WriteFile(DebugLevels.INFO, "m_transform is NULL in feature command <" + DisplayName + ">", false);
            }
            else
            {
                m_transform.BuildDebugStrings();
                Console.WriteLine("m_transform is as below in feature command <" + DisplayName + ">");
                Console.WriteLine(m_transform.m_row0 ?? string.Empty);
                Console.WriteLine(m_transform.m_row1 ?? string.Empty);
                Console.WriteLine(m_transform.m_row2 ?? string.Empty);
                Console.WriteLine(m_transform.m_row3 ?? string.Empty);
                Bugout.WriteFile(DebugLevels.INFO, "m_transform is as below in feature command <" + DisplayName + ">", false);
                Bugout.WriteFile(DebugLevels.INFO, m_transform.m_row0 ?? string.Empty, false);
                Bugout.WriteFile(DebugLevels.INFO, m_transform.m_row1 ?? string.Empty, false);
                Bugout.WriteFile(DebugLevels.INFO, m_transform.m_row2 ?? string.Empty, false);
                Bugout.WriteFile(DebugLevels.INFO, m_transform.m_row3 ?? string.Empty, false);
            }
        }

        /// <summary>
        /// The move rotary axes command following the one that defines this command.
        /// </summary>
        public CommandMoveRotaryAxes NextMoveRotaryAxes
        {
            // Walks the program's move-rotary-axes commands in order and returns the one after
            // this command's rotary definition, matched by display name.
            get
            {
                CommandMoveRotaryAxes nextCmd = null;
                Program program = ProgramsManager.GetCurrentProgram();
                CommandMoveRotaryAxes currentCmd = program.getRotaryAxesDefByCommand(this);
                List<Command> rotaryCmds = program.getCommandsByType(CommandType.MOVE_ROTARY_AXES);
                bool found = false;
                foreach (Command cmd in rotaryCmds)
                {
                    CommandMoveRotaryAxes rotaryCmd = cmd as CommandMoveRotaryAxes;
                    // With no defining rotary command, the first rotary command is returned; if
                    // the defining one is last, the result stays null.
                    if (found || currentCmd == null)
                    {
                        nextCmd = rotaryCmd;
                        break;
                    }
                    if (rotaryCmd.DisplayName == currentCmd.DisplayName)
                    {
                        found = true;
                    }
                }
                return nextCmd;
            }
        }

        /// <summary>
        /// The move rotary axes command that defines this command.
        /// </summary>
        public CommandMoveRotaryAxes RotaryAxisDef
        {
            get
            {
                Program program = ProgramsManager.GetCurrentProgram();
                CommandMoveRotaryAxes rotaryCmd = program.getRotaryAxesDefByCommand(this);
                // When this command is not found in the current program by display name, the
                // program's last rotary definition is used instead.
                if (program.GetCommand(DisplayName) == null)
                {
                    rotaryCmd = program.getLastRTAxesDef();
                }
                return rotaryCmd;
            }
        }

        /// <summary>
        /// Reports and overrides the flag that GetTransform checks.
        /// </summary>
        public bool TransformBuilt
        {
            get { return m_transformBuilt; }
            set { m_transformBuilt = value; }
        }

        /// <summary>
        /// Builds defaults first and, for files with a version above 0, overlays each report item
        /// that applies to this command type from the REPORT_PARAMETERS element, copying each
        /// item's reported flag into the axis list.
        /// </summary>
        protected bool LoadReportParameters(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            BuildReportParameters();
            if (ProgramsManager.LoadedFileVersion > 0)
            {
                XmlElement reportElement = XMLUtilities.GetElement(xmlDoc, xmlParent, XMLNodeExpress.REPORT_PARAMETERS.ToString());
                // Returns false only when a versioned file has no report element; a file of
                // version 0 or below keeps the defaults and returns true.
                if (reportElement == null)
                    return false;
                EvaluationStruct evaluation = null;
                // Angle and distance dimensions have no X, Y and Z items.
                if (m_commandType != CommandType.DIMENSION_ANGLE && m_commandType != CommandType.DIMENSION_DISTANCE)
                {
                    evaluation = m_report.getX();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.X_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportX = evaluation.m_isReported;
                    evaluation = m_report.getY();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.Y_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportY = evaluation.m_isReported;
                    evaluation = m_report.getZ();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.Z_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportZ = evaluation.m_isReported;
                }
                if (m_categoryType == CommandType.CIRCLE || m_categoryType == CommandType.CYLINDER || m_commandType == CommandType.SPHERE || m_commandType == CommandType.CONSTRUCT_CYLINDER)
                {
                    evaluation = m_report.getD();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.D_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportD = evaluation.m_isReported;
                }
                if (m_categoryType == CommandType.CIRCLE || m_categoryType == CommandType.CONE || m_categoryType == CommandType.CYLINDER ||
                    m_commandType == CommandType.LINE || m_commandType == CommandType.PLANE || m_commandType == CommandType.SPHERE)
                {
                    evaluation = m_report.getForm();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.FORM, ref evaluation);
                    m_report.ReportAxis.ReportFORM = evaluation.m_isReported;
                }
                if (m_categoryType == CommandType.CONE || m_categoryType == CommandType.CORNER || m_commandType == CommandType.POCKET ||
                    m_commandType == CommandType.WEB || m_commandType == CommandType.DIMENSION_ANGLE || m_commandType == CommandType.DIMENSION_PARALLELISM ||
                    m_commandType == CommandType.DIMENSION_PERPENDICULARITY || m_commandType == CommandType.KEYWAY || m_commandType == CommandType.KEY ||
                    m_commandType == CommandType.FLAT || m_commandType == CommandType.LINE)
                {
                    evaluation = m_report.getAngle();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.ANGLE, ref evaluation);
                    m_report.ReportAxis.ReportANGLE = evaluation.m_isReported;
                }
                if (m_categoryType == CommandType.CORNER)
                {
                    evaluation = m_report.getStartAngle();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.STARTANGLE, ref evaluation);
                    m_report.ReportAxis.ReportSTARTANGLE = evaluation.m_isReported;
                }
                if (m_categoryType == CommandType.CONE || m_categoryType == CommandType.CYLINDER || m_commandType == CommandType.PLANE)
                {
                    // Alignment is read only from files of version 12 or later.
                    if (ProgramsManager.LoadedFileVersion >= 12)
                    {
                        evaluation = m_report.getAlign();
                        GetElementNode(xmlDoc, reportElement, ExpressionType.ALIGN, ref evaluation);
                        m_report.ReportAxis.ReportALIGN = evaluation.m_isReported;
                        // For non-cone commands in files above version 234, the stored alignment
                        // flag is turned into angle-to-axis defaults and then cleared.
                        if (ProgramsManager.LoadedFileVersion > 234 && m_categoryType != CommandType.CONE)
                        {
                            if (m_report.ReportAxis.ReportALIGN)
                            {
                                m_report.ReportAxis.ReportAngleToX = ReportDefaultAnglesAvailable(DirectionType.X_TYPE);
                                m_report.ReportAxis.ReportAngleToY = ReportDefaultAnglesAvailable(DirectionType.Y_TYPE);
                                m_report.ReportAxis.ReportAngleToZ = ReportDefaultAnglesAvailable(DirectionType.Z_TYPE);
                            }
                            else
                            {
                                m_report.ReportAxis.ReportAngleToX = m_report.ReportAxis.ReportAngleToY = m_report.ReportAxis.ReportAngleToZ = false;
                            }
                            m_report.ReportAxis.ReportALIGN = false;
                        }
                    }
                }
                // Cylinders, planes and constructed cylinders and lines then read their
                // angle-to-axis items from the file, replacing the defaults set just above.
                if (m_categoryType == CommandType.CYLINDER || m_commandType == CommandType.PLANE || m_commandType == CommandType.CONSTRUCT_CYLINDER || m_commandType == CommandType.CONSTRUCT_LINE)
                {
                    evaluation = m_report.getAngleToX();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.ANGLE_TO_X, ref evaluation);
                    m_report.ReportAxis.ReportAngleToX = evaluation.m_isReported;
                    evaluation = m_report.getAngleToY();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.ANGLE_TO_Y, ref evaluation);
                    m_report.ReportAxis.ReportAngleToY = evaluation.m_isReported;
                    evaluation = m_report.getAngleToZ();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.ANGLE_TO_Z, ref evaluation);
                    m_report.ReportAxis.ReportAngleToZ = evaluation.m_isReported;
                }
                if (m_categoryType == CommandType.CIRCLE)
                {
                    evaluation = m_report.getPosition();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.POSITION_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportPOSITION = evaluation.m_isReported;
                }
                if (m_commandType == CommandType.POCKET || m_commandType == CommandType.WEB)
                {
                    evaluation = m_report.getWidth();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.WIDTH, ref evaluation);
                    m_report.ReportAxis.ReportWIDTH = evaluation.m_isReported;
                }
                if (m_commandType == CommandType.DIMENSION_DISTANCE)
                {
                    evaluation = m_report.getDistanceBetween();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.DISTBETWEEN, ref evaluation);
                    m_report.ReportAxis.ReportDISTBETWEEN = evaluation.m_isReported;
                }
                if (m_commandType == CommandType.DIMENSION_PARALLELISM)
                {
                    evaluation = m_report.getParallelism();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.PARALLELISM_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportPARALLELISM = evaluation.m_isReported;
                }
                if (m_commandType == CommandType.DIMENSION_PERPENDICULARITY)
                {
                    evaluation = m_report.getPerpendicularity();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.PERPENDICULARITY_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportPERPENDICULARITY = evaluation.m_isReported;
                }
                if (m_commandType == CommandType.LOCATION_CONCENTRICITY)
                {
                    evaluation = m_report.getConcentricity();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.CONCENTRICITY_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportCONCENTRICITY = evaluation.m_isReported;
                }
                if (m_commandType == CommandType.CIRCLE_SHAFT)
                {
                    evaluation = m_report.getRunoutCenterline();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.RUNOUT_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportRunoutCenterline = evaluation.m_isReported;
                }
                if (m_categoryType == CommandType.CYLINDER || m_commandType == CommandType.CONSTRUCT_CYLINDER)
                {
                    evaluation = m_report.getCylindricity();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.CYLINDRICITY_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportCylindricity = evaluation.m_isReported;
                }
                if (m_commandType == CommandType.WRITE_VARIABLE)
                {
                    evaluation = m_report.getWriteVariable();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.WRITE_VARIABLE_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportWriteVariable = evaluation.m_isReported;
                }
                if (m_commandType == CommandType.READ_VARIABLE)
                {
                    evaluation = m_report.getReadVariable();
                    GetElementNode(xmlDoc, reportElement, ExpressionType.READ_VARIABLE_TYPE, ref evaluation);
                    m_report.ReportAxis.ReportReadVariable = evaluation.m_isReported;
                }
                if (m_categoryType == CommandType.CIRCLE || m_categoryType == CommandType.CYLINDER)
                {
                    // ISO limits are read only for measured circles and cylinders in files above
                    // version 12; the class and grade strings are parsed into their enums.
                    if (ProgramsManager.LoadedFileVersion > 12 && m_commandType != CommandType.CONSTRUCT_CIRCLE && m_commandType != CommandType.CONSTRUCT_CYLINDER)
                    {
                        string isoValue = "";
                        XMLUtilities.GetElementValue(xmlDoc, reportElement, XMLNodeExpress.ISO_LIMITS.ToString(), XMLNodeExpress.USE_ISO.ToString(), out m_report.useISOLimitsandFits);
                        XMLUtilities.GetElementValue(xmlDoc, reportElement, XMLNodeExpress.ISO_LIMITS.ToString(), XMLNodeExpress.ISO_CLASS.ToString(), out isoValue);
                        m_report.isoClass = (NCLiteCore.ISO_TOL.ISO_TOL_CLASS)Enum.Parse(typeof(NCLiteCore.ISO_TOL.ISO_TOL_CLASS), isoValue);
                        XMLUtilities.GetElementValue(xmlDoc, reportElement, XMLNodeExpress.ISO_LIMITS.ToString(), XMLNodeExpress.ISO_GRADE.ToString(), out isoValue);
                        m_report.isoGrade = (NCLiteCore.ISO_TOL.ISO_TOL_GRADE)Enum.Parse(typeof(NCLiteCore.ISO_TOL.ISO_TOL_GRADE), isoValue);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the reported flag and the four limits from the child element named after the item
        /// type; it always returns true.
        /// </summary>
        private bool GetElementNode(XmlDocument xmlDoc, XmlElement elem, ExpressionType nodeType, ref EvaluationStruct obj)
        {
            XMLUtilities.GetElementValue(elem, nodeType.ToString(), XMLNodeExpress.IS_REPORTED.ToString(), ref obj.m_isReported);
            XMLUtilities.GetElementValue(elem, nodeType.ToString(), XMLNodeExpress.PLUS_TOL.ToString(), ref obj.m_plusTol);
            XMLUtilities.GetElementValue(elem, nodeType.ToString(), XMLNodeExpress.MINUS_TOL.ToString(), ref obj.m_minusTol);
            XMLUtilities.GetElementValue(elem, nodeType.ToString(), XMLNodeExpress.WARNING_UPPER.ToString(), ref obj.m_warningLimitUpper);
            XMLUtilities.GetElementValue(elem, nodeType.ToString(), XMLNodeExpress.WARNING_LOWER.ToString(), ref obj.m_warningLimitLower);
            return true;
        }

        /// <summary>
        /// Skips item types the command's report axis object does not allow, or when no global
        /// manager exists; otherwise writes the flag and the four limits as attributes, which
        /// GetElementNode reads back.
        /// </summary>
        private bool CreateElementNode(XmlDocument xmlDoc, XmlElement elemRoot, ReportAxisObject reportAxisObj, ExpressionType nodeType, bool ReportEnabled, EvaluationStruct obj)
        {
            GlobalManager g_mgr = Core.GlobalManager;
            if (!reportAxisObj.IsAxisTypeValid(nodeType) || g_mgr == null)
                return false;

            XmlElement node = xmlDoc.CreateElement(nodeType.ToString());
            elemRoot.AppendChild(node);
            XMLUtilities.AddAttribute(xmlDoc, node, XMLNodeExpress.IS_REPORTED.ToString(), ReportEnabled, true);
            XMLUtilities.AddAttribute(xmlDoc, node, XMLNodeExpress.PLUS_TOL.ToString(), obj.m_plusTol, true);
            XMLUtilities.AddAttribute(xmlDoc, node, XMLNodeExpress.MINUS_TOL.ToString(), obj.m_minusTol, true);
            XMLUtilities.AddAttribute(xmlDoc, node, XMLNodeExpress.WARNING_UPPER.ToString(), obj.m_warningLimitUpper, true);
            XMLUtilities.AddAttribute(xmlDoc, node, XMLNodeExpress.WARNING_LOWER.ToString(), obj.m_warningLimitLower, true);
            return true;
        }

        /// <summary>
        /// Returns false and writes nothing when no report exists.
        /// </summary>
        protected bool SaveReportParameters(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            if (m_report == null)
                return false;

            // One child per report item in a fixed order; CreateElementNode drops the items that
            // do not apply to this command type.
            XmlElement reportElement = xmlDoc.CreateElement(XMLNodeExpress.REPORT_PARAMETERS.ToString());
            xmlParent.AppendChild(reportElement);
            XmlElement isoElement = null;
            NCLiteCore.ReportAxesManager.ReportAxesManager reportAxesManager = Core.ReportAxesManager;
            ReportAxisObject reportAxisObject;
            reportAxesManager.getAxisObjectByType(m_commandType, out reportAxisObject);
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.X_TYPE, m_report.ReportAxis.ReportX, m_report.getX());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.Y_TYPE, m_report.ReportAxis.ReportY, m_report.getY());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.Z_TYPE, m_report.ReportAxis.ReportZ, m_report.getZ());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.D_TYPE, m_report.ReportAxis.ReportD, m_report.getD());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.POSITION_TYPE, m_report.ReportAxis.ReportPOSITION, m_report.getPosition());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.FORM, m_report.ReportAxis.ReportFORM, m_report.getForm());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.ANGLE, m_report.ReportAxis.ReportANGLE, m_report.getAngle());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.ALIGN, m_report.ReportAxis.ReportALIGN, m_report.getAlign());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.STARTANGLE, m_report.ReportAxis.ReportSTARTANGLE, m_report.getStartAngle());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.ANGLE_TO_X, m_report.ReportAxis.ReportAngleToX, m_report.getAngleToX());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.ANGLE_TO_Y, m_report.ReportAxis.ReportAngleToY, m_report.getAngleToY());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.ANGLE_TO_Z, m_report.ReportAxis.ReportAngleToZ, m_report.getAngleToZ());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.WIDTH, m_report.ReportAxis.ReportWIDTH, m_report.getWidth());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.RUNOUT_TYPE, m_report.ReportAxis.ReportRunoutCenterline, m_report.getRunoutCenterline());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.CONCENTRICITY_TYPE, m_report.ReportAxis.ReportCONCENTRICITY, m_report.getConcentricity());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.CYLINDRICITY_TYPE, m_report.ReportAxis.ReportCylindricity, m_report.getCylindricity());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.WRITE_VARIABLE_TYPE, m_report.ReportAxis.ReportWriteVariable, m_report.getWriteVariable());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.READ_VARIABLE_TYPE, m_report.ReportAxis.ReportReadVariable, m_report.getReadVariable());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.DISTBETWEEN, m_report.ReportAxis.ReportDISTBETWEEN, m_report.getDistanceBetween());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.PARALLELISM_TYPE, m_report.ReportAxis.ReportPARALLELISM, m_report.getParallelism());
            CreateElementNode(xmlDoc, reportElement, reportAxisObject, ExpressionType.PERPENDICULARITY_TYPE, m_report.ReportAxis.ReportPERPENDICULARITY, m_report.getPerpendicularity());
            // ISO limits are written for circle and cylinder categories, shafts and constructed
            // circles.
            if (m_categoryType == CommandType.CIRCLE || m_categoryType == CommandType.CYLINDER || m_commandType == CommandType.CIRCLE_SHAFT || m_commandType == CommandType.CONSTRUCT_CIRCLE)
            {
                isoElement = xmlDoc.CreateElement(XMLNodeExpress.ISO_LIMITS.ToString());
                reportElement.AppendChild(isoElement);
                XMLUtilities.AddAttribute(xmlDoc, isoElement, XMLNodeExpress.USE_ISO.ToString(), m_report.useISOLimitsandFits, true);
                XMLUtilities.AddAttribute(xmlDoc, isoElement, XMLNodeExpress.ISO_CLASS.ToString(), m_report.isoClass.ToString(), true);
                XMLUtilities.AddAttribute(xmlDoc, isoElement, XMLNodeExpress.ISO_GRADE.ToString(), m_report.isoGrade.ToString(), true);
            }
            return true;
        }

        /// <summary>
        /// A, B and C map to XPLUS, YPLUS and ZPLUS; any other axis gives (MeasurementFace)(-1).
        /// </summary>
        public MeasurementFace GetRotaryAxisWorkFace(MachineAxesEnum axisId)
        {
            MeasurementFace face = (MeasurementFace)(-1);
            switch (axisId)
            {
                case MachineAxesEnum.ROTABLE_A:
                    face = MeasurementFace.XPLUS;
                    break;
                case MachineAxesEnum.ROTABLE_B:
                    face = MeasurementFace.YPLUS;
                    break;
                case MachineAxesEnum.ROTABLE_C:
                    face = MeasurementFace.ZPLUS;
                    break;
            }
            return face;
        }

        /// <summary>
        /// Either sign of a face maps to the rotary axis about that face's normal; other faces give
        /// NULL.
        /// </summary>
        public MachineAxesEnum GetRotaryAxis(MeasurementFace face)
        {
            MachineAxesEnum axis = MachineAxesEnum.NULL;
            switch (face)
            {
                case MeasurementFace.XPLUS:
                case MeasurementFace.XMINUS:
                    axis = MachineAxesEnum.ROTABLE_A;
                    break;
                case MeasurementFace.YPLUS:
                case MeasurementFace.YMINUS:
                    axis = MachineAxesEnum.ROTABLE_B;
                    break;
                case MeasurementFace.ZPLUS:
                case MeasurementFace.ZMINUS:
                    axis = MachineAxesEnum.ROTABLE_C;
                    break;
            }
            return axis;
        }

        /// <summary>
        /// Projects along the probe direction of this command's rotary definition. A point
        /// reference projects its actual point onto the line through this command's actual point; a
        /// plane gets this point projected onto the plane through its point. Other types and a null
        /// cmd leave the zero vector.
        /// </summary>
        public void GetProjectedPosition(Command cmd, out double[] projectedPos)
        {
            projectedPos = new double[3];
            Program program = ProgramsManager.GetCurrentProgram();
            CommandMoveRotaryAxes rotaryCmd = program.getRotaryAxesDefByCommand(this);
            if (cmd != null)
            {
                double[] probeVector = rotaryCmd.GetProbeVectorInPartCoordinates();
                if (cmd.CategoryType == CommandType.POINT)
                {
                    NCMath.PointProjectLine3D(ActualMeasurePoint, probeVector, cmd.ActualMeasurePoint, ref projectedPos);
                }
                else if (cmd.Type == CommandType.PLANE)
                {
                    NCMath.PointProjectPlane(cmd.ActualMeasurePoint, probeVector, ActualMeasurePoint, ref projectedPos);
                }
            }
        }

        /// <summary>
        /// Uses the rotary definition's probe direction when one exists, otherwise this command's
        /// own.
        /// </summary>
        public bool IsSurfaceFeature()
        {
            Program program = ProgramsManager.GetCurrentProgram();
            CommandMoveRotaryAxes rotaryCmd = program.getRotaryAxesDefByCommand(this);
            double[] probeVector;
            if (rotaryCmd != null)
                probeVector = rotaryCmd.GetProbeVectorInPartCoordinates();
            else
                probeVector = GetProbeVectorInPartCoordinates();
            if (Type == CommandType.SINGLE_POINT)
            {
                // Single points count when the nominal normal is within about 11.5 degrees of the
                // probe (dot product of 0.98 or more).
                if (NCMath.dot(3, probeVector, NominalNormal) >= 0.98)
                    return true;
            }
            else if (Type == CommandType.SURFACE_POINT || Type == CommandType.PLANE)
            {
                // Surface points and planes always count; every other type does not.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Work-offset angle for one rotary table from a feature normal; the axis picks the face
        /// perpendicular to it (A to X, B to Y, C to Z).
        /// </summary>
        protected bool GetWorkOffsetRotaryUpdateAngle(MachineAxesEnum axisId, CommandMoveRotaryAxes rotaryCmd, bool isTargetMachine, double[] featureNormal, out double angle)
        {
            angle = 0;
            MeasurementFace face = (MeasurementFace)(-1);
            switch (axisId)
            {
                case MachineAxesEnum.ROTABLE_A:
                    face = MeasurementFace.XPLUS;
                    break;
                case MachineAxesEnum.ROTABLE_B:
                    face = MeasurementFace.YPLUS;
                    break;
                case MachineAxesEnum.ROTABLE_C:
                    face = MeasurementFace.ZPLUS;
                    break;
            }
            MachineManager machineManager = Core.MachineManager;
            MachineAxes rotaryAxes = new MachineAxes();
            double rotaryAngle = 0;
            if (rotaryCmd != null)
            {
                rotaryCmd.getRotaryAngleByAxis(axisId, out rotaryAngle);
                rotaryAxes.ABC = rotaryCmd.RotAngles;
                Console.WriteLine("<Update work offset> MoveRotaryAxes angle of axis {0} is {1}", axisId.ToString(), rotaryAngle);
            }
            KinematicsModel model = machineManager.GetActiveModel();
            RotaryAxisData rotaryData = machineManager.GetRotaryAxisFromMachine(axisId);
            bool isClockwise = rotaryData.AxisDef.RotateDirection == RotaryDirection.CLOCKWISE;
            MachineAxes workOffsetAxes = WorkOffset.gAxes;
            MachineAxes normalAxes = new MachineAxes(featureNormal[0], featureNormal[1], featureNormal[2], rotaryAxes.A, rotaryAxes.B, rotaryAxes.C, 0, 0, 0);
            MachineAxes zeroNormal = new MachineAxes();
            // The normal is converted to zero-rotary coordinates using the rotary command's angles
            // and the command's current work offset.
            model.ConvertCNCToZero(normalAxes, workOffsetAxes, false, ref zeroNormal);
            Console.WriteLine("<Update work offset> Feature Normal:({0}, {1}, {2})", featureNormal[0], featureNormal[1], featureNormal[2]);
            Bugout.WriteFile(DebugLevels.INFO, "<Update work offset> Feature Normal: {0}", featureNormal);
            Console.WriteLine("<Update work offset> Rotary Angles:({0}, {1}, {2})", rotaryAxes.ABC[0], rotaryAxes.ABC[1], rotaryAxes.ABC[2]);
            Bugout.WriteFile(DebugLevels.INFO, "<Update work offset> Rotary Angles: {0}", rotaryAxes.ABC);
            Console.WriteLine("<Update work offset> Transformed Feature Normal (Zero rotary coordinates):({0}, {1}, {2})", zeroNormal.XYZ[0], zeroNormal.XYZ[1], zeroNormal.XYZ[2]);
            Bugout.WriteFile(DebugLevels.INFO, "<Update work offset> Transformed Feature Normal (Zero rotary coordinates): {0}", zeroNormal.XYZ);
            // DetermineAxes with this face overwrites the stored axis indices used by later angle
            // conversions.
            DetermineAxes(face);
            double[] thirdAxis = new double[3];
            thirdAxis[m_third] = 1;
            bool isParallel = NCMath.IsParallel(3, thirdAxis, zeroNormal.XYZ);
            // A normal parallel to the rotary axis gives 0; otherwise the in-plane angle of the
            // converted normal is used.
            angle = isParallel ? 0 : Convert2DVectorToAngle(zeroNormal.XYZ);
            Console.WriteLine("<Update work offset> Determine Work face at :{0}", face.ToString());
            Bugout.WriteFile(DebugLevels.INFO, "<Update work offset> Determine Work face at :{0}", new object[] { face.ToString() });
            Console.WriteLine("<Update work offset> Convert2DVectorToAngle of transformed feature normal:{0}", angle);
            Bugout.WriteFile(DebugLevels.INFO, "<Update work offset> Convert2DVectorToAngle of transformed feature normal:{0}", angle);
            // Counter-clockwise axes remap the angle: 30 becomes -30, and 300 becomes 360 - 300 =
            // 60.
            if (!isClockwise)
            {
                if (360 - angle < 180)
                {
                    angle = Math.Abs(360 - angle);
                }
                else
                {
                    angle = -1 * angle;
                }
            }
            Console.WriteLine("<Update work offset> Process angle by axis rotary direction of clockwise ({0}), angle is:{1}", isClockwise, angle);
            Bugout.WriteFile(DebugLevels.INFO, "<Update work offset> Process angle by axis rotary direction of clockwise ({0}), angle is:{1}", new object[] { isClockwise, angle });
            double offsetValue = 0;
            // For the target machine the current offset on this axis is added before mapping into
            // the axis limits.
            if (isTargetMachine)
            {
                WorkOffset.gAxes.GetAxis(axisId, ref offsetValue);
                angle = angle + offsetValue;
            }
            MapOffsetToRange(ref angle, axisId);
            return true;
        }

        /// <summary>
        /// Variant for two stacked rotary tables, where the angle on one table depends on the other
        /// table's current angle.
        /// </summary>
        protected bool GetWorkOffsetRotaryUpdateAngleByStackedAxes(MachineAxesEnum axisId, CommandMoveRotaryAxes rotaryCmd, bool isTargetMachine, double[] featureNormal, out double angle)
        {
            angle = 0;
            MeasurementFace face = (MeasurementFace)(-1);
            switch (axisId)
            {
                case MachineAxesEnum.ROTABLE_A:
                    face = MeasurementFace.XPLUS;
                    break;
                case MachineAxesEnum.ROTABLE_B:
                    face = MeasurementFace.YPLUS;
                    break;
                case MachineAxesEnum.ROTABLE_C:
                    face = MeasurementFace.ZPLUS;
                    break;
            }
            MachineManager machineManager = Core.MachineManager;
            MachineAxes rotaryAxes = new MachineAxes();
            double rotaryAngle = 0;
            if (rotaryCmd != null)
            {
                rotaryCmd.getRotaryAngleByAxis(axisId, out rotaryAngle);
                rotaryAxes.ABC = rotaryCmd.RotAngles;
                Console.WriteLine("<Update work offset> MoveRotaryAxes angle is {0}", rotaryAngle);
            }
            if (NCMath.DAcos(featureNormal[m_third]) < 0.001)
            {
                MapOffsetToRange(ref rotaryAngle, axisId);
                angle = rotaryAngle;
                Console.WriteLine("<Update work offset> Plane is already aligned. the current rotary angle is {0}", angle);
            }
            KinematicsModel model = machineManager.GetActiveModel();
            RotaryAxisData rotaryData = machineManager.GetRotaryAxisFromMachine(axisId);
            bool isClockwise = rotaryData.AxisDef.RotateDirection == RotaryDirection.CLOCKWISE;
            MachineAxes zeroOffset = new MachineAxes();
            MachineAxes normalAxes = new MachineAxes(featureNormal[0], featureNormal[1], featureNormal[2], rotaryAxes.A, rotaryAxes.B, rotaryAxes.C, 0, 0, 0);
            MachineAxes zeroNormal = new MachineAxes();
            Console.WriteLine("<Update work offset> Feature normal: {0}", normalAxes.XYZDisplayString);
            // Here the normal goes to zero-rotary coordinates with an all-zero offset, not the
            // command's work offset.
            model.ConvertCNCToZero(normalAxes, zeroOffset, false, ref zeroNormal);
            Console.WriteLine("<Update work offset> Feature normal (ConvertCNCToZero): {0}", zeroNormal.XYZDisplayString);
            AxisDef dominantAxis;
            double offsetValue;
            // With a dominant table, the normal is rotated by the other table's current angle,
            // with the sign from that table's direction, and the dominant angle is the atan2 in
            // the plane perpendicular to the dominant axis; a normal parallel to the dominant axis
            // gives 0.
            if (machineManager.GetDominatAxis(out dominantAxis))
            {
                MachineAxesEnum otherTable;
                machineManager.GetTheOtherTable(dominantAxis.MaptoNCGAxisID, out otherTable);
                RotaryAxisData otherData = machineManager.GetRotaryAxisFromMachine(otherTable);
                double otherAngle = 0;
                if (rotaryCmd != null)
                {
                    rotaryCmd.getRotaryAngleByAxis(otherTable, out otherAngle);
                }
                double[] rotatedNormal = new double[3];
                int direction = otherData.AxisDef.RotateDirection == RotaryDirection.CLOCKWISE ? -1 : 1;
                double[] refAxis = new double[3];
                double[] normalizedNormal = zeroNormal.XYZ;
                NCMath.normalize(3, ref normalizedNormal);
                bool isOtherParallel = false;
                bool isDominantParallel = false;
                if (dominantAxis.MaptoNCGAxisID == MachineAxesEnum.ROTABLE_A)
                {
                    if (otherTable == MachineAxesEnum.ROTABLE_C)
                    {
                        refAxis = new double[] { 0, 0, 1 };
                        isOtherParallel = NCMath.IsParallel(3, refAxis, normalizedNormal);
                        double cAngle = NCMath.DAtan2(zeroNormal.X, zeroNormal.Y);
                        NCMath.RotateVector2D(2, zeroNormal.XYZ, direction * otherAngle, ref rotatedNormal);
                        Console.WriteLine("C coordinate angle:{0}, C display Angle:{1}", cAngle, otherAngle);
                        Console.WriteLine("Face Normal under machine coordinate: ({0})", zeroNormal.XYZDisplayString);
                        Console.WriteLine("Face Normal rotated: ({0}, {1}, {2})", rotatedNormal[0], rotatedNormal[1], rotatedNormal[2]);
                        Bugout.WriteFile(DebugLevels.INFO, "C coordinate angle:{0}, C display Angle:{1}", new object[] { cAngle, otherAngle });
                        Bugout.WriteFile(DebugLevels.INFO, "Face Normal under machine coordinate: ({0})", new object[] { zeroNormal.XYZDisplayString });
                        Bugout.WriteFile(DebugLevels.INFO, "Face Normal rotated: ({0}, {1}, {2})", new object[] { rotatedNormal[0], rotatedNormal[1], rotatedNormal[2] });
                    }
                    else if (otherTable == MachineAxesEnum.ROTABLE_B)
                    {
                        refAxis = new double[] { 0, 1, 0 };
                        isOtherParallel = NCMath.IsParallel(3, refAxis, normalizedNormal);
                        NCMath.RotateVector2D(1, zeroNormal.XYZ, direction * otherAngle, ref rotatedNormal);
                    }
                    refAxis = new double[] { 1, 0, 0 };
                    isDominantParallel = NCMath.IsParallel(3, refAxis, rotatedNormal);
                    if (!isDominantParallel)
                    {
                        angle = NCMath.DAtan2(rotatedNormal[1], rotatedNormal[2]);
                        Console.WriteLine("A coordinate angle: {0}", angle);
                        // For an A-dominant pair, clockwise A axes remap the angle: above 180 it
                        // becomes 360 minus it, otherwise it is negated.
                        if (isClockwise)
                        {
                            if (360 - angle < 180)
                            {
                                angle = Math.Abs(360 - angle);
                            }
                            else
                            {
                                angle = -1 * angle;
                            }
                        }
                        Console.WriteLine("A coordinate angle transformed: {0}", angle);
                        Bugout.WriteFile(DebugLevels.INFO, "A coordinate angle transformed: {0}", angle);
                    }
                    else
                        angle = 0;
                }
                else if (dominantAxis.MaptoNCGAxisID == MachineAxesEnum.ROTABLE_B)
                {
                    if (otherTable == MachineAxesEnum.ROTABLE_C)
                    {
                        refAxis = new double[] { 0, 0, 1 };
                        isOtherParallel = NCMath.IsParallel(3, refAxis, normalizedNormal);
                        NCMath.RotateVector2D(2, zeroNormal.XYZ, direction * otherAngle, ref rotatedNormal);
                    }
                    else if (otherTable == MachineAxesEnum.ROTABLE_A)
                    {
                        refAxis = new double[] { 1, 0, 0 };
                        isOtherParallel = NCMath.IsParallel(3, refAxis, normalizedNormal);
                        NCMath.RotateVector2D(0, zeroNormal.XYZ, direction * otherAngle, ref rotatedNormal);
                    }
                    refAxis = new double[] { 0, 1, 0 };
                    isDominantParallel = NCMath.IsParallel(3, refAxis, rotatedNormal);
                    if (!isDominantParallel)
                        angle = NCMath.DAtan2(rotatedNormal[0], rotatedNormal[2]);
                    else
                        angle = 0;
                }
                // When the requested axis is not the dominant one, the result snaps the nominal
                // in-plane angle to the quarter turn nearest the other table's current angle.
                if (axisId != dominantAxis.MaptoNCGAxisID)
                {
                    DetermineAxes(face);
                    double nominalAngle = Convert2DVectorToAngle(zeroNormal.XYZ);
                    double actualAngle = Convert2DVectorToAngle(rotatedNormal);
                    angle = nominalAngle - actualAngle;
                    Console.WriteLine(".............Feature Name: {0}   --- C axis is upper table output...............", DisplayName);
                    Console.WriteLine("Nominal Angle: {0}, Actual Angle: {1}, Current Angle: {2}", nominalAngle, actualAngle, otherAngle);
                    Console.WriteLine("D-Value of nominal and actual: {0}, D-Value with current angle: {1}", angle, angle - otherAngle);
                    Bugout.WriteFile(DebugLevels.INFO, ".............Feature Name: {0}   --- C axis is upper table output...............", new object[] { DisplayName });
                    Bugout.WriteFile(DebugLevels.INFO, "Nominal Angle: {0}, Actual Angle: {1}, Current Angle: {2}", new object[] { nominalAngle, actualAngle, otherAngle });
                    Bugout.WriteFile(DebugLevels.INFO, "D-Value of nominal and actual: {0}, D-Value with current angle: {1}", new object[] { angle, angle - otherAngle });
                    // For example, nominal 10 and current 110 give a delta of 100, inside 45..135,
                    // so 100 is returned; deltas beyond ±315 keep the nominal-minus-actual
                    // difference.
                    double angleDelta = otherAngle - nominalAngle;
                    if (angleDelta <= 45 && angleDelta >= -45)
                    {
                        angle = nominalAngle;
                    }
                    else if (angleDelta > 45 && angleDelta <= 135)
                    {
                        angle = nominalAngle + 90;
                    }
                    else if (angleDelta > 135 && angleDelta <= 225)
                    {
                        angle = nominalAngle + 180;
                    }
                    else if (angleDelta > 225 && angleDelta <= 315)
                    {
                        angle = nominalAngle + 270;
                    }
                    else if (angleDelta < -45 && angleDelta >= -135)
                    {
                        angle = nominalAngle - 90;
                    }
                    else if (angleDelta < -135 && angleDelta >= -225)
                    {
                        angle = nominalAngle - 180;
                    }
                    else if (angleDelta < -225 && angleDelta >= -315)
                    {
                        angle = nominalAngle - 270;
                    }
                    // A normal parallel to the other table's axis gives 0.
                    if (isOtherParallel)
                        angle = 0;
                }
            }
            else
            {
                // Without a dominant table, the in-plane angle of the raw feature normal on the
                // axis's face is used.
                DetermineAxes(face);
                angle = Convert2DVectorToAngle(featureNormal);
            }
            offsetValue = 0;
            // As in the single-table variant, the current offset is added for the target machine
            // and the result mapped into the axis limits.
            if (isTargetMachine)
            {
                WorkOffset.gAxes.GetAxis(axisId, ref offsetValue);
                angle = angle + offsetValue;
            }
            MapOffsetToRange(ref angle, axisId);
            return true;
        }

        /// <summary>
        /// Image key for this command type.
        /// </summary>
        /// <returns></returns>
        public string GetImageKey()
        {
            // Several types share a key, such as bore and three-point bore, the point kinds, the
            // sphere kinds and both clearance plane kinds; any unlisted type gets the blank key.
            string imageKey = IMGKeyResource.IMG_KEY_BLANK;
            switch (Type)
            {
                case CommandType.CIRCLE_BORE:
                case CommandType.C3POINTS_BORE:
                    imageKey = IMGKeyResource.IMG_KEY_CIRCLE_BORE;
                    break;
                case CommandType.CIRCLE_BOSS:
                case CommandType.C3POINTS_BOSS:
                    imageKey = IMGKeyResource.IMG_KEY_CIRCLE_BOSS;
                    break;
                case CommandType.CIRCLE_SHAFT:
                    imageKey = IMGKeyResource.IMG_KEY_CIRCLE_SHAFT;
                    break;
                case CommandType.CONE_BORE:
                    imageKey = IMGKeyResource.IMG_KEY_CONE_BORE;
                    break;
                case CommandType.CONE_BOSS:
                    imageKey = IMGKeyResource.IMG_KEY_CONE_BOSS;
                    break;
                case CommandType.CONSTRUCT_CIRCLE:
                    imageKey = IMGKeyResource.IMG_KEY_CONSTRUCT_CIRCLE;
                    break;
                case CommandType.CONSTRUCT_CYLINDER:
                    imageKey = IMGKeyResource.IMG_KEY_CONSTRUCT_CYLINDER;
                    break;
                case CommandType.CONSTRUCT_LINE:
                    imageKey = IMGKeyResource.IMG_KEY_CONSTRUCT_LINE;
                    break;
                case CommandType.CONSTRUCT_POINT:
                    imageKey = IMGKeyResource.IMG_KEY_CONSTRUCT_POINT;
                    break;
                case CommandType.CORNER_INSIDE:
                    imageKey = IMGKeyResource.IMG_KEY_CORNER_INSIDE;
                    break;
                case CommandType.CORNER_OUTSIDE:
                    imageKey = IMGKeyResource.IMG_KEY_CORNER_OUTSIDE;
                    break;
                case CommandType.CYLINDER_BORE:
                    imageKey = IMGKeyResource.IMG_KEY_CYLINDER_BORE;
                    break;
                case CommandType.CYLINDER_BOSS:
                    imageKey = IMGKeyResource.IMG_KEY_CYLINDER_BOSS;
                    break;
                case CommandType.DIMENSION_ANGLE:
                    imageKey = IMGKeyResource.IMG_KEY_DIMENSION_ANGLE;
                    break;
                case CommandType.DIMENSION_PARALLELISM:
                    imageKey = IMGKeyResource.IMG_KEY_DIMENSION_PARALLELISM;
                    break;
                case CommandType.DIMENSION_PERPENDICULARITY:
                    imageKey = IMGKeyResource.IMG_KEY_DIMENSION_PERPENDICULARITY;
                    break;
                case CommandType.DIMENSION_DISTANCE:
                    imageKey = IMGKeyResource.IMG_KEY_DIMENSION_DISTANCE;
                    break;
                case CommandType.LOCATION_CONCENTRICITY:
                    imageKey = IMGKeyResource.IMG_KEY_LOCATION_CONCENTRICITY;
                    break;
                case CommandType.LINE:
                    imageKey = IMGKeyResource.IMG_KEY_LINE;
                    break;
                case CommandType.PLANE:
                    imageKey = IMGKeyResource.IMG_KEY_PLANE;
                    break;
                case CommandType.POCKET:
                    imageKey = IMGKeyResource.IMG_KEY_POCKET;
                    break;
                case CommandType.SINGLE_POINT:
                case CommandType.SURFACE_POINT:
                case CommandType.MID_POINT:
                    imageKey = IMGKeyResource.IMG_KEY_POINT;
                    break;
                case CommandType.SPHERE:
                case CommandType.CONSTRUCT_SPHERE:
                case CommandType.CALIBRATION_SPHERE:
                    imageKey = IMGKeyResource.IMG_KEY_SPHERE;
                    break;
                case CommandType.WEB:
                    imageKey = IMGKeyResource.IMG_KEY_WEB;
                    break;
                case CommandType.KEYWAY:
                    imageKey = IMGKeyResource.IMG_KEY_KEYWAY;
                    break;
                case CommandType.KEY:
                    imageKey = IMGKeyResource.IMG_KEY_KEY;
                    break;
                case CommandType.FLAT:
                    imageKey = IMGKeyResource.IMG_KEY_FLAT;
                    break;
                case CommandType.CURVE_3D:
                    imageKey = IMGKeyResource.IMG_KEY_CURVE_3D;
                    break;
                case CommandType.MOVE_POINT:
                    imageKey = IMGKeyResource.IMG_KEY_MOVE_POINT;
                    break;
                case CommandType.ROTARY_TABLE:
                    imageKey = IMGKeyResource.IMG_KEY_ROTARY_TABLE;
                    break;
                case CommandType.ROTATE_HEAD:
                    imageKey = IMGKeyResource.IMG_KEY_ROTATE_HEAD;
                    break;
                case CommandType.CLEARANCE_PLANE:
                    imageKey = IMGKeyResource.IMG_KEY_CLEARANCE_PLANE;
                    break;
                case CommandType.CYLINDER_CLEARANCE_PLANE:
                    imageKey = IMGKeyResource.IMG_KEY_CLEARANCE_PLANE;
                    break;
                case CommandType.WORKOFFSET_SELECT:
                    imageKey = IMGKeyResource.IMG_KEY_WORKOFFSET_SELECT;
                    break;
                case CommandType.SPINDLE_SELECT:
                    imageKey = IMGKeyResource.IMG_KEY_SPINDLE_SELECT;
                    break;
                case CommandType.WORKOFFSET_UPDATE:
                    imageKey = IMGKeyResource.IMG_KEY_WORKOFFSET_UPDATE;
                    break;
                case CommandType.PROBE_SELECT:
                    imageKey = IMGKeyResource.IMG_KEY_PROBE;
                    break;
                case CommandType.G68_ROTATION:
                    imageKey = IMGKeyResource.IMG_KEY_G68;
                    break;
                case CommandType.UPDATE_CUTTING_TOOL_LENGTH:
                    imageKey = IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN;
                    break;
                case CommandType.WRITE_VARIABLE:
                    imageKey = IMGKeyResource.IMG_KEY_WRITE_VAR;
                    break;
                case CommandType.READ_VARIABLE:
                    imageKey = IMGKeyResource.IMG_KEY_READ_VAR;
                    break;
                case CommandType.MOVE_ROTARY_AXES:
                    imageKey = IMGKeyResource.IMG_KEY_MOVE_ROTARY_AXES;
                    break;
            }
            return imageKey;
        }

        public ReportParameters GetReportParametersObject()
        {
            // Returns m_report as it stands without building it, so the result can be null.
            return m_report;
        }

        /// <summary>
        /// Writes the four rows of the given transform to the console and debug log between
        /// markers, tagging the last row with the command type.
        /// </summary>
        public void DebugTransform(Transform xTransform, string msg = "")
        {
            xTransform.BuildDebugStrings();
            Console.WriteLine("------Beginning--" + msg + "----------------------------------------");
            Console.WriteLine(xTransform.m_row0 ?? string.Empty);
            Console.WriteLine(xTransform.m_row1 ?? string.Empty);
            Console.WriteLine(xTransform.m_row2 ?? string.Empty);
            Console.WriteLine(string.Format("{0} --- {1}", xTransform.m_row3, Type));
            Console.WriteLine("------The End--" + msg + "-----------------------------------------");
            Bugout.WriteFile(DebugLevels.INFO, "------Beginning--" + msg + "----------------------------------------", false);
            Bugout.WriteFile(DebugLevels.INFO, xTransform.m_row0 ?? string.Empty, false);
            Bugout.WriteFile(DebugLevels.INFO, xTransform.m_row1 ?? string.Empty, false);
            Bugout.WriteFile(DebugLevels.INFO, xTransform.m_row2 ?? string.Empty, false);
            Bugout.WriteFile(DebugLevels.INFO, string.Format("{0} --- {1}", xTransform.m_row3, Type), false);
            Bugout.WriteFile(DebugLevels.INFO, "------The End--" + msg + "-----------------------------------------", false);
        }

        /// <summary>
        /// Signature of hTriggerPointEventHandler, which receives the arguments passed to
        /// TriggerUIWithArgs.
        /// </summary>
        public delegate void TriggerCommandUI(CommandArgs args);
    }
}
