/*
 * Connects the outside-cone measurement form to its CommandCone. It builds the form, fills it from
 * a command being edited, copies the form's entries into the command before learning, and shows
 * learned results afterwards. All state passes through the inherited m_frm and m_command, cast to
 * the cone types, so CreateForm must run before the other members use the form.
 */
using NCLiteCore.Commands;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.Measure.Features;
using System;
using System.Drawing;
using Utilities;
using Utility.NC.Metrology;

namespace NCLiteUI.Code.Measure
{
	public class CMeasure_Cone_Outside : FeatureCommand
	{
		public CMeasure_Cone_Outside() { m_cmdType = CommandType.ePCDCone_Outside; }
		public override string getTitle() { return GlobalResource.StringRes.PCD_TITLE_MEASURE_CONE_OUTSIDE; }
		/// <summary>
		/// Dereferences m_frm, so CreateForm has to have run first.
		/// </summary>
		public override Image getIcon() { return m_frm.getIconImage(); }
		public override System.Windows.Forms.Control getForm() { return m_frm; }
		public override string getDefaultGuide()
		{
            return "";
		}

		/// <summary>
		/// A new form is built only when none exists or its window handle is not created; event
		/// wiring is done once for each new instance.
		/// </summary>
		public override void CreateForm()
		{
			if (m_frm == null || !m_frm.IsHandleCreated)
			{
				m_frm = new Cone_Outside();
				CreateFeatureEvent(m_frm);
				this.CreateFormEvent();
			}
		}

		/// <summary>
		/// NeedUpdateUI stays false while the cleared form is refilled and is set true at the end.
		/// In edit mode the actual angle, center and vector angles are shown only when m_command
		/// finished with eSuccess.
		/// </summary>
		public override void ShowForm(baseCode pParent)
		{
			Cone_Outside frm = (Cone_Outside)m_frm;
			base.ShowForm(pParent);
			frm.Show();
			frm.NeedUpdateUI = false;
			frm.ClearAllInput();
			this.UpdateStatusText(this);
			frm.ShowOption(m_bValueMode);
			ShowParamters(m_frm);

			if (EditingStatus == FormStatus.eEdit)
			{
				DoCommonEditWorkForShowForm();

				CommandCone editingCommand = (CommandCone)EditingCommand;
				if (editingCommand != null)
				{
					frm.Center = editingCommand.NominalMeasurePoint;
					frm.Angle_Nominal = editingCommand.NominalAngle;
          frm.NominalVectorAngles = editingCommand.NominalVectorAngles;
					// Levels holds the bottom height at index 0 and the top at index 1; Sweeps
					// holds the start and end angles in the same order.
					frm.BottomLevel_Height = editingCommand.Levels[0];
					frm.TopLevel_Height = editingCommand.Levels[1];
					frm.NumberLevels = editingCommand.NumberLevels;
					frm.NumberOfPoints = editingCommand.PointsPerLevel;
					frm.StartAngle = editingCommand.Sweeps[0];
					frm.EndAngle = editingCommand.Sweeps[1];

					if (this.m_command.Status == CommandStatus.eSuccess)
					{
						frm.Angle_Actual = editingCommand.ActualAngle;
						frm.Center_Actual = editingCommand.ActualMeasurePoint;
            frm.ActualVectorAngles = editingCommand.ActualVectorAngles;
					}

					setUseValueInCtrl(frm, true);

					if (editingCommand.LocalClearancePlaneInUse)
					{
						frm.UseLCP = true;
						frm.LCPHeight = editingCommand.LocalClearancePlaneHeight;
					}
					else
					{
						frm.UseLCP = false;
					}
					frm.SearchDistance = editingCommand.SearchDistance;
					frm.PrehitDistance = editingCommand.PrehitDistance;
					// A referenced feature is selected in the axis control; otherwise the
					// selection is cleared and the Z nominal shows Reporting3DDistance formatted
					// by globalManager.
					if(editingCommand.FeatureIsReferencedForAxisMeasurement)
					{
						frm.AxisMeasControl.setSelectedFeature(editingCommand.ReferencedFeatureForAxisMeasurement);
					}
					else
					{
						frm.AxisMeasControl.setSelectedFeature(String.Empty);						
						frm.AxisMeasControl.setZReportNominal(globalManager.FormatValue(editingCommand.Reporting3DDistance, true));
					}
				}
			}

			frm.NeedUpdateUI = true;
		}

		public override ancestorForm GetFormObject()
		{
			return m_frm;
		}

		protected override ZAxisMeasControl get_CustomAxisControl() { return ((Cone_Outside)m_frm).AxisMeasControl; }

		/// <summary>
		/// When isPropertyOnly is true, the nominal angle, center, vector angles and level heights
		/// are left unchanged. Face, level count, points per level, the common settings and the
		/// sweeps are written in both cases, and the method always returns true.
		/// </summary>
		public override bool UpdateCommand(bool isPropertyOnly)
		{
			NCLiteCore.ProgramsManager pMgr = get_ProgramsManager();

			CommandCone command = (CommandCone)m_command;

			pMgr.LearningCommand = command;
			
			if (!isPropertyOnly)
			{
				command.NominalAngle = ((Cone_Outside)m_frm).Angle_Nominal;
				Console.WriteLine("UpdateCommand changed Angle to " + command.NominalAngle);
				command.NominalMeasurePoint = ((Cone_Outside)m_frm).Center;
        command.NominalVectorAngles = ((Cone_Outside)m_frm).NominalVectorAngles;
				// Writes into the existing Levels array, so it must already hold two elements,
				// while Sweeps below gets a new two-element array.
				command.Levels[0] = ((Cone_Outside)m_frm).BottomLevel_Height;
				command.Levels[1] = ((Cone_Outside)m_frm).TopLevel_Height;
			}
			command.Face = m_Face; //retain face selection even if not in changeability mode
			command.NumberLevels = ((Cone_Outside)m_frm).NumberLevels;
			command.PointsPerLevel = ((Cone_Outside)m_frm).NumberOfPoints;
			CommonUpdateCommand(m_frm, command);
			command.Sweeps = new Double[2] { ((Cone_Outside)m_frm).StartAngle, ((Cone_Outside)m_frm).EndAngle };

			return true;
		}

		/// <summary>
		/// Copies learned actual and nominal values into the form with NeedUpdateUI cleared, then
		/// runs the shared post-learn work and re-enables the controls.
		/// </summary>
		protected override void LearnCompleted()
		{
			m_frm.NeedUpdateUI = false;
			((Cone_Outside)m_frm).Angle_Actual = m_command.ActualAngle;
			((Cone_Outside)m_frm).Center_Actual = m_command.ActualMeasurePoint;
			((Cone_Outside)m_frm).Center = m_command.NominalMeasurePoint;
      ((Cone_Outside)m_frm).NominalVectorAngles = m_command.NominalVectorAngles;
      ((Cone_Outside)m_frm).ActualVectorAngles = m_command.ActualVectorAngles;
      ((Cone_Outside)m_frm).Angle_Nominal = m_command.NominalAngle;
			((Cone_Outside)m_frm).BottomLevel_Height = m_command.Levels[0];
			((Cone_Outside)m_frm).TopLevel_Height = m_command.Levels[1];
			m_frm.NeedUpdateUI = true;
			
			DoAfterLearnOrExecute();
			EnableUIControls(true);
		}

		public override void UpdateParameters()
		{
			// Does nothing until the form has a created handle and a command exists.
			if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
			{
				((Cone_Outside)m_frm).Center = m_command.NominalMeasurePoint;
				((Cone_Outside)m_frm).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, true));
        ((Cone_Outside)m_frm).NominalVectorAngles = m_command.NominalVectorAngles;
				((Cone_Outside)m_frm).Angle_Nominal = m_command.NominalAngle;
			}
		}
	}
}
