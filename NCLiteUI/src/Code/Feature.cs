/*
 * Hosts one feature editor at a time inside a single Form_Feature frame window and keeps the
 * frame's header, tree selection and callbacks in step with that editor. ShowFeature (or InitFrame
 * followed by CreateChildFeatureHandle and ShowChildFeatureHandle) first creates or reuses the
 * frame. It then creates or reuses a baseFeature for the requested CommandType, binds the editor's
 * callback delegates back to this controller, and creates and shows the editor's form.
 * CreateFeature maps each supported CommandType to a concrete editor and records its help anchor
 * in m_helpContent. Most overrides forward to m_CurrentFeat when one exists and fall back to the
 * controller's own fields otherwise. Callbacks from the editor can swap m_CurrentFeat or rewrite
 * the frame's title and status text.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Code.Move;
using NCLiteUI.Code.Measure;
using NCLiteUI.Code.Construction;

using NCLiteUI.Forms.CustomControl;

namespace NCLiteUI.Code
{
    /// <summary>
    /// Pairs a program-tree node with its command; both fields start null.
    /// </summary>
    public class EditingCommand
    {
        public TreeNode node = null;
        public Command command = null;

        public EditingCommand()
        {
        }
    }



    /// <summary>
    /// Owns the shared frame (m_frm) and the editor currently shown in it (m_CurrentFeat); most
    /// members read one or both of these.
    /// </summary>
    public class CFeature : baseCode
    {
        #region Member Data(s)
        /// <summary>
        /// Frame window; rebuilt whenever it is null or its handle has not been created, e.g. after
        /// it was closed.
        /// </summary>
        protected Form_Feature m_frm;
        /// <summary>
        /// Editor currently hosted; kept while requests use the same command type, replaced by
        /// CreateFeature otherwise, or by a child-form change notification.
        /// </summary>
        private baseFeature m_CurrentFeat;
        /// <summary>
        /// Last command type requested through CreateChildForm.
        /// </summary>
        private CommandType cmdType;
        protected EditingCommand m_editingCmd = null;

        #endregion

        #region Constructor(s)
        public CFeature()
        {
        }
        #endregion

        #region get_FrameFormObject
        /// <summary>
        /// Returns the frame, which is null until ShowFeature or InitFrame has run.
        /// </summary>
        public baseForm get_FrameFormObject()
        {
            return m_frm;
        }
        #endregion

        #region ShowFeature
        /// <summary>
        /// Frame setup comes first because CreateChildForm toggles the frame's picture boxes and
        /// UpdateFeatureInfo writes into it. Tab order is set last, once the child's controls
        /// exist.
        /// </summary>
        public baseFeature ShowFeature(baseCode parent, CommandType type, FormStatus eStatus, NCLiteCore.Commands.Command cmd = null)
        {
            // A frame whose handle was never created or has been destroyed cannot be reused, so a
            // fresh one is built.
            if (m_frm == null || (m_frm != null && !m_frm.IsHandleCreated)) 
                m_frm = new Form_Feature();
            EditingStatus = eStatus;
	        m_frm.SetFormStatus(eStatus);
	        m_frm.Show();

            ProgramTreeView pTv = programViewObj.get_TreeViewObj();
            // In edit mode the tree selects the edited command by its DisplayName; when creating,
            // or editing without a command, the last node is selected.
            if (eStatus == FormStatus.eEdit && cmd != null)
            {
                if (pTv != null) pTv.SelectNode(cmd.DisplayName);
            }
            else
            {
                if (pTv != null) pTv.SelectLastNode();
            } 

 	        // Registers the frame globally by reference before it is raised.
 	        Global.set_FeatureForm(ref m_frm);
 	        Global.BringToFront(m_frm.Handle);
 	
 	        // The returned editor is also kept in m_CurrentFeat for all later forwarding calls.
 	        m_CurrentFeat = CreateChildForm(parent, type, eStatus, cmd);
            m_frm.SetControlsTabOrder();
            return m_CurrentFeat;
        }

        /// <summary>
        /// Performs only the frame half of ShowFeature, with no tree selection and no editor
        /// creation. Callers pair it with CreateChildFeatureHandle and ShowChildFeatureHandle,
        /// which do the editor half.
        /// </summary>
        public void InitFrame(FormStatus eStatus, NCLiteCore.Commands.Command cmd)
        {
            if (m_frm == null || (m_frm != null && !m_frm.IsHandleCreated)) 
                m_frm = new Form_Feature();
            EditingStatus = eStatus;
	        m_frm.SetFormStatus(eStatus);
	        m_frm.Show();
            Global.set_FeatureForm(ref m_frm);
            Global.BringToFront(m_frm.Handle);
        }
        #endregion

        #region ShowErrorMessage
        /// <summary>
        /// Error text is shown as the current editor's guide info; it is dropped when no editor
        /// exists.
        /// </summary>
        protected override void ShowErrorMessage(Utilities.EventArgs.ErrorReportArgs e)
        {
            if (m_CurrentFeat == null) return;
            m_CurrentFeat.GuideInfo = e.errmsg;
        }
        #endregion

        #region InitializeIcons
        protected override void InitializeIcons()
        {
            if (m_CurrentFeat != null)
                m_CurrentFeat.InitializeIconsEx();
        }
        #endregion

        #region TriggerUI
        protected override void TriggerUI()
        {
            if (m_CurrentFeat != null)
                m_CurrentFeat.TriggerUIEx();
        }
        #endregion

        #region CreateChildFeatureHandle
        /// <summary>
        /// Creates an editor only when none exists or the type differs; a reused editor keeps its
        /// previous EditingStatus, since status reaches only CreateFeature. The result is null for
        /// types CreateFeature does not map.
        /// </summary>
        public baseFeature CreateChildFeatureHandle(CommandType type, FormStatus status)
        {
            if (m_CurrentFeat == null || m_CurrentFeat.FormCommandType != type)
            {
                m_CurrentFeat = CreateFeature(type, status);
            }
            return m_CurrentFeat;
        }
        #endregion

        #region ShowChildFeatureHandle
        /// <summary>
        /// Same wiring and display steps as CreateChildForm, plus tree selection. It dereferences
        /// m_CurrentFeat and m_frm, so CreateChildFeatureHandle and InitFrame must have run first.
        /// </summary>
        public void ShowChildFeatureHandle(baseCode parent, Command cmd)
        {
            // Delegates are rebound on every show so that a reused editor reports back to this
            // controller.
            CreateEventsForCurrentFeature(ref m_CurrentFeat);
            m_CurrentFeat.EditingCommand = cmd;
            m_CurrentFeat.m_command = cmd;

            // Only command editors get the back reference to this frame and the choice between
            // graphic help and plain image.
            if (m_CurrentFeat.IsCommand())
            {
                m_CurrentFeat.m_FeatFrame = this;
                if (!m_CurrentFeat.isNeedGraphicHelp())
                { 
                    m_frm.GraphicHelpPictureBox.Hide();
                    m_frm.ImageBox.Show();
                }
                else
                {
                    m_frm.GraphicHelpPictureBox.Show();
                    m_frm.ImageBox.Hide();
                }
            }

            // The form is created before the frame header is filled from it, and shown after.
            m_CurrentFeat.CreateForm();
            UpdateFeatureInfo(m_CurrentFeat);
            m_CurrentFeat.ShowForm(parent);

            // In edit mode the controls are refreshed from the command after the form is visible.
            if (m_CurrentFeat.IsCommand() || m_CurrentFeat.IsMove())
            {
                if (m_CurrentFeat.EditingStatus == FormStatus.eEdit)
                {
                    m_CurrentFeat.UpdateControls();
                }
            }
            Global.BringToFront(m_CurrentFeat.GetFormObject().Handle);
            ProgramTreeView pTv = programViewObj.get_TreeViewObj();
            // Tests the controller's EditingStatus, not the editor's.
            if (EditingStatus == FormStatus.eEdit && cmd != null)
            {
                if (pTv != null) pTv.SelectNode(cmd.DisplayName);
            }
            else
            {
                if (pTv != null) pTv.SelectLastNode();
            } 
        }
        #endregion

        #region CreateChildForm
        /// <summary>
        /// Like CreateChildFeatureHandle, but a reused editor gets the new status. The type must be
        /// one CreateFeature maps, since the result is dereferenced right away. Loading is timed
        /// between the start and stop timer calls.
        /// </summary>
        private baseFeature CreateChildForm(baseCode parent, CommandType type, FormStatus status, Command cmd)
        {
            cmdType = type;

            if (m_CurrentFeat == null || m_CurrentFeat.FormCommandType != type)
            {
                m_CurrentFeat = CreateFeature(type, status);
            }
            else
            {
                m_CurrentFeat.EditingStatus = status;
            }

            // Start and stop calls use the same label so the timer entries pair up.
            Utilities.TestToolkit.SetTestTimer("Loading form " + m_CurrentFeat.ToString());

            CreateEventsForCurrentFeature(ref m_CurrentFeat);
            m_CurrentFeat.EditingCommand = cmd;
            m_CurrentFeat.m_command = cmd;

            if (m_CurrentFeat.IsCommand())
            {
                m_CurrentFeat.m_FeatFrame = this;
                if (!m_CurrentFeat.isNeedGraphicHelp())
                {
                    m_frm.GraphicHelpPictureBox.Hide();
                    m_frm.ImageBox.Show();
                }
                else
                {
                    m_frm.GraphicHelpPictureBox.Show();
                    m_frm.ImageBox.Hide();
                }
            }

            m_CurrentFeat.CreateForm();
            UpdateFeatureInfo(m_CurrentFeat);
            m_CurrentFeat.ShowForm(parent);

            if (m_CurrentFeat.IsCommand() || m_CurrentFeat.IsMove())
            {
                if (m_CurrentFeat.EditingStatus == FormStatus.eEdit)
                {
                    m_CurrentFeat.UpdateControls();
                }
            }
            Global.BringToFront(m_CurrentFeat.GetFormObject().Handle);

            Utilities.TestToolkit.StopTestTimer(true, "Loading form " + m_CurrentFeat.ToString());

            return m_CurrentFeat;
        }
        #endregion

        #region GetFormObject
        /// <summary>
        /// Needs a current editor; returns that editor's form.
        /// </summary>
        public override ancestorForm GetFormObject()
        {
            return m_CurrentFeat.GetFormObject();
        }
        #endregion

        #region get_ButtonList
        /// <summary>
        /// Without an editor, the controller's own button list is used.
        /// </summary>
        public override List<ButtonDefinition> get_ButtonList()
        {
            if (m_CurrentFeat != null)
                return m_CurrentFeat.get_ButtonList();
            else
                return m_buttonList;
        }
        #endregion

        #region CreateFeature
        /// <summary>
        /// Builds the editor for a command type and, as a side effect, sets this controller's
        /// m_helpContent anchor. Types with no case return null and leave m_helpContent unchanged.
        /// For example, eMeasureSphere yields a CMeasure_Sphere with anchor "start.htm#Sphere".
        /// </summary>
        public baseFeature CreateFeature(CommandType type, FormStatus fStatus)
        {
            baseFeature ret = null;
            switch (type)
            {

                case CommandType.eMeasureCircleBore:
                    ret = new CMeasure_Circle_Bore();
                    m_helpContent = "start.htm#Circle_Bore";
                    break;
                case CommandType.eMeasureCircleBoss:
                    ret = new CMeasure_Circle_Boss();
                    m_helpContent = "start.htm#Circle_Boss";
                    break;
                case CommandType.eMeasureShaft:
                    ret = new CMeasure_Circle_Shaft();
                    m_helpContent = "start.htm#Circle_Shaft";
                    break;
                case CommandType.eMove_ClearancePlane:
                    ret = new ClearancePlane();
                    m_helpContent = "start.htm#Clearance_Plane";
                    break;
                case CommandType.eMove_CylinderClearancePlane:
                    ret = new CylinderClearancePlane();
                    m_helpContent = "start.htm#Cylinder_Clearance_Plane";
                    break;
                case CommandType.eSelectWorkOffset:
                    ret = new CSelectWorkOffset();
                    m_helpContent = "Start.htm#Select_Work_Offset";
                    break;
                case CommandType.eSelectProbe:
                    ret = new CSelectProbe();
                    m_helpContent = "Start.htm#Select_Probe";
                    break;
                case CommandType.eSelectSpindle:
                    ret = new CSelectSpindle();
                    m_helpContent = "start.htm#Select_Spindle";
                    break;
                case CommandType.eMeasureConeBore:
                    ret = new CMeasure_Cone_Inside();
                    m_helpContent = "start.htm#Cone_Inside";
                    break;
                case CommandType.eMeasureConeBoss:
                    ret = new CMeasure_Cone_Outside();
                    m_helpContent = "start.htm#Cone_Outside";
                    break;
                case CommandType.eMeasureCornerInside:
                    ret = new CMeasure_Corner_Inside();
                    m_helpContent = "start.htm#Corner_Inside";
                    break;
                case CommandType.eMeasureCornerOutside:
                    ret = new CMeasure_Corner_Outside();
                    m_helpContent = "start.htm#Corner_Outside";
                    break;
                case CommandType.eMeasureCylinderBore:
                    ret = new CMeasure_Cylinder_Bore();
                    m_helpContent = "start.htm#Cylinder_Bore";
                    break;
                case CommandType.eMeasureCylinderBoss:
                    ret = new CMeasure_Cylinder_Boss();
                    m_helpContent = "start.htm#Cylinder_Boss";
                    break;
                case CommandType.eMeasureLine:
                    ret = new CMeasure_Line();
                    m_helpContent = "start.htm#Line";
                    break;
                case CommandType.eMove_Point:
                    ret = new CMovePoint();
                    m_helpContent = "start.htm#Move_Point";
                    break;
                case CommandType.eMove_RotateTable:
                    ret = new CRotTable();
                    m_helpContent = "start.htm#Inserting_Move_Commands";
                    break;
                // No help anchor is assigned here, so the anchor of the previously created editor
                // remains.
                case CommandType.eMove_RotateHead:
                    ret = new CRotateHead();
                    break;
                case CommandType.eMeasurePlane:
                    ret = new CMeasure_Plane();
                    m_helpContent = "start.htm#Plane";
                    break;
                case CommandType.eMeasurePocket:
                    ret = new CMeasure_Pocket();
                    m_helpContent = "start.htm#Pocket";
                    break;
                case CommandType.eMeasurePoint:
                // Both point types share one editor.
                case CommandType.eMeasure5AxisPoint:
                    ret = new CMeasure_Point();
                    m_helpContent = "start.htm#Point";
                    break;
                case CommandType.eMeasureSphere:
                    ret = new CMeasure_Sphere();
                    m_helpContent = "start.htm#Sphere";
                    break;
                case CommandType.eMeasureWeb:
                    ret = new CMeasure_Web();
                    m_helpContent = "start.htm#Web";
                    break;
                case CommandType.eMeasureKeyway:
                    ret = new CMeasure_Keyway();
                    m_helpContent = "start.htm#Keyway";
                    break;
                case CommandType.eMeasureKey:
                    ret = new CMeasure_Key();
                    m_helpContent = "start.htm#Key";
                    break;
                case CommandType.eMeasureFlat:
                    ret = new CMeasure_Flat();
                    m_helpContent = "start.htm#Flat";
                    break;
                case CommandType.eMeasureCurve3D:
                    ret = new CMeasure_Curve3D();
                    m_helpContent = "start.htm#Curve3D";
                    break;
                case CommandType.eConstructPoint:
                    ret = new ConstructPoint();
                    m_helpContent = "start.htm#Construct_Point";
                    break;
                case CommandType.eConstructLine:
                    ret = new ConstructLine();
                    m_helpContent = "start.htm#Construct_Line";
                    break;
                case CommandType.eConstructCircle:
                    ret = new ConstructCircle();
                    m_helpContent = "start.htm#Construct_Circle";
                    break;
                case CommandType.eConstructCylinder:
                	ret = new ConstructCylinder();
                    m_helpContent = "start.htm#Construct_Cylinder";
                	break;
                case CommandType.eDimensionAngle:
                // All three angle types share DimensionAngle, which receives the type to tell them
                // apart.
                case CommandType.eDimensionAngleLine:
                case CommandType.eDimensionAngleConstuct:
                	ret = new DimensionAngle(type);
                    m_helpContent = "start.htm#Angle_Between_Dimension";
                	break;
                case CommandType.eDimensionDistance:
                    ret = new DimensionDistance();
                    m_helpContent = "start.htm#Dimension_Distance";
                	break;
                case CommandType.eConstructConcentricity:
                    ret = new LocationConcentricity();
                    m_helpContent = "start.htm#Concentricity";
                    break;
                case CommandType.eUpdateWorkOffset:
                    ret = new UpdateWorkOffset();
                    m_helpContent = "start.htm#Update_Work_Offset";
                    break;
                case CommandType.eConstructRotateCoord:
                    ret = new G68RotateCoord();
                    m_helpContent = "start.htm#Set_Coordinate_Rotation";
                    break;

                case CommandType.eCommandWriteVariable:
                    ret = new WriteVar();
                    m_helpContent = "start.htm#Write_Variable";
                    break;
                // No help anchor is assigned, so the previous one remains.
                case CommandType.eCommandReadVariable:
                    ret = new ReadVar();
                    break;

                case CommandType.eUpdateToolLength:
                    ret = new UpdateToolLength();
                    m_helpContent = "Start.htm#Update_Tool_Offset_Measurement_Routine_C";
                    break;

                case CommandType.eMove_RotaryAxes:
                    ret = new CMoveRotaryAxes();
                    m_helpContent = "start.htm#Move_Rotary_Axis";
                    break;
                    

            }

            // The requested status is stored on the new editor before it is returned.
            if (ret != null) 
                ret.EditingStatus = fStatus;
            return ret;
        }
        #endregion

        #region UpdateFeatureInfo
        /// <summary>
        /// Copies the editor's title, icon and default guide into the frame header; nothing happens
        /// without a frame.
        /// </summary>
        private void UpdateFeatureInfo(baseFeature bf)
        {
            if (m_frm != null)
            {
                m_frm.CreateTitle(bf.getTitle());
                m_frm.CreateIcon(bf.getIcon());
                m_frm.UpdateMachineStatusInfo(bf.getDefaultGuide());
            }
        }
        #endregion

        #region InitControlStates
        /// <summary>
        /// Requires a current editor.
        /// </summary>
        public override void InitControlStates()
        {
            m_CurrentFeat.InitControlStates();
        }
        #endregion

        #region FormLoaded
        /// <summary>
        /// Only command editors get LoadForm; the base handling runs in every case.
        /// </summary>
        public override void FormLoaded()
        {
            if (m_CurrentFeat != null && m_CurrentFeat.IsCommand())
            {
                m_CurrentFeat.LoadForm();
            }
            base.FormLoaded();
        }
        #endregion

        #region Destroy
        /// <summary>
        /// Closes only the editor's form; the frame is closed separately by DestroyFrame.
        /// </summary>
        public override void Destroy()
        {
            if (m_CurrentFeat != null)
            {
                if (GetFormObject() != null)
                {
                    GetFormObject().Close();
                }
            }
        }
        #endregion

        #region PageNumber
        /// <summary>
        /// Storage follows the editor when one exists. A value set before any editor exists stays
        /// in the controller's field and is not carried over to the editor.
        /// </summary>
        public override int PageNumber
        {
            get
            {
                if (m_CurrentFeat != null) return m_CurrentFeat.m_iPageNumber;
                else return m_iPageNumber;
            }
            set
            {
                if (m_CurrentFeat != null) m_CurrentFeat.m_iPageNumber = value;
                else m_iPageNumber = value;
            }
        }
        #endregion

        #region IsCommand
        /// <summary>
        /// True when the current program has a command with this name; a current program must
        /// exist.
        /// </summary>
        protected bool IsCommand(string selname)
        {
            bool ret = false;
            NCLiteCore.Program currentProgram = ProgramsManager.GetCurrentProgram();
            Command cmd = currentProgram.GetCommand(selname);
            if (cmd != null) ret = true;
            return ret;
        }
        #endregion

        #region Feature_OpenNewFormNotify
        public void Feature_OpenNewFormNotify(baseCode form)
        {
            OpenNewFormNotify(form);
        }
        #endregion

        #region RefreshButtonLayout
        public override void RefreshButtonLayout(bool bForceNew)
        {
            RefreshButtons(bForceNew);
        }
        #endregion

        #region ResizeForm
        /// <summary>
        /// Sizes the frame to the global frame size, lets it re-lay itself out, then sizes the
        /// editor's form to the sub-form size. Requires a current editor.
        /// </summary>
        public override void ResizeForm()
        {
            if (m_frm != null && m_frm.IsHandleCreated)
            {
                m_frm.Size = new Size(Global.get_FrameWidth(), Global.get_FrameHeight());
                m_frm.UpdateFrameSize();
                GetFormObject().Size = new Size(Global.get_SubFormWidth(), Global.get_SubFormHeight());
            }
        }
        #endregion

        #region DestroyFrame
        /// <summary>
        /// Closes the frame but does not clear m_frm; the next ShowFeature or InitFrame sees the
        /// lost handle and builds a new frame.
        /// </summary>
        public void DestroyFrame()
        {
            if (m_frm != null)
            {
                m_frm.Close();
            }
        }
        #endregion

        #region ShowFrame
        /// <summary>
        /// Hides or shows the frame without closing it.
        /// </summary>
        public void ShowFrame(bool bShow)
        {
            if (m_frm != null)
            {
                m_frm.Visible = bShow;
            }
        }
        #endregion

        #region GraphicHelpPictureBox
        /// <summary>
        /// Requires the frame to exist.
        /// </summary>
        public PictureBox GraphicHelpPictureBox
        {
            get
            {
                return m_frm.GraphicHelpPictureBox;
            }
        }
        #endregion

        #region CreateEventsForCurrentFeature
        /// <summary>
        /// Plain assignment replaces any handler a previous host attached. The reference parameter
        /// is only used to set members.
        /// </summary>
        private void CreateEventsForCurrentFeature(ref baseFeature bf)
        {
            bf.FeatureLearningStepInfoChanged = new InvokingEventArgs(m_CurrentFeat_FeatureLearningStepInfoChanged);
            bf.ChildFormChanged = new InvokingObject(m_CurrentFeat_ChildFormChanged);
            bf.RequestFrameAction = new InvokingDelegateEvent(m_CurrentFeat_RequestFrameAction);
            bf.FeatureFormTitleChanged = new InvokingEventArgs(m_CurrentFeat_FeatureFormTitleChanged);
        }

        /// <summary>
        /// Only Minimize is acted on; other events are ignored.
        /// </summary>
        private void m_CurrentFeat_RequestFrameAction(EventType eEvent)
        {
            switch (eEvent)
            {
                case EventType.Minimize:
                    MinimizeNcGage();
                    break;
            }
        }

        /// <summary>
        /// The sender must be a baseCode. When it is a command, it becomes the current editor and
        /// the frame header is refreshed, but its delegates are not rebound here.
        /// </summary>
        private void m_CurrentFeat_ChildFormChanged(object sender)
        {
            baseCode bc = (baseCode)sender;
            if (bc.IsCommand())
            {
                m_CurrentFeat = (baseFeature)bc;
                UpdateFeatureInfo(m_CurrentFeat);
            }
        }
        /// <summary>
        /// The argument must be a StringPassingEventArgs. Its text goes to the frame's status area
        /// only while the frame handle exists.
        /// </summary>
        protected void m_CurrentFeat_FeatureLearningStepInfoChanged(System.EventArgs e)
        {
            StringPassingEventArgs e2 = (StringPassingEventArgs)e;
            if (m_frm != null && m_frm.IsHandleCreated)
                m_frm.UpdateMachineStatusInfo(e2.STR);
        }
        /// <summary>
        /// Same rules as above, applied to the frame title.
        /// </summary>
        protected void m_CurrentFeat_FeatureFormTitleChanged(System.EventArgs e)
        {
            StringPassingEventArgs e2 = (StringPassingEventArgs)e;
            if (m_frm != null && m_frm.IsHandleCreated)
                m_frm.UpdateFormTitle(e2.STR);
        }
        #endregion

        #region Measure Wizard Functions
        /// <summary>
        /// Learn-point index of the current CommandFeature, or 0 when there is no editor, no
        /// command, or the command is not a CommandFeature.
        /// </summary>
        public int GetCurrentPoint()
        {
            if (m_CurrentFeat != null && m_CurrentFeat.m_command != null)
            {
                CommandFeature pCommand = m_CurrentFeat.m_command as CommandFeature;
                if (pCommand != null)
                {
                    return pCommand.CurrentLearnPoint;
                }
            }
            return 0;
        }
        /// <summary>
        /// Defaults to true whenever no CommandFeature is available.
        /// </summary>
        public bool IsShowCancelButton()
        {
            if (m_CurrentFeat != null && m_CurrentFeat.m_command != null)
            {
                CommandFeature pCommand = m_CurrentFeat.m_command as CommandFeature;
                if (pCommand != null)
                {
                    return pCommand.ShowCancelButton;
                }
            }
            return true;
        }
        /// <summary>
        /// True only when the current command is a CommandSelectWorkOffset.
        /// </summary>
        public bool IsSelectWorkOffset()
        {
            if (m_CurrentFeat != null && m_CurrentFeat.m_command != null)
            {
                CommandFeature pCommand = m_CurrentFeat.m_command as CommandFeature;
                if (pCommand != null && pCommand is CommandSelectWorkOffset)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// True only when the current command is both a ConstructCommand and a
        /// CommandWriteVariable.
        /// </summary>
        public bool IsWriteVariable()
        {
            if (m_CurrentFeat != null && m_CurrentFeat.m_command != null)
            {
                NCLiteCore.Commands.ConstructedFeature.ConstructCommand pCommand = m_CurrentFeat.m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand;
                if (pCommand != null && pCommand is NCLiteCore.Commands.SetMachine.CommandWriteVariable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
