/*
 * Sets up and draws a two-ray preview of the angle between two features. Init stores clones of
 * both features, the supplement flag and the insert point, fixes m_maxRadius at 15, and builds a
 * Transform from the two nominal directions. DrawConstruct places a vertex from the drawing centre
 * and the insert point, extends one ray along each direction, maps all three points through that
 * Transform and draws the rays. DrawFeature is overridden to draw nothing, so the base display
 * list shows only the rays.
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
    public class ConstructAngleGraphicHelp : ConstructionGraphicHelp
    {
        #region members

        double[] m_insertPoint = null;
        bool m_hasInsertPoint = false;
        Transform xform = new Transform();
        bool m_isSupplement = false;
        double[] vec1 = new double[3];
        double[] vec2 = new double[3];

        #endregion

        #region methods

        public ConstructAngleGraphicHelp()
        { }

        public void InitConstructDistanceGraphicHelp(CommandAngleBetween ccmd)
        {
            m_drawCenterPosition = new double[3];
            m_cmd1 = ccmd.Features[0].Clone();
            m_cmd2 = ccmd.Features[1].Clone();

            m_isSupplement = ccmd.IsSupplement;
            m_hasInsertPoint = ccmd.HasInsertPoint;
            m_insertPoint = new double[3];
            ccmd.InsertPoint.CopyTo(m_insertPoint, 0);
            // A fixed 15 makes CreateDisplayList's scale (m_picBoxMinRadius - 20) / 45, e.g. 4 for
            // a control whose smaller side is 200 pixels.
            m_maxRadius = 15;

            m_cmd1.NominalMeasurePoint.CopyTo(m_drawCenterPosition, 0);

            double[] zaxis = new double[3];
            double[] iv = new double[3];
            m_cmd1.NominalDirection.CopyTo(vec1, 0);
            m_cmd2.NominalDirection.CopyTo(vec2, 0);
            // The cross product of the two directions is the normal of the plane they span; its
            // length before normalizing shows how close to parallel they are.
            NCMath.cross(vec1, vec2, ref zaxis);
            double d = NCMath.normalize(3, ref zaxis);
            // Nearly parallel directions give no usable normal, so the frame is built around vec1
            // and two vectors perpendicular to it.
            if (d < 0.0001)
            {
                double[] vec3 = new double[3];
                double[] vec4 = new double[3];
                NCMath.GetPerpendicularVectors(vec1, ref vec3, ref vec4);
                xform.Set(iv, vec1, vec4, vec3);
            }
            else
            {
                double[] xaxis = new double[] { 1, 0, 0 };
                double[] yaxis = new double[3];
                // Global X projected into the plane normal to zaxis becomes the frame's x axis; if
                // X lies along zaxis the projection has zero length and global Y is projected
                // instead.
                NCMath.VectorProjectPlane(zaxis, xaxis, ref xaxis);
                double dd = NCMath.normalize(3, ref xaxis);
                if (dd == 0)
                {
                    xaxis = new double[] { 0, 1, 0 };
                    NCMath.VectorProjectPlane(zaxis, xaxis, ref xaxis);
                }
                // y completes the frame as x cross z, normalized.
                NCMath.cross(xaxis, zaxis, ref yaxis);
                dd = NCMath.normalize(3, ref yaxis);
                xform.Set(iv, xaxis, yaxis, zaxis);
            }
        }

        protected override void DrawConstruct()
        {
            double[] sp = new double[3];
            double[] ep1 = new double[3];
            double[] ep2 = new double[3];

            // The -1 flips the length given for vec2, so for a supplement ep2 lies on the opposite
            // side of sp along vec2.
            int isSuppleInverse = m_isSupplement ? -1 : 1;
            NCMath.vminus(2, m_drawCenterPosition, m_insertPoint, ref sp);

            NCMath.delta(sp, 3 * m_maxRadius, vec1, ref ep1);
            NCMath.delta(sp, isSuppleInverse * 3 * m_maxRadius, vec2, ref ep2);

            // All three points go through the frame built in init before drawing.
            xform.aaforw(true, sp, ref sp);
            xform.aaforw(true, ep1, ref ep1);
            xform.aaforw(true, ep2, ref ep2);

            m_hasInsertPoint = true;
            if (m_hasInsertPoint)
                DrawConstructAngle(sp, ep1, ep2);
        }

        protected override void DrawFeature(Command cmd)
        { }
        #endregion
    }
}
