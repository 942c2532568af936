/*
 * Builds and edits a tool-offset update command that takes its deviation from a measure feature
 * already in the current program. The screen lists earlier feature commands of the accepted kinds
 * and shows their nominal and measured values. It asks the command's GetMeasureDev for a
 * deviation, using the tool object's table type, offset type, diameter mode and sign, and hands
 * the result to that tool object. On Add, UpdateCommand copies the tool object's settings into the
 * command, which is then constructed. In edit mode the program tree node is then updated and the
 * screen closes; in create mode a new feature is made. The form, the command and the ready flag
 * are shared by every handler, and Destroy removes the handlers that CreateMoreEvent added to the
 * tool object.
 */
using System;
using System.Collections.Generic;
using NCLiteCore;
using NCLiteUI.Forms.Construction;
using NCLiteCore.Commands;
using NCLiteUI.Forms.CustomControl;
using ImageResource;
using GlobalResource;
using Statistics.Interface;
using NCLiteUI.Forms.Utility;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;
using Utility.NC.Metrology;
using Utilities;

namespace NCLiteUI.Code.Construction
{
    /// <summary>
    /// Screen controller for the tool update command; m_frm is always treated as a
    /// Form_UpdateToolLength and m_command as a CommandUpdateToolLength.
    /// </summary>
    public class UpdateToolLength : ConstructFeature
    {
        public UpdateToolLength() :
            base()
        {
            // Sets the command type this screen constructs before any of the base class setup runs
            // on it.
            m_cmdType = CommandType.eSetupToolUpdate;
        }

        /// <summary>
        /// Builds the button bar; the three control-specific buttons are only created for Pelvavel
        /// controls.
        /// </summary>
        protected override void InitializeIcons()
        {
            GlobalManager gMgr = Core.GlobalManager;
            m_Face = gMgr.DefaultFace;

            ButtonDefinition BTOption_DiamMode = null;
            ButtonDefinition BTOption_SignMode = null;
            ButtonDefinition BTOption_ReadVariable = null;
            MachineManager machProp = Core.MachineManager;
            // Diameter mode, sign mode and variable reading are offered only on Pelvavel controls. On
            // other controls these entries stay null in the button list.
            if (machProp.CtrlManufacturer == eControlModel.ePelvavel)
            {
                BTOption_DiamMode = new ButtonDefinition(eButtonNames.SelectDiameterMode.ToString(),
                    IconResource.DIAMETERMode, eButtonType.eCommon,
                    StringRes.PCD_SELECT_DIAM_MODE, this.SelectDiameterMode_Click);
                BTOption_SignMode = new ButtonDefinition(eButtonNames.SelectSignMode.ToString(),
                    IconResource.SIGNMODE, eButtonType.eCommon,
                    StringRes.PCD_SELECT_SIGN_MODE, this.SelectSignMode_Click);

                // Read Macro Variable
                BTOption_ReadVariable = new ButtonDefinition(eButtonNames.ReadVar.ToString(),
                    IconResource.ReadVariable, eButtonType.eCommon, StringRes.PCD_NAME_READ_VAR,
                    this.ReadMacro_Click);
            }

            // The StartMeasure entry is the add/save action wired to Add_Click; its tooltip is
            // chosen just below from the editing status.
            SetupFormIcons(new ButtonDefinition[] 
                {
                    new ButtonDefinition(eButtonNames.Delete.ToString(), IconResource.Program_delete_96,
                        eButtonType.eCommon, StringRes.PCD_TIP_DELETE_COMMAND,
                        this.Delete_Click),
                    BTOption_DiamMode,
                    BTOption_SignMode,
                    BTOption_ReadVariable,
                    new ButtonDefinition(eButtonNames.StartMeasure.ToString(), IconResource.Setup_applyChanges_96,
                        eButtonType.eStartMeasure, StringRes.PCD_TIP_ADD_COMMAND,
                        this.Add_Click),
                    new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, this.WVViewHelp_Click),
                    new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn,
                        StringRes.PCD_RETURN, this.WVReturn_Click)
                });

            // In create mode the main button adds a new command; in any other status its tooltip
            // says it saves the changes.
            if (this.EditingStatus == FormStatus.eCreate)
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_TIP_ADD_COMMAND;
            }
            else
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_SAVE_CHANGE_FOR_COMMAND;

            CustomizeIcons();
        }

        /// <summary>
        /// Switches the tool object's diameter mode; returns eButtonChanged whether or not the
        /// frame exists, so the caller still refreshes the buttons.
        /// </summary>
        protected eEventType SelectDiameterMode_Click()
        {
            if (m_FeatFrame != null)
            {
                Form_UpdateToolLength frm = m_frm as Form_UpdateToolLength;
                frm.GetToolUpdateObject().SelectDiameterMode();
            }
            return eEventType.eButtonChanged;
        }

        /// <summary>
        /// Switches the tool object's sign mode; the sign later feeds the bPlus argument of
        /// GetMeasureDev.
        /// </summary>
        protected eEventType SelectSignMode_Click()
        {
            if (m_FeatFrame != null)
            {
                Form_UpdateToolLength frm = m_frm as Form_UpdateToolLength;
                frm.GetToolUpdateObject().SelectSignMode();
            }
            return eEventType.eButtonChanged;
        }

        /// <summary>
        /// Asks the tool object to read the tool number from a macro variable; offered only on
        /// Pelvavel controls.
        /// </summary>
        protected eEventType ReadMacro_Click()
        {
            if (m_FeatFrame != null)
            {
                Form_UpdateToolLength frm = m_frm as Form_UpdateToolLength;
                frm.GetToolUpdateObject().ReadToolNumberFromVariable();
            }
            return eEventType.eButtonChanged;
        }

        /// <summary>
        /// The base load must run first because LoadFeatures reads m_frm and m_command, which it
        /// expects to be ready.
        /// </summary>
        public override void LoadForm()
        {
            base.LoadForm();
            LoadFeatures();
        }

        /// <summary>
        /// Copies the form into the command before validating, so a failed validation still leaves
        /// the command holding the edited values while the form stays open.
        /// </summary>
        private eEventType Add_Click()
        {
            UpdateCommand(false);
            CommandUpdateToolLength cmd = m_command as CommandUpdateToolLength;
            if (EditingStatus == FormStatus.eEdit)
            {
                // Edit path: construct, refresh the tree node, close this form, tell the frame
                // which code was active before, then tear this screen down.
                if (this.m_frm.ValidateInputs(true))
                {
                    cmd.Construct(false);
                    programViewObj.UpdateNode(this);
                    baseCode PrevCode = FormClosed();
                    m_FeatFrame.Feature_OpenNewFormNotify(PrevCode);
                    this.Destroy();
                }
            }
            else
            {
                // Create path: construct, add the new feature, then reset to create mode so
                // another command can be entered.
                if (this.m_frm.ValidateInputs(true))
                {
                    cmd.Construct(false);
                    MakeNewFeature();
                    ToCreateCommand();
                }
            }

            return eEventType.eNone;
        }

        /// <summary>
        /// In edit mode this saves like Add_Click; in create mode it records whether the inputs are
        /// complete and hands off to PressOKForInsert.
        /// </summary>
        private eEventType Insert_Click()
        {
            if (this.EditingStatus == FormStatus.eEdit)
            {
                UpdateCommand(false);
                programViewObj.UpdateNode(this);
                baseCode PrevCode = FormClosed();
                m_FeatFrame.Feature_OpenNewFormNotify(PrevCode);
            }
            else if (this.EditingStatus == FormStatus.eCreate)
            {
                CommandUpdateToolLength cmd = m_command as CommandUpdateToolLength;

                m_bFeatureReady = this.m_frm.IsParametersReady;
                this.PressOKForInsert();
            }
            return eEventType.eNone;
        }

        private eEventType WVViewHelp_Click()
        {
            return ViewHelp_Click();
        }

        private eEventType WVReturn_Click()
        {
            return Return_Click();
        }

        /// <summary>
        /// Insertion is allowed only if every non-null command the construct refers to sits in the
        /// program at or before the selected tree command. Example: if the selected command is at
        /// index 5, a reference at index 3 passes, while one at index 7 or one not found (-1)
        /// blocks it. The returned code is always null.
        /// </summary>
        private baseCode PressOKForInsert()
        {
            baseCode PrevCode = null;

            if (m_bFeatureReady)// Construct command and make new feature
            {
                Program prog = ProgramsManager.GetCurrentProgram();
                ProgramTreeView tv = programViewObj.get_TreeViewObj();
                string tst = tv.SelectedCommand;
                Command cmd_select = prog.GetCommand(tst);
                int SelectIndex = prog.GetCommandIndex(cmd_select);

                bool allowedToInsert = true;
                List<Command> list = (m_command as ConstructCommand).CommandList;
                foreach (Command c in list)
                {
                    if (c == null)
                        continue;
                    int index = prog.GetCommandIndex(c);
                    // -1 means the referenced command is not in the current program, so it cannot
                    // precede the insertion point.
                    if (index == -1 || index > SelectIndex)
                        allowedToInsert = false;
                }
                if (allowedToInsert)
                {
                    this.isInsertAllowed = true;
                    MakeNewFeature();

                    // Clears readiness so the next insert needs freshly completed inputs.
                    m_bFeatureReady = false;

                }
                else
                    GuideInfo = StringRes.MSG_INSERT_NOT_ALLOWED_CONSTRUCT;
            }
            else // construct failed, message to tell use why information is not entered enough
            {
                // When inputs were not ready, try to create the feature now; on failure the
                // command's own message tells the user what is missing.
                m_bFeatureReady = CreateFeature();
                if (m_bFeatureReady)
                    LoadFeatureInfo();
                else
                    GuideInfo = (m_command as ConstructCommand).CommandMessage;
            }

            return PrevCode;
        }

        /// <summary>
        /// Finishing this screen just closes the form and returns the code that was active before
        /// it.
        /// </summary>
        protected override baseCode DoSpecialWork()
        {
            return FormClosed();
        }

        public override bool isNeedGraphicHelp()
        {
            return false;
        }

        public override string getTitle()
        {
            return StringRes.PCD_TITLE_UPDATE_TOOL_OFFSET;
        }

        /// <summary>
        /// No default guide text; guide messages come from the input-ready event and TriggerUI
        /// instead.
        /// </summary>
        public override string getDefaultGuide()
        {
            return "";
        }

        public override bool IsFeatureCommand()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the form when there is none or its window handle was never created, then wires
        /// its events again.
        /// </summary>
        public override void CreateForm()
        {
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new Form_UpdateToolLength();

                CreateFormEvent();
            }
        }

        /// <summary>
        /// Feature selection changes trigger a recompute, and input readiness changes trigger the
        /// guide and button refresh.
        /// </summary>
        protected override void CreateFunctionalEvents()
        {
            (m_frm as Form_UpdateToolLength).TriggerSelectedFeatureChanged =
                new ancestorForm.Invokingdelegate(this.Event_FeatureSelectChanged);
            m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
        }

        /// <summary>
        /// By De Morgan this is true when CategoryType is one of the eight listed categories, or
        /// when Type is eMeasureDevDistanceBetweenAndAngle or eMeasureDevAngleOfHole. Note that the
        /// first eight test the category and the last two test the exact type.
        /// </summary>
        private bool IsCandidateFeature(Command cmd)
        {
            return !(cmd.CategoryType != CommandType.eMeasureDevAngleBetween
                    && cmd.CategoryType != CommandType.eMeasureReferenceCenterLine
                    && cmd.CategoryType != CommandType.eMeasureToleranceHoleBoss
                    && cmd.CategoryType != CommandType.eMeasureDevRidgeWidth
                    && cmd.CategoryType != CommandType.eMeasureDevSlotWidth
                    && cmd.CategoryType != CommandType.eMeasureReverseCoordinating
                    && cmd.CategoryType != CommandType.eMeasureReferenceAngle
                    && cmd.CategoryType != CommandType.eMeasureDevAngleOfPlane
                    && cmd.Type != CommandType.eMeasureDevDistanceBetweenAndAngle)
                      || cmd.Type == CommandType.eMeasureDevAngleOfHole;
        }

        /// <summary>
        /// Fills the feature list from the current program's command display names, keeping only
        /// feature commands that pass IsCandidateFeature.
        /// </summary>
        protected override void LoadFeatures()
        {
            Form_UpdateToolLength frm = this.m_frm as Form_UpdateToolLength;
            List<string> list = new List<string>();
            Program current = ProgramsManager.GetCurrentProgram();
            int end = current.CommandsCount;

            // In edit mode only commands before this command are scanned. For example, if this
            // command sits at index 4, indexes 0 to 3 are checked, so it can never reference a
            // later feature.
            if (this.EditingStatus == FormStatus.eEdit)
            {
                end = current.GetCommandIndex(m_command);
            }
            for (int i = 0; i < end; i++)
            {
                Command cmd = current.GetCommand(i);
                if (cmd.IsFeature() && IsCandidateFeature(cmd))
                {
                    list.Add(cmd.DisplayName);
                }
            }
            frm.LoadFeatures(list);
            CommandUpdateToolLength UpdateCmd = this.m_command as CommandUpdateToolLength;

            // Edit restores the stored feature selection and sign; create lets the form pick a
            // default feature and records it in the command right away.
            if (this.EditingStatus == FormStatus.eEdit)
            {
                if (UpdateCmd.FirstCommand != null)
                {
                    frm.SelectedFeature = UpdateCmd.FirstCommand.DisplayName.ToString();
                }
                IToolInformationInterface toolUp = frm.GetToolUpdateObject();
                toolUp.SetSignMode(UpdateCmd.IsPlusDif);
            }
            else
            {
                string tempStr = frm.SelectDefault();
                UpdateCmd.AddFeature(tempStr);
            }
        }

        /// <summary>
        /// A newly selected feature always overwrites the nominal fields from that command before
        /// inputs are revalidated.
        /// </summary>
        private void Event_FeatureSelectChanged()
        {
            RefreshAllComputeValues(true);
            this.m_frm.ValidateInputs(true);
            MachineManager machProp = Core.MachineManager;
            // Pelvavel controls also reset the tool object's original state, so changes to the
            // previous feature are not carried over.
            if (machProp.CtrlManufacturer == eControlModel.ePelvavel)
            {
                RefreshButtonLayout(false);
                IToolInformationInterface toolInformation = (m_frm as Form_UpdateToolLength).GetToolUpdateObject();
                PelvavelToolUpdate mToolUpdate = toolInformation as PelvavelToolUpdate;
                if (mToolUpdate != null)
                    mToolUpdate.ResetOriginalStaus();
            }
        }

        /// <summary>
        /// Looks up the selected feature by its display name and pushes its values into the form.
        /// Nothing changes if m_command is not a CommandUpdateToolLength or the name matches no
        /// command. When overrideNorminalByCommand is false, the nominal fields keep their current
        /// contents.
        /// </summary>
        private void RefreshAllComputeValues(bool overrideNorminalByCommand)
        {
            Form_UpdateToolLength frm = this.m_frm as Form_UpdateToolLength;
            string commandName = frm.SelectedFeature;
            Program current = ProgramsManager.GetCurrentProgram();
            Command cmd = current.GetCommand(commandName);
            CommandUpdateToolLength UpdateCmd = m_command as CommandUpdateToolLength;
            if (UpdateCmd == null)
                return;
            IToolInformationInterface toolUp = frm.GetToolUpdateObject();
            if (cmd != null)
            {
                // Diameter features take their values from GetFeatureDiameter; all other features
                // use the nominal and actual measure point.
                bool bDiaFeature = IsDiameterFeature(cmd);
                double nomD = 0.0;
                double actD = 0.0;
                if (bDiaFeature)
                    GetFeatureDiameter(cmd, out nomD, out actD);

                // These flags let the form pick the diameter, angle or width layout for the value
                // fields.
                bool bIsAngle = cmd.Type == CommandType.eMeasureDevAngleOfHole;
                bool bIsWDiff = cmd.Type == CommandType.eMeasureDevSlotWidth ||
                                 cmd.Type == CommandType.eMeasureDevRidgeWidth;
                frm.ShowUpdateDiameter(bDiaFeature, bIsAngle, bIsWDiff);

                if (overrideNorminalByCommand)
                {
                    if (bDiaFeature)
                    {
                        frm.DiameterNominal = nomD;
                    }
                    else
                        frm.NominalValue = cmd.NominalMeasurePoint;
                }
                // Measured values and a deviation exist only for features that have been executed;
                // otherwise the difference shown is reset to 0.
                if (cmd.IsExecuted)
                {
                    if (bDiaFeature)
                    {
                        frm.DiameterMeasured = actD;
                    }
                    else
                        frm.MeasuredValue = cmd.ActualMeasurePoint;

                    bool bDiaOn = toolUp.IsDiameterModeOn();
                    bool bPlus = toolUp.IsSignPlus();
                    // The deviation depends on the current table type, offset type, diameter mode
                    // and sign, so any change to these needs a recompute, as in
                    // ToolTargetTypeUpdate.
                    double deviation = UpdateCmd.GetMeasureDev(cmd, toolUp.GetTableType(), toolUp.GetTargetOffsetType(), bDiaOn, bPlus);
                    toolUp.SetValueDifference(deviation);
                }
                else
                {
                    toolUp.SetValueDifference(0);
                }
            }
        }

        /// <summary>
        /// The main button is enabled only when the parameters are complete and CanCreate allows
        /// it. Delete follows CanDelPrevCommand, and the guide text changes only when the inputs
        /// are ready.
        /// </summary>
        protected override void TriggerUI()
        {
            Form_UpdateToolLength frmUpdateToolLength = this.m_frm as Form_UpdateToolLength;
            if (m_frm == null || m_frm.IsHandleCreated == false)
                return;
            this.m_frm.EnableControls(true);

            searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled
                = this.m_frm.IsParametersReady && CanCreate();
            searchButtonBy(eButtonNames.Delete.ToString()).Enabled = this.CanDelPrevCommand;

            if (this.m_frm.IsParametersReady)
            {
                if (this.EditingStatus == FormStatus.eEdit)
                {
                    GuideInfo = StringRes.PCD_CONFIRM_SAVE_CHANGES;
                }
                else
                    GuideInfo = StringRes.PCD_ADD_COMMAND;

            }

            RefreshButtonLayout(false);
        }

        /// <summary>
        /// The event argument is expected to be a StringPassingEventArgs. An empty string restores
        /// the stored guide message, and any other string is shown as the guide.
        /// </summary>
        private void m_frm_eInputFieldsReady(System.EventArgs e)
        {
            m_bFeatureReady = this.m_frm.IsParametersReady;

            if ((e as StringPassingEventArgs).STR == string.Empty)
            {
                GuideInfo = m_GuideMsg;
            }
            else
            {
                GuideInfo = (e as StringPassingEventArgs).STR;
            }

            TriggerUI();
        }

        /// <summary>
        /// Shows the form, creating it as CreateForm would if needed. In edit mode it restores the
        /// saved feature values and tool settings while NeedUpdateUI is held false, then sets it
        /// back to true at the end.
        /// </summary>
        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new Form_UpdateToolLength();
                CreateFormEvent();
            }
            Form_UpdateToolLength frm = this.m_frm as Form_UpdateToolLength;

            frm.Show();
            frm.NeedUpdateUI = false;
            if (this.EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();
                CommandUpdateToolLength cmd = m_command as CommandUpdateToolLength;
                // Mirrors RefreshAllComputeValues for the stored feature; measured values are
                // filled only if that feature has been executed.
                if (cmd.SelectedCommand != null)
                {
                    Program current = ProgramsManager.GetCurrentProgram();
                    frm.SelectedFeature = cmd.SelectedCommand.DisplayName;
                    CommandType commandType = cmd.SelectedCommand.Type;
                    bool bDiaFeature = IsDiameterFeature(cmd.SelectedCommand);
                    bool bIsAngle = commandType == CommandType.eMeasureDevAngleOfHole;
                    bool bIsWDiff = commandType == CommandType.eMeasureDevSlotWidth ||
                                   commandType == CommandType.eMeasureDevRidgeWidth;
                    frm.ShowUpdateDiameter(bDiaFeature, bIsAngle, bIsWDiff);
                    if (bDiaFeature)
                    {
                        double nomD, actD;
                        GetFeatureDiameter(cmd.SelectedCommand, out nomD, out actD);

                        frm.DiameterNominal = nomD;
                        if (cmd.SelectedCommand.IsExecuted)
                            frm.DiameterMeasured = actD;
                    }
                    else
                    {
                        frm.NominalValue = cmd.SelectedCommand.NominalMeasurePoint;
                        if (cmd.SelectedCommand.IsExecuted)
                            frm.MeasuredValue = cmd.SelectedCommand.ActualMeasurePoint;
                    }
                }

                bool bSelectPlus = cmd.IsPlusDif;

                IToolInformationInterface toolUp = frm.GetToolUpdateObject();
                toolUp.SetTableType(cmd.ToolTableType);
                // The target turret is restored only on machines that have a lower turret.
                if (Core.MachineManager.HasLowerTurret)
                {
                    toolUp.SetTargetTurret(cmd.TurretIndex);
                }
                toolUp.SetUseVariable(cmd.IsUseVariable);
                if (cmd.IsUseVariable)
                {
                    toolUp.SetToolPocket(cmd.GroupNumber);
                }
                toolUp.SetVariableValue(cmd.VariableValue);

                Utilities.ToolOffsetType dataType = cmd.OffsetType;
                toolUp.SetToolPocket(cmd.ToolNumber);
                // The tool entry index is restored only for the Fanuc 30i tool table type.
                if (cmd.ToolTableType == eToolTableType.eFanuc_30I)
                {
                    toolUp.SetToolEntryIndex(cmd.ToolEntryIndex);
                }
                // The offset type, diameter mode and sign are restored last, after the table type
                // and tool pocket are set.
                toolUp.SetTargetOffsetType(dataType);
                toolUp.SetDiameterMode(cmd.IsDiameterOn);
                toolUp.SetSignMode(bSelectPlus);
            }
            frm.NeedUpdateUI = true;
        }

        /// <summary>
        /// True when CategoryType is AngleBetween, ReferenceAngle or DevDistance, or when Type is
        /// SlotWidth, RidgeWidth, AngleOfHole or DistanceBetweenAndAngle. Widths and the hole angle
        /// therefore count as diameter features, and GetFeatureDiameter supplies their values.
        /// </summary>
        private bool IsDiameterFeature(Command cmd)
        {
            if (!(cmd.CategoryType != CommandType.eMeasureDevAngleBetween 
                   && cmd.Type != CommandType.eMeasureDevSlotWidth
                   && cmd.Type != CommandType.eMeasureDevRidgeWidth
                   && cmd.Type != CommandType.eMeasureDevAngleOfHole
                   && cmd.CategoryType != CommandType.eMeasureReferenceAngle
                   && cmd.CategoryType != CommandType.eMeasureDevDistance)
                  || cmd.Type == CommandType.eMeasureDevDistanceBetweenAndAngle)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Both outputs start at 0. The first matching branch sets them: the diameter for the
        /// angle-between, reference-angle and distance categories or DistanceBetweenAndAngle, the
        /// width for slot and ridge, and the distance-between for a hole angle.
        /// </summary>
        private void GetFeatureDiameter(Command cmd, out double nomD, out double actD)
        {
            nomD = 0.0;
            actD = 0.0;
            if (!(cmd.CategoryType != CommandType.eMeasureDevAngleBetween
                   && cmd.CategoryType != CommandType.eMeasureReferenceAngle
                   && cmd.CategoryType != CommandType.eMeasureDevDistance)
                  || cmd.Type == CommandType.eMeasureDevDistanceBetweenAndAngle)
            {
                nomD = cmd.NominalDiameter;
                actD = cmd.ActualDiameter;
            }
            else if (cmd.Type == CommandType.eMeasureDevSlotWidth ||
                      cmd.Type == CommandType.eMeasureDevRidgeWidth)
            {
                nomD = cmd.NominalWidth;
                actD = cmd.ActualWidth;
            }
            else if (cmd.Type == CommandType.eMeasureDevAngleOfHole)
            {
                // A hole-angle command that is not a CommandDistance leaves both values at 0.
                CommandDistance dis = cmd as CommandDistance;
                if (dis != null)
                {
                    nomD = dis.NominalDistanceBetween;
                    actD = dis.ActualDistanceBetween;
                }
            }
        }

        /// <summary>
        /// Hooks ToolTargetTypeUpdate to the target-type event of whichever concrete tool object
        /// the form holds; any other tool object type gets no handler.
        /// </summary>
        protected override void CreateMoreEvent()
        {
            if (m_frm != null)
            {
                IToolInformationInterface toolInformation = (m_frm as Form_UpdateToolLength).GetToolUpdateObject();
                if (toolInformation is PelvavelToolUpdate)
                {
                    PelvavelToolUpdate mToolUpdate = toolInformation as PelvavelToolUpdate;
                    mToolUpdate.PelvavelToolTargetTypeUpdate += new NCGEventHandler(ToolTargetTypeUpdate);
                    
                }
                else if (toolInformation is FanucToolUpdate)
                {
                    FanucToolUpdate fToolUpdate = toolInformation as FanucToolUpdate;
                    fToolUpdate.ToolTargetTypeUpdate += new NCGEventHandler(ToolTargetTypeUpdate);
                }
            }            
        }

        /// <summary>
        /// Runs the base teardown, then removes the handlers added in CreateMoreEvent. Removing
        /// with a new delegate of the same target and method detaches the earlier one, so the tool
        /// object no longer calls back into this destroyed screen.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            if (m_frm == null)
                return;

            IToolInformationInterface toolInformation = (m_frm as Form_UpdateToolLength).GetToolUpdateObject();
            if (toolInformation is PelvavelToolUpdate)
            {
                PelvavelToolUpdate mToolUpdate = toolInformation as PelvavelToolUpdate;
                mToolUpdate.PelvavelToolTargetTypeUpdate -= new NCGEventHandler(ToolTargetTypeUpdate);

            }
            else if (toolInformation is FanucToolUpdate)
            {
                FanucToolUpdate fToolUpdate = toolInformation as FanucToolUpdate;
                fToolUpdate.ToolTargetTypeUpdate -= new NCGEventHandler(ToolTargetTypeUpdate);
            }
        }

        /// <summary>
        /// Recomputes the deviation with the sender's settings when the target type changes, and
        /// revalidates the inputs even for an unexecuted feature. It returns early if no command
        /// matches the selected name.
        /// </summary>
        private void ToolTargetTypeUpdate(object sender)
        {
            Form_UpdateToolLength frm = this.m_frm as Form_UpdateToolLength;
            string commandName = frm.SelectedFeature;
            Program current = ProgramsManager.GetCurrentProgram();
            Command cmd = current.GetCommand(commandName);
            CommandUpdateToolLength UpdateCmd = m_command as CommandUpdateToolLength;

            if (cmd == null || UpdateCmd == null)
                return;

            IToolInformationInterface toolUp = sender as IToolInformationInterface;

            if (cmd.IsExecuted)
            {
                double deviation = UpdateCmd.GetMeasureDev(cmd, toolUp.GetTableType(), toolUp.GetTargetOffsetType(),
                    toolUp.IsDiameterModeOn(), toolUp.IsSignPlus() );
                toolUp.SetValueDifference(deviation);
            }
            m_frm.ValidateInputs(true);
        }

        /// <summary>
        /// Copies every tool setting from the form's tool object into the command, then lets
        /// CommonUpdateCommand apply the shared fields; it returns true in every case.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            CommandUpdateToolLength cmd = m_command as CommandUpdateToolLength;
            Form_UpdateToolLength frm = this.m_frm as Form_UpdateToolLength;
            // AddFeature receives the display name currently selected in the form.
            cmd.AddFeature(frm.SelectedFeature);
            IToolInformationInterface toolUp = (m_frm as Form_UpdateToolLength).GetToolUpdateObject();
            cmd.ToolNumber = toolUp.GetToolPocket();
            cmd.ToolTableType = toolUp.GetTableType();
            cmd.OffsetType = toolUp.GetTargetOffsetType();
            cmd.ToolEntryIndex = toolUp.GetToolEntryIndex();
            cmd.IsDiameterOn = toolUp.IsDiameterModeOn();
            cmd.TurretIndex = toolUp.GetTargetTurret();
            cmd.IsPlusDif = toolUp.IsSignPlus();
            cmd.IsUseVariable = toolUp.IsUseVariable();
            cmd.VariableValue = toolUp.GetVariableValue();
            // GroupNumber is taken from the same tool pocket value as ToolNumber.
            cmd.GroupNumber = toolUp.GetToolPocket();

            CommonUpdateCommand(cmd);

            return true;
        }
    }
}
