/*
 * Draws a constructed circle over the feature points it was fitted from. Init clones each source
 * feature, moves its measure point to the matching uncompensated point from the command's point
 * buffer, and sets m_maxRadius to the largest of the points' spread about their centroid, the
 * largest feature radius and the constructed radius. DrawConstruct draws every stored feature,
 * then the circle, with the constructed centre as the drawing centre.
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
    /// <summary>
    /// Construct Circle Graphic draw the circle through the feature patterns
    /// </summary>
    public class ConstructCircleGraphicHelp : ConstructionGraphicHelp
    {
        #region members

        double[] m_center = null;
        double m_radius;

        protected Command[] m_Features = null;

        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public ConstructCircleGraphicHelp()
        { }

        /// <summary>
        /// Init construct circle graphic help
        /// </summary>
        /// <param name="ccmd"></param>
        public void InitConstructCircleGraphicHelp(CommandConstructCircle ccmd)
        {
            Command cmd = null;
            List<Command> FeatureList = ccmd.Features;
            m_drawCenterPosition = new double[3];
            List<double[]> cpAccr = new List<double[]>();
            m_Features = new Command[FeatureList.Count];
            double mr = 0.0;
            double[] cp;            
            cp = new double[3];

            for (int i = 0; i < FeatureList.Count; i++)
            {
                cmd = FeatureList[i].Clone();
                // Each clone's measure point is replaced by the uncompensated point with the same
                // index in the command's point buffer.
                ccmd.PointBuffer.GetUncompedPoint(i, ref cp);
                cmd.NominalMeasurePoint = cp;
                m_Features[i] = cmd;
                cpAccr.Add(cmd.NominalMeasurePoint);
                // mr keeps the largest feature radius, taken as half of each NominalDiameter.
                if (mr * 2 < cmd.NominalDiameter)
                    mr = cmd.NominalDiameter / 2; 
            }

            // Only the spread is taken here; the drawing centre comes from LocationForGraphicHelp
            // below.
            compute2DCentroid(cpAccr, ref m_maxRadius);
            if (mr > m_maxRadius)
                m_maxRadius = mr;

            m_center = new double[3];
            ccmd.LocationForGraphicHelp.CopyTo(m_center,0);
            m_radius = ccmd.NominalRadius;
            if (m_radius > m_maxRadius)
                m_maxRadius = m_radius;
            m_center.CopyTo(m_drawCenterPosition, 0);
        }

        protected override void DrawConstruct()
        {
            double[] pos = new double[3];
            // Features are drawn from m_Features by this loop rather than through m_cmd1 and
            // m_cmd2.
            foreach (Command cmd in m_Features)
            {
                DrawFeature(cmd);
            }
            NCLiteCore.MathRoutines.NCMath.vminus(2, m_drawCenterPosition, m_center, ref pos);
            DrawConstructCircle(pos, m_radius);
        }
    }
}
