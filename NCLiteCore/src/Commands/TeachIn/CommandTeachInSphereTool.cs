/*
 * Teaches a sphere tool through the three-axis sphere work-offset command and adds a stem reading.
 * The first learn point is taken as the stem reading along with its ABC angles, and it is removed
 * before the base LearnMeasure runs. Once the base geometry has found the sphere center, the stem
 * vector is the normalized difference between that center and the stem point. BuildExecutionQueue,
 * used in learning, expresses the stem vector in feature coordinates and queues the rotary-table
 * calibration sphere pattern around the feature origin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utility.NC.Metrology;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using NCLiteCore.ExecuteManager;
using NCLiteCore.MathRoutines;
using Utilities;
using GlobalResource;


namespace NCLiteCore.Commands.TeachIn
{
    public class CommandTeachInSphereTool : CommandSet3AxesSphereWorkOffset
    {

        protected double[] m_stemPoint = new double[3]; // Hit

        private double[] m_stemVector = new double[3]; // Measured Stem Vector (From Start Angle)
        
        public CommandTeachInSphereTool(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
        {
            // Two prompts, shown in order: the stem reading, then the top position.
            m_learningMessages = new string[2];
            m_learnPointType = new LearnPointType[2];
            m_learningMessages[0] = GlobalResource.StringRes.MSG_SPH_TOOL_READ_STEM_DIR;
            m_learnPointType[0] = LearnPointType.RelativeMove;

            m_learningMessages[1] = GlobalResource.StringRes.MSG_SPHERE_POSITION_TOP_WRIST_FIND_CENTER;
            m_learnPointType[1] = LearnPointType.RelativeMove;
            m_useClearancePlane = false;
        }

        public double[] StemVector
        {
            get
            {
                return m_stemVector;
            }
            set
            {
                value.CopyTo(m_stemVector, 0);
            }
        }

        public override bool StartLearn()
        {
            base.StartLearn();
            // Overrides the count set by the base so that both prompts are shown.
            m_totalLearnPoints = 2;
            return true;
        }

        public override bool LearnMeasure()
        {
            double[] points = new double[3];

            // Point 0 is the stem reading; its position and ABC are kept before it is removed.
            m_pointBuffer.GetUncompedPoint(0, ref m_stemPoint);
            m_pointBuffer.GetABC(0, ref points);
            ActualABC = points;
            m_pointBuffer.RemovePoint(0); // Until the Sphere Center is found, only wristAngle data are put in the point buffer.

            return base.LearnMeasure();
        }

        public override bool ComputeGeometry(bool learning)
        {
            bool successful = base.ComputeGeometry(learning);
            if (successful)
            { // Assume ball is center mounted.  Uses the tooltip from above, not measured.
                double[] SphereCenter = new double[3];
                m_actual.Position.CopyTo(SphereCenter, 0);
                NCMath.vminus(3, SphereCenter, m_stemPoint, ref m_stemVector); // This vector is defined from a sphere center point to the clearance surface point.
                NCMath.normalize(3, ref m_stemVector);
            }
            return successful;
        }
        public override CommandTestFailure TestParameters(CommandTestStage stage)
        {
            // The checks require at least four points, a positive search distance and an accepted
            // prehit.
            if (m_numPointsToMeasure < 4)
                return CommandTestFailure.NumPointsLow;

            if (m_searchDistance <= 0.0)
                return CommandTestFailure.SearchDistance;

            CommandTestFailure tf = TestPrehit();
            if (tf != CommandTestFailure.None)
                return tf;

            return CommandTestFailure.None;
        }

        //This is only called in learning mode.
        public override bool BuildExecutionQueue(bool suspendAfter, bool finding)
        {
            // Transforms are rebuilt first, because the stem vector is converted into feature
            // coordinates below.
            SetPartTransform();
            BuildFeatureTransform(m_nominal.Position);

            bool successful = false;
            int tagStart = 0;
            int tagEnd = 0;

            if (suspendAfter)
                this.InitializeLastPosition();

            m_isMeasured = false;

            // holePosition stays at zero, which is the feature origin built from the nominal
            // position.
            double[] holePosition = new double[3];
            double[] Normal = new double[3];
            PartToFeature(false, StemVector, ref Normal); // normal for a cylinder is the normal used to the normal for the block top surface
            // The radius is the sphere radius plus the tip radius plus the prehit, for example
            // 12.5 + 1 + 2 = 15.5.
            double radius = m_nominal.Radius + m_tip.Radius_Nominal + PrehitDistance;
            successful = this.BuildExecutionQueueSphereForRotTableCalibration(ref tagStart, ref tagEnd, false, m_numPointsToMeasure,
                holePosition, Normal, m_nominal.Radius, radius);

            // Prompting ends once the measurement queue is built.
            m_currentLearnPoint = -1;

            if (suspendAfter)
                tagEnd = this.CreateSuspendRequest();

            this.ExecuteQueue(tagStart, tagEnd, CommandStatus.Done + 2,  true);
            return successful;
        }
        public override string FinalGuideMessage
        {
            get
            {
                return GlobalResource.StringRes.MSG_GO_MEASURE_EXECUTE;
            }
        }
    }
}
