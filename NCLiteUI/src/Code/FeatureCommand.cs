/*
 * Provides the shared controller behind feature-measurement command editors: it builds the button
 * bar, handles each button click, and decides in TriggerUI which buttons are enabled for the
 * current learn, value or edit state. A typical create flow is StartMeasure_Click → PressOK →
 * PrepareMachineRunning while points are learned; a later press runs MakeNewFeature and
 * AfterLearnCompleted, which starts learning the next command at once. Before learning or
 * executing on machines with more than three axes, the machine's rotary angles (net of the active
 * work offset) and the wrist-axis work offset are checked against the move-rotary-axes setup.
 * Delete and Insert only show a Yes/No query and record m_operation; ButtonYes_Click and
 * ButtonNo_Click carry it out and rebuild the normal buttons. The tolerance form and the Z-axis
 * reporting control are driven from the same command and form objects (m_command, m_frm).
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.ComponentModel;

using ImageResource;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.External;
using NCLiteCore.MathRoutines;
using GlobalResource;
using NCLiteUI.Forms;
using NCLiteUI.Forms.CustomControl;
using LicenseModelLib;
using Utilities;
using static Utilities.NCGUtility;
using Kinematics;
using Utility.NC.Metrology;

using Garrolor.Software.NCGage.HelperLib;
using NCLiteUI.Code.Move;

using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
#endregion

namespace NCLiteUI.Code
{
    /// <summary>
    /// Base controller for feature-measurement editors; subclasses supply the feature form in m_frm
    /// and override hooks such as UpdateParameters, UpdateToSkew, StartExecution and
    /// get_CustomAxisControl.
    /// </summary>
    public class FeatureCommand : MeasureFeature
    {
        /// <summary>
        /// Set by CreateToleranceForm and set back to null by the tolerance form's
        /// update-parameters callback, so each Tolerance click builds a new tolerance object.
        /// </summary>
        public CTolerance m_Tolerance = null;
        public NCLiteUI.Code.Move.CMovePoint m_MovePoint = null;
        /// <summary>
        /// Feature form for this command. Cancel_Click, EnableUIControls, FeatureLearnStart and
        /// CreateFeatureEvent use it without a null check, so it must be assigned before any of
        /// them run.
        /// </summary>
        protected Feature m_frm = null;

        public FeatureCommand()
            : base()
        {}

        /// <summary>
        /// On machines with three axes or fewer the default tip is returned. Otherwise the wrist
        /// axis's angle in the move-rotary-axes command picks an orientation-specific tip; for
        /// example, wrist index 1 with RotAngles {0, 90, 0} asks the tip manager for the tip at 90.
        /// </summary>
        public override TipObject GetInitialTipForCreateCommand()
        {
            TipManager tm = Core.TipManager;
            TipObject tipObj = tm.GetDefaultTip();

            if (!Core.MachineManager.IsAxesMoreThan3Machine)
                return tipObj;

            ProgramsManager pMgr = ProgramsManager;
            CommandMoveRotaryAxes cmd;
            pMgr.GetMoveRotaryAxesCommand(out cmd);

            // A negative index means the machine reports no wrist axis, so the default tip stays.
            int wristIndex = Core.MachineManager.GetWristAxisIndex();
            if (wristIndex >= 0)
            {
                double angle = cmd.RotAngles[wristIndex];
                tipObj = tm.GetSpecificOrientationTip(angle);
            }           

            return tipObj;
        }

        public override bool IsFeatureCommand()
        {
            return true;
        }

        public virtual void UpdateParameters() { }

        /// <summary>
        /// Rebuilds the complete button set and then sets the StartMeasure and Cancel icons and
        /// tooltips from the editing state. ButtonYes_Click and ButtonNo_Click call it again to
        /// replace the Yes/No query buttons with the normal bar.
        /// </summary>
        protected override void InitializeIcons()
        {
            GlobalManager globalManager = Core.GlobalManager;
            CommandFeature command = m_command;
            // Before a command exists, the face falls back to the global default face.
            m_Face = (m_command == null) ? globalManager.DefaultFace : m_command.Face;

            // create button definition
            SetupFormIcons(new ButtonDefinition[]
                                               { new ButtonDefinition(eButtonNames.RemovePoint.ToString(), IconResource.RemovePoint_74, eButtonType.eCommon, StringRes.PCD_REMOVE_POINT, new ButtonDefinition.EventClick(RemovePoint_Click)),
                                                 new ButtonDefinition(eButtonNames.ReadPoint.ToString(), IconResource.ReadPoint_74, eButtonType.eCommon, StringRes.PCD_READ_POINT, new ButtonDefinition.EventClick(ReadPoint_Click)),
                                                 new ButtonDefinition(eButtonNames.Delete.ToString(), IconResource.Program_delete_96, eButtonType.eCommon, StringRes.PCD_DEL_CURRENT_COMMAND, new ButtonDefinition.EventClick(Delete_Click)),
                                                 new ButtonDefinition(eButtonNames.StartMeasure.ToString(), IconResource.Measure_startMeasure_96, eButtonType.eGroupedWithMore, StringRes.PCD_LEARN_CREATE_COMMAND, new ButtonDefinition.EventClick(StartMeasure_Click)),
                                                 new ButtonDefinition(eButtonNames.Cancel.ToString(), IconResource.Program_cancel_96, eButtonType.eGrouped, StringRes.PCD_CANCEL_ALL, new ButtonDefinition.EventClick(Cancel_Click)),
                                                 new ButtonDefinition(eButtonNames.Execute.ToString(), IconResource.Program_executeBlock_96, eButtonType.eGrouped, StringRes.PCD_EXECUTE_COMMAND, new ButtonDefinition.EventClick(Execute_Click)),
                                                 new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, new ButtonDefinition.EventClick(Return_Click)),
                                                 new ButtonDefinition(eButtonNames.Tolerance.ToString(), IconResource.Measure_tolerance_96, eButtonType.eCommon, StringRes.PCD_TOLERANCE, new ButtonDefinition.EventClick(Tolerance_Click)),
												 #region "Move Point"
                                                 new ButtonDefinition(eButtonNames.MovePoint.ToString(), IconResource.Move_movePoint_96, eButtonType.eCommon, StringRes.PCD_TITLE_MOVE_POINT, new ButtonDefinition.EventClick(MovePoint_Click))
												 #endregion
                                               }
                                   );


            // In create mode, StartMeasure means "start learning" until the command has finished
            // learning, and "append to end" after that. In edit mode it always means "save
            // changes".
            if (EditingStatus == FormStatus.eCreate)
            {
                if (command != null && command.IsLearnCompleted)
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_APPEND_COMMAND_TO_END;
                }
                else
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Measure_startMeasure_96;
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_LEARN_CREATE_COMMAND;
                }
            }
            else // edit command
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_SAVE_CHANGE_FOR_COMMAND;
            }

            // While a command is executing, Cancel becomes a Stop button. TriggerUI sets the same
            // icon again at each refresh.
            if (m_execType == ExecType.Execute)
            {
                searchButtonBy(eButtonNames.Cancel.ToString()).AddIcon = IconResource.Program_stop_96;
                searchButtonBy(eButtonNames.Cancel.ToString()).ToolTip = StringRes.PCD_PROGRAM_STOP;
            }
            else
            {
                searchButtonBy(eButtonNames.Cancel.ToString()).AddIcon = IconResource.Program_cancel_96;
                searchButtonBy(eButtonNames.Cancel.ToString()).ToolTip = StringRes.PCD_CANCEL_ALL;
            }

            // insert special buttons
            InsertSpecialButtonDefinition();

            CustomizeIcons();

        }


        public virtual void AdjustVectorAngleNamesByWorkFace() { }

        protected virtual void UpdateToSkew(bool isSkew) {  }

        // work face button click //
        protected eEventType WorkFace_Click()
        {
            ChangeWorkFace();            
            ChangeWorkFaceInGraphicHelp(m_Face);
            AdjustVectorAngleNamesByWorkFace();

            UpdateToSkew(m_Face == MeasurementFace.Skew);
            
            return eEventType.eButtonChanged;
        }
         
        /********************
         ** read point button gets clicked **
         ********************/
        private eEventType ReadPoint_Click()
        {
            m_command.Trigger();
            EnableUIControls(false);

            DrawMeasureFeatureGraphicHelp(true);
            

            return eEventType.eNone;
        } // ReadPoint_Click //

        
        /********************
         ** remove point button gets clicked **
         ********************/
        private eEventType RemovePoint_Click()
        {
            // Inputs are unlocked only when the learned point count falls below 1. For example,
            // with one point learned, a removal leaves 0 and the controls are enabled again; with
            // three points, a removal leaves 2 and they stay locked.
            m_command.RemovePoint();
            if(m_command.CurrentLearnPoint < 1)
                EnableUIControls(true);

            DrawMeasureFeatureGraphicHelp(false);

            return eEventType.eNone;
        } // RemovePoint_Click //



        /********************
         ** switch focus button gets clicked **
         ********************/
        private eEventType SwitchFocus_Click()
        {
            if (!m_bTreeFocused)
            {
                programViewObj.TreeViewObj.SetFocus();
            }
            else
            {
                m_frm.SetDefaultFocus();
            }

            m_bTreeFocused = !m_bTreeFocused;
            return eEventType.eNone;
        } // SwitchFocus_Click //





        /********************
         ** Delete button gets clicked **
         ********************/
        private eEventType Delete_Click()
        {
            if (m_FeatFrame != null)
            {
                GuideInfo = StringRes.MSG_DELETE_COMMAND;
                m_operation = OperationType.Delete;
                CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_CONFIRM_DELETE, StringRes.PCD_CANCEL_DELETE);

            }

            return eEventType.eButtonChanged;
        } // Delete_Click //


        /********************
         ** StartMeasure button gets clicked *
         ********************/
        private eEventType StartMeasure_Click()
        {
			bool isOK = true;
			//checked if the learned commands' rotary angle equal to actual rotary angle.
			if (EditingStatus == FormStatus.eCreate)
				isOK = CheckTableNotRotUnderMoveRotaryAxes();
			if (isOK)
				isOK = CheckWristAxisWorkOffsetBeZero();
			if (isOK)
			{
                // Insertion is blocked before PressOK runs. ButtonYes_Click and PressOKForInsert
                // set it back to true only on the insert path.
                isInsertAllowed = false;

                baseCode code = PressOK();
                if (code != null && m_FeatFrame != null)
                {
                    m_FeatFrame.Feature_OpenNewFormNotify(code);
                    Destroy();
                }
            }
            return eEventType.eNone;

        } // StartMeasure_Click //




        /********************
         ** Execute button gets clicked *
         ********************/
        private eEventType Execute_Click()
        {
            if (CheckTableNotRotUnderMoveRotaryAxes())
            {
                if (CheckParametersValidation(CommandTestStage.eBeforeExecuteTest))
                {
                    // Set before PrepareMachineRunning so that later refreshes show Cancel as Stop
                    // and keep Execute and StartMeasure disabled, because both require
                    // ExecType.None.
                    m_execType = ExecType.Execute;


                    PrepareMachineRunning();
                }
            }
            return eEventType.eNone;
        } // Execute_Click //



        /********************
         ** Cancel button gets clicked *
         ********************/
        private eEventType Cancel_Click()
        {
            InitGraphicHelp(m_command.Type, m_Face);

            CancelExecuting();

            if (m_execType == ExecType.Execute)
            {
                // cancel execution
                m_command.Status = CommandStatus.eMeasureFailed;
                m_execType = ExecType.None;

                TriggerUI();
            }
            else
            {
                m_execType = ExecType.None;

                BacktoOriginal();

                m_frm.ClearUI();
            }
            
            EnableUIControls(true);
            m_frm.ValidateInputs(true);
            return eEventType.eButtonChanged;

        } // Cancel_Click //



        /********************
         ** ViewHelp button gets clicked *
         ********************/
        private eEventType ViewHelp_Click()
        {
            ShowHelp();

            return eEventType.eNone;

        } // ViewHelp_Click //



        /********************
        ** Return button gets clicked **
        ********************/
         protected override eEventType Return_Click()
        {

            TestToolkit.SetTestTimer(m_frm + "Return_Click");
            


            baseCode code = FormClosed();

            m_FeatFrame.Feature_OpenNewFormNotify(code);
            Destroy();





            TestToolkit.StopTestTimer(true, m_frm + "Return_Click");
            return eEventType.eNone;

                    

        } // Return_Click //


        /********************
        ** Tolerance button gets clicked **
        ********************/
        private eEventType Tolerance_Click()
        {
            
            UpdateCommand();
            baseCode code = CreateToleranceForm();

            m_FeatFrame.Feature_OpenNewFormNotify(code);

            ShowWindow(false);
            return eEventType.eNone;

        } // Tolerance_Click //

        // Move point button click //
        private eEventType MovePoint_Click()
        {
            InsertMovePointCommand();
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();


            return eEventType.eNone;
        }



        // yes or no are buttons pressed //
        protected override eEventType ButtonYes_Click()
        {
            eEventType result = eEventType.eButtonChanged;
            InitializeIcons();

            if (m_operation == OperationType.Delete)
            {
                if (EditingStatus == FormStatus.eCreate)
                {
                    if (m_preCommand != null)
                    {
                        // If deletion fails, the guide shows the remove-command message. In create
                        // mode m_preCommand is cleared whether or not deletion succeeded, which
                        // disables Delete at the next refresh.
                        if (!DeleteFeature(m_preCommand))
                        {
                            GuideInfo = StringRes.MSG_REMOVE_COMMAND;
                        }

                        m_preCommand = null;
                    }
                }
                else if(EditingStatus == FormStatus.eEdit)
                {
                    if (m_command != null)
                    {
                        if (!DeleteFeature(m_command))
                        {
                            GuideInfo = StringRes.MSG_REMOVE_COMMAND;
                        }
                    }
                }

            }
            else if (m_operation == OperationType.Insert)
            {
                IsInsertAdditionalProbeAllowed = true;
                isInsertAllowed = true;
                MakeNewFeature();

                AfterLearnCompleted();
            }
            else if (m_operation == OperationType.LoadProbe)
            {
                ExecuteLoadProbe();
            }
            TriggerUI();

            return result;
        } // ButtonYes_Click //



        // yes or no are buttons pressed //
        protected override eEventType ButtonNo_Click()
        {
            eEventType result = eEventType.eButtonChanged;
            InitializeIcons();

            GuideInfo = "";
            if (m_operation == OperationType.LoadProbe)
            {
                m_operation = OperationType.None;
                m_execType = ExecType.None;

                CancelExecuting();

                BacktoOriginal();
                m_frm.ClearUI();
                EnableUIControls(true);
            }
            TriggerUI();
            return result; ;
        } // ButtonNo_Click //


        #region "Tolerance Form Related"
        ///////////////////////////////////////////////////////////////////////////
        //
        //  Tolerance Form Related 
        //
        ///////////////////////////////////////////////////////////////////////////

        public baseCode CreateToleranceForm()
        {
            if (m_command != null)
            {
                m_Tolerance = new CTolerance(m_command, this);
                
                m_Tolerance.ShowForm(m_FeatFrame);
            }
            m_Tolerance.m_hUpdateParameters = new Invokingdelegate(m_Tolerance_m_hUpdateParameters);

            return m_Tolerance;
        } // CreateToleranceForm //

        /// <summary>
        /// Runs when the tolerance form reports parameter changes. It lets the subclass refresh its
        /// parameters, then drops the tolerance reference.
        /// </summary>
        void m_Tolerance_m_hUpdateParameters()
        {
            UpdateParameters();
            m_Tolerance = null;
        }



        #endregion




        /// <summary>
        /// Passes at once when the machine has three axes or fewer, when the command does not need
        /// learning under the move-rotary-axes positions, or when there is no wrist axis. Otherwise
        /// the wrist axis's value in the active work offset must be within 0.01 of zero; for
        /// example, 0.005 passes while 0.02 fails and shows a message naming the axis.
        /// </summary>
        protected bool CheckWristAxisWorkOffsetBeZero()
        {
            MachineManager mMgr = Core.MachineManager;
            if (!mMgr.IsAxesMoreThan3Machine)
                return true;

            if (!m_command.isNeedLearningUnderMoveRotaryAxesPositions())
                return true;

            AxisDef wristAxis = mMgr.GetWristAxis();
            if (wristAxis == null)
                return true;

            double workOffset = 0;
            globalManager.ActiveWorkOffset.gAxes.GetAxis(wristAxis.MaptoNCGAxisID, ref workOffset);
            if (Math.Abs(workOffset) > 0.01)
            {
                UpdateInternalGuideMsg(string.Format(StringRes.MSG_WRIST_AXIS_WKO_NOT_ZERO, wristAxis.DisplayedName));
                return false;
            }
            return true;
        }



        // when the table is under rot rot position, then probe is not allowed to learn any command
        // the rot rot pos is defined in MCC default
        protected virtual bool CheckTableNotRotUnderMoveRotaryAxes()
        {
            if (!Core.MachineManager.IsAxesMoreThan3Machine)
                return true;
            if (!m_command.isNeedLearningUnderMoveRotaryAxesPositions())
            {
                return true;
            }

            bool bOK = true;

            MachineAxes ma = new MachineAxes();
            Core.MachineManager.GetCounters(ref ma);
            Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.Important, "[FeatureCommand] GetCounter- ABC:({0})", ma.ABC);

            // Angles are compared net of the active work offset. For example, a B counter of 95
            // with a B work offset of 5 gives 90, which matches a command angle of 90.
            ma.A -= globalManager.ActiveWorkOffset.gAxes.A;
            ma.B -= globalManager.ActiveWorkOffset.gAxes.B;
            ma.C -= globalManager.ActiveWorkOffset.gAxes.C;
            Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.Important, "GlobalManager Used WorkOffset ABC:({0})", globalManager.ActiveWorkOffset.gAxes.ABC);

            // When no move-rotary-axes command is found, the expected angles stay at zero.
            double[] cmdRotAngles = new double[3];
            CommandMoveRotaryAxes cmd = null;
            m_command.GetMoveRotaryAxesCommand(out cmd);
            if(cmd != null)
                cmd.RotAngles.CopyTo(cmdRotAngles, 0);
            MachineManager mMgr = Core.MachineManager;
            List<RotaryAxisData> rotaryAxes = new List<RotaryAxisData>();
            mMgr.GetRotaryAxesFromMachine(out rotaryAxes);
            foreach (RotaryAxisData ra in rotaryAxes)
            {
                // The axis enum value minus A's value gives the slot in the three-element expected
                // and actual arrays.
                int index = (int)ra.AxisName - (int)Kinematics.MachineAxesEnum.A;
                Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.Important, "[FeatureCommand] Rotary axis <{0}> expected value <{1}>, actual value <{2}>", ra.AxisName, cmdRotAngles[index], ma.ABC[index]);
                if (!NCMath.CheckRotAnglesSame(cmdRotAngles[index], ma.ABC[index]))
                {
                    Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.Error, "Expected Machine Rotary Axes {0} Angle is: {1}, Current Angle is: {2}.", ra.AxisName, cmdRotAngles[index], ma.ABC[index]);
                    UpdateInternalGuideMsg(StringRes.MSG_TABLE_WRONG_POS_UNDER_FFM);
                    return false;
                }
            }

            // The stroke-end check needs a move-rotary-axes command and applies only when the
            // global manager is in sub-spindle mode.
            if (cmd != null && Core.GlobalManager.IsSubSpindle)
            {

                double expectedValue = cmd.StrokeEndPosition;
                double actualValue= mMgr.GetCurrentStrokeEndPosition();

                Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.Important, "[FeatureCommand] Stroke End expected value <{0}>, actual value <{1}>", expectedValue, actualValue);
                if (!NCMath.CheckDoubleClosetoSame(expectedValue, actualValue))
                {
                    Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.Error, "Expected Storke End Angle is: {0}, Current Angle is: {1}.", expectedValue, actualValue);
                    UpdateInternalGuideMsg(StringRes.MSG_TABLE_WRONG_POS_UNDER_FFM);
                    return false;
                }
            }
            return bOK;
        }



        
        /// <summary>
        /// Hook that PressOK calls in create mode just before learning starts. The base version
        /// does nothing.
        /// </summary>
        protected virtual void StartExecution() { }

        /// <summary>
        /// Returns null when validation fails and always in create mode. In create mode it either
        /// starts learning on the machine or, once learning is complete or values come from the
        /// controls, adds the feature after the selected tree command. In edit mode it saves the
        /// changes, marks the command Passed and returns the next form from FormClosed.
        /// </summary>
        private baseCode PressOK()
        {
            baseCode result = null;
            #region "check command valid"
            if (!CheckParametersValidation())
            {
                return result;
            }
            #endregion


            #region "Create Mode"
            if (EditingStatus == FormStatus.eCreate)
            {
                if (!m_command.IsLearnCompleted && !m_bValueMode)
                {
                    StartExecution();
                    m_execType = ExecType.Learn;

                    PrepareMachineRunning();
                }
                else
                {
                    ProgramTreeView programView = programViewObj.TreeViewObj;
                    NCLiteCore.Program prgm = ProgramsManager.GetCurrentProgram();

                    string lastCommandKey = programView.SelectedCommand;
                    NCLiteCore.Commands.Command lastCommand = prgm.GetCommand(lastCommandKey);
                    
                    #region "check commands except block"
                    // The new command is added only when the clearance plane is valid between the
                    // command selected in the tree and this one. Otherwise the guide shows the
                    // invalid-clearance-height message and nothing is added.
                    if (!prgm.IsClearancePlaneOK(lastCommand, m_command))
                    {
                        GuideInfo = GlobalResource.StringRes.MSG_INVALIDCLEARANCEHEIGHT;
                    }
                    else
                    {
                        UpdateCommand();
                        // AfterLearnCompleted then starts learning a fresh command if this one is
                        // now in the program.
                        MakeNewFeature();

                        AfterLearnCompleted();
                    }
                    #endregion

                }
            }
            #endregion
            #region "Edit Mode"
            else if (EditingStatus == FormStatus.eEdit)
            {
                UpdateCommand();

                m_command.Status = CommandStatus.ePassed;
                this.programViewObj.UpdateNode(this);
                result = FormClosed();

            }
            #endregion


            return result;
        } // PressOK //


        /// <summary>
        /// Insert variant of PressOK. It does not call StartExecution, and it checks tip
        /// orientation instead of the clearance plane. In edit mode it does not set the command
        /// status.
        /// </summary>
        private baseCode PressOKForInsert()
        {
            baseCode result = null;
            if (!CheckParametersValidation())
                return result;

            #region "CreateMode"
            if (EditingStatus == FormStatus.eCreate)
            {
                if (!m_command.IsLearnCompleted && !m_bValueMode)
                {
                    m_execType = ExecType.Learn;

                    PrepareMachineRunning();
                }
                else
                {
                    ProgramTreeView programView = programViewObj.TreeViewObj;
                    NCLiteCore.Program prgm = ProgramsManager.GetCurrentProgram();

                    string lastCommandKey = programView.SelectedCommand;
                    NCLiteCore.Commands.Command lastCommand = prgm.GetCommand(lastCommandKey);
                    #region "Check Tip Info"
                    // When the selected command's tip angle location differs from this command's,
                    // the user is asked to confirm an additional probe. ButtonYes_Click then
                    // completes the insert under OperationType.Insert.
                    if (lastCommand.Tip.AngleLocation != m_command.Tip.AngleLocation)
                    {
                        if (m_FeatFrame != null)
                        {
                            GuideInfo = StringRes.MSG_INSERT_ADDITIONAL_PROBE;
                            m_operation = OperationType.Insert;
                            CreateInformationQueryButtons(eButtonInformationType.eYesNo, StringRes.PCD_CONFIRM, StringRes.PCD_CANCEL);
                            RefreshButtonLayout(true);
                        }
                    }
                    else
                    {
                        isInsertAllowed = true;
                        MakeNewFeature();
                        AfterLearnCompleted();
                    }
                    #endregion
                }
            }
            #endregion
            #region "EditMode"
            else if (EditingStatus == FormStatus.eEdit)
            {
                UpdateCommand();
                programViewObj.UpdateNode(this);
                result = FormClosed();
            }
            #endregion
            return result;
        } // PressOK //

        /// <summary>
        /// Refreshing controls from outside means recomputing button states.
        /// </summary>
        public override void UpdateControls()
        {
            TriggerUI();
        }



        // shows the learn parameters for a learned feature command //
        // Initializes the measrument parameters
        protected void ShowParamters(Feature frm)
        {
            if (EditingStatus == FormStatus.eCreate)
            {

                GlobalManager gm = Core.GlobalManager;
                frm.SearchDistance = gm.SearchDistance;
                frm.PrehitDistance = gm.PreHit;

                initControlStatus();
            }

            return;
        } // ShowParamters //

        // shows the learn parameters for a learned feature command //
        // Initializes the measrument angular  parameters
        protected void ShowAngleParamters(Feature frm)
        {
            if (EditingStatus == FormStatus.eCreate)
            {

                GlobalManager gm = Core.GlobalManager;
                frm.SearchDistance = gm.SearchAngleDistance;
                frm.PrehitDistance = gm.PreHitAngle;

                initControlStatus();
            }

            return;
        } // ShowParamters //

        // calls when start learning a command //
        public override void FeatureLearnStart()
        {
            CreateCommand(false);

            InitGraphicHelp(m_command.Type, m_Face);
            UpdateToSkew(m_Face == MeasurementFace.Skew);

            m_frm.NeedUpdateUI = false;
            ancestorForm form = this.GetFormObject();
            form.ClearAllInput();
            if(!m_bValueMode)
            {
				m_command.StartLearn();
            }

            initAxisMeasurementControl();

            m_frm.NeedUpdateUI = true;
        }

        /// <summary>
        /// Returns null in the base class, which makes initAxisMeasurementControl return early
        /// unless a subclass supplies a control.
        /// </summary>
        protected virtual ZAxisMeasControl get_CustomAxisControl()
        {
            return null;
        }

        /// <summary>
        /// Loads the edited command into the form: its comment and mode and, when it reports
        /// height, the reporting control. The control gets either the referenced feature or, with
        /// no reference, an empty selection and the formatted 3D reporting distance.
        /// </summary>
        protected override void DoCommonEditWorkForShowForm()
        {
            initAxisMeasurementControl();
            Command editCmd = EditingCommand;
            if (editCmd != null)
            {
                m_frm.Comment = (editCmd.Comment);
                m_frm.ChangeForMode(m_frmStatus);
                if (editCmd.ReportHeight && m_frm.get_3AxesReportingObj() != null)
                {
                    if (editCmd.FeatureIsReferencedForAxisMeasurement)
                    {
                        this.m_frm.get_3AxesReportingObj().setSelectedFeature(editCmd.ReferencedFeatureForAxisMeasurement);
                    }
                    else
                    {
                        this.m_frm.get_3AxesReportingObj().setSelectedFeature(string.Empty);
                        this.m_frm.get_3AxesReportingObj().setZReportNominal(globalManager.FormatValue(editCmd.Reporting3DDistance, false));
                    }
                }
            }
        }

        /// <summary>
        /// Finds and adds the parallel or perperdicular commands in the current program before this command
        /// to a list by name, initilizes the Z axis measurement control.
        /// </summary>
        protected void initAxisMeasurementControl()
        {
            GlobalManager gm = Core.GlobalManager;
            ZAxisMeasControl zAxis = get_CustomAxisControl();
            if (m_command == null || zAxis == null)
                return;
            NCLiteCore.Program prgm = NCLiteCore.ProgramsManager.GetCurrentProgram();
            List<NCLiteCore.Commands.Command> commandlist = prgm.GetBlockFeaturesBefore(m_command);
            // determine probe vector
            double[] probeVector = new double[3] { 0, 0, 1 };
            CommandMoveRotaryAxes axes = prgm.getRotaryAxesDefByCommand(m_command);
            if (axes != null)
            {
                probeVector = axes.GetProbeVectorInPartCoordinates();
                NCMath.normalize(3, ref probeVector);
            }

            List<string> commlist = new List<string>();
            for (int i = 0; i < commandlist.Count; i++)
            {
                NCLiteCore.Commands.Command cmd = commandlist[i];
                double[] vector = cmd.NominalNormal;
                NCMath.normalize(3, ref vector);
                if (cmd.Type == CommandType.eCircleMeasurement || cmd.Type == CommandType.ePlaneMeasurement || cmd.Type == CommandType.eCylinderMeasurement)
                {
                    // For example, with probe (0,0,1), a plane normal of (0,0,1) gives dot 1 and
                    // is kept, while (0,0,-1) gives dot -1 and is skipped. A line with direction
                    // (1,0,0) gives dot 0 and is kept.
                    if (Math.Abs(NCMath.dot(3, probeVector, vector) - 1) > 0.001)
                        continue;
                    commlist.Add(cmd.DisplayName);
                }
                else if (cmd.Type == CommandType.eLineMeasurement)
                {
                    if (Math.Abs(NCMath.dot(3, probeVector, vector)) > 0.001)
                        continue;
                    commlist.Add(cmd.DisplayName);
                }
            }
                // The create-mode flag is passed along with the names.
                zAxis.initFeatureList(commlist, EditingStatus == FormStatus.eCreate);
        }

        // after finish learning a command point // 
        protected override void AfterLearnCompleted()
        {
            CommandFeature fc = m_command;
            NCLiteCore.Program program = ProgramsManager.GetCurrentProgram();
            if (program.IsCommandInList(fc))
            {
                m_preCommand = fc;
                FeatureLearnStart();
            }
        }

        public override bool isNeedGraphicHelp()
        {
            return true;
        }

        /// <summary>
        /// Entering create mode enables the use-value option, refreshes the buttons and starts
        /// learning.
        /// </summary>
        protected override void ToCreateCommand()
        {
            EnableUseValueInControl(true);
            TriggerUI();
            FeatureLearnStart();
        }


        protected override void ToEditCommand()
		{
        }


        /// <summary>
        /// Hook that lets subclasses block the learn-mode StartMeasure button. The base version
        /// always allows it.
        /// </summary>
        protected virtual bool CanEnableStartMeasure()
        {
            return true;
        }
        

        /// <summary>
        /// Determines which buttons are available on the feature editing window based
        /// on the system state.  For instance, a 'Start' and 'Remove' probe cannot be
        /// enabled if the probe is currently moving. 
        /// </summary>
        protected override void TriggerUI()
        {
            // While a Yes/No query is shown, the query buttons are left as they are and no refresh
            // happens.
            if (FormButtonType != eButtonInformationType.eNormal) return;
            if (IsCommand())
            {
                NCLiteCore.Program program = ProgramsManager.GetCurrentProgram();

                NCLiteCore.Commands.CommandFeature fc = m_command;
                MachineManager mc = Core.MachineManager;
                NCLiteCore.ProgramsManager progMgr = Core.ProgramsManager;
                if (fc == null || m_frm == null || m_frm.IsHandleCreated == false)
                    return;

                // Edit mode is always handled as value mode, so it takes the second branch below.
                if (EditingStatus == FormStatus.eEdit)
                    m_bValueMode = true;
                // Every button starts disabled, and each rule below enables only the buttons it
                // applies to.
                SetAllButtonsEnabled(false);

                // If the license does not cover this command type, only Return stays enabled.
                if (!LicenseCategory.Instance.CommandTypeEnabled(fc.Type))
                {
                    GuideInfo = string.Format(StringRes.MSG_TRIAL_EXPIRED_DROP_TO_BASIC, OEMBehavior.ProductName());
                    EnableButton(eButtonNames.Return.ToString(), true);
                    RefreshButtonLayout(false);
                    return;
                }

                // If the command is not allowed to learn (the shown guide text concerns tip
                // calibration and the default clearance plane), only Return is enabled when
                // online. In offline mode the refresh continues.
                if (!progMgr.CommandOKToLearn(FormCommandType, fc.Tip, fc))
                {
                    
                    if (Core.GlobalManager.OfflineMode == false)
                    {
                        EnableButton(eButtonNames.Return.ToString(), true);
                        GuideInfo = StringRes.MSG_TIPCAL_DEFCLEARPLANE;
                        RefreshButtonLayout(false);
                        return;
                    }
                }

                fc.UpdateLearningMessages();

                searchButtonBy(eButtonNames.Cancel.ToString()).AddIcon = (m_execType == ExecType.Execute) ? IconResource.Program_stop_96 : IconResource.Program_cancel_96;

                // if machine is executing move to point and probe is moving, or monitor starting,
                // disable most of buttons except Cancel button, and then return.
                if ((fc.IsProbeMoving || IsMonitorStart) && !WaitForMonitorStart)
                {  
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                    RefreshButtonLayout(false);
                    return;
                }

                ProgramTreeView progView = programViewObj.TreeViewObj;
                bool canInsert = false;
                if (progView != null)
                {
                    // Whether the command may follow the selected tree node. This stays false when
                    // there is no tree view, and it is recomputed at each tree selection change.
                    canInsert = progMgr.CanInsert(fc, progView.SelectedCommand);
                }

                if (m_bValueMode == false)
                {
                    // system is NOT in edit dialog mode or heading to value-speci-mode editing moment //
                    if (m_frm != null)
                        m_frm.EnableUseValueOnScreenControl(fc.CurrentLearnPoint == 0);
                    // Learn parameters and the use-value option are editable only before the first
                    // point is learned.
                    EnableControlsForLearn((fc.CurrentLearnPoint <= 0));
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = (fc.IsLearnCompleted || m_bValueMode) ? IconResource.Setup_applyChanges_96 : IconResource.Measure_startMeasure_96;
                    
                    #region "Start Button" 
                    // update 'start' button status
                    if ((fc.Status != CommandStatus.eMeasuring) &&
                        fc.ShowStartMeasureButton &&
                        IsCLPOK() &&
                        m_execType == ExecType.None &&
                        CanEnableStartMeasure())
                    {
                        // start has to wait until a command object has been created, which
                        // it does after the parameters to accept data (eg. learn count, measurement method)
                        // have been inputted with valid values.
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;
                    }
                    else if ((m_frm.IsParametersReady && fc.IsLearnCompleted) &
                        canInsert)
                    {
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;
                    }
                    #endregion

                    #region "Cancel / Return Button"
                    // update 'cancel' button and 'return' button status
                    if (fc.ShowCancelButton)
                        // cancel probe learning
                        searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                    else
                    {
                        EnableButton(eButtonNames.Return.ToString(), true);
                        
						if (fc.Type != CommandType.eMovePoint && fc.Type != CommandType.eTouchOffOriginDestination)
							searchButtonBy(eButtonNames.MovePoint.ToString()).Enabled = true;
                    }
                   #endregion

                    #region "Trigger and Remove Point Buttons"
                    // update 'read point' button status
                    if ((fc.Status != CommandStatus.eMeasuring) &&  IsCLPOK() && 
                        m_frm.IsParametersReady && 
                        fc.ShowTriggerButton && fc.Type != CommandType.eMovePoint)
                    {
                        searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = true;
                    }

                    #region "Tolerance Button"
                    if (fc.IsLearnCompleted &&
                        fc.Type != CommandType.eMovePoint)
                    {
                        searchButtonBy(eButtonNames.Tolerance.ToString()).Enabled = true;
                    }
                    #endregion

                    // searchButtonBy returns null when the button set has no WorkFace button. The
                    // face can change only before the first point is learned.
                    ButtonDefinition temp = searchButtonBy(eButtonNames.WorkFace.ToString());
                    if (temp != null && fc.CurrentLearnPoint == 0)
                        searchButtonBy(eButtonNames.WorkFace.ToString()).Enabled = true;

                    // update 'remove point' button status
                    if (fc.ShowRemoveButton &&
                        fc.Type != CommandType.eMovePoint)
                    {
                        searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = true;
                    }

                    #region "Load Measurements From File Button"
                    // Loading measurements from a file applies only to 3D curve commands, either
                    // before learning or once learning is complete and parameters are ready.
                    if ((fc.CurrentLearnPoint == 0) || (m_frm.IsParametersReady && fc.IsLearnCompleted))
                    {
                        if (fc is Measure3DCurveCommand)
                        {
                            searchButtonBy(eButtonNames.LoadCurve.ToString()).Enabled = true;
                        }
                    }
                    #endregion
                    #endregion


                    #region "Execute Button"
                    // update 'execute' button status
                    if (fc.IsLearnCompleted &&
                        (m_frm.IsParametersReady && 
                        (m_execType == ExecType.None)))
                    {
                        searchButtonBy(eButtonNames.Execute.ToString()).Enabled = true;

                    } // if(fc.IsLearnCompleted) //
                    #endregion

                    #region "Delete Button"
                    // update 'delete' button status (for delete command)
                    if (m_preCommand != null && program.IsCommandInList(m_preCommand) &&
                        fc.Type != CommandType.eMovePoint)
                    {
                        searchButtonBy(eButtonNames.Delete.ToString()).Enabled = true;
                    }
                    #endregion



                    #region "Guide infomaiton"
                    // update 'guide information'
                    if (fc.IsLearnCompleted && !canInsert)
                    {
                        GuideInfo = string.Format(StringRes.PARAM_MSG_MEASURED_FEAT_CANNOT_BE_INSERTED_AFTER,
                                                   progView.SelectedCommand);
                    }
                    else if ((fc.Status != CommandStatus.eMeasuring) && (m_frm.IsParametersReady))
                            GuideInfo = fc.GuideMessage;
                    #endregion
                }
                else
                {
                    // system is in either edit parameter mode or 'use value in
                    // control' mode, so program is NOT running and lcp is
                    // NOT unknown;  therefore it is time to enable a number of
                    // buttons including the 'master OK' button.  //
                    EnableControlsForLearn(true);
                    if (m_frm != null)
                    {
                        // When the parent form is the program editor, the use-value option is
                        // disabled.
                        baseCode frm = GetParentForm();
                        if (frm is EditProgram)
                            m_frm.EnableUseValueOnScreenControl(false);
                    }
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;

                    // update 'start' button status in value mode (for edit command)
                    if (IsCLPOK() &&
                         m_frm.IsParametersReady &&
                         m_execType == ExecType.None)
                    {
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;
                    }

                    // update 'return' button status in value mode (for edit command)
                    EnableButton(eButtonNames.Return.ToString(), true);

                    // update 'delete' button status (for delete command)
                    if (m_preCommand != null && program.IsCommandInList(m_preCommand)&&
                        fc.Type != CommandType.eMovePoint)
                    {
                        searchButtonBy(eButtonNames.Delete.ToString()).Enabled = true;
                    }

                    // update 'tolerance' button status in value mode (for edit command)
                    if (m_frm.IsParametersReady &&
                        fc.Type != CommandType.eMovePoint)
                    {
                        searchButtonBy(eButtonNames.Tolerance.ToString()).Enabled = true;
                    }

                    // In value mode the face can change only during creation, before learning
                    // completes.
                    ButtonDefinition temp = searchButtonBy(eButtonNames.WorkFace.ToString());
                    if (temp != null && !fc.IsLearnCompleted && EditingStatus == FormStatus.eCreate)
                        searchButtonBy(eButtonNames.WorkFace.ToString()).Enabled = true;

                    // update 'execute' cancel and stop button status (for edit command)
                    if (IsCLPOK() && m_frm.IsParametersReady && m_execType == ExecType.None)
                    {
                        searchButtonBy(eButtonNames.Execute.ToString()).Enabled = true;

                        if (fc.ShowCancelButton)
                            searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                    }

                    // update 'guide information'
                    if (EditingStatus == FormStatus.eEdit)
                    {
                        GuideInfo = StringRes.MSG_OK_SAVE_EDIT_CHANGES;
                    }
                    else
                    {
                        GuideInfo = StringRes.MSG_USE_VALUE_IN_CONTROL;
                        if (!canInsert)
                        {
                            GuideInfo = string.Format(StringRes.PARAM_MSG_MEASURED_FEAT_CANNOT_BE_INSERTED_AFTER, 
                                                       progView.SelectedCommand);
                        }
                    }
                }
            }
            // The layout is refreshed even when this is not a command, so the disabled state still
            // appears.
            RefreshButtonLayout(false);
        }


        /// <summary>
        /// Fails only when the form uses the clearance plane and reports its height as not OK. With
        /// no form, or with the clearance plane unused, it passes.
        /// </summary>
        protected bool IsCLPOK()
        {
            if (m_frm != null && m_frm.UseLCP)
            {
                if (!m_frm.ClearancePlaneHeightOK)
                {
                    return false;
                }
            }
            return true;
        }


        // create events for controlling this command feature class' form //
        // called in the constructor of this sub-class
        protected void CreateFeatureEvent(Feature featFrm)
        {
            if (featFrm != null)
            {
                featFrm.eUseValueModeCheckedChanged = new ancestorForm.Invokingdelegate(m_frm_eUseValueModeCheckedChanged);
                featFrm.eLCPCheckedChanged = new ancestorForm.Invokingdelegate(m_frm_eLCPCheckedChanged);

                // myFeature will be used to created toleranceForm
                m_myFeature = m_frm;

                if (m_frm != null)
                {
                    m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
                }
                if (featFrm.get_3AxesReportingObj() != null)
                {
                    featFrm.get_3AxesReportingObj().measureSurface = new ZAxisMeasControl.MeasureSurfaceEvent(m_frm_MeasureSurfaceChecked);
                    featFrm.get_3AxesReportingObj().TextChangeUpdateUI = new ZAxisMeasControl.TriggerUpdateUIEvent(m_frm_ReportingAxisTextChange);
                    featFrm.get_3AxesReportingObj().SelectFeatureChange = new ZAxisMeasControl.SelectFeatureChangeEvent(m_frm_ReportingAxisSelectFeatureChange);
                }
            }

            ProgramTreeView progView = programViewObj.TreeViewObj;

            progView.programNodeChange = new ProgramTreeView.InvokeDelegateNodeChange(TreeView_SelectedNodeChanged);
        }


        /// <summary>
        /// A new selection changes the insertion rules, so the buttons are recomputed.
        /// </summary>
        protected virtual void TreeView_SelectedNodeChanged(TreeViewEventArgs e)
        {
            TriggerUI();
        }

        protected virtual void m_frm_MeasureSurfaceChecked()
        {
        }

        protected virtual void m_frm_ReportingAxisTextChange()
        {

        }

        /// <summary>
        /// Fills in the Z report nominal for the chosen reference feature. ip is found with
        /// NCMath.PointProjectLine3D for a line reference, or with NCMath.PlaneLineIntersection for
        /// plane, cylinder and circle references, using the measure point and the probe vector (+Z
        /// unless a rotary setup applies). The distance from the measure point to ip gets a sign
        /// from the side ip lies on, and the nominal field is then locked.
        /// </summary>
        protected void m_frm_ReportingAxisSelectFeatureChange()
        {
            ZAxisMeasControl ref3D = m_frm.get_3AxesReportingObj();
            string featureName = ref3D.getSelectedFeature();
            NCLiteCore.Commands.Command command = m_command;
            GlobalManager gm = Core.GlobalManager;

            NCLiteCore.Program program = ProgramsManager.GetCurrentProgram();
            NCLiteCore.Commands.Command reference = program.GetCommand(featureName);
            CommandMoveRotaryAxes cmdMRA = program.getRotaryAxesDefByCommand(command);
            if (reference != null)
            {
                double[] probevector = new double[3] { 0, 0, 1 };
                if (cmdMRA != null)
                {
                    probevector = cmdMRA.GetProbeVectorInPartCoordinates();
                }
                double[] mp = command.NominalMeasurePoint;
                double[] ip = new double[3];
                double[] vector = new double[3];
                double reportdist = 0;
                double angle;
                if (reference.Type == CommandType.eLineMeasurement)
                {
                    double[] refmp = reference.NominalMeasurePoint;
                    NCMath.PointProjectLine3D(mp, probevector, refmp, ref ip);
                }
                else if (reference.Type == CommandType.ePlaneMeasurement || reference.Type == CommandType.eCylinderMeasurement || reference.Type == CommandType.eCircleMeasurement)
                {
                    double[] refnorm = reference.NominalNormal;
                    double[] refmp = reference.NominalMeasurePoint;
                    NCMath.PlaneLineIntersection(probevector, mp, refnorm, refmp, ref ip);
                }
                NCMath.vminus(3, mp, ip, ref vector);
                angle = NCMath.AngleBetween3D(vector, probevector);
                reportdist = NCMath.PointPointDistance(mp, ip);
                // The sign is positive when the measure point lies along the probe vector from ip.
                // For example, with probe (0,0,1), measure point z = 10 and ip z = 4, the vector
                // is (0,0,6), the angle is 0 and the result is +6. With ip z = 14 the result is
                // -4.
                reportdist *= angle < 90 ? 1 : -1;
                ref3D.setZReportNominal(gm.FormatValue(reportdist, false));
                ref3D.EnableReportNorminal(false);
            }
        }

        /// <summary>
        /// m_myFeature is set in CreateFeatureEvent, so this must run after it.
        /// </summary>
        protected void initControlStatus()
        {
            (m_myFeature as Feature).initCheckMeasMode();
            (m_myFeature as Feature).initUseValueInCtrl();
        }

        /// <summary>
        /// Ignored while the probe is moving. Otherwise the buttons are refreshed, and an empty
        /// string restores the saved guide message while any other text is shown as an internal
        /// guide message. The event data must be StringPassingEventArgs.
        /// </summary>
        private void m_frm_eInputFieldsReady(EventArgs e)
        {
            if (m_command != null && m_command.IsProbeMoving) return;
            TriggerUI();

            if ((e as StringPassingEventArgs).STR == "")
            {
                GuideInfo = m_GuideMsg;
            }
            else
            {
                UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
            }
        }

        private void m_frm_eUseValueModeCheckedChanged()
        {
            ProcessUseValueModeCheckedChanged(m_frm);
        }
        /// <summary>
        /// Switching the clearance-plane option changes IsCLPOK, so the buttons are refreshed.
        /// </summary>
        private void m_frm_eLCPCheckedChanged()
        {
            TriggerUI();

        }

        /// <summary>
        /// This function is called if "Use values in control" is selected
        /// and set the 'Start measure' button state
        /// </summary>
        /// <param name="bEnabled">state for enabling or disabling the 'Start measure'</param>
        public override void EnableUseValueInControl(bool bEnabled)
        {
            m_frm.EnableUseValueOnScreenControl(bEnabled);
        }

        /// <summary>
        /// Enables or disables the form inputs, then updates the warning stars for the new state.
        /// </summary>
        protected override void EnableUIControls(bool bEnabled)
        {
            m_frm.EnableControls(bEnabled);
            m_frm.SetWarningStars();
        }

        /// <summary>
        /// Sets 'Use Value in Control' checkbox to unchecked when Probe is airbornded.
        /// </summary>
        protected override void SetStatesBack()
        {
            setUseValueInCtrl(m_frm, false);
        }

        /// <summary>
        /// Walks the control tree. Containers are searched recursively; a leaf counts only when it
        /// is a tab stop with focus, in which case focusedctrl is set and that level's loop stops.
        /// </summary>
        private bool IsFocusOn(System.Windows.Forms.Control frm, ref System.Windows.Forms.Control focusedctrl)
        {
            bool isfocused = false;
            if (frm.Controls.Count > 0)
            {
                foreach (System.Windows.Forms.Control ctrl in frm.Controls)
                {
                    if (ctrl != null && ctrl.Controls.Count > 0)
                        isfocused = IsFocusOn(ctrl, ref focusedctrl);
                    else
                    {
                        if (ctrl.TabStop && ctrl.Focused)
                        {
                            isfocused = true;
                            focusedctrl = ctrl;
                            break;
                        }
                    }
                }
            }
            return isfocused;
        }
        
        /// <summary>
        /// The license counter goes up only when the command ended up in the current program.
        /// </summary>
        protected void DoAfterLearnOrExecute()
        {
            NCLiteCore.Program prgm = ProgramsManager.GetCurrentProgram();
            if (prgm.IsCommandInList(m_command))
            {
                IncreaseLicenseCounter();
            }
        }
    }    
}
