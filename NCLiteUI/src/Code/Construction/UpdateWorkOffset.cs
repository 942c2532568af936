/*
 * Edits a command that updates a work offset from measured features, one feature per machine axis.
 * ShowForm first builds m_axisMap from the active machine model's enabled axes and gives it to the
 * form, so each form row stands for one axis in that order. Picking a feature in a row stores its
 * name on the CommandUpdateWorkOffset at that index, shows the feature's distance and angle for
 * the axis, and records the axis-to-feature pair in a dictionary shared with the command. Apply
 * writes the form's offsets, name and per-row features into the command through UpdateCommand
 * before validating. TriggerUI decides which buttons are enabled and what guide text shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GlobalResource;
using ImageResource;
using Kinematics;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;
using NCLiteUI.Forms.Construction;
using NCLiteUI.Forms.Measure;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;

namespace NCLiteUI.Code.Construction
{
    public class UpdateWorkOffset : ConstructFeature
	{
		/// <summary>
		/// Axes shown as rows on the form, in the order initAxisMap adds them; row index i in the
		/// form and in the command's lists refers to entry i here.
		/// </summary>
		private List<AxisDef> m_axisMap = new List<AxisDef>();        

		/// <summary>
		/// Latest feature chosen for each axis. The same dictionary instance is assigned to the
		/// command's m_axisFeature, so later changes made here are seen there.
		/// </summary>
		private Dictionary<MachineAxesEnum, Command> m_axisFeature;

		/// <summary>
		/// Sets the command type, the help topic opened by the Help button, and an empty
		/// axis-to-feature map.
		/// </summary>
		public UpdateWorkOffset()
			: base()
		{
			m_cmdType = Utility.NC.Metrology.CommandType.UPDATE_WORK_OFFSET;

			m_helpContent = "start.htm#Update_Work_Offset";
			m_axisFeature = new Dictionary<MachineAxesEnum, NCLiteCore.Commands.Command>();
		}

		//Start Select WorkOffset Button Events
		private eEventType SelectWKo_Click()
		{
			(m_frm as Form_UpdateWorkOffset).set_WorkOffset();
			return eEventType.eNone;
		}
		//End Select WorkOffset Button Events

		//Start Update WorkOffset Command Events
		private eEventType UpdateWkoSwitchFocus_Click()
		{
			// Toggles focus between the program tree and the form's default control, flipping
			// m_bTreeFocused each time so the next call goes the other way.
			if (!m_bTreeFocused)
			{
				programViewObj.get_TreeViewObj().SetFocus();
			}
			else
			{
                m_frm.SetDefaultFocus();
			}

			m_bTreeFocused = !m_bTreeFocused;
			return eEventType.eNone;
		}

		/// <summary>
		/// The command is updated from the form before validation, so input that then fails
		/// validation has already been written to the command.
		/// </summary>
		private eEventType UpdateWkoApplyChange_Click()
		{
			UpdateCommand(false);
			CommandUpdateWorkOffset cmdSetWorkOffset = m_command as CommandUpdateWorkOffset;

			// Editing saves the property changes, refreshes this node in the program tree and
			// closes. Creating builds the features, adds the new command and starts a fresh one.
			if (EditingStatus == FormStatus.eEdit)
			{
				//check constraint
                if (m_frm.ValidateInputs(true))
                {
                    UpdateCommand(true);

                    programViewObj.UpdateNode(this);

                    CloseAndReturn();
                }
			}
			else
			{
                if (m_frm.ValidateInputs(true))
                {
                    CreateFeature();

                    MakeNewFeature();

                    ToCreateCommand();
                }
			}

			return eEventType.eNone;
		}

		/// <summary>
		/// Aborts the command in progress, if there is one, and starts a new command without
		/// closing the form.
		/// </summary>
		private eEventType UpdateWkoCancel_Click()
		{
            CommandUpdateWorkOffset cmdUpdateWorkOffset = m_command as CommandUpdateWorkOffset;
			if (cmdUpdateWorkOffset != null)
			{
				cmdUpdateWorkOffset.Abort();
			}

			ToCreateCommand();
			return eEventType.eNone;
		}

		private eEventType UpdateWkoViewHelp_Click()
		{
			ShowHelp();
			return eEventType.eNone;
		}

		/// <summary>
		/// Restores the command from the backup taken in ShowForm before closing, so unsaved edits
		/// are dropped.
		/// </summary>
		private eEventType UpdateWkoReturn_Click()
		{
		    RecoverCommand();

			CloseAndReturn();
			return eEventType.eNone;
		}
		//End Update WorkOffset Command Events
		private void CloseAndReturn()
        {
            // Closes the form, tells the feature frame to open whatever FormClosed returned, and
            // releases this object last.
            baseCode c = FormClosed();

            m_FeatFrame.Feature_OpenNewFormNotify(c);

            Destroy();
        }
        /// <summary>
        /// Registers the six buttons with their icons and click handlers. The ApplyChange tooltip
        /// then reads as add when creating and as save when editing.
        /// </summary>
        protected override void InitializeIcons()
        {
            SetupFormIcons(new List<ButtonDefinition>
            {
                new ButtonDefinition(eButtonNames.SelectWko.ToString(), IconResource.WORKOFFSET_SELECT_96, eButtonType.eCommon, StringRes.PCD_SELECT_WORK_OFFSET, new ButtonDefinition.EventClick(SelectWKo_Click)),
              new ButtonDefinition(eButtonNames.Delete.ToString(), IconResource.Program_delete_96, eButtonType.eCommon, StringRes.PCD_TIP_DELETE_COMMAND, new ButtonDefinition.EventClick(Delete_Click)),
                new ButtonDefinition(eButtonNames.ApplyChange.ToString(), IconResource.Setup_applyChanges_96, eButtonType.eCommon | eButtonType.eChange, StringRes.PCD_TIP_ADD_COMMAND, new ButtonDefinition.EventClick(UpdateWkoApplyChange_Click)),
                new ButtonDefinition(eButtonNames.Cancel.ToString(), IconResource.Program_cancel_96, eButtonType.eGrouped, StringRes.PCD_ABORT_COMMAND, new ButtonDefinition.EventClick(UpdateWkoCancel_Click)),                
                new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(UpdateWkoViewHelp_Click)),
                new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN, new ButtonDefinition.EventClick(UpdateWkoReturn_Click))
            });

            if (EditingStatus == FormStatus.eCreate)
            {
                searchButtonBy(eButtonNames.ApplyChange.ToString()).ToolTip = StringRes.PCD_TIP_ADD_COMMAND;
            }
            else
            {
                searchButtonBy(eButtonNames.ApplyChange.ToString()).ToolTip = StringRes.PCD_SAVE_CHANGE_FOR_COMMAND;
            }
            CustomizeIcons();
        }

        /// <summary>
        /// No graphic help is drawn for this command.
        /// </summary>
        public override bool isNeedGraphicHelp()
        {
            return false;
        }

        public override string getTitle()
		{
			return StringRes.PCD_NAME_UPDATE_WORK_OFFSET;
		}

        public override Image getIcon()
        {
			return m_frm.getIconImage();
		}

        public override Control getForm()
		{
			return m_frm;
		}

        public override string getDefaultGuide()
		{
			return "";
		}

        public override bool IsFeatureCommand() { return true; }

        /// <summary>
        /// Builds the form only when there is no live handle, and hooks the feature-selection and
        /// input-ready callbacks to the handlers below.
        /// </summary>
        public override void CreateForm()
        {
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new NCLiteUI.Forms.Construction.Form_UpdateWorkOffset();
                CreateFormEvent();

                (m_frm as Form_UpdateWorkOffset).m_FeatureIsSelected = new ancestorForm.InvokingObjectArg(UpdateWorkOffset_m_FeatureIsSelected);
                m_frm.eInputFieldsReady = new ancestorForm.InvokingEventArgs(m_frm_eInputFieldsReady);
            }
        }

        /// <summary>
        /// Refreshes the buttons first. An empty string from the form restores the stored guide
        /// message; any other string is shown as the guide text.
        /// </summary>
        private void m_frm_eInputFieldsReady(System.EventArgs e)
        {
            TriggerUI();
            if ((e as StringPassingEventArgs).STR == "")//update from form, update guide msg 
            {
                GuideInfo = m_GuideMsg;
            }
            else
                UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
        }

		private void UpdateWorkOffset_m_FeatureIsSelected(UpdateWorkOffsetArgs obj)
		{
            // The column index from the form is both the row of the edited axis and the index into
            // the command's feature list.
            int index = obj.ColumnIndex;
		    CommandUpdateWorkOffset cmd = m_command as CommandUpdateWorkOffset;
            Form_UpdateWorkOffset frm = m_frm as Form_UpdateWorkOffset;
			string cmdName = string.Empty;
            frm.GetControlText(index, out cmdName);
			cmd.SetFeature(index, cmdName);
			double distValue, angleValue;

			// Distance and angle are shown for the axis carried by the event, with a zero offset.
			// A name that resolves to no feature leaves the row's data unchanged.
			Command feature = cmd.Features[index];
			if (feature != null)
			{
                MachineAxesEnum axisEnumCmd = cmd.AxisMap[index];
                cmd.GetCommandValue(obj.Axis,  feature, out distValue, out angleValue);
                frm.SetAxisData(index, distValue, angleValue, 0.0);

            }
            // The entry is stored even when the feature is null, replacing any earlier choice for
            // that axis.
            if(!m_axisFeature.ContainsKey(obj.Axis))
                m_axisFeature.Add(obj.Axis, feature);
            else
                m_axisFeature[obj.Axis] = feature;
            cmd.m_axisFeature=m_axisFeature;
			TriggerUI();//it will update command and parameters;
		}

        /// <summary>
        /// Rebuilds the command's feature list from each row's text in m_axisMap order, and returns
        /// false in every case.
        /// </summary>
        protected override bool CreateFeature()
        {
            CommandUpdateWorkOffset cmd = m_command as CommandUpdateWorkOffset;
            Form_UpdateWorkOffset frm = m_frm as Form_UpdateWorkOffset;
           if (cmd != null)
           {
                cmd.Features.Clear();
                for (int i = 0; i < m_axisMap.Count; i++)
                {
                    string cmdName = string.Empty;
                    frm.GetControlText(i, out cmdName);
                    cmd.AddFeature(cmdName);
                }
           }
            return false;
        }
              

		/// <summary>
		/// For each axis in the command's map, a feature recorded in the axis dictionary takes
		/// precedence over the one at the same index in Features. Rows without a feature are left
		/// untouched.
		/// </summary>
		protected override void LoadFeatureInfo()
		{
			base.LoadFeatureInfo();

			CommandUpdateWorkOffset cmd = m_command as CommandUpdateWorkOffset;
            Form_UpdateWorkOffset frm = m_frm as Form_UpdateWorkOffset;
			List<Command> features = cmd.Features;

			double distValue, angleValue;
			for (int i = 0; i < cmd.AxisMap.Count; i++)
			{
                 MachineAxesEnum axisEnum = cmd.AxisMap[i];
                 Command feature = (cmd.m_axisFeature.Count>0 && cmd.m_axisFeature.ContainsKey(axisEnum))?cmd.m_axisFeature[axisEnum]: features[i];

				if (feature != null)
				{
					cmd.GetCommandValue(axisEnum, feature, out distValue, out angleValue);
                    frm.SetAxisData(i, distValue, angleValue, 0.0);
				}
			}
		}

        /// <summary>
        /// The axis map is built and handed to the form before the base ShowForm, because
        /// LoadFeatures, CreateFeature and UpdateCommand iterate m_axisMap. The form is then shown
        /// and its inputs cleared with UI updates suspended; in edit mode the command is backed up,
        /// and updates are resumed at the end.
        /// </summary>
        public override void ShowForm(baseCode pParent)
        {
            Form_UpdateWorkOffset frm = m_frm as Form_UpdateWorkOffset;
            initAxisMap(out m_axisMap);
            frm.SetAxisMap(m_axisMap);

            base.ShowForm(pParent);

            m_frm.Show();

            // Disable updating UI when logic is being set
            m_frm.NeedUpdateUI = false;

            m_frm.ClearAllInput();

            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();

                //Backup original data of construct command
                BackUpCommand();
            }
            //Update UI once after logic is being set
            m_frm.NeedUpdateUI = true;
        }

        /// <summary>
        /// Returns a fresh list built from the active model's kinematic axes. Disabled axes,
        /// reference axes, not-an-axis entries and machine axes grouped with the part are skipped.
        /// </summary>
        public void initAxisMap(out List<AxisDef> axisMap)
        {
             axisMap = new List<AxisDef>();

            MachineManager machineManager = Core.MachineManager;            
            List<AxisDef> axesList = machineManager.GetActiveModel().KinematicsAxes;
            foreach (AxisDef axis in axesList)
            {
                if (axis.AxisEnabled)
                {
                    if (axis.KinematicsType == AxisType.AXIS_REFERENCE || axis.KinematicsType == AxisType.AXIS_NOT_AN_AXIS)
                    {
                        continue;
                    }
                    if (axis.KinematicsType == AxisType.AXIS_MACHINE && axis.GroupedPart == eConnectType.PART)
                    {
                        continue;
                    }

                    // The map holds its own AxisDef copies rather than the model's objects. An
                    // axis is kept only if one of the branches below matches. Example: a
                    // machine-type axis mapped to A is kept, while a machine-type axis mapped to B
                    // or C matches no branch and is left out.
                    AxisDef newAxis = new AxisDef();
                    axis.CopyTo(ref newAxis);

                    // To control the order of the list
                    if ((axis.MaptoNCGAxisID == MachineAxesEnum.X && axis.KinematicsType != AxisType.AXIS_MACHINE) |
                        (axis.KinematicsType == AxisType.AXIS_MACHINE && axis.MaptoNCGAxisID == MachineAxesEnum.X))
                    {
                        axisMap.Add(newAxis);
                    }
                    else if ((axis.MaptoNCGAxisID == MachineAxesEnum.Y && axis.KinematicsType != AxisType.AXIS_MACHINE) |
                        (axis.KinematicsType == AxisType.AXIS_MACHINE && axis.MaptoNCGAxisID == MachineAxesEnum.Y))
                    {
                        axisMap.Add(newAxis);
                    }
                    else if ((axis.MaptoNCGAxisID == MachineAxesEnum.Z && axis.KinematicsType != AxisType.AXIS_MACHINE) |
                        (axis.KinematicsType == AxisType.AXIS_MACHINE && axis.MaptoNCGAxisID == MachineAxesEnum.Z))
                    {
                        axisMap.Add(newAxis);
                    }
                    else if ((axis.MaptoNCGAxisID == MachineAxesEnum.X && axis.KinematicsType != AxisType.AXIS_MACHINE) |
                        (axis.KinematicsType == AxisType.AXIS_MACHINE && axis.MaptoNCGAxisID == MachineAxesEnum.XR))
                    {
                        axisMap.Add(newAxis);
                    }
                    else if ((axis.MaptoNCGAxisID == MachineAxesEnum.Y && axis.KinematicsType != AxisType.AXIS_MACHINE) |
                        (axis.KinematicsType == AxisType.AXIS_MACHINE && axis.MaptoNCGAxisID == MachineAxesEnum.YR))
                    {
                        axisMap.Add(newAxis);
                    }
                    else if ((axis.MaptoNCGAxisID == MachineAxesEnum.Z && axis.KinematicsType != AxisType.AXIS_MACHINE) |
                        (axis.KinematicsType == AxisType.AXIS_MACHINE && axis.MaptoNCGAxisID == MachineAxesEnum.ZR))
                    {
                        axisMap.Add(newAxis);
                    }
                    else if (axis.MaptoNCGAxisID == MachineAxesEnum.A && axis.KinematicsType != AxisType.AXIS_MACHINE)
                    {
                        axisMap.Add(newAxis);
                    }
                    else if (axis.MaptoNCGAxisID == MachineAxesEnum.B && axis.KinematicsType != AxisType.AXIS_MACHINE)
                    {
                        axisMap.Add(newAxis);
                    }
                    else if (axis.MaptoNCGAxisID == MachineAxesEnum.C && axis.KinematicsType != AxisType.AXIS_MACHINE)
                    {
                        axisMap.Add(newAxis);
                    }
                    else if(axis.KinematicsType == AxisType.AXIS_MACHINE && axis.MaptoNCGAxisID == MachineAxesEnum.A)
                    {
                        axisMap.Add(newAxis);
                    }
                }
            }
        }

        protected override void InitializeCustomControl()
        {
            LoadFeatures();
        }

        /// <summary>
        /// Create mode blanks every row's feature text inside a loading section. Edit mode loads
        /// the stored work offset name, the comment, each row's feature name, and axis data with
        /// the stored offsets.
        /// </summary>
        protected override void LoadFeatures()
        {
            NCLiteCore.Program prog = ProgramsManager.GetCurrentProgram();

            defdouble ZeroVal = new defdouble();
            Form_UpdateWorkOffset frm = m_frm as Form_UpdateWorkOffset;
            if (EditingStatus == FormStatus.eCreate)
            {
                m_frm.EnableFormLoading(true);

                for (int i = 0; i < m_axisMap.Count; i++)
                {
                    frm.SetControlText(i, string.Empty);
                }
                m_frm.EnableFormLoading(false);
            }
            else if (EditingStatus == FormStatus.eEdit)
            {
                CommandUpdateWorkOffset cmd = m_command as CommandUpdateWorkOffset;

                if (cmd != null)
                {
                    frm.EnableFormLoading(true);

                    frm.WKOName = cmd.UpdatedWkoName;
                    frm.Comment = cmd.Comment;
                    // Offsets are copied into an array sized by the command's axis count; row i
                    // reads offsets[i] together with cmd.AxisMap[i] and cmd.Features[i].
                    Utilities.defdouble[] offsets = new Utilities.defdouble[cmd.AxisMap.Count];
                    cmd.Offset.CopyTo(offsets, 0);
                    double distValue, angleValue;

                    for (int i = 0; i < m_axisMap.Count; i++)
                    {
                        Kinematics.MachineAxesEnum axisEnum = cmd.AxisMap[i];
                        frm.SetControlText(i, cmd.Features[i] != null ? cmd.Features[i].DisplayName : string.Empty);

                        if (cmd.Features[i] != null)
                        {
                            cmd.GetCommandValue(axisEnum, cmd.Features[i], out distValue, out angleValue);
                            frm.SetAxisData(i, distValue, angleValue, offsets[i].Val);
                        }
                    }

                    frm.EnableFormLoading(false);
                }
            }
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        /// <summary>
        /// Writes the form's offsets and work offset name, then clears the feature list and re-adds
        /// one feature per row from its text, so the command's feature order matches m_axisMap.
        /// Returns true in every case.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            CommandUpdateWorkOffset cmd = m_command as CommandUpdateWorkOffset;
            Form_UpdateWorkOffset frm = m_frm as Form_UpdateWorkOffset;

            cmd.Offset = frm.AxesOffset;

            cmd.UpdatedWkoName = frm.WKOName;
            cmd.Features.Clear();
             for (int i = 0; i < m_axisMap.Count; i++)
             {
                 string  cmdName=string.Empty;
                 frm.GetControlText(i, out cmdName);
                    cmd.AddFeature(cmdName);
             }

            CommonUpdateCommand(cmd);
            return true;
        }

        /// <summary>
        /// Does nothing until the form has a live handle. ApplyChange needs FeatureOK and ready
        /// parameters in both modes, and CanCreate as well when creating.
        /// </summary>
        protected override void TriggerUI()
        {
            if (m_frm == null || !m_frm.IsHandleCreated)
                return;

            m_frm.EnableControls(true);

            CommandUpdateWorkOffset cmdWorkOffset = m_command as CommandUpdateWorkOffset;

            if (cmdWorkOffset != null)
            {
                searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = true;
                searchButtonBy(eButtonNames.Delete.ToString()).Enabled = CanDelPrevCommand;
                searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = cmdWorkOffset.FeatureOK() && m_frm.IsParametersReady && CanCreate();
                searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = cmdWorkOffset.FeatureOK();
                searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
                EnableButton(eButtonNames.Return.ToString(), true);

                // Editing overrides the create-mode states: Delete and Cancel are turned off, and
                // the guide asks the user to save the changes.
                if (EditingStatus == FormStatus.eEdit)
                {
                    searchButtonBy(eButtonNames.SelectWko.ToString()).Enabled = true;
                    searchButtonBy(eButtonNames.Delete.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = cmdWorkOffset.FeatureOK() && m_frm.IsParametersReady;
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = false;
                    searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
                    EnableButton(eButtonNames.Return.ToString(), true);
                    GuideInfo = StringRes.MSG_OK_SAVE_EDIT_CHANGES;
                }
                else
                {
                    // In create mode the guide asks to add the command once any feature is set;
                    // with none set, the command's own message is shown.
                    bool isAdd = false;

                    foreach (Command cmd in cmdWorkOffset.Features)
                    {
                        if (cmd != null)
                        {
                            isAdd = true;
                            break;
                        }
                    }

                    if (isAdd)
                    {
                        GuideInfo = StringRes.PCD_ADD_COMMAND;
                    }
                    else
                    {
                        GuideInfo = cmdWorkOffset.CommandMessage;
                    }
                }
            }
            // The button layout is refreshed even when no command is present.
            RefreshButtonLayout(false);
        }
    }
}
