/*
 * Binds the rotary key measurement command to its Key form, filling the form when editing or
 * adding and copying it back on update. After learning, the learned angles, start position and
 * width go to the form. Before learning it can check rotary positions: on machines with more than
 * three axes, when the key command needs learning under a move-rotary-axes command, the current
 * rotary counters minus the active work offset must match that command's angles on every rotary
 * axis except the table's. On a sub-spindle the stroke-end position must also match.
 */
namespace NCLiteUI.Code.Measure
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Data;
	using System.Drawing.Drawing2D;
	using Garrolor.Software.NCGage.HelperLib;

	using NCLiteCore;
	using NCLiteCore.Commands;
	using Kinematics;
	using UserControlLibrary;
	using Utility.NC.Metrology;
	using CommandType = Utility.NC.Metrology.CommandType;
	using GlobalResource;
	using Utilities;
	using ImageResource;
	using Utilities.EventArgs;
	
	
	
	public class CMeasure_Key : FeatureCommand
	{
		public CMeasure_Key() : base()
		{
			m_cmdType = CommandType.ROTARY_KEY;
		}
		public override string getTitle() 
		{
			return GlobalResource.StringRes.PCD_TITLE_MEASURE_KEY;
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
			return string.Empty; 
		}

		public override void CreateForm()
		{
			// The form is rebuilt when none exists or its handle has not been created, then
			// feature and form events are attached to it.
			if (m_frm == null || m_frm.IsHandleCreated == false)
			{
				m_frm = new NCLiteUI.Forms.Measure.Features.Key();
				CreateFeatureEvent(m_frm);
				CreateFormEvent();
			}
		}
		
		
		
		public override ancestorForm GetFormObject()
		{
			return m_frm;
		}
	
		//---------------------------------------------------------------------------
		// The entry, when user select this feature to show it's behavior
		//---------------------------------------------------------------------------
		public override void ShowForm(baseCode pParent)
		{
			Forms.Measure.Features.Key key = m_frm as Forms.Measure.Features.Key;
			
			if (pParent != null) base.ShowForm(pParent);
			
			key.Show();
			key.NeedUpdateUI = false;
			UpdateStatusText(this);
			key.ClearAllInput();
			
			// The angle variant of the shared parameter display is used for this rotary feature.
			ShowAngleParamters(m_frm);
			
			//
			// For edit, retrieve all stored in command
			// When first add, set it's parameter as last one
			//
			if ( EditingStatus == FormStatus.eEdit )
			{
				DoCommonEditWorkForShowForm();
				CommandKey kCommand = (CommandKey)EditingCommand;
				
				if ( kCommand != null ) 
				{
					setUseValueInCtrl(m_frm, true);
					
					key.Angle_Nominal = kCommand.NominalAngle;
					key.StartMeasurePosition = kCommand.StartMeasurePosition;
					key.UseSearch = kCommand.UseSearch;
					
					// The actual angle is shown only once the command has finished; otherwise the
					// field keeps what ClearAllInput left.
					if ((m_command.Status == CommandStatus.COMMAND_FINISHED))
					{
						key.Angle_Actual = kCommand.ActualAngle;
					}
					
					if ( kCommand.LocalClearancePlaneInUse )
					{		
						key.UseLCP = true;
						key.LCPHeight = kCommand.LocalClearancePlaneHeight;
					}
					else
					{
						m_frm.UseLCP = false;
					}
					key.SearchDistance = kCommand.SearchAngleRange;
					key.PrehitDistance = kCommand.PrehitDistance;
					key.FeatureWidth = kCommand.Width;
				}
			}
			else  // add 
			{
				// A new command starts at position (0, 0, 0) with zero width until a point is
				// acquired.
				double[] pos = new double[3];
				key.StartMeasurePosition = pos;
				key.FeatureWidth = 0.0;
			}
			
			key.NeedUpdateUI = true;			
		}
		//---------------------------------------------------------------------------
		// When Engineer change machine counter's value, Update nominal angle to command
		//---------------------------------------------------------------------------
		public override void UpdateParameters()
		{
			if (m_frm != null && m_frm.IsHandleCreated == true && m_command != null)
			{
				Forms.Measure.Features.Key key = m_frm as Forms.Measure.Features.Key;
				key.Angle_Nominal = m_command.NominalAngle;
			}
		}
	
		//---------------------------------------------------------------------------
		// Use the parameter in UI to update to command for storing
		//---------------------------------------------------------------------------
		public override bool UpdateCommand(bool isPropertyOnly)
		{
			ProgramsManager pMgr = ProgramsManager;
			Forms.Measure.Features.Key key = m_frm as Forms.Measure.Features.Key;
			CommandKey kCommand = (CommandKey)m_command;
			pMgr.LearningCommand = kCommand;
			
			// When isPropertyOnly is true, the command keeps its nominal angle; the other fields
			// below are copied either way.
			if (!isPropertyOnly)
			{
				kCommand.NominalAngle = key.Angle_Nominal;
			}
			
			
			kCommand.SearchAngleRange = key.SearchDistance;

			kCommand.Face = m_Face;
			kCommand.StartMeasurePosition = key.StartMeasurePosition;
			kCommand.Width = key.FeatureWidth;
			kCommand.UseSearch = key.UseSearch;

			CommonUpdateCommand(m_frm, kCommand);
			return true;
		}
		protected override void LearnCompleted()
		{
			// Learned values are written with UI updates held off, then the base after-learn work
			// runs.
			m_frm.NeedUpdateUI = false;
			CommandKey kCommand = m_command as CommandKey;
			Forms.Measure.Features.Key key = m_frm as Forms.Measure.Features.Key;
			
			key.Angle_Nominal = kCommand.NominalAngle;
			key.Angle_Actual = kCommand.ActualAngle;
			key.StartMeasurePosition = kCommand.StartMeasurePosition;
			key.FeatureWidth = kCommand.Width;
			
			m_frm.NeedUpdateUI = true;
			
			DoAfterLearnOrExecute();
			// level up, fix the issue that should not enable UI controls when not in simulation mode.
			EnableUIControls(true);
		}

		protected override void BuildCoreEventsPool()
		{
			// Assigns with "=", replacing any handler already on the command's delegate, and does
			// not call the base method.
			if (m_command != null)
				m_command.hTriggerPointEventHandler = new Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);
		}

		private void m_command_hTriggerPointEventHandler(CommandArgs arg)
		{
			CommandKey kCommand = m_command as CommandKey;
			// Position and width are refreshed only for acquired points; TriggerUI runs for every
			// event.
			if (arg.Type == CommandArgsType.ACQUIRE_CURRENT_POINT && m_frm != null)
			{
				(m_frm as Forms.Measure.Features.Key).StartMeasurePosition = kCommand.StartMeasurePosition;
				(m_frm as Forms.Measure.Features.Key).FeatureWidth = kCommand.Width;
			}
			TriggerUI();
		}	
		
		
		protected override bool CheckTableNotRotUnderMoveRotaryAxes()
		{
			// Passes at once on machines with three or fewer axes, or when the command does not
			// need learning under a move-rotary-axes command.
			if ( Core.MachineManager.IsAxesMoreThan3Machine == false ) return true;
			
			CommandKey kCommand = m_command as CommandKey;
			if ( !kCommand.isNeedLearningUnderMoveRotaryAxesPositions() )
			{
				return true;						
			}
			
			bool isValid = true;
			MachineAxes axes = new MachineAxes();
			Core.MachineManager.GetCounters(ref axes);
			// The work offset is subtracted so counters compare in the same frame as the commanded
			// angles, e.g. a B counter of 95 with an offset of 5 gives 90, which matches a
			// commanded 90.
			axes.A -= globalManager.ActiveWorkOffset.gAxes.A;
			axes.B -= globalManager.ActiveWorkOffset.gAxes.B;
			axes.C -= globalManager.ActiveWorkOffset.gAxes.C;
			// Stays all zeros when no move-rotary-axes command is found, so each checked axis must
			// then be at 0 after the offset.
			double[] RotAngle = new double[3];

			CommandMoveRotaryAxes axescmd = null;
			
			m_command.GetMoveRotaryAxesCommand(out axescmd);
			
			if ( axescmd != null ) axescmd.RotAngles.CopyTo(RotAngle, 0);

			NCLiteCore.MachineManager mgr = Core.MachineManager;
			List<RotaryAxisData> rotAxisData = new List<RotaryAxisData>();
			mgr.GetRotaryAxesFromMachine(out rotAxisData);
			for ( int i = 0; i < rotAxisData.Count; ++i )
			{
				RotaryAxisData rotInfo = rotAxisData[i];
				// The axis's distance from A in the axis enum, used as the index into RotAngle and
				// axes.ABC; the axis at the command's table index is not checked.
				int idex = (int)rotInfo.AxisName - (int)Kinematics.MachineAxesEnum.A;
				if( idex == kCommand.GetTableIndex() )continue;

				// The first mismatching axis logs both angles, shows the wrong-position guide
				// message and fails the check.
				if ( !NCLiteCore.MathRoutines.NCMath.CheckRotAnglesSame(RotAngle[idex], axes.ABC[idex]) )
				{
					Bugout.WriteFile( DebugLevels.BASIC, "Expected Machine Rotary Axes {0} Angle is: {1}, Current Angle is: {2}.", rotInfo.AxisName, RotAngle[idex], axes.ABC[idex]);
					UpdateInternalGuideMsg(string.Format(StringRes.MSG_TABLE_WRONG_POS_UNDER_FFM, axes.ABC[idex]));
					return false;
				}
			}
			// The stroke-end position is compared only on a sub-spindle and only when a
			// move-rotary-axes command exists.
			if( axescmd != null && globalManager.IsSubSpindle )
			{
				double cmdPosition = axescmd.StrokeEndPosition;
				double currentPosition = Core.MachineManager.GetCurrentStrokeEndPosition();
				if ( !NCLiteCore.MathRoutines.NCMath.CheckRotAnglesSame(cmdPosition, currentPosition) )
				{
					Bugout.WriteFile( DebugLevels.BASIC, "Expected Storke End Angle is: {0}, Current Storke End Angle is: {1}", cmdPosition, currentPosition);
					UpdateInternalGuideMsg(string.Format(StringRes.MSG_TABLE_WRONG_POS_UNDER_FFM, axes.ABC[0]));
					return false;
				}
			}
			
			// Reached only when every checked axis, and the stroke end if checked, matches.
			return isValid;
		}
	}
}
