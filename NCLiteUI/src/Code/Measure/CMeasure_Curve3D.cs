/*
 * Links the 3D curve measurement command to its form, which has a grid. A path file picked with
 * the load button is parsed by the command. The resulting path data is shown in the grid, and only
 * then is start-measure enabled; edit mode re-reads the stored file the same way. While the
 * command runs, machine-manager events scroll the grid to the running path object. Execute-manager
 * completion events for approach moves have the command compensate the reported XYZ, and the
 * result is written into the matching grid row. The three event hooks are added in
 * BuildCoreEventsPool and removed in EraseCoreEventsPool.
 */
namespace NCLiteUI.Code.Measure
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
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
	using Utilities.CommandDef;
	
	using HelperLib;
	using HelperLib.Constant;

	using Utilities.ExternalFile.QuindosGear;
	using NCLiteCore.Commands.External;
	using NCLiteUI.Forms.Measure.Features;



	public partial class CMeasure_Curve3D : FeatureCommand
	{
		/// <summary>
		/// Path data last taken from the command after a load or learn; it is what gets converted
		/// for the grid.
		/// </summary>
		private List<Gear3DPath> _PathData;
		/// <summary>
		/// Numeric format string built from the global decimal places, e.g. 3 places gives "F3".
		/// </summary>
		private string _DataPlaces;

		private GlobalManager _GlobalManager = Core.GlobalManager;
		/// <summary>
		/// Gates start-measure: false for a new command until a file loads with non-null path data,
		/// true whenever an existing command is edited.
		/// </summary>
		private bool _CanEnableStartMeasure = false;

		public CMeasure_Curve3D() : base()
		{
			_DataPlaces = String.Format("F{0}", _GlobalManager.DecimalPlaces);
			
			m_cmdType = CommandType.MEASURE_CURVE_3D;
		}

		public override string getTitle() 
		{
			return GlobalResource.StringRes.PCD_TITLE_MEASURE_CURVE3D;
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

		protected override bool CanEnableStartMeasure()
		{
			return _CanEnableStartMeasure;
		}

		public override void CreateForm()
		{
			// The form is rebuilt when none exists or its window handle has not been created, and
			// feature and form events are then attached to the new instance.
			if (m_frm == null || m_frm.IsHandleCreated == false)
			{
				m_frm = new NCLiteUI.Forms.Measure.Features.Curve3D();
				CreateFeatureEvent(m_frm);
				CreateFormEvent();
			}
		}

		protected override void InitializeIcons()
		{
			base.InitializeIcons();

			// Point reading, moving, deleting and tolerance buttons are removed from the base set
			// because the points come from the loaded file; the load-curve button is added
			// afterwards.
			RemoveButtonDefinition(eButtonNames.RemovePoint.ToString());
			RemoveButtonDefinition(eButtonNames.ReadPoint.ToString());
			RemoveButtonDefinition(eButtonNames.Delete.ToString());
			RemoveButtonDefinition(eButtonNames.Tolerance.ToString());
			RemoveButtonDefinition(eButtonNames.MovePoint.ToString());

			InsertSpecialButtonDefinition();
		}

		public override void InsertSpecialButtonDefinition()
		{
			// Index 0 places the load button first; clicking it runs Load_Click.
			this.InsertButtonDefinition(0, new ButtonDefinition(eButtonNames.LoadCurve.ToString(), IconResource.FileManager_loadProgram_96, eButtonType.eCommon, string.Empty, 
				new ButtonDefinition.EventClick(this.Load_Click)));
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
			Forms.Measure.Features.Curve3D form = m_frm as Forms.Measure.Features.Curve3D;
			
			if (pParent != null) base.ShowForm(pParent);
			
			form.Show();
			// NeedUpdateUI stays false from here to the end of the method, bracketing every
			// programmatic change to the form's fields.
			form.NeedUpdateUI = false;
			UpdateStatusText(this);
			form.ShowOption(m_bValueMode);
			form.ClearAllInput();
			
			ShowParamters(m_frm);
			
			//
			// For edit, retrieve all stored in command
			// When first add, set it's parameter as last one
			//
			if ( EditingStatus == FormStatus.eEdit )
			{
				DoCommonEditWorkForShowForm();
				// A direct cast, so an editing command of another type throws; a null command
				// skips restoring fields, yet start-measure is still enabled below.
				Measure3DCurveCommand kCommand = (Measure3DCurveCommand)EditingCommand;
				
				if ( kCommand != null ) 
				{
					setUseValueInCtrl(m_frm, true);

					form.FileName = kCommand.FileName;
				
					if ( kCommand.LocalClearancePlaneInUse )
					{		
						form.UseLCP = true;
						form.LCPHeight = kCommand.LocalClearancePlaneHeight;
					}
					else
					{
						m_frm.UseLCP = false;
					}

					// The path file is parsed again from the stored name each time the form opens
					// for editing, and the grid is filled from that result.
					kCommand.LoadPathData(kCommand.FileName);
					_PathData = kCommand.PathData;

					form.SetDataGridSourceFunction(ConvertPathData(_PathData));
				}

				_CanEnableStartMeasure = true;
			}
			else  // add 
			{
				// A new command has no path data yet, so measuring stays disabled until Load_Click
				// loads some.
				_CanEnableStartMeasure = false;
			}
			
			form.NeedUpdateUI = true;
		}

		//---------------------------------------------------------------------------
		// Update the file name stored in command to the form
		//---------------------------------------------------------------------------
		public override void UpdateParameters()
		{
			// Only copies when the form's window exists and a command is attached; otherwise the
			// form keeps its current file name.
			if (m_frm != null && m_frm.IsHandleCreated == true && m_command != null)
			{
				Forms.Measure.Features.Curve3D key = m_frm as Forms.Measure.Features.Curve3D;
				key.FileName = (m_command as Measure3DCurveCommand).FileName;
			}
		}
	
		//---------------------------------------------------------------------------
		// Use the parameter in UI to update to command for storing
		//---------------------------------------------------------------------------
		public override bool UpdateCommand(bool isPropertyOnly)
		{
			ProgramsManager pMgr = ProgramsManager;
			Measure3DCurveCommand kCommand = (Measure3DCurveCommand)m_command;
			// The command is registered as the learning command before its fields are written.
			pMgr.LearningCommand = kCommand;

			// Only the file name is specific to this feature, and it is copied whatever
			// isPropertyOnly says; CommonUpdateCommand copies the shared form fields.
			kCommand.FileName = (m_frm as Forms.Measure.Features.Curve3D).FileName;

			CommonUpdateCommand(m_frm, kCommand);
			return true;
		}
		public override bool isNeedGraphicHelp()
		{
			return false;
		}
		protected override void LearnCompleted()
		{
			// The file name is written back with UI updates held off, then DoAfterLearnOrExecute
			// and EnableUIControls run.
			m_frm.NeedUpdateUI = false;
			
			Forms.Measure.Features.Curve3D key = m_frm as Forms.Measure.Features.Curve3D;

			key.FileName = (m_command as Measure3DCurveCommand).FileName;
			
			m_frm.NeedUpdateUI = true;
			
			DoAfterLearnOrExecute();
			// level up, fix the issue that should not enable UI controls when not in simulation mode.
			EnableUIControls(true);

			// Path data is refreshed from the command, since learning can replace it.
			_PathData = (m_command as Measure3DCurveCommand).PathData;
			List<CurvePathObject> pdata = ConvertResultData(_PathData);
			System.Console.WriteLine("test");

		}

		/// <summary>
		/// Returns eButtonChanged on every path: cancel, null path data or success. Only non-null
		/// data fills the grid, enables start-measure and calls TriggerUI. The chosen name is put
		/// into the form before parsing, so it stays there even when no data results.
		/// </summary>
		private eEventType Load_Click()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();

			openFileDialog.Filter = "NC Gage Curve 3D File(*.xmdf)|*.XMDF";
			openFileDialog.AddExtension = false;
			openFileDialog.Multiselect = false;
			openFileDialog.FileName = "gearDataSample.XMDF";
			// The dialog opens in the command's source file path.
			openFileDialog.InitialDirectory = (m_command as Measure3DCurveCommand).SourceFilePath;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				eEventType eventType = eEventType.eButtonChanged;

				(m_frm as Forms.Measure.Features.Curve3D).FileName = openFileDialog.FileName;

				var sourceFileName = (m_frm as Forms.Measure.Features.Curve3D).FileName;
				(m_command as Measure3DCurveCommand).LoadPathData(sourceFileName);
				_PathData = (m_command as Measure3DCurveCommand).PathData;
				if (_PathData == null)
				{
					return eventType;
				}

				(m_frm as Forms.Measure.Features.Curve3D).SetDataGridSourceFunction(ConvertPathData(_PathData));
				_CanEnableStartMeasure = true;
				TriggerUI();
				return eEventType.eButtonChanged; ;
			}
			else
				return eEventType.eButtonChanged;
		}

		protected override void BuildCoreEventsPool()
		{
			if (m_frm != null && m_command != null)
			{
				// Base events and the three hooks below are attached only when both form and
				// command exist.
				base.BuildCoreEventsPool();

				// Each subscription here has a matching removal in EraseCoreEventsPool; a missing
				// removal would keep this object receiving machine and execute events.
				m_command.hTriggerPointEventHandler += new Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);

				MachineManager macMgr = Core.MachineManager;
				macMgr.hMgr_ExecutingObject += new MachineManager.UpdateExecutingObjectEvent(ExecutingObjectStatus);

				Core.ExecuteManager.ExecuteObjectCompleted += ExecuteObjectCompleted;
			}
		}
		
		protected override void EraseCoreEventsPool()
		{
			// The command hook is removed only when a command exists, but the manager hooks are
			// always removed; removing a delegate that was never added does nothing in C#.
			if (m_command != null)
			{
				base.EraseCoreEventsPool();

				m_command.hTriggerPointEventHandler -= new Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);
			}

			MachineManager macMgr = Core.MachineManager;
			macMgr.hMgr_ExecutingObject -= new MachineManager.UpdateExecutingObjectEvent(ExecutingObjectStatus);

			Core.ExecuteManager.ExecuteObjectCompleted -= ExecuteObjectCompleted;
		}

		/// <summary>
		/// Acts only on events whose command name equals this command's display name, that carry
		/// both a path definition and an object id, and that have status Start and type
		/// XDIST_APPROACH. The command compensates the reported XYZ into offsetPosition, which
		/// replaces the preallocated array. The result is written to the grid row identified by
		/// path and object id.
		/// </summary>
		private void ExecuteObjectCompleted(CmdMsg arg)
		{
			if (m_frm == null || m_command == null)
				return;

			if (arg.cmdInfo != null && arg.cmdInfo.CommandName == m_command.DisplayName)
			{
				var path = arg.cmdInfo.PathDef;
				var objectId = arg.cmdInfo.ObjectId;
				if (!(string.IsNullOrEmpty(path) || string.IsNullOrEmpty(objectId)))
				{
					if (arg.Status == eExecuteStatus.Start)
					{
						if (arg.Type == eCommand.XDIST_APPROACH)
						{
							double[] offsetPosition = new double[3];
							(m_command as Measure3DCurveCommand).CompensatePoint(path,objectId, arg.RetAxes.XYZ, out offsetPosition);


							UpdateMeasuredtoGridData(path, objectId, offsetPosition);
						}
					}
				}
			}         
		}

		/// <summary>
		/// Path and object id of the row last scrolled to, used to skip repeated scrolls.
		/// </summary>
		string m_featID = string.Empty;
		string m_objID = string.Empty;

		private void ExecutingObjectStatus(CmdMsg arg)
		{
			if (m_frm == null || m_command == null || arg == null)
				return;

			if (arg.cmdInfo != null && arg.cmdInfo.CommandName == m_command.DisplayName)
			{
				var path = arg.cmdInfo.PathDef;
				var objectId = arg.cmdInfo.ObjectId;
				if (!(string.IsNullOrEmpty(path) || string.IsNullOrEmpty(objectId)))
				{
					if (arg.Status == eExecuteStatus.Start)
					{
						// Repeated Start events for the same row scroll once; e.g. two events for
						// the same path and object id leave the grid where the first one put it.
						if (m_featID == path && m_objID == objectId)
							return;

						m_featID = path;
						m_objID = objectId;

						ScrolltoLine(path, objectId);
					}
				}
			}
			
		}

		private void ScrolltoLine(string groupFeatureName, string objectID)
		{
			Console.WriteLine("*******Scroll to <feature={0}, object id={1}>", groupFeatureName, objectID);
			(m_frm as Curve3D).ScrolltoLine(groupFeatureName, objectID);
		}

		/// <summary>
		/// Logs the three coordinates, then writes to the grid only when the form is a Curve3D.
		/// </summary>
		private void UpdateMeasuredtoGridData(string groupFeatureName, string objectID, double[] measuredPosition)
		{
			Console.WriteLine("*******Update measured result to <feature={0}, object id={1}>, value=({2})", 
				groupFeatureName, 
				objectID, 
				string.Format("{0}, {1}, {2}", measuredPosition[0], measuredPosition[1], measuredPosition[2]));
			
			if (m_frm != null && m_frm is Curve3D)
				(m_frm as Curve3D).UpdateMeasuredtoGridData(groupFeatureName, objectID, measuredPosition);

		}
		
		private void m_command_hTriggerPointEventHandler(CommandArgs arg)
		{
			// Only acquire-current-point events refresh the UI; other event types are ignored.
			if (arg.Type == CommandArgsType.ACQUIRE_CURRENT_POINT && m_frm != null)
			{
				TriggerUI();
			}
		}

		public override void Destroy()
		{
			base.Destroy();
		}
	}	
}
