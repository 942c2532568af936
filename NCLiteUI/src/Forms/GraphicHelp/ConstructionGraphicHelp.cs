/*
 * Base for the construction previews: subclasses set the drawing centre, m_maxRadius and usually
 * the two source features in their init, then override DrawConstruct. When DrawViewConstruct's
 * refresh calls CreateDisplayList, the scale is chosen from m_maxRadius and the control's smaller
 * side, and the list is compiled as the scale, the first feature, the second feature, then the
 * construct, so construct geometry lands on top. DrawFeature picks a primitive by command type and
 * draws it relative to the drawing centre; null features are skipped.
 */
using System;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using NCLiteCore.Commands;
using Garrolor.Software.NCGage.HelperLib;


namespace NCLiteUI.Forms.GraphicHelp
{
    using Utility = global::Utility;
    public class ConstructionGraphicHelp : DrawViewConstruct
    {
        #region members

        /// <summary>
        /// Command for first feature pattern of construct line
        /// </summary>
        protected Command m_cmd1 = null;
        /// <summary>
        /// Command for second feature pattern of construct line
        /// </summary>
        protected Command m_cmd2 = null;

        /// <summary>
        /// Model point that appears at the middle of the control; set by each subclass's init.
        /// </summary>
        protected double[] m_drawCenterPosition;
        /// <summary>
        /// Extent of the content around m_drawCenterPosition in model units; below 0.01 it selects
        /// a fixed scale in CreateDisplayList.
        /// </summary>
        protected double m_maxRadius = 0;

        protected string m_targetFeatureFrame = String.Empty;
        #endregion

        #region methods

        public ConstructionGraphicHelp()
        { }

        protected virtual void DrawConstruct()
        { }       

        /// <summary>
        /// Creates the display list.
        /// </summary>
        protected override void CreateDisplayList()
        {
            try
            {
                // The identity load runs immediately and is undone by PopMatrix, leaving the
                // modelview as it was.
                GL.PushMatrix();
                GL.LoadIdentity();
                // Otherwise the scale maps 3 * m_maxRadius to m_picBoxMinRadius - 20 pixels: a
                // 300x200 control with m_maxRadius 10 gives (200 - 20) / 30 = 6.
                if (m_maxRadius < 0.01)
                {
                    if (Global.IsSmallWorkingArea())
                    {
                        m_scaleValue = 4;
                    }
                    else
                    {
                        m_scaleValue = 5;
                    }
                }
                else
                    m_scaleValue = (m_picBoxMinRadius-20)/(m_maxRadius*3);
                if (displayListID > 0)
                {
                    // In Compile mode the commands are recorded, not run, so the scale and drawing
                    // take effect when DrawGLScene calls the list after translating to the
                    // control's centre.
                    GL.NewList(displayListID, ListMode.Compile);
                    // z is scaled to 0, flattening everything onto the drawing plane.
                    GL.Scale(m_scaleValue, m_scaleValue, 0.0);
                    DrawFeature(m_cmd1);
                    DrawFeature(m_cmd2);
                    DrawConstruct();

                    GL.EndList();
                }
                GL.PopMatrix();
            }
            catch (Exception ex)
            {
                // Failures are logged through Bugout and the console and not rethrown to the
                // caller.
                Bugout.WriteException(ex);
                System.Console.WriteLine(ex.Message);
                Bugout.CreateException(ex);
            }
        }

        protected virtual void DrawFeature(Command cmd)
        {
            if (cmd == null)
                return;
            double[] pos = new double[3];
            // Each feature is placed relative to m_drawCenterPosition through NCMath.vminus.
            NCLiteCore.MathRoutines.NCMath.vminus(2, m_drawCenterPosition, cmd.NominalMeasurePoint, ref pos);
            switch (cmd.Type)
            {
                // Circular kinds draw a green and silver disc with centre cross lines.
                case Utility.NC.Metrology.CommandType.CIRCLE:
                case Utility.NC.Metrology.CommandType.SLOT:
                case Utility.NC.Metrology.CommandType.CONSTRUCT_BISECTOR_OF_3PTS:
                case Utility.NC.Metrology.CommandType.CONSTRUCT_CIRCLUM_CIRCLE:
                case Utility.NC.Metrology.CommandType.CONSTRUCT_INCIRCLE:
                case Utility.NC.Metrology.CommandType.CONSTRUCT_INCIRCLE_FROM_3LINES:
                case Utility.NC.Metrology.CommandType.CONSTRUCT_CIRCLE_BY_2PNT_RADIUS:
                case Utility.NC.Metrology.CommandType.CONSTRUCT_CIRCLE_BY_2PNT_DIAMETER:
                case Utility.NC.Metrology.CommandType.CONSTRUCT_CIRCLE_BY_3PNTS:
                    DrawFeatureCircle(pos, cmd.NominalRadius);
                    break;
                case Utility.NC.Metrology.CommandType.CORNER:
                case Utility.NC.Metrology.CommandType.CORNER_3D:
                    double startAngle = cmd.NominalAngleStart;
                    double angle = cmd.NominalAngle;
                    // Corner and web commands must be CommandFeature instances; otherwise the
                    // as-cast yields null and the member access throws into CreateDisplayList's
                    // catch.
                    double offset = (cmd as CommandFeature).Offset1;
                    bool isClockwise = (cmd as CommandFeature).IsClockwise;
                    // A clockwise corner starts its sweep angle degrees earlier so the fan always
                    // runs counterclockwise; e.g. start 90 and angle 30 become a sweep from 60 to
                    // 90.
                    if (isClockwise)
                    {
                        startAngle -= angle;
                    }
                    DrawFeatureCorner(pos, offset, startAngle, angle);
                    break;
                case Utility.NC.Metrology.CommandType.POINT:
                case Utility.NC.Metrology.CommandType.CONSTRUCT_POINT_CENTROID_3PTS:
                    DrawFeaturePoint(pos);
                    break;
                case Utility.NC.Metrology.CommandType.LINE:
                case Utility.NC.Metrology.CommandType.CONSTRUCT_LINE_2POINTS:
                    // The length is 50 times the control's larger side in model units, so the line
                    // normally spans the whole view.
                    DrawFeatureLine(pos, m_picBoxMaxRadius * 50, cmd.Nominal2DDirectionAngle);
                    break;
                case Utility.NC.Metrology.CommandType.WEB:
                case Utility.NC.Metrology.CommandType.RETANGLE:
                    CommandFeature cmdFeature = (cmd as CommandFeature);
                    // A web or rectangle is drawn with the longer of its two pattern lengths.
                    double length = (cmdFeature.PatternLength > cmdFeature.PatternLength2) ? cmdFeature.PatternLength : cmdFeature.PatternLength2;
                    DrawFeatureWeb(pos, cmd.NominalWidth, length, cmd.Nominal2DDirectionAngle);
                    break;
                // These kinds, and any type not listed, draw nothing.
                case Utility.NC.Metrology.CommandType.CIRCLE2:
                    break;
                case Utility.NC.Metrology.CommandType.CONSTRUCT_CIRCLE_BY_ROTATION:
                    break;
                case Utility.NC.Metrology.CommandType.CONSTRUCT_CIRCLE_BY_CIRCLE_ROTATION:
                    break;
                case Utility.NC.Metrology.CommandType.CONSTRUCT_CIRCLE_BY_OFFSET:
                    break;
                case Utility.NC.Metrology.CommandType.POINT_WITH_NORMAL_VECTOR:
                    break;
                case Utility.NC.Metrology.CommandType.CILINDER:
                    break;
                case Utility.NC.Metrology.CommandType.DISTANCE:
                    break;
                case Utility.NC.Metrology.CommandType.PLANE:
                    break;
            }
        }

        #endregion

    }
}
