/*
 * Builds a circle from three or more 2D features and reports its centre, diameter and roundness.
 * Construct puts each feature's construction point into m_pointBuffer and fits a plane through
 * them in BuildPlaneTransform. It then re-expresses the points in that plane's frame, fits a
 * circle in 2D and maps the centre back to part coordinates. It does this once for nominal points
 * when asked, and again for actual points only when every source feature passed. m_pointBuffer and
 * planeTransform are shared by these passes, so each pass resets them first. Save and Load keep
 * the feature names and the nominal centre and diameter in XML, and XmlOutput writes the results
 * for reporting.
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
    /// Holds its source features in m_Features and its nominal and actual circles in m_nominal and
    /// m_actual, which the constructor sets to FeatureCircle instances.
    /// </summary>
    public class CommandConstructCircle : ConstructCommand
    {
        /// <summary>
        /// Equals the number of source features; there is no separate stored count, so adding or
        /// clearing features changes it.
        /// </summary>
        public int PointsToMeasure
        {
          get { return this.m_Features.Count; }
        }

        /// <summary>
        /// Builds a new list on each read, in m_Features order, so editing the returned list leaves
        /// the source features unchanged.
        /// </summary>
        public List<string> FeatureNames
        {
            get
            {
                List<string> names = new List<string>();
                foreach (Command command in this.m_Features)
                {
                    names.Add(command.DisplayName);
                }
                return names;
            }
        }
        /// <summary>
        /// Exposes the buffer as the last Construct pass left it, which holds the actual points
        /// when the actual pass ran and the nominal points otherwise.
        /// </summary>
        public CommandPointBuffer PointBuffer
        {
            get { return m_pointBuffer; }
        }

        /// <summary>
        /// Maps the nominal centre through planeTransform.aaforw into a fresh 3-element array, so
        /// the result depends on the plane built by the most recent Construct.
        /// </summary>
        public double[] LocationForGraphicHelp
        {
          get
          {
            double[] pnt = new double[3];
            planeTransform.aaforw(true, m_nominal.Position, ref pnt);
            return pnt;
          }
        }

        /// <summary>
        /// Reset and refilled by every Construct pass; BuildPlaneTransform and the circle fit both
        /// read the points loaded into it.
        /// </summary>
        private CommandPointBuffer m_pointBuffer = new CommandPointBuffer();
        /// <summary>
        /// Plane frame of the last fitted point set: its origin and axes come from
        /// BuildPlaneTransform, and its ZVector becomes the circle normal.
        /// </summary>
        private MathRoutines.Transform planeTransform = new MathRoutines.Transform();


        /// <summary>
        /// Marks the command as a 2D constructed circle and names its form error roundness, which
        /// BuildReportParameters and XmlOutput later report.
        /// </summary>
        public CommandConstructCircle(int commandID, TipObject tip)
        : base(commandID, tip)
        {
            this.m_categoryType = CommandType.CE_CATEGORY_CONSTRUCTED;
            this.m_commandType = CommandType.CE_CONSTRUCT_CIRCLE;
            this.m_nominal = new FeatureCircle();
            this.m_actual = new FeatureCircle();
            this.m_formErrorName = StringRes.FORM_Roundness;
            this.m_pointBuffer = new CommandPointBuffer();
        }

        /// <summary>
        /// Does nothing unless the target is also a constructed circle; otherwise it replaces the
        /// target's features and copies centres, diameters and report settings before the base
        /// copy.
        /// </summary>
        public override void CopyTo(ref Command featCmd)
        {
            if (featCmd == null)
            {
                return;
            }
            if (featCmd is CommandConstructCircle)
            {
                CommandConstructCircle convertedCommand = featCmd as CommandConstructCircle;
                convertedCommand.ClearFeatures();
                foreach (Command command in this.m_Features)
                {
                    // Features are re-added by display name, so the copy refers to the same named
                    // features rather than to these Command objects.
                    convertedCommand.AddFeature(command.DisplayName);
                }
                convertedCommand.NominalMeasurePoint = this.m_nominal.Position;
                convertedCommand.NominalDiameter = this.m_nominal.Diameter;
                convertedCommand.ActualMeasurePoint = this.m_actual.Position;
                convertedCommand.ActualDiameter = this.m_actual.Diameter;
                convertedCommand.CloneReport(this.m_report);
                base.CopyTo(ref featCmd);
            }
        }

        /// <summary>
        /// Creates a fresh command of the same type and tip through the programs manager, then
        /// fills it through CopyTo, so anything CopyTo skips is not cloned.
        /// </summary>
        public override Command Clone()
        {
            Command cmd
                = Core.ProgramsManager.CreateCommand(this.Type, false, false, this.m_tip);
            cmd.Comment = this.Comment;
            this.CopyTo(ref cmd);
            return cmd;
        }

        /// <summary>
        /// Zeros only the actual circle; the nominal centre and radius survive, which lets
        /// Construct(false) reuse a stored nominal.
        /// </summary>
        public override void ClearConstructionResults()
        {
            this.m_actual.Position = new double[3];
            this.m_actual.Radius = 0;
            this.m_actual.Normal = new double[3];
        }

        /// <summary>
        /// Returns true when a nominal circle is available, either freshly fitted when
        /// overrideNominal is true or kept as stored when it is false. The actual circle is fitted
        /// only if every source feature has PASSED status. Status ends as PASSED, FAILED (nominal
        /// or actual fit failed) or OUTTOL (some feature did not pass).
        /// </summary>
        public override bool Construct(bool overrideNominal)
        {
            bool retValue = false;
            this.ClearConstructionResults();
            bool bStatusOk = true;
            this.m_isCreationCompleted = false;

            // Returns before status, UI or report are touched; the actual circle is already
            // cleared and m_isCreationCompleted stays false.
            if (this.CheckFeaturesOK() == false) return false;

            // The zero vectors fill the two extra AddPoint arguments, so only the first point
            // argument carries data.
            double[] tempPnt = new double[3] { 0.0f, 0.0f, 0.0f };
            double[] tempOrigin = new double[3] { 0.0f, 0.0f, 0.0f };

            // Add all points to the buffer
            this.m_pointBuffer.Reset();
            // BuildPlaneTransform replaces the transform anyway; the reset keeps the field in a
            // known state until then.
            this.planeTransform.Reset();
            foreach (Command com in this.m_Features)
            {
                this.m_pointBuffer.AddPoint(
                    com.NominalConstructionPoint, tempPnt, tempPnt, this.Tip);
            }

            // Must follow the AddPoint loop: the plane is fitted to the points now in the buffer.
            this.BuildPlaneTransform(ref this.planeTransform);
            // The buffered points are re-expressed through the plane frame so that the 2D circle
            // fit works within the plane.
            this.m_pointBuffer.TransferPoints(this.planeTransform);

            double[] o1 = new double[3] { 0.0f, 0.0f, 0.0f };
            if (overrideNominal == true)
            {
                // The first point's third coordinate in the plane frame is used as the centre's
                // height, since the fitted points lie close to the plane.
                this.m_pointBuffer.GetUncompedPoint(0, ref tempOrigin);
                // FitCircle receives no points through its arguments, so it fits whatever this
                // call has loaded; the two calls must stay in this order.
                this.m_pointBuffer.TransferBuffer2D(false, 0, 1, 2);
                double cx, cy, r, error;
                // On failure a major error is recorded and retValue stays false, so the status
                // becomes FAILED and MSG_CONSTRUCTION_FAILED is set below.
                if (MathRoutines.NCMath.FitCircle(out cx, out cy, out r, out error) != MathRoutines.NCMath.NCMathOk)
                {
                    this.AddError(
                        Utilities.ErrorLevel.PCD_ERROR_MAJOR,
                        Utilities.FailureReason.PCD_ERROR_CONSTRUCTEDCIRCLE_MECHANICAL);
                }
                else
                {
                    // Example: a fit giving cx 12.5, cy -3.0 with a first-point height of 0.02
                    // yields (12.5, -3.0, 0.02) in the plane frame, which aaback turns into part
                    // coordinates.
                    o1[0] = cx;
                    o1[1] = cy;
                    o1[2] = tempOrigin[2];
                    this.planeTransform.aaback(true, o1, ref o1);
                    this.m_nominal.Position = o1;
                    this.m_nominal.Radius = r;
                    // The circle normal is the Z axis of the frame BuildPlaneTransform built, that
                    // is, the fitted plane normal.
                    this.m_nominal.Normal = this.planeTransform.ZVector;
                    retValue = true;
                    this.m_isCreationCompleted = true;
                }
            }
            else
            {
                // Without override the stored nominal, for example one read by Load, is kept and
                // treated as successfully created.
                retValue = true;
                this.m_isCreationCompleted = true;
            }
            this.m_status = retValue
                ? Utilities.CommandStatus.PASSED : Utilities.CommandStatus.FAILED;

            if (retValue == true)
            {
              // One non-passing feature is enough to mark the result OUTTOL and skip the actual
              // fit, so the actual circle stays at the zeros set by ClearConstructionResults.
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
                // Add all points to the buffer
                this.m_pointBuffer.Reset();
                this.planeTransform.Reset();

                // pb collects the same actual points converted by each feature's PartToMachine;
                // m_hitPoints is taken from it only when it holds more than two points.
                CommandPointBuffer pb = new CommandPointBuffer();
                foreach (Command com in this.m_Features)
                {
                  this.m_pointBuffer.AddPoint(
                    com.ActualConstructionPoint, tempPnt, tempPnt, this.Tip);

                  double[] newPnt = new double[3];
                  double[] castpnt = com.ActualConstructionPoint;
                  com.PartToMachine(true, castpnt, ref newPnt);
                  pb.AddPoint(newPnt, tempPnt, tempPnt, this.Tip);
                }

                if (pb.NumberPoints > 2) pb.getPoints(true, out m_hitPoints);
                // The plane is refitted to the actual points, so after this pass planeTransform
                // and the actual normal reflect the measured plane, not the nominal one.
                this.BuildPlaneTransform(ref this.planeTransform);
                this.m_pointBuffer.TransferPoints(this.planeTransform);
                this.m_pointBuffer.GetUncompedPoint(0, ref tempOrigin);
                this.m_pointBuffer.TransferBuffer2D(false, 0, 1, 2);
                double cx, cy, r, error;
                if (MathRoutines.NCMath.FitCircle(out cx, out cy, out r, out error) != MathRoutines.NCMath.NCMathOk)
                {
                  this.AddError(
                      Utilities.ErrorLevel.PCD_ERROR_MAJOR,
                      Utilities.FailureReason.PCD_ERROR_CONSTRUCTEDCIRCLE_MECHANICAL);
                  // Only the status is set to FAILED here; retValue stays true, so Construct still
                  // returns true.
                  this.m_status = Utilities.CommandStatus.FAILED;
                }
                else
                {
                  o1[0] = cx;
                  o1[1] = cy;
                  o1[2] = tempOrigin[2];
                  this.planeTransform.aaback(true, o1, ref o1);
                  this.m_actual.Position = o1;
                  this.m_actual.Radius = r;
                  this.m_actual.Normal = this.planeTransform.ZVector;
                  /* Roundness is defined as the radial distance that the actual surface deviates from
                   * the curvature center
                   */
                  this.m_formError = error;
                }
              }
            }

            // retValue is false only when the nominal fit failed, because the early return skips
            // this message.
            if (retValue == false)
            {
                this.m_cmdMsg = GlobalResource.StringRes.MSG_CONSTRUCTION_FAILED;
            }
            // Runs after every path that passed the feature check, so the UI and base report
            // parameters are refreshed even after a failed fit.
            this.TriggerUI();

            base.BuildReportParameters();
            return retValue;
        }

        /// <summary>
        /// Needs at least three features, the minimum for a circle fit, and each must have the
        /// basic type CE_2DFEATURE; a wrong type returns false without setting a message.
        /// </summary>
        private bool CheckFeaturesOK()
        {
            if (this.m_Features.Count < 3)
            {
                this.m_cmdMsg = StringRes.PCD_SELECT_FEATURES_TO_CONSTRUCT;
                return false;
            }

            foreach (Command com in this.m_Features)
            {
                if (com.BasicType != FeatureBasicType.CE_2DFEATURE) return false;
            }

            return true;
        }

        /// <summary>
        /// Fits a plane to the buffered points and builds a right-handed frame on it: the fitted
        /// normal becomes Z and a helper world axis fixes X and Y. Example: for a normal (0,1,0),
        /// x·n = 0 is smaller than y·n = 1, so the first branch gives Y = n×x = (0,0,-1) and X =
        /// Y×n = (1,0,0).
        /// </summary>
        private bool BuildPlaneTransform(ref MathRoutines.Transform xForm)
        {
            double[] v1 = new double[3];
            double[] v2 = new double[3];
            xForm = new MathRoutines.Transform();
            double residual;

            // Loads the buffer for the 3D fit; FitPlane works on what this call loads, as
            // FitCircle does after its 2D transfer.
            this.m_pointBuffer.TransferBuffer3D(false);

            // v2 receives the point that becomes the frame origin and v1 the vector used as the
            // normal; on failure a major error is recorded and xForm keeps the fresh
            // identity-constructed transform.
            if (MathRoutines.NCMath.FitPlane(ref v2, ref v1, out residual) != MathRoutines.NCMath.NCMathOk)
            {
                this.AddError(
                    Utilities.ErrorLevel.PCD_ERROR_MAJOR,
                    Utilities.FailureReason.PCD_ERROR_CONSTRUCTEDCIRCLE_MECHANICAL);
                return false;
            }
            double[] tempVec = new double[3] { 1.0f, 0.0f, 0.0f };
            double[] n1 = new double[3] { 0.0f, 1.0f, 0.0f };
            double[] newNormal = new double[3] { 0, 0, 0 };
            v1.CopyTo(newNormal, 0);
            // The helper axis is the world axis less aligned with the normal, so its cross product
            // with the normal cannot be near zero. Example: a normal (0,0,1) ties at 0 and takes
            // the else branch, giving X = y×n = (1,0,0) and Y = n×X = (0,1,0).
            if (Math.Abs(MathRoutines.NCMath.dot(3, tempVec, newNormal)) <
                Math.Abs(MathRoutines.NCMath.dot(3, n1, newNormal)))
            {
                MathRoutines.NCMath.cross(newNormal, tempVec, ref n1);
                MathRoutines.NCMath.cross(n1, newNormal, ref tempVec);
            }
            else
            {
                MathRoutines.NCMath.cross(n1, newNormal, ref tempVec);
                MathRoutines.NCMath.cross(newNormal, tempVec, ref n1);
            }

            // Normalizing all three axes keeps the frame orthonormal even when the fitted normal
            // or the cross products are not unit length.
            MathRoutines.NCMath.normalize(3, ref tempVec);
            MathRoutines.NCMath.normalize(3, ref n1);
            MathRoutines.NCMath.normalize(3, ref newNormal);
            xForm.Set(v2, tempVec, n1, newNormal);
            return true;
        }

        /// <summary>
        /// Returns the command to its unrun state: both circles are replaced and all source
        /// features are dropped, so it has to be rebuilt before constructing again.
        /// </summary>
        public override void Abort()
        {
            this.m_nominal = new FeatureCircle();
            this.m_actual = new FeatureCircle();
            this.m_Features.Clear();
            this.m_status = Utilities.CommandStatus.NOTRUN;
            this.m_isCreationCompleted = false;
        }

        /// <summary>
        /// Refuses to run with fewer than three features by marking it FAILED; otherwise it always
        /// recomputes the nominal and returns true whatever Construct reports.
        /// </summary>
        public override bool Execute(bool suspendAfter)
        {
            if (this.m_Features.Count < 3)
            {
              this.m_status = CommandStatus.FAILED;
              return false;
            }

            this.Construct(true);
            return true;
        }

        /// <summary>
        /// No parameter checks are made at any stage.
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
        /// Compares nominal and actual report points per axis, then diameter, then roundness
        /// through EvaluateFormParameter.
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

            this.EvaluateFormParameter();
        }

        /// <summary>
        /// Writes the source feature count, each feature's name and the nominal centre and
        /// diameter; actual results are not saved, and report parameters are written only when
        /// FileVersion is above zero.
        /// </summary>
        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            XmlElement elem = null;
            this.SaveCommons(xmlDoc, xmlParent);

            elem = xmlDoc.CreateElement("PointsToMeasure");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Value", this.m_Features.Count, true);
            int ic = 1;
            foreach (Command fid in this.m_Features)
            {
                // Names are numbered from 1, giving Feature1, Feature2 and so on; Load reads them
                // back with the same pattern.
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
        /// Mirrors Save: it re-adds features by name and sets the nominal centre and diameter only
        /// when their elements are found, keeping defaults otherwise.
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
                // A Feature element that cannot be read is skipped, so the loaded list can be
                // shorter than the stored count.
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

            // Unlike Save, this call does not depend on FileVersion.
            LoadReportParameters(xmlDoc, xmlParent);
        }

        /// <summary>
        /// Emits one FeatureCmd element with nominal and measured centroids and normal, then a
        /// location entry for X, Y, Z, diameter and roundness with their report tolerances.
        /// </summary>
        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            XmlElement objectNode = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.PCD_OBJECT_CIRCLECONSTRUCTION);
            XMLUtilities.AddProperty(xmlDoc, objectNode, "ID", DisplayName);
            // The centroid elements pass through ArrayToInchUnit, while the per-axis location
            // entries below take the stored coordinates directly.
            XMLUtilities.CreateElementXYZ(xmlDoc, objectNode,
                "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));
            XMLUtilities.CreateElementIJK(xmlDoc, objectNode, "TheoVector", m_nominal.Normal);
            XMLUtilities.CreateElementXYZ(xmlDoc, objectNode,
                "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));

            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode,
                PCDObjectTypes.PCD_OBJECT_X, "X", DisplayName,
                m_nominal.Position[0], m_actual.Position[0],
                m_report.getX().m_plusTol, m_report.getX().m_minusTol, DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode,
                PCDObjectTypes.PCD_OBJECT_Y, "Y", DisplayName,
                m_nominal.Position[1], m_actual.Position[1],
                m_report.getY().m_plusTol, m_report.getY().m_minusTol, DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode,
                PCDObjectTypes.PCD_OBJECT_Z, "Z", DisplayName,
                m_nominal.Position[2], m_actual.Position[2],
                m_report.getZ().m_plusTol, m_report.getZ().m_minusTol, DisplayName);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode,
                PCDObjectTypes.PCD_OBJECT_DIAMETER, "D", DisplayName, m_nominal.Diameter, m_actual.Diameter,
                m_report.getD().m_plusTol, m_report.getD().m_minusTol, DisplayName);
            // Roundness is written with a nominal of zero against the measured form error, using
            // the form tolerances.
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode,
                PCDObjectTypes.PCD_OBJECT_FORM_ROUNDNESS, "Roundness", DisplayName,
                0.0f, FormError, m_report.getForm().m_plusTol, m_report.getForm().m_minusTol, DisplayName);
        }

        /// <summary>
        /// Constructed circles are always included in reports.
        /// </summary>
        public override bool NeedReported()
        {
            return true;
        }
    }
}
