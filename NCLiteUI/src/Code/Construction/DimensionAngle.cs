/*
 * Drives the construction form for the angle between two selected program features, with
 * parallelism and perpendicularity as variants the user can switch to while the form is open. The
 * field m_cmdType decides which command class m_command is cast to, and nearly every method
 * branches on it. In create mode the flow is CreateForm, then InitializeCustomControl, which loads
 * the candidate features and enables options from the measured direction angle, then
 * CreateFeature, which copies the two selections into the command and calls Construct. In edit
 * mode ShowForm takes a backup, then LoadFeatureInfo and LoadFeatureAdditionInfo fill the form,
 * and RecoverCommand copies the backup back onto the program's command. Switching type, whether
 * from the option button, the form handler or a selection change in DoConstructWork, goes through
 * CreateNewCommand, which replaces m_command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace NCLiteUI.Code.Construction
{
    /// <summary>
    /// Instances are built with a command type and later retyped by CreateNewCommand, so m_cmdType
    /// is mutable state and the same object can serve angle, parallelism and perpendicularity in
    /// turn.
    /// </summary>
    public class DimensionAngle : ConstructFeature
    {
        /// <summary>
        /// Holds the first selected feature's display name, written by CreateFeature whenever the
        /// form has a non-empty value. LoadFeatures uses it to restore the selection, and
        /// DoConstructWork compares it with the form to detect a changed selection.
        /// </summary>
        string m_selectList1FeatureName = string.Empty;
        /// <summary>
        /// Second-list counterpart of m_selectList1FeatureName, with the same writers and readers.
        /// </summary>
        string m_selectList2FeatureName = string.Empty;
        // evaluate length property
        double m_backupEvaluateEngth = 0;

        /// <summary>
        /// Only records the type; the form and its option state are built later in CreateForm.
        /// </summary>
        public DimensionAngle(Utility.NC.Metrology.CommandType type)
        {
            m_cmdType = type;
        }

        /// <summary>
        /// Parallelism and perpendicularity get their own titles; eDimAngle and any other type fall
        /// through to the generic construct-angle title. CreateNewCommand calls this after it
        /// changes m_cmdType, so the title follows the new type.
        /// </summary>
        public override string getTitle()
        {
            if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
                return GlobalResource.StringRes.PCD_MSG_PARALLELISM;
            if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
                return GlobalResource.StringRes.PCD_MSG_PERPENDICULARITY;

            return GlobalResource.StringRes.PCD_CONSTRUCT_ANGLE;
        }

        /// <summary>
        /// Relies on m_frm having been created by CreateForm; the icon comes from the form, not
        /// from the command type.
        /// </summary>
        public override System.Drawing.Image getIcon()
        {
            return m_frm.getIconImage();
        }

        public override Control getForm()
        {
            return m_frm;
        }

        /// <summary>
        /// An empty guide string; guide text reaches the user through m_frm_eInputFieldsReady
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
        /// Builds the button bar. The sixth button, the angle-option toggle, gets its icon and
        /// caption from m_cmdType. When m_command is not a ConstructCommand it falls back to the
        /// plain angle icon whatever the type.
        /// </summary>
        protected override void InitializeIcons()
        {
            NCLiteCore.GlobalManager global = NCLiteCore.Core.GlobalManager;
            m_Face = global.DefaultFace;

            // The as-cast yields null for any other command class, which chooses the fallback
            // branch further down.
            NCLiteCore.Commands.ConstructedFeature.ConstructCommand constructCmd = m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand;
            ButtonDefinition constructOption = null;
            if (constructCmd != null)
            {
                if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
                {
                    constructOption = new ButtonDefinition(eButtonNames.AngleOption.ToString(),
                    ImageResource.IconResource.DIMENSIONPARALLELISM,
                    eButtonType.eCommon, GlobalResource.StringRes.PCD_MSG_PARALLELISM, AngleOption_Click);
                }
                else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
                {
                    constructOption = new ButtonDefinition(eButtonNames.AngleOption.ToString(),
                    ImageResource.IconResource.DIMENSIONPERPENDICULARITY,
                    eButtonType.eCommon, GlobalResource.StringRes.PCD_MSG_PERPENDICULARITY, AngleOption_Click);
                }
                else
                {
                    constructOption = new ButtonDefinition(eButtonNames.AngleOption.ToString(),
                    ImageResource.IconResource.DIMENSIONANGLE,
                    eButtonType.eCommon, GlobalResource.StringRes.PCD_MSG_NODE_ANGLE, AngleOption_Click);
                }
            }
            else
            {
                constructOption = new ButtonDefinition(eButtonNames.AngleOption.ToString(),
                    ImageResource.IconResource.DIMENSIONANGLE,
                    eButtonType.eCommon, GlobalResource.StringRes.PCD_MSG_NODE_ANGLE, AngleOption_Click);
            }

            // Every button here is looked up later by name through searchButtonBy, so the
            // eButtonNames values must stay unique. TriggerUI in particular finds the AngleOption
            // entry this way to swap its bitmap.
            this.SetupFormIcons(new ButtonDefinition[] {
                new ButtonDefinition(eButtonNames.Delete.ToString(),
                ImageResource.IconResource.Program_delete_96,
                eButtonType.eCommon, GlobalResource.StringRes.PCD_TIP_DELETE_COMMAND, Delete_Click),
                
                 new ButtonDefinition(eButtonNames.StartMeasure.ToString(),
                ImageResource.IconResource.Setup_applyChanges_96,
                eButtonType.eContinous, GlobalResource.StringRes.PCD_LEARN_CREATE_COMMAND, ApplyChange_Click),

                new ButtonDefinition(eButtonNames.Help.ToString(),
                ImageResource.IconResource.HELP,
                eButtonType.eHelp, string.Empty, ViewHelp_Click),

                new ButtonDefinition(eButtonNames.Return.ToString(),
                ImageResource.IconResource.Return_96,
                eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN, Return_Click),

                new ButtonDefinition(eButtonNames.Tolerance.ToString(),
                ImageResource.IconResource.Measure_tolerance_96,
                eButtonType.eCommon, GlobalResource.StringRes.PCD_TOLERANCE, Tolerance_Click),

                constructOption
            });

            // The StartMeasure tooltip is set only after CustomizeIcons, so the add-versus-save
            // wording chosen from EditingStatus is the last value written here.
            CustomizeIcons();
            if (EditingStatus == FormStatus.eCreate)
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_TIP_ADD_COMMAND;
            }
            else
            {
                searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_SAVE_CHANGE_FOR_COMMAND;
            }
        }

        /// <summary>
        /// Cycles the command type from the option button. Parallelism and perpendicularity both go
        /// back to plain angle. Angle moves to parallelism or perpendicularity only when
        /// GetSupportCommandType allows it; with AngleOnly nothing changes. The return value is
        /// always eEventType.eNone.
        /// </summary>
        protected eEventType AngleOption_Click()
        {
            NCLiteUI.Forms.Construction.Form_DimensionAngle form = m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;
            if (form != null)
            {
                // eNull is only a placeholder; every branch that leaves _needChangeCmdType true
                // assigns a real type.
                Utility.NC.Metrology.CommandType needChangeCMDType = Utility.NC.Metrology.CommandType.eNull;
                bool _needChangeCmdType = true;

                // keep the evaluate length of the form for the newly created command
                double backupFormEvaluteLength = form.EvaluateLength;

                // Setting AngleOption before CreateNewCommand matters because CreateNewCommand
                // clears the form and re-runs construction, and the form's option must already
                // match the new type.
                if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
                {
                    needChangeCMDType = Utility.NC.Metrology.CommandType.eDimAngle;
                    form.AngleOption = Utilities.TypeOfAngleOption.angle;
                }
                else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
                {
                    needChangeCMDType = Utility.NC.Metrology.CommandType.eDimAngle;
                    form.AngleOption = Utilities.TypeOfAngleOption.angle;
                }
                else
                {
                    // Example: two line features whose rounded nominal directions are 90 degrees
                    // apart return AngleAndPerpendicularity, so a click on the angle form switches
                    // to ePerpendicularity.
                    SupportCommandType supportType = GetSupportCommandType();
                    if (supportType == SupportCommandType.AngleAndParallelism)
                    {
                        needChangeCMDType = Utility.NC.Metrology.CommandType.eParallelism;
                        form.AngleOption = Utilities.TypeOfAngleOption.para;
                    }
                    else if (supportType == SupportCommandType.AngleAndPerpendicularity)
                    {
                        needChangeCMDType = Utility.NC.Metrology.CommandType.ePerpendicularity;
                        form.AngleOption = Utilities.TypeOfAngleOption.perpen;
                    }
                    else
                    {
                        _needChangeCmdType = false;
                    }
                }
                // CreateNewCommand calls ClearAllInput on the form, which is why the evaluate
                // length was captured before this call.
                if (_needChangeCmdType)
                {
                    CreateNewCommand(needChangeCMDType);
                }

                // The saved length is restored only when the new type is parallelism or
                // perpendicularity. When switching to eDimAngle it stays cleared, since the angle
                // command has no evaluate length in this code.
                if (needChangeCMDType == Utility.NC.Metrology.CommandType.ePerpendicularity ||
                    needChangeCMDType == Utility.NC.Metrology.CommandType.eParallelism)
                {
                    form.EvaluateLength = backupFormEvaluteLength;
                }
            }
            return eEventType.eNone;
        }

        /// <summary>
        /// Rebuilds the form when none exists or its window handle was never created or is gone.
        /// The initial AngleOption mirrors m_cmdType so that the form and the command agree from
        /// the start.
        /// </summary>
        public override void CreateForm()
        {
            // When an existing form with a live handle is reused, neither the option nor the event
            // wiring is set again here.
            if (( m_frm == null ) || ( !m_frm.IsHandleCreated ))
            {
                m_frm = new NCLiteUI.Forms.Construction.Form_DimensionAngle();
                if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
                {
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle )
                        .AngleOption = Utilities.TypeOfAngleOption.para;
                }
                else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
                {
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle )
                        .AngleOption = Utilities.TypeOfAngleOption.perpen;
                }
                else
                {
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle )
                        .AngleOption = Utilities.TypeOfAngleOption.angle;
                }

                // The wiring must come after the form is assigned, because CreateFormEvent reads
                // m_frm to attach ChangeAngleOption.
                CreateFormEvent();
            }
        }

        /// <summary>
        /// Hooks the form's option-change callback to ChangeAngleOption before the base class adds
        /// its own events. The cast is checked, so a form of another class just skips this hook.
        /// </summary>
        public override void CreateFormEvent()
        {
            NCLiteUI.Forms.Construction.Form_DimensionAngle dimAngleFrm =
                m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;
            // A plain assignment, not +=, so repeated calls replace the handler instead of
            // stacking it.
            if (dimAngleFrm != null) dimAngleFrm.AngleOptionHandler = this.ChangeAngleOption;

            base.CreateFormEvent();
        }

        /// <summary>
        /// Releases the form callback after the base teardown. Nulling it keeps a surviving form
        /// from calling back into this object.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            NCLiteUI.Forms.Construction.Form_DimensionAngle dimAngleFrm =
                m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;
            if (dimAngleFrm != null) dimAngleFrm.AngleOptionHandler = null;
        }

        /// <summary>
        /// Must stay paired with DestroyFunctionalEvents; subscribing twice without an unsubscribe
        /// would run m_frm_eInputFieldsReady twice for each event.
        /// </summary>
        protected override void CreateFunctionalEvents()
        {
            base.CreateFunctionalEvents();
            m_frm.eInputFieldsReady += this.m_frm_eInputFieldsReady;
        }

        /// <summary>
        /// Removes the subscription added in CreateFunctionalEvents. m_frm must be the same
        /// instance it was added on.
        /// </summary>
        protected override void DestroyFunctionalEvents()
        {
            base.DestroyFunctionalEvents();
            m_frm.eInputFieldsReady -= this.m_frm_eInputFieldsReady;
        }

        /// <summary>
        /// Runs when the form reports its inputs ready: it refreshes buttons through TriggerUI and
        /// then picks the guide text.
        /// </summary>
        private void m_frm_eInputFieldsReady(EventArgs e)
        {
            this.TriggerUI();

            // The argument is cast to StringPassingEventArgs without a check, so the form must
            // raise this event with that type. An empty STR restores the default guide message;
            // any other text becomes the internal guide.
            if ((e as StringPassingEventArgs).STR == "")
                this.GuideInfo = m_GuideMsg;
            else
                this.UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
        }

        /// <summary>
        /// Shows the form and, in edit mode, loads the command's stored values. The order matters:
        /// ClearAllInput and ShowDefaultFormValues run first, and the edit-time loaders then
        /// overwrite those defaults with the command's data.
        /// </summary>
        public override void ShowForm(baseCode pParent)
        {
            NCLiteUI.Forms.Construction.Form_DimensionAngle form = m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;

            base.ShowForm(pParent);
            form.Show();

            // NeedUpdateUI is held false while inputs are cleared and reloaded, and set true only
            // after all loading has finished.
            form.NeedUpdateUI = false;
            form.ClearAllInput();
            ShowDefaultFormValues();

            // BackUpCommand runs before the load calls so that m_backUpCommand exists for
            // RecoverCommand and for the selection comparison in UpdateEvaluateLength.
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();

                // create construction backup command
                BackUpCommand();
                // edit feature's information
                this.LoadFeatureInfo();
                LoadFeatureAdditionInfo();
            }
            form.NeedUpdateUI = true;
        }

        /// <summary>
        /// Copies the two selections into the current command and constructs it, returning true
        /// only when Construct succeeds. A missing form, a missing selection, a failed validation,
        /// a command of the wrong class or a failed Construct all return false.
        /// </summary>
        protected override bool CreateFeature()
        {
            NCLiteUI.Forms.Construction.Form_DimensionAngle form = m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;
            if (form == null)
            {
                return false;
            }

            // The names are stored before the emptiness check, so a single valid selection is
            // still remembered for LoadFeatures and DoConstructWork even when this call fails.
            if (!string.IsNullOrEmpty(form.SelectedValue1))
            {
                m_selectList1FeatureName = form.SelectedValue1;
            }
            if (!string.IsNullOrEmpty(form.SelectedValue2))
            {
                m_selectList2FeatureName = form.SelectedValue2;
            }

            // When either list is empty the command gets a prompt message to select features, and
            // no construction is tried.
            if (string.IsNullOrEmpty(form.SelectedValue1) ||
                string.IsNullOrEmpty(form.SelectedValue2))
            {
                (m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand).CommandMessage =
                    GlobalResource.StringRes.PCD_SELECT_FEATURES_TO_CONSTRUCT;
                return false;
            }

            // The parallelism and perpendicularity branches both validate form inputs first; the
            // angle branch further down does not call ValidateInputs.
            if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
            {
                NCLiteCore.Commands.ConstructedFeature.CommandParallelism commandPara =
                    m_command as NCLiteCore.Commands.ConstructedFeature.CommandParallelism;
                if (commandPara != null)
                {
                    if (!form.ValidateInputs(true))
                    {
                        commandPara.CommandMessage = GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED;
                        return false;
                    }

                    string temSelectedFeature1 = form.SelectedValue1;
                    string temSelectedFeature2 = form.SelectedValue2;
                    // needReorder is true when the command has no first or second feature yet, or
                    // when either stored display name differs from the current selection. Example:
                    // stored A,B with selection B,A gives true. It is worked out before
                    // ClearFeatures, which would otherwise lose the old names.
                    bool needReorder = ( commandPara.FirstCommand == null ||
                        commandPara.SecondCommand == null ||
                        commandPara.FirstCommand.DisplayName != temSelectedFeature1 || commandPara.SecondCommand.DisplayName != temSelectedFeature2 );
                    // Features are cleared and added again in selection order, so the first list
                    // always supplies the first feature.
                    commandPara.ClearFeatures();

                    commandPara.AddFeature(temSelectedFeature1);
                    commandPara.AddFeature(temSelectedFeature2);
                    // The evaluate length is copied from the form on every construct, so the
                    // command always uses the form's current value.
                    commandPara.EvaluateLength = ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).EvaluateLength;
                    if (commandPara.Construct(needReorder))
                    {
                        return true;
                    }
                }
            }
            else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
            {
                NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity commandPerpendicularity =
                    m_command as NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity;
                if (commandPerpendicularity != null)
                {
                    if (!form.ValidateInputs(true))
                    {
                        commandPerpendicularity.CommandMessage = GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED;
                        return false;
                    }

                    string temSelectedFeature1 = ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).SelectedValue1;
                    string temSelectedFeature2 = ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).SelectedValue2;
                    bool needReorder = ( commandPerpendicularity.FirstCommand == null ||
                        commandPerpendicularity.SecondCommand == null ||
                        commandPerpendicularity.FirstCommand.DisplayName != temSelectedFeature1 || commandPerpendicularity.SecondCommand.DisplayName != temSelectedFeature2 );
                    commandPerpendicularity.ClearFeatures();

                    commandPerpendicularity.AddFeature(temSelectedFeature1);
                    commandPerpendicularity.AddFeature(temSelectedFeature2);
                    commandPerpendicularity.EvaluateLength = ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).EvaluateLength;
                    if (commandPerpendicularity.Construct(needReorder))
                    {
                        return true;
                    }
                }
            }
            else
            {
                // In this angle branch the variable is named commandDistance but holds a
                // CommandAngleBetween.
                NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween commandDistance =
                        m_command as NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween;
                if (commandDistance != null)
                {
                    string temSelectedFeature1 = form.SelectedValue1;
                    string temSelectedFeature2 = form.SelectedValue2;
                    bool needReorder = ( commandDistance.FirstCommand == null ||
                       commandDistance.SecondCommand == null ||
                       commandDistance.FirstCommand.DisplayName != temSelectedFeature1 || commandDistance.SecondCommand.DisplayName != temSelectedFeature2 );

                    // The supplement flag is copied before construction so that Construct sees the
                    // user's choice.
                    commandDistance.IsSupplement = ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).IsSupplement;
                    commandDistance.ClearFeatures();

                    commandDistance.AddFeature(temSelectedFeature1);
                    commandDistance.AddFeature(temSelectedFeature2);
                    if (commandDistance.Construct(needReorder))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Fills the form's nominal, actual and orientation fields from the command being edited.
        /// For parallelism and perpendicularity it also fills the tolerance-type nominal and
        /// actual. A command of an unexpected class leaves the form as it was.
        /// </summary>
        protected override void LoadFeatureInfo()
        {
            base.LoadFeatureInfo();

            // m_command is the construction main command being edited
            if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
            {
                NCLiteCore.Commands.ConstructedFeature.CommandParallelism parallelingCmd =
                        m_command as NCLiteCore.Commands.ConstructedFeature.CommandParallelism;
                if (parallelingCmd != null)
                {
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleNominal =
                        parallelingCmd.NominalAngleBetween;
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleActual =
                        parallelingCmd.ActualAngleBetween;
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleOrientation =
                       parallelingCmd.ReportCommandName;


                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).ParaOrPerpenNominal =
                        parallelingCmd.NominalParallelism;
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).ParaOrPerpenActual =
                        parallelingCmd.ActualParallelism;
                }
            }
            else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
            {
                NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity perpendicularCmd =
                        m_command as NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity;
                if (perpendicularCmd != null)
                {
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleNominal =
                        perpendicularCmd.NominalAngleBetween;
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleActual =
                        perpendicularCmd.ActualAngleBetween;
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleOrientation =
                        perpendicularCmd.ReportCommandName;

                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).ParaOrPerpenNominal =
                        perpendicularCmd.NominalPerpendicularity;
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).ParaOrPerpenActual =
                        perpendicularCmd.ActualPerpendicularity;
                }
            }
            else
            {
                NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween angleCmd =
                        m_command as NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween;
                if (angleCmd != null)
                {
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).IsSupplement =
                        (angleCmd).IsSupplement;
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleNominal =
                        angleCmd.NominalAngleBetween;
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleActual =
                       angleCmd.ActualAngleBetween;
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleOrientation =
                       angleCmd.ReportCommandName;
                }
            }
        }

        /// <summary>
        /// Edit-time extras: it sets the form's evaluate length and option from the command and
        /// stores the length in m_backupEvaluateEngth. UpdateEvaluateLength restores that stored
        /// value when the user returns to the original selection.
        /// </summary>
        protected void LoadFeatureAdditionInfo()
        {
            if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
            {
                NCLiteCore.Commands.ConstructedFeature.CommandParallelism parallelingCmd =
                        m_command as NCLiteCore.Commands.ConstructedFeature.CommandParallelism;
                if (parallelingCmd != null)
                {
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).EvaluateLength =
                        parallelingCmd.EvaluateLength;
                    // put command's evaluate length into backup evaluate length
                    m_backupEvaluateEngth = parallelingCmd.EvaluateLength;

                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleOption =
                        Utilities.TypeOfAngleOption.para;
                }
            }
            else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
            {
                NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity perpendicularCmd =
                        m_command as NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity;
                if (perpendicularCmd != null)
                {
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).EvaluateLength =
                        perpendicularCmd.EvaluateLength;
                    // put command's evaluate length into backup evaluate length
                    m_backupEvaluateEngth = perpendicularCmd.EvaluateLength;

                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleOption =
                        Utilities.TypeOfAngleOption.perpen;
                }
            }
            else
            {
                NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween angleCmd =
                        m_command as NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween;
                if (angleCmd != null)
                {
                    ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleOption =
                        Utilities.TypeOfAngleOption.angle;
                }
            }
        }

        /// <summary>
        /// Prepares the form's custom controls. LoadFeatures runs before EnableAnlgeOption and
        /// UpdateEvaluateLength because both read the selections that LoadFeatures writes.
        /// </summary>
        protected override void InitializeCustomControl()
        {
            NCLiteUI.Forms.Construction.Form_DimensionAngle angleForm =
                    m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;

            angleForm.NameForFeatureList1 = GlobalResource.StringRes.FIRST_LINE_FEATURE;
            angleForm.NameForFeatureList2 = GlobalResource.StringRes.SECOND_LINE_FEATURE;

            // The graphic-help helper class is chosen by m_cmdType inside AddGraphicHelp.
            if (isNeedGraphicHelp())
            {
                this.AddGraphicHelp(m_FeatFrame.GraphicHelpPictureBox);
            }

            // In create mode with no candidate features, LoadFeatures fires
            // DoConstructionWorkEvent instead of selecting anything.
            this.LoadFeatures();
            ShowDefaultFormValues();
            // With fewer than two selections GetSupportCommandType returns AngleOnly, so both
            // extra options are disabled.
            EnableAnlgeOption(GetSupportCommandType());

            // In edit mode this restores the backed-up length or zeroes it; in create mode it
            // leaves the form's value alone.
            UpdateEvaluateLength();
        }

        /// <summary>
        /// Fills both feature lists with the same set of commands that support angle construction
        /// and then chooses the selections. In edit mode only features placed before the edited
        /// command are offered.
        /// </summary>
        protected override void LoadFeatures()
        {
            NCLiteUI.Forms.Construction.Form_DimensionAngle angleForm =
                    m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;

            NCLiteCore.Program currentProgram = NCLiteCore.ProgramsManager.GetCurrentProgram();
            List<string> cmdCollection = new List<string>();

            // A null current program would throw here, because this loop reads its CommandList
            // without a check.
            foreach (NCLiteCore.Commands.Command command in currentProgram.CommandList)
            {
                if (command.IsSupportConstructAngle())
                {
                    if (EditingStatus == FormStatus.eEdit)
                    {
                        if (m_backUpCommand != null)
                        {
                            // Example: with the edited command at index 5, a feature at index 3 is
                            // offered and one at index 7 is not. If m_backUpCommand is null in
                            // edit mode, no features are offered at all.
                            if (currentProgram.GetCommandIndex(m_backUpCommand.DisplayName) >
                                currentProgram.GetCommandIndex(command))
                                cmdCollection.Add(command.DisplayName);
                        }
                    }
                    else
                        cmdCollection.Add(command.DisplayName);
                }
            }

            // Both lists get the same List instance, so both offer identical candidates.
            angleForm.FeatureList1 = cmdCollection;
            angleForm.FeatureList2 = cmdCollection;

            #region CREATE
            if (EditingStatus == FormStatus.eCreate)
            {
                // A remembered name takes priority; otherwise the first and second candidates are
                // chosen. With exactly one candidate only the first list gets a selection.
                if (cmdCollection.Count > 0)
                {
                    if (!string.IsNullOrEmpty(m_selectList1FeatureName))
                    {
                        angleForm.SelectedValue1 = m_selectList1FeatureName;
                    }
                    else
                    {
                        angleForm.SelectedValue1 = cmdCollection[0];
                    }

                    // The remembered second name is applied only when at least two candidates
                    // exist, even if that name is present.
                    if (cmdCollection.Count > 1)
                    {
                        if (!string.IsNullOrEmpty(m_selectList2FeatureName))
                        {
                            angleForm.SelectedValue2 = m_selectList2FeatureName;
                        }
                        else
                        {
                            angleForm.SelectedValue2 = cmdCollection[1];
                        }
                    }
                }
                else
                {
                    // No candidates means nothing can be selected, so construction handling is
                    // raised straight away.
                    DoConstructionWorkEvent();
                }
            }
            #endregion

            #region EDIT
            else if (EditingStatus == FormStatus.eEdit)
            {
                // Reads at most the command's first two child commands into a two-slot array;
                // slots stay null when there are fewer, and the null checks below cover that.
                NCLiteCore.Commands.Command[] commands = new NCLiteCore.Commands.Command[2];
                (m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand).CommandList.CopyTo(commands, 0);

                m_frm.EnableFormLoading(true);
                string selectedValue1 = string.Empty;
                if (!string.IsNullOrEmpty(m_selectList1FeatureName))
                {
                    selectedValue1 = m_selectList1FeatureName;
                }
                else if (commands[0] != null)
                {
                    selectedValue1 = commands[0].DisplayName;
                }

                string selectedValue2 = string.Empty;
                if (!string.IsNullOrEmpty(m_selectList2FeatureName))
                {
                    selectedValue2 = m_selectList2FeatureName;
                }
                else if (commands[1] != null)
                {
                    selectedValue2 = commands[1].DisplayName;
                }

                // Selections are set only for names still in the candidate list. Because of the
                // else-if, when both names are equal only the first list gets a selection; for
                // example, A,A sets list 1 to A and leaves list 2 unset.
                foreach (string availableValue in cmdCollection)
                {
                    if (availableValue == selectedValue1)
                    {
                        angleForm.SelectedValue1 = availableValue;
                    }
                    else if (availableValue == selectedValue2)
                    {
                        angleForm.SelectedValue2 = availableValue;
                    }
                }
                m_frm.EnableFormLoading(false);

                // EnableFormLoading brackets the selection writes, and construction is forced
                // afterwards so that the restored pair is constructed right away.
                m_frm.ForceConstruct();
            }
            #endregion
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        /// <summary>
        /// Undoes edits by copying the backup onto the program's command that has the same display
        /// name. If there is no backup, no current program, or no match, nothing is copied.
        /// </summary>
        protected override void RecoverCommand()
        {
            if (m_backUpCommand != null)
            {
                NCLiteCore.Program currentProgram = NCLiteCore.ProgramsManager.GetCurrentProgram();
                if (currentProgram != null)
                {
                    NCLiteCore.Commands.Command cmdFromProgram = currentProgram.GetCommand(m_backUpCommand.DisplayName);
                    if (cmdFromProgram != null)
                    {
                        (m_backUpCommand as NCLiteCore.Commands.ConstructedFeature.ConstructCommand).CopyTo(ref cmdFromProgram);
                    }
                }

            }
        }

        /// <summary>
        /// Writes the form's nominal values and, for parallelism and perpendicularity, the evaluate
        /// length back into m_command, then applies the shared updates. It returns true on every
        /// path.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
            {
                NCLiteCore.Commands.ConstructedFeature.CommandParallelism parallelingCmd =
                        m_command as NCLiteCore.Commands.ConstructedFeature.CommandParallelism;

                if (parallelingCmd != null)
                {
                    parallelingCmd.EvaluateLength =
                        ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).EvaluateLength;
                    parallelingCmd.NominalAngleBetween =
                        ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleNominal;
                    parallelingCmd.NominalParallelism =
                        ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).ParaOrPerpenNominal;
                }
            }
            else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
            {
                NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity perpendicularCmd =
                        m_command as NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity;
                if (perpendicularCmd != null)
                {
                    perpendicularCmd.EvaluateLength =
                        ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).EvaluateLength;
                    perpendicularCmd.NominalAngleBetween =
                        ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleNominal;
                    perpendicularCmd.NominalPerpendicularity =
                        ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).ParaOrPerpenNominal;
                }
            }
            else
            {
                NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween angleCmd =
                       m_command as NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween;
                if (angleCmd != null)
                {
                    angleCmd.IsSupplement =
                        ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).IsSupplement;
                    angleCmd.NominalAngleBetween =
                        ( m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle ).AngleNominal;
                }
            }

            // Runs for all three types, even when the cast above gave null and no type-specific
            // field was written.
            CommonUpdateCommand(m_command);

            return true;
        }

        /// <summary>
        /// Creates the help drawing that matches m_cmdType before base.AddGraphicHelp, which
        /// presumably binds drawViewConstruct1 to the picture box.
        /// </summary>
        protected override void AddGraphicHelp(PictureBox picbox)
        {
            if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
            {
                drawViewConstruct1 = new NCLiteUI.Forms.GraphicHelp.ConstructParallelismGraphicHelp();
                base.AddGraphicHelp(picbox);
                this.DrawConstructFeatureGraphicHelp(false);
            }
            else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
            {
                drawViewConstruct1 = new NCLiteUI.Forms.GraphicHelp.ConstructPerpendicularityGraphicHelp();
                base.AddGraphicHelp(picbox);
                this.DrawConstructFeatureGraphicHelp(false);
            }
            else
            {
                // For plain angle the helper is not drawn here; DrawConstructFeatureGraphicHelp
                // needs two features to set it up and is called from elsewhere.
                drawViewConstruct1 = new NCLiteUI.Forms.GraphicHelp.ConstructAngleGraphicHelp();
                base.AddGraphicHelp(picbox);
            }
        }

        /// <summary>
        /// Parallelism and perpendicularity always draw with metErrorClearAll forced false. For
        /// angle, a non-clearing draw first needs two features to set up the helper; with fewer it
        /// returns without calling the base draw at all.
        /// </summary>
        protected override void DrawConstructFeatureGraphicHelp(bool metErrorClearAll)
        {
            if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
            {
                metErrorClearAll = false;
            }
            else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
            {
                metErrorClearAll = false;
            }
            else
            {
                // In the angle branch m_command is cast without a null check, so it must be a
                // CommandAngleBetween whenever this path runs.
                if (!metErrorClearAll)
                {
                    NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween distanceCmd =
                    m_command as NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween;
                    // Returning below two features keeps InitConstructDistanceGraphicHelp from
                    // getting an incomplete command.
                    List<NCLiteCore.Commands.Command> features = distanceCmd.Features;
                    if (features.Count < 2)
                        return;

                    (drawViewConstruct1 as NCLiteUI.Forms.GraphicHelp.ConstructAngleGraphicHelp).InitConstructDistanceGraphicHelp(distanceCmd);
                }
            }
            base.DrawConstructFeatureGraphicHelp(metErrorClearAll);
        }

        /// <summary>
        /// Refreshes only the nominal angle, and only for eDimAngle with a live form and a command.
        /// The other types keep their form values.
        /// </summary>
        public override void UpdateParameters()
        {
            if (m_frm != null && m_frm.IsHandleCreated)
            {
                if (m_command != null)
                {
                    if (m_cmdType == Utility.NC.Metrology.CommandType.eDimAngle)
                    {
                        (m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle).AngleNominal =
                            (m_command as NCLiteCore.Commands.ConstructedFeature.CommandAngleBetween).NominalAngleBetween;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the option button's bitmap to match the current m_cmdType and enables it after
        /// the base refresh. A form of another class stops the method before any button change.
        /// </summary>
        protected override void TriggerUI()
        {
            base.TriggerUI();

            NCLiteUI.Forms.Construction.Form_DimensionAngle form = m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;
            if (form == null)
                return;

            if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
            {
                (searchButtonBy(eButtonNames.AngleOption.ToString())).AddBitmap =
                    ImageResource.IconResource.DIMENSIONPARALLELISM;
            }
            else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
            {
                (searchButtonBy(eButtonNames.AngleOption.ToString())).AddBitmap =
                    ImageResource.IconResource.DIMENSIONPERPENDICULARITY;
            }
            else
            {
                (searchButtonBy(eButtonNames.AngleOption.ToString())).AddBitmap =
                    ImageResource.IconResource.DIMENSIONANGLE;
            }

            (searchButtonBy(eButtonNames.AngleOption.ToString())).Enabled = true;
            // The layout refresh runs last, after the bitmap and enabled state change, so it uses
            // the new values.
            RefreshButtonLayout(false);
        }

        /// <summary>
        /// Copies the command's nominal angle and tolerance-type nominal into the form for
        /// parallelism and perpendicularity. For eDimAngle nothing is set, so after ClearAllInput
        /// the form keeps its cleared values.
        /// </summary>
        protected void ShowDefaultFormValues()
        {
            NCLiteUI.Forms.Construction.Form_DimensionAngle formVersion = m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;
            if (formVersion == null)
                return;

            if (m_cmdType == Utility.NC.Metrology.CommandType.eParallelism)
            {
                NCLiteCore.Commands.ConstructedFeature.CommandParallelism parallelingCmd =
                        m_command as NCLiteCore.Commands.ConstructedFeature.CommandParallelism;
                if (parallelingCmd != null)
                {
                    formVersion.AngleNominal = parallelingCmd.NominalAngleBetween;
                    formVersion.ParaOrPerpenNominal = parallelingCmd.NominalParallelism;
                }
            }
            else if (m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity)
            {
                NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity perpendicularCmd =
                m_command as NCLiteCore.Commands.ConstructedFeature.CommandPerpendicularity;
                if (perpendicularCmd != null)
                {
                    formVersion.AngleNominal = perpendicularCmd.NominalAngleBetween;
                    formVersion.ParaOrPerpenNominal =
                        perpendicularCmd.NominalPerpendicularity;
                }
            }
        }

        /// <summary>
        /// Handler the form calls when its option changes. It maps para, perpen and anything else
        /// to the parallelism, perpendicularity and angle types, writes the same option back to the
        /// form, and creates a new command only when that type differs from m_cmdType.
        /// </summary>
        protected void ChangeAngleOption()
        {
            NCLiteUI.Forms.Construction.Form_DimensionAngle form = m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;
            if (form == null)
                return;

            Utility.NC.Metrology.CommandType cmdType = Utility.NC.Metrology.CommandType.eNull;
            if (form.AngleOption == Utilities.TypeOfAngleOption.para)
            {
                cmdType = Utility.NC.Metrology.CommandType.eParallelism;
                form.AngleOption = Utilities.TypeOfAngleOption.para;
            }
            else if (form.AngleOption == Utilities.TypeOfAngleOption.perpen)
            {
                cmdType = Utility.NC.Metrology.CommandType.ePerpendicularity;
                form.AngleOption = Utilities.TypeOfAngleOption.perpen;
            }
            else
            {
                cmdType = Utility.NC.Metrology.CommandType.eDimAngle;
                form.AngleOption = Utilities.TypeOfAngleOption.angle;
            }

            // Equal types return without rebuilding, so choosing the option that is already active
            // leaves m_command untouched.
            if (cmdType != Utility.NC.Metrology.CommandType.eNull && m_cmdType != cmdType)
            {
                CreateNewCommand(cmdType);
            }
        }

        // get default evaluatelength according to the feature
        private double GetDefaultEvaluateLength(NCLiteCore.Commands.Command datumCmd)
        {
            // A null command or any type not listed below returns 0.
            double result = 0;
            if (datumCmd != null)
            {
                // Every case casts without a null check, so datumCmd.Type must match the command's
                // real class.
                switch (datumCmd.Type)
                {
                    case Utility.NC.Metrology.CommandType.eLine: //line
                        NCLiteCore.Commands.CommandLine lineCmd =
                            datumCmd as NCLiteCore.Commands.CommandLine;
                        result = lineCmd.PatternLength;
                        break;
                    case Utility.NC.Metrology.CommandType.eWeb: // web
                        NCLiteCore.Commands.CommandWeb webCmd =
                            datumCmd as NCLiteCore.Commands.CommandWeb;
                        result = webCmd.PatternLength;
                        break;
                    case Utility.NC.Metrology.CommandType.ePocket: // pocket
                        NCLiteCore.Commands.CommandPocket pocketCmd =
                            datumCmd as NCLiteCore.Commands.CommandPocket;
                        result = pocketCmd.PatternLength;
                        break;
                    case Utility.NC.Metrology.CommandType.ePlane: // plane
                        NCLiteCore.Commands.CommandPlane planeCmd =
                            datumCmd as NCLiteCore.Commands.CommandPlane;
                        // A plane measured with the Normal method uses its pattern length; any
                        // other method uses its nominal diameter.
                        if (planeCmd.MeasureMethod == Utilities.PlaneMeasureMethod.Normal)
                        {
                            result = planeCmd.PatternLength;
                        }
                        else
                        {
                            result = planeCmd.NominalDiameter;
                        }
                        break;
                    case Utility.NC.Metrology.CommandType.eCylinder: //cylinder
                    case Utility.NC.Metrology.CommandType.eCylinderRadius1:
                        NCLiteCore.Commands.CommandCylinder cylinderCmd =
                            datumCmd as NCLiteCore.Commands.CommandCylinder;
                        // Example: levels 2.0 and 12.0 give 10.0. Levels must hold at least two
                        // entries, or the index throws.
                        result = cylinderCmd.Levels[1] - cylinderCmd.Levels[0];
                        break;
                    case Utility.NC.Metrology.CommandType.eCone:
                    case Utility.NC.Metrology.CommandType.eConeRadius1: // cone
                        NCLiteCore.Commands.CommandCone coneCmd =
                            datumCmd as NCLiteCore.Commands.CommandCone;
                        result = coneCmd.Levels[1] - coneCmd.Levels[0];
                        break;
                }
            }
            return result;
        }

        //  get the default length of selected datum.
        private double GetDatumDefaultEvaluateLength()
        {
            double result = 0;
            NCLiteUI.Forms.Construction.Form_DimensionAngle form = m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;
            if (form != null)
            {
                // get program instance
                NCLiteCore.Program program = NCLiteCore.ProgramsManager.GetCurrentProgram();
                // Only the first selection is used as the datum; without a program or a first
                // selection the result stays 0.
                if (program != null && !string.IsNullOrEmpty(form.SelectedValue1))
                {
                    NCLiteCore.Commands.Command datumCmd = program.GetCommand(form.SelectedValue1);
                    return GetDefaultEvaluateLength(datumCmd);
                }
            }
            return result;
        }

        // judge if the selection saved in backup command 
        private bool IsCurrentSelectionSameWithBackUpCommand()
        {
            // True only when the backup has exactly two features and both selections match them in
            // the same order; a swapped pair such as B,A against a backup of A,B gives false.
            NCLiteUI.Forms.Construction.Form_DimensionAngle form = m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;
            if (m_backUpCommand == null || form == null)
            {
                return false;
            }
            NCLiteCore.Commands.ConstructedFeature.ConstructCommand constructCmd =
                m_backUpCommand as NCLiteCore.Commands.ConstructedFeature.ConstructCommand;
            // The count check guards the Features[0] and Features[1] reads below.
            if (constructCmd != null && constructCmd.Features.Count == 2 &&
                !string.IsNullOrEmpty(form.SelectedValue1) && !string.IsNullOrEmpty(form.SelectedValue2))
            {
                if (form.SelectedValue1 == constructCmd.Features[0].DisplayName &&
                    form.SelectedValue2 == constructCmd.Features[1].DisplayName)
                {
                    return true;
                }
            }
            return false;
        }

        // update the evaluate length according to curret selection
        private void UpdateEvaluateLength()
        {
            NCLiteUI.Forms.Construction.Form_DimensionAngle form =
                   m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle; ;
            if (form != null)
            {
                // In create mode the form's evaluate length is left untouched here.
                if (EditingStatus == FormStatus.eCreate)
                {
                }
                else // EDIT MODE
                {
                    // need distinguish if the backup command exists and if the currently
                    // selection equals to the backed up command's selection
                    if (IsCurrentSelectionSameWithBackUpCommand())
                    {
                        form.EvaluateLength = m_backupEvaluateEngth;
                    }
                    else
                    {
                        form.EvaluateLength = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Before the normal construct step, checks whether the user changed the feature pair since
        /// the last construct. If so, it recomputes the allowed options and the evaluate length,
        /// and falls back to plain angle when the current type no longer fits the new geometry.
        /// </summary>
        protected override void DoConstructWork()
        {
            bool needToCreateNewCommand = false;

            NCLiteUI.Forms.Construction.Form_DimensionAngle form =
                m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle; ;
            if (form != null)
            {
                // All four names must be non-empty. Before CreateFeature has run once the stored
                // names are empty, so the change check is skipped on the first pass.
                if (!string.IsNullOrEmpty(form.SelectedValue1) && !string.IsNullOrEmpty(form.SelectedValue2) &&
                    !string.IsNullOrEmpty(m_selectList1FeatureName) && !string.IsNullOrEmpty(m_selectList2FeatureName))
                {
                    // Example: the type is eParallelism and the pair changes to two lines at 90
                    // degrees. supportType is AngleAndPerpendicularity, so notSwitchCmdType is
                    // false and the command falls back to angle.
                    if (form.SelectedValue1 != m_selectList1FeatureName ||
                        form.SelectedValue2 != m_selectList2FeatureName)
                    {
                        SupportCommandType supportType = GetSupportCommandType();
                        EnableAnlgeOption(supportType);

                        UpdateEvaluateLength();

                        // keep the command type if it is angle or still supported by the new
                        // selected features; otherwise switch the command and the option back to angle
                        bool notSwitchCmdType = (m_cmdType == Utility.NC.Metrology.CommandType.eDimAngle ||
                            m_cmdType == Utility.NC.Metrology.CommandType.eParallelism && supportType == SupportCommandType.AngleAndParallelism ||
                            m_cmdType == Utility.NC.Metrology.CommandType.ePerpendicularity && supportType == SupportCommandType.AngleAndPerpendicularity);
                        if (!notSwitchCmdType)
                        {
                            m_cmdType = Utility.NC.Metrology.CommandType.eDimAngle;

                            form.AngleOption = Utilities.TypeOfAngleOption.angle;

                            // We need to create a new command as the construction main command.
                            // We set the needToCreateNewCommand to true to avoid the execution of
                            // DoConstructWork() in base class.
                            CreateNewCommand(m_cmdType);

                            needToCreateNewCommand = true;
                        }
                    }
                }
            }

            // CreateNewCommand already calls base.DoConstructWork, so this skips a second run of
            // it.
            if (!needToCreateNewCommand)
            {
                base.DoConstructWork();
            }
        }

        // create new command according to specified command type,
        // update CommandFormTitle, create new command, clear construtcion 
        // form UI and add its custom graphic help
        protected void CreateNewCommand(Utility.NC.Metrology.CommandType cmdType)
        {
            // m_cmdType is assigned first because getTitle, AddGraphicHelp and
            // ShowDefaultFormValues all branch on it.
            m_cmdType = cmdType;
            UpdateFeatureFormTitle(this.getTitle());
            // m_command is replaced before ShowDefaultFormValues, because that method casts
            // m_command according to the new type.
            m_command = CreateCommand(false);

            // Clearing the form drops inputs such as the evaluate length; AngleOption_Click saves
            // and restores that value around this call.
            GetFormObject().ClearAllInput();
            if (isNeedGraphicHelp())
            {
                AddGraphicHelp(m_FeatFrame.GraphicHelpPictureBox);
            }

            // The base construct step then runs on the new command, and TriggerUI updates the
            // option button to match.
            ShowDefaultFormValues();
            base.DoConstructWork();
            TriggerUI();
        }

        // enable the perpendicularity option if the angle between the selected
        // features is 90 degree, and the parallelism option if the angle
        // between these features is 0 or 180.
        void EnableAnlgeOption(SupportCommandType _supportType)
        {
            // Turns the form's parallelism and perpendicularity options on or off from the support
            // type. Any value other than the two paired ones, including AngleOnly and None,
            // disables both.
            NCLiteUI.Forms.Construction.Form_DimensionAngle form = m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;

            if (form != null)
            {
                // At most one of the two extra options is ever enabled, because geometry cannot be
                // both parallel and perpendicular.
                if (_supportType == SupportCommandType.AngleAndParallelism)
                {
                    form.EnableAnlgeOption(Utilities.TypeOfAngleOption.para, true);
                    form.EnableAnlgeOption(Utilities.TypeOfAngleOption.perpen, false);
                }
                else if (_supportType == SupportCommandType.AngleAndPerpendicularity)
                {
                    form.EnableAnlgeOption(Utilities.TypeOfAngleOption.para, false);
                    form.EnableAnlgeOption(Utilities.TypeOfAngleOption.perpen, true);
                }
                else
                {
                    form.EnableAnlgeOption(Utilities.TypeOfAngleOption.para, false);
                    form.EnableAnlgeOption(Utilities.TypeOfAngleOption.perpen, false);
                }
            }
        }

        // judge which kind of command type is supported
        SupportCommandType GetSupportCommandType()
        {
            // AngleOnly is the default whenever a selection, the program or either command is
            // missing.
            SupportCommandType supportType = SupportCommandType.AngleOnly;
            NCLiteUI.Forms.Construction.Form_DimensionAngle form = m_frm as NCLiteUI.Forms.Construction.Form_DimensionAngle;
            if (form != null)
            {
                if (!string.IsNullOrEmpty(form.SelectedValue1) && !string.IsNullOrEmpty(form.SelectedValue2))
                {
                    // get program instance
                    NCLiteCore.Program program = NCLiteCore.ProgramsManager.GetCurrentProgram();
                    if (program != null)
                    {
                        NCLiteCore.Commands.Command cmd1 = program.GetCommand(form.SelectedValue1);
                        NCLiteCore.Commands.Command cmd2 = program.GetCommand(form.SelectedValue2);
                        if (cmd1 != null && cmd2 != null)
                        {
                            // Both nominal directions are rounded to the global nominal digit
                            // count before the angle is measured, so tiny numeric noise does not
                            // hide a true 0, 90 or 180 degree case.
                            double angle = NCLiteCore.MathRoutines.NCMath.AngleBetween3D(
                                NCLiteCore.MathRoutines.NCMath.RoundVector(cmd1.NominalDirection, Garrolor.Software.NCGage.HelperLib.GlobalConstParameters.NominalRoundDecimalDigit),
                                NCLiteCore.MathRoutines.NCMath.RoundVector(cmd2.NominalDirection, Garrolor.Software.NCGage.HelperLib.GlobalConstParameters.NominalRoundDecimalDigit));
                            // The tolerance is 0.0001 degrees. Example: 89.99995 counts as
                            // perpendicular; 0.00005 or 179.99995 counts as parallel; 45 stays
                            // AngleOnly.
                            if (Math.Abs(angle - 90) < 0.0001)
                            {
                                supportType = SupportCommandType.AngleAndPerpendicularity;
                            }
                            else if (angle < 0.0001 || Math.Abs(angle - 180) < 0.0001)
                            {
                                supportType = SupportCommandType.AngleAndParallelism;
                            }
                        }
                    }
                }
            }
            return supportType;
        }

        /// <summary>
        /// The values are powers of two, but this file only compares them for equality.
        /// GetSupportCommandType returns only AngleOnly, AngleAndParallelism or
        /// AngleAndPerpendicularity.
        /// </summary>
        private enum SupportCommandType
        {
            None = 0,
            AngleOnly = 1,
            AngleAndParallelism = 2,
            AngleAndPerpendicularity = 4
        }
    }
}
