/*
 * Runs the rotary-table calibration screen: it fills a form with settings, turns them into a
 * CommandRotTableCalibration, runs the learn motion, and on confirm writes the result to the
 * calibration files and reloads the machine kinematics. Values reach the form in layers held in
 * m_uiData: the axis definition first, then saved screen defaults, then the last stored
 * calibration for that axis. InitUIDatas then pushes them to the form. UpdateCommand copies the
 * form into the command before a run, and MotionDone copies measured results back. SaveScreenInput
 * stores the form in DefaultSetting before leaving. LoadCalibrationData reads m_command and
 * m_provider, so FeatureLearnStart has to create both before an axis is loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using ImageResource;
using Kinematics;
using LicenseModelLib;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.CalibrationCommand;
using NCLiteCore.Schema.Table;
using NCLiteUI.Code.TeachIn;
using NCLiteUI.Forms.Calibration;
using Utilities;
using Utility.NC.Metrology;

namespace NCLiteUI.Code.Calibration
{
    public class CRotTableCalibration : MeasureFeature
    {
        /// <summary>
        /// Staging area for the values shown on the form. Each loader writes into it and
        /// InitUIDatas copies it to the controls in one pass. The defaults give a 0 to 360 degree
        /// sweep, 5 table positions and 10 points per sphere.
        /// </summary>
        private class UIData
        {
            public double feedrate = 2500.0;
            public double prehit = 5.0;
            public int pointsPerSphere = 10;
            public double sphereUpperAngle = 0.0;
            public double sphereLowerAngle = 90.0;
            public int positionNum = 5;
            public double safeHeight = 0;
            public double tableStartAngle = 0.0;
            public double tableEndAngle = 360.0;
            public double[] tableCenter_Nominal = new double[3];
            public double[] tableCenter_Actual = new double[3];
            public double[] tableVector_Nominal = new double[3];
            public double[] tableVector_Actual = new double[3];
            public MachineAxesEnum axisID = MachineAxesEnum.ePositioner_Unknown;
            public double[] sphereCenter = new double[3];
            public double[] sphereVector = new double[3];
            public double[] sphereTableAngles = new double[3];
            public double sphereDiameter = 30.0;
            /// <summary>
            /// Replaced by the loaded calibration time. CancelOperation writes it back into the
            /// command to undo the timestamp that MotionDone set.
            /// </summary>
            public DateTime calTime = DateTime.UtcNow;
        }

        /// <summary>
        /// Created once and reused for every axis change, so a field that no loader writes keeps
        /// the value from the previously selected axis.
        /// </summary>
        private UIData m_uiData;

        protected Form_RotTable_Calibration m_frm = null;

        /// <summary>
        /// Timestamp of the calibration shown on screen. IsReportOK needs a year after 1901 and
        /// InitUIDatas needs a year after 2011 before it shows the calibration text.
        /// SaveScreenInput stores this value.
        /// </summary>
        private DateTime m_calTime = DefaultValues.DateTime_InitCalibration;

        /// <summary>
        /// Null until LoadCalibrationResult runs. It is replaced with a freshly loaded provider
        /// each time FeatureLearnStart is called.
        /// </summary>
        private TableCalDataProvider m_provider = null;

        /// <summary>
        /// Makes the axis-change handler run only on the first FormLoaded, so that a later reload
        /// does not overwrite what the user entered.
        /// </summary>
        private bool m_loadingAtStart = true;

        /// <summary>
        /// Read once at construction. Together with the axis ID it is the key the provider uses to
        /// store and look up table data.
        /// </summary>
        private eSpindleType spindleType = Core.GlobalManager.SaveSpindleType;

        public CRotTableCalibration() 
            : base()
        {
            m_cmdType = CommandType.AxisRotTableCal;
            m_helpContent = "start.htm#Rotary_Table_Calibration";
            //initialize the form UI data members
            m_uiData = new UIData();
        }

        public override System.Windows.Forms.Control getForm()
        {
            return m_frm;
        }

        public override string getTitle()
        {
            return StringRes.PCD_ROT_TABLE_CALIBRATION;
        }

        public override Image getIcon()
        {
            return Global.LogoImageList.Images["ROTARY_TABLE_CALIBRATIOIN"];
        }

        public override void FormLoaded()
        {
            LoadForm();
            // On first load the axis-change handler is called directly to fill the form for the
            // axis preselected in the list.
            if (m_loadingAtStart)
            {
                m_frm_eventAxisIDChanged();
                m_loadingAtStart = false;
            }
            base.FormLoaded();
        }

        protected override void EnableUIControls(bool bEnabled)
        {
            if (m_frm != null)
                m_frm.EnableControls(bEnabled);
        }

        public override void ShowForm(baseCode pParent)
        {
            MachineManager machine = Core.MachineManager;
            List<AxisDef> defAxes = machine.GetActiveModel().KinematicsAxes;
            // The axis array is used twice: to build the axis list when the form is created, and
            // to enable the matching axes each time the form is shown.
            AxisDef[] axes = defAxes.ToArray<AxisDef>();
            /// display calibration data
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                // A new form is built only when there is none or its window handle is gone. The
                // axis list and form events are set up only then, while probe info and enabled
                // axes are refreshed on every show.
                m_frm = new Form_RotTable_Calibration();
                m_frm.InitializeAxisList(axes);
                CreateFormEvent();
            }
            m_frm.SetProbeInfo(Core.TipManager);
            if (pParent != null)
                base.ShowForm(pParent);
            m_frm.Show();
            m_frm.EnableAxes(axes);
        }

        private void InitUIDefaultValues()
        {
            // Fallback used when no saved screen defaults exist: traverse feedrate and pre-hit
            // come from the global settings.
            m_uiData.feedrate = Core.GlobalManager.TraverseFeedRate;
            m_uiData.prehit = Core.GlobalManager.PreHit;

            TipManager tips = Core.TipManager;
            if (tips != null)
            {
                TipObject tip = tips.GetSpecialTypeFullCalTip(CalType.eSphereCal);
                // The sphere artifact values are taken from the sphere-calibration tip only when
                // that tip's work offset matches CounterName, ignoring case. Otherwise the UIData
                // sphere fields stay as they were.
                if (tip != null && tip.UsedWorkoffset.ToUpper() == GlobalConstParameters.CounterName.ToUpper())
                {
                    m_uiData.sphereCenter = tip.ArtifactCenter;
                    m_uiData.sphereDiameter = tip.ArtifactRadius * 2.0;
                    m_uiData.sphereVector = tip.ArtifactVector;
                    m_uiData.sphereTableAngles = tip.RotaryABC;
                }
            }
        }

        private void m_frm_eInputFieldsReady(EventArgs e)
        {
            TriggerUI();

            // The event argument must be a StringPassingEventArgs. An empty string restores the
            // standing guide message, and any other text is shown as an internal guide message.
            if (((StringPassingEventArgs)e).STR == string.Empty)
            {
                GuideInfo = m_GuideMsg;
            }
            else
            {
                UpdateInternalGuideMsg(((StringPassingEventArgs)e).STR);
            }
        }

        public override ancestorForm GetFormObject()
        {
            return (ancestorForm)m_frm;
        }

        public override void FeatureLearnStart()
        {
            // Creates a fresh command and then reloads the calibration file. LoadCalibrationData
            // depends on both, and AfterLearnCompleted calls this again after each learn.
            CreateCommand(false);
            LoadCalibrationResult();
        }

        protected baseCode PressOK()
        {
            // The start button works in two phases. After a completed learn with status eComplete
            // that passes the save checks, the results are saved and the form closes, returning
            // the parent page. In every other case it tries to start a new measurement and returns
            // null.
            baseCode pHome = null;

            /// all UI update before this.
            SaveScreenInput();

            // Form values are copied into the command before the checks, so TestParameters sees
            // the current inputs.
            UpdateCommand(false);

            /// when Learn has completed, if the command result can be accepted, and the parameters are correct, 
            /// this automatically saves the result and quit the form.
            if (m_command != null && m_command.IsLearnCompleted && m_command.Status == CommandStatus.eComplete)
            {
                if (CheckValidation(CommandTestStage.OnSaveResults))
                {
                    // Saving has to happen before QuitForm, because QuitForm closes the command
                    // and destroys this object.
                    SaveCalibrationDataThenRefreshKinematics();

                    pHome = QuitForm();
                    return pHome;
                }
            }
            /// jump here if any input failed.
            m_frm.ClearCalibrateDate();
            /// Otherwise, start f. learn. First Update command variable with related UI data.
            if (CheckValidation(CommandTestStage.OnStartMeasure))
            {
                m_execType = ExecType.Learn;
                PrepareMachineRunning();
            }
            return pHome;
        }

        protected bool CheckValidation(CommandTestStage testStage)
        {
            bool brtn = true;
            CommandTestFailure failure = CommandTestFailure.eTestPassed;
            ///check UI inputs and highlight
            if (m_frm != null && m_frm.ValidateInputs(testStage == CommandTestStage.OnSaveResults ? false : true))
            {
                if ((failure = m_command.TestParameters(testStage)) != CommandTestFailure.eTestPassed)
                {
                    UpdateInternalGuideMsg(Global.ReportParameterTestError(failure));
                    brtn = false;
                }
            }
            else
                brtn = false;

            // This check runs even when the earlier checks already failed. A measurement can start
            // only with the rotary axis at zero, which is the same rule the sphere-tool button
            // applies.
            if (testStage == CommandTestStage.OnStartMeasure)
            {
                if (!IsRotAxisZero())
                {
                    UpdateInternalGuideMsg(StringRes.MSG_WRIST_CAL_MOVE_ROT_TABLE_FOR_SPHERE_TOOL);
                    brtn = false;
                }
            }

            return brtn;
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager _ProgramSet = ProgramsManager;
            // Copies every form field into the command. The return value is always true.
            CommandRotTableCalibration cmd = (CommandRotTableCalibration)m_command;
            /// Sync. command
            _ProgramSet.LearningCommand = cmd;

            // The tip is read again on each update, so a probe change made since the command was
            // created is picked up.
            cmd.Tip = Core.TipManager.GetCurrentOrientationTip();// retrieve the tip through GUI refresh

            MotionParameters motion = new MotionParameters();
            motion.m_moveSpeed = m_frm.FeedRate;
            motion.m_prehit = m_frm.Prehit;
            cmd.MotionParams = motion;

            // Sweeps[0] and Sweeps[1] hold the start and end table angles. LoadCalibrationData
            // reads them back in the same order.
            cmd.Sweeps[0] = m_frm.RotTableStartAngle;
            cmd.Sweeps[1] = m_frm.RotTableEndAngle;

            cmd.NominalMeasurePoint = m_frm.TableCenter_Nominal;
            cmd.NominalNormal = m_frm.TableIJK_Nominal;

            cmd.ClearancePlaneHeight = m_frm.SafeRotationTipHeight;
            cmd.ClearancePlaneFace = MeasurementFace.eCircleFace;

            cmd.AxisID = m_frm.AxisID;
            cmd.NumPositions = m_frm.NumPositions;
            cmd.NumSpherePoints = m_frm.PointsPerSphere;

            cmd.SphereToolCenter = m_frm.SphereTool_Center;
            // The form holds a diameter but the command stores a radius, for example 30 becomes
            // 15. LoadCalibrationData and InitUIDefaultValues double the value again.
            cmd.SphereToolRadius = m_frm.SphereTool_Diameter / 2.0;
            cmd.SphereToolVector = m_frm.SphereTool_Vector;
            cmd.SphereToolTableAngle = m_frm.SphereTool_TableAngle;

            // Each update gives the command a new, empty WorkOffsets instance.
            cmd.WorkOffset = new WorkOffsets();

            return true;
        }

        public override Command CreateCommand(bool isInsertedCommand)
        {
            ProgramsManager _ProgramSet = ProgramsManager;
            // The command is created through the programs manager with the current orientation
            // tip. It becomes both the learning command and m_command, which the rest of this
            // class casts back to CommandRotTableCalibration.
            CommandRotTableCalibration pCommand = (CommandRotTableCalibration)_ProgramSet.CreateCommand(
                CommandType.AxisRotTableCal, false, false, Core.TipManager.GetCurrentOrientationTip());
            /// Sync. the learning command
            _ProgramSet.LearningCommand = pCommand;
            m_command = pCommand;
            return m_command;
        }//end function

        private void CRotTableCalibration_FeatureLearningStepInfoChanged(EventArgs e)
        {
            StringPassingEventArgs eventArg = (StringPassingEventArgs)e;
            // Passes each learning-step message straight to the form's machine-status line.
            m_frm.UpdateMachineStatusInfo(eventArg.STR);
        }

        protected override void CreateFunctionalEvents()
        {
            // Form input readiness and learning-step changes are routed to this class before the
            // base events are created.
            m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(this.m_frm_eInputFieldsReady);

            FeatureLearningStepInfoChanged = new baseCode.InvokingEventArgs(CRotTableCalibration_FeatureLearningStepInfoChanged);

            base.CreateFunctionalEvents();
        }//end function

        protected override void DestroyFunctionalEvents()
        {
            base.DestroyFunctionalEvents();
        }

        protected override void CreateMoreEvent()
        {
            /// Form refreshing events
            if (m_frm != null)
            {
                // The axis-selection handler is attached only when a form exists. Destroy removes
                // it again.
                m_frm.frmAxisIDChanged = new ancestorForm.Invokingdelegate(m_frm_eventAxisIDChanged);
            }
        }//end function

        /// kill all event processing when closing
        public override void Destroy()
        {
            // The axis handler is removed after base teardown, so a reused form cannot reload
            // settings into a destroyed feature.
            base.Destroy();
            if (m_frm != null)
                m_frm.frmAxisIDChanged = null;
        }

        private void m_frm_eventAxisIDChanged()
        {
            // The order sets priority, because each loader overwrites m_uiData: axis definition
            // first, then saved screen defaults, then stored calibration. For example, the sweep
            // angles from a saved calibration replace the axis limits. Only then is everything
            // pushed to the form.
            MachineAxesEnum aEnum = m_frm.AxisID;
            LoadTableNorminalSettings(aEnum);
            LoadSavedScreenDefault(aEnum);
            LoadCalibrationData(aEnum);
            InitUIDatas(m_uiData);

            // For the eMITARIO OEM the textboxes change when the selected rotary axis reports
            // degree index 1. InitUIDatas rounds the angles to whole numbers under the same
            // condition.
            if(NCGUtility.OEM == eOEMType.eMITARIO)
            {
                int rotIndex = 0;
                Core.MachineManager.GetRotaryAxisDegreeIndex(aEnum, out rotIndex);
                m_frm.ChangeTextboxProperty(rotIndex == 1);
            }
            m_frm.ValidateInputs(true);
        }

        private void LoadTableNorminalSettings(MachineAxesEnum axisID)
        {
            // Uses the first enabled axis mapped to this ID. Its negative and plus limits become
            // the default sweep, and its pivot and rotation vector become the nominal table center
            // and direction. When no axis matches, the previous values stay.
            AxisDef def = Core.MachineManager.DefinedAxes.FirstOrDefault(p => p.AxisEnabled && p.MaptoNCGAxisID == axisID);
            if (def != null)
            {
                m_uiData.tableStartAngle = def.NegtiveLimit;
                m_uiData.tableEndAngle = def.PlusLimit;
                m_uiData.tableCenter_Nominal = def.PivotXYZ;
                m_uiData.tableVector_Nominal = def.RotationIJK;
            }
        }

        private bool IsCalibrated()
        {
            // An axis counts as calibrated only when it is known, an enabled axis matches it, and
            // that axis has a calibration year after 2000.
            if (m_frm.AxisID == MachineAxesEnum.ePositioner_Unknown) return false;
            foreach (AxisDef axisdef in Core.MachineManager.Axes)
            {
                if (axisdef.AxisEnabled == true && m_frm.AxisID == axisdef.MaptoNCGAxisID)
                    return axisdef.CalibratedTime.Year > 2000;
            }
            return false;
        }

        protected override void MotionDone()
        {
            // NeedUpdateUI is cleared around batches of field writes, as in InitUIDatas and
            // UpdateSphereTool, and set again once every value is in place.
            m_frm.NeedUpdateUI = false;

            m_frm.TableCenter_Nominal = m_command.NominalMeasurePoint;
            m_frm.TableCenter_Actual = m_command.ActualMeasurePoint;
            m_frm.TableIJK_Nominal = m_command.NominalNormal;
            m_frm.TableIJK_Actual = m_command.ActualNormal;

            m_frm.NeedUpdateUI = true;
            // Local time of the finished motion. It is stored in the command and, through
            // m_calTime, allows the report button in IsReportOK.
            m_calTime = DateTime.Now;
            CommandRotTableCalibration pCommand = (CommandRotTableCalibration)m_command;
            pCommand.CalibrateTime = m_calTime;

            m_frm.ValidateInputs(true);
            TriggerUI();
        }

        protected void CancelOperation()
        {
            // Stops execution and puts the form back into its editable state.
            CancelExecuting();

            m_execType = ExecType.None;
            EnableUIControls(true);
            m_frm.ValidateInputs(true);
            CommandRotTableCalibration pCommand = (CommandRotTableCalibration)m_command;
            // The command gets back the last loaded calibration time, which replaces the timestamp
            // MotionDone set for the cancelled result.
            pCommand.CalibrateTime = m_uiData.calTime;

            TriggerUI();
        }

        protected override void BacktoOriginal()
        {
            // Clears the recorded manual steps and the form's learn-completed flag, then asks the
            // form to check the nominal values again.
            if (m_command != null) 
                m_command.ClearManualSteps();
            m_frm.m_bLearnCompleted = false;
            m_frm.CheckNominalAvailable();
        }

        protected override void InitializeIcons()
        {
            // Builds seven buttons. TriggerUI then enables them by state, and IsCancelEnabled
            // reads the Cancel button's state.
            SetupFormIcons(new[]{
                new ButtonDefinition(eButtonNames.StartMeasure.ToString(), IconResource.Measure_startMeasure_96 , eButtonType.eOk, StringRes.PCD_EXECUTE_COMMAND, new ButtonDefinition.EventClick(this.StartMeasure_Click)),
                new ButtonDefinition(eButtonNames.Cancel.ToString(), IconResource.Program_cancel_96, eButtonType.eGrouped, StringRes.PCD_CANCEL_ALL, new ButtonDefinition.EventClick(this.Cancel_Click)),
                new ButtonDefinition(eButtonNames.ViewReport.ToString(), IconResource.Report_96, eButtonType.eCommon, StringRes.PCD_VIEW_CAL_REPORT, new ButtonDefinition.EventClick(this.ViewCalReport_Click)),
                new ButtonDefinition(eButtonNames.SphereTool.ToString(), IconResource.APEX, eButtonType.eCommon, StringRes.PCD_FIND_SPHERE_ARTIFACT, new ButtonDefinition.EventClick(this.SphereTool_Click)),
                new ButtonDefinition(eButtonNames.SetSafeMove.ToString(), IconResource.CLEARANCE_HEIGHT, eButtonType.eCommon, StringRes.PCD_SET_SAFE_MOVE_HEIGHT, new ButtonDefinition.EventClick(this.SetSafeMoveHeight_Click)),
                new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(this.ViewHelp_Click)),
                new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, string.Empty, new ButtonDefinition.EventClick(this.Return_Click))});

            // The start button doubles as the confirm button once a learn has completed, so only
            // its tooltip changes here.
            if (m_command != null && m_command.IsLearnCompleted)//confirm
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_CONFIRM_CALIBRATION;
            }
            else
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_EXECUTE_COMMAND;
            }

            CustomizeIcons();

        }

        private eEventType SphereTool_Click()
        {
            // The sphere tool can be taught only with the rotary axis at zero. Otherwise a guide
            // message is shown and nothing opens.
            if (!IsRotAxisZero())
            {
                UpdateInternalGuideMsg(StringRes.MSG_WRIST_CAL_MOVE_ROT_TABLE_FOR_SPHERE_TOOL);
            }
            else
            {
                // Screen input is saved before the teach-in form opens, so the current values are
                // stored in DefaultSetting.
                SaveScreenInput();
                CTeachInSphereTool _form = new CTeachInSphereTool(m_command, this);
                _form.ShowForm(this);
                OpenNewFormNotify(_form);
            }
            return eEventType.eNone;
        }

        private eEventType ViewCalReport_Click()
        {
            // Opens the calibration report for the current command. TriggerUI enables this button
            // only under IsReportOK and the CAL_ROTTABLE license.
            CalReport _form = new CalReport(m_command);
            _form.ShowForm(this);
            OpenNewFormNotify(_form);
            return eEventType.eNone;
        }

        private eEventType StartMeasure_Click()
        {
            // A non-null result means the form has closed after saving, so the parent page is
            // shown.
            baseCode pHome = PressOK();
            if (pHome != null)
                OpenNewFormNotify(pHome);
            return eEventType.eNone;
        }

        private eEventType Cancel_Click()
        {
            // CancelOperation already enables the controls. Focus is then returned to the form's
            // default control.
            CancelOperation();
            EnableUIControls(true);
            SetDefaultFormFocus();
            return eEventType.eNone;
        }

        protected double GetSafeRotationTipHeight()
        {
            CommandRotTableCalibration pCommand = (CommandRotTableCalibration)m_command;
            // The clearance height comes from the command, and the safe-move button writes it into
            // the form.
            return pCommand.GetSafeRotationTipHeight();
        }

        private eEventType SetSafeMoveHeight_Click()
        {
            m_frm.SafeRotationTipHeight = GetSafeRotationTipHeight();
            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            /// all UI update below
            SaveScreenInput();

            baseCode pHome = QuitForm();
            OpenNewFormNotify(pHome);

            return eEventType.eNone;
        }

        /// YES when LoadProbe
        protected override eEventType ButtonYes_Click()
        {
            eEventType etyp = eEventType.eButtonChanged;
            // Icons are rebuilt first. When the pending operation is LoadProbe, the probe is
            // loaded and the measurement level is then cancelled.
            InitializeIcons();
            if (m_operation == OperationType.LoadProbe)
            {
                ExecuteLoadProbe();
                /// cancel measure level, still in sphere calibration level.
                CancelOperation();
            }
            return etyp;
        }

        /// NO when LoadProbe
        protected override eEventType ButtonNo_Click()
        {
            InitializeIcons();
            /// cancel measure level, still in sphere calibration level.
            CancelOperation();
            return eEventType.eButtonChanged;
        }

        /// return HomePage
        protected baseCode QuitForm()
        {
            // Teardown order: stop motion, clear core data, close the command, destroy this
            // feature, then show the parent. The parent from GetParentForm is used without a null
            // check.
            CancelExecuting();
            /// clear all data 
            Core.Clear();
            if (m_command != null) m_command.CloseCommand();

            Destroy();
            baseCode pHome = GetParentForm();
            pHome.ShowForm(null);
            return pHome;
        }

        public override bool Learn()
        {
            // The learn run itself is delegated to the command.
            return m_command.LearnMeasure();
        }

        protected override void AfterLearnCompleted()
        {
            /// 1. respond to "Program.AddCommand()", and check if still in current program
            CommandFeature pCommand = m_command;
            // The restart happens only if the command is still in the current program. It is kept
            // as m_preCommand, and FeatureLearnStart then creates a new command and reloads the
            // provider.
            Program pProgram = ProgramsManager.GetCurrentProgram();
            if (pProgram.IsCommandInList(pCommand))
            {
                m_preCommand = pCommand;

                FeatureLearnStart();
            }//end if in current official program, means operation == AddProg
        }

        protected override void TriggerUI()
        {
            CommandFeature pCommand = m_command;
            // Returns early when there is no command or no live form window, because every step
            // below touches both.
            if (pCommand == null || m_frm == null || (m_frm != null && !m_frm.IsHandleCreated)) return;

            /// for hide SphereTool during probe movement only
            SetAllButtonsEnabled(false);
            // The report button needs the probe at rest, no monitor running or pending, a valid
            // calibration timestamp with a known axis, and the CAL_ROTTABLE license.
            EnableButton(eButtonNames.ViewReport.ToString(), pCommand != null && !pCommand.IsProbeMoving && !IsMonitorStart && !WaitForMonitorStart && IsReportOK() && LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.CAL_ROTTABLE));

            #region button icon switch(startall, confirm, measure)
            ButtonDefinition pButtonPlay = searchButtonBy(eButtonNames.StartMeasure.ToString());
            if (pCommand.IsLearnCompleted)
            {
                /// the button should show confirm to accept the results
                if (pButtonPlay != null)
                    pButtonPlay.ToolTip = StringRes.PCD_CONFIRM_CALIBRATION;
            }
            else
            {
                /// the button should show play to execute
                if (pButtonPlay != null)
                    pButtonPlay.ToolTip = StringRes.PCD_EXECUTE_COMMAND;
            }
            #endregion

            EnableButton(eButtonNames.Help.ToString(), true);
            // The sphere tool needs a loaded probe. The motion branch below disables it again.
            EnableButton(eButtonNames.SphereTool.ToString(), m_frm.IsProbeLoaded);
            EnableButton(eButtonNames.SetSafeMove.ToString(), true);

            // Four states, checked in order: in motion, learn completed, aborted, idle. A
            // completed learn whose status is not eComplete leaves only the always-on buttons and
            // the report button.
            if ((pCommand != null && pCommand.IsProbeMoving) || IsMonitorStart || WaitForMonitorStart)//during motion
            {
                /// The button for Execute status
                if (pButtonPlay != null) 
                    pButtonPlay.AddIcon = IconResource.Measure_startMeasure_96;
                EnableButton(eButtonNames.Cancel.ToString(), true);
                EnableButton(eButtonNames.SphereTool.ToString(), false);
            }
            else if (pCommand!=null && pCommand.IsLearnCompleted)//IsLearnCompleted and not probe moving
            {
                if (pCommand.Status == CommandStatus.eComplete)
                {
                    if (pButtonPlay != null)
                    {
                        // After a good learn the start button shows the apply icon and acts as
                        // confirm in PressOK.
                        pButtonPlay.AddIcon = IconResource.Setup_applyChanges_96;
                        pButtonPlay.Enabled = true;
                    }
                    EnableButton(eButtonNames.Cancel.ToString(), true);
                    GuideInfo = StringRes.MSG_SAVE_CAL_RESULTS;
                }
            }
            else if (pCommand != null && pCommand.Status == CommandStatus.eAborted)
            {
                if (pButtonPlay != null) 
                    pButtonPlay.AddIcon = IconResource.Measure_startMeasure_96;
                EnableButton(eButtonNames.Cancel.ToString(), true);
            }
            else
            {
                if (pButtonPlay != null) 
                    pButtonPlay.AddIcon = IconResource.Measure_startMeasure_96;
                EnableButton(eButtonNames.ProbeSetup.ToString(),
                    true);

                /// 1. to sync. ball tips and offset
                TipObject pTip = Core.TipManager.GetDefaultTip();
                if (pTip != null && pTip.IsCalibrated && pTip.TipCalType != CalType.eArtifactCal)
                {
                    EnableUIControls(true);
                    GuideInfo = pCommand.GuideMessage;
                    EnableButton(eButtonNames.StartMeasure.ToString(), m_frm.IsParametersReady);
                }
                else
                {
                    EnableUIControls(false);//cannot set because probe not calibrated
                    GuideInfo = StringRes.MSG_SPHERE_CALIBRATED_PROBE_REQUIRED;
                    EnableButton(eButtonNames.StartMeasure.ToString(), false);
                }
                // Return is enabled only in the idle state, never during motion or after a learn.
                EnableButton(eButtonNames.Return.ToString(), true);
            }
            RefreshButtonLayout(false);
        }

        /// <summary>
        /// Public entry for pushing sphere artifact values into the form. It does nothing when no
        /// form exists.
        /// </summary>
        public void UpdateSphereTool(double[] center, double[] vector, 
            double diam, double[] tableAngle)
        {
            if (m_frm != null)
            {
                m_frm.NeedUpdateUI = false;
                m_frm.SphereTool_Center = center;
                m_frm.SphereTool_Vector = vector;
                m_frm.SphereTool_Diameter = diam;
                m_frm.SphereTool_TableAngle = tableAngle;
                m_frm.NeedUpdateUI = true;
            }
        }

        private bool IsReportOK()
        {
            CommandRotTableCalibration pCommand = (CommandRotTableCalibration)m_command;
            if (pCommand != null)
            {
                // A calibration year after 1901 is taken as a real timestamp. A known axis and a
                // live form are also required.
                if (m_frm != null && m_frm.AxisID != MachineAxesEnum.ePositioner_Unknown && m_calTime.Year > 1901)
                {
                    return true;
                }
            }
            return false;
        }

        private void SaveScreenInput()
        {
            // Every form field is written to the defaults manager along with the axis ID and the
            // calibration time, then saved under the rotary-table calibration type.
            // LoadSavedScreenDefault reads them back.
            DefaultSetting manager = Core.DefaultSetting;
            manager.ArtifactCenter = m_frm.SphereTool_Center;
            manager.ArtifactDiameter = m_frm.SphereTool_Diameter;
            manager.ArtifactVector = m_frm.SphereTool_Vector;
            manager.ABCAngles = m_frm.SphereTool_TableAngle;
            manager.AxisID = m_frm.AxisID;
            manager.NumberOfPointsPerSphere = m_frm.PointsPerSphere;
            manager.FeedRate = m_frm.FeedRate;
            manager.PrehitDistance = m_frm.Prehit;
            manager.SafeHeight = m_frm.SafeRotationTipHeight;
            manager.CalTableCenter = m_frm.TableCenter_Nominal;
            manager.CalTableVector = m_frm.TableIJK_Nominal;
            manager.NumberOfPositions = m_frm.NumPositions;
            manager.StartAngle = m_frm.RotTableStartAngle;
            manager.EndAngle = m_frm.RotTableEndAngle;
            manager.CalibratedTime = m_calTime;
            manager.SaveCalDefault(CalType.eRotTableCal);
        }

        private void InitUIDatas(UIData uiData)
        {
            m_frm.NeedUpdateUI = false;
            // The axis is set first, because the degree index below is looked up from the form's
            // axis.
            m_frm.AxisID = uiData.axisID;
            m_frm.SphereTool_Center = uiData.sphereCenter;
            m_frm.SphereTool_Diameter = uiData.sphereDiameter;
            m_frm.SphereTool_Vector = uiData.sphereVector;
            m_frm.SphereTool_TableAngle = uiData.sphereTableAngles;
            m_calTime = uiData.calTime;
            m_frm.FeedRate = uiData.feedrate;
            m_frm.Prehit = uiData.prehit;
            m_frm.PointsPerSphere = uiData.pointsPerSphere;
            m_frm.TableCenter_Nominal = uiData.tableCenter_Nominal;
            m_frm.TableIJK_Nominal = uiData.tableVector_Nominal;
            m_frm.TableCenter_Actual = uiData.tableCenter_Actual;
            m_frm.TableIJK_Actual = uiData.tableVector_Actual;
            m_frm.NumPositions = uiData.positionNum;
            m_frm.SafeRotationTipHeight = uiData.safeHeight;

            int degreeIndex = 0;
            if(NCGUtility.OEM == eOEMType.eMITARIO)
            {
                MachineAxesEnum aEnum = m_frm.AxisID;
                MachineManager machine = Core.MachineManager;
                machine.GetRotaryAxisDegreeIndex(aEnum, out degreeIndex);
            }
            // The start and end angles are rounded to whole degrees only for the eMITARIO OEM on
            // degree index 1. For other OEMs degreeIndex stays 0. Math.Round rounds halves to
            // even, so 2.5 becomes 2 and 359.6 becomes 360.
            if(degreeIndex == 1)
            {
                int val = int.Parse(Math.Round(uiData.tableStartAngle).ToString());
                m_frm.SetRotTableStartAngle(val);
                val = int.Parse(Math.Round(uiData.tableEndAngle).ToString());
                m_frm.SetRotTableEndAngle(val);
            }
            else
            {
                m_frm.SetRotTableStartAngle(uiData.tableStartAngle);
                m_frm.SetRotTableEndAngle(uiData.tableEndAngle);
            }

            // The calibration-time text is shown only for a year after 2011. Older or initial
            // timestamps clear it.
            if (m_calTime.Year > 2011)
            {
                string vtime = m_calTime.ToShortTimeString() + ", " + m_calTime.ToShortDateString();
                m_frm.CalibratedAxisInformation1 = string.Format(StringRes.MSG_CAL_AXIS_PARAM, vtime);
            }
            else
            {
                m_frm.CalibratedAxisInformation1 = string.Empty;
            }
            m_frm.NeedUpdateUI = true;
        }

        private bool LoadSavedScreenDefault(MachineAxesEnum eAxis)
        {
            DefaultSetting manager = Core.DefaultSetting;
            // The axis ID is set before loading, so the defaults manager loads for the selected
            // axis.
            manager.AxisID = eAxis;
            if (manager.LoadCalDefault(CalType.eRotTableCal))
            {
                m_uiData.sphereCenter = manager.ArtifactCenter;
                m_uiData.sphereDiameter = manager.ArtifactDiameter;
                m_uiData.sphereVector = manager.ArtifactVector;
                m_uiData.sphereTableAngles = manager.ABCAngles;

                // Updates both the staged time and m_calTime, so IsReportOK sees the saved time
                // right away.
                m_uiData.calTime = m_calTime = manager.CalibratedTime;

                m_uiData.sphereUpperAngle = manager.UpperAngle;
                m_uiData.sphereLowerAngle = manager.LowerAngle;
                m_uiData.feedrate = manager.FeedRate;
                m_uiData.prehit = manager.PrehitDistance;
                m_uiData.pointsPerSphere = manager.NumberOfPointsPerSphere;
                m_uiData.safeHeight = manager.SafeHeight;
                m_uiData.positionNum = manager.NumberOfPositions;
                m_uiData.tableStartAngle = manager.StartAngle;
                m_uiData.tableEndAngle = manager.EndAngle;
                return true;
            }
            else
            {
                // When no saved defaults exist, the global and sphere-tip fallbacks are used and
                // the sweep angles from the axis definition stay.
                InitUIDefaultValues();
                return false;
            }
        }

        private void SaveCalibrationDataThenRefreshKinematics()
        {
            // Nothing is saved, and kinematics are not refreshed, while no axis is selected.
            if (m_frm.AxisID == MachineAxesEnum.ePositioner_Unknown)
                return;

            CommandRotTableCalibration pCommand = (CommandRotTableCalibration)m_command;
            // Table data is stored under the axis and spindle type. The main and statistics files
            // are written only if that succeeds.
            if (pCommand != null && m_provider.SetTableInfo(m_frm.AxisID, spindleType, pCommand))
            {
                string file = NCGUtility.PublicDocPath + ConstantDef.PCD_CALIBRATION_ROTARY_TABLE_FILE;
                m_provider.SaveFile(file);

                ReportManager reportSet = Core.ReportManager;
                m_provider.SaveStatisticsFile(reportSet.get_StatCalibrationFilePath(ConstantDef.PCD_CALIBRATION_ROTARY_TABLE_FILE));
            }
            // put them as active model
            Core.MachineManager.UpdateActiveModeltoCalibrationData();
        }

        private bool LoadCalibrationResult()
        {
            // Any previously loaded provider is discarded. The result tells whether the file
            // loaded.
            m_provider = new TableCalDataProvider();
            return m_provider.LoadFile();
        }

        private bool LoadCalibrationData(MachineAxesEnum axis)
        {
            // Both an unknown axis and a missing command return false before the provider is used.
            // Otherwise m_provider must already exist.
            if (axis == MachineAxesEnum.ePositioner_Unknown) return false;

            CommandRotTableCalibration pCommand;
            if ((pCommand = m_command as CommandRotTableCalibration) == null)
                return false;

            // Stored data is used only when the provider finds an entry for this axis and spindle
            // type and its year is after 2000.
            if (m_provider.GetTableInfo(axis, spindleType, pCommand) && pCommand.CalibrateTime.Year > 2000)
            {
                /// load if already calibrated, and time is valid
                m_uiData.axisID = axis;
                m_uiData.calTime = m_calTime = pCommand.CalibrateTime;
                m_uiData.tableCenter_Actual = pCommand.ActualMeasurePoint;
                m_uiData.tableVector_Actual = pCommand.ActualNormal;
                m_uiData.sphereCenter = pCommand.SphereToolCenter;
                m_uiData.sphereDiameter = pCommand.SphereToolRadius * 2.0;
                m_uiData.sphereTableAngles = pCommand.SphereToolTableAngle;
                m_uiData.sphereVector = pCommand.SphereToolVector;
                m_uiData.prehit = pCommand.MotionParams.m_prehit;
                m_uiData.feedrate = pCommand.MotionParams.m_moveSpeed;
                m_uiData.tableStartAngle = pCommand.Sweeps[0];
                // A full-circle sweep is stored without its last step, so the step is added back
                // for display. For example, 0 to 288 with 5 positions gives a 72 step, 288 + 72 =
                // 360, and 360 is shown. For 0 to 180 with 5 positions: 180 + 45 = 225, so 180
                // stays. With one position the step is not finite, so the stored end angle is
                // kept.
                double sweepSize = pCommand.Sweeps[1] - pCommand.Sweeps[0];
                double step = sweepSize / (pCommand.NumPositions - 1);
                double sizeWithStep = step + sweepSize;
                if (sizeWithStep == 360)
                {
                    m_uiData.tableEndAngle = pCommand.Sweeps[1] + step;
                }
                else
                {
                    m_uiData.tableEndAngle = pCommand.Sweeps[1];
                }
                m_uiData.positionNum = pCommand.NumPositions;
                m_uiData.pointsPerSphere = pCommand.NumSpherePoints;
                m_uiData.safeHeight = pCommand.ClearancePlaneHeight;
                return true;
            }
            else
            {
                // With no stored calibration only the axis, the time and the actual results are
                // reset. The sphere and motion values from earlier loaders stay.
                m_uiData.axisID = axis;
                m_uiData.calTime = DefaultValues.DateTime_InitCalibration;
                m_uiData.tableCenter_Actual = new double[3];
                m_uiData.tableVector_Actual = new double[3];
                return false;
            }
        }

        protected override void MinimizeNcGage()
        {
            // Minimizing is passed to the hosting frame as a form event.
            NotifyFrameWithEvent(new FormEventArgs(this, EventType.Minimize));
        }

        public bool IsCancelEnabled()
        {
            // Reports the Cancel button's current enabled state, as set by TriggerUI.
            return searchButtonBy(eButtonNames.Cancel.ToString()).Enabled;
        }
    }
}
