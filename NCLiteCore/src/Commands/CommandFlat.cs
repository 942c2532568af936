/*
 * Sets up a rotary-table measurement of a flat and converts between its width and the table
 * rotation that width spans at the probe's distance from the table center. The constructor
 * registers one runout learn prompt. The two overrides are inverses of each other.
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

	public class CommandFlat : AbstractCommandRotaryMeasure
	{
  
        public CommandFlat(ref ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)
		{
			m_categoryType = CommandType.FLAT;
			m_createdType = CommandType.ROTARYMEASURE;

			m_nominal = new FeatureFlat();
			m_actual  = new FeatureFlat();

			m_learningMessages = new string[1];
			m_learnPointType = new LearnPointType[1];
			m_learningMessages[0] = StringRes.MSG_FLAT_LEARN;
			m_learnPointType [0] = LearnPointType.Runout;
		}

        protected override double CaculateIncludeAngle(double distanceTip2TableCenter)
        {
            double includeAngle = 0.0;
            // Half the width over the distance is the sine of half the angle: width 10 at distance
            // 10 gives asin(0.5) = 30, so the included angle is 60.
            includeAngle = 2 * NCMath.DAsin(m_width / 2 / distanceTip2TableCenter);
            return includeAngle;
        }

        protected override double CaculateWidth(double includeAngle)
        {
            // Abs keeps the width positive when the included angle is negative.
            return System.Math.Abs(2 * m_distanceTip2TableCenter * NCMath.DSin(includeAngle / 2.0));
        }

        public override void SetLearnClearancePlane()
        {
            ProgramsManager programsManager = Core.ProgramsManager;
            programsManager.ClearancePlaneForCommand(this, ref m_clearancePlane);
            m_useClearancePlane = true;
        }
    }
}
