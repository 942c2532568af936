/*
 * OpenGL control that shows one precompiled display list in a 2D orthographic view and supplies
 * the primitives the construction previews compile into it. OnLoad marks the control loaded, sets
 * clear colour and blending, and runs OnResize, which maps one unit per pixel. RefreshGraphicHelp
 * records the control's sides, replaces the display list and calls the overridable
 * CreateDisplayList; OnPaint clears, translates to the control's centre and calls the list.
 * Primitives take model units and, unless noted, angles in degrees, relying on the scale compiled
 * ahead of them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteUI.Forms.GraphicHelp
{
    public class DrawViewConstruct : GLControl
    {
        #region members

        /// <summary>
        /// Set by OnLoad; GL work in OnResize and OnPaint waits for it.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// Id returned by GL.GenLists; 0 means no list, so compiling and calling are skipped.
        /// </summary>
        protected int displayListID = 0;
        /// <summary>
        /// Count of lists passed to GenLists and DeleteLists.
        /// </summary>
        protected const int listName = 1;

        /// <summary>
        /// Larger and smaller of Width and Height in pixels, refreshed by RefreshGraphicHelp; e.g.
        /// a 300x200 control gives 300 and 200.
        /// </summary>
        protected double m_picBoxMaxRadius = 0;
        protected double m_picBoxMinRadius = 0;
        /// <summary>
        /// Model-to-pixel factor chosen by CreateDisplayList and compiled into the list.
        /// </summary>
        protected double m_scaleValue;

        /// <summary>
        /// Base point size and line width; construct primitives add to these so they stand out from
        /// features.
        /// </summary>
        protected const float m_globalPointSize = 8.0f;
        protected const float m_globalLineWidth = 3.0f;

        #endregion

        #region methods
        public DrawViewConstruct()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the starting scale and list id; RefreshGraphicHelp deletes and regenerates the list
        /// on each refresh.
        /// </summary>
        public void InitDrawView2D()
        {
            m_scaleValue = 1.0;
            displayListID = GL.GenLists(listName);
        }

        /// <summary>
        /// Lists are freed before the base control handles the handle's destruction.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Clear();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Deletes the list if one exists and resets the id to 0, which CreateDisplayList and
        /// DrawGLScene read as no list.
        /// </summary>
        private void Clear()
        {
            if (displayListID != 0)
            {
                GL.DeleteLists(displayListID, listName);
                displayListID = 0;
            }
        }

        protected virtual void CreateDisplayList()
        { }

        /// <summary>
        /// metErrorClearAll true clears the list and leaves only the background; false rebuilds it
        /// through CreateDisplayList, which reads the side lengths set just above.
        /// </summary>
        public void RefreshGraphicHelp(bool metErrorClearAll)
        {
            m_picBoxMaxRadius = (this.Width > this.Height) ? this.Width : this.Height;
            m_picBoxMinRadius = (this.Width > this.Height) ? this.Height : this.Width;

            if (!metErrorClearAll)
            {
                // The old list is deleted before a new id is generated, so refreshes do not
                // accumulate lists.
                Clear();
                displayListID = GL.GenLists(listName);
                CreateDisplayList();
            }
            else
            {
                Clear();
            }

            // Queues a repaint so OnPaint shows the new list.
            this.Invalidate();
        }

        private void DrawGLScene()
        {
            GL.Clear(ClearBufferMask.ColorBufferBit);

            GL.LoadIdentity();
            // Width and Height are ints, so the centre is truncated, e.g. 301 wide gives 150; the
            // list's model origin lands there.
            GL.Translate(this.Width / 2, this.Height / 2, 0);

            if (displayListID > 0)
            {
                GL.CallList(displayListID);
            }
        }

        private void InitGLContext()
        {
            // GL state is set only when a context is current.
            if(GraphicsContext.CurrentContext != null)
            {
                System.Drawing.Color backgroundColor = NCLiteUI.Schema.NCStyle.Instance().BackColor;
                // The style colour is rebuilt from its RGB parts, so it is drawn fully opaque.
                GL.ClearColor(Color.FromArgb(backgroundColor.R, backgroundColor.G, backgroundColor.B));
                GL.Enable(EnableCap.Blend);
                GL.Enable(EnableCap.LineSmooth);
                // With depth testing off, later drawing covers earlier drawing, so construct
                // geometry drawn after features appears on top.
                GL.Disable(EnableCap.DepthTest);
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
                GL.Hint(HintTarget.LineSmoothHint, HintMode.DontCare);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            loaded = true;

            InitGLContext();
            // Rerun because resizes before loading returned early.
            OnResize(EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (!loaded)
                return;

            GL.Viewport(0, 0, this.Width, this.Height);
            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            // One unit per pixel, origin at the bottom-left, y up.
            Glu.Ortho2D(0, this.Width, 0, this.Height);            
            GL.MatrixMode(MatrixMode.Modelview);
            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);

                // The designer gets no GL drawing.
                if (!this.DesignMode)
                {
                    if (!loaded)
                        return;
                    // The context is made current before any GL call in this paint.
                    this.MakeCurrent();

                    DrawGLScene();
                    

                    this.SwapBuffers();
                }
            }
            catch (Exception ex)
            {
                Bugout.WriteException(ex);
                System.Console.WriteLine(ex.Message);
                Bugout.CreateException(ex);
            }
        }

        /// <summary>
        /// Rectangle of the given width and length turned by angle degrees, with a dash-dot
        /// centreline along the same angle.
        /// </summary>
        protected void DrawFeatureWeb(double[] pos, double width, double length, double angle)
        {
            DrawRetangle(pos[0], pos[1], width, length, angle);
            DrawDashedDottedLine(pos[0], pos[1], angle, (m_picBoxMaxRadius * 50));
        }

        /// <summary>
        /// Draws a wedge as a fan from the green corner point to a point 2 * offset away on
        /// startAngle, a point at one third of that distance halfway through the sweep, and the far
        /// edge after the full sweep. angle is halved in radians (π/360) and applied twice; e.g.
        /// start 0 and angle 90 give vertices at 0°, 45° and 90°.
        /// </summary>
        protected void DrawFeatureCorner(double[] pos, double offset, double startAngle, double angle)
        {
            GL.PushMatrix();
            GL.Translate(pos[0], pos[1], 0);
            GL.Begin(BeginMode.TriangleFan);
            double x, y;
            double r = offset * 2.0;

            y = 0;
            x = 0;

            GL.Color3(Color.Green);
            GL.Vertex3(x, y, 0);

            GL.Color3(Color.Silver);
            startAngle = startAngle * Math.PI / 180.0;
            y = r * Math.Sin(startAngle);
            x = r * Math.Cos(startAngle);    
            
            GL.Vertex3(x, y, 0);

            angle = angle * Math.PI / 360.0;

            Rotary(ref x, ref y, angle);
            GL.Vertex3(x / 3, y / 3, 0);
            
            Rotary(ref x, ref y, angle);
            GL.Vertex3(x, y, 0);

            GL.End();
            GL.PopMatrix();
        }

        protected void DrawFeatureCircle(double[] pos, double radius)
        {
            double x = pos[0];
            double y = pos[1];
            double length = radius * 2.8;
            DrawCircle(x, y, radius);
            DrawDashedDottedLine(x, y, 90, length);
            DrawDashedDottedLine(x, y, 0, length);

        }

        /// <summary>
        /// Green dot at the base point size.
        /// </summary>
        protected void DrawFeaturePoint(double[] pos)
        {
            GL.PointSize(m_globalPointSize);
            DrawDot(pos[0], pos[1], Color.Green);
        }

        /// <summary>
        /// angle is in degrees here and converted for DrawLine, which takes radians.
        /// </summary>
        protected void DrawFeatureLine(double[] pos, double length, double angle)
        {
            GL.LineWidth(m_globalLineWidth);
            DrawLine(pos[0], pos[1], length, angle * Math.PI / 180.0, Color.Green);
        }

        /// <summary>
        /// Blue dot 8 larger than a feature point.
        /// </summary>
        protected void DrawConstructPoint(double[] pos)
        {
            GL.PointSize(m_globalPointSize+8.0f);
            DrawDot(pos[0], pos[1], Color.Blue);
        }

        protected void DrawConstructLine(double[] startPos, double[] endPos)
        {
            GL.LineWidth(m_globalLineWidth+3.0f);
            DrawLine(startPos, endPos, Color.Blue);
        }

        /// <summary>
        /// Two blue rays sharing startPos.
        /// </summary>
        protected void DrawConstructAngle(double[] startPos, double[] endPos1, double[] endPos2)
        {
            GL.LineWidth(m_globalLineWidth + 3.0f);
            DrawLine(startPos, endPos1, Color.Blue);
            DrawLine(startPos, endPos2, Color.Blue);
        }

        /// <summary>
        /// Blue outline 3 wider than base lines; hasCenterLine adds the same cross as
        /// DrawFeatureCircle.
        /// </summary>
        protected void DrawConstructCircle(double[] pos, double radius, bool hasCenterLine=true)
        {
            double x = pos[0];
            double y = pos[1];
            double length = radius * 2.8;
            GL.LineWidth(m_globalLineWidth + 3.0f);
            DrawCircleLoop(x, y, radius, Color.Blue);
            if (hasCenterLine)
            {
                DrawDashedDottedLine(x, y, 90, length);
                DrawDashedDottedLine(x, y, 0, length);
            }

        }
        
        /// <summary>
        /// Quad centred on (xpos, ypos) with height along the local x axis and width along y,
        /// rotated by angle degrees; the +x end is green and the -x end silver, which OpenGL's
        /// default smooth shading blends along the length.
        /// </summary>
        private void DrawRetangle(double xpos, double ypos, double width, double height, double angle)
        {
            GL.PushMatrix();
            GL.Translate(xpos, ypos, 0);
            GL.Begin(BeginMode.Quads);
            GL.Color3(Color.Green);

            angle = angle * Math.PI / 180.0;

            double pRetangle, nRetangle;
            nRetangle = - (width / 2.0);
            pRetangle = height / 2.0;

            Rotary(ref pRetangle, ref nRetangle, angle);
            GL.Vertex3(pRetangle, nRetangle, 0);
            nRetangle = (width / 2.0);
            pRetangle = height / 2.0;

            Rotary(ref pRetangle, ref nRetangle, angle);
            GL.Vertex3(pRetangle, nRetangle, 0);

            GL.Color3(Color.Silver);
            
            nRetangle = (width / 2.0);
            pRetangle = -(height / 2.0);

            Rotary(ref pRetangle, ref nRetangle, angle);
            GL.Vertex3(pRetangle, nRetangle, 0);
            nRetangle = -(width / 2.0);
            pRetangle = -(height / 2.0);

            Rotary(ref pRetangle, ref nRetangle, angle);
            GL.Vertex3(pRetangle, nRetangle, 0);

            GL.End();
            GL.PopMatrix();
        }

        /// <summary>
        /// Segment of length height centred at (xpos, ypos) at angle radians: the endpoints
        /// (±height/2, 0) are rotated, then translated.
        /// </summary>
        private void DrawLine(double xpos, double ypos, double height, double angle, Color color)
        {
            GL.PushMatrix();
            GL.Translate(xpos, ypos, 0);
            GL.Begin(BeginMode.Lines);
            GL.Color3(color);

            double pLine, nLine;
            nLine = 0;
            pLine = height / 2.0;

            Rotary(ref pLine, ref nLine, angle);
            GL.Vertex3(pLine, nLine, 0);
            nLine = 0;
            pLine = -(height / 2.0);

            Rotary(ref pLine, ref nLine, angle);
            GL.Vertex3(pLine, nLine, 0);

            GL.End();
            GL.PopMatrix();
        }

        /// <summary>
        /// Drawn as a centred segment, so Atan's range of -π/2 to π/2 covers every direction; for a
        /// vertical segment the quotient is infinite and Atan gives ±π/2.
        /// </summary>
        private void DrawLine(double[] startPos, double[] endPos, Color color)
        {
            double[] pos = new double[2];
            pos = midPoint(startPos, endPos, 2);
            double height = Distance2D(startPos, endPos);
            double angle = angle2D(startPos, endPos);
            DrawLine(pos[0], pos[1], height, angle, color);
        }

        /// <summary>
        /// Uses whatever point size the caller set.
        /// </summary>
        private void DrawDot(double xpos, double ypos, Color color)
        {
            GL.Begin(BeginMode.Points);
            GL.Color3(color);
            GL.Vertex3(xpos, ypos, 0);
            GL.End();
        }

        /// <summary>
        /// Black stippled line of the given length centred on (xpos, ypos), angle in degrees;
        /// stippling is disabled afterwards so later lines draw solid.
        /// </summary>
        private void DrawDashedDottedLine(double xpos, double ypos , double angle, double length)
        {
            angle = angle * Math.PI / 180.0;

            GL.PointSize(m_globalPointSize/4);
            GL.LineWidth(2.0f);
            GL.Enable(EnableCap.LineStipple);
            GL.LineStipple(2, 0x33FF);
            DrawLine(xpos, ypos, length, angle, Color.Black);
            GL.Disable(EnableCap.LineStipple);
        }

        /// <summary>
        /// Filled disc as a 101-vertex fan starting at the top (0, radius) and going clockwise, the
        /// last vertex repeating the first; vertices 0 to 49, the right half, are green and the
        /// rest silver.
        /// </summary>
        private void DrawCircle(double xpos , double ypos , double radius)
        {
            GL.PushMatrix();
            GL.Translate(xpos, ypos, 0);
            GL.Begin(BeginMode.TriangleFan);
            double x, y, angle;

            for (int iLoop = 0; iLoop <= 100; iLoop++)
            {
                //get the current angle

                angle = iLoop * 2.0f * Math.PI / 100;

                //calculate the x component

                x = radius * Math.Sin(angle);

                //calculate the y component

                y = radius * Math.Cos(angle);
                if(iLoop<50)
                    GL.Color3(Color.Green);
                else
                    GL.Color3(Color.Silver);

                GL.Vertex3(x, y, 0);
            }

            GL.End();
            GL.PopMatrix();
        }

        /// <summary>
        /// Same 101 points as DrawCircle, joined as a closed outline in one colour.
        /// </summary>
        private void DrawCircleLoop(double xpos, double ypos, double radius, Color color)
        {
            GL.PushMatrix();
            GL.Translate(xpos, ypos, 0);
            GL.Begin(BeginMode.LineLoop);
            double x, y, angle;

            for (int iLoop = 0; iLoop <= 100; iLoop++)
            {
                //get the current angle

                angle = iLoop * 2.0f * Math.PI / 100;

                //calculate the x component

                x = radius * Math.Sin(angle);

                //calculate the y component

                y = radius * Math.Cos(angle);
                GL.Color3(color);

                GL.Vertex3(x, y, 0);
            }

            GL.End();
            GL.PopMatrix();
        }

        /// <summary>
        /// Rotates (x, y) counterclockwise by angle radians about the origin, in place; e.g. (1, 0)
        /// by π/2 becomes (0, 1).
        /// </summary>
        private void Rotary(ref double x, ref double y, double angle)
        {
            double pTemp = x;
            double nTemp = y;
            x = pTemp * Math.Cos(angle) - nTemp * Math.Sin(angle);
            y = pTemp * Math.Sin(angle) + nTemp * Math.Cos(angle);
        }

        /// <summary>
        /// Midpoint in x and y with z left 0; maxRadius is the half distance, e.g. (0,0) and (6,8)
        /// give (3,4) and 5.
        /// </summary>
        protected double[] compute2DLineCenter(double[] pt1, double[] pt2, ref double maxRadius)
        {
            double[] cp = new double[3];
            double d;

            for (int i = 0; i < 2; i++)
            {
                cp[i] = (pt1[i] + pt2[i]) / 2.0;
            }            

            maxRadius = Distance2D(pt1, cp);
            if ((d = Distance2D(pt2, cp)) > maxRadius)
                maxRadius = d;

            return cp;
        }

        /// <summary>
        /// Mean of x and y over the list with z left 0, and maxRadius the largest 2D distance from
        /// it; an empty list divides 0 by 0, giving NaN coordinates and a maxRadius of 0.
        /// </summary>
        protected double[] compute2DCentroid(List<double[]> ptList, ref double maxRadius) 
        {
            double[] cp = new double[3];
            double d;

            foreach(double[] pt in ptList)
            {
                cp[0] += pt[0];
                cp[1] += pt[1];
            }

            for (int i = 0; i < 2; i++ )
            {
                cp[i] = cp[i] / ptList.Count;
            }

            maxRadius = 0;
            foreach( double[] pt in ptList)
            {
                if ((d = Distance2D(pt, cp)) > maxRadius )
                    maxRadius = d;
            }
            
            return cp;
        }

        /// <summary>
        /// Three-point centroid; e.g. (0,0), (4,0) and (2,3) give (2,1) and maxRadius √5 ≈ 2.24.
        /// </summary>
        protected double[] compute2DCentroid(double[] pt1, double[] pt2, double[] pt3, ref double maxRadius)
        {
            double[] cp = new double[3];
            double d;

            for (int i = 0; i < 2; i++)
            {
                cp[i] = (pt1[i] + pt2[i] + pt3[i]) / 3.0;
            }
            maxRadius = Distance2D(pt1, cp);
            if ((d = Distance2D(pt2, cp)) > maxRadius)
                maxRadius = d;
            if ((d = Distance2D(pt3, cp)) > maxRadius)
                maxRadius = d;

            return cp;
        }

        /// <summary>
        /// Component-wise midpoint over the first nD coordinates.
        /// </summary>
        protected double[] midPoint(double[] pt1, double[] pt2, int nD)
        {
            double[] mid = new double[nD];
            for (int i = 0; i < nD; i++)
            {
                mid[i] = (pt1[i]+ pt2[i] )/2.0;
            }
            return mid;
        }

        /// <summary>
        /// Distance in the x-y plane; z is ignored.
        /// </summary>
        protected double Distance2D(double[] p1, double[] p2)
        {
            return Math.Sqrt( (p1[0] - p2[0]) * (p1[0] - p2[0]) + (p1[1] - p2[1]) * (p1[1] - p2[1])) ;
        }

        protected double angle2D(double[] p1, double[] p2)
        {
            return Math.Atan( (p1[1] - p2[1]) / (p1[0] - p2[0]) );
        }

        #endregion

        #region "Component Designer generated code"

        //Required by the Component Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Disposes the designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion        
    }
}
