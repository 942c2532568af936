/*
 * Drives a full-tip sphere or star calibration screen on a Form_Base_Calibration. The constructor
 * loads test tolerances into a CalibrationSetup and hooks up the load-probe query. ShowForm builds
 * the form when needed and fills it from the test settings, the saved defaults and the stored tip.
 * The first PressOK copies the form into the command through UpdateCommand and starts the machine.
 * MotionComplete then shows the measured results and returns the pass result, and a later PressOK
 * saves the tip and closes the screen. TriggerUI works out which buttons are enabled from the
 * command's motion, learn and completion state.
 */
using NCLiteCore;
using System;
using ImageResource;
using System.Windows.Forms;

using HelperLib;

using NCLiteUI.Forms.Calibration;
using Utility.NC.Metrology;
using Utilities;
using NCLiteCore.Commands;
using static Utilities.NCGUtility;

using GlobalResource;

using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using System.IO;
using System.Drawing;


namespace NCLiteUI.Code.Calibration
{
    /// <summary>
    /// Subclasses must supply FindCenterClick. The icon, tooltip and enabled state of the
    /// find-center button all depend on m_haveFindCenter.
    /// </summary>
    public abstract class CBaseCalibration : CAbstractCalibration
    {
        #region override functions
        /// <summary>
        /// Called by the FindCenter button handler; each subclass decides what finding the centre
        /// does.
        /// </summary>
        protected abstract void FindCenterClick();
        protected WorkOffsets m_myLocalWorkOffset = new WorkOffsets();
        /// <summary>
        /// Shown only when m_haveFindCenter is true; otherwise GetFindCenterIcon returns the blank
        /// icon.
        /// </summary>
        protected Icon m_calFindCenterIcon = null;
        protected String m_calFindCenterTooltip = null;
        /// <summary>
        /// One instance is created in the constructor and filled by LoadCalibrationTestValues. The
        /// CalibrationTest form gets this same object to edit. UpdateCommand and
        /// UpdateCalibrateTestSettingOnScreen read it.
        /// </summary>
        protected CalibrationSetup m_calibrationSetup = null;

        public CBaseCalibration()
        {
            // Must be created before LoadCalibrationTestValues, which writes straight into it.
            m_calibrationSetup = new CalibrationSetup();
            LoadCalibrationTestValues();
            LoadProbeQuery = baseCal_LoadProbeQuery;
        }

        /// <summary>
        /// Typed view of m_baseForm. The `as` cast yields null when the base form is some other
        /// type, and callers test for that null.
        /// </summary>
        protected Form_Base_Calibration m_frm
        {
            get
            {
                return m_baseForm as Form_Base_Calibration;
            }
            set
            {
                m_baseForm = value;

            }
        }
        protected virtual Icon GetFindCenterIcon() { return m_haveFindCenter ? m_calFindCenterIcon : ImageResource.IconResource.blank; }
        protected virtual String GetFindCenterTooltip() { return m_haveFindCenter ? m_calFindCenterTooltip : ""; }
        /// <summary>
        /// Clears every input, then refills feed rate and prehit from the global traverse feed and
        /// sphere prehit instead of leaving them empty. Does nothing if no form exists.
        /// </summary>
        protected void ClearCalibrationData()
        {
            if (m_frm != null)
            {
                m_frm.ClearAllInput();
                var globalMana = Core.GlobalManager;
                m_frm.FeedRate = globalMana.TraverseFeedRate;
                m_frm.Prehit = globalMana.SpherePreHit;
            }
        }
        /// <summary>
        /// Public entry that pushes artifact centre, diameter, table angles and work offset into
        /// the form. It is a no-op before the form is created.
        /// </summary>
        public void UpdateToolInformation(double[] center, double diameter, double[] tableAngles, string workoffsetname)
        {
            if (m_frm == null)
                return;
            m_frm.set_ToolCenter(center);
            m_frm.ToolDiameter = diameter;
            m_frm.TableAngles = tableAngles;

            m_frm.LocateActiveWorkOffset(workoffsetname);

            
        }
        /// <summary>
        /// An empty code returns without changing anything. A named offset has its machine axes
        /// read and is recorded as the counter manager's user selection. The counter name instead
        /// reads the ConstCounter offset, makes it the global active work offset and clears the
        /// user selection. Only the counter branch changes the active work offset.
        /// </summary>
        protected void UpdateLocalMachineInfo(string gCode) 
        {
            if (gCode == string.Empty)
                return; 

            string selectedWko;
            var workMana = Core.MachineManager;
            // Default name used by the counter branch below; the other branch replaces it with the
            // given code.
            selectedWko = GlobalConstParameters.ConstCounter;
            Kinematics.MachineAxes machAxes = new Kinematics.MachineAxes();

            if (gCode != GlobalConstParameters.CounterName)
            {
                selectedWko = gCode;
                workMana.GetMachineWorkOffset(selectedWko, ref machAxes);
                var myWorkoffset = new WorkOffsets()
                {
                    gAxes = machAxes,
                    gName = selectedWko
                };
                // The null-conditional call skips the update when no counter manager exists.
                Global.get_CounterManager()?.set_UserSelectedWorkoffset(gCode);
            }
            else
            {
                workMana.GetMachineWorkOffset(selectedWko, ref machAxes);
                var myWorkoffset = new WorkOffsets()
                {
                    gAxes = machAxes,
                    gName = selectedWko
                };
                Core.GlobalManager.ChangeActiveWorkOffset(myWorkoffset);
                Global.get_CounterManager()?.set_UserSelectedWorkoffset(string.Empty);
            }

        }
        /// <summary>
        /// The base allows every stage. Subclasses override it to block either the commit in
        /// PressOK (Statistic) or the start of a learning run (Learning).
        /// </summary>
        protected virtual bool CheckValidation(CommandTestStage testStage)
        {
            bool IsOK = true;

            return IsOK;
        }

        /// <summary>
        /// Replaces the button bar with a confirm/cancel pair; ButtonYes_Click and ButtonNo_Click
        /// handle the answer.
        /// </summary>
        void baseCal_LoadProbeQuery()
        {
            CreateInformationQueryButtons(eButtonInformationType.eYesNo, new object[2] { GlobalResource.StringRes.PCD_CONFIRM, GlobalResource.StringRes.PCD_CANCEL });
            RefreshButtonLayout(true);
            return;
        }
        /// <summary>
        /// Builds the full button set. ButtonYes_Click and ButtonNo_Click call it again to restore
        /// it after a query. Without find-center, the tooltip falls back to PCD_NONE.
        /// </summary>
        protected override void InitializeIcons()
        {
            SetupFormIcons(new ButtonDefinition[]
            {                
                new ButtonDefinition(eButtonNames.ViewReport.ToString(),            ImageResource.IconResource.Report_96,            eButtonType.eCommon,      GlobalResource.StringRes.PCD_VIEW_CAL_REPORT,  ViewCalReport_Click),
                new ButtonDefinition(eButtonNames.FindCenter.ToString(),            GetFindCenterIcon(),                       eButtonType.eCommon,      m_haveFindCenter?GetFindCenterTooltip():GlobalResource.StringRes.PCD_NONE,       FindCenter_Click),             
                new ButtonDefinition(eButtonNames.ShowDetails.ToString(),           ImageResource.IconResource.ShowDetail,           eButtonType.eCommon,      GlobalResource.StringRes.PCD_CALIBRATION_SHOW_DETAIL,   ShowDetails_Click),         
           
                new ButtonDefinition(eButtonNames.SelWko.ToString(),                ImageResource.IconResource.WORKOFFSET_SELECT_96,           eButtonType.eCommon,      GlobalResource.StringRes.PCD_SELECT_WORK_OFFSET,   SelectWko_Click),              
                new ButtonDefinition(eButtonNames.TestSetup.ToString(),             ImageResource.IconResource.Interface_measureSetup_96,            eButtonType.eCommon,      GlobalResource.StringRes.PCD_CAL_TEST_SETTINGS,    TestSettings_Click),               

                new ButtonDefinition(eButtonNames.StartMeasure.ToString(),          ImageResource.IconResource.Measure_startMeasure_96,     eButtonType.eStart,       GlobalResource.StringRes.PCD_EXECUTE_COMMAND,          StartMeasure_Click),            // start measure
                new ButtonDefinition(eButtonNames.Cancel.ToString(),                ImageResource.IconResource.Program_cancel_96,            eButtonType.eGrouped,     GlobalResource.StringRes.PCD_CANCEL_ALL,          Cancel_Click),                  // cancel
           
                new ButtonDefinition(eButtonNames.DeleteData.ToString(),            ImageResource.IconResource.Program_delete_96,           eButtonType.eCommon,      GlobalResource.StringRes.PCD_CLEAR_CALIBRATION_INFO, ClearData_Click),                 // clear cal
                new ButtonDefinition(eButtonNames.Help.ToString(),                  ImageResource.IconResource.HELP,                            eButtonType.eHelp,        string.Empty, ViewHelp_Click),      // help
                new ButtonDefinition(eButtonNames.Return.ToString(),                ImageResource.IconResource.Return_96,        eButtonType.eReturn,      GlobalResource.StringRes.PCD_RETURN, Return_Click),          // return

            });


            // Runs after the base set is built, so subclasses can adjust any button defined above.
            CustomizeIcons();
        }
        protected void SelectWorkOffset()
        {
            if (m_frm != null)
            {
                m_frm.set_WorkOffset();
                return;
            }
        }
        /// <summary>
        /// The click handlers return eNone because none of them changes the button layout.
        /// </summary>
        private eEventType FindCenter_Click()
        {
            FindCenterClick();
            return eEventType.eNone;
        }
        private eEventType ShowDetails_Click()
        {
            ShowDetail();
            return eEventType.eNone;
        }
        private eEventType TestSettings_Click()
        {
            // The dialog gets the shared m_calibrationSetup, so its edits reach the next
            // UpdateCommand directly.
            CalibrationTest calForm = new CalibrationTest(m_calibrationSetup);
            calForm.ShowForm(this);
            OpenNewFormNotify(calForm);
            return eEventType.eNone;
        }
        private eEventType SelectWko_Click()
        {
            SelectWorkOffset();
            return eEventType.eNone;
        }
        private eEventType ClearData_Click()
        {
            ClearCalibrationData();
            return eEventType.eNone;
        }

        private eEventType ViewCalReport_Click()
        {
            // Before the command completes, the command's tip is replaced with the stored
            // full-calibration tip for m_calType, so the report shows that tip instead.
            if (m_command.Status != CommandStatus.Completed)
                m_command.Tip = Core.TipManager.GetSpecialTypeFullCalTip(m_calType);
            CalReport rpt = new CalReport(m_command);
            rpt.ShowForm(this);
            OpenNewFormNotify(rpt);
            return eEventType.eNone;
        }
        /// <summary>
        /// Restores the main buttons first. It runs the probe load only for a LoadProbe operation,
        /// then cancels the operation to leave query mode and refreshes. eButtonChanged tells the
        /// caller the layout was rebuilt.
        /// </summary>
        protected override eEventType ButtonYes_Click()
        {
            eEventType eventType = eEventType.eButtonChanged;
            InitializeIcons();

            if (m_operation == OperationType.LoadProbe)
            {
                ExecuteLoadProbe();
                CancelOperation();
            }
            TriggerUI();
            return eventType;
        }

        /// <summary>
        /// Same as Yes, but no probe load; the pending operation is just dropped.
        /// </summary>
        protected override eEventType ButtonNo_Click()
        {
            eEventType eventType = eEventType.eButtonChanged;
            InitializeIcons();
            CancelOperation();
            TriggerUI();
            return eventType;

        }
        #endregion

        #region Function
        protected override void PressCancel()
        {

        }
        /// <summary>
        /// Returning stores the current form inputs as this calibration type's defaults.
        /// </summary>
        protected override void PressReturn()
        {
            SaveAsDefault();
        }
        /// <summary>
        /// Steps in order: record the global active work offset name as the counter selection, stop
        /// execution, clear Core, close the command, reload the probe, destroy this screen, then
        /// show and announce the parent.
        /// </summary>
        protected override void ExitForm()
        {
            var counterMana = Global.get_CounterManager();
            counterMana?.set_UserSelectedWorkoffset(globalManager.ActiveWorkOffset.gName);

            CancelExecuting();

            Core.Clear();
            m_command?.CloseCommand();
            var tip = Core.TipManager;
            tip.ReloadProbe();
            Destroy();
            var parentForm = GetParentForm();
            parentForm.ShowForm(null);
            OpenNewFormNotify(parentForm);
            return;
        }

        /// <summary>
        /// The form is rebuilt when it is missing or its handle is gone. Only a rebuilt form is
        /// refilled from settings and the stored tip; reopening a live form keeps its values. The
        /// base ShowForm runs only when a parent is given.
        /// </summary>
        public override void ShowForm(baseCode parent)
        {
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Form_Base_Calibration(m_cmdType);

                CreateFormEvent();
                UpdateCalibrateTestSettingOnScreen();
                UpdateProbeInfoOnScreen();
            }
            m_frm.CheckCounterExist(); 
            if (parent != null)
                base.ShowForm(parent);
            m_frm.Show();

            // Runs after Show so the work offset the form has located is applied to the machine
            // state.
            UpdateLocalMachineInfo(m_frm.workOffsetName);

            m_frm.ValidateInputs(true);
            m_frm.SetDefaultFocus();
        }

        /// <summary>
        /// Re-applies machine work-offset state whenever the form reports a new selection.
        /// </summary>
        private void m_frm_eventSelectWorkOffset()
        {
            UpdateLocalMachineInfo(m_frm.workOffsetName);
        }

        /// <summary>
        /// NeedUpdateUI is cleared while the five test values are assigned and set again only after
        /// the last one.
        /// </summary>
        public void UpdateCalibrateTestSettingOnScreen()
        {
            m_frm.NeedUpdateUI = false;
            m_frm.TipDiameterTolerance = m_calibrationSetup.TipDiameterTolerance;
            m_frm.TipOffset_NominalTest = m_calibrationSetup.TipOffsetNominalTest;
            m_frm.TipOffset_Tolerance = m_calibrationSetup.TipOffsetTolerance;
            m_frm.FormErrorTolerance = m_calibrationSetup.FormErrorTolerance;
            m_frm.FormErrorNominal = m_calibrationSetup.FormErrorNominal;
            m_frm.NeedUpdateUI = true;
        }

        /// <summary>
        /// Chooses the tip to show: the current orientation tip, replaced by the stored Star or
        /// Sphere full-cal tip for those command types when one exists. With no tip it returns
        /// false. Otherwise it loads saved defaults, then overwrites them with the tip's own data
        /// only for a real tip that is calibrated for this calibration type.
        /// </summary>
        public virtual bool UpdateProbeInfoOnScreen()
        {
            m_frm.NeedUpdateUI = false;
            var tipMana = Core.TipManager;
            var def_tip = tipMana.GetCurrentOrientationTip();
            TipObject tmpTip = null;
            if (m_cmdType == CommandType.CalFullTipStar)
            {
                tmpTip = tipMana.GetSpecialTypeFullCalTip(CalType.Star);
            }
            else if (m_cmdType == CommandType.CalFullTipSphere)
            {
                tmpTip = tipMana.GetSpecialTypeFullCalTip(CalType.Sphere);
            }

            if (tmpTip != null)
                def_tip = tmpTip;

            if (def_tip == null)
                return false;

            var defMana = Core.DefaultSetting;
            var calType = m_calType;

            // Saved defaults fill centre, angles, diameter, offset, prehit and feed. Values of
            // zero or less are then replaced with the global ones below.
            if (defMana.LoadCalDefault(calType))
            {
                m_frm.set_ToolCenter(defMana.ArtifactCenter);
                m_frm.TableAngles = defMana.ABCAngles;
                m_frm.ToolDiameter = defMana.ArtifactDiameter;
                m_frm.LocateActiveWorkOffset(defMana.WorkOffsetName);

                m_frm.Prehit = defMana.PrehitDistance;
                m_frm.FeedRate = defMana.FeedRate;
            }

            if (m_frm.FeedRate <= 0)
                m_frm.FeedRate = globalManager.TraverseFeedRate;
            if (m_frm.Prehit <= 0)
                m_frm.Prehit = globalManager.SpherePreHit;

            // Starts with the not-calibrated text; it is replaced below only for a valid
            // calibrated tip with a real date.
            m_frm.CalibratedDate = StringRes.MSG_PROBE_NOT_CAL;
            m_frm.ProbePocket = tipMana.PocketNumber;
            m_frm.ProbeName = SpindleUntity.GetProbeDisplayNameFromFileName(tipMana.FileName);
            m_frm.TipDiameterNominal = def_tip.Diameter_Nominal;

            // Requires pocket >= 0, a non-virtual tip, IsCalibrated, and a matching calibration
            // type. For example, pocket -1 or a Star tip on a Sphere screen returns false and
            // leaves the defaults shown.
            if (!(tipMana.PocketNumber >= 0 && !def_tip.isVirtualTip && def_tip.IsCalibrated) || def_tip.TipCalType != calType)
            {
                return false;
            }

            // Dates not later than DateTime_InitCalibration count as never calibrated, so the
            // not-calibrated text stays.
            if (def_tip.CalibrationTime.CompareTo(DefaultValues.DateTime_InitCalibration) > 0)
            {
                if(def_tip.UseVectorComp)
                    m_frm.CalibratedDate = string.Format(StringRes.MSG_TIP_CAL_COMP_INFO, def_tip.CalibrationTime.ToString());
                else
                    m_frm.CalibratedDate = string.Format(StringRes.MSG_TIP_CAL_TIME_INFO, def_tip.CalibrationTime.ToString());
            }
            m_frm.FormError = def_tip.FormError;
            m_frm.TipOffset_Measured = def_tip.Probe_Offset_Measured;
            m_frm.TipDiameterActual = def_tip.Diameter_Measured;
            m_frm.set_ToolCenter(def_tip.ArtifactCenter);
            m_frm.TableAngles = def_tip.RotaryABC;
            // The tip stores the artifact radius but the form shows a diameter, e.g. radius 12.7
            // becomes 25.4.
            m_frm.ToolDiameter = def_tip.ArtifactRadius * 2;
            m_frm.LocateActiveWorkOffset(def_tip.UsedWorkoffset);
            m_frm.NumberOfPoints = def_tip.NumberOfPointsOnEquator;
            m_frm.NeedUpdateUI = true;
            return true;
        }

        /// <summary>
        /// Copies form inputs into the command and registers it as the programs manager's learning
        /// command. FindCenter is reset to false on every call, and the method returns true.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            var progOper = get_ProgramsManager();
            var cal = m_command;
            progOper.LearningCommand = cal;
            var mp = new MotionParameters()
            {
                m_moveSpeed = m_frm.FeedRate,
                m_prehit = m_frm.Prehit
            };
            cal.MotionParams = mp;
            cal.NominalDiameter = m_frm.ToolDiameter;
            cal.NominalMeasurePoint = m_frm.get_ToolCenter();
            (cal as NCLiteCore.Commands.CalibrationCommand.CommandCalibration).NumberOfPointsOnEquator = m_frm.NumberOfPoints;

            var macMana = Core.MachineManager;
            cal.WorkOffset = macMana.GetWorkOffset(m_frm.workOffsetName);

            cal.FindCenter = false;
            // Index 0, 1 and 2 are X, Y and Z, so both arrays need at least three elements.
            if (m_calibrationSetup != null)
            {
                cal.CalibrationNominalX = m_calibrationSetup.TipOffsetNominalTest[0];
                cal.CalibrationNominalY = m_calibrationSetup.TipOffsetNominalTest[1];
                cal.CalibrationNominalZ = m_calibrationSetup.TipOffsetNominalTest[2];
                cal.CalibrationToleranceX = m_calibrationSetup.TipOffsetTolerance[0];
                cal.CalibrationToleranceY = m_calibrationSetup.TipOffsetTolerance[1];
                cal.CalibrationToleranceZ = m_calibrationSetup.TipOffsetTolerance[2];
                cal.CalibrationToleranceD = m_calibrationSetup.TipDiameterTolerance;
                cal.CalibrationToleranceF = m_calibrationSetup.FormErrorTolerance;
            }

            return true;

        }
        /// <summary>
        /// Toggles the detail panel on each call.
        /// </summary>
        protected void ShowDetail()
        {
            if (m_frm.ShowDetail)
                m_frm.ShowDetail = false;
            else
                m_frm.ShowDetail = true;
        }
        /// <summary>
        /// True only when the command's tip is calibrated and its type matches the command: Sphere
        /// for CalFullTipSphere, Star for CalFullTipStar. Any other command type gives false.
        /// TriggerUI uses it to enable View Report.
        /// </summary>
        bool IsReportOK()
        {
            var retVal = false;
            var def = m_command.Tip;

            if (m_command != null)
            {
                if (m_command.Type == CommandType.CalFullTipSphere)
                {
                    if (def != null && def.IsCalibrated && def.TipCalType == CalType.Sphere)
                    {
                        retVal = true;
                    }
                }
                else if (m_command.Type == CommandType.CalFullTipStar)
                {
                    if (def != null && def.IsCalibrated && def.TipCalType == CalType.Star)
                    {
                        retVal = true;
                    }
                }

            }
            return retVal;
        }
        /// <summary>
        /// Two paths. A completed, learned command that passes Statistic validation is committed:
        /// the probe type is set, the tip is saved, the result is logged and the default UI is
        /// returned. Any other case pushes the form into the command, clears the date and starts
        /// the machine if Learning validation passes. That path returns null and stays on screen.
        /// </summary>
        protected override baseCode PressOK()
        {
            var tipMana = Core.TipManager;
            baseCode form = null;

            // Defaults are saved whenever learning is complete, even when the commit below is
            // skipped.
            if (m_command.IsLearnCompleted)
                SaveAsDefault();

            if (m_command != null && m_command.IsLearnCompleted && m_command.Status == CommandStatus.Completed)
            {
                if (CheckValidation(CommandTestStage.Statistic))
                {
                    tipMana.ProbeCalType = m_calType;
                    // The tip is written to the probe file only when it matches the spindle. The
                    // result is still logged and the screen still closes otherwise.
                    if (tipMana.IsTipMatchSpindle())
                    {
                        SaveAndRefreshActiveProbeInProgram();
                    }

                    var probObj = m_command.Tip;
                    InfoManager.AddInformation(StringRes.MSG_PROBE_CALI_DATETIME_TYPE, new object[] { probObj.CalibrationTime, probObj.TipCalType.ToString() });
                    Destroy();
                    form = Global.gDefaultUI;
                    form.ShowForm(null);
                    return form;
                }

            }
            UpdateCommand(false);
            m_frm.ClearCalibrateDate();
            if (CheckValidation(CommandTestStage.Learning))
            {
                PrepareMachineRunning();
            }
            return form;
        }

        protected virtual void Findcenter()
        {

        }
        /// <summary>
        /// Test settings come from the user's settings file. If the file is missing or LoadFile
        /// returns false, tolerances become zero and the nominal offset comes from the default tip.
        /// DiameterNominal is always overwritten from the default tip, even after a good load.
        /// </summary>
        protected void LoadCalibrationTestValues()
        {
            var fileName = LocalUserPath + ConstantDef.PCD_CALIBRATION_TEST_SETTING_FILE;
            var isFileExist = false;
            try
            {
                isFileExist = File.Exists(fileName);
            }
            catch (FileNotFoundException fnf)
            {
                Bugout.WriteException(fnf);
                Bugout.CreateException(fnf);
            }

            if (isFileExist)
            {
                isFileExist = m_calibrationSetup.LoadFile(fileName);
            }
            if (!isFileExist)
            {
                m_calibrationSetup.TipOffsetTolerance = new double[3] { 0.0, 0.0, 0.0 };
                m_calibrationSetup.TipOffsetNominalTest = Core.TipManager.GetDefaultTip().Probe_Offset_Nominal;
                m_calibrationSetup.TipDiameterTolerance = 0;
                m_calibrationSetup.DiameterNominal = 0;
                m_calibrationSetup.FormErrorTolerance = 0;
            }
            m_calibrationSetup.DiameterNominal = Core.TipManager.GetDefaultTip().Diameter_Nominal;
        }
        /// <summary>
        /// Marks the tip as real before AddOrReplace, sets its work offset name, drops the none
        /// tip, writes the probe file, and only then makes the programs manager switch probes.
        /// </summary>
        protected void SaveAndRefreshActiveProbeInProgram()
        {
            var tipMana = Core.TipManager;

            m_command.Tip.isVirtualTip = false;
            tipMana.AddOrReplace(m_command.Tip);
            m_command.Tip.UsedWorkoffset = m_command.WorkOffset.gName;
            tipMana.ClearNoneTip();
            tipMana.SaveProbeFile();

            Core.ProgramsManager.ChangeProbe(Core.TipManager);

        }
        /// <summary>
        /// CalibrationPasses replaces the array through out, so the initial all-true values are
        /// never read. Any false entry fails the whole test: {true, true, false, true, true} stops
        /// at index 2 and returns false.
        /// </summary>
        protected bool TestCalibration()
        {
            var calibrated = true;

            var cal = new bool[5] { true, true, true, true, true };
            m_command.CalibrationPasses(out cal);
            for (int i = 0; i < cal.Length; i++)
            {
                if (cal[i] == false)
                {
                    calibrated = false;
                    break;
                }
            }

            return calibrated;
        }
        /// <summary>
        /// Saved under Sphere for CalFullTipSphere and under Star for every other command type.
        /// </summary>
        protected void SaveAsDefault()
        {
            var def = new DefaultSetting();

            def.ArtifactCenter = m_frm.get_ToolCenter();
            def.ABCAngles = m_frm.TableAngles;
            def.ArtifactDiameter = m_frm.ToolDiameter;
            def.WorkOffsetName = m_frm.workOffsetName;
            def.FeedRate = m_frm.FeedRate;
            def.PrehitDistance = m_frm.Prehit;

            def.SaveCalDefault(m_cmdType == CommandType.CalFullTipSphere ? CalType.Sphere : CalType.Star);
        }
        /// <summary>
        /// Shows the measured diameter, offset and form error. The command's form error is also
        /// copied onto the tip object, so it travels with the tip when saved. Returns whether every
        /// check passed.
        /// </summary>
        protected override bool MotionComplete(TipManager probeObj, TipObject tipObj)
        {
            m_frm.UpdateMachineStatusInfo(StringRes.MSG_CALIBRATION_INFO_SUCCESS);
            m_frm.TipDiameterActual = tipObj.Diameter_Measured;
            m_frm.TipOffset_Measured = tipObj.Probe_Offset_Measured;
            m_frm.FormError = m_command.FormError;
            tipObj.FormError = m_command.FormError;
            if(tipObj.UseVectorComp)
                m_frm.CalibratedDate = string.Format(StringRes.MSG_TIP_CAL_COMP_INFO, tipObj.CalibrationTime.ToString());
            else
                m_frm.CalibratedDate = string.Format(StringRes.MSG_TIP_CAL_TIME_INFO, tipObj.CalibrationTime.ToString());

            return TestCalibration();
        }
        /// <summary>
        /// Returns early when no command or live form exists, or while a query button set is
        /// showing, so the query buttons are not overwritten. Every button is disabled first, and
        /// Help is then re-enabled.
        /// </summary>
        protected override void TriggerUI()
        {
            var cmdFeature = m_command;
            if (cmdFeature == null || m_frm == null || !m_frm.IsHandleCreated)
                return;

            if (FormButtonType != eButtonInformationType.eNone)
                return;
            SetAllButtonsEnabled(false);
            searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;

            // While the probe moves or the monitor runs, only Cancel and Help work and the input
            // controls are locked.
            if (cmdFeature.IsProbeMoving || IsMonitorStart || WaitForMonitorStart)
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Measure_startMeasure_96;
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;

                EnableUIControls(false);
                RefreshButtonLayout(false);
            }
            else
            {
                GuideInfo = cmdFeature.GuideMessage;
                // Once learning is complete, the Start button's tooltip and icon change to show
                // that the next press confirms and saves instead of measuring.
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = cmdFeature.IsLearnCompleted ? StringRes.PCD_CONFIRM_CALIBRATION : StringRes.PCD_EXECUTE_COMMAND;
                searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = m_command.Status == CommandStatus.Completed ? IconResource.Setup_applyChanges_96 : IconResource.Measure_startMeasure_96;

                if (IsReportOK())
                    searchButtonBy(eButtonNames.ViewReport.ToString()).Enabled = true;
                if (cmdFeature.ShowCancelButton)
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                searchButtonBy(eButtonNames.ShowDetails.ToString()).Enabled = true;

                // Start Measure is enabled only when the form reports its parameters ready.
                if (m_frm.IsParametersReady)
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;

                if (cmdFeature.IsLearnCompleted && cmdFeature.Status == CommandStatus.Completed)
                {
                    GuideInfo = m_frm.IsParametersReady ? StringRes.MSG_SAVE_CAL_RESULTS : cmdFeature.GuideMessage;
                }

                EnableUIControls(true);
                if (m_haveFindCenter)
                    searchButtonBy(eButtonNames.FindCenter.ToString()).Enabled = true;
                searchButtonBy(eButtonNames.TestSetup.ToString()).Enabled = true;
                // Work-offset selection stays disabled in this state.
                searchButtonBy(eButtonNames.SelWko.ToString()).Enabled = false;
                searchButtonBy(eButtonNames.DeleteData.ToString()).Enabled = true;
                EnableButton(eButtonNames.Return.ToString(), true);
                RefreshButtonLayout(false);

            }
        }
        /// <summary>
        /// Minimizing is passed to the frame as a Minimize event.
        /// </summary>
        protected override void MinimizeNcGage()
        {
            NotifyFrameWithEvent(new FormEventArgs(this, EventType.Minimize));
        }
        #endregion 

    }


}
