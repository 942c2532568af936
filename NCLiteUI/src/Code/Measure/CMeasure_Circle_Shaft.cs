/*
 * Editor for the shaft measurement command, binding a Circle_Shaft form to a CommandShaft.
 * CreateForm builds and wires the form, ShowForm fills it from the edited command or from
 * defaults, and UpdateCommand writes form values back. LearnCompleted and the trigger-point
 * handler push learned results back into the form. Changing the rotation method resets the point
 * count and included angle and restarts learning. NeedUpdateUI is cleared while fields are set
 * from code and restored afterwards.
 */
using System;
using System.Xml.Serialization;
using Utility.NC.Metrology;
using Utilities;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Forms.Measure.Features;
using System.Drawing;
using System.Windows.Forms;

namespace NCLiteUI.Code.Measure
{
    public class CMeasure_Circle_Shaft : FeatureCommand
    {
        /// <summary>
        /// Fixes this editor's command type to eMeasureShaft.
        /// </summary>
        public CMeasure_Circle_Shaft()
        {
            m_cmdType = CommandType.eMeasureShaft;
        }

        #region Override Function
        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_MEASURE_CIRCLE_SHAFT;
        }
        public override Image getIcon()
        {
            // Needs the form to have been created.
            return m_frm.getIconImage();
        }
        public override Control getForm()
        {
            return m_frm;
        }

        public override string getDefaultGuide()
        {
            // An empty guide, so the frame's status text is blank when this editor is shown.
            return string.Empty;
        }
        #endregion

        #region Form Creation
        public override void CreateForm()
        {
	        // A new form is built only when none exists or its handle is gone; events are wired
	        // once for each new form.
	        if (m_frm == null || !m_frm.IsHandleCreated)
	        {
		        m_frm = new Circle_Shaft();
                CreateFeatureEvent(m_frm);
		        CreateFormEvent();
	        }
        }
        public override ancestorForm GetFormObject()
        {
	        return m_frm;
        }
        protected override NCLiteUI.Forms.CustomControl.ZAxisMeasControl get_CustomAxisControl()
        {
            return (m_frm as Circle_Shaft).AxisMeasControl;
        }
        /// <summary>
        /// Routes the form's rotation-change notification to RotationChangedEvent.
        /// </summary>
        protected override void CreateMoreEvent()
        {
            (m_frm as Circle_Shaft).shaftRotationChanged = new Circle_Shaft.ShaftRotationChanged(RotationChangedEvent);
        }
        /// <summary>
        /// Unhooks the rotation delegate after the base teardown.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            (m_frm as Circle_Shaft).shaftRotationChanged = null;
        }

        /// <summary>
        /// Outside-diameter mode uses 3 points over 360 degrees; any other method uses 3 points
        /// over 180. The graphic help then follows the method, the command takes the method and
        /// restarts learning if one exists, and the UI is refreshed.
        /// </summary>
        private void RotationChangedEvent()
        {
            Circle_Shaft shaft = (m_frm as Circle_Shaft);
            CommandShaft cmd = (m_command as CommandShaft);

            if (shaft.RotationMethod == ShaftMeasureType.eOutsideDiameter)
            {
                shaft.NumberOfPoints = 3;
                shaft.IncludedAngle = 360;
            }
            else
            {
                shaft.NumberOfPoints = 3;
                shaft.IncludedAngle = 180;
            }

            ChangeGraphicHelpShaftMeasureType(shaft.RotationMethod);
            if (m_command != null)
            {
                cmd.RotationMethod = shaft.RotationMethod;
                cmd.StartLearn();
            }

            TriggerUI();
        }
        #endregion

        #region ShowForm
        public override void ShowForm(baseCode pParent)
        {
            Circle_Shaft refForm = (m_frm as Circle_Shaft);

            // Base display runs only when a parent is given; the form is shown either way.
            if (pParent != null) 
                base.ShowForm(pParent);
            
            refForm.Show();

            // Cleared while inputs are cleared and refilled, and set back to true at the end of
            // this method.
            refForm.NeedUpdateUI = false;
            UpdateStatusText(this);
            refForm.ShowOption(m_bValueMode);
            refForm.ClearAllInput();
            base.ShowParamters(m_frm);

	        
	        // In edit mode the form is loaded from the edited command; actual values are loaded
	        // only once the command has been executed.
	        if (EditingStatus == FormStatus.eEdit)
	        {
                DoCommonEditWorkForShowForm();
		        CommandShaft pRefCommand = (CommandShaft)EditingCommand;
		        if (pRefCommand != null)
		        {
			        setUseValueInCtrl(m_frm, true);
			        refForm.RotationMethod = pRefCommand.RotationMethod;
			        refForm.Diameter_Nominal = pRefCommand.NominalDiameter;
			        refForm.Center = pRefCommand.NominalMeasurePoint;
			        refForm.StartAngle = pRefCommand.NominalAngleStart;
			        refForm.IncludedAngle = pRefCommand.NominalIncludeAngle;
			        if (m_command.Status == CommandStatus.eCSExecuted)
			        {
                        refForm.Diameter_Actual = pRefCommand.ActualDiameter;
                        refForm.Center_Actual = pRefCommand.ActualMeasurePoint;
			        }

			        // Local clearance height is loaded only when the command uses a local
			        // clearance plane.
			        if (pRefCommand.LocalClearancePlaneInUse)
			        {
				        refForm.UseLCP = true;
				        refForm.LCPHeight = pRefCommand.LocalClearancePlaneHeight;
			        } 
                    else
			        {
				        m_frm.UseLCP=false;
			        }
			        refForm.SearchDistance = pRefCommand.SearchDistance;
			        refForm.PrehitDistance = pRefCommand.PrehitDistance;
			        refForm.NumberOfPoints = pRefCommand.PointsToMeasure;

                    // Either the referenced feature is selected, or the selection is cleared and
                    // the Z report nominal is shown, formatted with eTrig.
                    if (pRefCommand.FeatureIsReferencedForAxisMeasurement)
                    {
                        refForm.AxisMeasControl.setSelectedFeature(pRefCommand.ReferencedFeatureForAxisMeasurement);
                    }
                    else
                    {
                        refForm.AxisMeasControl.setSelectedFeature(string.Empty);
                        refForm.AxisMeasControl.setZReportNominal(globalManager.FormatValue(pRefCommand.Reporting3DDistance, true, ConvertType.eTrig));
                    }
		        }
	        }
	        else
	        {
                // Default
                refForm.NumberOfPoints = 3;
                // Defaults match the outside-diameter settings in RotationChangedEvent: 3 points
                // starting at 0 over 360 degrees.
                refForm.StartAngle = 0;
                refForm.IncludedAngle = 360;
	        }

	        refForm.NeedUpdateUI = true;
        }
        #endregion

        #region Update Parameters
        /// <summary>
        /// Refreshes the nominal diameter and center from the command while the form is alive. The
        /// Z nominal is updated only when no feature is referenced for axis measurement.
        /// </summary>
        public override void UpdateParameters()
        {
            if (m_frm != null && m_frm.IsHandleCreated)
            {
                if (m_command != null)
                {
                    (m_frm as Circle_Shaft).Diameter_Nominal = m_command.NominalDiameter;
                    (m_frm as Circle_Shaft).Center = m_command.NominalMeasurePoint;

                    if (!m_command.FeatureIsReferencedForAxisMeasurement)
                        (m_frm as Circle_Shaft).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, true, ConvertType.eTrig));
                }
            }
        }
        #endregion

        #region UpdateCommand
        /// <summary>
        /// Marks this command as the one being learned. Nominal diameter and center are copied only
        /// when isPropertyOnly is false; face, point count and angles are always copied. Always
        /// returns true.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager pMgr = get_ProgramsManager();
            CommandShaft pCommand = (CommandShaft)m_command;

            pMgr.LearningCommand = pCommand;
            if (isPropertyOnly == false)
            {
                pCommand.NominalDiameter = (m_frm as Circle_Shaft).Diameter_Nominal;
                pCommand.NominalMeasurePoint = (m_frm as Circle_Shaft).Center;
            }

            pCommand.Face = m_Face;
            pCommand.PointsToMeasure = (m_frm as Circle_Shaft).NumberOfPoints;
            pCommand.NominalAngleStart = (m_frm as Circle_Shaft).StartAngle;
            pCommand.NominalIncludeAngle = (m_frm as Circle_Shaft).IncludedAngle;

            CommonUpdateCommand(m_frm, pCommand);

            return true;
        }
        #endregion

        #region Learn
        /// <summary>
        /// Suspends UI updates while learned actual and nominal values are written into the form,
        /// then finishes the learn and re-enables the controls.
        /// </summary>
        protected override void LearnCompleted()
        {
            m_frm.NeedUpdateUI = false;
            (m_frm as Circle_Shaft).Diameter_Actual = m_command.ActualDiameter;
            (m_frm as Circle_Shaft).Center_Actual = m_command.ActualMeasurePoint;
            (m_frm as Circle_Shaft).Center = m_command.NominalMeasurePoint;
            (m_frm as Circle_Shaft).Diameter_Nominal = m_command.NominalDiameter;
            (m_frm as Circle_Shaft).StartAngle = m_command.NominalAngleStart;
            (m_frm as Circle_Shaft).IncludedAngle = m_command.NominalIncludeAngle;

            m_frm.NeedUpdateUI = true;

            DoAfterLearnOrExecute();
            EnableUIControls(true);
        }

        protected override void BuildCoreEventsPool()
        {
            // Only hooked when a command exists.
            if (m_command != null) m_command.hTriggerPointEventHandler = new Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);
        }

        /// <summary>
        /// A point-status notification refreshes the start angle from the command; every
        /// notification triggers a UI refresh.
        /// </summary>
        private void m_command_hTriggerPointEventHandler(Utilities.EventArgs.CommandArgs arg)
        {
            if (arg.Type == Utilities.EventArgs.CommandArgsType.ePointStatus)
            {
                if (m_frm != null)
                {
                    (m_frm as Circle_Shaft).StartAngle = m_command.NominalAngleStart;
                }
            }
            TriggerUI();
        }
        #endregion

        #region inherited methods
        /// <summary>
        /// When creating, the new command takes the form's current rotation method after base
        /// initialization, provided the form is alive and the command is a CommandShaft.
        /// </summary>
        protected override void InitializeCommand(bool isInsert)
        {
            base.InitializeCommand(isInsert);
            if (EditingStatus == FormStatus.eCreate)
            {
                if (m_frm != null
                    && m_frm.IsHandleCreated
                    && m_command != null
                    && m_command is CommandShaft)
                {
                    (m_command as CommandShaft).RotationMethod = (m_frm as Circle_Shaft).RotationMethod;
                }
            }
        }
        #endregion
    }
}
