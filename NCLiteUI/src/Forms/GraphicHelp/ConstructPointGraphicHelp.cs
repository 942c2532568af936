/*
 * Draws a constructed point with the two features it was built from. Init keeps both features by
 * reference, copies the command's point and centres the drawing on the centroid of the relevant
 * points. The base display list draws both features, then DrawConstruct draws the point in blue at
 * a larger size than feature points.
 */
using System;
using System.Collections.Generic;
using NCLiteCore.Commands;
using Utility.NC.Metrology;
using NCLiteCore.MathRoutines;
using NCLiteCore.Commands.ConstructedFeature;

namespace NCLiteUI.Forms.GraphicHelp
{
    /// <summary>
    /// Construct Point Graphic draw the constructed point beside its feature patterns
    /// </summary>
    public class ConstructPointGraphicHelp : ConstructionGraphicHelp
    {
        /// <summary>
        /// The constructed point.
        /// </summary>
        private double[] m_constructPoint;

        /// <summary>
        /// constructor
        /// </summary>
        public ConstructPointGraphicHelp()
        { }

        /// <summary>
        /// Init construct point graphic help
        /// </summary>
        /// <param name="ccmd">The cmd.</param>
        public void InitConstructPointGraphicHelp(CommandConstructPoint ccmd)
        {
            m_drawCenterPosition = new double[3];
            m_constructPoint = new double[3];
            m_maxRadius = 0;
            m_cmd1 = ccmd.Features[0];
            m_cmd2 = ccmd.Features[1];
            ccmd.NominalMeasurePoint.CopyTo(m_constructPoint, 0);
            m_drawCenterPosition = compute2DCentroid(m_cmd1.NominalMeasurePoint, m_cmd2.NominalMeasurePoint, m_constructPoint, ref m_maxRadius);

            // Line and two-point line features are left out of the centroid and spread, so only
            // point-like inputs and the constructed point set the drawing centre and m_maxRadius;
            // e.g. a line plus a circle whose measure point is (4,0) with the constructed point at
            // (0,0) give centre (2,0) and m_maxRadius 2.
            List<double[]> cpAccr = new List<double[]>();
            if (m_cmd1.Type != CommandType.CONSTRUCT_LINE_2POINTS && m_cmd1.Type != CommandType.LINE)
                cpAccr.Add(m_cmd1.NominalMeasurePoint);
            if (m_cmd2.Type != CommandType.CONSTRUCT_LINE_2POINTS && m_cmd2.Type != CommandType.LINE)
                cpAccr.Add(m_cmd2.NominalMeasurePoint);
            cpAccr.Add(m_constructPoint);
            compute2DCentroid(cpAccr, ref m_maxRadius).CopyTo(m_drawCenterPosition, 0);
        }

        /// <summary>
        /// Create the construct point graphic
        /// </summary>
        protected override void DrawConstruct()
        {
            double[] pos = new double[3];
            NCLiteCore.MathRoutines.NCMath.vminus(2, m_drawCenterPosition, m_constructPoint, ref pos);
            DrawConstructPoint(pos);
        }
    }
}
