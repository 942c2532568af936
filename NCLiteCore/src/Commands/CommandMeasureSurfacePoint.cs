/*
 * Sets up a one-point measurement command. The constructor gives it a single point to measure on a
 * single level, with new nominal and actual point features and one learn step. The prompt and mode
 * of that learn step depend on Core.ManualPoints().
 */
using System;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using GlobalResource;
using LicenseModelLib;
using Utility.NC.Metrology;
using NCLiteCore.Features;

namespace NCLiteCore.Commands
{
    public class CommandMeasureSurfacePoint : CommandPoint
    {

        public CommandMeasureSurfacePoint(ref ExecuteManager.ExecuteManagerClass executeManager, int commandID, CommandType ctype, TipObject tip)
            : base(ref executeManager, commandID, ctype, tip)

        {
            m_categoryType = CommandType.MEASURE;
            m_createdType = CommandType.MEASURE_POINT;
            m_nominal = new FeaturePoint();
            m_actual = new FeaturePoint();
            m_commandType = ctype;
            m_numPointsToMeasure = 1;
            m_numPointsInBuffer = 0;

            m_pointsPerLevel = 1;
            m_numLevels = 1;

            m_currentLearnPoint = -1;
            m_totalLearnPoints = 0;
            m_learningMessages = new String[1];
            m_learnPointType = new LearnPointType[1];
            // With manual points on, the single learn step uses the point-measure prompt and the
            // SINGLE type; otherwise it uses the first skewed-point prompt and the MANUAL type.
            if (Core.ManualPoints())
            {
                m_learningMessages[0] = StringRes.MSG_POINT_MEASURE;
                m_learnPointType[0] = LearnPointType.SINGLE;
            }
            else
            {
                m_learningMessages[0] = StringRes.MSG_SKEWED_POINT_POS1;
                m_learnPointType[0] = LearnPointType.MANUAL;
            }

        }
    }
}
