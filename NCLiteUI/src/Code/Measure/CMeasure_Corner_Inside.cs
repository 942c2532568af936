/*
 * Connects the inside-corner measurement form to a CommandCorner. In edit mode it fills the form
 * from the command being edited, and before learning it writes the form back. On the way back it
 * derives the end corner angle from start, sweep and direction and recomputes the hit direction.
 * After learning it shows the results, and UpdateParameters turns the stored start and end angles
 * back into a sweep for display.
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
	public class CMeasure_Corner_Inside : FeatureCommand
	{
		public CMeasure_Corner_Inside() { m_cmdType = CommandType.ePCDCorner_Inside; }

		public override string getTitle() { return GlobalResource.StringRes.PCD_TITLE_MEASURE_CORNER_INSIDE; }
		public override Image getIcon() { return m_frm.getIconImage(); }
		public override System.Windows.Forms.Control getForm() { return m_frm; }
		public override string getDefaultGuide()
		{
            return "";
		}

		/// <summary>
		/// A new form is built only when none exists or its window handle is not created, and
		/// events are wired for that instance.
		/// </summary>
		public override void CreateForm()
		{
			if (m_frm == null || !m_frm.IsHandleCreated)
			{
				m_frm = new Corner_Inside();
				CreateFeatureEvent(m_frm);
				this.CreateFormEvent();
			}
		}

		/// <summary>
		/// The form is cleared and refilled with NeedUpdateUI held false. Actual angle, start angle
		/// and center appear only when m_command finished with eSuccess.
		/// </summary>
		public override void ShowForm(baseCode pParent)
		{
			Corner_Inside frm = (Corner_Inside)m_frm;
			base.ShowForm(pParent);
			frm.Show();
			frm.NeedUpdateUI = false;
			frm.ClearAllInput();
			this.UpdateStatusText(this);
			frm.ShowOption(m_bValueMode);
			ShowParamters(frm);
			if (EditingStatus == FormStatus.eEdit)
			{
				DoCommonEditWorkForShowForm();
				CommandCorner editingCommand = (CommandCorner)this.EditingCommand;
				if (editingCommand != null)
				{
					frm.Center = editingCommand.NominalMeasurePoint;
					frm.Angle_Nominal = editingCommand.NominalAngle;
					frm.Angle_Start_Nominal = editingCommand.NominalAngleStart;
					// Offset1 to Offset4 map one to one onto the form's fields of the same names.
					frm.Offset1 = editingCommand.Offset1;
					frm.Offset2 = editingCommand.Offset2;
					frm.Offset3 = editingCommand.Offset3;
					frm.Offset4 = editingCommand.Offset4;
					frm.IsClockWise = editingCommand.IsClockwise;
					if (this.m_command.Status == CommandStatus.eSuccess)
					{
						Double[] pt = editingCommand.ActualMeasurePoint;
						Double ang = editingCommand.ActualAngle;
						Double angS = editingCommand.ActualAngleStart;
						frm.Angle_Actual = ang;
						frm.Angle_Start_Actual = angS;
						frm.Center_Actual = pt;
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
					// With a referenced feature the axis control selects it; otherwise it clears
					// the selection and shows the formatted Reporting3DDistance.
					if (editingCommand.FeatureIsReferencedForAxisMeasurement)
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

		protected override ZAxisMeasControl get_CustomAxisControl() { return ((Corner_Inside)m_frm).AxisMeasControl; }

		public override ancestorForm GetFormObject()
		{
			return m_frm;
		}

		/// <summary>
		/// Face is written even when isPropertyOnly is true. Only the nominal start, center, angle
		/// and end corner angle depend on that flag.
		/// </summary>
		public override bool UpdateCommand(bool isPropertyOnly)
		{
			NCLiteCore.ProgramsManager pMgr = get_ProgramsManager();

			CommandCorner command = (CommandCorner)m_command;

			pMgr.LearningCommand = command;

			command.Face = m_Face; //retain face selection even if not in changeability mode
			if (!isPropertyOnly)
			{
				command.NominalAngleStart = ((Corner_Inside)m_frm).Angle_Start_Nominal;
				command.NominalMeasurePoint = ((Corner_Inside)m_frm).Center;
				command.NominalAngle = ((Corner_Inside)m_frm).Angle_Nominal;
				bool IsClockWise = ((Corner_Inside)m_frm).IsClockWise;
				// Clockwise adds the sweep to the start and counter-clockwise subtracts it. For
				// example, start 30 and angle 90 give 120 clockwise and -60 counter-clockwise, and
				// the result is not wrapped into 0 to 360.
				command.EndCornerAngle = IsClockWise ?
					   ((Corner_Inside)m_frm).Angle_Start_Nominal + ((Corner_Inside)m_frm).Angle_Nominal
					 : ((Corner_Inside)m_frm).Angle_Start_Nominal - ((Corner_Inside)m_frm).Angle_Nominal;
			}
			command.Offset1 = ((Corner_Inside)m_frm).Offset1;
			command.Offset2 = ((Corner_Inside)m_frm).Offset2;
			command.Offset3 = ((Corner_Inside)m_frm).Offset3;
			command.Offset4 = ((Corner_Inside)m_frm).Offset4;
			CommonUpdateCommand(m_frm, command);
			// Runs after all offsets and common settings are stored, so the hit direction is
			// computed from the final command values.
			command.ComputeHitDirection();
			return true;
		}

		/// <summary>
		/// Mirrors UpdateCommand in reverse, including direction and offsets, then runs the shared
		/// post-learn work and re-enables the controls.
		/// </summary>
		protected override void LearnCompleted()
		{
			m_frm.NeedUpdateUI = false;
			((Corner_Inside)m_frm).Angle_Actual = m_command.ActualAngle;
			((Corner_Inside)m_frm).Angle_Start_Actual = m_command.ActualAngleStart;
			((Corner_Inside)m_frm).Center_Actual = m_command.ActualMeasurePoint;
			((Corner_Inside)m_frm).Center = m_command.NominalMeasurePoint;
			((Corner_Inside)m_frm).Angle_Nominal = m_command.NominalAngle;
			((Corner_Inside)m_frm).IsClockWise = m_command.IsClockwise;
			((Corner_Inside)m_frm).Angle_Start_Nominal = m_command.NominalAngleStart;
			((Corner_Inside)m_frm).Offset1 = m_command.Offset1;
			((Corner_Inside)m_frm).Offset2 = m_command.Offset2;
			((Corner_Inside)m_frm).Offset3 = m_command.Offset3;
			((Corner_Inside)m_frm).Offset4 = m_command.Offset4;
			m_frm.NeedUpdateUI = true;
			DoAfterLearnOrExecute();
			EnableUIControls(true);
		}

		public override void UpdateParameters()
		{
			if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
			{
				((Corner_Inside)m_frm).Center = m_command.NominalMeasurePoint;
        // The Z nominal is refreshed only when no feature is referenced for the axis measurement.
        if (!m_command.FeatureIsReferencedForAxisMeasurement)
          ((Corner_Inside)m_frm).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, true));
				// The sweep is the signed difference in the command's direction. A single 360 is
				// added when it is negative: clockwise with start 120 and end 30 gives 90, and
				// counter-clockwise with start 300 and end 30 gives -270 + 360 = 90.
				double angle = m_command.IsClockwise ? m_command.StartCornerAngle - m_command.EndCornerAngle : m_command.EndCornerAngle - m_command.StartCornerAngle;
				if (angle < 0) angle += 360.0;
				((Corner_Inside)m_frm).Angle_Nominal = angle;
				((Corner_Inside)m_frm).Angle_Start_Nominal = m_command.NominalAngleStart;
			}
		}
	}
}
