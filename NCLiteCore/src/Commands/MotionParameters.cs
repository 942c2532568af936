/*
 * Holds motion speeds and pre-hit settings with fixed defaults; when Core.GlobalManager is
 * non-null the constructor overwrites most of them, so each instance reflects the manager's values
 * at construction.
 */
namespace NCLiteCore.Commands
{
    public class MotionParameters
    {
        public double m_prehitAngle = 2.0;
        /// <summary>
        /// Keeps this default even when a manager exists, because the constructor never assigns it.
        /// </summary>
        public double m_prehit = 5.0;
        public double m_moveSpeed = 2500.0;
        public double m_findingSpeed = 100.0;
        public double m_rotationSpeed = 100.0;
        public double m_RotaryMeasureSpeed = 100.0;

        public MotionParameters()
        {
            var tool = Core.GlobalManager;
            if (tool != null)
            {
                m_prehitAngle = tool.PreHitAngle;
                m_moveSpeed = tool.TraverseFeedRate;
                m_findingSpeed = tool.FindingFeedRate;
                m_rotationSpeed = tool.RotationSpeed;
                // Rotary measuring gets the same finding feed rate as m_findingSpeed.
                m_RotaryMeasureSpeed = tool.FindingFeedRate;
            }
        }
    }
}
