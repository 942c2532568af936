/*
 * Measures a sphere feature, either by learning it from a user-positioned top point or by
 * executing from nominal values. StartLearn asks for one manual point at the top. LearnMeasure
 * takes it as m_topCenterPt, builds the feature transform and clearance plane from it, and starts
 * Learn(1). Each Compute call during learning advances the step: 1 probes down at the top, 2 to 4
 * probe three points 120 degrees apart, and 5 only moves away. After step 5, Compute fits the
 * sphere, copies the result to the nominal and either completes or re-measures. ComputeGeometry
 * fits twice, first on raw points and then on points compensated along the direction from the
 * first fitted centre. The remaining methods handle reporting, cloning and XML persistence.
 */
using System;
using System.Collections.Generic;
using NCLiteCore.Features;
using Utility.NC.Metrology;
using NCLiteCore.MathRoutines;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using HelperLib;
using System.Xml;

namespace NCLiteCore.Commands
{
    public class CommandSphere : CommandFeature
    {
        /// <summary>
        /// The uncompensated first buffer point, taken in LearnMeasure. It serves as the origin for
        /// the learning feature transform and as the basis of the learning clearance height.
        /// </summary>
        protected double[] m_topCenterPt = new double[3];



        /// <summary>
        /// Defaults are 5 points to measure, 4 points per level and two levels at 0 and 90 degrees.
        /// The search distance comes from the global manager. The learn phase itself asks for only
        /// one manual point, the top.
        /// </summary>
        public CommandSphere(ref ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, tip)
        {
            m_nominal = new FeatureSphere();
            m_actual = new FeatureSphere();
            m_commandType = ctype;
            m_formErrorName = GlobalResource.StringRes.FORM_Sphericity;
            m_useAxisMeasurement = false;
            m_createdType = CommandType.cmCreatedSphere;
            m_numPointsToMeasure = 5;
            m_numPointsInBuffer = 0;
            m_pointsPerLevel = 4;
            m_numLevels = 2;
            m_levels[0] = 0.0;
            m_levels[1] = 90.0;
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            m_learningMessages = new string[1];
            m_learnPointType = new LearnPointType[1];
            m_learningMessages[0] = GlobalResource.StringRes.MSG_SPHERE_POSITION_TOP;
            m_learnPointType[0] = LearnPointType.cmLearnPointTypeNoSpecificPoint;
            m_searchDistance = Core.GlobalManager.SearchDistance;
        }


        public override bool StartLearn()
        {
            // Learning collects a single manual point, the sphere top, before LearnMeasure takes
            // over.
            GetLearnOffset();
            CommonStartLearn();

            // Learn top first
            m_totalLearnPoints = 1;
            TriggerUI();
            return true;
        }

        public override bool LearnMeasure()
        {
            // Clearing the learn-point counters matters: Compute returns early while
            // m_currentLearnPoint is 0 or more, so from here on its step logic runs.
            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;

            m_pointBuffer.GetUncompedPoint(0, ref m_topCenterPt);

            SetLearnClearancePlane();
            BuildFeatureTransform(m_topCenterPt);

            Learn(1);
            TriggerUI();

            return true;
        }

        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // check for errors in the points to measure
            if (m_numPointsToMeasure < 4)
                return CommandTestFailure.cmTestLearnTooFewPoints;

            if (m_searchDistance <= 0)
            {
                return CommandTestFailure.cmTestInvalidSearchParams;
            }

            if (m_levels[0] < 0 || m_levels[0] > 90)
            {
                return CommandTestFailure.cmTestInvalidAngles;
            }
            if (m_levels[1] < 0 || m_levels[1] > 90)
            {
                return CommandTestFailure.cmTestInvalidAngles;
            }
            if (Math.Abs(m_levels[0] - m_levels[1]) < 20.0)
            {
                return CommandTestFailure.cmTestInvalidAngles;
            }

            // check for errors in the setpoints
            if (stage == CommandTestStage.cmTestExecute || stage == CommandTestStage.cmTestCompute)
            {
                // The nominal diameter is only required at execute and compute stages, because
                // learning produces it.
                if (m_nominal.Diameter <= 0)
                    return CommandTestFailure.cmTestInvalidSetPoints;
            }

            // check for errors in the prehit parameters
            CommandTestFailure err = TestPrehit();
            if (err != CommandTestFailure.cmTestPass)
                return err;

            // check for errors in the clearance plane set-up
            err = TestClearancePlane(stage);
            if (err != CommandTestFailure.cmTestPass)
                return err;

            // Reaching this line means both prehit and clearance checks passed, so err is
            // cmTestPass.
            return err;
        }

        public override double GetSafeHeight()
        {
            // The height is the nominal centre projected on the tip normal (in part coordinates),
            // plus sphere radius, tip radius and prehit. For example, with a normal of (0,0,1),
            // centre z 10, radius 5, tip radius 1 and prehit 2, the result is 18.
            double[] v = m_tip.NormalVector;
            MachineToPart(false, v, ref v);
            return NCMath.dot(3, v, m_nominal.Position) + m_nominal.Radius +
                   m_tip.Radius_Measured + m_motion.m_prehit;
        }

        public override bool ClearanceHeightOkay(bool learning)
        {
            // With no clearance plane in use, any height is accepted.
            if (!m_useClearancePlane)
                return true;

            double[] v = m_tip.NormalVector;
            MachineToPart(false, v, ref v);

            double d = 0.0;
            if (learning)
                d = NCMath.dot(3, v, m_actual.Position) + m_actual.Radius;
            else
                d = NCMath.dot(3, v, m_nominal.Position) + m_nominal.Radius;
            // Learning checks against the measured centre and radius, which the nominal does not
            // yet hold.
            d = d + m_tip.Radius_Measured + m_motion.m_prehit;

            FeaturePlane plane = new FeaturePlane();
            ProgramsManager pm = Core.ProgramsManager;
            pm.ClearancePlaneForCommand(this, ref plane);

            // Check to see that the plane is being used, and that we are above it
            if (plane.ClearancePlaneUse && d > plane.Height)
            {
                m_status = CommandStatus.cmStatusError;
                AddError(ErrorLevel.cmError, FailureReason.cmFailClearancePlane);

                return false; // We are in the clearance plane
            }

            return true; // We are not in the clearance plane
        }

        public override void SetLearnClearancePlane()
        {
            ProgramsManager pm = Core.ProgramsManager;
            // The configured clearance plane is used when active. Otherwise, a height is derived
            // from the learned top point: the tip normal dotted with m_topCenterPt plus prehit,
            // without the part conversion used in GetSafeHeight. In either case the plane is then
            // switched on.
            pm.ClearancePlaneForCommand(this, ref m_clearancePlane);

            if (!m_clearancePlane.ClearancePlaneUse)
                {
                double[] v = new double[3];
                m_tip.NormalVector.CopyTo(v, 0);
                m_clearancePlane.Height = NCMath.dot(3, v, m_topCenterPt) + m_motion.m_prehit;
                }
                m_useClearancePlane = true;
            }

        public override bool Learn(int step)
        {
            m_learningStep = step;
            m_status = CommandStatus.cmStatusPreparing;

            if (!ClearanceAndFaceOkay()) return false;

            // The learning path only supports an end angle of exactly 90 degrees, the top pole,
            // even though TestParameters accepts other values from 0 to 90.
            if (m_levels[1] != 90.0) {
                m_status = CommandStatus.cmStatusError;
                AddError(ErrorLevel.cmError, FailureReason.cmFailSphereAngularLimits);
                return false;
            }

            double[] v1 = new double[3];
            double[] v2 = new double[3];
            double[] v3 = new double[3];
            double[] print1 = new double[3];
            double[] print2 = new double[3];

            double[] v5 = new double[2];
            // Every probe offset below scales with the measured tip radius r_m, not with the
            // sphere size.
            double r_m = m_tip.Radius_Measured;
            int req1 = 0, req2 = 0;

            switch (step)
            {
                //step 0: the top center has been learned before

                //learning points
                //the 1st point is the top center
                case 1:
                    // Step 1 resets the buffer, so it holds the top hit first and then one hit per
                    // later measuring step. By step 5 it holds four points for the fit.
                    m_numPointsInBuffer = 0;
                    m_pointBuffer.Reset();
                    //prepare v1 data, i.e. v1 = 0, 0, -dist
                    v1[2] = -m_searchDistance;
                    
                    req2 = req1 = CreatePrehitMeasureRequest(v2, v1, false, "", "");
                    m_executeManager.Execute(req1, req2);
                    break;

                //the 2nd point
                case 2:
                    // For example, with a tip radius of 1 and a search of 5, v2 is (2,0,0) and v1
                    // is (2,0,-5.15). The extra 0.15·r_m in depth allows for the sphere surface
                    // being lower away from the top.
                    v2[0] = 2.0 * r_m;
                    v2[1] = 0.0;
                    v2[2] = 0.0;
                    v2.CopyTo(v1,0);
                    v1[2] = -(m_searchDistance + 0.15 * r_m);

                    req2 = req1 = CreatePrehitMeasureRequest(v2, v1, false, "", "");
                    m_executeManager.Execute(req1, req2);
                    break;

                //the 3rd point
                case 3:
                    // At 120 degrees, with a tip radius of 1, v2 is (-1, 1.732, 0). The three side
                    // points are spaced evenly at 0, 120 and 240 degrees.
                    v2[0] = 2.0 * r_m * NCMath.DCos(120.0);
                    v2[1] = 2.0 * r_m * NCMath.DSin(120.0);
                    v2[2] = 0.0;
                    v2.CopyTo(v1, 0);
                    v1[2] = -(m_searchDistance + 0.15 * r_m);
                    
                    req2 = req1 = CreatePrehitMeasureRequest(v2, v1, false, "", "");
                    m_executeManager.Execute(req1, req2);
                    break;

                //the 4th point
                case 4:
                    v2[0] = 2.0 * r_m * NCMath.DCos(240.0);
                    v2[1] = 2.0 * r_m * NCMath.DSin(240.0);
                    v2[2] = 0.0;
                    v2.CopyTo(v1, 0);
                    v1[2] = -(m_searchDistance + 0.15 * r_m);

                    req2 = req1 = CreatePrehitMeasureRequest(v2, v1, false, "", "");
                    m_executeManager.Execute(req1, req2);
                    break;


                //the last one
                case 5:
                    // The last step takes no measurement: it moves back above the 240-degree point
                    // at the top height.
                    v2[0] = 2.0 * r_m * NCMath.DCos(240.0);
                    v2[1] = 2.0 * r_m * NCMath.DSin(240.0);
                    v2[2] = 0.0;

                    req1 = CreateMoveRequest(v2, "", "");
                    // In measure-again-in-synch mode no suspend is added, because Compute will
                    // immediately queue a full execution run.
                    if (m_measMode != MeasurementMode.cmCommandMeasAgainInSynch)
                        req2 = CreateSuspendRequest();
                    else
                        req2 = req1;

                    m_executeManager.Execute(req1, req2);
                    break;

            }

            return true;
        }

        public override void CopyLearnedToNominal()
        {
            // Both position and diameter pass through getSnapValue before they become the nominal.
            m_nominal.Position = getSnapValue(m_actual.Position);
            m_nominal.Diameter = getSnapValue(m_actual.Diameter);
        }


        public override bool ComputeGeometry(bool learning)
        {
            double r = 0.0;
            double e = 0.0;
            double[] ctr = new double[3];

            Bugout.WriteFile(DebugLevels.cmDebugHigh, "Sphere compute 1", false);
            // The first fit uses the raw, uncompensated points to get an approximate centre for
            // compensation.
            m_pointBuffer.TransferBuffer3D(false);

            // Any nonzero return from FitSphere is reported as a radius-too-small failure.
            if (NCMath.FitSphere(ref ctr, out r, out e) != 0)
            {
                AddError(ErrorLevel.cmError, FailureReason.cmFailRadiusTooSmall);
                Bugout.WriteFile(DebugLevels.cmDebugHigh, "Sphere compute" + FailureReason.cmFailRadiusTooSmall.ToString(), false);
                return false;
            }
            Bugout.WriteFile(DebugLevels.cmDebugHigh, "Sphere compute 2", false);

            double[] spt2err = new double[3];
            double[] spt2 = new double[3];

            for (int i = 0; i < m_numPointsInBuffer; ++i)
            {
                m_pointBuffer.GetUncompedPoint(i, ref spt2);
                // For each point, the normalised difference between the first-fit centre and that
                // point becomes the direction along which it is compensated, and the sphere is
                // then refitted.
                NCMath.vminus(3, ctr, spt2, ref spt2err);
                NCMath.normalize(3, ref spt2err);
                m_pointBuffer.CompensatePoint(i, spt2err);
            }
            m_pointBuffer.TransferBuffer3D(true);

            if (NCMath.FitSphere(ref ctr, out r, out e) != 0)
            {
                AddError(ErrorLevel.cmError, FailureReason.cmFailRadiusTooSmall);
                return false;
            }

            // The centre is fitted in feature coordinates and converted to part coordinates before
            // it is stored.
            FeatureToPart(true, ctr, ref ctr);
            m_actual.Position = ctr;
            m_actual.Radius = r;
            m_formError = e;
            // Only a real execution marks the feature as measured; learning results stay
            // unmeasured.
            if (!learning)
                m_isMeasured = true;

            // During learning the clearance check uses the freshly fitted actual values.
            if (learning && !ClearanceHeightOkay(true))
                return false;

            return true;
        }

        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // Local Variables
            bool okay = false;
            int req1 = 0;
            int req2 = 0;
            // End Local Variables

            SetPartTransform();
            // The execution frame is centred on the nominal centre rather than the learned top
            // point.
            BuildFeatureTransform(m_nominal.Position);
            
            if (suspendAfter)
                InitializeLastPosition();

            m_isMeasured = false;
            double[] spt = new double[3];

            // The point pattern comes from BuildExecutionQueueSphere, using m_numPointsToMeasure
            // and the nominal radius.
            okay = BuildExecutionQueueSphere(ref req1, ref req2, finding, m_numPointsToMeasure, spt, m_nominal.Radius);
            // Resetting this keeps Compute from taking its early manual-learn-point return during
            // execution.
            m_currentLearnPoint = -1;
            if (suspendAfter)
                req2 = CreateSuspendRequest();

            ExecuteQueue(req1, req2, CommandStatus.cmStatusRunning, true);

            return okay;
        }

        public override bool Compute(bool learning)
        {
            // While manual learn points are still being collected, Compute does nothing and
            // reports success.
            if (m_currentLearnPoint >= 0)
            {
                return true;
            }
            // Pass fail if no points to compute
            if (m_numPointsInBuffer < 1)
            {
                return false;
            }

            if (learning)
            {
                // Each completed point advances learning by one step: after step 4 it queues the
                // step-5 move, and the Compute after that move sets step 99. Any step below 99
                // returns true so learning continues. Steps other than 1 to 5 also return here.
                switch (m_learningStep)
                {
                    case 1:
                        Learn(2);
                        break;
                    case 2:
                        Learn(3);
                        break;
                    case 3:
                        Learn(4);
                        break;
                    case 4:
                        Learn(5);
                        break;
                    case 5:
                        m_learningStep = 99;
                        break;
                }

                if (m_learningStep < 99)
                    return true;
            }


            bool okay = ComputeGeometry(learning);

            // Status Preparing identifies the learning path, because Learn sets it and
            // BuildExecutionQueue does not.
            if (m_status == CommandStatus.cmStatusPreparing)
            {
                SetLearnClearancePlane();
                if (!okay)
                    m_status = CommandStatus.cmStatusError;
                else
                {
                    CopyLearnedToNominal();
                    // In synch mode a learned sphere is immediately measured again from its new
                    // nominal, with a suspend at the end.
                    if (m_measMode == MeasurementMode.cmCommandMeasAgainInSynch)
                    {
                        m_status = CommandStatus.cmStatusRunning;
                        BuildExecutionQueue(true, false);
                    }
                    else
                    {
                        m_status = CommandStatus.cmStatusComplete;
                    }
                }

            }
            else
            {
                if (!okay)
                    m_status = CommandStatus.cmStatusError;
                else
                {
                    // In synch mode, an executed measurement also refreshes the nominal from the
                    // actual.
                    if (m_measMode == MeasurementMode.cmCommandMeasAgainInSynch)
                    {
                        CopyLearnedToNominal();
                    }
                    m_status = CommandStatus.cmStatusComplete;
                }

            }

            // The buffer is cleared after every full computation, whether it succeeded or not.
            m_numPointsInBuffer = 0;
            m_pointBuffer.Reset();

            return okay;
        }

        public override bool Execute(bool suspend)
        {
            // The learn offset is only fetched when the run will suspend.
            if (suspend)
                GetLearnOffset();
            // Forcing measure-once mode keeps Compute from copying to the nominal or re-queueing
            // after an explicit Execute.
            m_measMode = MeasurementMode.cmCommandMeasOnce;

            return BuildExecutionQueue(suspend, false);
        }

        public override bool IsFeature()
        {
            // A sphere always counts as a feature and defines a point in every face, but never a
            // line.
            return true;
        }

        public override bool MeasuredUsableX()
        {
            // Each axis counts as usable only when its report flag is on.
            return m_report.ReportAxis.ReportX;
        }

        public override bool MeasuredUsableY()
        {
            return m_report.ReportAxis.ReportY;
        }

        public override bool MeasuredUsableZ()
        {
            return m_report.ReportAxis.ReportZ;
        }

        public override bool DefinesPointInFace(MeasurementFace face)
        {
            return true;
        }

        public override bool DefinesLineInFace(MeasurementFace face)
        {
            return false;
        }

        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();

            // evaluate the pass/fail conditions
            double[] nvalue = NominalReportPoint;
            double[] avalue = ActualReportPoint;

            // X, Y and Z are evaluated on the report points, D on the diameters, followed by the
            // form error.
            EvaluationStruct eval = m_report.getX();
            EvaluateParameter(ref eval, nvalue[0], avalue[0], true);

            eval = m_report.getY();
            EvaluateParameter(ref eval, nvalue[1], avalue[1], true);

            eval = m_report.getZ();
            EvaluateParameter(ref eval, nvalue[2], avalue[2], true);

            EvaluationStruct distEval = m_report.getD();
            EvaluateParameter(ref distEval, NominalDiameter, ActualDiameter, true);

            EvaluateFormParameter();
        }

        public override Command Clone()
        {
            // Local Variables
            ProgramsManager mgr = null;
            CommandFeature c = null;

            // Clone Feature
            mgr = Core.ProgramsManager;
            c = mgr.CreateCommand(Type, false, false, m_tip) as CommandFeature;

            CloneCommand(c);
            c.IDOD = IDOD;
            c.PointsToMeasure = PointsToMeasure;
            c.NominalDiameter = NominalDiameter;
            c.NominalMeasurePoint = NominalMeasurePoint;
            c.NominalNormal = NominalNormal;
          
            // Actual diameter and centre are copied only when this command has been executed;
            // otherwise the clone keeps its defaults.
            if (IsExecuted)
            {
                c.ActualDiameter = ActualDiameter;
                c.ActualMeasurePoint = ActualMeasurePoint;
            }
            // define levels
            c.Levels = Levels;

            c.CloneReport(m_report);
            CloneCommonProperties(c);

            return c;
        }
        

        public override void Save(XmlDocument xmlDoc, XmlNode xmlParent)
        {
            // Local Variables
            XmlElement elem = null;

            SaveCommons(xmlDoc, xmlParent);

            elem = xmlDoc.CreateElement("Center");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Nominal", m_nominal.Position, true, 3);

            elem = xmlDoc.CreateElement("Diameter");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Nominal", m_nominal.Diameter, true);

            elem = xmlDoc.CreateElement("Angles");
            xmlParent.AppendChild(elem);
            Save2DAngle(xmlDoc, elem, "StartAngle", Levels[0]);
            Save2DAngle(xmlDoc, elem, "EndAngle", Levels[1]);

            elem = xmlDoc.CreateElement("PointsToMeasure");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Value", PointsToMeasure, true);
            
            //report parameters are saved after file version 0
            if (ProgramsManager.FileVersion > 0)
            {
                SaveReportParameters(xmlDoc, xmlParent as XmlElement);
            }
            if (ProgramsManager.FileVersion > 8)
            {
                elem = xmlDoc.CreateElement("Search");
                xmlParent.AppendChild(elem);
                XMLUtilities.AddAttribute(xmlDoc, elem, "Distance", m_searchDistance, true);
            }
        }

        public override void Load(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            // Local Variables
            double value = 0.0;
            XmlElement elem = null;

            LoadCommons(xmlDoc, xmlParent);

            //Not to load form tolerance, use sphere default
            double[] tmpArray = new double[3];
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Center", "Nominal", ref tmpArray))
                m_nominal.Position = tmpArray;
            // Center and Diameter replace the nominals only when they are read successfully. As
            // the existing comment notes, the form tolerance is not loaded.
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Diameter", "Nominal", out value))
                m_nominal.Diameter = value;
          
            double[] levels = new double[2];
            elem = XMLUtilities.GetElement(xmlDoc, xmlParent, "Angles");
            Load2DAngle(xmlDoc, elem, "StartAngle", ref levels[0]);
            Load2DAngle(xmlDoc, elem, "EndAngle", ref levels[1]);

            //protect from missing End Angle attribute
            if (Math.Abs(levels[1] - levels[0]) < 2.5)
                levels[1] = levels[0] + 360.0;

            Levels = levels;

            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "PointsToMeasure", "Value", out m_numPointsToMeasure);

            //load report info
            LoadReportParameters(xmlDoc, xmlParent);

            //load search distance from file
            if (ProgramsManager.LoadedFileVersion > 8)
            {
                elem = XMLUtilities.GetElement(xmlDoc, xmlParent, "Search");
                XMLUtilities.GetAttribute(xmlDoc, elem, "Distance", ref m_searchDistance);
            }

        }

        public override void XmlOutput(XmlDocument xmlDoc, XmlNode xmlNode)
        {
            XmlElement elem = XMLUtilities.CreateElement(xmlDoc, xmlNode, "FeatureCmd", "Type", PCDObjectTypes.cmPCDFeatureSphere);

            XMLUtilities.AddProperty(xmlDoc, elem, "ID", DisplayName);
            // Centroids pass through ArrayToInchUnit, while the location outputs below use the raw
            // nominal and actual values.
            XMLUtilities.CreateElementXYZ(xmlDoc, elem, "TheoCentroid", GlobalUtility.ArrayToInchUnit(m_nominal.Position));
            XMLUtilities.CreateElementIJK(xmlDoc, elem, "TheoVector", m_nominal.Normal);
            XMLUtilities.CreateElementXYZ(xmlDoc, elem, "MeasCentroid", GlobalUtility.ArrayToInchUnit(m_actual.Position));


            //For Sphere dimension location
            if (MeasuredUsableX())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.cmPCDLocationDimXCoord,
                    "X", DisplayName, m_nominal.Position[0], m_actual.Position[0], m_report.getX().m_plusTol, m_report.getX().m_minusTol, DisplayName);
            }

            if (MeasuredUsableY())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.cmPCDLocationDimYCoord,
                    "Y", DisplayName, m_nominal.Position[1], m_actual.Position[1], m_report.getY().m_plusTol, m_report.getY().m_minusTol, DisplayName);
            }

            if (MeasuredUsableZ())
            {
                XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.cmPCDLocationDimZCoord,
                    "Z", DisplayName, m_nominal.Position[2], m_actual.Position[2], m_report.getZ().m_plusTol, m_report.getZ().m_minusTol, DisplayName);
            }

            // Diameter and sphericity are always written; X, Y and Z only when their report flags
            // allow. Sphericity uses 0 as its nominal and the form error as its actual.
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.cmPCDLocationDimDiameter,
                "D", DisplayName, m_nominal.Diameter, m_actual.Diameter, m_report.getD().m_plusTol, m_report.getD().m_minusTol, DisplayName);

            //For Sphere form location
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.cmPCDLocationFormSphericity,
                "Sphericity", DisplayName, 0.0, FormError, m_report.getForm().m_plusTol, m_report.getForm().m_minusTol, DisplayName);

        }

        public override bool NeedReported()
        {
            // Spheres always take part in reporting.
            return true;
        }
    }
}
