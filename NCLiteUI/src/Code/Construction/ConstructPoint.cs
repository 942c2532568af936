/*
 * Builds a point feature in the current measurement program from two earlier features: an
 * intersection of two lines, a midpoint of two points, or a projection of a point onto a line.
 * CreateForm makes the Form_ConstructPoint and hands it LoadOptionType, which fills the form's two
 * feature lists for the chosen construction type from the program's command list. ShowForm sets
 * the type with UI updates switched off: Intersection when creating, the command's own type when
 * editing. CreateFeature copies the form's type and two selected names into the
 * CommandConstructPoint and runs its construction, and UpdateCommand writes the type and nominal
 * location back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GlobalResource;
using ImageResource;
using HelperLib.Constant;
using Kinematics;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteUI.Forms.Construction;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;
using NCLiteUI.Forms.GraphicHelp;
namespace NCLiteUI.Code.Construction
{
    public class ConstructPoint : ConstructFeature
    {
        public ConstructPoint()
			: base()
		{
			m_cmdType = Utility.NC.Metrology.CommandType.CONSTRUCT_POINT;
		}

        public override string getTitle()
		{
            return GlobalResource.StringRes.PCD_TITLE_CONSTRUCT_POINT;
		}

        public override Image getIcon()
		{
			return m_frm.getIconImage();
		}

        public override Control getForm()
		{
			return m_frm;
		}

        public override bool IsFeatureCommand() { return true; }
        /// <summary>
        /// Builds the form only when none exists or its window handle is gone, so a live form and
        /// its hooked handlers are reused on later calls.
        /// </summary>
        public override void CreateForm()
        {
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new NCLiteUI.Forms.Construction.Form_ConstructPoint();
                CreateFormEvent();
                (m_frm as Form_ConstructPoint).LoadOptionTypeHandler = new ancestorForm.Invokingdelegate(LoadOptionType);
            }
        }

        /// <summary>
        /// Dispatches on the form's current construction type to the loader that fills both feature
        /// lists. The form keeps this method as its LoadOptionTypeHandler, and
        /// InitializeCustomControl calls it too. A type outside the three cases loads nothing.
        /// </summary>
        private void LoadOptionType()
        {
            Form_ConstructPoint f = m_frm as Form_ConstructPoint;
            switch (f.ConstructionType)
            {
                case TypeOfPointConstruction.Intersection:
                    LoadIntersection();
                    break;
                case TypeOfPointConstruction.Midpoint:
                    LoadMidpoint();
                    break;
                case TypeOfPointConstruction.Projection:
                    LoadProjection();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false when there is no command, when the command is not a CommandConstructPoint,
        /// or when its construction fails.
        /// </summary>
        protected override bool CreateFeature()
        {
            if (m_command == null)
                return false;

            CommandConstructPoint cmdConstructPoint = m_command as CommandConstructPoint;
            if (cmdConstructPoint != null)
            {
                NCLiteUI.Forms.Construction.Form_ConstructPoint frm = m_frm as NCLiteUI.Forms.Construction.Form_ConstructPoint;
                TypeOfPointConstruction type = frm.ConstructionType;
                string strFeatName1 = frm.SelectedValue1;
                string strFeatName2 = frm.SelectedValue2;

                // Construction is asked to rebuild when either stored input is missing or its
                // display name differs from the form's selection. Example: the command holds P1
                // and L1 and the form still shows P1 and L1, so needRebuild is false; choosing L2
                // in the second list makes it true.
                bool needRebuild = cmdConstructPoint.FirstCommand == null || cmdConstructPoint.SecondCommand == null ||
                    cmdConstructPoint.FirstCommand.DisplayName != strFeatName1 ||
                    cmdConstructPoint.SecondCommand.DisplayName != strFeatName2;

                // The inputs are cleared before adding, so the command ends with exactly the two
                // selected names in list order rather than appending to earlier ones.
                cmdConstructPoint.ClearFeatures();
                cmdConstructPoint.PointType = type;
                cmdConstructPoint.AddFeature(strFeatName1);
                cmdConstructPoint.AddFeature(strFeatName2);

                if (cmdConstructPoint.Construct(needRebuild))
                {
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// After the base load, fills the form from the command: construction type, nominal
		/// location and actual location.
		/// </summary>
		protected override void LoadFeatureInfo()
		{
		    base.LoadFeatureInfo();
            (m_frm as Form_ConstructPoint).ConstructionType = (m_command as CommandConstructPoint).PointType;
            (m_frm as Form_ConstructPoint).LocationNominal = (m_command as CommandConstructPoint).NominalMeasurePoint;
            (m_frm as Form_ConstructPoint).LocationActual = (m_command as CommandConstructPoint).ActualMeasurePoint;
		}

		/// <summary>
		/// Projection lists point features in the first list and lines, measured or constructed, in
		/// the second.
		/// </summary>
		private void LoadProjection()
		{
            NCLiteUI.Forms.Construction.Form_ConstructPoint f = m_frm as NCLiteUI.Forms.Construction.Form_ConstructPoint;
            f.NameForFeatureList1 = GlobalResource.StringRes.PCD_MSG_POINT;
            f.NameForFeatureList2 = GlobalResource.StringRes.LINE_FEATURE;
			
			NCLiteCore.Program prog = ProgramsManager.GetCurrentProgram();
			List<string> firstFeatureList = new List<string>();
			// When editing, only commands placed before the edited command are offered. Example:
			// with the edited command at index 5, a point at index 3 is listed and one at index 7
			// is not, so a feature is never built from a later one.
			foreach (Command command in prog.CommandList)
			{
				if (command.BasicType == Utilities.FeatureBasicType.POINT)
				{
					if (EditingStatus == FormStatus.eEdit)
					{
						CommandConstructPoint currentCommand = m_command as CommandConstructPoint;
						if (prog.GetCommandIndex(currentCommand) > prog.GetCommandIndex(command))
							firstFeatureList.Add(command.DisplayName);
					}
					else
						firstFeatureList.Add(command.DisplayName);
				}
			}
			f.FeatureList1 = firstFeatureList;

			List<string> secondFeatureList = new List<string>();
			foreach (Command command in prog.CommandList)
			{
				if (command.BasicType == Utilities.FeatureBasicType.LINE || command.Type == Utility.NC.Metrology.CommandType.CONSTRUCT_LINE)
				{
					if (EditingStatus == FormStatus.eEdit)
					{
						CommandConstructPoint currentCommand = m_command as CommandConstructPoint;
						if (prog.GetCommandIndex(currentCommand) > prog.GetCommandIndex(command))
							secondFeatureList.Add(command.DisplayName);
					}
					else
						secondFeatureList.Add(command.DisplayName);
				}
			}
			f.FeatureList2 = secondFeatureList;

			// In create mode each list selects its first entry. Construction is triggered here
			// only when both lists are empty, since no selection change will start it.
			if (EditingStatus == FormStatus.eCreate)
			{
				if (firstFeatureList.Count > 0) f.SelectedValue1 = firstFeatureList[0];
				if (secondFeatureList.Count > 0) f.SelectedValue2 = secondFeatureList[0];
                if (firstFeatureList.Count == 0 && secondFeatureList.Count == 0)
                {
                    //Do Construction
                    DoConstructionWorkEvent();                
                }
			}
			else if (EditingStatus == FormStatus.eEdit)
			{
				// Slot 0 receives the command's first input and slot 1 its second. A slot left
				// null, or a stored name no longer in the filtered list, leaves that selection as
				// it is.
				Command[] cmdList = new Command[2];
                (m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand).CommandList.CopyTo(cmdList, 0);
				// Selections are set while the form is in loading mode. Loading is then ended, and
				// ForceConstruct runs the construction once with both values in place.
				m_frm.EnableFormLoading(true);
				if (cmdList[0] != null)
				{
					foreach (string str in firstFeatureList)
					{
						if (str == cmdList[0].DisplayName)
						{
							f.SelectedValue1 = str;
							break;
						}
					}
				}
				if (cmdList[1] != null)
				{
					foreach (string str in secondFeatureList)
					{
						if (str == cmdList[1].DisplayName)
						{
							f.SelectedValue2 = str;
							break;
						}
					}
				}
				m_frm.EnableFormLoading(false);
				m_frm.ForceConstruct();
			}
			TriggerUI();
		}
		
		/// <summary>
		/// Midpoint offers the same list of earlier point features for both inputs.
		/// </summary>
		private void LoadMidpoint()
		{
            NCLiteUI.Forms.Construction.Form_ConstructPoint f = m_frm as NCLiteUI.Forms.Construction.Form_ConstructPoint;
            f.NameForFeatureList1 = GlobalResource.StringRes.FIRST_POINT_FEATURE;
            f.NameForFeatureList2 = GlobalResource.StringRes.SECOND_POINT_FEATURE;


            NCLiteCore.Program prog = ProgramsManager.GetCurrentProgram();
			List<string> featureList = new List<string>();
			foreach (Command command in prog.CommandList)
			{
				if (command.BasicType == Utilities.FeatureBasicType.POINT)
				{
					if (EditingStatus == FormStatus.eEdit)
					{
						CommandConstructPoint currentCommand = m_command as CommandConstructPoint;
						if (prog.GetCommandIndex(currentCommand) > prog.GetCommandIndex(command))
							featureList.Add(command.DisplayName);
					}
					else
						featureList.Add(command.DisplayName);
				}
			}
			f.FeatureList1 = featureList;
			f.FeatureList2 = featureList;

			// Example: with points P1, P2 and P3 the selections start as P1 and P2. With only P1
			// the second stays unset, and with none the construction event is raised.
			if (EditingStatus == FormStatus.eCreate)
			{
				if (featureList.Count > 0)
				{
					f.SelectedValue1 = featureList[0];
					if (featureList.Count > 1)
						f.SelectedValue2 = featureList[1];
				}
                else
                {
                        //Do Construction
                    DoConstructionWorkEvent();
                   
                }
			}
			else if (EditingStatus == FormStatus.eEdit)
			{
				Command[] cmdList = new Command[2];
                (m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand).CommandList.CopyTo(cmdList, 0);
				m_frm.EnableFormLoading(true);
				if (cmdList[0] != null)
				{
					foreach (string str in featureList)
					{
						if (str == cmdList[0].DisplayName)
						{
							f.SelectedValue1 = str;
							break;
						}
					}
				}
				if (cmdList[1] != null)
				{
					foreach (string str in featureList)
					{
						if (str == cmdList[1].DisplayName)
						{
							f.SelectedValue2 = str;
							break;
						}
					}
				}
				m_frm.EnableFormLoading(false);
				m_frm.ForceConstruct();
			}
			TriggerUI();
		}
		
		/// <summary>
		/// Intersection offers the same list of line features, measured or constructed, for both
		/// inputs, and follows the same create and edit steps as LoadMidpoint.
		/// </summary>
		private void LoadIntersection()
		{
            NCLiteUI.Forms.Construction.Form_ConstructPoint f = m_frm as NCLiteUI.Forms.Construction.Form_ConstructPoint;
            f.NameForFeatureList1 = GlobalResource.StringRes.FIRST_LINE_FEATURE;
            f.NameForFeatureList2 = GlobalResource.StringRes.SECOND_LINE_FEATURE;

			NCLiteCore.Program prog = ProgramsManager.GetCurrentProgram();
			List<string> featureList = new List<string>();
			foreach (Command command in prog.CommandList)
			{
				if (command.BasicType == Utilities.FeatureBasicType.LINE || command.Type == Utility.NC.Metrology.CommandType.CONSTRUCT_LINE)
				{
					if (EditingStatus == FormStatus.eEdit)
					{
						CommandConstructPoint currentCommand = m_command as CommandConstructPoint;
						if (prog.GetCommandIndex(currentCommand) > prog.GetCommandIndex(command))
							featureList.Add(command.DisplayName);
					}
					else
						featureList.Add(command.DisplayName);
				}
			}
			f.FeatureList1 = featureList;
			f.FeatureList2 = featureList;

			if (EditingStatus == FormStatus.eCreate)
			{
				if (featureList.Count > 0)
				{
					f.SelectedValue1 = featureList[0];
					if (featureList.Count > 1)
						f.SelectedValue2 = featureList[1];
				}
                else
                {
                    //Do Construction
                    DoConstructionWorkEvent();

                 }
			}
			else if (EditingStatus == FormStatus.eEdit)
			{
				Command[] cmdList = new Command[2];
                (m_command as NCLiteCore.Commands.ConstructedFeature.ConstructCommand).CommandList.CopyTo(cmdList, 0);
				m_frm.EnableFormLoading(true);
				if (cmdList[0] != null)
				{
					foreach (string str in featureList)
					{
						if (str == cmdList[0].DisplayName)
						{
							f.SelectedValue1 = str;
							break;
						}
					}
				}
				if (cmdList[1] != null)
				{
					foreach (string str in featureList)
					{
						if (str == cmdList[1].DisplayName)
						{
							f.SelectedValue2 = str;
							break;
						}
					}
				}
				m_frm.EnableFormLoading(false);
				m_frm.ForceConstruct();
			}
			TriggerUI();
		}

        /// <summary>
        /// The order matters. The form is shown, UI updates are switched off, inputs are cleared,
        /// then the type and stored data are applied, and only after that are UI updates switched
        /// back on so the form refreshes once.
        /// </summary>
        public override void ShowForm(baseCode pParent)
		{
			base.ShowForm(pParent);
			
			m_frm.Show();

			// Disable updating UI when logic is being set
			m_frm.NeedUpdateUI = false;

			m_frm.ClearAllInput();

			Form_ConstructPoint f = m_frm as Form_ConstructPoint;

			if (EditingStatus == FormStatus.eCreate)
			{
				f.ConstructionType = TypeOfPointConstruction.Intersection;
			}
			else if (EditingStatus == FormStatus.eEdit)
			{
				// In edit mode the command is backed up before its type and feature info are
				// pushed to the form, so the backup holds the values from before editing.
				DoCommonEditWorkForShowForm();

				//Back up original data of construct command
				BackUpCommand();

				//Edit/replace command data
				f.ConstructionType = (m_command as CommandConstructPoint).PointType;

				LoadFeatureInfo();
			}

			//Update UI once after logic is being set
			m_frm.NeedUpdateUI = true;
		}

        protected override void InitializeCustomControl()
        {
            LoadOptionType();
        }

        public override ancestorForm GetFormObject()
		{
			return m_frm;
		}

        /// <summary>
        /// Copies the form's construction type and nominal location into the command and applies
        /// the common update; returns true in every case.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
		{
			CommandConstructPoint cmd = m_command as CommandConstructPoint;
			cmd.PointType = (m_frm as Form_ConstructPoint).ConstructionType;
			cmd.NominalMeasurePoint = (m_frm as Form_ConstructPoint).LocationNominal;

            CommonUpdateCommand(cmd);

            return true;
        }

        /// <summary>
        /// Installs the point-specific drawing helper in drawViewConstruct1 before the base setup
        /// runs.
        /// </summary>
        protected override void AddGraphicHelp(PictureBox picbox)
        {
            drawViewConstruct1 = new NCLiteUI.Forms.GraphicHelp.ConstructPointGraphicHelp();
            base.AddGraphicHelp(picbox);
        }

        /// <summary>
        /// When not clearing after an error, the helper is set up from the command only if the
        /// command has at least two features. With fewer, the method returns without making the
        /// base drawing call.
        /// </summary>
        protected override void DrawConstructFeatureGraphicHelp(bool metErrorClearAll)
        {
            if (!metErrorClearAll)
            {
                CommandConstructPoint commandConstructPoint = m_command as CommandConstructPoint;
                List<Command> features = commandConstructPoint.Features;
                if (features.Count < 2) return;
                (drawViewConstruct1 as ConstructPointGraphicHelp).InitConstructPointGraphicHelp(commandConstructPoint);

            }

            base.DrawConstructFeatureGraphicHelp(metErrorClearAll);
            
        }

        /// <summary>
        /// Refreshes only the nominal location, and only when the form is alive and a command
        /// exists.
        /// </summary>
        public override void UpdateParameters()
        {
            if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
            {
                (m_frm as Form_ConstructPoint).LocationNominal = m_command.NominalMeasurePoint;
            }
        }
    }
    
}
