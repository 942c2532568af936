/*
 * Hosts one work offset screen whose measuring method is chosen at run time. A view model
 * registered in SimpleIoc raises BeforeSelect, which swaps in a child page for the chosen command
 * type, and AfterSelect, which initialises that page. The container owns no command of its own:
 * buttons, guidance text and the current learn point all come from the child page's command, and
 * TriggerUI rebuilds every button state from it. ShowForm also decides whether the second spindle
 * may be used and, on machines with a wrist axis, subscribes to machine position updates.
 * PressReturn removes the registration and the subscription before closing.
 */
using System;
using System.Windows.Forms;
using ImageResource;
using Kinematics;
using MvvmBase.Ioc;
using NCLiteCore.Commands;
using NCLiteCore.Commands.SetWorkOffsetCommand;
using NCLiteUI.Code.WorkOffset.ChildPage;
using NCLiteUI.Forms.WorkOffset;
using UserControlLibrary;
using Utilities;
using Utility.NC.Metrology;
using CommandType = Utility.NC.Metrology.CommandType;
using NCLiteCore;
using GlobalResource;

namespace NCLiteUI.Code.WorkOffset
{
    public class CSetWorkOffsetContainer : CSetWorkOffsetBase
    {
        /// <summary>
        /// Container form; it is recreated only when missing or when its handle is gone.
        /// </summary>
        private SetWorkOffsetContainer m_frmHanle;
        /// <summary>
        /// Page for the currently selected method. It is null until the first selection and again
        /// after PressReturn.
        /// </summary>
        private WorkOffsetChildPageBase _childPage;
        /// <summary>
        /// Created anew on each ShowForm and disposed in PressReturn.
        /// </summary>
        private SetWOViewModel _setWOScreenViewModel;

        //For rotary axis update
        private AxisDef _wristAxes = null;     //for rotary axis update
        /// <summary>
        /// Starts at negative infinity, so the first reading always differs by more than the 0.001
        /// threshold and reaches the child page.
        /// </summary>
        private double _previousWristAngle = double.NegativeInfinity;   //for rotary update

        public CSetWorkOffsetContainer()
        {
            m_helpContent = "start.htm#Work_Offset";
        }


        /// <summary>
        /// Rebuilds the button list from empty: first the child page's buttons when a page exists,
        /// then the special and customised entries.
        /// </summary>
        protected override void InitializeIcons()
        {
            m_buttonList.Clear();
            if (_childPage != null)
                SetupFormIcons(_childPage.GetButtonDefines().ToArray());

            InsertSpecialButtonDefinition();
            CustomizeIcons();

        }

        /// <summary>
        /// B is checked on the wrist and C on the rotary table, both for the sub spindle. ShowForm
        /// needs both to enable that spindle.
        /// </summary>
        private bool isSubBCalibrated()
        {
            bool isCalibrated = Core.MachineManager.IsWristCalibrated(eSpindleType.SubSpindle);
            return isCalibrated;
        }

        private bool isSubCCalibrated()
        {
            bool isCalibrated = Core.MachineManager.IsRotaryTableCalibrated(eSpindleType.SubSpindle);
            return isCalibrated;
        }

        public override void ShowForm(baseCode parent)
        {
            bool bIsSubBCalibrated = false;
            bool bIsSubCCalibrated = false;
            bool bIsSubCalibrated = false;
            // A new view model is made on each showing, and its selection callbacks point back to
            // this instance.
            _setWOScreenViewModel = new SetWOViewModel();
            _setWOScreenViewModel.AfterSelect = AfterSelect;
            _setWOScreenViewModel.BeforeSelect = BeforeSelect;
            var machineManager = Core.MachineManager;
            bool bHasSubSpindle = machineManager.HasSubSpindle;
            // Registered only if no SetWOViewModel entry exists yet. The factory returns this
            // instance's field, and PressReturn unregisters it so the next showing can register
            // again.
            if (!SimpleIoc.Default.IsRegistered<SetWOViewModel>())
            {
                SimpleIoc.Default.Register(() => _setWOScreenViewModel);
            }

            // The second spindle is offered only when it exists and both its B and C axes are
            // calibrated. Without a sub spindle, IsSubEnabled keeps the value the new view model
            // gives it.
            if (bHasSubSpindle)
            {
                bIsSubBCalibrated = isSubBCalibrated();
                bIsSubCCalibrated = isSubCCalibrated();
                bIsSubCalibrated = (bIsSubBCalibrated && bIsSubCCalibrated);
                _setWOScreenViewModel.SelectSpindleViewModel.IsSubEnabled = bIsSubCalibrated;

            }
            else
                bIsSubCalibrated = false;

            //set selected spindle type according to whether B&C are ever calibrated with the subspindle enabled.
            _setWOScreenViewModel.SelectSpindleViewModel.Stype = bIsSubCalibrated ? Core.GlobalManager.SaveSpindleType : eSpindleType.MainSpindle;

            // When the sub spindle is not usable, the saved spindle type is overwritten with the
            // MainSpindle value just selected, so the stored choice matches the screen.
            if (!bIsSubCalibrated)
                Core.GlobalManager.SaveSpindleType = _setWOScreenViewModel.SelectSpindleViewModel.Stype;

            if (m_frmHanle == null || !m_frmHanle.IsHandleCreated)
            {
                m_frmHanle = new SetWorkOffsetContainer();
            }

            m_frmHanle.Show();

            // Warning text: B missing alone gives the B message, and C missing alone gives the C
            // message. Both missing gives the B message, a line break, then the C message. No sub
            // spindle, or both axes calibrated, clears the text.
            if (!bIsSubCalibrated & bHasSubSpindle)
            {
                if (!bIsSubBCalibrated) _setWOScreenViewModel.SpindleMessage =StringRes.PCD_MSG_B_AXIS_NOT_CALIBRATED_FOR_USE_WITH_SECOND_SPINDLE;
                if (!bIsSubCCalibrated) _setWOScreenViewModel.SpindleMessage = bIsSubBCalibrated ? StringRes.PCD_MSG_C_AXIS_NOT_CALIBRATED_FOR_USE_WITH_SECOND_SPINDLE : _setWOScreenViewModel.SpindleMessage + Environment.NewLine + StringRes.PCD_MSG_C_AXIS_NOT_CALIBRATED_FOR_USE_WITH_SECOND_SPINDLE;

            }
            else
                _setWOScreenViewModel.SpindleMessage = string.Empty;

            // Position updates are hooked only when the machine has a wrist axis. The callback
            // replaces whatever gMachineActition held, and PressReturn swaps in an empty one.
            _wristAxes = machineManager.GetWristAxis();
            if (_wristAxes != null)
            {
                NCClient client = Global.NCClient;
                client.gMachineActition = OnUpdateMachinePosition;
            }

            initialForm(parent);
        }

        /// <summary>
        /// Forwards wrist angle changes to the child page and ignores moves of 0.001 or less. The
        /// baseline advances only when a change passes the threshold, so slow drift still shows:
        /// from 45.0000, 45.0008 is skipped, but 45.0012 differs by 0.0012 from 45.0000 and is
        /// passed on.
        /// </summary>
        private void OnUpdateMachinePosition(KinematicsMachineAxes position)
        {
            if (_wristAxes == null)
                return;

            double angle = position.GetValue(_wristAxes);
            if (Math.Abs(_previousWristAngle - angle) <= 1e-3)
                return;     //hide small difference for UI upate

            if (_childPage != null)
                _childPage.UpdateWristAngle(_wristAxes.MaptoNCGAxisID, angle);
            _previousWristAngle = angle;    //save for hide small difference update
        }

        /// <summary>
        /// Maps the chosen command type to its child page and help anchor. Unlisted types get a
        /// generic WorkOffsetChildPageBase for that type and keep whatever help anchor was set
        /// before. Every page gets TriggerUI as its UI callback, and then the buttons are rebuilt
        /// from the new page.
        /// </summary>
        private void BeforeSelect(CommandType type)
        {
            switch (type)
            {
                case CommandType.SET_WORK_KEY_WORK_OFFSET:
                    _childPage = new WorkOffsetKey();
                    m_helpContent = "start.htm#Set_Rotary_Axis_Angle_with_Key";
                    break;
                case CommandType.SET_WORK_KEYWAY_WORK_OFFSET:
                    _childPage = new WorkOffsetKeyway();
                    m_helpContent = "start.htm#Set_Rotary_Axis_Angle_with_Keyway";
                    break;
                case CommandType.SET_WORK_ANGLE_LINE_WORK_OFFSET:
                    _childPage = new WorkOffsetLine();
                    m_helpContent = "start.htm#Set_Rotation_Angle_Axes_With_A_Line";
                    break;
                case CommandType.SET_WORK_FLAT_WORK_OFFSET:
                    _childPage = new WorkOffsetFlat();
                    m_helpContent = "start.htm#Set_Rotary_Axis_Angle_with_Flat";
                    break;
                case CommandType.SET_WORK_BORE_WORK_OFFSET:
                    _childPage = new WorkOffsetBore();
                    m_helpContent = "start.htm#Set_Two_Axes_Bore";
                    break;
                case CommandType.SET_WORK_BOSS_WORK_OFFSET:
                    _childPage = new WorkOffsetBoss();
                    m_helpContent = "start.htm#Set_Two_Axes_Boss";
                    break;
                case CommandType.SET_WORK_INSIDECORNER_WORK_OFFSET:
                    _childPage = new WorkOffsetInsideCorner();
                    m_helpContent = "start.htm#Set_Two_Axes_Inside_Corner";
                    break;
                case CommandType.SET_WORK_OUTSIDECORNER_WORK_OFFSET:
                    _childPage = new WorkOffsetOutsideCorner();
                    m_helpContent = "start.htm#Set_Two_Axes_Outside_Corner";
                    break;
                case CommandType.SET_WORK_SPHERE_WORK_OFFSET:
                    _childPage = new WorkOffsetSphere();
                    m_helpContent = "start.htm#Set_Three_Axes_With_Sphere";
                    break;
                case CommandType.SET_WORK_MIDPOINT_WORK_OFFSET:
                    _childPage = new WorkOffsetMidpoint();
                    m_helpContent = "start.htm#Set_One_Axis_to_Mid_Point";
                    break;
                case CommandType.SET_WORK_POINT_WORK_OFFSET:
                    _childPage = new WorkOffsetPoint();
                    ((WorkOffsetPoint)_childPage).UpdateWorkFaceButton = UpdateWorkFaceButton;
                    m_helpContent = "start.htm#WorkOffset_Set_One_Axis";
                    break;
                case CommandType.SET_WORK_PLANE_WORK_OFFSET:
                    _childPage = new WorkOffsetPlane();
                    m_helpContent = "start.htm#Set_Rotation_Angle_With_Plane";
                    break;
                default:
                    _childPage = new WorkOffsetChildPageBase(type);
                    break;
            }
            _childPage.TriggerUIAction = TriggerUI;
            UpdateButtons();
        }

        /// <summary>
        /// Initialisation is skipped for a null view model or when no page has been selected.
        /// </summary>
        private void AfterSelect(SetWOBaseViewModel vm)
        {
            if (vm != null)
            {
                _childPage?.Init(vm);
            }
        }

        /// <summary>
        /// Returns zero when there is no page or the page has no command yet.
        /// </summary>
        public int GetCurrentPoint()
        {
            if (_childPage != null && _childPage.m_command != null)
            {
                return _childPage.m_command.CurrentLearnPoint;
            }

            return 0;
        }

        /// <summary>
        /// Needs _childPage to be set; it is called only from BeforeSelect, after the page is
        /// assigned.
        /// </summary>
        private void UpdateButtons()
        {
            SetupFormIcons(_childPage.GetButtonDefines().ToArray());
            InsertSpecialButtonDefinition();
            CustomizeIcons();
            RefreshButtons(true);
        }

        public override void FormLoaded()
        {
            // The view model is handed to the form before base.FormLoaded runs.
            m_frmHanle?.InitForm(_setWOScreenViewModel);
            base.FormLoaded();
        }

        /// <summary>
        /// Returns null because commands belong to the child pages, not to the container.
        /// </summary>
        public override Command CreateCommand(bool isInsertedCommand)
        {
            return null;
        }

        protected override void updateDoneInfo()
        {
        }

        /// <summary>
        /// Routes guidance text to the view model's GuideMessage. Text is dropped while no view
        /// model exists.
        /// </summary>
        public override string GuideInfo
        {
            set
            {
                if (_setWOScreenViewModel != null)
                    _setWOScreenViewModel.GuideMessage = value;
            }
        }

        protected override void AfterLearnCompleted()
        {
        }

        public override ancestorForm GetFormObject()
        {
            return m_frmHanle;
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            return true;
        }

        protected override void FindHelp()
        {
            ShowHelp();
        }

        protected override void UpdateWorkOffset()
        {
        }

        private void DisposeUI()
        {
            m_frmHanle.Close();
        }

        /// <summary>
        /// Teardown order: dispose the view model, then destroy and drop the page. Next, unregister
        /// the IoC entry so the next ShowForm registers its own, and replace the position callback
        /// with an empty one so machine updates stop reaching this screen. Only then is the form
        /// closed and control returned to the parent.
        /// </summary>
        protected override baseCode PressReturn()
        {
            _setWOScreenViewModel?.Dispose();
            _childPage?.Destroy();
            _childPage = null;
            if (SimpleIoc.Default.IsRegistered<SetWOViewModel>())
            {
                SimpleIoc.Default.Unregister<SetWOViewModel>();
            }

            if (_wristAxes != null)
            {
                var client = Global.NCClient;
                client.gMachineActition = (postion) =>
                    {
                    };
            }

            DisposeUI();
            baseCode parent = this.CloseAndReturn(this);
            OpenNewFormNotify(parent);
            return parent;
        }

        /// <summary>
        /// Gives the type of the child page's command, or a fixed cast value when there is none.
        /// TriggerUI passes it to CommandOKToLearn.
        /// </summary>
        public CommandType FormCommandType
        {
            get
            {
                if (_childPage != null && _childPage.m_command != null)
                {
                    return _childPage.m_command.Type;
                }

                return (CommandType) 998;
            }
        }

        /// <summary>
        /// True only when a page with a view model exists and its selected work offset name is
        /// neither empty nor whitespace.
        /// </summary>
        private bool IsValidateWorkOffset()
        {
            if (_childPage != null && _childPage.WOBaseViewModel != null)
            {
                return !string.IsNullOrWhiteSpace(_childPage.WOBaseViewModel.SelectedWO);
            }

            return false;
        }

        public override bool EnableWorkFace()
        {
            return _childPage == null ? false : _childPage.EnableWorkFace();
        }

        /// <summary>
        /// The icon is changed only when the WorkFace button is in the current button set.
        /// </summary>
        protected void UpdateWorkFaceButton(MeasurementFace face)
        {
            if(searchButtonBy(eButtonNames.WorkFace.ToString()) != null)searchButtonBy(eButtonNames.WorkFace.ToString()).AddIcon = Global.WorkFaceIcon(globalManager.GetWorkFaceAlign(face));
        }

        /// <summary>
        /// Ignores the request, so the navigation buttons keep their current state.
        /// </summary>
        public override void EnableNavigation(bool bEnabled)
        {
            
        }

        /// <summary>
        /// Rebuilds every button state from the child page's command in layers, and later checks
        /// override earlier ones. The order is: command flags, then the start/confirm button, then
        /// the lock-outs for probe motion and an in-process command, then the work offset and probe
        /// calibration checks. Guidance follows the same precedence: the command's message is
        /// replaced by the select-work-offset prompt, which is replaced by the calibration message.
        /// WorkFace is the only button looked up with a null check; the other named buttons must
        /// exist in the child page's set.
        /// </summary>
        protected override void TriggerUI()
        {
            if (_childPage == null) return;

            NCLiteCore.Program part = ProgramsManager.GetCurrentProgram();
            var childCommand = _childPage.m_command;
            if (childCommand == null) return;

            ProcessIssuesWhenStartLearn(childCommand.ShowCancelButton);

            // Runs before GuideMessage is read further down.
            childCommand.UpdateLearningMessages();

            if (searchButtonBy(eButtonNames.WorkFace.ToString()) != null) searchButtonBy(eButtonNames.WorkFace.ToString()).Enabled = this.EnableWorkFace();
            searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = childCommand.ShowRemoveButton;
            searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = IsCLPOK() && childCommand.ShowTriggerButton;
            searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = childCommand.ShowCancelButton;

            // The start button has three states. When ShowStartMeasureButton is set, it is enabled
            // if IsCLPOK and Return is locked. When learning is complete, it becomes a confirm
            // button with the apply icon. Otherwise it is disabled, Return is enabled, and its
            // caption and icon reset to start measure.
            if (childCommand.ShowStartMeasureButton)
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = IsCLPOK();
                EnableButton(eButtonNames.Return.ToString(), false);
            }
            else
            {
                if (childCommand.IsLearnCompleted)
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = IsCLPOK();
                    EnableButton(eButtonNames.Return.ToString(), false);
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).ChangeScreen = StringRes.PCD_CONFIRM;
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;
                }
                else
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                    EnableButton(eButtonNames.Return.ToString(), true);
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).ChangeScreen = string.Empty;
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Measure_startMeasure_96;
                }
            }

            // Once the probe starts moving, reset the button enabled flags
            if (childCommand.IsProbeMoving || _childPage.IsMonitorStart || _childPage.WaitForMonitorStart)
            {
                if (searchButtonBy(eButtonNames.WorkFace.ToString()) != null) searchButtonBy(eButtonNames.WorkFace.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                // Cancel is the one button left usable while the probe moves or the monitor is
                // running or waiting to start.
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                EnableButton(eButtonNames.Return.ToString(), false);
            }

            // An in-process command locks the same buttons but leaves Cancel as set above.
            if (childCommand != null && childCommand.Status == CommandStatus.IN_PROCESS)
            {
                if (searchButtonBy(eButtonNames.WorkFace.ToString()) != null) searchButtonBy(eButtonNames.WorkFace.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                EnableButton(eButtonNames.Return.ToString(), false);
            }

            // The command's guidance is shown only while learning is neither complete nor in
            // process; otherwise the earlier text stays.
            if (!childCommand.IsLearnCompleted && childCommand.Status != CommandStatus.IN_PROCESS)
                GuideInfo = childCommand.GuideMessage;

            // With no selected work offset, reading points is blocked whatever the earlier checks
            // decided, and this prompt replaces the command guidance.
            if (!IsValidateWorkOffset())
            {
                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                GuideInfo = StringRes.MSG_SELECT_WORKOFFSET;
            }
            var programsManager = Core.ProgramsManager;
            // Outside offline mode, a command that is not OK to learn with the current tip
            // disables everything except Help and Return. The message asks for a calibrated probe.
            // It asks for a wrist-calibrated probe instead when the tip is calibrated but the tip
            // manager reports the wrist as uncalibrated.
            if (!programsManager.CommandOKToLearn(FormCommandType, ((Command)childCommand).Tip, null) && !(Core.GlobalManager.OfflineMode))
            {
                if (searchButtonBy(eButtonNames.WorkFace.ToString()) != null) searchButtonBy(eButtonNames.WorkFace.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
                EnableButton(eButtonNames.Return.ToString(), true);
                string msg = StringRes.MSG_CALIBRATED_PROBE_REQUIRED;
                if (childCommand.Tip != null && childCommand.Tip.IsCalibrated && !Core.TipManager.isWristCalibrated)
                {
                    msg = StringRes.MSG_WRIST_CALIBRATED_PROBE_REQUIRED;
                }

                GuideInfo = msg;
            }

            // The layout is refreshed only after all enable flags above are final.
            RefreshButtonLayout(false);
            //handle while Learn again
            UpdateControlStatus();
        }
    }
}
