/*
 * Base for teach-in measuring screens: it owns the form, the source command and the parent feature
 * to return to. FormLoaded attaches graphic help and starts learning by creating the command;
 * button clicks then read or remove points, cancel, or go to PressOK. PressOK either validates at
 * the learning stage and starts machine motion, or, once learning is done, validates at the
 * executing stage and calls AfterLearnCompleted. MotionStart runs the learn measurement with the
 * window timer off; MotionDone marks learning complete, fills the form through UpdateDoneInfo and
 * refreshes buttons. PressReturn stops the timer, closes the command, detaches handlers, shows the
 * parent and gives it back the learning command.
 */
using System;
using System.Threading;
namespace NCLiteUI.Code.TeachIn
{
    using ImageResource;
    using GlobalResource;
    using NCLiteCore;
    using NCLiteCore.Commands;
    using Kinematics;
    using Utilities;
    using Utility.NC.Metrology;
    using Garrolor.Software.NCGage.HelperLib;
    using HelperLib.Constant;
    using System.Windows;
    using GraphicHelpControl;


    public class CTeachInBase : MeasureFeature
    {
        #region Fields

            /// <summary>
            /// Subclasses store their own derived form here and cast it back when reading sphere
            /// values.
            /// </summary>
            protected NCLiteUI.Forms.TeachTransform.TeachInBase m_frm = null;
            /// <summary>
            /// Supplies the feature frame type copied into each command built by the base
            /// CreateCommandWork.
            /// </summary>
            protected CommandFeature m_FFCmd = null;
            /// <summary>
            /// The parent feature: shown again on return, and its command becomes the learning
            /// command again in PressReturn.
            /// </summary>
            protected MeasureFeature m_currentFeature = null;            
        #endregion

        #region Constructor
            public CTeachInBase(CommandFeature ffcmd, MeasureFeature bf)
            {
                m_FFCmd = ffcmd;
                m_currentFeature = bf;
            }

            /// <summary>
            /// Only transform command need query
            /// </summary>
            private void TeachInBase_LoadProbeQuery()
            {
                // Replaces the button row with Yes and No; ButtonYes_Click and ButtonNo_Click
                // rebuild the normal buttons.
                CreateInformationQueryButtons(eButtonInformationType.eYesNo , new object[] { StringRes.PCD_CONFIRM, StringRes.PCD_CANCEL });
                this.RefreshButtonLayout(true);
            }
        #endregion

        #region Event

            /// <summary>
            /// Update small switch  parameters 20121002
            /// </summary>
            public override void ShowForm(baseCode parent)
            {
                // The base call runs first; the global search and prehit distances then overwrite
                // the form's fields, and UpdateCommand later copies them from the form into the
                // command.
                base.ShowForm(parent);
                GlobalManager gmgr = Core.GlobalManager;
                m_frm.SearchDistance = gmgr.SearchDistance;
                m_frm.PrehitDistance = gmgr.PreHit;

            }

            protected override void CreateMoreEvent()
            {                
                if (m_frm != null)
                {
                    // Input readiness goes through m_frm_eInputFieldsReady for guide text; a
                    // change of the LCP checkbox only re-evaluates buttons.
                    m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
                    m_frm.eLCPCheckedChanged = new ancestorForm.Invokingdelegate(this.TriggerUI);                    
                }
                // Learning step text from the command is shown as machine status on the form.
                FeatureLearningStepInfoChanged = new baseCode.InvokingEventArgs(SetWKAxes_FeatureLearningStepInfoChanged);
                LoadProbeQuery = new baseCode.Invokingdelegate(TeachInBase_LoadProbeQuery);
                
            }

            public override void Destroy()
            {
                // Handlers are cleared after the base teardown so the form and feature no longer
                // call into this object.
                base.Destroy();
                if (m_frm != null)
                {
                    m_frm.eInputFieldsReady = null;
                    m_frm.eLCPCheckedChanged = null;
                }
                FeatureLearningStepInfoChanged = null;
                LoadProbeQuery = null;
            }

        #endregion

        #region Virtual/Protected Function

            protected virtual CommandFeature CreateCommandWork(CommandType type, bool isInsertedCommand)
            {
                ProgramsManager pgm = ProgramsManager;
                m_command = pgm.CreateCommand(type, false/*QueryEcho*/, isInsertedCommand, Core.TipManager.GetCurrentOrientationTip()) as CommandFeature;
                // m_FFCmd must not be null here, since its frame type is read unconditionally.
                m_command.FeatureFrameType = m_FFCmd.FeatureFrameType;
                pgm.LearningCommand = m_command;

                InitGraphicHelp(m_command.Type, m_Face);
                return m_command;
            }

            /// <summary>
            /// To adjust the button enable 
            /// </summary>
            /// <returns></returns>
            protected virtual bool IsCLPOK()
            {
                return true;
            }

            private void SetWKAxes_FeatureLearningStepInfoChanged(EventArgs e)
            {
                // Assumes the event always carries a StringPassingEventArgs; any other type
                // throws.
                StringPassingEventArgs CPA = (StringPassingEventArgs)e;
                m_frm.UpdateMachineStatusInfo(CPA.STR);
            }

            private void m_frm_eInputFieldsReady(EventArgs e)
            {
                // Buttons are refreshed before the null check, so even a null argument updates
                // button state.
                this.TriggerUI();
                if (e == null) return;
                // An empty message restores the stored guide text; any other text is shown as the
                // current guide message.
                if ((e as StringPassingEventArgs).STR == "")
                {
                    GuideInfo = m_GuideMsg;
                    
                    
                }
                else
                {

                    UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
                   
                    
                }

            }

        #endregion

        #region Virtual Function
            /// <summary>
            /// initailize the workface and command Icons
            /// </summary>
            protected override void InitializeIcons()
            {
                GlobalManager gmgr = Core.GlobalManager;
                // Every rebuild of the buttons resets the face to the global default.
                m_Face = gmgr.DefaultFace;
                CommandFeature comm = m_command;

                SetupFormIcons(new ButtonDefinition[]
				{ 
					new ButtonDefinition(eButtonNames.WorkFace.ToString(),
						Global.get_WorkFaceIcon(gmgr.GetWorkFaceAlign(m_Face)), eButtonType.eCommon,
						StringRes.PCD_TIP_FACE, new ButtonDefinition.EventClick(WorkFace_Click)),
					new ButtonDefinition(eButtonNames.RemovePoint.ToString(),
						IconResource.RemovePoint_74, eButtonType.eCommon,
						StringRes.PCD_REMOVE_POINT, new ButtonDefinition.EventClick(RemovePoint_Click)),
					new ButtonDefinition(eButtonNames.ReadPoint.ToString(),
						IconResource.ReadPoint_74, eButtonType.eCommon,
						StringRes.PCD_READ_POINT, new ButtonDefinition.EventClick(ReadPoint_Click)),
					new ButtonDefinition(eButtonNames.StartMeasure.ToString(),
						IconResource.Measure_startMeasure_96, eButtonType.eStart,
						StringRes.PCD_EXECUTE_COMMAND, new ButtonDefinition.EventClick(StartMeasure_Click)),
					new ButtonDefinition(eButtonNames.NewAngle.ToString(),
						IconResource.Millturn_Probe_Cal, eButtonType.eGrouped,
						StringRes.PCD_NEW_ANGLE, new ButtonDefinition.EventClick(NewAngle_Click)),
                    new ButtonDefinition(eButtonNames.Cancel.ToString(),
						IconResource.Program_cancel_96, eButtonType.eGrouped,
						StringRes.PCD_CANCEL_ALL, new ButtonDefinition.EventClick(Cancel_Click)),
					new ButtonDefinition(eButtonNames.Help.ToString(),
						IconResource.HELP, eButtonType.eHelp,
						string.Empty, new ButtonDefinition.EventClick(ViewHelp_Click)),
					new ButtonDefinition(eButtonNames.Return.ToString(),
						IconResource.Return_96, eButtonType.eReturn,
						StringRes.PCD_RETURN, new ButtonDefinition.EventClick(Return_Click))
				});

                // The Start tooltip follows the learn state: after learning it offers to confirm
                // the update, before it offers to execute.
                if (comm != null && comm.IsLearnCompleted)
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_CONFIRM_UPDATE_WORKOFFSET;
                }
                else
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_EXECUTE_COMMAND;
                }

                CustomizeIcons();
            }

            private eEventType WorkFace_Click()
            {
                // The graphic help is switched first; SelectMeasFace does nothing in the base and
                // is filled in by subclasses.
                ChangeWorkFaceInGraphicHelp(m_Face);
                SelectMeasFace();
                return eEventType.eButtonChanged;
            }

            protected eEventType RemovePoint_Click()
            {
                // The graphic help is redrawn in its not-read state before the last point is
                // removed.
                DrawMeasureFeatureGraphicHelp(false);
                m_command.RemovePoint();
                return eEventType.eNone;
            }

            protected eEventType ReadPoint_Click()
            {
                // After a point is triggered the inputs are revalidated, which may fire the
                // input-ready event and refresh buttons.
                DrawMeasureFeatureGraphicHelp(true);
                m_command.Trigger();
                m_frm.ValidateInputs(true);
                return eEventType.eNone;
            }           

            protected eEventType SelectWko_Click()
            {
                return eEventType.eNone;
            }

            protected eEventType StartMeasure_Click()
            {
                PressOK();
                return eEventType.eNone;
            }

            protected eEventType NewAngle_Click()
            {
                // The graphic help is reset before the subclass-specific new-angle work; the base
                // NewAngleOperation does nothing.
                InitGraphicHelp(m_command.Type, m_Face);
                NewAngleOperation();
                return eEventType.eNone;
            }

            protected eEventType Cancel_Click()
            {
                InitGraphicHelp(m_command.Type, m_Face); // reset to high res picture
                CancelOperation();
                return eEventType.eNone;
            }

            private eEventType SetupProbe_Click()
            {
                // Opens the probe selection feature in load-only mode and notifies the frame of
                // the new window.
                Code.CFeature bd = new Code.CFeature();
                baseFeature b = bd.ShowFeature(this, CommandType.SelectProbe, EditingStatus, null);
                (b as CSelectProbe).LoadProbeOnly = true;

                OpenNewFormNotify(bd);
                return eEventType.eNone;
            }

            protected eEventType ViewHelp_Click()
            {
                FindHelp();

                return eEventType.eNone;
            }

            protected override eEventType Return_Click()
            {                
                // The parent window is shown before PressReturn tears this feature down, and the
                // window PressReturn returns is then announced.
                GraphicHelpDispose();
                m_currentFeature.ShowWindow(true);
                baseCode bc = PressReturn();

                OpenNewFormNotify(bc);
                return eEventType.eNone;
            }

            protected override eEventType ButtonYes_Click()
            {
                eEventType result = eEventType.eButtonChanged;
                // Rebuilding the icons restores the normal buttons that the Yes/No query replaced.
                InitializeIcons();
                if (m_operation == OperationType.LoadProbe)
                {
                    // For a load-probe query, a select-probe command bound to the tip manager is
                    // created and executed, then the UI thread waits 500 ms before cancelling.
                    CommandSelectProbe selobj = Core.ProgramsManager.CreateCommand(CommandType.SelectProbe, false, true, null) as CommandSelectProbe;
                    selobj.ProbeObject = Core.TipManager;
                    selobj.Execute(false);
                    Thread.Sleep(500);
                    CancelOperation();
                }

                return result;
            }
            protected override eEventType ButtonNo_Click()
            {
                eEventType result = eEventType.eButtonChanged;
                InitializeIcons();
                CancelOperation();
                return result;
            }

            protected override void AfterLearnCompleted()
            {
                // Base order: return first, then show the parent; subclasses override this to hand
                // results to the parent.
                baseCode bc = PressReturn();
                m_currentFeature.ShowWindow(true);
                OpenNewFormNotify(bc);
            }

            protected override void ResetWorkOffsetToProgram()
            {
                
            }

        #endregion

        #region Virtual Function

            public override Boolean isNeedGraphicHelp()
            {
                return true;
            }

            public override void FormLoaded()
            {
                // Graphic help is attached to the form's picture box before learning starts so the
                // first step can be drawn.
                if (isNeedGraphicHelp())
                    AddGraphicHelp(m_frm.GraphicHelpPicBox);

                FeatureLearnStart();
                base.FormLoaded();
            }

            public override void FeatureLearnStart()
            {
                // CreateCommand is virtual, so each subclass picks the command type; learning
                // starts on that command.
                CreateCommand(false);
                m_command.StartLearn();

            }

            protected override void TriggerUI()
            {
                Program currentProgram = ProgramsManager.GetCurrentProgram();
                CommandFeature comm = m_command;

                if (comm != null && m_frm != null && m_frm.IsHandleCreated)
                {
                    // The face can be changed only before the first point is learned (learned
                    // point count 0); subclasses without a WorkFace button skip this.
                    if (searchButtonBy(eButtonNames.WorkFace.ToString()) != null)
                        searchButtonBy(eButtonNames.WorkFace.ToString()).Enabled = comm.CurrentLearnPoint == 0;
                    searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = comm.ShowRemoveButton;
                    searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = m_frm.IsParametersReady && this.IsCLPOK() && comm.ShowTriggerButton;
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = comm.ShowCancelButton;

                    if (comm.CurrentLearnPoint == comm.TotalLearnPoints)
                    {
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = this.IsCLPOK() && m_frm.IsParametersReady;
                        this.EnableButton(eButtonNames.Return.ToString(), false);
                    }
                    else
                    {
                        if (comm.IsLearnCompleted)
                        {
                            searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = this.IsCLPOK() && m_frm.IsParametersReady;
                            this.EnableButton(eButtonNames.Return.ToString(), false);

                            searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;
                        }
                        else
                        {
                            searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                            this.EnableButton(eButtonNames.Return.ToString(), true);

                            searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Measure_startMeasure_96;
                        }
                    }

                    // Motion takes priority; only when nothing moves does the Measuring state lock
                    // the point buttons, and in that case Cancel keeps its earlier state.
                    if (comm.IsProbeMoving || this.IsMonitorStart || this.WaitForMonitorStart) //Move probe or long path after learning completed
                    {
                        if (searchButtonBy(eButtonNames.WorkFace.ToString()) != null)
                            searchButtonBy(eButtonNames.WorkFace.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                        this.EnableButton(eButtonNames.Return.ToString(), false);
                    }
                    else if (comm != null && comm.Status == CommandStatus.Measuring)
                    {
                        if (searchButtonBy(eButtonNames.WorkFace.ToString()) != null)
                            searchButtonBy(eButtonNames.WorkFace.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                        this.EnableButton(eButtonNames.Return.ToString(), false);
                    }

                    // Shows the step guide while learning, and the accept-values prompt once
                    // learning is complete or measuring.
                    if (!comm.IsLearnCompleted && !(comm.Status == CommandStatus.Measuring))
                        GuideInfo = comm.GuideMessage;
                    else
                        GuideInfo = GlobalResource.StringRes.MSG_ACCEPT_VALUES;
                }
                // Runs even when the command or form is missing, so the layout is always
                // refreshed.
                this.RefreshButtonLayout(false);
            }

            protected virtual void SelectMeasFace()
            {

            }

            protected virtual void PressOK()
            {
                // Before learning completes, command values are refreshed and checked at the
                // learning stage, then the machine run is prepared. Afterwards the executing-stage
                // check gates AfterLearnCompleted.
                if (m_command != null && (!m_command.IsLearnCompleted))
                {
                    this.UpdateCommand(false);
                    if (this.CheckValidation(CommandTestStage.Learning))
                    {
                        this.PrepareMachineRunning();
                    }
                }
                else
                {
                    if (this.CheckValidation(CommandTestStage.Executing))
                    {
                        this.AfterLearnCompleted();
                    }
                }
                // Cleared whichever branch ran, so a later MotionDone is needed to mark learning
                // complete again.
                m_frm.m_bLearnCompleted = false;
            }


            protected virtual void FindHelp()
            {
            }

            protected virtual baseCode PressReturn()
            {
                baseCode bc = null;
                // The timer is stopped and the command closed before Destroy detaches handlers, so
                // no timer tick or event reaches this feature while the parent is shown.
                WindowsTimer.Enabled = false;
                Core.Clear();
                getCommand().CloseCommand();
                Destroy();
                baseCode parent = GetParentForm();
                parent.ShowForm(null);
                bc = parent;
                ProgramsManager pgm = Core.ProgramsManager;
                // The parent regains the learning command that CreateCommandWork took over.
                pgm.LearningCommand = m_currentFeature.m_command;
                return bc;
            }
            /// <summary>
            /// Inherit Implement
            /// </summary>
            protected virtual void NewAngleOperation() { }

            protected virtual void CancelOperation()
            {
                // Stops execution, restores the original state, clears the learn-completed mark
                // and rechecks the form's nominal values.
                CancelExecuting();
                BacktoOriginal();
                m_frm.m_bLearnCompleted = false;
                m_frm.CheckNominalAvailable();
            }

            protected override void EnableUIControls(bool bEnabled)
            {
                if (m_frm != null)
                {
                    m_frm.EnableControls(bEnabled);
                }
            }

            public override bool UpdateCommand(bool isPropertyOnly)
            {
                // Face comes from the feature; prehit and search distances come from the form,
                // where ShowForm placed the global defaults.
                m_command.Face = m_Face;
                m_command.PrehitDistance = m_frm.PrehitDistance;
                m_command.SearchDistance = m_frm.SearchDistance;
                
                return true;
            }

            protected virtual void UpdateDoneInfo() { }
        #endregion

        #region InformationInterface
            protected override void InLearningProcess()
            {
                GuideInfo = GlobalResource.StringRes.MSG_EXECUTING;
            }

            protected override void MotionDone()
            {
                // Order matters: the flag is set, subclasses fill the form in UpdateDoneInfo, then
                // buttons are recomputed from the new state.
                m_frm.m_bLearnCompleted = true;
                this.UpdateDoneInfo();

                this.TriggerUI();
            }

            protected Boolean CheckValidation(CommandTestStage testStage)
            {
                Boolean bValid = true;
                CommandTestFailure testFailure = CommandTestFailure.None;
                // Command parameters are tested only when the form inputs pass; a failing test
                // puts its error text into the guide message.
                if (m_frm.ValidateInputs(true))
                {
                    if ((testFailure = m_command.TestParameters(testStage)) != CommandTestFailure.None)
                    {

                        UpdateInternalGuideMsg(Global.ReportParameterTestError(testFailure));
                        bValid = false;
                    }
                }
                else
                {
                    bValid = false;
                }
                return bValid;
            }

            /// <summary>
            /// Timer will start until it's running
            /// </summary>
            public override void MotionStart()
            {
                // The timer is off while LearnMeasure runs and is started afterwards; with no
                // command nothing happens.
                if (m_command != null)
                {
                    WindowsTimer.Enabled = false;
                    m_command.LearnMeasure();
                    WindowsTimer.Start();
                }
            }
        #endregion

        #region Message Interface 
            protected override void MinimizeNcGage()
            {
                // Asks the frame to minimize through a form event.
                NotifyFrameWithEvent(new FormEventArgs(this, EventType.Minimize));
            }
        #endregion

    }
}
