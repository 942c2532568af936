/*
 * Shared base for the work-offset measurement pages. Init must run first: it stores the view
 * model, hooks the error handlers, creates the learning command, fills the view model and syncs
 * the rotary-axis selection into the command. The button handlers then act on m_command (from
 * CSetWorkOffsetBase) and on _WOBaseViewModel. ReadPoint triggers a probe point, RemovePoint drops
 * the last one, and Cancel starts a fresh command. PressOK first runs the machine and, once
 * learning is complete, writes the work offset and creates the next command. Subclasses supply
 * their panels and page-specific steps through the virtual hooks, and Destroy detaches the
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GlobalResource;
using HelperLib;
using ImageResource;
using Kinematics;
using MvvmBase.Ioc;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using NCLiteCore.Errors;
using NCLiteCore.MathRoutines;
using GraphicHelpControl;
using UserControlLibrary;
using UserControlLibrary.ViewModel;
using UserControlLibrary.ViewModel.SetWorkOffsetFunc;
using Utilities;
using Utility.NC.Metrology;
using MvvmBase.Commands;
using UserControlLibrary.Model;
using System.Windows.Controls;
using UserControlLibrary.Extensions;

namespace NCLiteUI.Code.WorkOffset.ChildPage
{
    /// <summary>
    /// Common package for all work off pages
    /// </summary>
    public class WorkOffsetChildPageBase : CSetWorkOffsetBase
    {
        /// <summary>
        /// Set only in Init. Most methods here dereference it without a null check, so Init must
        /// run before any button handler, UpdateCommand or CheckValidation.
        /// </summary>
        protected SetWOBaseViewModel _WOBaseViewModel;
        /// <summary>
        /// Resolved in the constructor only when registered. While it is null, guide messages and
        /// spindle switching are silently dropped.
        /// </summary>
        protected SetWOViewModel _setWOScreenViewModel;

        /// <summary>
        /// View model for Set Work Offset Screen
        /// </summary>
        public SetWOBaseViewModel WOBaseViewModel
        {
            get { return _WOBaseViewModel; }
        }

        protected GlobalManager _globalManager;

        /// <summary>
        /// You must override this base method because it is used the one for both work offset and geometry measurement
        /// </summary>
        /// <returns></returns>
        public virtual WOParameterViewModel GetParameterObject()
        {
            // The callers in this class check for null, so a page without a parameter panel can
            // keep this default.
            return null;
        }

        /// <summary>
        /// With this null default, InitDistances, UpdateDistances and SetIsLearningPrpoerty skip
        /// the motion panel.
        /// </summary>
        public virtual MotionSettingsViewModel GetMotionObject()
        {
            return null;
        }

        public virtual List<ButtonDefinition> GetButtonDefines()
        {
            // Each definition pairs a button name, icon, button type and caption with its click
            // handler in this class. Help is the only one with an empty caption.
            return new List<ButtonDefinition>()
            {   
                new ButtonDefinition(eButtonNames.RemovePoint.ToString(), IconResource.RemovePoint_74, eButtonType.eCommon, StringRes.PCD_REMOVE_POINT,
                        new ButtonDefinition.EventClick(this.RemovePoint_Click)),
                new ButtonDefinition(eButtonNames.ReadPoint.ToString(), IconResource.ReadPoint_74, eButtonType.eCommon, StringRes.PCD_READ_POINT,
                        new ButtonDefinition.EventClick(this.ReadPoint_Click)),
                new ButtonDefinition(eButtonNames.StartMeasure.ToString() ,IconResource.Measure_startMeasure_96,eButtonType.eExecuteCommand, StringRes.PCD_EXECUTE_COMMAND,
                        new ButtonDefinition.EventClick(this.StartMeasure_Click)),
                new ButtonDefinition(eButtonNames.Cancel.ToString(), IconResource.Program_cancel_96, eButtonType.eGrouped, StringRes.PCD_CANCEL_ALL,
                        new ButtonDefinition.EventClick(this.Cancel_Click)),
                new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty,
                        new ButtonDefinition.EventClick(this.ViewHelp_Click)),
                new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN,
                        new ButtonDefinition.EventClick(this.Return_Click)),
            };
        }

        /// <summary>
        /// Starts as eIdle. The subclasses shown overwrite m_cmdType in their own constructor
        /// bodies, which run after this one.
        /// </summary>
        public WorkOffsetChildPageBase() : this(CommandType.eIdle) { }

        /// <summary>
        /// Defaults to an empty action so TriggerUI has something to invoke before a page attaches
        /// one. Destroy sets it to null.
        /// </summary>
        public Action TriggerUIAction = () => { };

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cmdType"></param>
        public WorkOffsetChildPageBase(CommandType cmdType)
        {
            _globalManager = NCLiteCore.Core.GlobalManager;

            m_cmdType = cmdType;

            // The screen view model is optional, so a page can be built without it being
            // registered.
            if (SimpleIoc.Default.IsRegistered<SetWOViewModel>())
            {
                _setWOScreenViewModel = SimpleIoc.Default.GetInstance<SetWOViewModel>();
            }
        }

        /// <summary>
        /// Initialize the object with view model
        /// </summary>
        /// <param name="vm"></param>
        public virtual void Init(SetWOBaseViewModel vm)
        {
            // Stored first because CreateCommand ends in InitGraphicHelp, which draws through this
            // view model.
            _WOBaseViewModel = vm;

            _WOBaseViewModel.RotaryAxisSelectionChanged =
                new RelayCommand(OnRotaryAxisSelectionChanged);

            // Order matters here. InitViewModelValues ends by pushing the rotary-axis selection
            // into m_command, so CreateCommand must come before it.
            CreateFormEvent();
            CreateCommand(false);
            PrepareViewModelData();
            InitViewModelValues();
        }

        /// <summary>
        /// Release resources
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            // TriggerUI uses a null-conditional call, so a UI refresh after Destroy does nothing.
            TriggerUIAction = null;

            var machineManager = Core.MachineManager;
            // CreateFormEvent assigns these delegates rather than adding them, so clearing them
            // removes whichever handler is currently set.
            if (machineManager != null)
                machineManager.hMgr_ErrorReport = null;

            var errorManager = Core.ErrorManager;
            if (errorManager != null)
                errorManager.err_mgr_passingerrorhandler = null;

            _WOBaseViewModel?.Destroy();

            DestroyFunctionalEvents();
        }

        /// <summary>
        /// Initialize values for view model
        /// </summary>
        protected virtual void InitViewModelValues()
        {
            // The work-offset names offered for selection come from myMachine.gNameList.
            var formatList = myMachine.gNameList.ToList<string>();

            _WOBaseViewModel.InitWorkOffsetList(formatList);

            InitDistances();

            // Choosing a work offset in the view model refreshes the UI through TriggerUI.
            _WOBaseViewModel.AfterSelectWO = TriggerUI;

            InitMeasuringProperties();

            // Runs last so that the command receives the initially selected rotary axis through
            // CommandUpdateRequired.
            OnRotaryAxisSelectionChanged();
        }

        /// <summary>
        /// Prepare data for view model
        /// </summary>
        protected virtual void PrepareViewModelData()
        { }

        private void OnRotaryAxisSelectionChanged()
        {
            // Forwards to the virtual hook, which is also reached when the view model's
            // RotaryAxisSelectionChanged command fires.
            CommandUpdateRequired();
        }

        /// <summary>
        /// When select rotary axis changed, commands updated
        /// </summary>
        protected virtual void CommandUpdateRequired() { }

        /// <summary>
        /// Get the current selected work face based on axis type
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        public MeasurementFace GetCurrentWorkFace(AxisDef axis)
        {
            // Any combination not matched below returns eNone.
            MeasurementFace face = MeasurementFace.eNone;

            // For eConnectModel1 and eNot, the i, j and k axes map to eXPlus, eYPlus and eZPlus.
            // For example, an eNot axis mapped to j gives eYPlus.
            if (axis.GroupedPart == eConnectType.eConnectModel1 || axis.GroupedPart == eConnectType.eNot)
            {
                switch (axis.MaptoNCGAxisID)
                {
                    case MachineAxesEnum.eMachineiAxis:
                        face = MeasurementFace.eXPlus;
                        break;
                    case MachineAxesEnum.eMachinejAxis:
                        face = MeasurementFace.eYPlus;
                        break;
                    case MachineAxesEnum.eMachinekAxis:
                        face = MeasurementFace.eZPlus;
                        break;
                }
            }
            else if (axis.GroupedPart == eConnectType.eConnectModel2)
            {
                // For eConnectModel2, only the k axis gets a face, and its sign depends on the
                // control model: eSeriNNN gives eZMinus and eSeriNN gives eZPlus. Any other axis
                // or control model leaves eNone.
                var controlModel = Core.MachineManager.ControlModel;
                if (controlModel == eControlModel.eSeriNNN)
                {
                    switch (axis.MaptoNCGAxisID)
                    {
                        case (MachineAxesEnum.eMachinekAxis):
                            face = MeasurementFace.eZMinus;
                            break;
                        default:
                            break;
                    }
                }
                else if (controlModel == eControlModel.eSeriNN)
                {
                    switch (axis.MaptoNCGAxisID)
                    {
                        case (MachineAxesEnum.eMachinekAxis):
                            face = MeasurementFace.eZPlus;
                            break;
                        default:
                            break;
                    }
                }
            }

            return face;
        }

        /// <summary>
        /// Create a specific command in current page
        /// </summary>
        /// <param name="isInsertedCommand"></param>
        /// <returns></returns>
        public override Command CreateCommand(bool isInsertedCommand)
        {
            // Every page creates its command the same way, whatever isInsertedCommand holds.
            return CreateOMMCommand();
        }

        /// <summary>
        /// Create command for OMM
        /// </summary>
        /// <returns></returns>
        protected Command CreateOMMCommand()
        {
            ProgramsManager programsManager = get_ProgramsManager();

            // Each call replaces m_command with a new command of m_cmdType, built with the tool
            // tip for the current orientation.
            m_command = programsManager.CreateCommand(m_cmdType, false, false,
                Core.TipManager.GetCurrentOrientationTip()) as CommandFeature;

            // Learning starts before the command is registered as the programs manager's
            // LearningCommand.
            m_command.StartLearn();

            programsManager.LearningCommand = m_command;

            // The graphic help is redrawn for the new command.
            InitGraphicHelp(m_cmdType, m_Face);

            return m_command;
        }

        protected virtual void InitMeasuringProperties()
        {
        }

        protected override void InitGraphicHelp(CommandType type, MeasurementFace face)
        {
            // The wrist angle stays 0 unless the wrist axis index is between 0 and 2. In that case
            // it is read from that element of the machine counters' ABC array; for example, index
            // 1 reads axes.ABC[1].
            double wristAngle = 0;

            var machine = Core.MachineManager;
            int wristAxisIndex = Core.MachineManager.GetWristAxisIndex();
            if (wristAxisIndex >= 0 && wristAxisIndex <= 2)
            {
                MachineAxes axes = new MachineAxes();
                machine.GetCounters(ref axes);
                wristAngle = axes.ABC[wristAxisIndex];
            }

            // Sub-spindle drawing applies only when the OEM is eFanunc31I and the global
            // sub-spindle flag is set.
            bool isSubSpindleMode = eOEMType.eFanunc31I == NCGUtility.OEM
                && _globalManager.IsSubSpindle;

            // No drawing happens if the view model has not been set.
            _WOBaseViewModel?.InitDrawView(
                new GraphicOptions()
                {
                    CommandType = m_command.Type,
                    Face = m_Face,
                    WristAngle = wristAngle,
                    IsManualPoint = Global.IsManualPointsMode,
                    IsVertical = _globalManager.WorkFaceForMachineOption == WorkFaceForMachine.eVertical,
                    IsSubSpindleMode = isSubSpindleMode,
                });
        }

        protected virtual void InitDistances()
        {
            var settingObj = GetMotionObject();
            if (settingObj != null)
            {
                // Both distances are shown with four decimals; for example, a formatted value of
                // 2.5 becomes "2.5000". UpdateDistances reads these strings back into the command.
                settingObj.PrehitDistance = _globalManager.PreHit.FormatValue().ToString("f4");

                settingObj.SearchDistance = _globalManager.SearchDistance.FormatValue().ToString("f4");
            }
        }

        /// <summary>
        /// Get axis list via MachineManager
        /// </summary>
        /// <returns></returns>
        protected List<AxisDef> GetAxisList()
        {
            List<AxisDef> list = new List<AxisDef>();

            var machManager = Core.MachineManager;
            List<AxisDef> Axes;

            var activeModel = machManager.GetActiveModel();
            // Only the rotary axes of the active kinematic model are collected.
            activeModel.GetKinematicAxisby(AxisType.eRotaryAxis, out Axes);
            
            foreach (AxisDef ax in Axes)
            {
                // Because of the negation, the A-table ATC axis is skipped only for the key, flat
                // and line pages. All other axes are always kept.
                if (!(m_cmdType != CommandType.eSetKeyWayCenterWorkOffset &&
                        m_cmdType != CommandType.eSetAngleSurfaceWorkOffset) ||
                        m_cmdType == CommandType.eSetLineWorkOffset)
                {
                    // The condition above holds when m_cmdType is eSetKeyWayCenterWorkOffset,
                    // eSetAngleSurfaceWorkOffset or eSetLineWorkOffset. For those types, an axis
                    // that is both an eATC_Table and in the eA_Table position is left out.
                    if (ax.RotaryTableType == eTableType.eATC_Table && ax.TablePosition == eTablePosition.eA_Table)
                    {
                        continue;
                    }
                }

                // The model's order of axes is kept in the returned list.
                list.Add(ax);
            }

            return list;
        }

        protected override void DrawMeasureFeatureGraphicHelp(bool drawNextStep)
        {
            // The help drawing is based on the command's total learn-point count. drawNextStep
            // tells it whether to show the following step.
            _WOBaseViewModel?.DrawHelp(m_command.TotalLearnPoints, drawNextStep);
        }

        /// <summary>
        /// Remove last learned point from stack
        /// </summary>
        /// <returns></returns>
        protected override eEventType RemovePoint_Click()
        {
            // Drops the last learned point before the UI and help drawing are refreshed.
            m_command.RemovePoint();

            TriggerUI();

            DrawMeasureFeatureGraphicHelp(false);

            // Spindle selection is re-enabled and HasReadPoint cleared only when no learned point
            // remains, so the spindle stays locked while any point is held.
            if (m_command.CurrentLearnPoint == 0)
            {
                EnableSpindleSelection(true);

                SetHasReadPointProperty(false);
            }

            return eEventType.eNone;
        }

        /// <summary>
        /// Cancel current learning by setting some properties to default
        /// </summary>
        /// <returns></returns>
        protected override eEventType Cancel_Click()
        {
            // The order matters. FeatureLearnStart replaces m_command, so BacktoOriginal must
            // clear the old command's manual steps before that happens.
            CancelExecuting();

            BacktoOriginal();

            FeatureLearnStart();

            TriggerUI();

            // After the reset no point is held, so spindle selection is freed and both flags are
            // cleared.
            EnableSpindleSelection(true);

            SetHasReadPointProperty(false);

            SetIsLearningPrpoerty(false);

            return eEventType.eNone;
        }

        /// <summary>
        /// Update distance value when trigger the start button, ext.
        /// </summary>
        protected virtual void UpdateDistances()
        {
            var settingObj = GetMotionObject();

            if (settingObj != null)
            {
                // This reverses InitDistances. The panel's strings are parsed through FormatValue
                // onto the command.
                m_command.PrehitDistance = settingObj.PrehitDistance.FormatValue();

                m_command.SearchDistance = settingObj.SearchDistance.FormatValue();
            }
        }

        /// <summary>
        /// Trigger the command and do measuring event
        /// </summary>
        /// <returns></returns>
        protected override eEventType ReadPoint_Click()
        {
            // If the probe test fails, the command is marked failed and a warning is shown instead
            // of triggering a point. The UI steps below run in both cases, so spindle selection is
            // locked and HasReadPoint set even after a failed read.
            bool bProbeTest = CheckValidation(CommandTestStage.eProbeTest);
            if (!bProbeTest)
            {
                m_command.Status = CommandStatus.eFailed;

                GuideInfo = StringRes.WARN_NOT_SUPPORT_PROBE_DIRECTION_IN_SET_WORK_OFFSET;
            }
            else
            {
                m_command.Trigger();
            }

            TriggerUI();

            DrawMeasureFeatureGraphicHelp(true);

            EnableSpindleSelection(false);

            SetHasReadPointProperty(true);

            return eEventType.eNone;
        }

        /// <summary>
        /// Trigger the event that updating the ui at this base class for other classes
        /// </summary>
        protected override void TriggerUI()
        {
            TriggerUIAction?.Invoke();
        }

        /// <summary>
        /// backtoOriginal is used to delete the Steps list
        /// </summary>
        protected override void BacktoOriginal()
        {
            // Does nothing when no command exists.
            m_command?.ClearManualSteps();
        }

        #region Normal Automation

        /// <summary>
        /// Machine done from multi-line running
        /// </summary>
        protected override void MotionDone()
        {
            // The page-specific measured values are filled in before the controls are re-enabled.
            updateDoneInfo();

            EnableUIControls(true);

            // The measured normal decides which axis fields stay visible; see ShowValidAxesOnly.
            ShowValidAxesOnly(m_command.ActualNormal);

            TriggerUI();
        }

        protected override void UpdateValidAxes()
        {
            // Only commands of type CommandBaseFeatureForNotInProgram are handled; any other
            // command returns at once.
            CommandBaseFeatureForNotInProgram commandBase = m_command as CommandBaseFeatureForNotInProgram;

            if (commandBase == null)
                return;

            MeasurementFace probeAlongAxis = MeasurementFace.eNone;
            commandBase.DetermineProbeAlongAxis(out probeAlongAxis);
        }

        /// <summary>
        /// Update some commands because of one property updated, ex. Prehit distance
        /// </summary>
        /// <param name="isPropertyOnly"></param>
        /// <returns></returns>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            // The shared settings are synced in a fixed order: clearance plane, tool tip,
            // distances and probing normal. The subclass's UpdateProperties runs last.
            UseClearancePlane();

            m_command.Tip = Core.TipManager.GetCurrentOrientationTip();

            UpdateDistances();

            // update axis with probing axis

            CommandBaseFeatureForNotInProgram commandBase = m_command as CommandBaseFeatureForNotInProgram;
            if (commandBase != null)
            {
                MeasurementFace probeAlongAxis;
                // NominalNormal is replaced only when a probe axis can be determined; otherwise it
                // keeps its previous value. The face is turned into a vector by
                // WorkFaceUtility.GetFaceVector.
                if (commandBase.DetermineProbeAlongAxis(out probeAlongAxis))
                {
                    commandBase.NominalNormal = WorkFaceUtility.GetFaceVector(probeAlongAxis);
                }
            }

            UpdateProperties();

            // The shown code returns true in every case.
            return true;
        }

        //Update all properties, include parameters, motion etc.
        protected virtual void UpdateProperties()
        {

        }

        /// <summary>
        /// Receive global clerance plane action
        /// </summary>
        protected virtual void UseClearancePlane()
        {
        }

        public virtual void UpdateWristAngle(MachineAxesEnum axes, double angle)
        {
            // do nothing in base class
        }
        #endregion

        #region Event Function

        public override void CreateFormEvent()
        {
            var machineManager = Core.MachineManager;
            // Both managers route errors to the same handler. Each one is assigned with "=",
            // replacing any handler set earlier.
            if (machineManager != null)
                machineManager.hMgr_ErrorReport =
                    new MachineManager.ErrorReportEvent(errmgr_err_mgr_passingerrorhandler);

            var errorManager = Core.ErrorManager;
            if (errorManager != null)
                errorManager.err_mgr_passingerrorhandler =
                    new ErrorManager.PassingErrorHandler(errmgr_err_mgr_passingerrorhandler);

            CreateFunctionalEvents();

            CreateMoreEvent();
        }
        #endregion


        protected override void PressOK()
        {
            // OK works in two phases. While the command is not learn-completed, it syncs the
            // command, validates at the eMachinePlay stage and starts the machine run. Once
            // learning is complete, or when there is no command, it validates at eTotalPass and
            // writes the offset.
            if (m_command != null && !m_command.IsLearnCompleted)
            {
                UpdateCommand(false);

                if (CheckValidation(CommandTestStage.eMachinePlay))
                {
                    PrepareMachineRunning();

                    SetIsLearningPrpoerty(true);
                }
            }
            else
            {
                if (CheckValidation(CommandTestStage.eTotalPass))
                {
                    // The offset is written from the finished command, then AfterLearnCompleted
                    // replaces it with a fresh one for the next measurement.
                    UpdateWorkOffset();

                    AfterLearnCompleted();

                    TriggerUI();

                    SetIsLearningPrpoerty(false);

                    SetHasReadPointProperty(false);
                }
            }
        }

        protected override void AfterLearnCompleted()
        {
            // The finished command is kept in m_preCommand because FeatureLearnStart overwrites
            // m_command.
            m_preCommand = m_command;

            FeatureLearnStart();

            // Re-applies the current rotary-axis selection to the new command.
            OnRotaryAxisSelectionChanged();
        }

        public override void FeatureLearnStart()
        {
            // Create a new new Command for next learn
            CreateCommand(false);

            // DefaultParameters runs after the new command exists, so the page hooks can write to
            // it.
            DefaultParameters();

            if (GetParameterObject() != null)
            {
                GetParameterObject().ClearAllInput();
            }

            CleanMeasuredValue();
        }

        protected virtual void DefaultParameters()
        {

        }

        protected virtual void CleanMeasuredValue()
        {

        }

        /// <summary>
        /// Update UI info according to command status
        /// </summary>
        public override string GuideInfo
        {
            // Only the setter is overridden. The message goes to the screen view model and is
            // dropped when that is absent.
            set
            {
                if (_setWOScreenViewModel != null)
                    _setWOScreenViewModel.GuideMessage = value;
            }
        }

        /// <summary>
        /// Update the message of UI to user
        /// For Learn of line 2D, get angle through user selection so the result will be updated in this page.
        /// </summary>
        /// <param name="guideMsg"></param>
        public override void UpdateInternalGuideMsg(string guideMsg)
        {
            if (_setWOScreenViewModel != null)
            {
                _setWOScreenViewModel.GuideMessage = guideMsg;
            }
        }

        protected override bool CheckValidation(CommandTestStage testStage)
        {
            bool isValid = true;

            CommandTestFailure failure = CommandTestFailure.eNone;

            // The view-model inputs are checked first, and the command's parameter test runs only
            // if they pass. A single message is shown: either the first input message or the
            // parameter-test error.
            var resOpt = _WOBaseViewModel.ValidateInputs();

            if (resOpt.Success)
            {
                if ((failure = m_command.TestParameters(testStage))
                    != CommandTestFailure.eNone)
                {
                    UpdateInternalGuideMsg(Global.ReportParameterTestError(failure));

                    isValid = false;
                }
            }
            else
            {
                UpdateInternalGuideMsg(resOpt.FirstMessage);

                isValid = false;
            }

            return isValid;
        }

        protected virtual void ShowValidAxesOnly(double[] probeVector)
        {
            // The vector is normalized before the components are compared against 0.98.
            NCMath.normalize(3, ref probeVector);

            // An axis field is hidden when the normal lies almost along that axis. For example,
            // (0, 0, 2) normalizes to (0, 0, 1), which hides Z and keeps X and Y visible. (0.6, 0,
            // 0.8) shows all three.
            bool showX = Math.Abs(probeVector[0]) >= 0.98 ? false : true;
            bool showY = Math.Abs(probeVector[1]) >= 0.98 ? false : true;
            bool showZ = Math.Abs(probeVector[2]) >= 0.98 ? false : true;

            var vm = GetParameterObject();

            if (vm != null)
            {
                vm.XVisible = showX ? Visibility.Visible : Visibility.Collapsed;
                vm.YVisible = showY ? Visibility.Visible : Visibility.Collapsed;
                vm.ZVisible = showZ ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Enable or disable the control of select spindle module
        /// </summary>
        /// <param name="isEnabled"></param>
        private void EnableSpindleSelection(bool isEnabled)
        {
            // The spindle switch is touched only on machines with a sub spindle.
            if (Core.MachineManager.HasSubSpindle && _setWOScreenViewModel != null)
                _setWOScreenViewModel.SelectSpindleViewModel.IsSpindleEnabled = isEnabled;
        }

        private void SetHasReadPointProperty(bool hasReadPoint)
        {
            if (WOBaseViewModel != null)
                WOBaseViewModel.HasReadPoint = hasReadPoint;
        }

        private void SetIsLearningPrpoerty(bool isLearning)
        {
            // The learning flag is pushed to each of the three view models that is present.
            if (WOBaseViewModel != null)
                WOBaseViewModel.IsLearning = isLearning;

            var motion = GetMotionObject();
            if (motion != null)
            {
                motion.IsLearning = isLearning;
            }

            var setting = GetParameterObject();
            if (setting != null)
            {
                setting.IsLearning = isLearning;
            }
        }
    }
}
