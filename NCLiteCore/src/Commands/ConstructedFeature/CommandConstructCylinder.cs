/*
 * Builds a cylinder from two or more circle-like features that share a nominal axis angle and
 * similar diameters, and reports its axis, diameter, angles and cylindricity. Construct fits a 3D
 * line through the features' centre points to get the axis, averages their diameters for the
 * nominal, and fits the actual axis the same way. When every feature passed and at least six hit
 * points exist, it projects each hit onto the plane through the axis origin to get radial
 * distances, from which it derives the actual diameter and form. The axis direction is stored as
 * two angles rather than a normal, and Save, Load and XmlOutput follow the same pattern as the
 * constructed circle.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Utility.NC.Metrology;
using Utilities;
using NCLiteCore.Features;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.Commands.ConstructedFeature
{
    /// <summary>
    /// Uses FeatureCircle objects for its nominal and actual shapes, with the axis direction kept
    /// separately in the two angle arrays.
    /// </summary>
    public class CommandConstructCylinder : ConstructCommand
    {
        public int PointsToMeasure
        {
            get
            {
                return m_Features.Count;
            }
        }

        /// <summary>
        /// Builds a new list on each read in m_Features order, so changing the list does not change
        /// the source features.
        /// </summary>
        public List<string> FeatureNames
        {
            get
            {
                List<string> names = new List<string>();
                foreach (Command command in m_Features)
                {
                    names.Add(command.DisplayName);
                }
                return names;
            }
        }

        /// <summary>
        /// Shows the buffer as Construct left it: the hit points of all features after a full
        /// actual pass, or the actual centre points if that pass stopped earlier.
        /// </summary>
        public CommandPointBuffer PointBuffer
        {
            get
            {
                return this.m_pointBuffer;
            }
        }

        /// <summary>
        /// Two angles, filled by Convert3DVectorToAngles; BuildReportParameters uses element 0 as
        /// the angle to Z and element 1 as the angle to X.
        /// </summary>
        public double[] NominalVectorAngles
        {
            get
            {
                return this.m_nominalVectorAngles;
            }
            set
            {
                this.m_nominalVectorAngles = value;
            }
        }

        public double[] ActualVectorAngles
        {
            get
            {
                return this.m_actualVectorAngles;
            }
            set
            {
                this.m_actualVectorAngles = value;
            }
        }

        /// <summary>
        /// Both angle arrays start at zero, and ClearConstructionResults and Abort reset only the
        /// actual one.
        /// </summary>
        private double[] m_nominalVectorAngles = new double[2] { 0, 0 };
        private double[] m_actualVectorAngles = new double[2] { 0, 0 };

        /// <summary>
        /// Reused by both passes of Construct: first for the nominal centres, then the actual
        /// centres, then all hit points.
        /// </summary>
        private CommandPointBuffer m_pointBuffer = new CommandPointBuffer();
        private MathRoutines.Transform planeTransform = new MathRoutines.Transform();
        private double nominalForm;

        /// <summary>
        /// Marks the command as a 3D construction and names its form error cylindricity.
        /// </summary>
        public CommandConstructCylinder(int commandID, TipObject tip)
            : base(commandID, tip)
        {
            this.m_categoryType = CommandType.CE_CATEGORY_CONSTRUCTED_3D;
            this.m_commandType = CommandType.CE_CONSTRUCT_CYLINDER;
            this.m_nominal = new FeatureCircle();
            this.m_actual = new FeatureCircle();
            this.m_formErrorName = GlobalResource.StringRes.FORM_Cylindricity;
            this.m_pointBuffer = new CommandPointBuffer();
        }

        /// <summary>
        /// Acts only when the target is also a constructed cylinder; features are re-added by name,
        /// and centres, diameters, both angle arrays and report settings are copied before the base
        /// copy.
        /// </summary>
        public override void CopyTo(ref Command featCmd)
        {
            if (featCmd == null)
            {
                return;
            }
            if (featCmd is CommandConstructCylinder)
            {
                CommandConstructCylinder convertedCommand = featCmd as CommandConstructCylinder;
                convertedCommand.ClearFeatures();
                foreach (Command command in this.m_Features)
                {
                    convertedCommand.AddFeature(command.DisplayName);
                }
                convertedCommand.NominalMeasurePoint = this.m_nominal.Position;
                convertedCommand.NominalDiameter = this.m_nominal.Diameter;
                convertedCommand.ActualMeasurePoint = this.m_actual.Position;
                convertedCommand.ActualDiameter = this.m_actual.Diameter;
                convertedCommand.NominalVectorAngles = m_nominalVectorAngles;
                convertedCommand.ActualVectorAngles = m_actualVectorAngles;
                convertedCommand.CloneReport(this.m_report);
                base.CopyTo(ref featCmd);
            }
        }

        /// <summary>
        /// Creates an empty command of the same type and tip, copies the comment, then relies on
        /// CopyTo for everything else.
        /// </summary>
        public override Command Clone()
        {
            Command cmd = Core.ProgramsManager.CreateCommand(this.Type, false, false, this.m_tip);
            cmd.Comment = this.Comment;
            this.CopyTo(ref cmd);
            return cmd;
        }

        /// <summary>
        /// Zeros the actual axis point, diameter, normal and angles while keeping the nominal
        /// values for Construct(false).
        /// </summary>
        public override void ClearConstructionResults()
        {
            this.m_actual.Position = new double[3];
            this.m_actual.Diameter = 0;
            this.m_actual.Normal = new double[3];
            this.m_actualVectorAngles = new double[2] { 0, 0 };
        }

        /// <summary>
        /// Returns false if the features fail any check or the nominal axis fit fails; otherwise
        /// true, even when the actual data yields no diameter or form. The nominal pass runs only
        /// with overrideNominal, and the actual diameter and cylindricity need every feature PASSED
        /// and at least six hit points.
        /// </summary>
        public override bool Construct(bool overrideNominal)
        {
            bool retValue = false;
            this.ClearConstructionResults();
            bool bStatusOk = true;
            this.m_isCreationCompleted = false;

            if (this.CheckFeaturesOK() == false)
            {
                return false;
            }

            // IsSameAngle and IsSimilarDiameter index m_Features[0], so they rely on
            // CheckFeaturesOK having confirmed there are at least two features.
            if (!IsSameAngle())
            {
                return false;
            }

            if (!IsSimilarDiameter())
            {
                return false;
            }

            double[] tempPnt = new double[3] { 0.0f, 0.0f, 0.0f };

            this.m_pointBuffer.Reset();

            double sumDiameters = 0;
            // Each feature contributes its measure point, its centre, as a point on the axis; the
            // diameters are summed for the nominal average.
            foreach (Command com in this.m_Features)
            {
                this.m_pointBuffer.AddPoint(
                    com.NominalMeasurePoint, tempPnt, tempPnt, this.Tip);
                sumDiameters += com.NominalDiameter;
            }

            double[] origin = new double[3] { 0.0f, 0.0f, 0.0f };
            double[] vAxis = new double[3] { 0.0f, 0.0f, 0.0f };
            double lineForm;

            if (overrideNominal == true)
            {
                this.m_pointBuffer.TransferBuffer3D(false);

                // The fitted line's origin and direction become the nominal axis; lineForm holds
                // the fit's form value, which is kept in nominalForm.
                if (MathRoutines.NCMath.FitLine3D(ref origin, ref vAxis, out lineForm) != MathRoutines.NCMath.NCMathOk)
                {
                    this.AddError(
                        Utilities.ErrorLevel.PCD_ERROR_MAJOR,
                        Utilities.FailureReason.PCD_ERROR_CONSTRUCTEDCIRCLE_MECHANICAL);
                }
                else
                {
                    this.m_nominal.Position = origin;
                    // Example: features with nominal diameters 20.0 and 20.4 give a nominal
                    // cylinder diameter of 20.2.
                    this.m_nominal.Diameter = sumDiameters / PointsToMeasure;
                    Convert3DVectorToAngles(vAxis, ref m_nominalVectorAngles);
                    retValue = true;
                    this.m_isCreationCompleted = true;
                    nominalForm = lineForm;
                }
            }
            else
            {
                // Without override the stored nominal is kept, for example one read by Load, and
                // counts as created.
                retValue = true;
                this.m_isCreationCompleted = true;
            }
            this.m_status = retValue
                ? Utilities.CommandStatus.PASSED : Utilities.CommandStatus.FAILED;

            if (retValue == true)
            {
                this.m_pointBuffer.Reset();
                foreach (Command com in this.m_Features)
                {
                    this.m_pointBuffer.AddPoint(
                        com.ActualMeasurePoint, tempPnt, tempPnt, this.Tip);
                }
                // The actual axis is fitted from each feature's actual centre, and origin and
                // vAxis are reused by the radial step and the stored result.
                this.m_pointBuffer.TransferBuffer3D(false);

                if (MathRoutines.NCMath.FitLine3D(ref origin, ref vAxis, out lineForm) != MathRoutines.NCMath.NCMathOk)
                {
                    // A failed actual line fit records a major error but does not change retValue
                    // or status.
                    this.AddError(
                        Utilities.ErrorLevel.PCD_ERROR_MAJOR,
                        Utilities.FailureReason.PCD_ERROR_CONSTRUCTEDCIRCLE_MECHANICAL);
                }

                // Any feature not PASSED makes the result OUTTOL and skips the diameter and form
                // step, so the actual position, diameter and angles stay cleared.
                foreach (Command com in this.m_Features)
                {
                    if (com.Status != Utilities.CommandStatus.PASSED)
                    {
                        bStatusOk = false;
                        this.m_status = Utilities.CommandStatus.OUTTOL;
                        break;
                    }
                }

                if (bStatusOk == true)
                {
                    this.m_pointBuffer.Reset();
                    List<MeasuredPoint> pnts;
                    foreach (Command com in this.m_Features)
                    {
                        // Features with no hit points add nothing, so the hit count can be lower
                        // than the feature count suggests.
                        if (com.HitPoints != null)
                            this.m_pointBuffer.AddPoint(com.HitPoints);
                    }
                    // With fewer than six hits the actual axis is kept, but diameter and form
                    // are not computed.
                    if (this.m_pointBuffer.NumberPoints < 6)
                    {
                        this.m_actual.Position = origin;
                        Convert3DVectorToAngles(vAxis, ref m_actualVectorAngles);
                        this.TriggerUI();
                        base.BuildReportParameters();
                        return true; // too few points, giving up
                    }

                    // The point list is read only after the six-point check, so the loop below
                    // always has data.
                    this.m_pointBuffer.getPoints(false, out pnts);

                    double dMax = 0;
                    double dMin = 0;
                    double sPnt = 0;
                    for (int i = 0; i < pnts.Count; i++)
                    {
                        MeasuredPoint pnt = pnts[i];
                        double[] projectedPoint = new double[3] { 0, 0, 0 };
                        // Projecting a hit onto the plane through origin with normal vAxis removes
                        // its offset along the axis, so its distance from origin is its radial
                        // distance from the axis line.
                        MathRoutines.NCMath.PointProjectPlane(origin, vAxis,
                            pnt.UncompedPoint, ref projectedPoint);
                        double distFromPntAxisToCylSurface
                            = MathRoutines.NCMath.PointPointDistance(origin, projectedPoint);
                        sPnt += distFromPntAxisToCylSurface;
                        // The first hit seeds both extremes; later ones extend either the maximum
                        // or the minimum, as one value cannot exceed the maximum and fall below
                        // the minimum at once.
                        if (i == 0)
                        {
                            dMax = dMin = distFromPntAxisToCylSurface;
                        }
                        else
                        {
                            if (distFromPntAxisToCylSurface > dMax)
                            {
                                dMax = distFromPntAxisToCylSurface;
                            }
                            else if (distFromPntAxisToCylSurface < dMin)
                            {
                                dMin = distFromPntAxisToCylSurface;
                            }
                        }
                    }

                    // Cylindricity is the spread of radial distances. Example: radii 5.01, 4.99,
                    // 5.00, 5.02, 4.98 and 5.00 give 5.02 - 4.98 = 0.04.
                    m_formError = lineForm = dMax - dMin;

                    this.m_actual.Position = origin;
                    Convert3DVectorToAngles(vAxis, ref m_actualVectorAngles);
                    // Diameter is twice the mean radial distance; the radii above sum to 30.00
                    // over six hits, giving a mean of 5.00 and a diameter of 10.00.
                    this.m_actual.Diameter = sPnt * 2 / pnts.Count;
                }
            }

            // retValue is false here only when the nominal line fit failed.
            if (retValue == false)
            {
                this.m_cmdMsg = GlobalResource.StringRes.MSG_CONSTRUCTION_FAILED;
            }
            // Refreshes UI and base report values on every path that passed the checks, except the
            // six-point early return, which does the same itself.
            this.TriggerUI();

            base.BuildReportParameters();
            return retValue;
        }

        /// <summary>
        /// Needs at least two features, enough for a 3D line; each feature must have one of the
        /// four listed command types.
        /// </summary>
        private bool CheckFeaturesOK()
        {
            if (PointsToMeasure < 2)
            {
                this.m_cmdMsg = GlobalResource.StringRes.PCD_SELECT_FEATURES_TO_CONSTRUCT;
                return false;
            }

            foreach (Command com in this.m_Features)
            {
                // Only circles (bore, boss, shaft and constructed) are accepted; no message is set
                // for a rejected type.
                if (com.Type != CommandType.CE_FEATURE_ZHEIGHT
                    && com.Type != CommandType.CE_FEATURE_POINT
                    && com.Type != CommandType.CE_FEATURE_CIRCLE
                    && com.Type != CommandType.CE_CONSTRUCT_CIRCLE)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Compares each feature's nominal-normal angle from Convert2DVectorToAngle with the first
        /// feature's; a difference of 0.001 or more rejects the set and sets the different-angle
        /// message.
        /// </summary>
        private bool IsSameAngle()
        {
            Command com = m_Features[0] as Command;
            double angle = Convert2DVectorToAngle(m_Features[0].NominalNormal);
            double newangle;
            for (int i = 1; i < PointsToMeasure; i++)
            {
                newangle = Convert2DVectorToAngle(m_Features[i].NominalNormal);
                if (Math.Abs(newangle - angle) >= 0.001)
                {
                    this.m_cmdMsg = GlobalResource.StringRes.PCD_CIRCLES_WITH_DIFFERENT_ANGLE;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each feature's nominal diameter is compared only with the first one's, with a limit
        /// under 1. Example: 10.0, 10.9 and 9.2 all pass, as 9.2 differs from 10.0 by 0.8, even
        /// though 10.9 and 9.2 differ by 1.7.
        /// </summary>
        private bool IsSimilarDiameter()
        {
            Command com = m_Features[0] as Command;
            for (int i = 1; i < PointsToMeasure; i++)
                if (Math.Abs(m_Features[i].NominalDiameter - com.NominalDiameter) >= 1)
                {
                    this.m_cmdMsg = GlobalResource.StringRes.PCD_CIRCLES_WITH_DIFFERENT_DIAMETER;
                    return false;
                }

            return true;
        }

        /// <summary>
        /// Returns to the unrun state: shapes replaced, features dropped, status NOTRUN and actual
        /// angles zeroed; the nominal angles are left as they were.
        /// </summary>
        public override void Abort()
        {
            this.m_nominal = new FeatureCircle();
            this.m_actual = new FeatureCircle();
            this.m_Features.Clear();
            this.m_status = Utilities.CommandStatus.NOTRUN;
            this.m_isCreationCompleted = false;
            this.m_actualVectorAngles = new double[2] { 0, 0 };
        }

        /// <summary>
        /// With fewer than two features it marks the command FAILED and returns false; otherwise it
        /// reconstructs with a fresh nominal and returns true whatever Construct reports.
        /// </summary>
        public override bool Execute(bool suspendAfter)
        {
            if (PointsToMeasure < 2)
            {
                this.m_status = CommandStatus.FAILED;
                return false;
            }

            this.Construct(true);
            return true;
        }

        /// <summary>
        /// Accepts every stage without checking parameters.
        /// </summary>
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            return CommandTestFailure.TEST_OK;
        }

        public override string ReportCommandName
        {
            get
            {
                return this.DisplayName;
            }
        }

        /// <summary>
        /// Evaluates X, Y, Z and diameter like the circle, then the two axis angles and
        /// cylindricity against a nominal of zero.
        /// </summary>
        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();

            double[] pnt1 = this.NominalReportPoint;
            double[] pnt2 = this.ActualReportPoint;

            EvaluationStruct aTemp = this.m_report.getX();
            this.EvaluateParameter(ref aTemp, pnt1[0], pnt2[0], true);

            aTemp = this.m_report.getY();
            this.EvaluateParameter(ref aTemp, pnt1[1], pnt2[1], true);

            aTemp = this.m_report.getZ();
            this.EvaluateParameter(ref aTemp, pnt1[2], pnt2[2], true);

            aTemp = this.m_report.getD();
            this.EvaluateParameter(ref aTemp,
                this.NominalDiameter, this.ActualDiameter, true);

            int iu = 0, iv = 1, w = 2;
            // DetermineAxes sets iu, iv and w from Face, overwriting the defaults 0, 1 and 2.
            AxesUtility.DetermineAxes(this.Face, out iu, out iv, out w);

            aTemp = this.m_report.getAngleToZ();
            // The flag passed for the angle to Z is false when iv is 2, and for the angle to X it
            // is false when iv is 0.
            this.EvaluateParameter(ref aTemp,
                m_nominalVectorAngles[0], m_actualVectorAngles[0], (iv != 2));

            aTemp = this.m_report.getAngleToX();
            this.EvaluateParameter(ref aTemp,
                m_nominalVectorAngles[1], m_actualVectorAngles[1], (iv != 0));

            aTemp = this.m_report.getCylindricity();
            this.EvaluateParameter(ref aTemp, 0, this.m_formError, true);
        }

        /// <summary>
        /// Saves the feature count and names, nominal centre and diameter; the angle arrays and
        /// actual results are not written, and report parameters only when FileVersion is above
        /// zero.
        /// </summary>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement elem = null;
            this.SaveCommons(xmlDoc, xmlParent);

            elem = xmlDoc.CreateElement("PointsToMeasure");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Value", this.PointsToMeasure, true);
            int ic = 1;
            foreach (Command fid in this.m_Features)
            {
                // Elements are named Feature1, Feature2 and so on, matching the pattern Load
                // reads.
                string sCellName = string.Format("Feature{0}", ic);
                elem = xmlDoc.CreateElement(sCellName);
                xmlParent.AppendChild(elem);
                XMLUtilities.AddAttribute(xmlDoc, elem, "Name", fid.DisplayName, true);
                ic++;
            }

            elem = xmlDoc.CreateElement("Center");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Nominal", m_nominal.Position, true, 3);

            elem = xmlDoc.CreateElement("Diameter");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Nominal", m_nominal.Diameter, true);

            if (ProgramsManager.FileVersion > 0)
            {
                this.SaveReportParameters(xmlDoc, xmlParent as XmlElement);
            }

        }

        /// <summary>
        /// Re-adds features named in Feature1 to FeatureN, skipping any that cannot be read, and
        /// sets the nominal centre and diameter only if their elements are present; report
        /// parameters are loaded regardless of file version.
        /// </summary>
        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            double dValue = 0;
            this.LoadCommons(xmlDoc, xmlParent);

            int ni = 0;
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PointsToMeasure", "Value", out ni);
            for (int i = 0; i < ni; i++)
            {
                string sFeaturName = "";
                string sCellName = string.Format("Feature{0}", i + 1);
                if (XMLUtilities.GetElementValue(
                    xmlDoc, xmlParent, sCellName, "Name", out sFeaturName))
                    AddFeature(sFeaturName);
            }

            double[] aPnt = new double[3] { 0, 0, 0 };
            if (XMLUtilities.GetElementValue(
                xmlDoc, xmlParent, "Center", "Nominal", ref aPnt))
                this.m_nominal.Position = aPnt;
            if (XMLUtilities.GetElementValue(
                xmlDoc, xmlParent, "Diameter", "Nominal", out dValue))
                this.m_nominal.Diameter = dValue;

            LoadReportParameters(xmlDoc, xmlParent);
        }

        /// <summary>
        /// Writes the same FeatureCmd layout and object type as the constructed circle, with
        /// centroids in stored units and the form entry reported as cylindricity.
        /// </summary>
        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            XmlElement objectNode = XMLUtilities.CreateElement(
                xmlDoc, xmlNode, "FeatureCmd", "Type",
                PCDObjectTypes.PCD_OBJECT_CIRCLECONSTRUCTION);
            XMLUtilities.AddProperty(xmlDoc, objectNode, "ID", this.DisplayName);
            XMLUtilities.CreateElementXYZ(xmlDoc, objectNode,
                "TheoCentroid", this.m_nominal.Position);
            // TheoVector comes from m_nominal.Normal, while Construct stores the cylinder
            // direction in the angle arrays.
            XMLUtilities.CreateElementIJK(xmlDoc, objectNode,
                "TheoVector", this.m_nominal.Normal);
            XMLUtilities.CreateElementXYZ(xmlDoc, objectNode,
                "MeasCentroid", this.m_actual.Position);

            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode,
                PCDObjectTypes.PCD_OBJECT_X, "X", this.DisplayName,
                this.m_nominal.Position[0], this.m_actual.Position[0],
                this.m_report.getX().m_plusTol, this.m_report.getX().m_minusTol,
                this.DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode,
                PCDObjectTypes.PCD_OBJECT_Y, "Y", this.DisplayName,
                this.m_nominal.Position[1], this.m_actual.Position[1],
                this.m_report.getY().m_plusTol, this.m_report.getY().m_minusTol,
                this.DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode,
                PCDObjectTypes.PCD_OBJECT_Z, "Z", this.DisplayName,
                this.m_nominal.Position[2], this.m_actual.Position[2],
                this.m_report.getZ().m_plusTol, this.m_report.getZ().m_minusTol,
                this.DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode,
                PCDObjectTypes.PCD_OBJECT_DIAMETER, "D", this.DisplayName,
                this.m_nominal.Diameter, this.m_actual.Diameter,
                this.m_report.getD().m_plusTol, this.m_report.getD().m_minusTol,
                this.DisplayName);
            // Cylindricity is written with a nominal of zero against the measured form error and
            // the cylindricity tolerances.
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode,
                PCDObjectTypes.PCD_OBJECT_FORM_CYLINDRICITY, "Cylindricity",
                this.DisplayName, 0.0f, this.FormError,
                this.m_report.getCylindricity().m_plusTol,
                this.m_report.getCylindricity().m_minusTol,
                this.DisplayName);
        }

        /// <summary>
        /// Constructed cylinders are always included in reports.
        /// </summary>
        public override bool NeedReported()
        {
            return true;
        }

    }
}
