/*
 * Runs the calibration landing screen: it lists probe files from the public probe folder, previews
 * the selected probe, and opens the individual calibration screens. Each calibration button
 * handler closes this menu, builds the next controller, or a CFeature for command-based screens,
 * shows it with this menu as its parent and announces it through OpenNewFormNotify. Licensed tools
 * do nothing when their license check fails. InitializeIcons decides which buttons exist from the
 * machine's spindle, table, wrist and rotation-axis counts, and TriggerScreenUI decides which of
 * them are enabled. Choosing a file in the list loads it into a separate TipManager for preview
 * and leaves Core.TipManager unchanged.
 */
using System.Windows.Forms;
using Utilities;
using NCLiteUI.Forms;
using Utility.NC.Metrology;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.Calibration;
using NCLiteUI.Code.Measure;
using NCLiteUI.Code.WorkOffset;
using static Utilities.NCGUtility;
using LicenseModelLib;
using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using GlobalResource;
using HelperLib.Constant;
using System.Collections.Generic;

namespace NCLiteUI.Code.Calibration
{
    public class CalibrationMenu : baseCode
    {
        /// <summary>
        /// Probe file names found by the last RefreshListView scan and handed to the form's list.
        /// </summary>
        private string[] m_FileList;
        /// <summary>
        /// Landing form, replaced with a new instance on every ShowForm.
        /// </summary>
        protected CalibrationLanding m_frm = null;
        /// <summary>
        /// seleted probe in form 
        /// </summary>
        private TipManager m_SelectedProbe = null;

        public CalibrationMenu()
        {
            this.m_helpContent = "start.htm#Calibration";
        }

        /// <summary>
        /// Always builds a fresh CalibrationLanding and disposes an earlier live one, so the list
        /// and inputs start over each time the menu is shown.
        /// </summary>
        public override void ShowForm(baseCode parent)
        {
            if ((this.m_frm != null && this.m_frm.IsHandleCreated))
            {
                this.m_frm.Dispose();
            }

            this.m_frm = new CalibrationLanding(); 
            this.m_frm.Show();
            // The probe-change handler is attached after Show. The gadget first shows the probe
            // from Core.TipManager; later list selections re-initialise it with the previewed
            // probe.
            this.m_frm.frmEventProbeChange = new ancestorForm.InvokingObject(m_frm_gEventProbeChange);

            if (this.m_frm.ProbeGadget != null)
            {
                this.m_frm.ProbeGadget.Init(Core.TipManager);
            }

            // RefreshListView runs after the base setup, so the probe list is filled and the
            // inputs are cleared on the final form.
            base.ShowForm(parent);
            this.RefreshListView();
            this.m_SelectedProbe = null;

            ProgramTreeView treeView = (base.programViewObj).get_TreeViewObj();
            treeView.SelectLastNode();

            // The caption shows the display name of Core.TipManager's file, not the file previewed
            // in the list.
            this.m_frm.FileName = SpindleUntity.GetProbeDisplayNameFromFileName(Core.TipManager.FileName);
        }

        public override ancestorForm GetFormObject()
        {
            return this.m_frm;
        }

        public override void RefreshTreeView()
        {
            ProgramTreeView progTreeView = programViewObj.get_TreeViewObj();       
            if (progTreeView != null)
            {
                progTreeView.RefrenshTreeNodes();
            }
        }

        /// <summary>
        /// A sub spindle counts only on a machine with more than three axes that also reports one.
        /// </summary>
        private bool HasSubSpindle()
        {
            MachineManager machineManager = Core.MachineManager;

            return (machineManager.IsAxesMoreThan3Machine && machineManager.HasSubSpindle);
        }

        /// <summary>
        /// True when a sub spindle exists but the current program's HasSpindle is false. With no
        /// current program the result is false.
        /// </summary>
        private bool NeedSubSpindle()
        {
            Program program = ProgramsManager.GetCurrentProgram();

            return (HasSubSpindle() && program != null && !program.HasSpindle);
        }

        public override bool IsConfirmSetup()
        {
            return false;
        }

        public override bool IsConfirmHome()
        {
            return false;
        }

        /// <summary>
        /// initialize the icons
        /// </summary>
        protected override void InitializeIcons()
        {
            List<ButtonDefinition> definition_list = new List<ButtonDefinition>();

            // The spindle button is built only when a sub spindle exists; otherwise its slot in
            // the list holds null.
            ButtonDefinition subspindle = HasSubSpindle() ? new ButtonDefinition(eButtonNames.SelectSpindle.ToString(), IconResource.SPINDLE_SELECTION, eButtonType.eCommon, StringRes.PCD_TITLE_SELECT_SPINDLE, new ButtonDefinition.EventClick(this.SelectSpindle_Click)) : null;

            definition_list.AddRange(new ButtonDefinition[]
               {
                   new ButtonDefinition(eButtonNames.ProbeSetup.ToString(), IconResource.PROBE, eButtonType.eCommon, StringRes.MSG_SELECT_PROBE, new ButtonDefinition.EventClick(this.ProbeSetup_Click)),

                   subspindle,

                   new ButtonDefinition(eButtonNames.SphereCal.ToString(), IconResource.Calibrate_sphereCalibration_96, eButtonType.eCommon, StringRes.PCD_TITLE_SPHERE_CALIBRATION, new ButtonDefinition.EventClick(this.SphereCal_Click)),
                   new ButtonDefinition(eButtonNames.RingCal.ToString(), IconResource.Calibrate_ringCalibration_96, eButtonType.eCommon, StringRes.PCD_RING_CALIBRATION, new ButtonDefinition.EventClick(this.RingCal_Click)),
                   new ButtonDefinition(eButtonNames.ProbeLen.ToString(), IconResource.SetProbeLength, eButtonType.eCommon, StringRes.PCD_SET_PROBE_LENGTH, new ButtonDefinition.EventClick(this.ProbeLenRefinement_Click)),

                   new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(this.ViewHelp_Click)),
                   new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, new ButtonDefinition.EventClick(this.Return_Click))
               });

            // Rotary table, mill-turn probe and write-variable buttons are appended after Return,
            // each only when the machine has tables, wrists or rotation axes respectively.
            // TriggerScreenUI sets their enabled state.
            MachineManager machineManager = Core.MachineManager;
            ButtonDefinition buttonDefinition = null;
            if (machineManager.NumTables > 0)
            {
                buttonDefinition = new ButtonDefinition(eButtonNames.RotaryTable.ToString(), IconResource.ROTARY_TABLE_CALIBRATION_96, eButtonType.eCommon, StringRes.PCD_ROT_TABLE_CALIBRATION, new ButtonDefinition.EventClick(this.RotTableCal_Click));
                definition_list.Add(buttonDefinition);
            }

            if (machineManager.NumWrists > 0)
            {
                buttonDefinition = new ButtonDefinition(eButtonNames.MillturnProbeCal.ToString(), IconResource.Millturn_Probe_Cal, eButtonType.eCommon, StringRes.PCD_TITLE_MILL_TURN_PRB_CAL, new ButtonDefinition.EventClick(this.MillturnProbeCal_Click));
                definition_list.Add(buttonDefinition);
            }

            if (machineManager.NumRotationAxes > 0)
            {
                buttonDefinition = new ButtonDefinition(eButtonNames.WriteVariable.ToString(), IconResource.WriteRTVariable, eButtonType.eCommon, StringRes.PCD_TITLE_WRITE_ROTARY_CAL_DATA_TO_CONTROL, new ButtonDefinition.EventClick(this.WriteVar_Click));
                definition_list.Add(buttonDefinition);
            }

            this.SetupFormIcons(definition_list);

            this.CustomizeIcons();
        }

        /// <summary>
        /// Closes the menu, then opens the select-spindle feature. It opens in create mode when a
        /// spindle still has to be chosen, otherwise in edit mode on the program's first
        /// select-spindle command. With no such command, the CFeature is never shown but is still
        /// passed to OpenNewFormNotify.
        /// </summary>
        private eEventType SelectSpindle_Click()
        {
            this.Destroy();

            CFeature cmd = null;
            if (cmd == null)
            {
                cmd = new CFeature();
            }

            if (NeedSubSpindle())
            {
                cmd.ShowFeature(this, CommandType.CTSelectSpindle, FormStatus.eCreate, null);
            }
            else
            {
                Program program = ProgramsManager.GetCurrentProgram();
                List<Command> commandList = program.getCommandsByType(CommandType.CTSelectSpindle);
                if (commandList.Count > 0)
                {
                    cmd.ShowFeature(this, CommandType.CTSelectSpindle, FormStatus.eEdit, commandList[0]);
                }
            }

            base.OpenNewFormNotify(cmd);

            return eEventType.eNone;
        }

        /// <summary>
        /// Edits the first probe-setup command only when the program has a work offset and such a
        /// command exists. Otherwise the setup screen opens with this controller's EditingStatus
        /// and no command.
        /// </summary>
        private eEventType ProbeSetup_Click()
        {
            this.Destroy();

            CFeature cmd = new CFeature();
            Program program = ProgramsManager.GetCurrentProgram();
            List<Command> commandList = program.getCommandsByType(CommandType.CTPrbSetupInfo);
            if (program.HasWorkOffset && commandList.Count > 0)
            {
                cmd.ShowFeature(this, CommandType.CTPrbSetupInfo, FormStatus.eEdit, commandList[0]);
            }
            else
                cmd.ShowFeature(this, CommandType.CTPrbSetupInfo, this.EditingStatus, null);

            base.OpenNewFormNotify(cmd);

            return eEventType.eNone;
        }

        /// <summary>
        /// Sphere calibration has no license gate here; the new controller gets this menu as its
        /// parent.
        /// </summary>
        private eEventType SphereCal_Click()
        {
            this.Destroy();

            baseCode cal = new CSphereCalibration();
            cal.ShowForm(this);

            OpenNewFormNotify(cal);

            return eEventType.eNone;
        }

        /// <summary>
        /// When IMRingCal is not enabled, the click is ignored and the menu stays open, since
        /// Destroy is called only inside the check.
        /// </summary>
        private eEventType RingCal_Click()
        {
            LicenseCategory licensedFunction = LicenseCategory.Instance;
            bool ringcal = licensedFunction.FunctionEnabled(eNCGFunctions.IMRingCal);
            if (ringcal)
            {
                this.Destroy();

                baseCode ringCal = new CRingCalibration();
                ringCal.ShowForm(this);

                OpenNewFormNotify(ringCal);
            }
         
            return eEventType.eNone;
        }

        /// <summary>
        /// Probe length has no license gate; CSetProbeLength is shown with this menu as its parent.
        /// </summary>
        private eEventType ProbeLenRefinement_Click()
        {
            this.Destroy();

            baseCode setPrbLen = new CSetProbeLength();
            setPrbLen.ShowForm(this);

            OpenNewFormNotify(setPrbLen);

            return eEventType.eNone;
        }

        /// <summary>
        /// Requires IMRotaryTableCal at the current FunctionLevel; otherwise nothing happens and
        /// the menu stays open.
        /// </summary>
        private eEventType RotTableCal_Click()
        {
            bool ret = LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.IMRotaryTableCal, LicenseCategory.Instance.FunctionLevel);
            if (ret)
            {
                this.Destroy();

                CRotTableCalibration rotaryTableCal = new CRotTableCalibration();
                rotaryTableCal.ShowForm(this);

                base.OpenNewFormNotify(rotaryTableCal);
            }
          
            return eEventType.eNone;
        }

        /// <summary>
        /// Requires IMRotaryRedundancy at the current FunctionLevel before the write-to-control
        /// screen opens.
        /// </summary>
        private eEventType WriteVar_Click()
        {
            bool ret = LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.IMRotaryRedundancy, LicenseCategory.Instance.FunctionLevel);
            if (ret)
            {
                this.Destroy();

                baseCode variableSetting = new WriteCalibrationDataToControl();
                variableSetting.ShowForm(this);

                OpenNewFormNotify(variableSetting);
            }

            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            this.ShowHelp();
            return eEventType.eNone;
        }

        /// <summary>
        /// Goes back to the controller this menu was opened from, which is shown with a null
        /// parent.
        /// </summary>
        protected override eEventType Return_Click()
        {
            this.Destroy();

            baseCode back = base.GetParentForm();
            back.ShowForm(null);

            base.OpenNewFormNotify(back);

            return eEventType.eNone;
        }

        /// <summary>
        /// Requires WristHeadCalibration at the current FunctionLevel; otherwise the menu stays as
        /// it is.
        /// </summary>
        private eEventType MillturnProbeCal_Click()
        {
            bool ret = LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.WristHeadCalibration, LicenseCategory.Instance.FunctionLevel);
            if (ret)
            {
                this.Destroy();

                baseCode headCal = new CWristHeadCalibration();
                headCal.ShowForm(this);

                OpenNewFormNotify(headCal);
            }
          
            return eEventType.eNone;
        }

        /// <summary>
        /// overrider this method to handle error of different forms
        /// </summary>
        /// <param name="e">error arg</param>
        protected override void ShowErrorMessage(Utilities.EventArgs.ErrorReportArgs e)
        {
            // Errors are dropped while the landing form is absent or its window handle is not
            // created. Otherwise the message goes to the form's machine status area.
            if (this.GetFormObject() == null || !this.GetFormObject().IsHandleCreated)
                return;

            if (this.m_frm != null)
            {
                this.m_frm.UpdateMachineStatusInfo(e.errmsg);
            }
        }

        public override void InitControlStates()
        {
			this.TriggerScreenUI();
        }

        protected void TriggerScreenUI()
        {
            // Acts only in the normal button mode. Every button is disabled first and then enabled
            // case by case, so any button not named below stays off.
            if (this.FormButtonType != eButtonInformationType.eNormal)
                return;

            bool ret = false;
            SetAllButtonsEnabled(false);

            MachineManager machineManager = Core.MachineManager;
            TipObject tipObj = Core.ProgramsManager.LastProbeInCurrentProgram;

            // When a spindle must be chosen first, only spindle selection, Help and Return are
            // usable and the remaining rules are skipped.
            if (NeedSubSpindle())
            {
                SetAllButtonsEnabled(false);
                SetButtonsEnabled(eButtonNames.SelectSpindle.ToString(), true);
                SetButtonsEnabled(eButtonNames.Help.ToString(), true);
                EnableButton(eButtonNames.Return.ToString(), true);

                RefreshButtonLayout(false);
                return;
            }

            if (HasSubSpindle()) SetButtonsEnabled(eButtonNames.SelectSpindle.ToString(), true);
            //always can select the probe in calibration
            SetButtonsEnabled(eButtonNames.ProbeSetup.ToString(), true);
            //can do sphere cal initially
            SetButtonsEnabled(eButtonNames.SphereCal.ToString(), true);

            // Ring calibration needs a probe in the current program, the IMRingCal function and no
            // Vision license category.
            if (tipObj != null)
            {
                ret = LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.IMRingCal);
                SetButtonsEnabled(eButtonNames.RingCal.ToString(), ret && !LicenseCategory.Instance.IsLicensedCategory(eFunctionCategory.Vision));
            }

            // Probe length is enabled whether or not the probe is calibrated.
            SetButtonsEnabled(eButtonNames.ProbeLen.ToString(), true);

            // Table, wrist and write-variable buttons each need a calibrated probe with a known
            // calibration type, plus their own license.
            if (tipObj != null && tipObj.IsCalibrated && tipObj.TipCalType != CalType.Unknown)
            {
                SetButtonsEnabled(eButtonNames.ProbeLen.ToString(), true);

                if (machineManager.NumTables > 0)
                {
                    ret = LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.IMRotaryTableCal, LicenseCategory.Instance.FunctionLevel);
                    SetButtonsEnabled(eButtonNames.RotaryTable.ToString(), ret);
                }

                if (machineManager.NumWrists > 0)
                {
                    ret = LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.WristHeadCalibration, LicenseCategory.Instance.FunctionLevel);
                    SetButtonsEnabled(eButtonNames.MillturnProbeCal.ToString(), ret);
                }

                if(machineManager.NumRotationAxes > 0)
                {
                    ret = LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.IMRotaryRedundancy, LicenseCategory.Instance.FunctionLevel);
                    SetButtonsEnabled(eButtonNames.WriteVariable.ToString(), ret);
                }
            }

            // When IsInStrokeEndRange is false, the four calibration buttons are switched off
            // again, overriding the grants above. Probe length, probe setup, spindle selection and
            // write-variable keep their state.
            if (!Core.MachineManager.IsInStrokeEndRange())
            {
                SetButtonsEnabled(eButtonNames.SphereCal.ToString(), false);
                SetButtonsEnabled(eButtonNames.RingCal.ToString(), false);
                SetButtonsEnabled(eButtonNames.RotaryTable.ToString(), false);
                SetButtonsEnabled(eButtonNames.MillturnProbeCal.ToString(), false);
            }

            // Help and Return are enabled on both paths that finish the method.
            SetButtonsEnabled(eButtonNames.Help.ToString(), true);
            EnableButton(eButtonNames.Return.ToString(), true);

            RefreshButtonLayout(false);
        }

        /// <summary>
        /// Previews the probe file picked in the list without touching Core.TipManager. For the
        /// GEVIEW OEM the display name is mapped to a file name alone; otherwise the lookup also
        /// receives globalManager.IsSubSpindle. An empty selection is ignored.
        /// </summary>
        private void m_frm_gEventProbeChange(object sender)
        {
            ListBox probeList = sender as ListBox;
            if (probeList != null && !string.IsNullOrEmpty(probeList.Text))
            {
                string fileName = string.Empty;

                if (eOEMType.GEVIEW == OEM)
                {
                    fileName = SpindleUntity.GetProbeFileNameFromDisplayName(probeList.Text);
                }
                else
                {
                    fileName = SpindleUntity.GetProbeFileNameFromDisplayName(probeList.Text, globalManager.IsSubSpindle);
                }

                // m_SelectedProbe is replaced before loading, so it holds the new manager even
                // when loading fails.
                this.m_SelectedProbe = new TipManager();
                try
                {
                    this.m_SelectedProbe.init();
                    bool ret = this.m_SelectedProbe.LoadProbeFile(fileName);
                    // Orientation 0's tip supplies the offset and diameter values. The fields
                    // change only when the file loaded and that tip exists; otherwise the form
                    // keeps its previous contents.
                    TipObject tipValue = this.m_SelectedProbe.GetSpecificOrientationTip(0);
                    if (ret && tipValue != null)
                    {
                        this.m_frm.TipOffset_Measured = tipValue.Probe_Offset_Measured;
                        double[] dir_Nominal = new double[3];
                        // The nominal direction offset is written into a fresh three-element array
                        // passed by ref.
                        this.m_SelectedProbe.GetProbeDirectionOffset(ref dir_Nominal);
                        this.m_frm.TipOffset_Nominal = dir_Nominal;

                        this.m_frm.NominalTipDiameter = tipValue.Diameter_Nominal;
                        this.m_frm.ActualTipDiameter = tipValue.Diameter_Measured;

                        this.m_frm.ProbePocket = this.m_SelectedProbe.PocketNumber;
                        this.m_frm.Instructions = this.m_SelectedProbe.ProbeInstruction;
                        this.m_frm.ProbeGadget.Init(this.m_SelectedProbe);
                    }
                }
                catch (global::System.Exception ex)
                {
                    // Exceptions are reported through Bugout and not rethrown; any fields set
                    // before the failure stay on the form.
                    Bugout.CreateException(ex);
                }
            }
        }

        #region PrivatefrmProbes
        /// <summary>
        /// Rescans the probe folder under PublicDocPath, refills the list, clears every input and
        /// drops the previewed probe, so after a refresh a probe has to be selected again.
        /// </summary>
        public void RefreshListView()
        {
            string str = Utilities.NCGUtility.PublicDocPath + ConstantDef.PCD_PROBE_FOLDER;
            m_FileList = Global.CheckFilesInFolder(str, FileType.Probe);

            m_frm.RefreshProbeFileList(m_FileList);

            m_frm.ClearAllInput();
            m_SelectedProbe = null;
        }
        #endregion

        /// <summary>
        /// Closes the form only while its window exists; ShowForm builds a new form the next time.
        /// </summary>
        public override void Destroy()
        {
            if ((m_frm != null && m_frm.IsHandleCreated))
            {
                m_frm.Close();
            }
        }
    }
}
