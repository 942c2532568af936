/*
 * Draws the measured distance as one line from the first feature's measure point to the command's
 * distance line end point. Init keeps both features by reference, centres the drawing on the
 * centroid of those two points and the line end, and widens m_maxRadius to cover either feature's
 * nominal radius. The base display list draws both features, then this line on top.
 */
using System;
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;
using NCLiteCore.Commands;
using Utility.NC.Metrology;
using HelperLib.Constant;
using NCLiteCore.MathRoutines;
using NCLiteCore.Commands.ConstructedFeature;

namespace NCLiteUI.Forms.GraphicHelp
{
    public class ConstructDistanceGraphicHelp : ConstructionGraphicHelp
    {
        /// <summary>
        /// The distance line end point.
        /// </summary>
        private double[] m_distanceLineEnd;

        /// <summary>
        /// constructor
        /// </summary>
        public ConstructDistanceGraphicHelp()
        { }

        /// <summary>
        /// Init construct distance graphic help
        /// </summary>
        /// <param name="ccmd">The cmd.</param>
        public void InitConstructDistanceGraphicHelp(CommandDistance ccmd)
        {
            m_drawCenterPosition = new double[3];
            m_cmd1 = ccmd.Features[0];
            m_cmd2 = ccmd.Features[1];
            m_maxRadius = 0;

            this.m_distanceLineEnd = new double[3];
            ccmd.DistanceLineEndPoint.CopyTo(this.m_distanceLineEnd, 0);

            List<double[]> cpAccr = new List<double[]>();
            cpAccr.Add(m_cmd1.NominalMeasurePoint);
            cpAccr.Add(m_cmd2.NominalMeasurePoint);
            cpAccr.Add(this.m_distanceLineEnd);
            // E.g. points (0,0), (6,0) and (3,3) give centroid (3,1) and m_maxRadius √10 ≈ 3.16.
            compute2DCentroid(cpAccr, ref m_maxRadius).CopyTo(m_drawCenterPosition, 0);

            // A feature radius larger than the point spread also sets the scale, so the whole
            // feature fits the view.
            if (m_cmd1.NominalRadius > m_maxRadius)
                m_maxRadius = m_cmd1.NominalRadius;
            if (m_cmd2.NominalRadius > m_maxRadius)
                m_maxRadius = m_cmd2.NominalRadius;
        }

        /// <summary>
        /// Create the construct distance graphic
        /// </summary>
        protected override void DrawConstruct()
        {
            double[] pos1 = new double[3];
            double[] pos2 = new double[3];
            NCLiteCore.MathRoutines.NCMath.vminus(2, m_drawCenterPosition, m_cmd1.NominalMeasurePoint, ref pos1);
            NCLiteCore.MathRoutines.NCMath.vminus(2, m_drawCenterPosition, this.m_distanceLineEnd, ref pos2);

            DrawConstructLine(pos1, pos2);
        }
    }
}
