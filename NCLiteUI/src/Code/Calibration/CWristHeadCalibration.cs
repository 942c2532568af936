/*
 * Runs the wrist head calibration screen: it owns a calibration form, copies its inputs into a
 * CommandWristHeadCalibration, and drives learning and confirmation through the inherited
 * measure-feature machinery. ShowForm creates the form when needed and fills it from the tip
 * manager, global settings and saved screen defaults, and FormLoaded then loads stored calibration
 * data from the command into it. The start button goes through PressOK, which either starts a new
 * learning run or, once a run waits for confirmation, saves the results and returns to the parent
 * screen. TriggerUI sets which buttons are enabled from the command's state after each input
 * change, motion end or cancel. The m_isInitialize flag is shared between ShowForm, FormLoaded and
 * QuitForm so that defaults are loaded again only after the screen has been quit.
 */
using NCLiteUI.Forms.Calibration;
using NCLiteCore;
using NCLiteCore.Commands.CalibrationCommand;
using NCLiteCore.Commands;
using NCLiteUI.Code.TeachIn;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kinematics;
using Utility.NC.Metrology;
using System.Drawing;
using global::ImageResource;
using HelperLib;
using Utilities;
using System.Linq;
using HelperLib.Constant;

namespace NCLiteUI.Code.Calibration
{
  public class CWristHeadCalibration : MeasureFeature
  {
    #region private Variables 
    /// <summary>
    /// Calibration form driven by this controller; ShowForm creates it, and creates it again once
    /// its window handle is gone.
    /// </summary>
    protected Forms.Calibration.Form_WristHead_Calibration m_frm = null;
    /// <summary>
    /// True until stored command data has been copied into the form; while true, ShowForm loads
    /// defaults and FormLoaded retries the load. QuitForm sets it back to true.
    /// </summary>
    private bool m_isInitialize = true;
    #endregion

    #region Constructor
    public  CWristHeadCalibration()
    {
      // Command type used when the command is created, together with the help page anchor opened
      // by the Help button.
      m_cmdType = CommandType.ecPocketWristHeadCalibration;
      m_helpContent = "start.htm#Wrist_Head_Calibration"; 
    }//constructor 

    #endregion

    #region Override

    protected override void InitializeIcons()
    {
      // Defines every button of the screen; each entry pairs a name, icon, grouping, tooltip and
      // click handler, and later lookups find buttons by the same enum name.
      SetupFormIcons(new ButtonDefinition[]{ 
              new ButtonDefinition(eButtonNames.ViewReport.ToString(),IconResource.Report_96 , eButtonType.eCommon, GlobalResource.StringRes.PCD_VIEW_CAL_REPORT,new ButtonDefinition.EventClick(ViewCalReport_Click)),
              new ButtonDefinition(eButtonNames.SphereTool.ToString(),IconResource.APEX, eButtonType.eCommon, GlobalResource.StringRes.PCD_FIND_SPHERE_ARTIFACT,new ButtonDefinition.EventClick(SphereTool_Click)),
              new ButtonDefinition(eButtonNames.WristAngleSetup.ToString(),IconResource.PROBE_CAL_ANGLES, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_WRIST_CAL_ANGLES,new ButtonDefinition.EventClick(WristAngleSetup_Click)),
              new ButtonDefinition(eButtonNames.SelWko.ToString(),IconResource.WORKOFFSET_SELECT_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_SELECT_WORK_OFFSET,new ButtonDefinition.EventClick(SelectWko_Click)),   
              new ButtonDefinition(eButtonNames.StartMeasure.ToString(),IconResource.Measure_startMeasure_96, eButtonType.eAccepted, GlobalResource.StringRes.PCD_EXECUTE_COMMAND,new ButtonDefinition.EventClick(StartMeasure_Click)),
              new ButtonDefinition(eButtonNames.Cancel.ToString(),IconResource.Program_cancel_96, eButtonType.eGrouped, GlobalResource.StringRes.PCD_CANCEL_ALL,new ButtonDefinition.EventClick(Cancel_Click)),
              new ButtonDefinition(eButtonNames.SetSafeMove.ToString(),IconResource.CLEARANCE_HEIGHT, eButtonType.eCommon, GlobalResource.StringRes.PCD_SET_SAFE_MOVE_HEIGHT,new ButtonDefinition.EventClick(SetSafeMoveHeight_Click)),
              new ButtonDefinition(eButtonNames.Help.ToString(),IconResource.HELP, eButtonType.eHelp, System.String.Empty,new ButtonDefinition.EventClick(ViewHelp_Click)),
              new ButtonDefinition(eButtonNames.Return.ToString(),IconResource.Return_96, eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN,new ButtonDefinition.EventClick(Return_Click))
      });

      // Once a learning run has completed, the start button confirms the results instead of
      // executing, so its tooltip follows that state.
      if (m_command != null && m_command.IsLearnCompleted)
        searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_CONFIRM_CALIBRATION;
      else
        searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_EXECUTE_COMMAND;

      // Runs after the button set exists so that any customization applies to the buttons just
      // defined.
      CustomizeIcons();
    }
    
    /// <summary>
    /// display form
    /// </summary>
    /// <param name="parent"></param>
    public override void ShowForm(baseCode parent)
    {
      //To avoid repetitive creation 
      if (m_frm != null && m_frm.IsHandleCreated)
      {
        // An existing form is reused and only shown again, and its inputs are revalidated so the
        // guidance and buttons match its current values.
        if (parent != null)
        {
          base.ShowForm(parent);
        }
        m_frm.Show();
        m_frm.ValidateInputs(true);
      }
      else
      {
        // Reached when no form exists or its handle was destroyed; the new form needs its event
        // wiring before it is shown.
        if (m_frm == null || !m_frm.IsHandleCreated)
        {
          m_frm = new Forms.Calibration.Form_WristHead_Calibration();
          CreateFormEvent();
        }

        if (parent != null)
        {
          base.ShowForm(parent);
        }

        m_frm.Show();

        // Defaults are loaded only before the first successful load of command data, or after
        // QuitForm, so values already on a reused screen are kept.
        if (m_isInitialize)
        {
          InitDefaultValues();
        }
      }
    }

    /// <summary>
    /// Copies the stored calibration held by the command into the form and returns false when no
    /// data is ready and none can be loaded. m_command must be a CommandWristHeadCalibration,
    /// because the cast result is used without a null check.
    /// </summary>
    private bool InitWristHeadCommand()
    {
      CommandWristHeadCalibration command = m_command as CommandWristHeadCalibration;
      // DataReady short-circuits the call, so data is loaded from storage only when the command
      // does not already hold it.
      if(command.DataReady || command.LoadCalibrationData())
      {
        m_frm.SphereTool_Center = command.SphereToolCenter;
        m_frm.LocateActiveWorkOffset(command.WorkOffset.gName);
        m_frm.SphereTool_Vector = command.SphereToolVector;
        // The command keeps a radius and the form shows a diameter; a radius of 12.7 appears as
        // 25.4, and UpdateCommand halves it again.
        m_frm.SphereTool_Diameter = command.SphereToolRadius * (2);
        m_frm.SphereTool_TableAngles = command.SphereToolTableAngles;
        m_frm.NumPointsPerSphere = command.NumPointsPerSphere;
        m_frm.WristAngleList = command.WristAngleList;
        m_frm.AxisID = command.AxisID;
        m_frm.FeedRate = command.MotionParams.m_moveSpeed;
        m_frm.Prehit = command.MotionParams.m_prehit;

        // The measured wrist axis direction from the last run is shown next to the nominal
        // direction set in InitDefaultValues.
        m_frm.WristIJK_Actual = m_command.ActualNormal;
      }else
        return false;

      return true;
    }

    /// <summary>
    /// input fields ready event
    /// </summary>
    /// <param name="e"></param>
    private void m_frm_eInputFieldsReady(EventArgs e)
    {   
      // Button states are refreshed before the guide text is chosen, so a message from the form is
      // not replaced by TriggerUI's default guidance.
      TriggerUI();
      // An empty string means the inputs are complete and the standard guide message returns; any
      // other text is a problem reported by the form and is shown as the guide. The argument must
      // be a StringPassingEventArgs.
      if ((e as StringPassingEventArgs).STR == "")
      {
        GuideInfo = m_GuideMsg;
      }
      else
      {
        UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
      }
    }

    private void CWristHeadCalibration_FeatureLearningStepInfoChanged(EventArgs e)
    {
      StringPassingEventArgs sg = (StringPassingEventArgs)e;
      // Passes the learning step text raised by the base class to the form's machine status
      // display.
      m_frm.UpdateMachineStatusInfo(sg.STR);
    }

    protected override void CreateFunctionalEvents()
    {
      // Assigns the handlers instead of adding them, so wiring them a second time does not make
      // them fire twice.
      m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
      m_frm.pWorkOffsetChanged = new ancestorForm.Invokingdelegate(WorkOffsetChanged);
      FeatureLearningStepInfoChanged = new baseCode.InvokingEventArgs(this.CWristHeadCalibration_FeatureLearningStepInfoChanged);

      base.CreateFunctionalEvents();
    }

    protected override void DestroyFunctionalEvents()
    {
      base.DestroyFunctionalEvents();
    }

    public override NCLiteCore.Commands.Command CreateCommand(bool isInsertedCommand)
    {
      NCLiteCore.ProgramsManager programMgr = ProgramsManager;
      // The new command is bound to the default tip and becomes both the program manager's
      // learning command and this screen's m_command, so later casts of m_command get this
      // instance.
      CommandWristHeadCalibration commandI = ((CommandWristHeadCalibration)(programMgr.CreateCommand(
        CommandType.ecPocketWristHeadCalibration, false, false, NCLiteCore.Core.TipManager.GetDefaultTip())));
      programMgr.LearningCommand = commandI;
      m_command = commandI;
      return m_command;
    }

    private void WorkOffsetChanged()
    {
      CommandWristHeadCalibration command = m_command as CommandWristHeadCalibration;
      if (command != null)
      {
        // The name is resolved against the machine's work offsets, and the part transform is
        // rebuilt so that later motion uses the newly chosen offset.
        command.WorkOffset = NCLiteCore.Core.MachineManager.GetWorkOffset(m_frm.workOffsetName);
        command.SetPartTransform();
      }
    }

    /// <summary>
    /// Validate the screen inputs and the command parameters.
    /// </summary>
    /// <param name="testStage"></param>
    /// <returns></returns>
    protected bool CheckValidation(CommandTestStage testStage)
    {
      // Each failed check sets the result to false and nothing sets it back, so the learning-stage
      // table check still runs and can show its own message after an earlier failure.
      bool check = true;
      CommandTestFailure status = CommandTestFailure.eOK;

      if (m_frm != null && m_frm.ValidateInputs(true))
      {
        // Command parameters are tested only when the form's own inputs validate; a failure code
        // is turned into a readable guide message.
        if ((status = m_command.TestParameters(testStage)) != CommandTestFailure.eOK)
        {
          UpdateInternalGuideMsg((Global.ReportParameterTestError(status)));
          check = false;
        }
      }
      else 
      {
        check = false;
      }

      if (testStage == CommandTestStage.ecLearning)
      {
        double[] currentABCPos = new double[3];
        double[] sphereABCPos = new double[3];
        // If rotation axis is not zero, must show error message
        int rotIndex = NCLiteCore.Core.MachineManager.GetTableAxisIndex();
        m_command.GetCurrentABCPosition(ref currentABCPos);
        (m_command as CommandWristHeadCalibration).SphereToolTableAngles.CopyTo(sphereABCPos, 0);

        // The two angles are compared exactly, so any difference on the table axis, however small,
        // blocks learning.
        if (currentABCPos[rotIndex] != sphereABCPos[rotIndex])
        {
          UpdateInternalGuideMsg(GlobalResource.StringRes.MSG_WRIST_CAL_MOVE_ROT_TABLE_FOR_SPHERE_TOOL);
          check = false;
        }
      }

      return check;
    }

    public override bool UpdateCommand(bool isPropertyOnly)
    {
      ProgramsManager programMgr = ProgramsManager;
      CommandWristHeadCalibration command = m_command as CommandWristHeadCalibration;
      // Registers this command as the learning command again before its parameters are overwritten
      // from the form.
      programMgr.LearningCommand = command;

      // A new motion parameter set takes the form's feed rate and prehit distance and replaces the
      // command's previous one.
      MotionParameters autoMotionParameters = new MotionParameters();
      autoMotionParameters.m_moveSpeed = m_frm.FeedRate;
      autoMotionParameters.m_prehit = m_frm.Prehit;
      command.MotionParams = autoMotionParameters;

      command.ClearancePlaneHeight = m_frm.SafeRotationPivotHeight;
      command.NumPointsPerSphere = m_frm.NumPointsPerSphere;
      command.WristAngleList = m_frm.WristAngleList;
      command.AxisID = m_frm.AxisID;

      MachineManager machineMgr = NCLiteCore.Core.MachineManager;
      command.WorkOffset = machineMgr.GetWorkOffset(m_frm.workOffsetName);
      command.SphereToolCenter = m_frm.SphereTool_Center;
      // The form holds a diameter and the command a radius, so a diameter of 25.4 is stored as
      // 12.7.
      command.SphereToolRadius = m_frm.SphereTool_Diameter / 2;
      command.SphereToolVector = m_frm.SphereTool_Vector;
      command.SphereToolTableAngles = m_frm.SphereTool_TableAngles;

      return true;
    }

    public override ancestorForm GetFormObject()
    {
      return m_frm;
    }

    public override string getTitle()
    {
      return GlobalResource.StringRes.PCD_TITLE_MILL_TURN_PRB_CAL;
    }

    public override Image getIcon()
    {
      return Global.LogoImageList.Images["ROTARY_TABLE_CALIBRATIOIN"];
    }
    public override void FormLoaded()
    {
      // LoadForm runs first so the form is set up before stored command data is copied into it.
      LoadForm();

      if (m_isInitialize)
      {
        // The flag is cleared only when data loaded, so a screen that found no stored calibration
        // tries the load again the next time its form loads.
        if (InitWristHeadCommand())
        {
          m_isInitialize = false;
        }
      }

      base.FormLoaded();
    }

    protected override void EnableUIControls(bool bEnabled)
    {
      if (m_frm != null)
      {
        m_frm.EnableControls(bEnabled);
      }
    }

    public override void FeatureLearnStart()
    {
      // Starts a fresh learning command and immediately applies the work offset currently chosen
      // on the form to it.
      CreateCommand(false);
      WorkOffsetChanged();

      m_frm.ValidateInputs(true);
    }

    protected override void MotionDone()
    {
      // Runs when motion ends: the measured wrist normal is shown, the polling timer is stopped
      // and the inputs are revalidated, and that revalidation also refreshes the buttons.
      m_frm.NeedUpdateUI = true;
      m_frm.WristIJK_Actual = m_command.ActualNormal;
      WindowsTimer.Enabled = false;
      m_frm.NeedUpdateUI = true;
      m_frm.ValidateInputs(true);
      TriggerUI();
    }

    /// <summary>
    /// Stops any running motion, returns the screen to the idle state and clears the command's
    /// calibration results, so the next start begins a new run.
    /// </summary>
    protected void CancelOperation()
    {
      CancelExecuting();
      m_execType = ExecType.None;
      EnableUIControls(true);
      m_frm.ValidateInputs(true);

      CommandWristHeadCalibration command = m_command as CommandWristHeadCalibration;
      command.ClearCalibration();
    }

    public override bool Learn()
    {
      // The command performs the measuring motion and reports whether learning succeeded.
      bool check = m_command.LearnMeasure();
      return check;
    }

    protected override void AfterLearnCompleted()
    {
      CommandFeature command = m_command;
      NCLiteCore.Program program = ProgramsManager.GetCurrentProgram();
      // Only when the learned command is still part of the current program is it kept as the
      // previous command, and a new learning command is then started for the next run.
      if (program.IsCommandInList(command))
      {
        m_preCommand = command;
        FeatureLearnStart();
      }
    }

    protected override void TriggerUI()
    {
      CommandFeature command = m_command;
      // Nothing is updated until both the command and a live form exist.
      if (command == null || m_frm == null || !m_frm.IsHandleCreated) return;
      // Every button is disabled first and then enabled one by one for the current state, so a
      // button that no branch enables stays disabled.
      SetAllButtonsEnabled(false);
      searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;

      // IsReportOK also writes the calibrated-axis text on the form, so this line updates that
      // label each time the UI is refreshed.
      searchButtonBy(eButtonNames.ViewReport.ToString()).Enabled = (!command.IsProbeMoving && !WaitForMonitorStart && IsReportOK() &&
         LicenseModelLib.LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eMillTurnProbeCalibration));


      if (command.IsLearnCompleted)
      {
        searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_CONFIRM_CALIBRATION;
      }
      else
      {
        searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_EXECUTE_COMMAND;
      }

      // While the probe moves or the monitor runs, only Cancel, Help and possibly the report
      // button stay enabled.
      if ((command != null && command.IsProbeMoving) || IsMonitorStart || WaitForMonitorStart)
      {
        searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Measure_startMeasure_96;

        searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;

        searchButtonBy(eButtonNames.SphereTool.ToString()).Enabled = false;

      }
      else if (command != null && command.IsLearnCompleted)
      {
        // After a completed run, the start button becomes an apply button only while the command
        // waits for confirmation; in any other completed state it stays disabled.
        if (command.Status == CommandStatus.ecWaitingForConfirmation)
        {
          // Probe calibration completed
          searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;
          searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;
          searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;

          GuideInfo = GlobalResource.StringRes.MSG_SAVE_CAL_RESULTS;
        }
      }
      else if (command != null && command.Status == CommandStatus.ecError)
      {
        searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Measure_startMeasure_96;
        searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
      }
      else
      {
        searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Measure_startMeasure_96;
        // In the idle state the setup buttons are enabled, and teaching the sphere also requires a
        // probe to be loaded.
        searchButtonBy(eButtonNames.SelWko.ToString()).Enabled = false;
        searchButtonBy(eButtonNames.SetSafeMove.ToString()).Enabled = true;
        searchButtonBy(eButtonNames.WristAngleSetup.ToString()).Enabled = true;
        searchButtonBy(eButtonNames.SphereTool.ToString()).Enabled = m_frm.IsProbeLoaded;

        TipManager tipMgr = NCLiteCore.Core.TipManager;

        // A pocket number above zero means a probe is in use; starting then also needs the form to
        // report all parameters ready.
        if (tipMgr != null && tipMgr.PocketNumber > 0)
        {
          if (m_frm.IsParametersReady)
          {
            GuideInfo = command.GuideMessage;
            searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;
          }
        }
        else
        {
          // Without a probe, everything is disabled again, including Help and the report button
          // enabled above, and only Return is enabled afterwards.
          SetAllButtonsEnabled(false);
          GuideInfo = GlobalResource.StringRes.MSG_PROBE_REQUIRED;
        }

        EnableButton(eButtonNames.Return.ToString(), true);
      }

      RefreshButtonLayout(false);
    }

    /// <summary>
    /// A report can be viewed when the command has run in this session, or when stored data can be
    /// loaded with at least one result per wrist angle; for example, four angles with four stored
    /// results pass and three do not.
    /// </summary>
    private bool IsReportOK()
    {
      CommandWristHeadCalibration cal = m_command as CommandWristHeadCalibration;
      TipManager tmr = NCLiteCore.Core.TipManager;
      bool dPasscal = false;
      if (cal != null && cal.IsExecuted)
        dPasscal = true;
      else if (cal != null)
      {
        bool passLoad = false;
        if (!cal.DataReady) passLoad = cal.LoadCalibrationData();
        else passLoad = true;

        if (passLoad && cal.m_calData.Length >= cal.WristAngleList.Count)
          dPasscal = true;
      }
      // Shows the time of the calibration that passed, or clears the label by passing the sentinel
      // initial date.
      if (dPasscal)
        UpdateCalibrationInformation(cal.CalibrateTime);
      else
        UpdateCalibrationInformation(DefaultValues.DateTime_InitValue);

      return dPasscal;
    }

    private void UpdateCalibrationInformation(DateTime dtcal)
    { 
      // The initial DateTime value marks "no calibration", and for it the label is emptied instead
      // of formatted.
      if(!dtcal.Equals(DefaultValues.DateTime_InitValue))
      {
        // Time comes before date, and both use the current culture's short formats.
        string dateTime = dtcal.ToShortTimeString() + ", " + dtcal.ToShortDateString();
        m_frm.CalibratedAxisInformation = System.String.Format(GlobalResource.StringRes.MSG_CAL_WRIST_AXIS_PARAM, m_frm.AxisID.ToString(), dateTime);
      }
      else
      {
        m_frm.CalibratedAxisInformation = System.String.Empty;
      }
    }

    public void InitDefaultValues()
    {
      // Form-driven UI updates are suspended while many fields are set, and resumed at the end.
      m_frm.NeedUpdateUI = false;
      TipManager tipMgr = NCLiteCore.Core.TipManager;
      if (tipMgr != null)
      {
          UpdateProbeInfoOnScreen();

        TipObject sphereToolTip = tipMgr.GetSpecialTypeFullCalTip(CalType.Tip_C_Special);
        // Sphere data from the special tip is used only when that tip was taught in the counter
        // work offset; the names are compared case-insensitively through ToUpper.
        if (sphereToolTip != null &&
            sphereToolTip.UsedWorkoffset.ToUpper() == Garrolor.Software.NCGage.HelperLib.GlobalConstParameters.CounterName.ToUpper())
        {
          m_frm.SphereTool_Center = sphereToolTip.ArtifactCenter;
          m_frm.SphereTool_Diameter = sphereToolTip.ArtifactRadius * (2);
          m_frm.SphereTool_Vector = sphereToolTip.ArtifactVector;
          m_frm.SphereTool_TableAngles = sphereToolTip.RotaryABC;
        }
      }
      // Built-in starting values; LoadScreenDefault runs afterwards and can replace them with
      // saved defaults.
      m_frm.NumPointsPerSphere = 10;

      m_frm.FeedRate = NCLiteCore.Core.GlobalManager.TraverseFeedRate;
      m_frm.Prehit = NCLiteCore.Core.GlobalManager.PreHit;

      double[] tmpWrIJK = new double[] { 0, 0, 0 };
      // The wrist axis offset from eCCAxis4 picks the component set to 1; the axis right after
      // eCCAxis4 gives {0, 1, 0}. AxisID must lie within the three axes starting at eCCAxis4, or
      // the index falls outside the array.
      tmpWrIJK[m_frm.AxisID - MachineAxesEnum.eCCAxis4] = 1.0;
      m_frm.WristIJK_Nominal = tmpWrIJK;

      LoadScreenDefault();
      m_frm.NeedUpdateUI = true;
    }
    
    /// <summary>
    /// tipMgr is used without a null check here, so callers need a tip manager; InitDefaultValues
    /// checks for one before calling.
    /// </summary>
    public virtual bool UpdateProbeInfoOnScreen()
    {
      TipManager tipMgr = NCLiteCore.Core.TipManager;
      TipObject curTip = tipMgr.GetDefaultTip();
      m_frm.ProbeFileName = SpindleUntity.GetProbeDisplayNameFromFileName(tipMgr.FileName);
      m_frm.ProbePocketNumber = tipMgr.PocketNumber;
      m_frm.AverageTotalLengthNorminal = tipMgr.DefinedLength;
      m_frm.AverageTotalLengthActual = tipMgr.ActualAveragelength;

      if (curTip != null)
      {
        m_frm.TipNominalDiameter = curTip.Diameter_Nominal;
        // The measured diameter is written only for a calibrated tip; otherwise the form keeps
        // whatever it showed before.
        if (curTip.IsCalibrated)
          m_frm.TipMeasuredDiameter = curTip.Diameter_Measured;
      }
      return true;
    }

    protected void SelectWorkOffset()
    {
      if (m_frm != null)
      {
        m_frm.set_WorkOffset();
      }
    }

    protected double GetSafeRotationPivotHeight()
    {
      CommandWristHeadCalibration command = m_command as CommandWristHeadCalibration;
      // Requires m_command to be a CommandWristHeadCalibration, since the cast result is used
      // directly.
      return command.GetSafeRotationPivotHeight();
    }

    protected baseCode PressOK()
    {
      baseCode parentForm = null;

      // The form values are saved as defaults and copied into the command first, so both branches
      // below work with what is on screen.
      SaveScreenInput();
      UpdateCommand(false);

      // A completed run that waits for confirmation is saved only if the review validation passes;
      // if that validation fails, the code falls through and starts learning again.
      if (m_command != null && m_command.IsLearnCompleted && m_command.Status == CommandStatus.ecWaitingForConfirmation)
      {
        if (CheckValidation(CommandTestStage.ecReview))
        {
          //Save calibration
          CommandWristHeadCalibration command = m_command as CommandWristHeadCalibration;
          // Results go to calibration storage, then to the probe object, then to the machine
          // models, so the active model uses the new offsets.
          command.SaveCalibrationData();
          // Save the calibration values to probe object
          command.StoreResultsToProbeObject();
          //Update Machine ABC offset to Active Machine models
          NCLiteCore.Core.MachineManager.UpdateActiveModeltoCalibrationData();

          EnableUIControls(true);
          parentForm = QuitForm();
          return parentForm;
        }
      }

      //Learning restart
      m_frm.ClearCalibrateDate();
      // The start is allowed only when the learning-stage checks pass, including the table angle
      // check; otherwise null is returned and the screen stays as it is.
      if (CheckValidation(CommandTestStage.ecLearning))
      {
        m_execType = ExecType.Learn;

        PrepareMachineRunning();
      }

      return parentForm;
    }


    protected baseCode QuitForm()
    {
      // Shuts down execution and core state and closes the command before the screen is destroyed,
      // and marks the screen for reinitialization on its next display.
      CancelExecuting();
      NCLiteCore.Core.Clear();

      if (m_command != null)
        m_command.CloseCommand();

      m_isInitialize = true;

      Destroy();
      baseCode parentForm = GetParentForm();

      // Passing null reshows the parent without giving it a new parent of its own.
      parentForm.ShowForm(null);

      return parentForm;
    }
    #endregion

    #region ButtonClick
    private  eEventType SphereTool_Click()
    {
      // The sphere can be taught only with the rotary axis at zero.
      if (!IsRotAxisZero())
      {
        UpdateInternalGuideMsg(GlobalResource.StringRes.MSG_WRIST_CAL_MOVE_ROT_TABLE_FOR_SPHERE_TOOL);
      }
      else
      {
        // Current inputs are saved as defaults before the teach-in screen opens, so they can be
        // restored after returning.
        SaveScreenInput();

        // The teach-in gets both the command and this screen, so it can work with the command
        // directly.
        CTeachInSphereForWrist clsSTeachin = new CTeachInSphereForWrist(m_command, this);
        clsSTeachin.ShowForm(this);

        OpenNewFormNotify(clsSTeachin);
      }

      return eEventType.eNone;
    }

    private eEventType WristAngleSetup_Click()
    {
      SaveScreenInput();

      CWristHeadAngePositionsSetup newForm = new CWristHeadAngePositionsSetup();
      newForm.ShowForm(this);
      // The angle list and axis are passed only after the setup screen has been shown.
      newForm.WristAngleList = m_frm.WristAngleList;
      newForm.AxisID = m_frm.AxisID;

      OpenNewFormNotify(newForm);

      return eEventType.eNone;
    }

    private eEventType SelectWko_Click()
    {
       SelectWorkOffset();
       return eEventType.eNone;
    }

    private eEventType SetSafeMoveHeight_Click()
    {
      m_frm.SafeRotationPivotHeight = GetSafeRotationPivotHeight();

      return eEventType.eNone;
    }

    private eEventType ClearData_Click()
    {
      return eEventType.eNone;
    }

    private eEventType StartMeasure_Click()
    {
      baseCode newForm = PressOK();
      // PressOK returns a form only after a confirmed save has quit this screen, and only then is
      // the switch announced.
      if (newForm != null)
        OpenNewFormNotify(newForm);

      return eEventType.eNone;
    }
   
    private eEventType Cancel_Click()
    {
       CancelOperation();
       TriggerUI();
       return eEventType.eNone;
    }

    private eEventType ViewCalReport_Click()
    {
      CWristHeadCalReport newForm = new CWristHeadCalReport(m_command);
      newForm.ShowForm(this);
      OpenNewFormNotify(newForm);

      return eEventType.eNone;
    }

    private eEventType ViewHelp_Click()
    {
      ShowHelp();
      return eEventType.eNone;
    }

    protected override  eEventType Return_Click()
    {
      // Inputs are saved as defaults before the screen closes, so the next visit starts from them.
      SaveScreenInput();

      baseCode newForm = CloseAndReturn(this);
      OpenNewFormNotify(newForm);

      return eEventType.eNone;
    }

    protected override eEventType ButtonYes_Click()
    {
      eEventType eType = eEventType.eButtonChanged;

      // Rebuilds the button set after the yes/no prompt, since the prompt uses a different set of
      // buttons.
      InitializeIcons();

      if (m_operation == OperationType.LoadProbe)
      {
        // After a confirmed probe load, the running operation is cancelled, which also clears
        // partial calibration results.
        ExecuteLoadProbe();
        CancelOperation();
      }

      return eType;
    }

    protected override eEventType ButtonNo_Click()
    {
      eEventType eType = eEventType.eButtonChanged;

      InitializeIcons();
      CancelOperation();

      return eType;
    }

    /// <summary>
    /// Sets the list chosen on the wrist angle setup screen on the form.
    /// </summary>
    public void UpdateAngleSetup(List<double> angleList)
    {
      m_frm.WristAngleList = angleList;
    }

    /// <summary>
    /// Reads and writes go straight to the form, so the form must exist.
    /// </summary>
    public List<double> WristCalAngleList
    {
      get
      {
        return m_frm.WristAngleList;
      }
      set
      {
        m_frm.WristAngleList = value;
      }
    }

    // Retrieve the wrist angle setup list as a space separated string.
    private string GetAngleListString()
    {
      string angletext = string.Empty;
      // Each angle is followed by a space, so {0, 90} gives "0 90 " with a trailing space, and an
      // empty list gives no text; numbers use the current culture's format.
      foreach (double angle in this.WristCalAngleList)
      {
        angletext = angletext + angle.ToString() + " ";
      }
      return angletext;
    }

    /// <summary>
    /// Shows the sphere data taught on the teach-in screen on the form, and does nothing when no
    /// form exists.
    /// </summary>
    public void UpdateSphereTool(double[] center, double[] vector, double diam, double[] tableAngle, string workoffsetname)
    {
      if (m_frm != null)
      {
        MachineManager mach = NCLiteCore.Core.MachineManager;
        MachineAxesEnum curTableAxis = MachineAxesEnum.eNoAxis;
        mach.GetTableAxis(ref curTableAxis);
        int rotIndex = curTableAxis - MachineAxesEnum.eCCAxis4;

        // The fields are set with form updates suspended, so intermediate values do not trigger
        // validation.
        m_frm.NeedUpdateUI = false;
        m_frm.SphereTool_Center = center;
        m_frm.SphereTool_Vector = vector;
        m_frm.SphereTool_Diameter = diam;
        m_frm.SphereTool_TableAngles = tableAngle;
        m_frm.LocateActiveWorkOffset(workoffsetname);

        m_frm.NeedUpdateUI = true;
      }        
    }

    /// <summary>
    /// Writes the current form values to the stored defaults for the wrist calibration type;
    /// LoadScreenDefault reads them back.
    /// </summary>
    private void SaveScreenInput()
    {
      DefaultSetting defaultSetting = NCLiteCore.Core.DefaultSetting;
      defaultSetting.WorkOffsetName = m_frm.workOffsetName;
      defaultSetting.ArtifactCenter = m_frm.SphereTool_Center;
      defaultSetting.ArtifactDiameter = m_frm.SphereTool_Diameter;
      defaultSetting.ArtifactVector = m_frm.SphereTool_Vector;
      defaultSetting.ABCAngles = m_frm.SphereTool_TableAngles;
      defaultSetting.AxisID = m_frm.AxisID;
      defaultSetting.AngleList = m_frm.WristAngleList;
      defaultSetting.NumberOfPointsPerSphere = m_frm.NumPointsPerSphere;
      defaultSetting.FeedRate = m_frm.FeedRate;
      defaultSetting.PrehitDistance = m_frm.Prehit;
      defaultSetting.SafeHeight = m_frm.SafeRotationPivotHeight;

      defaultSetting.SaveCalDefault(CalType.Tip_WristCalType);
    }
    
    private void LoadScreenDefault()
    {
      DefaultSetting defaultSetting = NCLiteCore.Core.DefaultSetting;
      // Stored defaults take priority; when none can be loaded, the command's stored calibration
      // fills the form instead.
      bool passload = defaultSetting.LoadCalDefault(CalType.Tip_WristCalType);
      if (passload)
      {
        m_frm.workOffsetName = defaultSetting.WorkOffsetName;
        m_frm.SphereTool_Center = defaultSetting.ArtifactCenter;
        m_frm.SphereTool_Diameter = defaultSetting.ArtifactDiameter;
        m_frm.SphereTool_Vector = defaultSetting.ArtifactVector;
        m_frm.SphereTool_TableAngles = defaultSetting.ABCAngles;
        m_frm.AxisID = defaultSetting.AxisID; 
        m_frm.WristAngleList = defaultSetting.AngleList;
        m_frm.NumPointsPerSphere = defaultSetting.NumberOfPointsPerSphere;
        m_frm.FeedRate = defaultSetting.FeedRate;
        m_frm.Prehit = defaultSetting.PrehitDistance;
      }
      else
      {
        CommandWristHeadCalibration command = m_command as CommandWristHeadCalibration;
        if (command != null)
        {
          // The load result is not checked, so the command's current values are shown even when
          // nothing was loaded; command.WorkOffset must be set.
          command.LoadCalibrationData();
          m_frm.LocateActiveWorkOffset(command.WorkOffset.gName);
          m_frm.SphereTool_Center = command.SphereToolCenter;
          m_frm.SphereTool_Diameter = command.SphereToolRadius * (2);
          m_frm.SphereTool_Vector = command.SphereToolVector;
          m_frm.SphereTool_TableAngles = command.SphereToolTableAngles;
          m_frm.FeedRate = command.MotionParams.m_moveSpeed;
          m_frm.Prehit = command.MotionParams.m_prehit;

          m_frm.AxisID = command.AxisID;
          m_frm.WristAngleList = command.WristAngleList;
          m_frm.NumPointsPerSphere = command.NumPointsPerSphere;
          m_frm.SafeRotationPivotHeight = command.ClearancePlaneHeight;
        }        
      }
    }
    
    protected override void MinimizeNcGage()
    {
       // Minimizing is passed on to the hosting frame as an event, and this screen does not
       // minimize itself.
       NotifyFrameWithEvent(new FormEventArgs(this, EventType.Minimize));
    }

    public bool IsCancelEnabled()
    {
      // Reflects the state TriggerUI last set on the Cancel button.
      return searchButtonBy(eButtonNames.Cancel.ToString()).Enabled;
    }

    #endregion    
  }// end of CWristHeadCalibration
}
