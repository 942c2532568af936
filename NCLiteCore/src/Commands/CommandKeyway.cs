/*
 * Sets up a rotary-table measurement of a keyway, where the probe sits inside the slot. Width and
 * included angle are converted with the tip radius taken away, the opposite of the key. The
 * geometry also records the first touch position in part coordinates. A clearance check marks the
 * command as failed when the safe height is above the clearance plane.
 */
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;
using NCLiteCore.ExecuteManager;
using NCLiteCore.Features;
using NCLiteCore.MathRoutines;
using Kinematics;
using NCLiteCore.MathRoutines;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;

namespace NCLiteCore.Commands
{

	public class CommandKeyway : AbstractCommandRotaryMeasure
	{
        public CommandKeyway(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
		{
			m_categoryType = CommandType.KEYWAY;
			m_createdType = CommandType.ROTARYMEASURE;

			m_nominal = new FeatureKeyWay(); 
			m_actual  = new FeatureKeyWay();

			m_learningMessages = new string[1];
			m_learnPointType = new LearnPointType[1];
			m_learningMessages[0] = StringRes.MSG_KEYWAY_LEARN;
			m_learnPointType[0] = LearnPointType.Runout;
		}

        public override bool ComputeGeometry(bool learning)
        {
            // The base computation sets the angle and width; the first uncompensated touch,
            // converted from feature to part coordinates in place, becomes the actual position.
            base.ComputeGeometry(learning);

            double[] point = new double[3];
            m_pointBuffer.GetUncompedPoint(0, ref point);
            FeatureToPart(true, point, ref point);

            m_actual.Position = point;
            return true;
        }

        protected override double CaculateIncludeAngle(double distanceTip2TableCenter)
        {
            double includeAngle = 0.0;
            // The probe centre is one radius inside each wall: width 10, radius 1, distance 8
            // gives (5 - 1) / 8 = 0.5, so the included angle is 60.
            includeAngle = 2 * NCMath.DAsin((m_width / 2 - m_tip.Radius_Measured) / distanceTip2TableCenter);
            return includeAngle;
        }

        protected override double CaculateWidth(double includeAngle)
        {
            double distanceTip2TableCenter = getDistanceToTableCenter();

            // This inverts CaculateIncludeAngle: 8 · sin 30 + 1 = 5, width 10. The distance is
            // read again instead of taken from m_distanceTip2TableCenter.
            return System.Math.Abs(2.0 * (distanceTip2TableCenter * NCMath.DSin(includeAngle / 2.0) + this.m_tip.Radius_Measured));
        }

        public override bool ClearanceHeightOkay(bool learning)
        {
            double safeZ = 0.0;
            safeZ = GetSafeHeight();
            FeaturePlane clearancePlane = new FeaturePlane();
            ProgramsManager programsManager = Core.ProgramsManager;
            programsManager.ClearancePlaneForCommand(this, ref clearancePlane);

            // A safe height above the clearance plane sets Error and records NEEDS_REHIT.
            if (safeZ > clearancePlane.Height)
            {
                m_status = CommandStatus.Error;
                AddError(ErrorLevel.COMMAND_ERROR, FailureReason.NEEDS_REHIT);
                return false;
            }

            return true;
        }

        public override void SetLearnClearancePlane()
        {
            ProgramsManager programsManager = Core.ProgramsManager;
            programsManager.ClearancePlaneForCommand(this, ref m_clearancePlane);
            m_useClearancePlane = true;
        }
    }
}
