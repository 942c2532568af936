/*
 * Builds the embedded program screen: a counter view at top left, a command detail panel with a
 * comment box, a report view, and the program tree on the right. The form is created as a child
 * window of the main frame, and its report view is put into `panel1` only when the form loads.
 * `ShowFeatureInfo` builds a detail control for the selected command and puts it in `panel_Info`,
 * with `m_cmdInfo` tracking the one now shown. It then sets `ReportManager.CurrentCommand` and
 * redraws the primary feature report for that command. `ShowOtherInfo` covers setup nodes and the
 * program node instead. The report-control methods pass their work to the UI thread through
 * `Invoke` when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HelperLib.Constant;
using NCLiteUI.Forms.CommandInfo;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.CustomControl.Counter;
using NCLiteUI.Forms.CustomControl.ProgramView;
using NCLiteUI.Forms.CustomControl.ReportControl;
using NCLiteUI.Schema;
using GlobalResource;
using HelperLib;
using NCLiteCore;
using Utilities;
using Utility.NC.Metrology;
using CommandType = Utility.NC.Metrology.CommandType;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteUI.Forms
{
    /// <summary>
    /// Program screen hosted inside the main frame. `lbl_Title`, `pb_Image`, `lbl_status_info`, the
    /// counter-view fields and the tree helpers are used here but not declared, so they come from
    /// `baseForm`.
    /// </summary>
    public class Form_Program : baseForm
    {
        private RichTextBox rtb_reportwindow1;
        private RichTextBox rtb_comment;
        private Panel panel_Info;
        /// <summary>
        /// Report view for the current command. `InitializeComponent` creates it but gives it no
        /// parent; `Form_Program_Load` adds it to `panel1`, and it stays hidden until then.
        /// </summary>
        private NCGReportView rtb_reportwindow;
        private Panel panel_prgContainer;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox gb_comment;
        private Panel panel1;
        /// <summary>
        /// Despite the `gb_` prefix this is a plain `Panel`; the constructor docks the counter view
        /// into it when a `CounterManager` exists.
        /// </summary>
        private Panel gb_probeLocation;
        /// <summary>
        /// Stays `Repositionlabel`'s margin from the top and right edges, recomputed on every
        /// resize.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Stretched to the full form width near the bottom edge by `Repositionlabel`.
        /// </summary>
        private Label label2;
        /// <summary>
        /// Detail control for the node now selected. `ShowFeatureInfo` removes and disposes the
        /// previous one before it builds a replacement, and it is null when the command type has no
        /// detail control.
        /// </summary>
        private BaseCmdInfo m_cmdInfo = null;
        /// <summary>
        /// Disposed in `Dispose` only when non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// `InitializeComponent` must run before `InitialResourceString`, because the latter writes
        /// to `lbl_Title` and `gb_comment`, which are only created there.
        /// </summary>
        public Form_Program()
            : base()
        {
            InitializeComponent();
            InitialResourceString();

            // With no `CounterManager`, `gb_probeLocation` stays empty and `m_bHasCounterView`
            // keeps its default.
            CounterManager counter = Global.CounterManager;
            if (counter != null)
            {
                m_counterView = eView.CounterReView;
                // `set_View` returns the control for the review mode. It is filled into
                // `gb_probeLocation` and removed from the tab order so keyboard focus stays with
                // the program tree.
                Control control = counter.set_View(m_counterView);
                m_bHasCounterView = true;
                gb_probeLocation.Controls.Add(control);
                control.Dock = DockStyle.Fill;
                control.TabStop = false;
            }
            // we move ProgramTreeView to show on the right side of report window 
            // so we need set initial sender = true
            AddControlTreeObj(panel_prgContainer, true, true);
            // Keeps the form from acting as a top-level window, matching the child style and
            // parent handle given in `CreateParams`.
            this.SetTopLevel(false);
        }        

        /// <summary>
        /// Sets the initial captions. `gb_comment.Text` is later replaced with the program or
        /// command caption by `ShowOtherInfo` and `ShowFeatureInfo`.
        /// </summary>
        protected override void InitialResourceString()
        {
            lbl_Title.Text = GlobalResource.StringRes.PCD_GAGING_PROGRAM;
            gb_comment.Text = GlobalResource.StringRes.PCD_COMMENT;
        }

        /// <summary>
        /// Creates the window as a child of `Global.MainHandle`, at (0,0) and sized to
        /// `Global.FrameWidth` by `Global.FrameHeight`. The form therefore covers the frame's
        /// client area instead of opening as its own window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.Style = 0x44000000; // WS_CHILD | WS_CLIPSIBLINGS
                param.Height = Global.FrameHeight;
                param.Width = Global.FrameWidth;
                param.X = 0;
                param.Y = 0;
                param.Parent = Global.MainHandle;

                return param;
            }
        }

        /// <summary>
        /// Tells the base class this screen is not a feature screen.
        /// </summary>
        public override bool IsFeature()
        {
            return false;
        }

        /// <summary>
        /// Turns scrolling off and resets the report view for automatic refresh. From a worker
        /// thread, `Invoke` runs both steps on the UI thread and blocks until they finish. The
        /// `return` keeps them from running a second time on the calling thread.
        /// </summary>
        public void InitialReportSettings()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    rtb_reportwindow.EnableScroll = false; 
                    rtb_reportwindow.ResetForAutoRefesh();
                }));
                return; 
            }
            else   
            {
                rtb_reportwindow.EnableScroll = false; 
                rtb_reportwindow.ResetForAutoRefesh(); 
            }             
        }

        /// <summary>
        /// Counterpart of `InitialReportSettings`: turns scrolling back on and then calls
        /// `CancelScrolltoEnd`. It marshals to the UI thread the same way.
        /// </summary>
        public void ResetScrolltoEnd()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    rtb_reportwindow.EnableScroll = true;
                    rtb_reportwindow.CancelScrolltoEnd();
                }));
                return;
            }
            else 
            {
                rtb_reportwindow.EnableScroll = true;
                rtb_reportwindow.CancelScrolltoEnd();
            }            
        }

        /// <summary>
        /// Redraws the primary feature report for whatever `ReportManager.CurrentCommand` holds.
        /// Through `Invoke` the caller waits until drawing completes.
        /// </summary>
        public void DrawReport()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => rtb_reportwindow.StartDrawing(ReportType.PrimaryFeatureReport)));
            }
            else  
                rtb_reportwindow.StartDrawing(ReportType.PrimaryFeatureReport);            
        }

        /// <summary>
        /// Load-time setup. The report view is parented, the tree is focused, the report template
        /// is loaded if present, and the labels are placed once the form has its final size.
        /// </summary>
        protected void Form_Program_Load(object sender, EventArgs e)
        {
            // Basic initialization
            SetFormTitle(this, GlobalResource.StringRes.PCD_GAGING_PROGRAM);
            SetFormImage(this, Global.LogoImageList.Images["GAGING"]);
            pb_Image.Scale(new SizeF(0.8f, 0.8f)); // this is new NC 1.0 PCD logo need scale

            // update machine status, after clearance position
            this.UpdateMachineStatusInfo("");
            this.HideAllPanels();

            // This is the only place `rtb_reportwindow` gets a parent. Without it the report never
            // appears, even though `ShowFeatureInfo` sets it visible.
            panel1.Controls.Add(rtb_reportwindow);
            
            // `Global.ProgramView` and its `TreeViewObj` are used without a null check, so both
            // must exist before the form loads.
            ProgramViewManager prv = Global.ProgramView;
            ProgramTreeView treenc = prv.TreeViewObj;
            treenc.SetFocus();

            string strNCTemplateFile;
            // The path is built by plain concatenation with no separator added, so
            // `AppInstalledFolder` must already end in one for the file to be found.
            strNCTemplateFile = NCGUtility.AppInstalledFolder + ConstantDef.PCD_REPORT_TEMPLATE_FILE_NAME;
            // If the template file is missing, no template is loaded and no error is raised; the
            // report manager keeps whatever template it already had.
            if (File.Exists(strNCTemplateFile))
            {
                NCLiteCore.Core.ReportManager.LoadTemplate(strNCTemplateFile);
            }

            // The comment box only displays program or command comments. `GetCommentString` reads
            // it back.
            rtb_comment.ReadOnly = true;
            rtb_comment.Focus(); 
            
            // Run here as well as on `Resize`, so the labels are placed correctly even when no
            // resize follows loading.
            Repositionlabel();
        }
    
        /// <summary>
        /// Places `label1` at the top right and stretches `label2` along the bottom. For example,
        /// on a 1024×768 form with `label1` 100 wide, `label1` goes to (1024−100−16, 65) = (908,
        /// 65) and `label2` to (0, 768−6) = (0, 762) at width 1024. `BringToFront` draws `label2`
        /// above the table layout that fills the form.
        /// </summary>
        protected void Repositionlabel()
        {
            int lbl_margin_top = 65;
            int lbl_margin_right = 16;
            int lbl_margin_btton = 6; 
            int lbl_version_point_x = this.Width - label1.Width - lbl_margin_right;
            int lbl_version_point_y = lbl_margin_top;
            label1.Location = new  Point(lbl_version_point_x,lbl_version_point_y);
            int lbl_licenseinfo_point_x = 0;
            int lbl_licenseinfo_point_y = this.Height - lbl_margin_btton;
            int lbl_licenseinfo_width = this.Width;
            label2.Location = new Point(lbl_licenseinfo_point_x, lbl_licenseinfo_point_y);
            label2.Width = lbl_licenseinfo_width; 
            label2.BringToFront(); 
        }

        public void HideAllPanels()
        {
            
        }

        // update other infomation
        public void ShowOtherInfo(string nodetext)
        {
            // Handles tree nodes that are not commands. The node is recognised only by comparing
            // its text with the localized unit and feed-rate strings, so a change to those
            // resources changes which branch runs.
            ProgramViewManager prv = Global.ProgramView;
            ProgramTreeView treenc = prv.TreeViewObj;     
            // Millimetre, inch and feed-rate nodes show the setup detail control and leave the
            // comment box as it was. Any other text is treated as the program node and shows the
            // program's comment.
            if (nodetext == GlobalResource.StringRes.PCD_UNIT_MM || nodetext == GlobalResource.StringRes.PCD_UNIT_INCH || nodetext == GlobalResource.StringRes.PCD_FEED_RATE)
            {
                // show the command interface
                Point pointprg = new Point(this.panel_prgContainer.Location.X + this.panel_prgContainer.Width + 2, 
                                           this.panel_prgContainer.Location.Y);
                // The control is placed just right of the program container with a 2-pixel gap. A
                // container at X=500 and 300 wide gives X=802, with the same Y.
                m_cmdInfo = new SetupInfo(pointprg);
                m_cmdInfo.Show();
                // Set the style for the new control
                NCStyleVisitor nvs = new NCStyleVisitor();
                // Style is applied before the font update, so `UpdateControlFont` has the final
                // say on fonts inside the new control.
                nvs.Apply(m_cmdInfo);

                // `Clear` leaves the new setup control as the only child of `panel_Info`.
                panel_Info.Controls.Clear();

                panel_Info.Controls.Add(m_cmdInfo);
                m_cmdInfo.Dock = DockStyle.Fill;
                m_cmdInfo.TabStop = false; 
                panel_Info.Padding = new Padding(0);

                // update font for components in
                Global.UpdateControlFont(m_cmdInfo);
            }
            else
            {
                //Program
                NCLiteCore.Program objprg = ProgramsManager.GetCurrentProgram();
                // `GetCurrentProgram` must return a program here, because its `Comment` is read
                // without a null check.
                gb_comment.Text = GlobalResource.StringRes.PCD_COMMENT_PROGRAM;
                gb_comment.BringToFront();
                gb_comment.Visible = true;
                rtb_comment.Visible = true;
                rtb_comment.Text = objprg.Comment;
            }
            // Forces an immediate repaint of invalidated areas rather than waiting for the message
            // loop.
            this.Update();
        }

        //show feature info and report
        public void ShowFeatureInfo(NCLiteCore.Commands.Command cmdfeature)
        {
            // Any exception thrown while building the detail control or drawing the report is
            // passed to `Bugout.CreateException` and swallowed. The screen is left in whatever
            // state it reached.
            try
            {
                ProgramViewManager prv = Global.ProgramView;
                ProgramTreeView treenc = prv.TreeViewObj;

                Point pointprg = new Point(this.panel_prgContainer.Location.X + this.panel_prgContainer.Width + 2,
                                           this.panel_prgContainer.Location.Y);

                this.HideAllPanels();               
                
                // A null command returns before anything changes, so the previous comment, detail
                // control and report stay on screen.
                if (cmdfeature == null)
                    return;

                gb_comment.Text = GlobalResource.StringRes.PCD_COMMENT_COMMAND;   
                gb_comment.BringToFront();
                gb_comment.Visible = true;
                rtb_comment.Visible = true;
                rtb_comment.Text = cmdfeature.Comment;

                // Set visible on every non-null command; it only appears once `Form_Program_Load`
                // has placed it in `panel1`.
                rtb_reportwindow.Visible = true; 

                // Removes and disposes the previous detail control so only one exists at a time.
                // If this were skipped, its window and resources would stay alive with nothing
                // referring to them.
                if (m_cmdInfo != null)
                {
                    panel_Info.Controls.Remove(m_cmdInfo);
                    m_cmdInfo.Dispose();
                    m_cmdInfo = null;
                }
                // Maps the command type to its detail control, with left and right variants
                // sharing one control. Direct casts throw `InvalidCastException` when the object
                // is not the expected class, which the catch below swallows. `as` casts instead
                // pass null to the detail constructor.
                switch (cmdfeature.Type)
                {
                    case CommandType.MeasureLeftCircle:
                    case CommandType.MeasureRightCircle:
                        NCLiteCore.Commands.CommandCircle circle = (NCLiteCore.Commands.CommandCircle)cmdfeature;
                        m_cmdInfo = new MeasureCircleInfo(circle, pointprg);                        
                        break;
                    case CommandType.MeasureShaft:
                        NCLiteCore.Commands.CommandShaft shaft = (NCLiteCore.Commands.CommandShaft)cmdfeature;
                        m_cmdInfo = new MeasureShaftInfo(shaft, pointprg);                        
                        break;                        
                    case CommandType.MeasurePlane:
                        NCLiteCore.Commands.CommandPlane plane = (NCLiteCore.Commands.CommandPlane)cmdfeature;
                        m_cmdInfo = new MeasurePlaneInfo(plane, pointprg);                        
                        break;
                    case CommandType.MeasurePoint:
                        NCLiteCore.Commands.CommandPoint point = cmdfeature as NCLiteCore.Commands.CommandPoint;
                        m_cmdInfo = new MeasurePointInfo(point, pointprg);                        
                        break;
                    case CommandType.MeasureSkewedPoint:
                        NCLiteCore.Commands.CommandSkewedPoint skewedpoint = cmdfeature as NCLiteCore.Commands.CommandSkewedPoint;
                        m_cmdInfo = new MeasurePointInfo(skewedpoint, pointprg);
                        break;                        
                    case CommandType.MeasureKeyway:
                        NCLiteCore.Commands.CommandKeyway keyway = (NCLiteCore.Commands.CommandKeyway)cmdfeature;
                        m_cmdInfo = new MeasureKeywayInfo(keyway, pointprg);                        
                        break;
                    case CommandType.MeasureKey:
                        NCLiteCore.Commands.CommandKey key = (NCLiteCore.Commands.CommandKey)cmdfeature;
                        m_cmdInfo = new MeasureKeyInfo(key, pointprg);
                        break;
                    case CommandType.MeasureFlat:
                        NCLiteCore.Commands.CommandFlat flat = (NCLiteCore.Commands.CommandFlat)cmdfeature;
                        m_cmdInfo = new MeasureFlatInfo(flat, pointprg);
                        break;
                    case CommandType.Measure3DCurve:
                        NCLiteCore.Commands.External.Measure3DCurveCommand cmdMeasureCurve = (NCLiteCore.Commands.External.Measure3DCurveCommand)cmdfeature;
                        m_cmdInfo = new Measure3DCurveInfo(cmdMeasureCurve, pointprg);
                        break;
                    case CommandType.MovePoint:
                        NCLiteCore.Commands.Move.CommandMovePoint movepoint = cmdfeature as NCLiteCore.Commands.Move.CommandMovePoint;
                        m_cmdInfo = new MovePointInfo(movepoint, pointprg);
                        break;
                    case CommandType.MeasureLine:
                        NCLiteCore.Commands.CommandLine line = (NCLiteCore.Commands.CommandLine)cmdfeature;
                        m_cmdInfo = new MeasureLineInfo(line, pointprg);
                        break;
                    case CommandType.MeasureLeftCylinder:
                    case CommandType.MeasureRightCylinder:
                        NCLiteCore.Commands.CommandCylinder cylinder = (NCLiteCore.Commands.CommandCylinder)cmdfeature;
                        m_cmdInfo = new MeasureCylinderInfo(cylinder, pointprg);
                        break;
                    case CommandType.MeasureLeftCone:
                    case CommandType.MeasureRightCone:
                        NCLiteCore.Commands.CommandCone cone = (NCLiteCore.Commands.CommandCone)cmdfeature;
                        m_cmdInfo = new MeasureConeInfo(cone, pointprg);
                        break;
                    case CommandType.MeasureLeftWebPocket:
                    case CommandType.MeasureRightWebPocket:
                        NCLiteCore.Commands.CommandFeature cmdWebPocket = cmdfeature as NCLiteCore.Commands.CommandFeature;
                        m_cmdInfo = new MeasureWebPocketInfo(cmdWebPocket, pointprg);
                        break;
                    case CommandType.MeasureLeftCorner:
                    case CommandType.MeasureRightCorner:
                        NCLiteCore.Commands.CommandCorner corner = (NCLiteCore.Commands.CommandCorner)cmdfeature;
                        m_cmdInfo = new MeasureCornerInfo(corner, pointprg);
                        break;
                    case CommandType.MeasureSphere:
                        NCLiteCore.Commands.CommandSphere sphere = (NCLiteCore.Commands.CommandSphere)cmdfeature;
                        m_cmdInfo = new MeasureSphereInfo(sphere, pointprg);
                        break;
                    case CommandType.MoveClearancePlane:
                        NCLiteCore.Commands.Move.CommandClearancePlane clearplane = (NCLiteCore.Commands.Move.CommandClearancePlane)cmdfeature;
                        m_cmdInfo = new ClearancePlaneInfo(clearplane, pointprg);                        
                        break;
                    case CommandType.SelectWorkOffset:
                        NCLiteCore.Commands.CommandSelectWorkOffset selwo = (NCLiteCore.Commands.CommandSelectWorkOffset)cmdfeature;
                        m_cmdInfo = new SelectWorkOffsetInfo(selwo, pointprg);
                        break;
                    case CommandType.SelectProbe:
                        NCLiteCore.Commands.CommandSelectProbe selpd = (NCLiteCore.Commands.CommandSelectProbe)cmdfeature;
                        m_cmdInfo = new ProbeInfo(selpd, pointprg); 
                        break;
                    case CommandType.SelectSpindle:
                        NCLiteCore.Commands.CommandSelectSpindle selspl = (NCLiteCore.Commands.CommandSelectSpindle)cmdfeature;
                        m_cmdInfo = new SelectSpindleInfo(selspl, pointprg);
                        break;
                    case CommandType.ConstructCircle:
                        NCLiteCore.Commands.ConstructedFeature.CommandConstructCircle constructcircle = cmdfeature as NCLiteCore.Commands.ConstructedFeature.CommandConstructCircle;
                        m_cmdInfo = new ConstructedCircleInfo(constructcircle, pointprg);
                        break;
                    case CommandType.ConstructLine:
                        NCLiteCore.Commands.ConstructedFeature.CommandConstructLine constructline = cmdfeature as NCLiteCore.Commands.ConstructedFeature.CommandConstructLine;
                        m_cmdInfo = new ConstructLineInfo(constructline, pointprg);
                        break;
                    case CommandType.ConstructPoint:
                        NCLiteCore.Commands.ConstructedFeature.CommandConstructPoint constructpoint = cmdfeature as NCLiteCore.Commands.ConstructedFeature.CommandConstructPoint;
                        m_cmdInfo = new ConstructPointInfo(constructpoint, pointprg);
                        break;
                    case CommandType.ConstructCylinder:
                        NCLiteCore.Commands.ConstructedFeature.CommandConstructCylinder cmdConstructCylinder = cmdfeature as NCLiteCore.Commands.ConstructedFeature.CommandConstructCylinder;
                        m_cmdInfo = new ConstructedCylinderInfo(cmdConstructCylinder, pointprg); 
                        break;
                    case CommandType.DimensionAngle:
                        NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween angleBetween = cmdfeature as NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween;  	
                        m_cmdInfo = new DimensionAngleInfo(angleBetween, pointprg);
                        break;
                    case CommandType.DimensionParallelism:
                        NCLiteCore.Commands.ConstructedFeature.CommandParallelism parallelism = cmdfeature as NCLiteCore.Commands.ConstructedFeature.CommandParallelism;  
                        m_cmdInfo = new DimensionParallelismInfo(parallelism, pointprg);
                        break;
                    case CommandType.DimensionPerpendicularity:
                        NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity perpendicularity = cmdfeature as NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity;  
                        m_cmdInfo = new DimensionPerpendicularityInfo(perpendicularity, pointprg);
                        break;
                    case CommandType.DimensionDistance:
                        NCLiteCore.Commands.ConstructedFeature.CommandDistance distance = cmdfeature as NCLiteCore.Commands.ConstructedFeature.CommandDistance;  	
                        m_cmdInfo = new DiemensionDistanceInfo(distance, pointprg);
                        break;
                    case CommandType.LocationConcentricity:
                        NCLiteCore.Commands.ConstructedFeature.CommandConcentricity concentricity = cmdfeature as NCLiteCore.Commands.ConstructedFeature.CommandConcentricity;  	
                        m_cmdInfo = new LocationConcentricityInfo(concentricity, pointprg);
                        break;
                    case CommandType.UpdateWorkOffset:
                        NCLiteCore.Commands.SetMachine.CommandUpdateWorkOffset cmdUpdateWorkOffset = cmdfeature as NCLiteCore.Commands.SetMachine.CommandUpdateWorkOffset;
                        m_cmdInfo = new UpdateWorkOffsetInfo(cmdUpdateWorkOffset, pointprg);
                        break;
                   case CommandType.ConstructG68:
                        NCLiteCore.Commands.ConstructedFeature.CommandG68 cmdConstructG68 = cmdfeature as NCLiteCore.Commands.ConstructedFeature.CommandG68;
                        m_cmdInfo = new UpdateWorkOffsetInfo(cmdConstructG68, pointprg);
                        break;                 
                   case CommandType.WriteVariable:
                         NCLiteCore.Commands.SetMachine.CommandWriteVariable cmdWriteVariable = cmdfeature as NCLiteCore.Commands.SetMachine.CommandWriteVariable;
                        m_cmdInfo = new WriteVariableInfo(cmdWriteVariable, pointprg);
                        break;
                   case CommandType.ReadVariable:
                        NCLiteCore.Commands.SetMachine.CommandReadVariable cmdReadVariable = cmdfeature as NCLiteCore.Commands.SetMachine.CommandReadVariable;
                        m_cmdInfo = new ReadVariableInfo(cmdReadVariable, pointprg);
                        break;  
                    case CommandType.UpdateToolLength:
                        // This type has no specific command class here; the base `Command` is
                        // passed as it is.
                        NCLiteCore.Commands.Command cmdUpdateToolLength = cmdfeature;
                        m_cmdInfo = new UpdateToolLengthInfo(cmdUpdateToolLength, pointprg);
                        break;     
                    case CommandType.MoveRotaryAxes:
                        NCLiteCore.Commands.CommandMoveRotaryAxes moveRotaryAxesCommand = cmdfeature as NCLiteCore.Commands.CommandMoveRotaryAxes;
                        m_cmdInfo = new MoveRotaryAxesInfo(moveRotaryAxesCommand, pointprg);
                        break;
                    // Unlisted types get no detail control. `panel_Info` stays empty because the
                    // old control was already removed above.
                    default:
                        m_cmdInfo = null;
                        // rtb_comment is made visible again when the next command or program
                        // is shown.
                        rtb_comment.Visible = false;                                                 
                        break;
                }

                // The new control replaces everything in `panel_Info` and fills it. It is kept out
                // of the tab order so focus stays on the tree, and it is shown only after it is
                // docked.
                if (m_cmdInfo != null)
                {
                    panel_Info.Controls.Clear();   
                    panel_Info.Controls.Add(m_cmdInfo);
                    m_cmdInfo.Dock = DockStyle.Fill;
                    m_cmdInfo.TabStop = false;
                    panel_Info.Padding = new Padding(0);
                    m_cmdInfo.Show();

                    // Set the style for the new control
                    NCStyleVisitor nvs = new NCStyleVisitor();
                    // Styling runs after the control is parented and shown, then the font update
                    // runs last, in the same order as in `ShowOtherInfo`.
                    nvs.Apply(m_cmdInfo);

                    // update font for components in
                    Global.UpdateControlFont(m_cmdInfo);
                }

                // `CurrentCommand` must be set before `StartDrawing`, since drawing reads it. In
                // the reverse order the report would show the previously selected command.
                ReportManager rpt = NCLiteCore.Core.ReportManager;
                rpt.CurrentCommand = cmdfeature;                           
                rtb_reportwindow.StartDrawing(ReportType.PrimaryFeatureReport);
                //need call this once whent create a new object in order refresh.
                this.Update();
            }
            catch (Exception excp) 
            {
                Bugout.CreateException(excp);               
            }
        }

        /// <summary>
        /// Returns the comment last written by `ShowOtherInfo` or `ShowFeatureInfo`. After an
        /// unlisted command type the box is hidden but still holds that command's comment.
        /// </summary>
        public string GetCommentString()
        {
            return rtb_comment.Text;
        }
      
        /// <summary>
        /// Default focus goes to the program tree inside `panel_prgContainer`, not to the detail
        /// panel or comment box.
        /// </summary>
        public override void SetDefaultFocus()
        {
            SetFocusToTreeObj(panel_prgContainer);            
        }  

        /// <summary>
        /// Keeps `label1` pinned to the right edge and `label2` to the bottom edge as the frame
        /// size changes.
        /// </summary>
        private void Form_Program_Resize(object sender, EventArgs e)
        {
            Repositionlabel(); 
        }

        /// <summary>
        /// Disposes designer components when present, then lets `baseForm` release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout grid places controls as (column, row, column span × row span).
        /// `gb_probeLocation` is at (0,0, 6×12), `panel_Info` at (6,0, 7×9) and `gb_comment` at
        /// (6,9, 7×3). `panel_prgContainer` is at (13,0, 7×20) and `panel1` at (0,12, 13×8). The
        /// comment box therefore sits directly under the detail panel. The report area spans both
        /// left columns below the counter view, and the tree fills the right side. Each
        /// `SetChildIndex(…, 0)` moves a control to the front, so `label2`, set last, ends up drawn
        /// on top.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Program));
            this.rtb_reportwindow1 = new RichTextBox();
            this.rtb_comment = new RichTextBox();
            this.panel_Info = new Panel();
            this.rtb_reportwindow = new NCGReportView();
            this.panel_prgContainer = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.gb_probeLocation = new Panel();
            this.gb_comment = new GroupBox();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            ((ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_comment.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this.pb_Image, "pb_Image");
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = Color.FromArgb(235, 235, 235);
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = Color.FromArgb(245, 120, 0);
            // 
            // rtb_reportwindow1
            // 
            resources.ApplyResources(this.rtb_reportwindow1, "rtb_reportwindow1");
            this.rtb_reportwindow1.BorderStyle = BorderStyle.FixedSingle;
            this.rtb_reportwindow1.ForeColor = SystemColors.HotTrack;
            this.rtb_reportwindow1.Name = "rtb_reportwindow1";
            this.rtb_reportwindow1.ReadOnly = true;
            // 
            // rtb_comment
            // 
            this.rtb_comment.BackColor = Color.FromArgb(63, 84, 90);
            this.rtb_comment.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtb_comment, "rtb_comment");
            this.rtb_comment.ForeColor = SystemColors.WindowText;
            this.rtb_comment.Name = "rtb_comment";
            this.rtb_comment.TabStop = false;
            // 
            // panel_Info
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel_Info, 7);
            resources.ApplyResources(this.panel_Info, "panel_Info");
            this.panel_Info.Name = "panel_Info";
            this.tableLayoutPanel2.SetRowSpan(this.panel_Info, 9);
            // 
            // rtb_reportwindow
            // 
            this.rtb_reportwindow.BackColor = Color.White;
            this.rtb_reportwindow.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtb_reportwindow, "rtb_reportwindow");
            this.rtb_reportwindow.EnableScroll = true;
            this.rtb_reportwindow.Name = "rtb_reportwindow";
            this.rtb_reportwindow.ReadOnly = true;
            this.rtb_reportwindow.TabStop = false;
            // 
            // panel_prgContainer
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel_prgContainer, 7);
            resources.ApplyResources(this.panel_prgContainer, "panel_prgContainer");
            this.panel_prgContainer.Name = "panel_prgContainer";
            this.tableLayoutPanel2.SetRowSpan(this.panel_prgContainer, 20);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.gb_probeLocation, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel_Info, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel_prgContainer, 13, 0);
            this.tableLayoutPanel2.Controls.Add(this.gb_comment, 6, 9);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 12);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // gb_probeLocation
            // 
            this.gb_probeLocation.BackColor = SystemColors.Control;
            this.tableLayoutPanel2.SetColumnSpan(this.gb_probeLocation, 6);
            resources.ApplyResources(this.gb_probeLocation, "gb_probeLocation");
            this.gb_probeLocation.Name = "gb_probeLocation";
            this.tableLayoutPanel2.SetRowSpan(this.gb_probeLocation, 12);
            // 
            // gb_comment
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.gb_comment, 7);
            this.gb_comment.Controls.Add(this.rtb_comment);
            resources.ApplyResources(this.gb_comment, "gb_comment");
            this.gb_comment.FlatStyle = FlatStyle.System;
            this.gb_comment.Name = "gb_comment";
            this.tableLayoutPanel2.SetRowSpan(this.gb_comment, 3);
            this.gb_comment.TabStop = false;
            // 
            // panel1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel1, 13);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel2.SetRowSpan(this.panel1, 8);
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(255, 89, 1);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(255, 89, 1);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Form_Program
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rtb_reportwindow1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "Form_Program";
            this.Load += new EventHandler(this.Form_Program_Load);
            this.Resize += new EventHandler(this.Form_Program_Resize);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.rtb_reportwindow1, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            ((ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gb_comment.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
