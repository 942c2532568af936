/*
 * Drives the form that builds a G68 rotated-coordinate command from up to three earlier program
 * features, along with the chosen work plane and per-axis offsets. Loading fills the X and Y
 * choices from construct commands and the Z choice from status commands. Picking a feature clears
 * the command's targets, then either constructs or re-reads the major, minor and rotation values
 * for the current plane, and refreshes buttons and guidance. The work-plane button cycles `m_Face`
 * through the enabled entries of a three-face table. Saving writes the offsets and `m_Face` back
 * to the command.
 */
namespace NCLiteUI.Code.Construction
{
	using Forms;
	using Forms.Construction;
	using Forms.GraphicHelp;
	using ImageResource;
	using NCLiteCore;
	using NCLiteCore.Commands;
	using NCLiteCore.Commands.ConstructedFeature;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Utilities;
	using Utility.NC.Metrology;

	public class G68RotateCoord : ConstructFeature
	{
		protected ExecType m_execType = ExecType.None;
		/// <summary>
		/// Work planes the face button cycles through, in cycle order; all three start enabled, so
		/// each click advances one step and wraps back to the first.
		/// </summary>
		FaceAlignStruct[] m_FaceStatusList = new FaceAlignStruct[3];

		public G68RotateCoord()
		{
			m_cmdType = CommandType.CMD_CONRES_G68COORD;

			m_FaceStatusList[0].Face = MeasurementFace.eFaceDiameter;
			m_FaceStatusList[0].Enabled = true;
			m_FaceStatusList[1].Face = MeasurementFace.eFaceFace;
			m_FaceStatusList[1].Enabled = true;
			m_FaceStatusList[2].Face = MeasurementFace.eFacePeriphery;
			m_FaceStatusList[2].Enabled = true;

			// Starts on the first entry of the cycle table; in edit mode `LoadFeatures` replaces
			// it with the stored plane.
			m_Face = MeasurementFace.eFaceDiameter;
		}

		protected override void InitializeIcons()
		{
			SetupFormIcons(new ButtonDefinition[]
					   {
							new ButtonDefinition(eButtonNames.WorkFace.ToString(), Global.WorkFaceIcon(globalManager.GetWorkFaceAlign(m_Face)), eButtonType.eCommon, GlobalResource.StringRes.PCD_TIP_FACE, G68WorkFace_Click),
							new ButtonDefinition(eButtonNames.Delete.ToString(), IconResource.Program_delete_96, eButtonType.eCommon, GlobalResource.StringRes.PCD_TIP_DELETE_COMMAND, G68Delete_Click),
							new ButtonDefinition(eButtonNames.StartMeasure.ToString(), IconResource.Setup_applyChanges_96, eButtonType.eActive, GlobalResource.StringRes.PCD_LEARN_CREATE_COMMAND, G68StartMeasure_Click),
							new ButtonDefinition(eButtonNames.Cancel.ToString(), IconResource.Program_cancel_96, eButtonType.eGrouped, GlobalResource.StringRes.PCD_ABORT_COMMAND, G68Cancel_Click),
							new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, G68ViewHelp_Click),
							new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, GlobalResource.StringRes.PCD_RETURN, G68Return_Click),
					   });

			// The same apply button adds a new command in create mode and saves changes in edit
			// mode, so only its tooltip differs.
			if (EditingStatus == FormStatus.eCreate)
			{
				searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_TIP_ADD_COMMAND;
			}
			else
			{
				searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = GlobalResource.StringRes.PCD_SAVE_CHANGE_FOR_COMMAND;
			}

			CustomizeIcons();
		}

		/// <summary>
		/// The icon is refreshed only when `MoveNextFace` reports that it actually picked a plane.
		/// </summary>
		protected void ChangeWorkFace()
		{
			if (MoveNextFace())
			{
				UpdateWorkFaceButtonIcon();
			}
		}

		protected void UpdateWorkFaceButtonIcon()
		{
			if (searchButtonBy(eButtonNames.WorkFace.ToString()) != null)
				searchButtonBy(eButtonNames.WorkFace.ToString()).AddIcon = Global.WorkFaceIcon(globalManager.GetWorkFaceAlign(m_Face));
		}

		/// <summary>
		/// Returns true after setting `m_Face` to the next enabled plane in table order, wrapping
		/// from the last entry to the first; returns false and leaves `m_Face` unchanged when no
		/// entry is enabled.
		/// </summary>
		protected bool MoveNextFace()
		{
			bool res = false;

			// Detect current index of WorkFace
			int curr = -1;
			foreach (var face in m_FaceStatusList)
			{
				++curr;
				if (face.Face == m_Face)
				{
					break;
				}
			}

			// Find next enabled WorkFace 
			bool found = false;
			// Caps the search at one attempt per table entry, so it cannot loop forever when every
			// plane is disabled. With three entries starting at index 2, the attempts check 0, 1
			// and 2, and the current plane itself is checked last.
			int counter = m_FaceStatusList.Length;
			while (!found)
			{
				int cycleIndex;
				if (curr < m_FaceStatusList.Length - 1)
				{
					cycleIndex = ++curr;
				}
				else
				{
					cycleIndex = curr = 0;
				}
				int i = -1;
				foreach (var face in m_FaceStatusList)
				{
					++i;
					if (i == cycleIndex)
					{
						if (!face.Enabled)
						{
							break;
						}
						else
						{
							found = true;
							m_Face = face.Face;
							break;
						}
					}
				}
				--counter;
				if (counter == 0)
				{
					break;
				}
			}

			// Finally, update info
			if (found)
			{
				res = true;
			}
			return res;
		}

		private eEventType G68WorkFace_Click()
		{
			ChangeWorkFace();
			(m_frm as Form_G68).ChangeUIForRotatePlane(m_Face);
			UpdateFeatureValue();

			return eEventType.eButtonChanged;
		}

		private eEventType G68Delete_Click()
		{
			return Delete_Click();
		}

		private eEventType G68StartMeasure_Click()
		{
			eEventType res = eEventType.eNone;
			ApplyChange_Click();
			return res;
		}

		private eEventType G68Cancel_Click()
		{
			// Clears the ready flag before returning to a new command, so the abandoned
			// construction is not treated as usable.
			m_bFeatureReady = false;
			ToCreateCommand();
			return eEventType.eButtonChanged;
		}

		private eEventType G68ViewHelp_Click()
		{
			return ViewHelp_Click();
		}

		private eEventType G68Return_Click()
		{
			return Return_Click();
		}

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
			return GlobalResource.StringRes.PCD_TITLE_G68;
		}

		public override string getDefaultGuide()
		{
			return string.Empty;
		}

		public override bool IsFeatureCommand()
		{
			return true;
		}

		public override void CreateForm()
		{
			if (m_frm == null || !m_frm.IsHandleCreated)
			{
				m_frm = new Form_G68();
				CreateFormEvent();
			}
		}

		protected override void CreateFunctionalEvents()
		{
			(m_frm as Form_G68).m_FeatureIsSelected = UpdateText_m_FeatureIsSelected;
			m_frm.eInputFieldsReady = m_frm_eInputFieldsReady;
			(m_frm as Form_G68).m_eActiveExecute = TriggerUI;
		}

		protected override bool CreateFeature()
		{
			// Targets are cleared and re-added from the current selections, so any earlier X/Y/Z
			// choice does not carry over. The argument passed to `Construct` is `false` here.
			if (m_command is CommandG68 cmd)
			{
				cmd.ClearFeatures();
				cmd.AddTargetFeatures((m_frm as Form_G68).XSelected, (m_frm as Form_G68).YSelected, (m_frm as Form_G68).ZSelected);

				if (cmd.Construct(false))
				{
					return true;
				}
			}
			return false;
		}

		protected override void TriggerUI()
		{
			if (m_frm == null || !m_frm.IsHandleCreated)
			{
				return;
			}

			// Disables every button first, then re-enables each one only when its condition holds;
			// the Return button is always enabled at the end.
			m_frm.EnableControls(true);
			SetAllButtonsEnabled(false);

			if (m_command is CommandG68 cmd)
			{
				// Apply requires the base `CanCreate` check, a valid construction and filled-in
				// form parameters all at once.
				if (CanCreate() && cmd.FeatureOK() && m_frm.IsParametersReady)
					searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = true;

				// Send cancel command functionality forward.
				if (EditingStatus == FormStatus.eCreate && cmd.FeatureOK())
					searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;

				if (CanDelPrevCommand)
					searchButtonBy(eButtonNames.Delete.ToString()).Enabled = true;

				searchButtonBy(eButtonNames.WorkFace.ToString()).Enabled = true;
				searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;

				UpdateGuideMessage();
			}

			EnableButton(eButtonNames.Return.ToString(), true);
			RefreshButtonLayout(false);
		}

		private void UpdateText_m_FeatureIsSelected()
		{
			// Feature selection handler: it drops the stored targets, constructs when every field
			// has a value, and otherwise only re-reads whatever partial values the current
			// selections give.
			CommandG68 cmd = m_command as CommandG68;
			Form_G68 frm = m_frm as Form_G68;

			if (cmd != null)
			{
				cmd.ClearFeatures();
			}

			if (frm.AllValueReady())
			{
				DoConstructWork();
			}
			else
			{
				UpdateFeatureValue();
			}

			TriggerUI();
		}

		private void UpdateFeatureValue()
		{
			CommandG68 cmd = m_command as CommandG68;
			Form_G68 frm = m_frm as Form_G68;

			// The major and minor indices depend on the plane; the rotation value is read with
			// index -1 instead of an axis index.
			AxesUtility.DetermineAxes(m_Face, out int majorIndex, out int minorIndex, out int rotateIndex);
			cmd.AddTargetFeatures(frm.XSelected, frm.YSelected, frm.ZSelected);
			if (cmd.MajorCommand != null)
			{
				cmd.GetCommandValue(m_Face, majorIndex, cmd.MajorCommand, out double major, out double majorMachine);
				frm.Major = major;
				frm.MajorMachine = majorMachine;
			}
			if (cmd.MinorCommand != null)
			{
				cmd.GetCommandValue(m_Face, minorIndex, cmd.MinorCommand, out double minor, out double minorMachine);
				frm.Minor = minor;
				frm.MinorMachine = minorMachine;
			}
			if (cmd.RotateCommand != null)
			{
				cmd.GetCommandValue(m_Face, -1, cmd.RotateCommand, out double rotation, out double rotationMachine);
				frm.Rotation = rotation;
				frm.RotationMachine = rotationMachine;
			}

			// Show help message if needed.
			UpdateGuideMessage();
		}

		/// <summary>
		/// Guidance is chosen in priority order: the perpendicular-rotation warning, then the
		/// command's own error, then the edit-save prompt, then the not-measured notice, and
		/// finally the add prompt.
		/// </summary>
		private void UpdateGuideMessage()
		{
			CommandG68 cmd = m_command as CommandG68;
			if (cmd.isFeatureNormalParallelToMachineAxis(cmd.RotateCommand, m_Face))
			{
				GuideInfo = GlobalResource.StringRes.WARN_ROTATION_CMD_PERPENDICULIAR_TO_THE_PLANE;
			}
			else
			{
				if (!cmd.FeatureOK())
					GuideInfo = cmd.CommandMessage;
				else
				{
					if (EditingStatus == FormStatus.eEdit)
					{
						GuideInfo = GlobalResource.StringRes.MSG_OK_SAVE_EDIT_CHANGES;
					}
					else
					{
						if (!cmd.FeaturesMeasured())
						{
							GuideInfo = GlobalResource.StringRes.MSG_FEATURES_NOT_MEASURED;
						}
						else
							GuideInfo = GlobalResource.StringRes.PCD_ADD_COMMAND;
					}
				}
			}
		}

		private void m_frm_eInputFieldsReady(EventArgs e)
		{
			TriggerUI();
			// An empty string restores the stored guide message; any other text is shown as
			// internal guidance.
			if ((e as StringPassingEventArgs).STR == "")
			{
				GuideInfo = m_GuideMsg;
			}
			else
			{
				UpdateInternalGuideMsg((e as StringPassingEventArgs).STR);
			}
		}

		protected override void LoadFeatures()
		{
			Form_G68 frm = m_frm as Form_G68;

			frm.ClearFeatureList1();
			frm.ClearFeatureList2();
			frm.ClearFeatureList3();
			frm.ClearAllInput();
			var prog = ProgramsManager.GetCurrentProgram();
			var axisXLst = new List<string>();
			var axisYLst = new List<string>();
			var axisZLst = new List<string>();

			// To extract all construct commands
			for (int i = 0; i < prog.CommandsCount; ++i)
			{
				Command cmd = prog.GetCommand(i);
				// Construct commands can serve as the X or Y feature; status commands are offered
				// only for the Z field.
				if (cmd.BasicType == FeatureBasicType.CONSTRUCT)
				{
					axisXLst.Add(cmd.DisplayName);
					axisYLst.Add(cmd.DisplayName);
				}
				if (cmd.BasicType == FeatureBasicType.STATUS)
				{
					axisZLst.Add(cmd.DisplayName);
				}
			}

			// The stored plane must be set before `ChangeUIForRotatePlane` so that the field
			// layout matches the command being edited.
			if (EditingStatus == FormStatus.eEdit && m_command is CommandG68 storedCmd)
			{
				m_Face = storedCmd.G68WorkPlane;
			}
			frm.ChangeUIForRotatePlane(m_Face);
			
			// To Populate to user interfaces if required...
			frm.ZList = axisZLst;
			frm.YList = axisYLst;
			frm.XList = axisXLst;
			if (EditingStatus == FormStatus.eCreate)
			{
				// The selections are reset inside the `EnableFormLoading` bracket, so they count
				// as loading and not as user picks.
				m_frm.EnableFormLoading(true);
				frm.ZSelected = string.Empty;
				frm.YSelected = string.Empty;
				frm.XSelected = string.Empty;
				m_frm.EnableFormLoading(false);
			}
			else if (EditingStatus == FormStatus.eEdit)
			{
				CommandG68 cmd = m_command as CommandG68;
				if (cmd != null)
				{
					// The command's feature list is copied by position into three slots (0 = X, 1
					// = Y, 2 = Z), so it must hold no more than three entries; an empty slot
					// leaves its field blank.
					Command[] commands = new Command[3];
					((cmd as ConstructCommand).CommandList).CopyTo(commands, 0);
					m_frm.EnableFormLoading(true);
					frm.ZSelected = (commands[2] != null) ? commands[2].DisplayName : string.Empty;
					frm.YSelected = (commands[1] != null) ? commands[1].DisplayName : string.Empty;
					frm.XSelected = (commands[0] != null) ? commands[0].DisplayName : string.Empty;
					// m_Face already holds the stored plane; the plane button icon is updated to match.
					UpdateWorkFaceButtonIcon();
					m_frm.EnableFormLoading(false);
				}
				// Runs after the selections and `m_Face` are restored, because it reads values for
				// the stored plane.
				LoadFeatureInfo();
			}
		}

		public override void ShowForm(baseCode pParent)
		{
			base.ShowForm(pParent);
			m_frm.Show();
			// UI updates are suspended while the form is cleared and the edit state is restored,
			// then re-enabled at the end.
			m_frm.NeedUpdateUI = false;
			m_frm.ClearAllInput();
			if (EditingStatus == FormStatus.eEdit)
			{
				DoCommonEditWorkForShowForm();
				BackUpCommand();
			}
			(m_frm as Form_G68).ZCaption = "R";
			m_frm.NeedUpdateUI = true;
		}

		protected override void InitializeCustomControl()
		{
			LoadFeatures();
		}

		public override bool UpdateCommand(bool isPropertyOnly)
		{
			CommandG68 cmd = m_command as CommandG68;
			cmd.OffsetValues = (m_frm as Form_G68).OffsetValues;
			// The plane is saved together with the offsets, so reopening in edit mode restores the
			// same field layout.
			cmd.G68WorkPlane = m_Face;
			CommonUpdateCommand(cmd);
			return true;
		}

		protected override void LoadFeatureInfo()
		{
			base.LoadFeatureInfo();

			AxesUtility.DetermineAxes(m_Face, out int majorIndex, out int minorIndex, out int rotateIndex);

			CommandG68 cmd = m_command as CommandG68;
			Form_G68 frm = m_frm as Form_G68;
			// The offsets are stored as major, minor, rotation; only entries marked as used are
			// pushed to the form, so unused fields keep their cleared values.
			defdouble[] offsets = new defdouble[3];
			cmd.OffsetValues.CopyTo(offsets, 0);
			if (offsets[0].Used)
			{
				frm.MajorOffset = offsets[0].Val;
			}
			if (offsets[1].Used)
			{
				frm.MinorOffset = offsets[1].Val;
			}
			if (offsets[2].Used)
			{
				frm.RotateOffset = offsets[2].Val;
			}

			if (cmd.MajorCommand != null)
			{
				cmd.GetCommandValue(cmd.G68WorkPlane, majorIndex, cmd.MajorCommand, out double major, out double majorMachine);
				frm.Major = major;
				frm.MajorMachine = majorMachine;
			}
			if (cmd.MinorCommand != null)
			{
				cmd.GetCommandValue(cmd.G68WorkPlane, minorIndex, cmd.MinorCommand, out double minor, out double minorMachine);
				frm.Minor = minor;
				frm.MinorMachine = minorMachine;
			}
			if (cmd.RotateCommand != null)
			{
				cmd.GetCommandValue(cmd.G68WorkPlane, -1, cmd.RotateCommand, out double rotation, out double rotationMachine);
				frm.Rotation = rotation;
				frm.RotationMachine = rotationMachine;
			}

			// Reads the values again using `m_Face`; in edit mode this matches `G68WorkPlane`,
			// because `LoadFeatures` set it before calling here.
			UpdateFeatureValue();
		}
	}
}
