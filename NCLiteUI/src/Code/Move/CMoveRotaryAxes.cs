/*
 * Drives the screens for two program steps: learning or editing a rotary-axis move on a
 * Form_MoveRotaryAxes, and a rotate-head step on a Rotate_Head form. For the rotary move,
 * CreateForm builds the form, and CreateMoreEvent routes the form's input events back into this
 * controller. ShowForm reads the machine's rotary axes into m_rtAxisList and, when editing, fills
 * the form from the edited command. Read Point asks the command to learn a point, and its trigger
 * event copies the learned angles back onto the form. UpdateCommand writes the form values into
 * the command, and TriggerUI recomputes which buttons are enabled after each change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using NCLiteCore;
using NCLiteCore.Commands;
using Utility.NC.Metrology;
using NCLiteCore.Commands.Move;
using Kinematics;
using NCLiteUI.Forms.Move;
using NCLiteUI.Forms.Setup;
using Utilities.EventArgs;
using NCLiteUI.Forms;
using HelperLib;

namespace NCLiteUI.Code.Move
{
	public class CMoveRotaryAxes : MeasureFeature
	{
		/// <summary>
		/// Form driven by this controller. CreateForm replaces it when it is null or its window
		/// handle does not exist, and ShowForm creates one if it is still null.
		/// </summary>
		protected Form_MoveRotaryAxes m_frm = null;
		/// <summary>
		/// Rotary axes reported by the machine manager in ShowForm; null until then. The trigger
		/// handler uses it to decide which axes get learned angles, and UpdateCommand refreshes it
		/// from the form by reference before passing it to the command.
		/// </summary>
		private List<RotaryAxisData> m_rtAxisList = null;

		#region Public Functions

		/// <summary>
		/// The command type set here identifies this controller's step as a rotary-axis move.
		/// </summary>
		public CMoveRotaryAxes()
		{
			m_cmdType = CommandType.MoveRotaryAxes;
		}

		public override Control getForm()
		{
			return m_frm;
		}

		#endregion
		/// <summary>
		/// Each definition pairs a button name with its icon, placement group, tooltip text and
		/// click handler; CustomizeIcons runs only after the whole set is registered.
		/// </summary>
		protected override void InitializeIcons()
		{
			//inherit baseCode button
			this.SetupFormIcons(new ButtonDefinition[] {
                new ButtonDefinition(eButtonNames.RemovePoint.ToString(),
                    ImageResource.IconResource.RemovePoint_74,eButtonType.eCommon, GlobalResource.StringRes.PCD_REMOVE_POINT
                    ,new ButtonDefinition.EventClick(RemovePoint_Click)),
           		new ButtonDefinition(eButtonNames.ReadPoint.ToString(),
                    ImageResource.IconResource.ReadPoint_74,eButtonType.eCommon, GlobalResource.StringRes.PCD_READ_POINT
                    ,new ButtonDefinition.EventClick(ReadPoint_Click)),
                new ButtonDefinition(eButtonNames.Delete.ToString(),
                    ImageResource.IconResource.Program_delete_96,eButtonType.eCommon, GlobalResource.StringRes.PCD_DEL_CURRENT_COMMAND
                    ,new ButtonDefinition.EventClick(Delete_Click)),
                new ButtonDefinition(eButtonNames.ApplyChange.ToString(),
                    ImageResource.IconResource.Setup_applyChanges_96 ,eButtonType.eCenterDown, GlobalResource.StringRes.PCD_APPEND_COMMAND_TO_END
                    ,new ButtonDefinition.EventClick(ApplyChange_Click)),
                new ButtonDefinition(eButtonNames.Cancel.ToString(),
                    ImageResource.IconResource.Program_cancel_96,eButtonType.eGrouped, GlobalResource.StringRes.PCD_CANCEL_ALL
                    ,new ButtonDefinition.EventClick(Cancel_Click)),
                new ButtonDefinition(eButtonNames.Execute.ToString(),
                    ImageResource.IconResource.Program_executeBlock_96,eButtonType.eGrouped, GlobalResource.StringRes.PCD_EXECUTE_COMMAND
                    ,new ButtonDefinition.EventClick(Execute_Click)),
                new ButtonDefinition(eButtonNames.Help.ToString(),
					ImageResource.IconResource.HELP,eButtonType.eHelp, string.Empty
					,new ButtonDefinition.EventClick(ViewHelp_Click)),
                new ButtonDefinition(eButtonNames.Return.ToString(),
                    ImageResource.IconResource.Return_96,eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN
                    ,new ButtonDefinition.EventClick(Return_Click))
			});
			
			CustomizeIcons();
		}
		#region Internal Button Click

        /// <summary>
        /// Turning value mode off stops TriggerUI from enabling Apply and Execute on typed values
        /// alone, so the buttons follow the learn state. The learned result arrives later through
        /// m_command_hTriggerPointEventHandler.
        /// </summary>
        private eEventType ReadPoint_Click()
        {
            m_bValueMode = false;
            m_command.Trigger();
            return eEventType.eNone;
        }

		private eEventType RemovePoint_Click()
		{
			m_command.RemovePoint();

            // After a point is removed the form no longer counts learning as complete, and
            // CheckNominalAvailable re-evaluates the nominal fields against that.
            m_frm.m_bLearnCompleted = false;
            m_frm.CheckNominalAvailable();

			return eEventType.eNone;
		}

		/// <summary>
		/// Toggles keyboard focus between the program tree and the form; m_bTreeFocused records
		/// which side received focus and is flipped after every call.
		/// </summary>
		private eEventType SwitchFocus_Click()
		{
			if (!m_bTreeFocused)
			{
				this.programViewObj.get_TreeViewObj().SetFocus();
			}
			else
			{
				m_frm.SetDefaultFocus();
			}

			m_bTreeFocused = !m_bTreeFocused;

			return eEventType.eNone;
		}

		private eEventType Delete_Click()
		{
			// The Yes/No query is shown only when a feature frame exists; eButtonChanged is
			// returned in both cases.
			if (m_FeatFrame != null)
			{
				GuideInfo = GlobalResource.StringRes.MSG_DELETE_COMMAND;

				m_operation = OperationType.Delete;

				CreateInformationQueryButtons(eButtonInformationType.eYesNo
                        , new object[] { GlobalResource.StringRes.PCD_CONFIRM_DELETE, GlobalResource.StringRes.PCD_CANCEL_DELETE });
			}

			return eEventType.eButtonChanged;
		}

		/// <summary>
		/// Nothing is committed unless the form's inputs validate. In create mode the command is
		/// filled, checked at the RunCommand stage, added as a new feature, closed, and a recovery
		/// file is written before the parent form is shown. In edit mode UpdateCommand(true) may
		/// also push the stroke end to other steps before the check, and then the tree node is
		/// refreshed. A failed check returns early with the error shown and the form left open.
		/// </summary>
		private eEventType ApplyChange_Click()
		{
            CommandTestFailure eResult = CommandTestFailure.NoFailure;
			baseCode pForm = null;

            if (m_frm.ValidateInputs(true))
            {
                if (this.EditingStatus == FormStatus.eCreate)
                {
                    //update command parameter first
                    this.UpdateCommand(false);

                    //test parameters
                    if ((eResult = m_command.TestParameters(CommandTestStage.RunCommand)) != CommandTestFailure.NoFailure)
                    {
                        UpdateInternalGuideMsg(Global.ReportParameterTestError(eResult));

                        return eEventType.eNone;
                    }

                    //after command finished, cursor will display on the new command
                    isInsertAllowed = false;
                    MakeNewFeature();
                    if (m_command != null)
                        m_command.CloseCommand();
                    Global.CreateRecoveryFile();

                    //form close is called after success of add command
                    pForm = GetParentForm();
                    pForm.ShowForm(null);
                }
                else if (this.EditingStatus == FormStatus.eEdit)
                {
                    UpdateCommand(true);

                    {
                        //test parameters
                        if ((eResult = m_command.TestParameters(CommandTestStage.RunCommand)) != CommandTestFailure.NoFailure)
                        {
                            UpdateInternalGuideMsg(Global.ReportParameterTestError(eResult));

                            return eEventType.eNone;
                        }
                    }

                    programViewObj.UpdateNode(this);

                    pForm = FormClosed();
                }
            }
            
			// pForm stays null when validation fails, so the frame is notified and this controller
			// destroyed only after a successful create or edit.
			if (pForm != null && m_FeatFrame != null)
			{
				//call edit program from here, then destroy res
				m_FeatFrame.Feature_OpenNewFormNotify(pForm);
				Destroy();
			}
			
			return eEventType.eNone;
		}

		/// <summary>
		/// Stops any execution, restores the original state, then recomputes the buttons and
		/// re-enables the form's controls.
		/// </summary>
		private eEventType Cancel_Click()
		{
			this.CancelExecuting();

			this.BacktoOriginal();

			this.TriggerUI();

            this.EnableUIControls(true);

			return eEventType.eButtonChanged;
		}

		private eEventType Execute_Click()
		{
			// Parameters are checked at the PrepareCommand stage; if the check fails, nothing is
			// executed and the buttons stay as they are.
			if (CheckParametersValidation(CommandTestStage.PrepareCommand))
			{
				m_execType = ExecType.Execute;
				this.PrepareMachineRunning();
			}

			return eEventType.eNone;
		}

		private eEventType ViewHelp_Click()
		{
			ShowHelp();

			return eEventType.eNone;
		}

		/// <summary>
		/// The test timers bracket FormClosed and the frame notification to time each one
		/// separately. Destroy runs last, after the frame has been given the parent form.
		/// </summary>
		protected override eEventType Return_Click()
		{
            TestToolkit.SetTestTimer("FormClosed " + m_frm.ToString());

			baseCode pForm = FormClosed();

            TestToolkit.StopTestTimer(true, "FormClosed " + m_frm.ToString());
            
            TestToolkit.SetTestTimer("Feature_OpenNewFormNotify " + m_frm.ToString());
            if (m_FeatFrame != null)
                m_FeatFrame.Feature_OpenNewFormNotify(pForm);
            TestToolkit.StopTestTimer(true, "Feature_OpenNewFormNotify " + m_frm.ToString());

			Destroy();

			return eEventType.eNone;
		}

		#endregion

		#region Override Functions

		public override string getTitle()
		{
			return GlobalResource.StringRes.PCD_MOVE_ROTARY_AXES;
		}

		public override System.Drawing.Image getIcon()
		{
			return Global.get_LogoImageList().Images["MOVERTAXES"];
		}

		/// <summary>
		/// A form whose handle was never created or has been destroyed cannot be shown again, so a
		/// fresh one is built. m_myFeature is pointed at the same form, and events are wired again
		/// for the new instance.
		/// </summary>
		public override void CreateForm()
		{
			if (m_frm == null)
			{
				m_frm = new Form_MoveRotaryAxes();
				m_myFeature = m_frm;

				this.CreateFormEvent();
			}
			else if (!m_frm.IsHandleCreated)
			{
				m_frm = new Form_MoveRotaryAxes();
				m_myFeature = m_frm;

				this.CreateFormEvent();
			}
		}

		/// <summary>
		/// When no command exists yet, no handler is attached, and learned points never reach the
		/// form.
		/// </summary>
		protected override void BuildCoreEventsPool()
		{
			if (m_command != null)
				m_command.hTriggerPointEventHandler += new Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);
		}

        /// <summary>
        /// Typing an angle pushes the form values into the command without the stroke-end
        /// propagation, then refreshes which primary directions can be chosen, because the command
        /// computes that list from the current values.
        /// </summary>
        private void InputAngleChanged()
        {
            UpdateCommand(false);
            CommandMoveRotaryAxes cmd = m_command as CommandMoveRotaryAxes;
            if (cmd != null && m_frm != null)
                m_frm.EnablePrimaryDirectionOptions(cmd.GetPrimaryDirectionsEnableArray());
        }

        private void InputRefreshBtnStatus()
        {
            //Only refresh btn status, donnt recalculate.
            m_bValueMode = true;
            this.TriggerUI();
        }

		/// <summary>
		/// Only TriggerPoint arguments update the form, but TriggerUI runs for every argument.
		/// NeedUpdateUI is switched off while the learned safe point, stroke end and angles are
		/// written, so the form does not react to each value, and it is switched back on before
		/// validation.
		/// </summary>
		private void m_command_hTriggerPointEventHandler(CommandArgs arg)
		{
            if (arg.Type == CommandArgsType.TriggerPoint
                && m_frm != null)
			{
                CommandMoveRotaryAxes rtcmd = m_command as CommandMoveRotaryAxes;
				if (rtcmd != null)
				{
					m_frm.NeedUpdateUI = false;
					m_frm.SafePoint = rtcmd.NominalMeasurePoint;

                    MachineManager mMgr = Core.MachineManager;
                    if (NCGUtility.OEM == eOEMType.QUASATIA
                    && mMgr.GetMachineSpindle() == eSpindleType.SUB)
                    {
                        m_frm.Position_W = rtcmd.StrokeEndPosition;
                    }

					if (m_rtAxisList != null && m_rtAxisList.Count > 0)
					{
						foreach (RotaryAxisData rt in m_rtAxisList)
						{
							// Maps the axis to its slot in NominalABC by offset from A in
							// MachineAxesEnum, so A reads slot 0 and each later axis reads its
							// offset from A.
							int rtAIndex = ((int)rt.AxisName) - ((int)Kinematics.MachineAxesEnum.A);

                            int bitDegreeFlag = 0;
                            if (NCGUtility.OEM == eOEMType.QUASATIA)
                            {
                                MachineManager mcmMgr = Core.MachineManager;
                                // Fills bitDegreeFlag with the axis's display mode from the
                                // machine manager.
                                mcmMgr.GetRotaryAxisDegreeIndex(rt.AxisName, out bitDegreeFlag);
                            }

                            // Flag 1 means the axis is shown as whole degrees, so the learned
                            // angle is rounded before display, e.g. 44.6 becomes 45 and 45.5
                            // becomes 46 (Math.Round rounds halves to even, so 44.5 becomes 44).
                            // The flag stays 0 unless the OEM is QUASATIA, so other machines
                            // always show the unrounded value.
                            if (bitDegreeFlag == 1)//int displsy
                            {
                                int intValue = int.Parse(Math.Round(rtcmd.NominalABC[rtAIndex]).ToString());
                                m_frm.SetAxisPos(rt.AxisName, intValue);
                            }
                            else
                                m_frm.SetAxisPos(rt.AxisName, rtcmd.NominalABC[rtAIndex]);
						}
					}
					
					m_frm.NeedUpdateUI = true;
                    // The primary direction choices depend on the newly learned angles, so they
                    // are refreshed before validation updates the form's messages.
                    m_frm.EnablePrimaryDirectionOptions(rtcmd.GetPrimaryDirectionsEnableArray());
					if (m_frm != null)
						m_frm.ValidateInputs(true);
				}
            }            
			
			this.TriggerUI();
		}

		/// <summary>
		/// Connects the form's three callbacks to this controller: field messages, angle edits and
		/// button-status refreshes.
		/// </summary>
		protected override void CreateMoreEvent()
		{
			m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
            m_frm.eInputAngleChanged = new ancestorForm.Invokingdelegate(InputAngleChanged);
            m_frm.eInputRefreshBtnStatus = new ancestorForm.Invokingdelegate(InputRefreshBtnStatus);
		}

		/// <summary>
		/// The base teardown runs first, then the three callbacks are cleared so the form no longer
		/// calls into this controller.
		/// </summary>
		public override void Destroy()
		{
			base.Destroy();

			m_frm.eInputFieldsReady = null;
            m_frm.eInputAngleChanged = null;
            m_frm.eInputRefreshBtnStatus = null;
		}

		/// <summary>
		/// The event argument must be a StringPassingEventArgs. An empty string restores the stored
		/// guide message; any other text is shown as the guide message instead.
		/// </summary>
		private void m_frm_eInputFieldsReady(EventArgs e)
		{
			if (string.IsNullOrEmpty(((StringPassingEventArgs)e).STR))
			{
				GuideInfo = m_GuideMsg;
			}
			else
			{
				UpdateInternalGuideMsg(((StringPassingEventArgs)e).STR);
			}
		}

		public override void ShowForm(baseCode pParent)
		{
			base.ShowForm(pParent);

            if (m_frm == null)
            {
                m_frm = new Form_MoveRotaryAxes();
            }

			m_frm.Show();

			this.UpdateStatusText(this);

            MachineManager mMgr = Core.MachineManager;
            // m_rtAxisList is assigned by the out parameter whatever the result, but the form's
            // axis fields are enabled only when the call returns true.
            bool isA90Dev = mMgr.GetRotaryAxesFromMachine(out m_rtAxisList);

            if (isA90Dev)
                m_frm.EnableAxes(m_rtAxisList);

            m_frm.EnableControls(true);

			if (this.EditingStatus == FormStatus.eEdit)
			{
				// Edit mode loads the edited command into the form. The primary direction
				// definition is locked, while the direction options still reflect the command's
				// angles.
				CommandMoveRotaryAxes moverot = this.EditingCommand as CommandMoveRotaryAxes;
				if (moverot != null)
				{
                    m_frm.EnablePrimaryDirectionDef(false);

                    m_frm.EnablePrimaryDirectionOptions(moverot.GetPrimaryDirectionsEnableArray());
                    m_frm.PrimaryDirection = moverot.PrimaryDirection;

					m_frm.Comment = moverot.Comment;
					m_frm.SafePoint = moverot.NominalMeasurePoint;

					// The previous NeedUpdateUI value is restored in finally, so loading axis data
					// cannot leave form updates switched off if a call throws.
					bool isOldMode = m_frm.NeedUpdateUI;
					try
					{
						m_frm.NeedUpdateUI = false;
                        List<RotaryAxisData> lstRtAxisData;

						moverot.GetAxesList(out lstRtAxisData);
						m_frm.SetAxisData(lstRtAxisData);

                        if (NCGUtility.OEM == eOEMType.QUASATIA
                            && mMgr.GetMachineSpindle() == eSpindleType.SUB)
                        {
                            m_frm.Position_W = moverot.StrokeEndPosition;
                        }
					}
					finally
					{
						m_frm.NeedUpdateUI = isOldMode;
					}

					this.TriggerUI();
				}
            }
            // ZENLELIO machines do not show the primary direction option; the stroke-end axis is
            // shown only for QUASATIA on the sub spindle.
            if (NCGUtility.OEM == eOEMType.ZENLELIO)
                m_frm.HidePrimaryDirectionOption();

            // Enabled only for QUASATIA on the sub spindle, which matches the conditions under
            // which Position_W is loaded above.
            m_frm.EnableStrokeEndAxis(NCGUtility.OEM == eOEMType.QUASATIA
                && mMgr.GetMachineSpindle() == eSpindleType.SUB);
		}

		public override ancestorForm GetFormObject()
		{
			return m_frm;
		}

        /// <summary>
        /// Copies the form values into the command being learned. With isPropertyOnly true on a
        /// QUASATIA sub-spindle machine, the W stroke end is also written to every MoveRotaryAxes
        /// step in the current program, not just this one, so all such steps share one stroke-end
        /// position.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
		{
			// Requires m_command to be a CommandMoveRotaryAxes and the form to exist; otherwise
			// the casts or member accesses fail with a null reference. The method returns true on
			// every path.
			ProgramsManager pMgr = this.get_ProgramsManager();
			CommandMoveRotaryAxes mvrot = (m_command as CommandMoveRotaryAxes);
			// Marks this command as the one being learned before its fields change.
			pMgr.LearningCommand = mvrot;
			mvrot.NominalMeasurePoint = m_frm.SafePoint;

			// LoadAxisData rewrites m_rtAxisList from the form fields, so the command receives the
			// values as edited on screen.
			m_frm.LoadAxisData(ref m_rtAxisList);
			mvrot.UpdateAxesList(m_rtAxisList);
            mvrot.Comment = m_frm.Comment;
            mvrot.PrimaryDirection = m_frm.PrimaryDirection;

            if(globalManager.IsSubSpindle
            && eOEMType.QUASATIA == NCGUtility.OEM)
            {
                mvrot.StrokeEndPosition = m_frm.Position_W;
                if(isPropertyOnly)
                {
                    Program pgm = ProgramsManager.GetCurrentProgram();
                    List<Command> lstMvRotCmd = 
                        pgm.getCommandsByType(CommandType.MoveRotaryAxes);

                    // Every MoveRotaryAxes step in the current program is included, so this step
                    // also receives the value if it is already in the program.
                    foreach(Command c in lstMvRotCmd)
                    {
                        CommandMoveRotaryAxes  mcmd = 
                            c as CommandMoveRotaryAxes;
                        mcmd.StrokeEndPosition = m_frm.Position_W;
                    }
                }
                
            }
			return true;
		}

		/// <summary>
		/// Runs only in edit mode. If the learned command is already in the program, it is kept as
		/// m_preCommand, which lets TriggerUI enable Delete, and learning starts again on a fresh
		/// command.
		/// </summary>
		protected override void AfterLearnCompleted() //edit mode only
		{
			CommandFeature pCmd = m_command;
			Program pPgm = ProgramsManager.GetCurrentProgram();

			if (pPgm.IsCommandInList(pCmd))
			{
				m_preCommand = pCmd;

				this.FeatureLearnStart();
			}
		}

		/// <summary>
		/// Refreshes the buttons for the current state and then starts learning a new command.
		/// </summary>
		protected override void ToCreateCommand()
		{
			this.TriggerUI();
			this.FeatureLearnStart();
		}

		/// <summary>
		/// Returns without change when there is no command or the form's window does not exist.
		/// Otherwise it disables every button, enables them again by mode, enables Help in every
		/// case, and then lays the buttons out again.
		/// </summary>
		protected override void TriggerUI()
		{
			Program pPgm = ProgramsManager.GetCurrentProgram();
			CommandFeature pCmd = m_command;

			if (pCmd == null || m_frm == null || (m_frm != null && !m_frm.IsHandleCreated))
			{
				return;
			}

			this.SetAllButtonsEnabled(false);

			#region create mode
			if (this.EditingStatus == FormStatus.eCreate) //create
            {
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = pCmd.ShowCancelButton;
                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = pCmd.ShowTriggerButton;
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = pCmd.ShowRemoveButton;
                
                // Learning is finished when the current point reaches the total; for example, at
                // point 1 of 1, Apply and Execute are enabled and Return is disabled. Otherwise
                // the command's IsLearnCompleted decides.
                if (pCmd.CurrentLearnPoint == pCmd.TotalLearnPoints)
                {
                    m_frm.m_bLearnCompleted = true;
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;
                    searchButtonBy(eButtonNames.Execute.ToString()).Enabled = true;
                    
                    EnableButton(eButtonNames.Return.ToString(), false);
                }
                else
                {
                    if (pCmd.IsLearnCompleted)
                    {
                        searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;
                        searchButtonBy(eButtonNames.Execute.ToString()).Enabled = true;
                      
                        EnableButton(eButtonNames.Return.ToString(), false);
                    }
                    else
                    {
                        searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = false;
                        
                        EnableButton(eButtonNames.Return.ToString(), true);
                    }
                }

				// Probe motion or a running or pending monitor overrides the learn state and
				// blocks Apply, Execute and Return. The guide text is left alone while the command
				// is reading points.
				if (pCmd.IsProbeMoving || this.IsMonitorStart || this.WaitForMonitorStart)
				{
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.Execute.ToString()).Enabled = false;

                    EnableButton(eButtonNames.Return.ToString(), false);
				}
				else
                {
					if(pCmd.Status != CommandStatus.eREADPOINTS)
                        this.GuideInfo = pCmd.GuideMessage;
                }

                // Delete is offered only when the previously learned command is still in the
                // current program.
                if (m_preCommand != null && pPgm.IsCommandInList(m_preCommand))
                {
                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = true;
                }
                else
                {
                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
                }
			}
            //edit mode, hide most btns
            else if (this.EditingStatus == FormStatus.eEdit)
            {
                if (m_frm != null)
                {
                    baseCode parentForm = GetParentForm();
                    // When editing from EditProgram, the use-value-on-screen control is disabled.
                    if (parentForm is EditProgram)
                    {
                        m_frm.EnableUseValueOnScreenControl(false);
                    }
                }
                searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;
                searchButtonBy(eButtonNames.Execute.ToString()).Enabled = true;
              
                EnableButton(eButtonNames.Return.ToString(), true);

                GuideInfo = GlobalResource.StringRes.MSG_USE_VALUE_IN_CONTROL;
            }

            // Value mode with valid inputs enables Apply and Return even before learning is
            // finished. Execute stays blocked while the probe moves or a monitor is running or
            // pending.
            if (m_bValueMode && m_frm.ValidateInputs(true))
            {
                if (m_frm != null)
                {
                    m_frm.EnableUseValueOnScreenControl(false);
                }
                searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = true;
                
                EnableButton(eButtonNames.Return.ToString(), true);

                searchButtonBy(eButtonNames.Execute.ToString()).Enabled = !pCmd.IsProbeMoving
                                                                            && !this.IsMonitorStart
                                                                            && !this.WaitForMonitorStart;

                GuideInfo = GlobalResource.StringRes.MSG_USE_VALUE_IN_CONTROL;
            }

			searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
			#endregion

			this.RefreshButtonLayout(false);
		}

		/// <summary>
		/// The command must exist before StartLearn, so it is created first; the form inputs are
		/// then cleared for the new learn.
		/// </summary>
		public override void FeatureLearnStart()
		{
			CreateCommand(false);

			m_command.StartLearn();

			m_frm.ClearAllInput();
		}

		/// <summary>
		/// Enables or disables the form's input controls only; the buttons are set by TriggerUI.
		/// </summary>
		protected override void EnableUIControls(bool bEnabled)
		{
			m_frm.EnableControls(bEnabled);
		}

		#endregion
	}

	/// <summary>
	/// Rotate-head step built on CRotTable's behaviour. It uses the inherited m_frm, which this
	/// class fills with a Rotate_Head form.
	/// </summary>
	public class CRotateHead : CRotTable
	{
		/// <summary>
		/// Axis definitions read from the machine manager once, at construction, and passed to the
		/// form's EnableAxes on every ShowForm.
		/// </summary>
		AxisDef[] m_axisFieldList = null;

		public CRotateHead()
		{
			this.m_cmdType = CommandType.RotateHead;

			MachineManager pMcMgr = Core.MachineManager;

			m_axisFieldList = pMcMgr.Axes;
		}

		public override Control getForm()
		{
			return m_frm;
		}

		public override string getTitle()
		{
			return GlobalResource.StringRes.PCD_ROTATE_HEAD;
		}

		public override System.Drawing.Image getIcon()
		{
			return Global.get_LogoImageList().Images["Rotate_Head"];
		}

		/// <summary>
		/// A new Rotate_Head is built when there is no form or its window handle does not exist,
		/// and m_myFeature is pointed at the same instance.
		/// </summary>
		public override void CreateForm()
		{
			if (m_frm == null)
			{
				m_frm = new Rotate_Head();
				m_myFeature = m_frm;

				this.CreateFormEvent();
			}
            else if (!m_frm.IsHandleCreated)
            { 
                m_frm = new Rotate_Head();
				m_myFeature = m_frm;

				this.CreateFormEvent();
            }
		}

		/// <summary>
		/// Shows the form with the machine's axes enabled. In edit mode it loads the command's
		/// rotation angles, comment and safe point into the form and recomputes the buttons.
		/// </summary>
		public override void ShowForm(baseCode pParent)
		{
			base.ShowForm(pParent);

            m_frm.Show();
            m_frm.initUseValueInCtrl();
			this.UpdateStatusText(this);
            
			m_frm.EnableAxes(m_axisFieldList);
			m_frm.EnableControls(true);

			if (this.EditingStatus == FormStatus.eEdit)
			{
				CommandRotateHead pCmd = this.EditingCommand as CommandRotateHead;
				if (pCmd != null)
				{
					setUseValueInCtrl(m_frm, true);
					m_frm.RotAngles = pCmd.RotAngles;
					m_frm.Comment = pCmd.Comment;
					m_frm.SafePoint = pCmd.NominalMeasurePoint;

					this.TriggerUI();
				}
			}
		}

        /// <summary>
        /// Copies the safe point, rotation angles, enabled rotary axes and comment from the form
        /// into the command, and marks it as the learning command. isPropertyOnly is not used here,
        /// and the method always returns true.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
		{
			ProgramsManager pMgr = this.get_ProgramsManager();
			CommandRotateHead pCmd = m_command as CommandRotateHead;

			pMgr.LearningCommand = pCmd;

			pCmd.NominalMeasurePoint = m_frm.SafePoint;

			pCmd.RotAngles = m_frm.RotAngles;

			pCmd.RotAxesEnable = m_frm.RotAxesEnable;

			pCmd.Comment = m_frm.Comment;

			return true;
		}
	}
}
