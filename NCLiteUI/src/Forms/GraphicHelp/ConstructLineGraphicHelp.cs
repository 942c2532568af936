using NCLiteCore.Commands;
using Utility.NC.Metrology;
using NCLiteCore.MathRoutines;
using NCLiteCore.Commands.ConstructedFeature;

namespace NCLiteUI.Forms.GraphicHelp
{
    /// <summary>
    /// Construct Line Graphic draw the line between feature pattern
    /// </summary>
    public class ConstructLineGraphicHelp : ConstructionGraphicHelp
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ConstructLineGraphicHelp()
        { }

        /// <summary>
        /// Init construct line graphic help
        /// </summary>
        /// <param name="ccmd">The cmd.</param>
        public void InitConstructLineGraphicHelp(CommandConstructLine ccmd)
        {
            m_drawCenterPosition = new double[3];
            m_maxRadius = 0;
            m_cmd1 = ccmd.Features[0];
            m_cmd2 = ccmd.Features[1];
            // Centres on the midpoint of the two points. The spread is half their distance, so
            // identical points give 0 and fall back to the fixed scale.
            m_drawCenterPosition = compute2DLineCenter(m_cmd1.NominalMeasurePoint, m_cmd2.NominalMeasurePoint, ref m_maxRadius);
        }

        /// <summary>
        /// Create the construct line graphic
        /// </summary>
        protected override void DrawConstruct()
        {
            double[] pos1 = new double[3];
            double[] pos2 = new double[3];
            NCLiteCore.MathRoutines.NCMath.vminus(2, m_drawCenterPosition, m_cmd1.NominalMeasurePoint, ref pos1);
            NCLiteCore.MathRoutines.NCMath.vminus(2, m_drawCenterPosition, m_cmd2.NominalMeasurePoint, ref pos2);

            DrawConstructLine(pos1, pos2);
        }
    }
}
