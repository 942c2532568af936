/*
 * Connects the keyway measurement form to its CommandKeyway core command, in both directions.
 * ShowForm fills the form either from the command being edited or with zero defaults.
 * UpdateCommand copies the form's values back into the command and makes it the programs manager's
 * learning command. LearnCompleted and the trigger-point handler push measured results back onto
 * the form. Every bulk write to the form is wrapped in NeedUpdateUI false/true so the form does
 * not react to each field while it is being filled.
 */
using System;
using System.Linq;
using System.Drawing;

using Utilities;
using Utility.NC.Metrology;
using Utilities.EventArgs;
using NCLiteUI.Forms.Measure.Features;
using ImageResource;
using NCLiteCore.Commands;

namespace NCLiteUI.Code.Measure
{
    public class CMeasure_Keyway : FeatureCommand
    {
        #region IMetrologyServer Members

        /// <summary>
        /// Gets the title.  
        /// </summary>
        /// <returns></returns>
        public override string  getTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_MEASURE_KEYWAY;
        }

        /// <summary>
        /// Gets the icon.  
        /// </summary>
        /// <returns></returns>
        public override Image  getIcon()
        {
            return m_frm.getIconImage();
        }

        /// <summary>
        /// Gets the form.  
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.Control getForm()
        {
            return m_frm;
        }

        /// <summary>
        /// Gets the default guide.  
        /// </summary>
        /// <returns></returns>
        public override string  getDefaultGuide()
        {
            return string.Empty;
        }

        #endregion

        #region Constructor

        public CMeasure_Keyway()
        {
            // The command type is fixed at construction, before any form or command exists.
            this.m_cmdType = CommandType.eKeyway;
        }

        #endregion

        #region IFeatureMeasure Members

        public override void CreateForm()
        {
            // A form that was closed has no handle, so it is replaced; feature and form events are
            // wired only onto the new instance, never twice onto the same one.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new NCLiteUI.Forms.Measure.Features.Keyway();
                CreateFeatureEvent(m_frm);
                CreateFormEvent();
            }
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override void ShowForm(baseCode pParent)
        {
            // ShowForm expects CreateForm to have produced a Keyway form already; the cast gives
            // null for any other type.
            NCLiteUI.Forms.Measure.Features.Keyway appForm = m_frm as NCLiteUI.Forms.Measure.Features.Keyway;
            if (pParent != null)
                base.ShowForm(pParent);
            appForm.Show();
            // Held false until the end of the method, so the cleared and refilled inputs below do
            // not fire UI updates one by one.
            appForm.NeedUpdateUI = false;
            UpdateStatusText(this);
            // Inputs are cleared before the angle parameters and values are written, so nothing
            // from an earlier session stays on the form.
            appForm.ClearAllInput();
            ShowAngleParamters(m_frm);
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();

                // The edited values are copied only when the command really is a CommandKeyway;
                // otherwise the form keeps its cleared inputs.
                CommandKeyway cmd = this.EditingCommand as CommandKeyway;
                if (cmd != null)
                {
                    setUseValueInCtrl(m_frm, true);
                    appForm.Angle_Nominal = cmd.NominalAngle;
                    appForm.StartMeasurePosition = cmd.StartMeasurePosition;
                    appForm.UseSearch = cmd.UseSearch;
                    // when the feature has been measured, display the actual position for manual mode

                    if (m_command.Status == CommandStatus.eMEASUREOK)
                    {
                        appForm.Angle_Actual = cmd.ActualAngle;
                    }
                    // The local clearance plane height is copied only when the plane is in use;
                    // otherwise only the flag is cleared.
                    if (cmd.LocalClearancePlaneInUse)
                    {
                        appForm.UseLCP = true;
                        appForm.LCPHeight = cmd.LocalClearancePlaneHeight;
                    }
                    else
                    { 
                        m_frm.UseLCP = false;
                    }
                    // The command's SearchAngleRange is shown in the form's SearchDistance field,
                    // and UpdateCommand writes that field back to the same property.
                    appForm.SearchDistance = cmd.SearchAngleRange;
                    appForm.PrehitDistance = cmd.PrehitDistance;
                    appForm.FeatureWidth = cmd.Width;
                }
            }
            else
            {
                // default values
                double[] tmp = { 0, 0, 0 };
                // A new feature starts at a three-element zero position with zero width.
                appForm.StartMeasurePosition = tmp;
                appForm.FeatureWidth = 0;
            }
            appForm.NeedUpdateUI = true;
        }

        /// <summary>
        /// update the form parameter prior to the form popup is called
        /// e.g nominales, etc
        /// </summary>
        public override void UpdateParameters()
        {
            if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
            {
                NCLiteUI.Forms.Measure.Features.Keyway appForm = m_frm as NCLiteUI.Forms.Measure.Features.Keyway;

                // Only the nominal angle is refreshed here, and only while the form is live and a
                // command exists.
                appForm.Angle_Nominal = m_command.NominalAngle;
            }
        }

        /// <summary>
        /// update the core command upon the user searches
        /// The command will be added to the workform after this function
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            NCLiteCore.ProgramsManager pgManager = get_ProgramsManager();
            CommandKeyway c = m_command as CommandKeyway;

            // set back the learning command
            pgManager.LearningCommand = c;

            NCLiteUI.Forms.Measure.Features.Keyway appForm = m_frm as NCLiteUI.Forms.Measure.Features.Keyway;

            // With isPropertyOnly set, the command keeps its nominal angle and only the other
            // fields are taken from the form.
            if (!isPropertyOnly)
            {
                c.NominalAngle = appForm.Angle_Nominal;
            }
            c.SearchAngleRange = appForm.SearchDistance;
            c.Face = m_Face;
            c.StartMeasurePosition = appForm.StartMeasurePosition;
            c.Width = appForm.FeatureWidth;
            c.UseSearch = appForm.UseSearch;
            
            // Shared fields are handled by CommonUpdateCommand after the keyway-specific ones; the
            // method always reports success.
            CommonUpdateCommand(m_frm, c);

            return true;
        }

        protected override void LearnCompleted()
        {
            // Measured and nominal values are written with UI updates suspended, then restored
            // before the common after-learn work and the re-enabling of controls.
            m_frm.NeedUpdateUI = false;
            NCLiteCore.Commands.CommandKeyway c = m_command as NCLiteCore.Commands.CommandKeyway;
            NCLiteUI.Forms.Measure.Features.Keyway appForm = m_frm as NCLiteUI.Forms.Measure.Features.Keyway;

            appForm.Angle_Nominal = c.NominalAngle;
            appForm.Angle_Actual = c.ActualAngle;
            appForm.StartMeasurePosition = c.StartMeasurePosition;
            appForm.FeatureWidth = c.Width;

            m_frm.NeedUpdateUI = true;
            DoAfterLearnOrExecute();
            EnableUIControls(true);
        }

        /// <summary>
        /// Whens the instance of the core is built. (CLonged by other instances)
        /// e.g CommandSphere
        /// HINT: need to fire the core event here
        /// </summary>
        protected override void BuildCoreEventsPool()
        {
            // Plain assignment replaces any handler already on the command, so this class's
            // handler is the only one.
            if (m_command != null)
                m_command.hTriggerPointEventHandler = new NCLiteCore.Commands.Command.TriggerCommandUI(m_command_hTriggerPointEventHandler);
        }

        /// <summary>
        /// Handle the event raised from Core when the cuttent point has been measured,
        /// </summary>
        /// <param name="arg"></param>
        private void m_command_hTriggerPointEventHandler(CommandArgs arg)
        {
            CommandKeyway cmd = this.m_command as CommandKeyway;
            
            // Only ePointMeasured refreshes the start position on the form; TriggerUI below runs
            // for every argument type.
            if (arg.Type == CommandArgsType.ePointMeasured)
            {
                if (m_frm != null)
                {
                    NCLiteUI.Forms.Measure.Features.Keyway keywayform = m_frm as NCLiteUI.Forms.Measure.Features.Keyway;
                    keywayform.StartMeasurePosition = cmd.StartMeasurePosition;
                }
            }

            TriggerUI();
        }

        #endregion
    }
}
