/*
 * Renders an OpenGL help view that shows a part model and a probe moving through the points of a
 * measuring cycle, one step at a time. Callers set it up with InitDrawView and then adjust it with
 * the Change methods, which update shared state (command type, face, wrist angle, spindle, machine
 * orientation and options), rebuild the help-point list and invalidate the control; DrawHelp moves
 * the current step forward or back. Painting runs OnPaint, then DrawGLScene, which compiles up to
 * four display lists on demand: the feature list (lights, material, camera and the STL model
 * chosen by DrawFeature), a marker sphere, the probe, and a scene list that replays the feature
 * list and then runs DrawProbe. A list ID of zero means the list has to be compiled. ClearAll
 * zeroes the feature, scene and marker IDs so the next paint rebuilds them for the new state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using Utility.NC.Metrology;
using System.Drawing;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using Utilities;

namespace GraphicHelpControl
{
    /// <summary>
    /// Derives from GLControl. Every GL call here assumes this control's context is current:
    /// OnPaint ensures that with MakeCurrent before DrawGLScene, and InitGLContext checks
    /// GraphicsContext.CurrentContext before configuring state.
    /// </summary>
    public class DrawViewMeasure : GLControl
    {
        /// <summary>
        /// Each model path is built against the model subfolder of the application start folder. A
        /// file is only read when DrawFeature picks it for the current command and passes it to
        /// Display, so nothing is loaded at construction time.
        /// </summary>
        string circleborepath = Application.StartupPath + "\\model\\circlebore.stl";
        string circlebosspath = Application.StartupPath + "\\model\\circleboss.stl";
        string cylinderborepath = Application.StartupPath + "\\model\\cylinderbore.stl";
        string cylinderbosspath = Application.StartupPath + "\\model\\cylinderboss.stl";
        string pointpath = Application.StartupPath + "\\model\\point.stl";
        string linepath = Application.StartupPath + "\\model\\line.stl";
        string planepath = Application.StartupPath + "\\model\\plane.stl";
        string cornerinsidepath = Application.StartupPath + "\\model\\cornerinside.stl";
        string corneroutsidepath = Application.StartupPath + "\\model\\corneroutside.stl";
        string coneoutsidepath = Application.StartupPath + "\\model\\coneoutside.stl";
        string coneinsidepath = Application.StartupPath + "\\model\\coneinside.stl";
        string spherepath = Application.StartupPath + "\\model\\sphere.stl";
        string stemspherepath = Application.StartupPath + "\\model\\stemsphere.stl";
        string webpath = Application.StartupPath + "\\model\\web.stl";
        string cylinderClearancePlanePath = Application.StartupPath + "\\model\\cylinderClearancePlane.stl";
        string pocketpath = Application.StartupPath + "\\model\\pocket.stl";
        string step1path = Application.StartupPath + "\\model\\step1.stl";
        string step2path = Application.StartupPath + "\\model\\step2.stl";
        string shaftpath = Application.StartupPath + "\\model\\shaft.stl";
        string keywaypath = Application.StartupPath + "\\model\\keyway.stl";
        string flatpath = Application.StartupPath + "\\model\\flat.stl";
        /// <summary>
        /// key.stl and key2.stl are the two models for SlotWidth and BlockAngle. DrawFeature shows
        /// the first at step 0 and the second from step 1 onward, which is why IsUpdateFeature
        /// makes the feature list recompile on every paint for those commands.
        /// </summary>
        string keystep1path = Application.StartupPath + "\\model\\key.stl";
        string keystep2path = Application.StartupPath + "\\model\\key2.stl";
        /// <summary>
        /// Shape and axis are set through ChangeSetMidPointShape and ChangeSetAngleWorkOffsetType.
        /// InitPointList and DrawFeature read them for SetMidPoint and SetMidPointUsingProbeOffset.
        /// In the latter, a progval_3 or progval_4 shape wins over the axis, and none leaves the
        /// choice to the axis.
        /// </summary>
        eSetMidPointShape m_setMidPointShape = eSetMidPointShape.none;
        MachineAxesEnum m_setMidPointaxisToSet = MachineAxesEnum.Invalid;
        /// <summary>
        /// GLU quadric shared by every sphere, cylinder and disk drawn here. DrawGLScene creates it
        /// on the first paint, and OnHandleDestroyed frees it. IntPtr.Zero means none exists.
        /// </summary>
        IntPtr q = IntPtr.Zero;
        /// <summary>
        /// Command being taught; it selects the model in DrawFeature and the help points in
        /// InitPointList. Invalid matches no case in either switch, so before InitDrawView no model
        /// is drawn and the point list stays empty.
        /// </summary>
        CommandType m_type = CommandType.Invalid;
        /// <summary>
        /// Set by OnLoad. Until then OnResize returns before touching the projection matrix.
        /// </summary>
        bool loaded = false;
        /// <summary>
        /// Chooses between the two FindToolCenterStart point sets: three identical zero-direction
        /// points when true, and four points (two of them with a +Y direction) when false.
        /// </summary>
        bool m_bHasStemInfoInFindCenter = false;
        /// <summary>
        /// Only the ShaftCanned case reads this: OD gives two entries, and any other value gives
        /// four.
        /// </summary>
        ShaftMeasureType m_shaftMeasureType = ShaftMeasureType.OD;
        /// <summary>
        /// Read only by DrawProbe for Plane commands: Circle draws a round ring and any other value
        /// a four-sided one. It holds the enum's default value until ChangePlaneMeasureMethod is
        /// called.
        /// </summary>
        PlaneMeasureMethod m_planeMeasurePattern;

        /// <summary>
        /// Ordered help points, one per teaching step. The entry at index m_step is where the probe
        /// is drawn, earlier entries are drawn blue, and later ones are drawn in the material
        /// inherited from the feature list. InitDrawView replaces the list, while ClearAll and
        /// InitPointList empty it.
        /// </summary>
        List<HelpPoint> pointList;
        /// <summary>
        /// Current step index. DrawHelp keeps it at zero or above but does not cap it at the list
        /// length. DrawProbe clamps larger values to pointList.Count, which shows every point as
        /// done and draws no probe.
        /// </summary>
        int m_step = 0;
        /// <summary>
        /// Work face. InitPointList uses it for the extra Plane point on Up, for the manual
        /// mid-point layouts, and, through GetWorkFaceAlign, for the feature-point tables.
        /// DrawFeature never reads it, so a face change does not require the feature list to be
        /// recompiled.
        /// </summary>
        MeasurementFace m_face;
        /// <summary>
        /// Selects the manual alternative of the point list in several InitPointList cases.
        /// </summary>
        bool m_manualPoint = false;

        /// <summary>
        /// Display list holding a single marker sphere of radius 2, reused for every help point
        /// through CallList. Zero means it has not been compiled yet.
        /// </summary>
        private int m_pointListID;

        /// <summary>
        /// Display list for the probe: a gray tapered cylinder with a red tip sphere. ClearAll does
        /// not reset this ID, so the list is compiled once and then reused across commands.
        /// </summary>
        private int m_probeListID;
        /// <summary>
        /// Display list holding the lights, material, camera and part model. It is recompiled when
        /// its ID is zero, and on every paint for the commands accepted by IsUpdateFeature.
        /// </summary>
        private int m_featureListID;
        /// <summary>
        /// Display list replayed on every paint: a call to the feature list, followed by the
        /// markers and the probe for the current step. It is recompiled when its ID is zero or when
        /// m_bForceRedraw is set.
        /// </summary>
        private int m_sceneListID;
        /// <summary>
        /// Axial by default. ChangeProbeDirection turns Axial into a 0° wrist angle and any other
        /// direction into 90°.
        /// </summary>
        private DirectionType m_probeDirection = DirectionType.Axial;

        /// <summary>
        /// Set by every method that changes what DrawProbe draws. DrawGLScene clears it as it
        /// recompiles the scene list, so each request causes exactly one rebuild.
        /// </summary>
        private bool m_bForceRedraw = false;
        /// <summary>
        /// Set by InitDrawView. Together with loaded it gates OnPaint, which skips drawing only
        /// while both are still false.
        /// </summary>
        private bool m_bInitialized = false;
        /// <summary>
        /// Array handed to every Polytope.Display call. In OpenGL's column-major order, elements 12
        /// to 14 are the translation part, here (0, 20, -20), and the upper 3×3 block is identity.
        /// </summary>
        double[] matrix =
                    {
                        1, 0, 0, 0,
                        0, 1, 0, 0,
                        0, 0, 1, 0,
                        0,20,-20, 1
                    };

        /// <summary>
        /// Wrist angle in degrees. Only its absolute value matters to Is90WristAngle, Is0WristAngle
        /// and IsBetween0And90WristAngle, which pick the layouts for the Plane, mid-point and
        /// feature-point views. For example, -45 and 45 both count as between 0 and 90.
        /// </summary>
        double m_WristAngle = 0.0f;
        /// <summary>
        /// Machine orientation flag. Together with the wrist angle it decides the Plane and
        /// mid-point transforms, and it selects the vertical or horizontal feature-point table.
        /// </summary>
        bool m_bVertical = false;
        /// <summary>
        /// Sub-spindle mode negates the X offsets and the first rotation angle in the Plane and
        /// mid-point model and probe transforms. It also routes feature points through the
        /// sub-spindle table.
        /// </summary>
        bool m_bSubSpindleMode = false;
        /// <summary>
        ///  Current teaching step
        /// </summary>
        public int DrawStep
        {
            // Read by DrawFeature to choose between the two key models. It returns the raw step,
            // which can exceed the point count.
            get
            {
                return this.m_step;
            }
        }

        /// <summary>
        /// Only creates the designer container. GL state is configured later in OnLoad, and drawing
        /// waits until OnLoad or InitDrawView has run.
        /// </summary>
        public DrawViewMeasure()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initialize drawing view for a given command.
        /// </summary>
        /// <param name="options">GraphicOptions</param>
        public void InitDrawView(GraphicOptions options)
        {
            // ClearAll deletes the cached feature, scene and marker lists first, so the next paint
            // compiles the new command's model instead of replaying the old one.
            ClearAll();
            m_type = options.CommandType;
            m_face = options.Face;
            // The incoming angle is passed through MapAngleMinus90To90 before it is stored. The
            // angle tests then compare only its absolute value against 0 and 90.
            m_WristAngle = NCLiteCore.MathRoutines.NCMath.MapAngleMinus90To90(options.WristAngle);
            m_bVertical = options.IsVertical;
            m_bSubSpindleMode = options.IsSubSpindleMode;
            // A new command always starts at the first step.
            m_step = 0;
            m_manualPoint = options.IsManualPoint;
            // A fresh list replaces the one ClearAll just emptied. InitPointList then fills it for
            // m_type using the flags assigned above, so those assignments have to come first.
            this.pointList = new List<HelpPoint>();
            this.InitPointList(m_type);
            // Marks the view ready, so OnPaint draws even if OnLoad has not run yet.
            m_bInitialized = true;
            // The list IDs are all zero at this point, so this invalidation compiles everything
            // from scratch.
            this.Invalidate();
        }

        public void ChangeSpindle(eSpindleType spindle)
        {
            // Any spindle other than Main counts as sub-spindle mode.
            m_bSubSpindleMode = (spindle == eSpindleType.Main) ? false : true;
            
            // update the step opengl display list
            if (m_featureListID != 0)
            {
                // Only the feature list is dropped, because DrawFeature mirrors the Plane and
                // mid-point models by spindle while the marker and probe lists do not depend on
                // it.
                GL.DeleteLists(m_featureListID, 1);
                m_featureListID = 0;
            }
            // Points are rebuilt because the Plane and feature-point tables differ per spindle.
            // m_step is kept, and DrawProbe clamps it if the new list is shorter.
            this.InitPointList(m_type);
            // Forces the scene list to recompile so it replays the new feature list and the new
            // points.
            this.m_bForceRedraw = true;
            this.Invalidate();
        }

        public void ChangeProbeDirection(DirectionType probeDirection)
        {
            m_probeDirection = probeDirection;
            // Non-axial directions are shown as a 90° wrist and axial as 0°. The value is stored
            // directly, without the mapping InitDrawView applies, and it replaces whatever wrist
            // angle InitDrawView stored.
            if (m_probeDirection != DirectionType.Axial)
            {
                m_WristAngle = 90.0f;
            }
            else
            {
                m_WristAngle = 0.0f;
            }

            // update the step opengl display list
            if (m_featureListID != 0)
            {
                // The model transforms in DrawFeature depend on the wrist angle, so the feature
                // list has to be recompiled with the new value.
                GL.DeleteLists(m_featureListID, 1);
                m_featureListID = 0;
            }
            
            // The Plane and feature-point layouts also branch on the wrist angle, so the points
            // follow the new direction too.
            this.InitPointList(m_type);
            this.m_bForceRedraw = true;
            this.Invalidate();
        }

        /// <summary>
        /// Deletes the feature, scene and marker display lists and zeroes their IDs, so DrawGLScene
        /// rebuilds them on the next paint. The probe list and the quadric are left alone. The
        /// point list is emptied, or created if it does not exist yet, so it is non-null after this
        /// call.
        /// </summary>
        private void ClearAll()
        {
            if (m_featureListID != 0)
            {
                GL.DeleteLists(m_featureListID, 1);
                m_featureListID = 0;
            }
            if (m_sceneListID != 0)
            {
                GL.DeleteLists(m_sceneListID, 1);
                m_sceneListID = 0;
            }
            if (m_pointListID != 0)
            {
                GL.DeleteLists(m_pointListID, 1);
                m_pointListID = 0;
            }

            if (pointList != null)
            {
                pointList.Clear();
            }
            else
            {
                pointList = new List<HelpPoint>();
            }
        }

        #region overrides

        /// <summary>
        /// Releases GL resources while the handle still exists: ClearAll's display lists first,
        /// then the quadric, and only then the base handler.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            ClearAll();

            if (q != IntPtr.Zero)
            {
                Glu.DeleteQuadric(q);
                // Zeroed after deletion, so a later paint would create a new quadric instead of
                // reusing the freed handle.
                q = IntPtr.Zero;
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Rebuilds the projection for the new size: a 40° vertical field of view, the
        /// width-to-height ratio, and near and far planes at 5 and 100. The scene is placed around
        /// z = -60 by the Translate in DrawGLScene, which lies between those planes. For example, a
        /// 400×300 control gives a ratio of 1.333.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (!loaded)
                return;

            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();

            Size size = this.Size;
            double ratio = (double)size.Width / (double)size.Height;
            Glu.Perspective(40.0, ratio, 5.0, 100.0);
            GL.Viewport(0, 0, size.Width, size.Height);
            // Leaves Modelview as the current matrix mode, which the LoadIdentity and Translate
            // calls in DrawGLScene expect.
            GL.MatrixMode(MatrixMode.Modelview);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // loaded is set before InitGLContext, so later resizes set up the projection.
            loaded = true;
            this.InitGLContext();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                // Nothing is drawn in the designer.
                if (!this.DesignMode)
                {
                    // Drawing proceeds once either OnLoad or InitDrawView has run.
                    if (!loaded && !m_bInitialized)
                        return;

                    // Binds this control's context before any GL call. DrawGLScene draws into the
                    // back buffer, and SwapBuffers then presents it.
                    this.MakeCurrent();
                    DrawGLScene();
                    this.SwapBuffers();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from painting are logged and handed to Bugout without being rethrown,
                // so a failed frame does not propagate out of OnPaint.
                Bugout.WriteException(ex);
                Console.WriteLine(ex.Message);
                Bugout.CreateException(ex);               
            }
           
        }

        #endregion

        /// <summary>
        /// Moves one step forward when drawNextStep is true and one step back otherwise, clamping
        /// at zero, with no upper limit here. Only the scene list is rebuilt. For example, with
        /// three points, pressing next four times gives step 4, which DrawProbe treats as 3: all
        /// markers done and no probe.
        /// </summary>
        public void DrawHelp(bool drawNextStep)
        {
            m_step += drawNextStep ? 1 : -1;
            if (m_step < 0)
            {
                m_step = 0;
            }
            m_bForceRedraw = true;
            Invalidate();
        }

        public void ChangeWorkFace(MeasurementFace face)
        {
            // Face changes only matter for the listed commands, whose point lists depend on
            // m_face; every other command ignores the call. The feature list is kept because
            // DrawFeature does not read the face.
            switch (m_type)
            {
                case CommandType.Plane:
                case CommandType.MidPointUsingMachineCoordinate:
                case CommandType.MidPointUsingWorkOffset:
                case CommandType.AnalogProbeVerificationLathe:
                case CommandType.AnalogProbeVerificationAngleHoldMill:
                case CommandType.AnalogProbeVerificationAngleHoldLathe:
                case CommandType.MidPointUsingAngleOffset:
                case CommandType.PlaneAFirstPoint:
                    // Nothing happens when the face is unchanged, which avoids a needless scene
                    // recompile.
                    if (m_face != face)
                    {
                        m_face = face;
                        InitPointList(m_type);
                        m_bForceRedraw = true;
                        Invalidate();
                    }
                    break;
                default:
                    break;
            }
        }

        public void ChangeShaftMeasureType(ShaftMeasureType type)
        {
            // When the type changes, the points and the scene are rebuilt. InitPointList runs
            // whatever the command is, but only ShaftCanned reads the measure type, and
            // DrawFeature does not read it at all.
            if (m_shaftMeasureType != type)
            {
                m_shaftMeasureType = type;
                InitPointList(m_type);

                m_bForceRedraw = true;

                Invalidate();
            }
        }

        public void ChangePlaneMeasureMethod(PlaneMeasureMethod method)
        {
            // Only DrawProbe's ring for Plane commands depends on the method, so the point list is
            // not rebuilt and a forced scene recompile is enough.
            if (m_planeMeasurePattern != method)
            {
                m_planeMeasurePattern = method;
                
                m_bForceRedraw = true;

                Invalidate();
            }
        }

        public void ChangeSphereToolFindCenterType(bool bHasStemInfoInFindCenter)
        {
            // Only the FindToolCenterStart point list depends on this flag. DrawFeature draws the
            // same model either way.
            if (m_bHasStemInfoInFindCenter != bHasStemInfoInFindCenter)
            {
                m_bHasStemInfoInFindCenter = bHasStemInfoInFindCenter;
                InitPointList(m_type);
                m_bForceRedraw = true;
                Invalidate();
            }
        }

        public void ChangeSetMidPointShape(eSetMidPointShape shape, MachineAxesEnum axis)
        {
            // ClearAll drops every cached list because DrawFeature also reads the shape and axis.
            // The zeroed scene ID triggers the rebuild without m_bForceRedraw. The step is left
            // unchanged.
            ClearAll();
            m_setMidPointShape = shape;
            m_setMidPointaxisToSet = axis;
            InitPointList(m_type);

            Invalidate();
        }

        /// <summary>
        /// Change the way we display set angle work offset
        /// </summary>
        /// <param name="axis">teaching axis</param>
        public void ChangeSetAngleWorkOffsetType(MachineAxesEnum axis)
        {
            ClearAll();
            // Unlike ChangeSetMidPointShape, this also resets the step, which returns the view to
            // the first point of the new axis's list.
            m_step = 0;
            m_setMidPointaxisToSet = axis;
            InitPointList(m_type);

            Invalidate();
        }
        /// <summary>
        /// Initialize opengl graphic
        /// </summary>
        private void InitGLContext()
        {
            // Skipped when no context is current. The settings below stay in the context for every
            // later frame.
            if (GraphicsContext.CurrentContext != null)
            {
                Color bkColor = Color.Black;
                // Black with full alpha as the clear color, since FromArgb with three components
                // sets alpha to 255.
                GL.ClearColor(Color.FromArgb(bkColor.R, bkColor.G, bkColor.B));
                GL.ShadeModel(ShadingModel.Smooth);
                GL.ClearDepth(1);
                // With LEQUAL, a fragment passes when its depth equals the stored one as well as
                // when it is nearer. ClearDepth(1) resets depth to the far plane on each clear.
                GL.Enable(EnableCap.DepthTest);
                GL.DepthFunc(DepthFunction.Lequal);
                GL.Hint(HintTarget.PerspectiveCorrectionHint, HintMode.Nicest);
                GL.Enable(EnableCap.LineSmooth);
                // Standard source-alpha blending. Line smoothing needs blending enabled for its
                // anti-aliased edges to show.
                GL.Enable(EnableCap.Blend);
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
                GL.Hint(HintTarget.LineSmoothHint, HintMode.DontCare);
            }
        }

        /// <summary>
        /// True for the two commands whose model changes with the step (DrawFeature swaps key.stl
        /// for key2.stl from step 1). Their feature list is therefore recompiled on every paint,
        /// which re-reads the model file each time.
        /// </summary>
        private bool IsUpdateFeature()
        {
            return this.m_type == CommandType.BlockAngle || this.m_type == CommandType.SlotWidth;
        }
        /// <summary>
        /// Draw the scene
        /// </summary>
        private void DrawGLScene()
        {
            try
            {
                // Created on the first paint and kept until OnHandleDestroyed. All spheres,
                // cylinders and disks share it.
                if (q == IntPtr.Zero)
                {
                    q = Glu.NewQuadric();
                }

                // ListMode.Compile records the commands without executing them, so nothing appears
                // until the scene list calls this list.
                if (m_featureListID == 0 || this.IsUpdateFeature())
                {
                    GL.DeleteLists(m_featureListID, 1);
                    this.m_featureListID = GL.GenLists(1);
                    GL.NewList(m_featureListID, ListMode.Compile);
                    // The clear is recorded in the list, so every replay of the scene list starts
                    // by clearing color and depth, and no separate clear is issued per frame.
                    GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                    // SetLight runs right after LoadIdentity, so the light positions are given in
                    // eye coordinates and do not move with the camera set later in DrawFeature.
                    GL.LoadIdentity();
                    SetLight();
                    setMaterial();
                    GL.Translate(0f, 0f, -60f); //简单变化 offset the vision and shape
                    DrawFeature(m_type);
                    GL.EndList();
                }


                // Same gray ambient as setMaterial uses; it is applied to the probe body only.
                float[] mat = new float[] { 0.1922500f, 0.1922500f, 0.1922500f, 1.000000f };
                // probe
                if (m_pointListID == 0)
                {
                    GL.DeleteLists(m_pointListID, 1);
                    m_pointListID = GL.GenLists(1);
                    GL.NewList(m_pointListID, ListMode.Compile);
                    // Marker sphere with radius 2, 10 slices and 10 stacks, centered on the local
                    // origin so a Translate places it on a help point.
                    Glu.Sphere(q, 2.0f, 10, 10);
                    GL.EndList();
                }

                if (m_probeListID == 0)
                {
                    GL.DeleteLists(m_probeListID, 1);
                    m_probeListID = GL.GenLists(1);
                    GL.NewList(m_probeListID, ListMode.Compile);
                    GL.PushMatrix();
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, mat);
                    // Probe body: a cylinder widening from radius 0.6 at its base to 0.8 at the
                    // top, 6 units long along +Z from the local origin. The red tip sphere of
                    // radius 2 is then drawn at that origin, so the tip sits on the help point.
                    Glu.Cylinder(q, 0.6f, 0.8f, 6f, 10, 20);
                    GL.PopMatrix();
                    GL.PushMatrix();
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, Color.Red);
                    Glu.Sphere(q, 2.0f, 10, 10);
                    GL.PopMatrix();
                    GL.EndList();
                }
                // scene
                if (m_sceneListID == 0 || m_bForceRedraw)
                {
                    // Cleared first, so the flag covers exactly this rebuild; a flag set later by
                    // another Change call triggers the next one.
                    this.m_bForceRedraw = false;
                    GL.DeleteLists(m_sceneListID, 1);
                    m_sceneListID = GL.GenLists(1);
                    GL.NewList(m_sceneListID, ListMode.Compile);
                    // CallList inside a list being compiled records a call by ID rather than a
                    // copy. The scene list therefore shows whatever the feature list holds when it
                    // is replayed.
                    GL.CallList(m_featureListID);
                    // Resets the modelview the feature list leaves behind (its -60 Translate) and
                    // applies the same offset again, so probe and markers start from the model's
                    // base position.
                    GL.LoadIdentity();
                    GL.Translate(0f, 0f, -60f);  //简单变化
                    DrawProbe(m_step);
                    GL.EndList();

                    // These run immediately, outside any list. The lights come back on whenever
                    // the scene list replays the feature list's compiled SetLight.
                    GL.Disable(EnableCap.Light0);
                    GL.Disable(EnableCap.Light1);
                    GL.Disable(EnableCap.Lighting);
                }

                // Executed on every paint, whether or not anything was recompiled.
                GL.CallList(m_sceneListID);
            }
            catch (Exception ex)
            {
                // Errors are logged with the stack trace and not rethrown, so OnPaint still calls
                // SwapBuffers afterwards.
                Bugout.WriteException(ex);
                Console.WriteLine("NCLiteUI.Forms.GraphicHelp.DrawViewMeasure.DrawGLScene()" + ex.Message);
                Console.WriteLine(ex.StackTrace);
                Bugout.CreateException(ex);
            }
        }

        /// <summary>
        /// Init the help point
        /// </summary>
        /// <param name="type"></param>
        private void InitPointList(CommandType type)
        {
            // Each AddHelpPointList call appends one step: a position (x, y, z) and a direction
            // (i, j, k). DrawProbe puts the probe on the entry at the current step and draws a
            // marker only for entries whose direction is non-zero, so an all-zero direction marks
            // a position where only the probe appears. Commands without a case leave the list
            // empty.
            pointList.Clear();
            switch (type)
            {
                case CommandType.ToolCenter:
                    // Trace: at step 0 the probe is at (-15,0,7) and no marker is drawn, because
                    // the other two entries have zero direction. Step 1 moves the probe to
                    // (0,5,21) and draws the first point blue. Step 2 keeps the probe in the same
                    // place, and step 3 hides it.
                    this.AddHelpPointList(-15, 0, 7, 0, 1, 0);
                    this.AddHelpPointList(0, 5, 21, 0, 0, 0);
                    this.AddHelpPointList(0, 5, 21, 0, 0, 0);
                    break;
                case CommandType.FindToolCenterStart:
                    // With stem info, three identical zero-direction points keep the probe still
                    // for three steps. Without it, two side points with a +Y direction come first.
                    if (m_bHasStemInfoInFindCenter)
                    {
                        this.AddHelpPointList(0, 5, 21, 0, 0, 0);
                        this.AddHelpPointList(0, 5, 21, 0, 0, 0);
                        this.AddHelpPointList(0, 5, 21, 0, 0, 0);
                    }
                    else
                    {
                        this.AddHelpPointList(-11, 0, 7, 0, 1, 0);
                        this.AddHelpPointList(-11, 0, 7, 0, 1, 0);
                        this.AddHelpPointList(0, 5, 21, 0, 0, 0);
                        this.AddHelpPointList(0, 5, 21, 0, 0, 0);
                    }
                    break;
                case CommandType.ProbeCompensation:
                case CommandType.QualifyProbeStart:
                    this.AddHelpPointList(0, 5, 21, 0, 0, 0);
                    this.AddHelpPointList(0, 5, 21, 0, 0, 0);
                    break;
                case CommandType.FindToolCenter:
                case CommandType.JobCoordinateSystem:
                case CommandType.QualifyProbe:
                    // The first entry points straight down (0,0,-1). The two repeated entries hold
                    // the probe at the same place for steps 1 and 2.
                    this.AddHelpPointList(0, 0, 15, 0, 0, -1);
                    this.AddHelpPointList(5.5, -0.5, 15, 0, 0, -1);
                    this.AddHelpPointList(5.5, -0.5, 15, 0, 0, -1);
                    break;
                case CommandType.Datum:
                case CommandType.Point:
                case CommandType.AFirstPoint:
                    // The manual and automatic sets differ only in the X of the first point (11
                    // versus 12).
                    if (m_manualPoint)
                    {
                        this.AddHelpPointList(11, -3, 20, -1, 0, 0);
                        this.AddHelpPointList(0, 0, 25, 0, 0, -1);
                        this.AddHelpPointList(0, 0, 25, 0, 0, -1);
                    }
                    else
                    {
                        this.AddHelpPointList(12, -3, 20, -1, 0, 0);
                        this.AddHelpPointList(0, 0, 25, 0, 0, -1);
                        this.AddHelpPointList(0, 0, 25, 0, 0, -1);
                    }
                    break;
                case CommandType.ShaftCanned:
                    // OD uses a single position shown for two steps. Other types add points at two
                    // further positions for four steps.
                    if (m_shaftMeasureType == ShaftMeasureType.OD)
                    {
                        this.AddHelpPointList(6, 4, 20, -1, 0, 0);
                        this.AddHelpPointList(6, 4, 20, -1, 0, 0);
                    }
                    else
                    {
                        this.AddHelpPointList(6, 4, 20, -1, 0, 0);
                        this.AddHelpPointList(-1, -17, 20, -1, 0, 0);
                        this.AddHelpPointList(0.5, -12, 25, -1, 0, 0);
                        this.AddHelpPointList(0.5, -12, 25, -1, 0, 0);
                    }
                    break;
                case CommandType.ShaftRoundoutCanned:
                    this.AddHelpPointList(6, 4, 20, -1, 0, 0);
                    this.AddHelpPointList(6, 4, 20, -1, 0, 0);
                    break;
                case CommandType.HoleCanned:
                case CommandType.Channel:
                    this.AddHelpPointList(0, -5, 25, -1, 0, 0);
                    this.AddHelpPointList(0, -5, 25, -1, 0, 0);
                    break;
                case CommandType.SlotWidth:
                case CommandType.BlockAngle:
                    // All three entries have zero direction, so these commands draw no markers.
                    // Only the probe position and the key model change between steps.
                    this.AddHelpPointList(-4, -2, 25, 0, 0, 0);
                    this.AddHelpPointList(-4, -2, 25, 0, 0, 0);
                    this.AddHelpPointList(-4, 3, 25, 0, 0, 0);
                    break;
                case CommandType.SlotWall:
                case CommandType.BlockJaw:
                    // One position used for two steps, with an -X direction so it is drawn as a
                    // marker.
                    this.AddHelpPointList(1, -3, 23, -1, 0, 0);
                    this.AddHelpPointList(1, -3, 23, -1, 0, 0);
                    break;
                case CommandType.Plane:
                case CommandType.PlaneAFirstPoint:
                    // There are three layouts: a vertical machine at 90° or a horizontal one at 0°
                    // first, any angle strictly between 0 and 90 next, and the remaining cases
                    // (vertical at 0°, horizontal at 90°) last. For example, a horizontal machine
                    // at 45° takes the middle branch.
                    if ((m_bVertical && Is90WristAngle()) || (!m_bVertical && Is0WristAngle()))
                    {
                        if (m_bSubSpindleMode)
                        {
                            // The Up face adds one extra point, giving four steps instead of
                            // three. The sub-spindle sets use their own positions.
                            if (m_face == MeasurementFace.Up)
                            {
                                this.AddHelpPointList(3.5, -10, 8, 0, 0, -1);
                                this.AddHelpPointList(-6.5, -2, -2, 0, 0, -1);
                                this.AddHelpPointList(-6.5, -2, 18, 0, 0, -1);
                                this.AddHelpPointList(-1.5, -4, 12, 0, 0, -1);
                            }
                            else
                            {
                                this.AddHelpPointList(3.5, -10, 8, 0, 0, -1);
                                this.AddHelpPointList(-6.5, -2, 18, 0, 0, -1);
                                this.AddHelpPointList(-1.5, -4, 12, 0, 0, -1);
                            }
                        }
                        else
                        {
                            if (m_face == MeasurementFace.Up)
                            {
                                this.AddHelpPointList(-4.5, -10, 8, 0, 0, -1);
                                this.AddHelpPointList(7, -8, 7, 0, 0, -1);
                                this.AddHelpPointList(7.5, 6, 13, 0, 0, -1);
                                this.AddHelpPointList(1.5, -3, 12, 0, 0, -1);
                            }
                            else
                            {
                                this.AddHelpPointList(-4.5, -10, 8, 0, 0, -1);
                                this.AddHelpPointList(7.5, 6, 13, 0, 0, -1);
                                this.AddHelpPointList(1.5, -3, 12, 0, 0, -1);
                            }
                        }
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        if (m_bSubSpindleMode)
                        {
                            if (m_face == MeasurementFace.Up)
                            {
                                this.AddHelpPointList(-1.5, -13, 18, 0, 0, -1);
                                this.AddHelpPointList(-12.5, -6, 13, 0, 0, -1);
                                this.AddHelpPointList(-4.5, 2, 18, 0, 0, -1);
                                this.AddHelpPointList(-3.5, -2, 15, 0, 0, -1);
                            }
                            else
                            {
                                this.AddHelpPointList(-1.5, -13, 18, 0, 0, -1);
                                this.AddHelpPointList(-4.5, 2, 18, 0, 0, -1);
                                this.AddHelpPointList(-3.5, -2, 15, 0, 0, -1);
                            }
                        }
                        else
                        {
                            if (m_face == MeasurementFace.Up)
                            {
                                this.AddHelpPointList(0, -12, 18, 0, 0, -1);
                                this.AddHelpPointList(10, -10, 17, 0, 0, -1);
                                this.AddHelpPointList(5, 5, 15, 0, 0, -1);
                                this.AddHelpPointList(2, -3, 16, 0, 0, -1);
                            }
                            else
                            {
                                this.AddHelpPointList(0, -12, 18, 0, 0, -1);
                                this.AddHelpPointList(5, 5, 15, 0, 0, -1);
                                this.AddHelpPointList(2, -3, 16, 0, 0, -1);
                            }
                        }
                    }
                    else
                    {
                        // Here the first two points are symmetric in X (-8 and 8), because the
                        // model is not rotated in this layout.
                        if (m_face == MeasurementFace.Up)
                        {
                            this.AddHelpPointList(-8, -10, 17, 0, 0, -1);
                            this.AddHelpPointList(8, -10, 17, 0, 0, -1);
                            this.AddHelpPointList(8, 6, 17, 0, 0, -1);
                            this.AddHelpPointList(0, -3, 18, 0, 0, -1);
                        }
                        else
                        {
                            this.AddHelpPointList(-8, -10, 17, 0, 0, -1);
                            this.AddHelpPointList(8, 6, 17, 0, 0, -1);
                            this.AddHelpPointList(0, -3, 18, 0, 0, -1);
                        }
                    }
                    break;
                case CommandType.MidPointUsingMachineCoordinate:
                case CommandType.MidPointUsingWorkOffset:
                case CommandType.AnalogProbeVerificationLathe:
                case CommandType.AnalogProbeVerificationAngleHoldMill:
                case CommandType.AnalogProbeVerificationAngleHoldLathe:
                case CommandType.MidPointUsingAngleOffset:
                    // Manual points are chosen directly by MeasurementFace, while automatic points
                    // go through the work-face alignment tables. Any face not listed in this
                    // switch leaves the list empty.
                    if (m_manualPoint)
                    {
                        switch (m_face)
                        {
                            case MeasurementFace.Right:
                                // The first entry carries a direction and gets a marker. The
                                // second has zero direction, so only the probe is drawn there.
                                this.AddHelpPointList(-12, 0, 15, 0, 0, 1);
                                this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                                break;
                            case MeasurementFace.Left:
                                this.AddHelpPointList(12, 0, 15, 0, 0, 1);
                                this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                                break;
                            case MeasurementFace.Back:
                                this.AddHelpPointList(0, -12, 14, 0, 0, 1);
                                this.AddHelpPointList(0, -16, 14, 0, 0, 0);
                                break;
                            case MeasurementFace.Front:
                                this.AddHelpPointList(0, 12, 15, 0, 0, 1);
                                this.AddHelpPointList(0, 16, 18, 0, 0, 0);
                                break;
                            case MeasurementFace.Top:
                                this.AddHelpPointList(0, 0, 18, 0, 0, 1);
                                this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                                break;
                            // Up is the only manual face with three entries; its second point
                            // repeats the final position with a +Z direction.
                            case MeasurementFace.Up:
                                this.AddHelpPointList(0, 0, 18, 0, 0, 1);
                                this.AddHelpPointList(0, 0, 25, 0, 0, 1);
                                this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                                break;
                        }
                    }
                    else
                    {
                        this.AddHelpPointForFeaturePoint(type);
                    }
                    break;
                case CommandType.SetMidPoint:
                    // Only the C, A and B axes have points here. Any other axis leaves the list
                    // empty, and DrawFeature draws no model for it either.
                    if (m_setMidPointaxisToSet == MachineAxesEnum.C)
                    {
                        // Automatic mode adds a third +Y point before the final zero-direction
                        // one, giving four steps instead of three.
                        if (m_manualPoint)
                        {
                            this.AddHelpPointList(-6, -14, 17, 0, 1, 0);
                            this.AddHelpPointList(12, 0, 17, 0, 1, 0);
                            this.AddHelpPointList(3, -6, 14, 0, 0, 0);
                        }
                        else
                        {
                            this.AddHelpPointList(-6, -14, 17, 0, 1, 0);
                            this.AddHelpPointList(12, 0, 17, 0, 1, 0);
                            this.AddHelpPointList(16, -4, 16, 0, 1, 0);
                            this.AddHelpPointList(3, -6, 14, 0, 0, 0);
                        }
                    }
                    else if (m_setMidPointaxisToSet == MachineAxesEnum.A)
                    {
                        this.AddHelpPointList(0, -10, 17, 0, 0, -1);
                        this.AddHelpPointList(0, 6, 17, 0, 0, -1);
                        this.AddHelpPointList(0, 6, 17, 0, 0, 0);
                    }
                    else if (m_setMidPointaxisToSet == MachineAxesEnum.B)
                    {
                        this.AddHelpPointList(-8, -3, 17, 0, 0, -1);
                        this.AddHelpPointList(8, -3, 17, 0, 0, -1);
                        this.AddHelpPointList(8, -3, 17, 0, 0, 0);
                    }
                    break;
                case CommandType.AnalogProbeVerificationTurn:
                    // Same positions as SetMidPoint on the C axis, with the same manual and
                    // automatic split.
                    if (m_manualPoint)
                    {
                        this.AddHelpPointList(-6, -14, 17, 0, 1, 0);
                        this.AddHelpPointList(12, 0, 17, 0, 1, 0);
                        this.AddHelpPointList(3, -6, 14, 0, 0, 0);
                    }
                    else
                    {
                        this.AddHelpPointList(-6, -14, 17, 0, 1, 0);
                        this.AddHelpPointList(12, 0, 17, 0, 1, 0);
                        this.AddHelpPointList(16, -4, 16, 0, 1, 0);
                        this.AddHelpPointList(3, -6, 14, 0, 0, 0);
                    }
                    break;
                case CommandType.AnalogProbeVerificationMill:
                    if (m_manualPoint)
                    {
                        // Both modes end on the same repeated point (0,-5,28). They differ only in
                        // the first two approach positions.
                        this.AddHelpPointList(12, -7, 12, 0, 0, -1);
                        this.AddHelpPointList(12, -7, 23, 0, 0, -1);
                        this.AddHelpPointList(0, -5, 28, 0, 0, -1);
                        this.AddHelpPointList(0, -5, 28, 0, 0, -1);
                    }
                    else
                    {
                        this.AddHelpPointList(15, -5, 8, 0, 0, -1);
                        this.AddHelpPointList(14, -5, 20, 0, 0, -1);
                        this.AddHelpPointList(0, -5, 28, 0, 0, -1);
                        this.AddHelpPointList(0, -5, 28, 0, 0, -1);
                    }
                    break;
                case CommandType.Graph:
                    // Z climbs from 10 to 2 and then steps in X; every entry is +Z, so each is
                    // drawn as a marker until the probe reaches it.
                    this.AddHelpPointList(0, 0, 10, 0, 0, 1);
                    this.AddHelpPointList(0, 0, 2, 0, 0, 1);
                    this.AddHelpPointList(5, 0, 2, 0, 0, 1);
                    this.AddHelpPointList(5, 0, 2, 0, 0, 1);
                    break;
                case CommandType.Arc:
                    this.AddHelpPointList(0, 0, 0, 0, 0, 1);
                    this.AddHelpPointList(0, 0, 8, 0, 0, 1);
                    this.AddHelpPointList(0, 0, 8, 0, 0, 1);
                    break;
                case CommandType.Circle:
                    if (m_manualPoint)
                    {
                        this.AddHelpPointList(9, 0, 7, -1, 0, 0);
                        this.AddHelpPointList(5, 2, 18, -1, 0, 0);
                        this.AddHelpPointList(0, 3, 25, 0, 0, 1);
                        this.AddHelpPointList(0, 3, 25, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(9, 0, 7, -1, 0, 0);
                        this.AddHelpPointList(5, 2, 18, -1, 0, 0);
                        this.AddHelpPointList(0, 3, 25, 0, 0, 1);
                        this.AddHelpPointList(0, 3, 25, 0, 0, 1);
                    }
                    break;
                case CommandType.LowerMiddle:
                    // Three approach points with -X or +X directions, then a zero-direction end
                    // point where only the probe is shown.
                    this.AddHelpPointList(-5, 10, 13, -1, 0, 0);
                    this.AddHelpPointList(-5, -2, 13, -1, 0, 0);
                    this.AddHelpPointList(5, -2, 13, 1, 0, 0);
                    this.AddHelpPointList(-15, 10, 13, 0, 0, 0);
                    break;
                case CommandType.MillMiddle:
                    this.AddHelpPointList(-7, 5, 17, -1, 0, 0);
                    this.AddHelpPointList(-7, -5, 17, -1, 0, 0);
                    this.AddHelpPointList(7, -5, 17, 1, 0, 0);
                    this.AddHelpPointList(0, -5, 17, 0, 0, 0);
                    break;
                case CommandType.SetMidPointUsingProbeOffset:
                    // The shape is checked before the axis, so progval_3 or progval_4 decide the
                    // points whatever axis is set.
                    if (m_setMidPointShape == eSetMidPointShape.progval_3)
                    {
                        this.AddHelpPointList(-7, -5, 17, -1, 0, 0);
                        this.AddHelpPointList(7, -5, 17, 1, 0, 0);
                        this.AddHelpPointList(0, -5, 17, 0, 0, 0);
                    }
                    else if (m_setMidPointShape == eSetMidPointShape.progval_4)
                    {
                        this.AddHelpPointList(-7, -5, 17, -1, 0, 0);
                        this.AddHelpPointList(7, -5, 17, 1, 0, 0);
                        this.AddHelpPointList(0, 0, 21, -1, 0, 0);
                        this.AddHelpPointList(0, 0, 21, 0, 0, 0);
                    }
                    else if (m_setMidPointaxisToSet == MachineAxesEnum.X || m_setMidPointaxisToSet == MachineAxesEnum.Y)
                    {
                        if (m_manualPoint)
                        {
                            this.AddHelpPointList(12, -5, 17, 1, 0, 0);
                            this.AddHelpPointList(-3, -10, 19, 1, 0, 0);
                            this.AddHelpPointList(0, -13, 20, 1, 0, 0);
                        }
                        else
                        {
                            this.AddHelpPointList(12, -5, 17, 1, 0, 0);
                            this.AddHelpPointList(-3, -10, 19, 1, 0, 0);
                            this.AddHelpPointList(0, -13, 20, 1, 0, 0);
                            this.AddHelpPointList(0, -13, 20, 1, 0, 0);
                        }
                    }
                    else if (m_setMidPointaxisToSet == MachineAxesEnum.Z)
                    {
                        if (m_manualPoint)
                        {
                            this.AddHelpPointList(-8, -2, 22, 0, 1, 0);
                            this.AddHelpPointList(6, -9, 16, 0, 1, 0);
                            this.AddHelpPointList(5, -9, 23, 0, 0, 0);
                        }
                        else
                        {
                            this.AddHelpPointList(-8, -2, 22, 0, 1, 0);
                            this.AddHelpPointList(6, -9, 16, 0, 1, 0);
                            // In automatic Z mode the last two entries carry a +Y direction, so
                            // unlike the manual set they are drawn as markers.
                            this.AddHelpPointList(5, -9, 23, 0, 1, 0);
                            this.AddHelpPointList(5, -9, 23, 0, 1, 0);
                        }
                    }
                    break;
                case CommandType.Slot:
                case CommandType.TCoordinateSystemSlot:
                case CommandType.BlockLockPoint:
                    // Five steps in either mode, ending at the zero-direction point (2,-9,22)
                    // where only the probe is shown.
                    if (m_manualPoint)
                    {
                        this.AddHelpPointList(-7, 1, 12, 0, 1, 0);
                        this.AddHelpPointList(-2, 6, 12, 0, 1, 0);
                        this.AddHelpPointList(4, 5, 13, 1, 0, 0);
                        this.AddHelpPointList(9, 0, 15, 1, 0, 0);
                        this.AddHelpPointList(2, -9, 22, 0, 0, 0);
                    }
                    else
                    {
                        this.AddHelpPointList(-6, -7, 20, 1, 0, 0);
                        this.AddHelpPointList(-1, 0, 18, 1, 0, 0);
                        this.AddHelpPointList(4, -1, 19, 0, 1, 0);
                        this.AddHelpPointList(9, -6, 20, 0, 1, 0);
                        this.AddHelpPointList(2, -9, 22, 0, 0, 0);
                    }
                    break;
                case CommandType.BlockCenter:
                case CommandType.TCoordinateSystemBlock:
                case CommandType.BlockLockCenter:
                    if (m_manualPoint)
                    {
                        this.AddHelpPointList(-12, -1, 12, 1, 0, 0);
                        this.AddHelpPointList(-3, -10, 16, 1, 0, 0);
                        this.AddHelpPointList(6, -10, 16, 0, 1, 0);
                        this.AddHelpPointList(15, -1, 13, 0, 1, 0);
                        this.AddHelpPointList(-14, -8, 16, 0, 0, 0);
                    }
                    else
                    {
                        this.AddHelpPointList(-12, -1, 12, 1, 0, 0);
                        this.AddHelpPointList(-3, -10, 16, 1, 0, 0);
                        this.AddHelpPointList(6, -10, 16, 0, 1, 0);
                        this.AddHelpPointList(15, -1, 13, 0, 1, 0);
                        this.AddHelpPointList(-14, -8, 16, 0, 0, 0);
                    }
                    break;
                case CommandType.CornerRadius:
                    // The first two entries share a position but differ in direction (+X, then
                    // +Y). The probe therefore stays on that spot for two steps while a marker is
                    // drawn there.
                    this.AddHelpPointList(1.5, -17, 21, 1, 0, 0);
                    this.AddHelpPointList(1.5, -17, 21, 0, 1, 0);
                    this.AddHelpPointList(-12, -2, 12, 1, 0, 0);
                    this.AddHelpPointList(15, -2, 12, 0, 1, 0);
                    break;
                case CommandType.Validation:
                    this.AddHelpPointList(0, 0, 23, 0, 0, 1);
                    this.AddHelpPointList(0, 0, 23, 0, 0, 1);
                    break;
                case CommandType.FindAngleCenter:
                    this.AddHelpPointList(14, -5, 13, 0, 0, 1);
                    this.AddHelpPointList(0, 2, 23, 0, 0, 1);
                    // The last entry repeats the second position with zero direction, so the probe
                    // holds there for one more step.
                    this.AddHelpPointList(0, 2, 23, 0, 0, 0);
                    break;
            }
        }

        private void AddHelpPointForFeaturePoint(CommandType type)
        {
            // Maps the measurement face to a FaceAlign through GlobalManager and dispatches on
            // spindle and orientation. In sub-spindle mode only a non-vertical machine gets
            // points; a vertical sub-spindle setup leaves the list empty.
            FaceAlign faceAlign = NCLiteCore.Core.GlobalManager.GetWorkFaceAlign(m_face);
            if (m_bSubSpindleMode)
            {
                if (!m_bVertical)
                {
                    this.AddSubSpindleFeaturePoint(faceAlign);
                }
            }
            else
            {
                if (m_bVertical)
                {
                    this.AddVerticalFeaturePoint(faceAlign);
                }
                else
                {
                    this.AddHorizationalFeaturePoint(faceAlign);
                }
            }
        }

        private void AddSubSpindleFeaturePoint(FaceAlign faceAlign)
        {
            // For AnalogProbeVerificationLathe, the Front and Back alignments are swapped before
            // the table lookup, so a Back face uses the Front entries and vice versa.
            if (m_type == CommandType.AnalogProbeVerificationLathe)
            {
                // if the probe face is back face, we use the front FaceAlign
                if (faceAlign == FaceAlign.Back)
                {
                    faceAlign = FaceAlign.Front;
                }
                else if (faceAlign == FaceAlign.Front)
                {
                    faceAlign = FaceAlign.Back;
                }
            }
            // Each branch adds three entries: two zero-direction positions where the probe shows
            // without a marker, then one with direction (0,0,1). The Up branches carry the
            // direction on the first two instead. Example (Top at 90°): steps 0 and 1 show the
            // probe at (0,-16,14) with a marker at (0,-10,14), and step 2 moves the probe onto
            // that marker.
            switch (faceAlign)
            {
                case FaceAlign.Top:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(0, -16, 14, 0, 0, 0);
                        this.AddHelpPointList(0, -16, 14, 0, 0, 0);
                        this.AddHelpPointList(0, -10, 14, 0, 0, 1);
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(13, -4, 16, 0, 0, 0);
                        this.AddHelpPointList(13, -4, 16, 0, 0, 0);
                        this.AddHelpPointList(8, -4, 16, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(20, -1, 7, 0, 0, 0);
                        this.AddHelpPointList(20, -1, 7, 0, 0, 0);
                        this.AddHelpPointList(13, -4, 11, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Bottom:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(0, 16, 18, 0, 0, 0);
                        this.AddHelpPointList(0, 16, 18, 0, 0, 0);
                        this.AddHelpPointList(0, 10, 15, 0, 0, 1);
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(-14, 6, 10, 0, 0, 0);
                        this.AddHelpPointList(-14, 6, 10, 0, 0, 0);
                        this.AddHelpPointList(-9, 5, 9, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(-12, 6, 2, 0, 0, 0);
                        this.AddHelpPointList(-12, 6, 2, 0, 0, 0);
                        this.AddHelpPointList(-7, 4, 3, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Front:
                    if (Is90WristAngle())
                    {
                        // Only at 90° do Front, Back, Left and Right split on the lathe
                        // verification command. The two variants exchange the straight-on (0,0,25)
                        // layout with a side offset.
                        if (m_type == CommandType.AnalogProbeVerificationLathe)
                        {
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 16, 0, 0, 1);
                        }
                        else
                        {
                            this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(10, 0, 14, 0, 0, 1);
                        }
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(7, 14, 18, 0, 0, 0);
                        this.AddHelpPointList(7, 14, 18, 0, 0, 0);
                        this.AddHelpPointList(5, 13, 13, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(2, 9, 22, 0, 0, 0);
                        this.AddHelpPointList(2, 9, 22, 0, 0, 0);
                        this.AddHelpPointList(2, 7, 17, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Back:
                    if (Is90WristAngle())
                    {
                        if (m_type == CommandType.AnalogProbeVerificationLathe)
                        {
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 16, 0, 0, 1);
                        }
                        else
                        {
                            this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(-10, 0, 14, 0, 0, 1);
                        }
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(-7, -13, 6, 0, 0, 0);
                        this.AddHelpPointList(-7, -13, 6, 0, 0, 0);
                        this.AddHelpPointList(-5, -10, 9, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(1, -7, -9, 0, 0, 0);
                        this.AddHelpPointList(1, -7, -9, 0, 0, 0);
                        this.AddHelpPointList(1, -6, -1, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Left:
                    if (Is90WristAngle())
                    {
                        if (m_type == CommandType.AnalogProbeVerificationLathe)
                        {
                            this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(-10, 0, 14, 0, 0, 1);
                        }
                        else
                        {
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 16, 0, 0, 1);
                        }
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(-6, 0, 18, 0, 0, 0);
                        this.AddHelpPointList(-6, 0, 18, 0, 0, 0);
                        this.AddHelpPointList(-2, 0, 14, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(-4, 1, 6, 0, 0, 0);
                        this.AddHelpPointList(-4, 1, 6, 0, 0, 0);
                        this.AddHelpPointList(1, 4, 3, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Right:
                    if (Is90WristAngle())
                    {
                        if (m_type == CommandType.AnalogProbeVerificationLathe)
                        {
                            this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(10, 0, 14, 0, 0, 1);
                        }
                        else
                        {
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 16, 0, 0, 1);
                        }
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(-6, 0, 18, 0, 0, 0);
                        this.AddHelpPointList(-6, 0, 18, 0, 0, 0);
                        this.AddHelpPointList(-2, 0, 14, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(-4, 1, 6, 0, 0, 0);
                        this.AddHelpPointList(-4, 1, 6, 0, 0, 0);
                        this.AddHelpPointList(1, 4, 3, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Up:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(0, 0, 18, 0, 0, 1);
                        this.AddHelpPointList(0, 0, 25, 0, 0, 1);
                        this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(-2, 0, 14, 0, 0, 1);
                        this.AddHelpPointList(-6, 0, 18, 0, 0, 1);
                        this.AddHelpPointList(-6, 0, 18, 0, 0, 0);
                    }
                    else
                    {
                        this.AddHelpPointList(1, 4, 3, 0, 0, 1);
                        this.AddHelpPointList(-4, 1, 6, 0, 0, 1);
                        this.AddHelpPointList(-4, 1, 6, 0, 0, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Table for a vertical main-spindle machine, chosen per FaceAlign and wrist angle. The
        /// Front face only has a 90° entry, so other angles add nothing for it.
        /// </summary>
        private void AddVerticalFeaturePoint(FaceAlign faceAlign)
        {
            switch (faceAlign)
            {
                case FaceAlign.Left:
                    if (Is90WristAngle())
                    {
                        if (m_type == CommandType.AnalogProbeVerificationLathe)
                        {
                            this.AddHelpPointList(5, 0, 8, 0, 0, 0);
                            this.AddHelpPointList(5, 0, 8, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 8, 0, 0, 1);
                        }
                        else
                        {
                            this.AddHelpPointList(-2, 16, 16, 0, 0, 0);
                            this.AddHelpPointList(-2, 16, 16, 0, 0, 0);
                            this.AddHelpPointList(-2, 10, 13, 0, 0, 1);
                        }
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(-2, 16, 18, 0, 0, 0);
                        this.AddHelpPointList(-2, 16, 18, 0, 0, 0);
                        this.AddHelpPointList(-2, 10, 15, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                        this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                        this.AddHelpPointList(-10, 0, 14, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Right:
                    if (Is90WristAngle())
                    {
                        if (m_type == CommandType.AnalogProbeVerificationLathe)
                        {
                            this.AddHelpPointList(5, 0, 8, 0, 0, 0);
                            this.AddHelpPointList(5, 0, 8, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 8, 0, 0, 1);
                        }
                        else
                        {
                            this.AddHelpPointList(-1, -10, -2, 0, 0, 0);
                            this.AddHelpPointList(-1, -10, -2, 0, 0, 0);
                            this.AddHelpPointList(-2, -9, 4, 0, 0, 1);
                        }
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(6, -16, 12, 0, 0, 0);
                        this.AddHelpPointList(6, -16, 12, 0, 0, 0);
                        this.AddHelpPointList(4, -10, 12, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                        this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                        this.AddHelpPointList(10, 0, 14, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Top:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(-16, 0, 10, 0, 0, 0);
                        this.AddHelpPointList(-16, 0, 10, 0, 0, 0);
                        this.AddHelpPointList(-12, 0, 8, 0, 0, 1);
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(-13, -8, 14, 0, 0, 0);
                        this.AddHelpPointList(-13, -8, 14, 0, 0, 0);
                        this.AddHelpPointList(-8, -8, 16, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(0, -16, 14, 0, 0, 0);
                        this.AddHelpPointList(0, -16, 14, 0, 0, 0);
                        this.AddHelpPointList(0, -10, 14, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Bottom:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(11, 0, 8, 0, 0, 0);
                        this.AddHelpPointList(11, 0, 8, 0, 0, 0);
                        this.AddHelpPointList(6, 0, 8, 0, 0, 1);
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(14, 2, 16, 0, 0, 0);
                        this.AddHelpPointList(14, 2, 16, 0, 0, 0);
                        this.AddHelpPointList(9, 2, 14, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(0, 16, 18, 0, 0, 0);
                        this.AddHelpPointList(0, 16, 18, 0, 0, 0);
                        this.AddHelpPointList(0, 10, 15, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Front:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(-1, -10, -2, 0, 0, 0);
                        this.AddHelpPointList(-1, -10, -2, 0, 0, 0);
                        this.AddHelpPointList(-2, -9, 4, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Back:
                    if (Is90WristAngle())
                    {
                        if (m_type == CommandType.AnalogProbeVerificationLathe)
                        {
                            this.AddHelpPointList(-2, 16, 16, 0, 0, 0);
                            this.AddHelpPointList(-2, 16, 16, 0, 0, 0);
                            this.AddHelpPointList(-2, 10, 13, 0, 0, 1);
                        }
                        else
                        {
                            this.AddHelpPointList(5, 0, 8, 0, 0, 0);
                            this.AddHelpPointList(5, 0, 8, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 8, 0, 0, 1);
                        }
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(4, 0, 20, 0, 0, 0);
                        this.AddHelpPointList(4, 0, 20, 0, 0, 0);
                        this.AddHelpPointList(2, 0, 14, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                        this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                        this.AddHelpPointList(0, 0, 16, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Up:
                    // On Up, the first two entries carry +Z and the last repeats the second with
                    // zero direction, the reverse pattern of the side faces.
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(0, 0, 8, 0, 0, 1);
                        this.AddHelpPointList(5, -2, 10, 0, 0, 1);
                        this.AddHelpPointList(5, -2, 10, 0, 0, 0);
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(2, 0, 14, 0, 0, 1);
                        this.AddHelpPointList(6, 4, 18, 0, 0, 1);
                        this.AddHelpPointList(6, 4, 18, 0, 0, 0);
                    }
                    else
                    {
                        this.AddHelpPointList(0, 0, 18, 0, 0, 1);
                        this.AddHelpPointList(0, 0, 25, 0, 0, 1);
                        this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Table for a horizontal main-spindle machine. Several entries match the vertical table
        /// with the 90° and other-angle layouts exchanged: Top at 90° here is (0,-16,14), the
        /// vertical table's non-90 Top, and Top otherwise is (-16,0,10), its 90° Top. The Left face
        /// only has a 90° entry.
        /// </summary>
        private void AddHorizationalFeaturePoint(FaceAlign faceAlign)
        {
            switch (faceAlign)
            {
                case FaceAlign.Top:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(0, -16, 14, 0, 0, 0);
                        this.AddHelpPointList(0, -16, 14, 0, 0, 0);
                        this.AddHelpPointList(0, -10, 14, 0, 0, 1);
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(-13, -8, 14, 0, 0, 0);
                        this.AddHelpPointList(-13, -8, 14, 0, 0, 0);
                        this.AddHelpPointList(-8, -8, 16, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(-16, 0, 10, 0, 0, 0);
                        this.AddHelpPointList(-16, 0, 10, 0, 0, 0);
                        this.AddHelpPointList(-12, 0, 8, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Bottom:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(0, 16, 18, 0, 0, 0);
                        this.AddHelpPointList(0, 16, 18, 0, 0, 0);
                        this.AddHelpPointList(0, 10, 15, 0, 0, 1);
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(14, 2, 16, 0, 0, 0);
                        this.AddHelpPointList(14, 2, 16, 0, 0, 0);
                        this.AddHelpPointList(9, 2, 14, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(11, 0, 8, 0, 0, 0);
                        this.AddHelpPointList(11, 0, 8, 0, 0, 0);
                        this.AddHelpPointList(6, 0, 8, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Front:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                        this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                        this.AddHelpPointList(10, 0, 14, 0, 0, 1);
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(6, -16, 12, 0, 0, 0);
                        this.AddHelpPointList(6, -16, 12, 0, 0, 0);
                        this.AddHelpPointList(4, -10, 12, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(-1, -10, -2, 0, 0, 0);
                        this.AddHelpPointList(-1, -10, -2, 0, 0, 0);
                        this.AddHelpPointList(-2, -9, 4, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Back:
                    if (Is90WristAngle())
                    {
                        if (m_type == CommandType.AnalogProbeVerificationLathe)
                        {
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 16, 0, 0, 1);
                        }
                        else
                        {
                            this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(-10, 0, 14, 0, 0, 1);
                        }
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(-2, 16, 18, 0, 0, 0);
                        this.AddHelpPointList(-2, 16, 18, 0, 0, 0);
                        this.AddHelpPointList(-2, 10, 15, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(-2, 16, 16, 0, 0, 0);
                        this.AddHelpPointList(-2, 16, 16, 0, 0, 0);
                        this.AddHelpPointList(-2, 10, 13, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Left:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                        this.AddHelpPointList(-16, 0, 16, 0, 0, 0);
                        this.AddHelpPointList(-10, 0, 14, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Right:
                    if (Is90WristAngle())
                    {
                        if (m_type == CommandType.AnalogProbeVerificationLathe)
                        {
                            this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(16, 0, 16, 0, 0, 0);
                            this.AddHelpPointList(10, 0, 14, 0, 0, 1);
                        }
                        else
                        {
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                            this.AddHelpPointList(0, 0, 16, 0, 0, 1);
                        }
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(4, 0, 20, 0, 0, 0);
                        this.AddHelpPointList(4, 0, 20, 0, 0, 0);
                        this.AddHelpPointList(2, 0, 14, 0, 0, 1);
                    }
                    else
                    {
                        this.AddHelpPointList(5, 0, 8, 0, 0, 0);
                        this.AddHelpPointList(5, 0, 8, 0, 0, 0);
                        this.AddHelpPointList(0, 0, 8, 0, 0, 1);
                    }
                    break;
                case FaceAlign.Up:
                    if (Is90WristAngle())
                    {
                        this.AddHelpPointList(0, 0, 18, 0, 0, 1);
                        this.AddHelpPointList(0, 0, 25, 0, 0, 1);
                        this.AddHelpPointList(0, 0, 25, 0, 0, 0);
                    }
                    else if (IsBetween0And90WristAngle())
                    {
                        this.AddHelpPointList(2, 0, 14, 0, 0, 1);
                        this.AddHelpPointList(6, 4, 18, 0, 0, 1);
                        this.AddHelpPointList(6, 4, 18, 0, 0, 0);
                    }
                    else
                    {
                        this.AddHelpPointList(0, 0, 8, 0, 0, 1);
                        this.AddHelpPointList(5, -2, 10, 0, 0, 1);
                        this.AddHelpPointList(5, -2, 10, 0, 0, 0);
                    }
                    break;
            }
        }

        private bool Is90WristAngle()
        {
            // Compares the absolute angle with 90 using a tolerance of 1e-6, so both 90 and -90
            // match.
            return Math.Abs(Math.Abs(m_WristAngle) - 90) < 0.000001;
        }

        private bool Is0WristAngle()
        {
            // True only when the angle is within 1e-6 of zero, whatever its sign.
            return Math.Abs(Math.Abs(m_WristAngle) - 0.0) < 0.000001;
        }

        private bool IsBetween0And90WristAngle()
        {
            // True when the absolute angle is within 1e-6 of neither 90 nor 0, so the three tests
            // never overlap and always cover every value. For example, 30 counts as between, -90
            // as 90, and 1e-7 as 0. A value above 90, such as 120, would also count as between.
            return (Math.Abs(Math.Abs(m_WristAngle) - 90.0) > 0.000001) && (Math.Abs(m_WristAngle) > 0.000001);
        }
        /// <summary>
        /// 绘制step 显示的模型和探针方向
        /// </summary>
        /// <param name="type"></param>
        private void DrawFeature(CommandType type)
        {
             // Push and Pop around the switch restore the modelview, so one case's camera and
             // model transforms do not leak into the rest of the feature list. Each case sets a
             // camera with Glu.LookAt, may move the model, and then draws one STL file. Commands
             // without a case compile only the clear, lights and material.
             GL.PushMatrix();

             switch (type)
             {
                case CommandType.ToolCenter:
                case CommandType.FindToolCenterStart:
                    // Camera at (0,20,-20) looking at the origin with +Z as up. The Translate then
                    // shifts the model within that view.
                    Glu.LookAt(0, 20, -20, 0, 0, 0, 0, 0, 1);
                    GL.Translate(0, -30, 25);
                    this.Display(stemspherepath);
                    break;
                case CommandType.ProbeCompensation:
                case CommandType.QualifyProbeStart:
                    Glu.LookAt(0, 20, -20, 0, 0, 0, 0, 0, 1);
                    GL.Translate(0, -30, 25);
                    this.Display(spherepath);
                    break;
                case CommandType.FindToolCenter:
                case CommandType.JobCoordinateSystem:
                case CommandType.QualifyProbe:
                    Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                    this.Display(circleborepath);
                    break;
                case CommandType.Datum:
                case CommandType.Point:
                case CommandType.AFirstPoint:
                    Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                    this.Display(circlebosspath);
                    break;
                case CommandType.ShaftCanned:
                    // The shaft, keyway, key and flat views use a camera with a slightly tilted +Y
                    // up vector instead of +Z.
                    Glu.LookAt(-5, 10, -9, 0, 0, 0, -0.1, 1, 0);
                    this.Display(shaftpath);
                    break;
                case CommandType.HoleCanned:
                case CommandType.Channel:
                    Glu.LookAt(-8, 10, -7, 0, 0, 0, -0.1, 1, 0);
                    GL.Translate(-10, -8, 10);
                    this.Display(keywaypath);
                    break;
                case CommandType.SlotWidth:
                case CommandType.BlockAngle:
                    Glu.LookAt(-8, 5, -7, 0, 0, 0, -0.1, 1, 0);
                    GL.Translate(-15, -18, 10);
                    // The model switches to key2.stl from step 1 onward. The switch only shows
                    // because IsUpdateFeature recompiles this list on every paint.
                    if (this.DrawStep >= 1)
                    {
                        this.Display(keystep2path);
                    }
                    else
                    {
                        this.Display(keystep1path);
                    }
                    break;
                case CommandType.SlotWall:
                case CommandType.BlockJaw:
                    Glu.LookAt(-8, 10, -7, 0, 0, 0, -0.1, 1, 0);
                    GL.Translate(-9, -5, 10);
                    this.Display(flatpath);
                    break;
                case CommandType.Plane:
                case CommandType.PlaneAFirstPoint:
                    Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                    // Despite its name, this is true for a vertical machine at 90° or for a
                    // horizontal one at 0°.
                    bool bVerticalAnd90WristAngle = (m_bVertical && Is90WristAngle() || (!m_bVertical && Is0WristAngle()));
                    if (m_bSubSpindleMode)
                    {
                        if (bVerticalAnd90WristAngle)
                        {
                            // GL applies these to the vertices in reverse order: the model is
                            // rotated about X, then about the (0,1,1) axis, which Rotate
                            // normalizes, and then moved. Sub-spindle mode uses a negative X
                            // offset and a negative first angle compared with the main-spindle
                            // branch below.
                            GL.Translate(-16, 14, 12);
                            GL.Rotate(-45, 0, 1, 1);
                            GL.Rotate(-45, 1, 0, 0);
                        }
                        else if (IsBetween0And90WristAngle())
                        {
                            GL.Translate(-20, 4, -5);
                            GL.Rotate(-45, 0, 1, 1);
                        }
                    }
                    else
                    {
                        if (bVerticalAnd90WristAngle)
                        {
                            GL.Translate(16, 14, 12);
                            GL.Rotate(45, 0, 1, 1);
                            GL.Rotate(-45, 1, 0, 0);
                        }
                        else if (IsBetween0And90WristAngle())
                        {
                            GL.Translate(20, 4, -5);
                            GL.Rotate(45, 0, 1, 1);
                        }
                    }
                    // In the remaining orientation cases the plane is drawn with the camera
                    // transform only.
                    this.Display(planepath);
                    break;
                case CommandType.MidPointUsingMachineCoordinate:
                case CommandType.MidPointUsingWorkOffset:
                case CommandType.AnalogProbeVerificationLathe:
                    Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                    // Same layout logic as the Plane case, with slightly different offsets (±20
                    // and ±21 instead of ±16 and ±20), drawing point.stl.
                    bVerticalAnd90WristAngle = (m_bVertical && Is90WristAngle() || (!m_bVertical && Is0WristAngle()));
                    if (m_bSubSpindleMode)
                    {
                        if (bVerticalAnd90WristAngle)
                        {
                            GL.Translate(-20, 14, 12);
                            GL.Rotate(-45, 0, 1, 1);
                            GL.Rotate(-45, 1, 0, 0);
                        }
                        else if (IsBetween0And90WristAngle())
                        {
                            GL.Translate(-21, 4, -5);
                            GL.Rotate(-45, 0, 1, 1);
                        }
                    }
                    else
                    {
                        if (bVerticalAnd90WristAngle)
                        {
                            GL.Translate(20, 14, 12);
                            GL.Rotate(45, 0, 1, 1);
                            GL.Rotate(-45, 1, 0, 0);
                        }
                        else if (IsBetween0And90WristAngle())
                        {
                            GL.Translate(21, 4, -5);
                            GL.Rotate(45, 0, 1, 1);
                        }
                    }
                    this.Display(pointpath);
                    break;
                case CommandType.AnalogProbeVerificationAngleHoldMill:
                case CommandType.AnalogProbeVerificationAngleHoldLathe:
                case CommandType.MidPointUsingAngleOffset:
                    Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                    this.Display(pointpath);
                    break;
                case CommandType.AnalogProbeVerificationTurn:
                    Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                    GL.Translate(20, 0, 5);
                    GL.Rotate(40, 0, 1, 0);
                    this.Display(linepath);
                    break;
                case CommandType.AnalogProbeVerificationMill:
                    Glu.LookAt(0, 12, -16, 0, 0, 0, 0, 0, 1);
                    GL.Translate(0, -5, -10);
                    this.Display(cylinderbosspath);
                    break;
                case CommandType.Graph:
                    Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                    GL.Translate(0, -16, 0);
                    this.Display(cylinderborepath);
                    break;
                case CommandType.Arc:
                    Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                    GL.Translate(0, -16, 0);
                    this.Display(coneinsidepath);
                    break;
                case CommandType.Circle:
                    Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                    GL.Translate(0, -12, 0);
                    this.Display(coneoutsidepath);
                    break;
                case CommandType.LowerMiddle:
                    Glu.LookAt(0, 10, -10, 0, 0, 0, 0, 0, 1);
                    GL.Translate(0, -15, 0);
                    this.Display(webpath);
                    break;
                case CommandType.MillMiddle:
                    Glu.LookAt(0, 10, -10, 0, 0, 0, 0, 0, 1);
                    GL.Translate(0, -15, 0);
                    this.Display(pocketpath);
                    break;
                case CommandType.Slot:
                case CommandType.TCoordinateSystemSlot:
                case CommandType.BlockLockPoint:
                    Glu.LookAt(0, 30, -40, 0, 0, 0, 0, 0, 1);
                    // The rotation is given before the Translate, so the model is first moved 20
                    // along X and then the result is turned 50° about Y.
                    GL.Rotate(50, 0, 1, 0);
                    GL.Translate(20, 0, 0);
                    this.Display(cornerinsidepath);
                    break;
                case CommandType.BlockCenter:
                case CommandType.TCoordinateSystemBlock:
                case CommandType.BlockLockCenter:
                case CommandType.CornerRadius:
                    Glu.LookAt(0, 16, -25, 0, 0, 0, 0, 0, 1);
                    GL.Translate(13, -5, -10);
                    GL.Rotate(45, 0, 1, 0);
                    this.Display(corneroutsidepath);
                    break;
                case CommandType.FindAngleCenter:
                    Glu.LookAt(0, 10, -10, 0, 0, 0, 0, 0, 1);
                    GL.Translate(-8, 0, -3);
                    this.Display(cylinderClearancePlanePath);
                    break;
                case CommandType.Validation:
                    Glu.LookAt(0, 10, -10, 0, 0, 0, 0, 0, 1);
                    GL.Translate(0, -15, 0);
                    this.Display(webpath);
                    break;
                case CommandType.SetMidPoint:
                    // Only C, A and B are handled, matching InitPointList. Any other axis draws no
                    // model.
                    if (m_setMidPointaxisToSet == MachineAxesEnum.C)
                    {
                        Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                        GL.Translate(20, 0, 5);
                        GL.Rotate(40, 0, 1, 0);
                        this.Display(linepath);
                    }
                    else if (m_setMidPointaxisToSet == MachineAxesEnum.A || m_setMidPointaxisToSet == MachineAxesEnum.B)
                    {
                        Glu.LookAt(0, 16, -16, 0, 0, 0, 0, 0, 1);
                        this.Display(planepath);
                    }
                    break;
                case CommandType.SetMidPointUsingProbeOffset:
                    // Shape is checked first and axis second, in the same order as InitPointList,
                    // so the model and the points always come from the same branch.
                    if (m_setMidPointShape == eSetMidPointShape.progval_3)
                    {
                        Glu.LookAt(0, 10, -10, 0, 0, 0, 0, 0, 1);
                        GL.Translate(0, -15, 0);
                        this.Display(pocketpath);
                    }
                    else if (m_setMidPointShape == eSetMidPointShape.progval_4)
                    {
                        Glu.LookAt(0, 10, -10, 0, 0, 0, 0, 0, 1);
                        GL.Translate(0, -15, 0);
                        this.Display(webpath);
                    }
                    else if (m_setMidPointaxisToSet == MachineAxesEnum.X || m_setMidPointaxisToSet == MachineAxesEnum.Y)
                    {
                        // The step models use a more distant camera (z -60 and -50) and a deeper
                        // translate to fit the larger part in view.
                        Glu.LookAt(0, 35, -60, 0, 0, 0, 0, 0, 1);
                        GL.Translate(-10, 10, -40);
                        GL.Rotate(-30, 0, 1, 0);
                        this.Display(step2path);
                    }
                    else if (m_setMidPointaxisToSet == MachineAxesEnum.Z)
                    {
                        Glu.LookAt(0, 25, -50, 0, 0, 0, 0, 0, 1);
                        GL.Translate(0, 0, -20);
                        this.Display(step1path);
                    }
                    break;
                default:
                    break;
             }
   
            GL.PopMatrix();
        }

        /// <summary>
        /// Two white directional lights (w = 0 in the position) from opposite directions, (1,1,1)
        /// and (-1,-1,-1), so both sides of the model are lit. Because this runs while the feature
        /// list compiles, the settings and the Enable calls are replayed each time that list runs.
        /// </summary>
        private void SetLight()
        {
            float[] ambient = new float[] { 1, 1, 1, 1.0f };
            float[] diffuse = new float[] { 1, 1, 1, 1 };
            float[] specular = new float[] { 1, 1, 1, 1 };
            float[] position = new float[] { 1.0f, 1.0f, 1.0f, 0.0f };
            GL.Light(LightName.Light0, LightParameter.Ambient, ambient);
            GL.Light(LightName.Light0, LightParameter.Diffuse, diffuse);
            GL.Light(LightName.Light0, LightParameter.Specular, specular);
            GL.Light(LightName.Light0, LightParameter.Position, position);
            GL.Enable(EnableCap.Light0);

            float[] position1 = new float[] { -1.0f, -1.0f, -1, 0.0f };
            GL.Light(LightName.Light1, LightParameter.Ambient, ambient);
            GL.Light(LightName.Light1, LightParameter.Diffuse, diffuse);
            GL.Light(LightName.Light1, LightParameter.Specular, specular);
            GL.Light(LightName.Light1, LightParameter.Position, position1);
            GL.Enable(EnableCap.Light1);
            GL.Enable(EnableCap.Lighting);
        }

        /// <summary>
        /// Gray front-face material with equal RGB ambient, diffuse and specular, shininess 51.2
        /// and no emission. Being compiled into the feature list, it resets the material on each
        /// replay, and the markers drawn next by DrawProbe inherit it.
        /// </summary>
        private void setMaterial()
        {
            float[] mat_ambient = new float[] { 0.1922500f, 0.1922500f, 0.1922500f, 1.000000f };
            float[] mat_diffuse = new float[] { 0.5075400f, 0.5075400f, 0.5075400f, 1f };
            float[] mat_specular = new float[] { 0.5082730f, 0.5082730f, 0.5082730f, 1f };
            float[] no_mat = new float[] { 0.000000f, 0.000000f, 0.000000f, 1.000000f };
            float mapshiness = 51.20000f;

            GL.Material(MaterialFace.Front, MaterialParameter.Ambient, mat_ambient);
            GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, mat_diffuse);
            GL.Material(MaterialFace.Front, MaterialParameter.Specular, mat_specular);
            GL.Material(MaterialFace.Front, MaterialParameter.Shininess, mapshiness);
            GL.Material(MaterialFace.Front, MaterialParameter.Emission, no_mat);
        }

        /// <summary>
        /// The same five commands for which DrawFeature rotates the model by wrist angle and
        /// orientation. DrawProbe tilts the probe only for these.
        /// </summary>
        private bool IsWristRotateFeature()
        {
            return (CommandType.Plane == m_type) || 
                (CommandType.MidPointUsingMachineCoordinate == m_type) ||
                (CommandType.MidPointUsingWorkOffset == m_type) ||
                (CommandType.AnalogProbeVerificationLathe == m_type) ||
                (CommandType.PlaneAFirstPoint == m_type);
        }

        /// <summary>
        /// Draws in passes against the point list: markers after the current step in the inherited
        /// material, markers before it in blue, then the probe at the current step, and for Plane
        /// commands a blue ring. Only entries with a non-zero direction get markers, and the entry
        /// under the probe never gets one.
        /// </summary>
        private void DrawProbe(int step)
        {
            if (this.pointList == null)
                return;

            if (step < 0)
                return;

            // A step past the end is treated as the end: every point counts as done and no probe
            // is drawn.
            if (step > pointList.Count)
                step = pointList.Count;

            // This camera is applied on top of the -60 offset set by DrawGLScene. It is separate
            // from the camera the feature list used.
            Glu.LookAt(0, -6, 6, 0, 0, 0, 0, 0, 1);
            GL.Translate(0, -10, 0);
            HelpPoint point;

            // starting point
            for (int i = step+1; i < pointList.Count; i++)
            {
                point = pointList[i];
                // The loop starts at step + 1, so the point under the probe is not marked. These
                // markers are drawn before any blue is set, because GL.Material is not restored by
                // PopMatrix, so they keep the material left by setMaterial.
                if (point.I != 0 || point.J != 0 || point.K != 0)
                {
                    GL.PushMatrix();
                    GL.Translate(point.X, point.Y, point.Z);
                    if (m_pointListID > 0)
                    {
                        GL.CallList(m_pointListID);
                    }
                    GL.PopMatrix();
                }
            }


            // end point
            if (step > 0)
            {

                for (int i = 0; i < step; i++)
                {
                    point = pointList[i];
                    if (point.I != 0 || point.J != 0 || point.K != 0)
                    {
                        GL.PushMatrix();
                        // The material change survives PopMatrix, so once set here blue stays
                        // current for the rest of this pass.
                        GL.Material(MaterialFace.Front, MaterialParameter.Ambient, Color.Blue);
                        GL.Translate(point.X, point.Y, point.Z);
                        if (m_pointListID > 0)
                        {
                            GL.CallList(m_pointListID);
                        }
                        GL.PopMatrix();
                    }
                }
            }

            if (step < pointList.Count)
            {
                // When step equals the count this block is skipped, so no probe is drawn.
                point = pointList[step];
                // draw probe at current step
                GL.PushMatrix();
                GL.Translate(point.X, point.Y, point.Z);
                // For the wrist-rotated commands the probe gets the same rotation about (0,1,1) as
                // the model, but the X rotation is +45 where the model's is -45.
                if (this.IsWristRotateFeature())
                {
                    bool bVerticalAnd90WristAngle = (m_bVertical && Is90WristAngle() || (!m_bVertical && Is0WristAngle()));
                    if (m_bSubSpindleMode)
                    {
                        if (bVerticalAnd90WristAngle)
                        {
                            GL.Rotate(-45, 0, 1, 1);
                            GL.Rotate(45, 1, 0, 0);
                        }
                        else if (IsBetween0And90WristAngle())
                        {
                            GL.Rotate(-45, 0, 1, 1);
                        }
                    }
                    else
                    {
                        if (bVerticalAnd90WristAngle)
                        {
                            GL.Rotate(45, 0, 1, 1);
                            GL.Rotate(45, 1, 0, 0);
                        }
                        else if (IsBetween0And90WristAngle())
                        {
                            GL.Rotate(45, 0, 1, 1);
                        }
                    }
                }
                // Drawn only if the probe list exists; the list sets its own gray and red ambient
                // materials.
                if (this.m_probeListID > 0)
                {
                    GL.CallList(m_probeListID);
                }
                GL.PopMatrix();

            }

            // Plane commands also get a blue ring whose shape follows m_planeMeasurePattern.
            // FrontAndBack makes its material apply to both faces.
            if (m_type == CommandType.Plane || m_type == CommandType.PlaneAFirstPoint)
            {
                GL.PushMatrix();
                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, Color.Blue);
                bool bVerticalAnd90WristAngle = (m_bVertical && Is90WristAngle() || (!m_bVertical && Is0WristAngle()));
                if (bVerticalAnd90WristAngle)
                {
                    if (m_bSubSpindleMode)
                    {
                        GL.Translate(-1.5f, 0, 8);
                        if (m_planeMeasurePattern == PlaneMeasureMethod.Circle)
                        {
                            GL.Rotate(-45, 0, 1, 1);
                            GL.Rotate(45, 1, 0, 0);
                            // Circle: an annulus from radius 11 to 12 with 40 slices, so it looks
                            // round.
                            Glu.Disk(q, 11, 12, 40, 20);
                        }
                        else
                        {
                            GL.Rotate(-45, 0, 1, 1);
                            GL.Rotate(45, 1, 0, 0);
                            GL.Rotate(45, 0, 0, 1);
                            // Other patterns: a disk with only 4 slices forms a square band
                            // between radii 12 and 13, with its corners on the axes. The extra 45°
                            // turn about Z moves the corners to the diagonals, so the sides become
                            // axis-aligned.
                            Glu.Disk(q, 12, 13, 4, 20);
                        }
                    }
                    else
                    {
                        GL.Translate(1.5f, 0, 8);
                        if (m_planeMeasurePattern == PlaneMeasureMethod.Circle)
                        {
                            GL.Rotate(45, 0, 1, 1);
                            GL.Rotate(45, 1, 0, 0);
                            Glu.Disk(q, 11, 12, 40, 20);
                        }
                        else
                        {
                            GL.Rotate(45, 0, 1, 1);
                            GL.Rotate(45, 1, 0, 0);
                            GL.Rotate(45, 0, 0, 1);
                            Glu.Disk(q, 12, 13, 4, 20);
                        }
                    }
                }
                else if (IsBetween0And90WristAngle())
                {
                    if (m_bSubSpindleMode)
                    {
                        // The between-0-and-90 layouts move the ring further along Z (15 instead
                        // of 8) and use only the (0,1,1) tilt, matching the model transform for
                        // that case.
                        GL.Translate(-3f, -2, 15);
                        if (m_planeMeasurePattern == PlaneMeasureMethod.Circle)
                        {
                            GL.Rotate(-45, 0, 1, 1);
                            Glu.Disk(q, 11, 12, 40, 20);
                        }
                        else
                        {
                            GL.Rotate(-45, 0, 1, 1);
                            GL.Rotate(45, 0, 0, 1);
                            Glu.Disk(q, 12, 13, 4, 20);
                        }
                    }
                    else
                    {
                        GL.Translate(3f, -2, 15);
                        if (m_planeMeasurePattern == PlaneMeasureMethod.Circle)
                        {
                            GL.Rotate(45, 0, 1, 1);
                            Glu.Disk(q, 11, 12, 40, 20);
                        }
                        else
                        {
                            GL.Rotate(45, 0, 1, 1);
                            GL.Rotate(45, 0, 0, 1);
                            Glu.Disk(q, 12, 13, 4, 20);
                        }
                    }
                }
                else
                {
                    // Remaining orientations: no tilt, only an offset toward the model.
                    GL.Translate(0, -2, 17);
                    if (m_planeMeasurePattern == PlaneMeasureMethod.Circle)
                    {
                        Glu.Disk(q, 11, 12, 40, 20);
                    }
                    else
                    {
                        GL.Rotate(45, 0, 0, 1);
                        Glu.Disk(q, 12, 13, 4, 20);
                    }
                }
                GL.PopMatrix();
            }

            
        }

        private void AddHelpPointList(double x, double y, double z, double i, double j, double k)
        {
            // Appends one step; the order of the calls is the order in which the probe visits the
            // points.
            HelpPoint helpPoint = new HelpPoint(x, y, z, i, j, k);
            this.pointList.Add(helpPoint);
        }

        private void Display(string modelpath)
        {
            // A new Polytope reads the file on every call, so each recompile of the feature list
            // re-reads the STL from disk. Every model is drawn with the shared matrix array.
            Polytope polytope = new Polytope();
            polytope.Read(modelpath);
            polytope.Display(matrix);
        }

        #region Component Designers

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal. The GL lists and the
            // quadric are released in OnHandleDestroyed instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

}
