/*
 * Binds the rotary flat measurement command to its Flat form. ShowForm fills the form from the
 * command when editing, or sets a zero start position and zero width for a new command.
 * UpdateCommand copies the form back to the command, and LearnCompleted pushes the learned nominal
 * and actual angles, start position and width to the form. The command's trigger-point callback
 * refreshes position and width as points are acquired.
 */
namespace NCLiteUI.Code.Measure
{
	using System.Drawing;
	using System.Windows.Forms;

	using GlobalResource;
	using HelperLib;
	using Kinematics;
	using NCLiteCore;
	using NCLiteCore.Commands;
	using UserControlLibrary;
	using Utilities;
	using Utilities.EventArgs;
	using Utility.NC.Metrology;

	public class CMeasure_Flat : FeatureCommand
	{
		public CMeasure_Flat() : base()
		{
			m_cmdType = CommandType.ROTARY_FLAT;
		}
		public override string getTitle() 
		{
			return GlobalResource.StringRes.PCD_TITLE_MEASURE_FLAT;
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
				m_frm = new NCLiteUI.Forms.Measure.Features.Flat();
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
			Forms.Measure.Features.Flat key = m_frm as Forms.Measure.Features.Flat;
			
			if (pParent != null) base.ShowForm(pParent);
			
			key.Show();
			// NeedUpdateUI stays false while fields are filled and is set back to true at the end.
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
				CommandFlat kCommand = (CommandFlat)EditingCommand;
				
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
				Forms.Measure.Features.Flat key = m_frm as Forms.Measure.Features.Flat;
				key.Angle_Nominal = m_command.NominalAngle;
			}
		}
	
		//---------------------------------------------------------------------------
		// Use the parameter in UI to update to command for storing
		//---------------------------------------------------------------------------
		public override bool UpdateCommand(bool isPropertyOnly)
		{
			ProgramsManager pMgr = ProgramsManager;
			Forms.Measure.Features.Flat key = m_frm as Forms.Measure.Features.Flat;
			CommandFlat kCommand = (CommandFlat)m_command;
			pMgr.LearningCommand = kCommand;			
			
			// When isPropertyOnly is true, the command keeps its nominal angle; the other fields
			// below are copied either way.
			if (!isPropertyOnly)
			{
				kCommand.NominalAngle = key.Angle_Nominal;
			}
			
			kCommand.SearchAngleRange = key.SearchDistance;

			// The face comes from the base class state, not from the form.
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

			CommandFlat kCommand     = m_command as CommandFlat;
			Forms.Measure.Features.Flat key = m_frm as Forms.Measure.Features.Flat;
			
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
			CommandFlat kCommand = m_command as CommandFlat;
			// As on the key screen, only an acquired point refreshes position and width; every event
			// still refreshes the UI below.
			if (arg.Type == CommandArgsType.ACQUIRE_CURRENT_POINT && m_frm != null)
			{
				(m_frm as Forms.Measure.Features.Flat).StartMeasurePosition = kCommand.StartMeasurePosition;
				(m_frm as Forms.Measure.Features.Flat).FeatureWidth = kCommand.Width;
			}
			TriggerUI();
		}	
	}	
}
