using NCLiteCore.ExecuteManager;
using System;
using System.Collections.Generic;
using Utilities;
using Utility.NC.Metrology;
using NCLiteCore.MathRoutines;
using NCLiteCore.ReportAxesManager;
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;

namespace NCLiteCore.Commands.ConstructedFeature
{
    /// <summary>
    /// DMIS command filename:commandDist.
    /// See also:
    /// constructcmd.
    /// XDISTP command class.
    /// YDISTP command class.
    /// ZDISTP command class.
    /// PDISTP command class.
    /// OBDSTP command class.
    /// LDSTP command class.
    /// </summary>
    [Serializable]
    public class CommandDistance : ConstructCommand
    {

        private double[] m_distanceLineEndPoint;

        /// <summary>
        /// This is the nominal distance between the two features in the given axis.
        /// </summary>
        protected double m_nomdistance = 0.0;

        /// <summary>
        /// This is the actual distance between the two features in the given axis.
        /// </summary>
        protected double m_actualdistance = 0.0;

        /// <summary>
        /// distance type
        /// </summary>
        private TypeOfDistance m_distanceType;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandID"></param>
        public CommandDistance(int commandID, TipObject tip) : base(commandID, tip)
        {
            m_commandType = CommandType.CMD_TYPE_CONSTRUCT_DISTANCE;
            m_distanceLineEndPoint = new double[3];
        }

        /// <summary>
        /// Returns true, because this is a distance command object.
        /// </summary>
        /// <returns></returns>
        public override bool IsDiemension()
        {
            return true;
        }


        /// <summary>
        /// Returns and Sets the type of DistanceOption.
        /// </summary>
        public TypeOfDistance DistanceOption
        {
            get { return m_distanceType; }
            set { m_distanceType = value; }
        }


        /// <summary>
        /// Returns and Sets the Nominal Distance.
        /// </summary>
        public double NominalDistanceBetween
        {
            get { return m_nomdistance; }
            set { m_nomdistance = value; }
        }

        /// <summary>
        /// Returns and sets the actual distance.
        /// </summary>
        public double ActualDistanceBetween
        {
            get { return m_actualdistance; }
            set { m_actualdistance = value; }
        }



        /// <summary>
        /// Returns the endpoint of the distance line between the features.
        /// </summary>
        public double[] DistanceLineEndPoint
        {
            get
            {
                // A copy is returned so callers cannot alter the stored end point.
                double[] result = new double[3];
                m_distanceLineEndPoint.CopyTo(result, 0);
                return result;
            }
        }

        /// <summary>
        /// When Update Parameters, you must clear the construction result.
        /// </summary>
        public override void ClearConstructionResults()
        {
            // Only the actual value is cleared; the nominal is kept so that a construction without
            // overrideNominal retains the user's nominal.
            m_actualdistance = 0.0;
        }

        /// <summary>
        /// Constructs
        /// </summary>
        /// <param name="OverrideNominal"></param>
        /// <returns></returns>
        public override bool Construct(bool overrideNominal)
        {
            // Clear the construction results
            bool bRet = false;
            ClearConstructionResults();
            m_isCreationCompleted = false;

            // Exactly two features are required; more or fewer sets a message for the operator and
            // returns false without touching the status.
            if (m_Features.Count > 2)
            {
                m_cmdMsg = StringRes.MSG_OVER_FEATURE_COUNT;
                return bRet;
            }
            else if (m_Features.Count < 2)
            {
                m_cmdMsg = StringRes.PCD_SELECT_FEATURES_TO_CONSTRUCT;
                return bRet;
            }

            Command firstCmd = m_Features[0];
            Command secondCmd = m_Features[1];
            // With a null entry the construction is not marked complete and the failure message is
            // set.
            if (firstCmd != null && secondCmd != null)
            {
                bRet = ConstructDistance(firstCmd, secondCmd, true);
                m_isCreationCompleted = true;
            }

            if (!bRet)
                m_cmdMsg = StringRes.MSG_CONSTRUCTION_FAILED;

            TriggerUI();

            // Report parameters are rebuilt even after a failed construction, so the report shows
            // the cleared zero actual value.
            base.BuildReportParameters();

            return bRet;
        }

        /// <summary>
        /// Construct1DDistance and returns true/false.
        /// </summary>
        /// <param name="firstCmd">First selected command for distance</param>
        /// <param name="secondCmd">Second selected command for distance</param>
        /// <param name="direction">Direction Type</param>
        /// <param name="overrideNominal"></param>
        /// <returns></returns>
        private bool Construct1DDistance(Command firstCmd, Command secondCmd, DirectionType direction, bool overrideNominal)
        {
            double[] pointA = new double[3], pointB = new double[3];
            int dir = (int)direction;
            // When the second feature is a constructed surface, the first point is projected onto
            // that plane and the distance is measured to the projection rather than to the
            // surface's own construction point.
            bool bProjection = (secondCmd.Type == CommandType.CMD_TYPE_CONSTRUCT_SURFACE) ? true : false;

            firstCmd.NominalConstructionPoint.CopyTo(pointA, 0);
            if (bProjection == true)
                GetProjectPoint(pointA, secondCmd.NominalConstructionPoint, secondCmd.NominalNormal, ref pointB);
            else
                secondCmd.NominalConstructionPoint.CopyTo(pointB, 0);

            // The nominal distance is unsigned along the chosen axis, so swapping the two features
            // gives the same value; for example X of 10.0 and 4.5 gives 5.5 either way.
            double dist = Math.Abs(pointA[dir] - pointB[dir]);
            if (overrideNominal == true)
                m_nomdistance = dist;

            double[] epoint = new double[3], vec = new double[3];
            int index = dir;
            vec[index] = 1.0;
            // Here the signed difference is used so the drawn line runs from the first feature
            // toward the second; with first X 10.0 and second X 4.5 the end point is 5.5 back
            // along X, at X 4.5.
            dist = pointB[dir] - pointA[dir];
            NCMath.delta(firstCmd.NominalConstructionPoint, dist, vec, ref epoint);
            epoint.CopyTo(this.m_distanceLineEndPoint, 0);
            // Actual values are taken only when every feature command is complete; a non-feature
            // command such as a construction is accepted as it is. Otherwise the actual distance
            // stays at the zero set by ClearConstructionResults and the status is left unchanged.
            if ((!(firstCmd is CommandFeature)) || (firstCmd is CommandFeature && firstCmd.Status == CommandStatus.CMD_COMPLETE))
                if ((!(secondCmd is CommandFeature)) || (secondCmd is CommandFeature && secondCmd.Status == CommandStatus.CMD_COMPLETE))
                {
                    firstCmd.ActualConstructionPoint.CopyTo(pointA, 0);
                    if (bProjection == true)
                        GetProjectPoint(pointA, secondCmd.ActualConstructionPoint, secondCmd.ActualNormal, ref pointB);
                    else
                        secondCmd.ActualConstructionPoint.CopyTo(pointB, 0);
                    m_actualdistance = Math.Abs(pointA[dir] - pointB[dir]);
                    m_status = CommandStatus.CMD_COMPLETE;
                }

            return true;
        }

        /// <summary>
        /// Construct3DDistance and returns true/false - 3D distance,2D feature to point,distance to line
        /// </summary>
        /// <param name="firstCmd"></param>
        /// <param name="secondCmd"></param>
        /// <param name="overrideNominal"></param>
        /// <returns></returns>
        private bool Construct3DDistance(Command firstCmd, Command secondCmd, bool overrideNominal)
        {
            double[] pointA = new double[3], pointB = new double[3];
            bool bProjection = secondCmd.Type == CommandType.CMD_TYPE_CONSTRUCT_SURFACE;
            if (secondCmd.BasicType == FeatureBasicType.FEAT_2D)
            {
                firstCmd.NominalConstructionPoint.CopyTo(pointA, 0);
                if (bProjection == true)
                    GetProjectPoint(pointA, secondCmd.NominalConstructionPoint, secondCmd.NominalNormal, ref pointB);
                else
                    secondCmd.NominalConstructionPoint.CopyTo(pointB, 0);

                double dist = NCMath.PointPointDistance(pointA, pointB);
                pointB.CopyTo(m_distanceLineEndPoint, 0);
                if (overrideNominal == true)
                    m_nomdistance = dist;

                if ((!(firstCmd is CommandFeature)) || (firstCmd is CommandFeature && firstCmd.Status == CommandStatus.CMD_COMPLETE))
                    if ((!(secondCmd is CommandFeature)) || (secondCmd is CommandFeature && secondCmd.Status == CommandStatus.CMD_COMPLETE))
                    {
                        firstCmd.ActualConstructionPoint.CopyTo(pointA, 0);
                        if (bProjection == true)
                            GetProjectPoint(pointA, secondCmd.ActualConstructionPoint, secondCmd.ActualNormal, ref pointB);
                        else
                            secondCmd.ActualConstructionPoint.CopyTo(pointB, 0);
                        m_actualdistance = NCMath.PointPointDistance(pointA, pointB);
                        m_status = CommandStatus.CMD_COMPLETE;
                    }

            }
            else if (secondCmd.BasicType == FeatureBasicType.FEAT_1D)
            {

                double[] linePt = new double[3];
                // For a line feature the distance is the perpendicular distance from the first
                // point to the line, and the foot point on the line becomes the end of the drawn
                // distance line.
                double uDist = NCMath.PointLineDistance(secondCmd.NominalConstructionPoint, secondCmd.NominalDirection, firstCmd.NominalConstructionPoint, ref linePt);
                linePt.CopyTo(this.m_distanceLineEndPoint, 0);
                if (overrideNominal == true)
                    m_nomdistance = uDist;
                if ((!(firstCmd is CommandFeature)) || (firstCmd is CommandFeature && firstCmd.Status == CommandStatus.CMD_COMPLETE))
                    if ((!(secondCmd is CommandFeature)) || (secondCmd is CommandFeature && secondCmd.Status == CommandStatus.CMD_COMPLETE))
                    {

                        double[] actlinepoint = new double[3];
                        // The foot point of the actual distance is not stored; the distance line
                        // always follows the nominal geometry.
                        m_actualdistance = NCMath.PointLineDistance(secondCmd.ActualConstructionPoint, secondCmd.ActualDirection, firstCmd.ActualConstructionPoint, ref actlinepoint);
                        m_status = CommandStatus.CMD_COMPLETE;
                    }

            }
            else
            {
                m_status = Utilities.CommandStatus.CMD_ERROR;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Construct2DDistance and returns true/false - 2D distance,2D feature to point,distance to line
        /// </summary>
        /// <param name="axNumber"></param>
        /// <param name="firstCmd"></param>
        /// <param name="secondCmd"></param>
        /// <param name="overrideNominal"></param>
        /// <returns></returns>
        private bool Construct2DDistance(int axNumber, Command firstCmd, Command secondCmd, bool overrideNominal)
        {
            double[] pointA = new double[3], pointB = new double[3];
            bool bProjection = secondCmd.Type == CommandType.CMD_TYPE_CONSTRUCT_SURFACE;
            if (secondCmd.BasicType == FeatureBasicType.FEAT_2D)
            {
                firstCmd.NominalConstructionPoint.CopyTo(pointA, 0);
                if (bProjection == true)
                    GetProjectPoint(pointA, secondCmd.NominalConstructionPoint, secondCmd.NominalNormal, ref pointB);
                else
                    secondCmd.NominalConstructionPoint.CopyTo(pointB, 0);

                double dist = NCMath.PointPointDistance2D(axNumber, pointA, pointB);
                pointB.CopyTo(m_distanceLineEndPoint, 0);
                if (overrideNominal == true)
                    m_nomdistance = dist;
                if ((!(firstCmd is CommandFeature)) || (firstCmd is CommandFeature && firstCmd.Status == CommandStatus.CMD_COMPLETE))
                    if ((!(secondCmd is CommandFeature)) || (secondCmd is CommandFeature && secondCmd.Status == CommandStatus.CMD_COMPLETE))
                    {
                        firstCmd.ActualConstructionPoint.CopyTo(pointA, 0);
                        if (bProjection == true)
                            GetProjectPoint(pointA, secondCmd.ActualConstructionPoint, secondCmd.ActualNormal, ref pointB);
                        else
                            secondCmd.ActualConstructionPoint.CopyTo(pointB, 0);
                        m_actualdistance = NCMath.PointPointDistance2D(axNumber, pointA, pointB);
                        m_status = CommandStatus.CMD_COMPLETE;
                    }
            }
            else if (secondCmd.BasicType == FeatureBasicType.FEAT_1D)
            {

                double[] linePt = new double[3];
                double uDist = NCMath.PointLineDistance2D(axNumber, secondCmd.NominalConstructionPoint, secondCmd.NominalDirection, firstCmd.NominalConstructionPoint, ref linePt);
                linePt.CopyTo(this.m_distanceLineEndPoint, 0);
                if (overrideNominal == true)
                    m_nomdistance = uDist;
                if ((!(firstCmd is CommandFeature)) || (firstCmd is CommandFeature && firstCmd.Status == CommandStatus.CMD_COMPLETE))
                    if ((!(secondCmd is CommandFeature)) || (secondCmd is CommandFeature && secondCmd.Status == CommandStatus.CMD_COMPLETE))
                    {

                        double[] actlinepoint = new double[3];
                        m_actualdistance = NCMath.PointLineDistance2D(axNumber, secondCmd.ActualConstructionPoint, secondCmd.ActualDirection, firstCmd.ActualConstructionPoint, ref actlinepoint);
                        m_status = CommandStatus.CMD_COMPLETE;
                    }
            }
            else
            {
                m_status = Utilities.CommandStatus.CMD_ERROR;
                return false;
            }

            return true;
        }

        /// <param name="targetPoint"></param>
        /// <param name="vectorPoint"></param>
        /// <param name="vector"></param>
        /// <param name="projectPoint"></param>
        private void GetProjectPoint(double[] targetPoint, double[] vectorPoint, double[] vector, ref double[] projectPoint)
        {
            NCMath.PointProjectPlane(vectorPoint, vector, targetPoint, ref projectPoint);
        }


        /// <summary>
        /// Fuction to cancel this command.
        /// </summary>
        public override void Abort()
        {
            // No features are supposed to be cleared. But for error situations, we may need to undo the select
            m_nomdistance = 0.0;
            m_actualdistance = 0.0;
            // The feature list is emptied, so a later Construct fails until features are selected
            // again.
            m_Features.Clear();
            m_status = Utilities.CommandStatus.CMD_EMPTY;
            m_isCreationCompleted = false;
        }


        /// <summary>
        /// This is entry point. This constructs the distance when both features are complete.
        /// </summary>
        /// <param name="suspendAfter">true if execution should be stopped after move</param>
        /// <returns>Returns true or false. </returns>
        public override bool Execute(bool suspendAfter)
        {
            bool bRet = false;

            // Execute does not check the count the way Construct does; any count other than two is
            // an error status.
            if (m_Features.Count != 2)
            {
                m_status = Utilities.CommandStatus.CMD_ERROR;
                return bRet;
            }

            Command firstCmd = m_Features[0];
            Command secondCmd = m_Features[1];
            if (firstCmd == null || secondCmd == null)
            {
                m_status = Utilities.CommandStatus.CMD_ERROR;
                return bRet;
            }

            // features has to be complete to construct distance.
            if (firstCmd.Status == CommandStatus.CMD_COMPLETE && secondCmd.Status == CommandStatus.CMD_COMPLETE)
            {
                // Execution never overrides the nominal; only interactive construction through
                // Construct does.
                bRet = ConstructDistance(firstCmd, secondCmd, false);
            }
            else
            {
                m_status = Utilities.CommandStatus.CMD_SUSPENDED;
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// We select features, and it will constrcut distance.
        /// </summary>
        /// <param name="firstCmd"></param>
        /// <param name="secondCmd"></param>
        private bool ConstructDistance(Command firstCmd, Command secondCmd, bool overrideNominal)
        {
            bool bRet = false;
            switch (DistanceOption)
            {
                case TypeOfDistance.DIST_TYPE_3D:
                    // DIST_TYPE_3D is the XY distance: the planar routine about m_third, while the
                    // N option, the 3D distance, is the one that uses the full spatial distance.
                    bRet = Construct2DDistance(m_third, firstCmd, secondCmd, overrideNominal);
                    break;
                case TypeOfDistance.DIST_TYPE_DIA:
                    bRet = Construct2DDistance(m_major, firstCmd, secondCmd, overrideNominal);
                    break;
                case TypeOfDistance.DIST_TYPE_DIA2:
                    bRet = Construct2DDistance(m_minor, firstCmd, secondCmd, overrideNominal);
                    break;
                case TypeOfDistance.DIST_TYPE_X:
                    bRet = Construct1DDistance(firstCmd, secondCmd, DirectionType.DIR_TYPE_X, overrideNominal);
                    break;
                case TypeOfDistance.DIST_TYPE_Y:
                    bRet = Construct1DDistance(firstCmd, secondCmd, DirectionType.DIR_TYPE_Y, overrideNominal);
                    break;
                case TypeOfDistance.DIST_TYPE_Z:
                    bRet = Construct1DDistance(firstCmd, secondCmd, DirectionType.DIR_TYPE_Z, overrideNominal);
                    break;
                case TypeOfDistance.DIST_TYPE_N:
                    bRet = Construct3DDistance(firstCmd, secondCmd, overrideNominal);
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Test the Command Parameters
        /// </summary>
        /// <param name="eStage"></param>
        /// <returns></returns>
        public override CommandTestFailure TestParameters(Utilities.CommandTestStage stage)
        {
            return Utilities.CommandTestFailure.TEST_NO_FAILURE;
        }

        /// <summary>
        /// copies this command data into the passed in pFeat command.
        /// </summary>
        /// <param name="featCmd">Command pointer to command that has been created and 
        /// need to copy this command into.
        /// The command has already been created.</param>
        public override void CopyTo(ref Command featCmd)
        {
            if (featCmd != null && featCmd is CommandDistance)
            {
                CommandDistance cmdDistance = featCmd as CommandDistance;
                cmdDistance.ClearFeatures();
                cmdDistance.AddFeature(FirstCommand.DisplayName);
                cmdDistance.AddFeature(SecondCommand.DisplayName);
                cmdDistance.DistanceOption = DistanceOption;
                cmdDistance.NominalDistanceBetween = m_nomdistance;
                cmdDistance.ActualDistanceBetween = m_actualdistance;
                cmdDistance.CloneReport(m_report);
                base.CopyTo(ref featCmd);
            }
        }

        /// <summary>
        /// Clones (or copies) the current command so that another command 
        /// with the same parameters.
        /// </summary>
        /// <returns>The new command object cloned</returns>
        public override Command Clone()
        {
            ProgramsManager progMgr = Core.ProgramsManager;
            CommandDistance cmdDistance = progMgr.CreateCommand(this.Type,false,false, m_tip) as CommandDistance;
            cmdDistance.Comment = Comment;
            Command cmd = cmdDistance;
            this.CopyTo(ref cmd);
            return cmdDistance;
        }

        /// <summary>
        /// Overrides UpdateNominals to update the nominals.
        /// Updates the nominal values(excludes the project and the actual ones.
        /// </summary>
        /// <param name="report"></param>
        public override void UpdateNominals(ReportParameters report)
        {
            if (report != null)
            {
                m_report.Clone(report);
                //Get the pointer to the evaluation structure from the report
                EvaluationStruct eval = report.getDistanceBetween();
                m_nomdistance = eval.m_nominal;

                NCLiteCore.ReportAxesManager.ReportAxesManager axisManager = Core.ReportAxesManager;
                axisManager.getAxisObjectByType(m_commandType ,out ReportAxisObject axisObject);
                ReportAxisListClass axesArray = report.ReportAxis;  // to get machine axes data
                // address of the default array held within object - to update
                axisObject.UpdateAxesDefault(ref axesArray);
            }
        }

        /// <summary>
        /// Name to display in the Report List
        /// </summary>
        public override string ReportCommandName
        {
            get
            {
                return string.Format(StringRes.PCD_REPORT_NAME_FORMAT, DisplayName, FirstCommand.DisplayName, SecondCommand.DisplayName);
            }
        }

        protected override bool ReportDefaultAxisAvailable(Kinematics.MachineAxesEnum axis)
        {
            return false;
        }


        protected override void BuildReportParameters()
        {
            base.BuildReportParameters();
            EvaluationStruct eval = m_report.getDistanceBetween();
            if (eval is DistanceEvaluationStruct)
            {
                DistanceEvaluationStruct distEval = eval as DistanceEvaluationStruct;
                distEval.DistanceType = DistanceOption;
            }
            // The nominal and actual are evaluated against the report tolerances after the
            // distance type is set on the evaluation.
            EvaluateParameter(ref eval, m_nomdistance, m_actualdistance, true);
        }



        /// <summary>
        /// Saves the Command to the Xml
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="node"></param>
        public override void Save(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlParent)
        {
            System.Xml.XmlElement elem = null;
            SaveCommons(xmlDoc, xmlParent);

            elem = xmlDoc.CreateElement("FirstFeature");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Name", FirstCommand.DisplayName, true);

            elem = xmlDoc.CreateElement("SecondFeature");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Name", SecondCommand.DisplayName, true);

            elem = xmlDoc.CreateElement("DistanceType");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "ConstrutType", m_distanceType.ToString(), true);

            elem = xmlDoc.CreateElement("Distance");
            xmlParent.AppendChild(elem);
            XMLUtilities.AddAttribute(xmlDoc, elem, "Value", m_nomdistance, true);
            SaveReportParameters(xmlDoc, xmlParent as System.Xml.XmlElement);
        }


        /// <summary>
        /// Loads the Command from the Xml
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="element"></param>
        public override void Load(System.Xml.XmlDocument xmlDoc, System.Xml.XmlElement xmlParent)
        {
            LoadCommons(xmlDoc, xmlParent);

            // First Feature
            string val = "";
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "FirstFeature", "Name", out val))
                this.AddFeature(val);

            // Second Feature
            if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "SecondFeature", "Name", out val))
                this.AddFeature(val);
            // The distance type is read only from files whose version is above 215; older files
            // keep the default option.
            if (ProgramsManager.LoadedFileVersion > 215)
            {
                if (XMLUtilities.GetElementValue(xmlDoc, xmlParent, "DistanceType", "ConstrutType", out string distType))
                    m_distanceType = (TypeOfDistance)Enum.Parse(typeof(TypeOfDistance), distType);
            }
            // Only the nominal distance is stored in the file; the actual value is recomputed on
            // construction.
            XMLUtilities.GetElementValue(xmlDoc, xmlParent, "Distance", "Value", out m_nomdistance);
            LoadReportParameters(xmlDoc, xmlParent);
        }

        #region OutputRoutines
        public override void XmlOutput(System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlNode)
        {
            string constructName = string.Format("|{0}|", GlobalEnumToString.TypeOfDistanceToString[DistanceOption]);
            XMLUtilities.AddLocationOutput(xmlDoc, xmlNode, PCDObjectTypes.OT_DISTANCE, constructName, DisplayName, m_nomdistance, m_actualdistance,
                m_report.getDistanceBetween().m_plusTol, m_report.getDistanceBetween().m_minusTol, DisplayName, FirstCommand.DisplayName, SecondCommand.DisplayName);
        }
        #endregion

        public override bool NeedReported()
        {
            return true;
        }
    }
}
