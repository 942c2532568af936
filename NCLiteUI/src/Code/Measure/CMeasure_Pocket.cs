/*
 * Runs the pocket measurement feature: it creates the Pocket form and moves centre, 2D direction
 * angle, width and two pattern lengths between the form and a CommandPocket. ShowForm fills the
 * form from an edited command, including actual results once it has completed, clearance plane,
 * search and prehit distances, and the Z-axis reference. UpdateCommand copies the form back into
 * the command, and LearnCompleted writes nominal and actual results back to the form. The Z-axis
 * control either names a referenced feature or shows the formatted Reporting3DDistance as the
 * nominal Z.
 */
using NCLiteUI.Forms.Measure.Features;
using System.Drawing;
using System.Data;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Forms;
using Utilities;
using Utility.NC.Metrology;
using CommandType = Utility.NC.Metrology.CommandType;
using Kinematics;

namespace NCLiteUI.Code.Measure
{
    /// <summary>
    /// the command for Mesure Pocket
    /// </summary>
    public class CMeasure_Pocket : FeatureCommand
    {
        #region Initialization

        /// <summary>
        /// constructor
        /// </summary>
        public CMeasure_Pocket() : base()
        {
            // Marks this command object as a pocket measurement; no work-face list is built here.
            m_cmdType = CommandType.eMeasurePocket;
        }

      #endregion

        #region Override CommandObject

        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_MEASURE_POCKET;
        }

        public override Image getIcon()
        {
            return m_frm.getIconImage();
        }

        public override System.Windows.Forms.Control getForm()
        {
            return m_frm ;
        }

        public override string getDefaultGuide() 
        {
            return "";
        }

        public override void CreateForm()
        {
            // A new form is built when none exists or its handle is not yet created, and events
            // are then wired to it.
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new Pocket();
                CreateFeatureEvent(m_frm);
                CreateFormEvent();
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            Pocket pfrm = m_frm as Pocket;
            base.ShowForm(pParent);
            pfrm.Show();
            // Form-driven updates stay off while the fields are loaded and are turned back on at
            // the end.
            pfrm.NeedUpdateUI = false;
            pfrm.ClearAllInput();
            UpdateStatusText(this);
            pfrm.ShowOption(m_bValueMode);
            ShowParamters(pfrm);
            if (this.EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();
                CommandPocket command = (CommandPocket)this.EditingCommand;
                if(command!=null)
                {
                    pfrm.Center = command.NominalMeasurePoint;
                    pfrm.Angle_Nominal = command.Nominal2DDirectionAngle;
                    pfrm.Width_Nominal = command.NominalWidth;
                    pfrm.Length = command.PatternLength;
                    pfrm.Length2 = command.PatternLength2;
                    // Actual centre, angle and width are shown only when m_command has completed.
                    if (m_command.Status == CommandStatus.Completed)
                    {
                        pfrm.Center_Actual = command.ActualMeasurePoint;
                        pfrm.Angle_Actual = command.Actual2DDirectionAngle;
                        pfrm.Width_Actual = command.ActualWidth;
                    }
                    setUseValueInCtrl(pfrm, true);
                    if (command.LocalClearancePlaneInUse)
                    {
                        pfrm.UseLCP = true;
                        pfrm.LCPHeight = command.LocalClearancePlaneHeight;
                    }
                    else
                    {
                        pfrm.UseLCP = false;
                    }
                    pfrm.SearchDistance = command.SearchDistance;
                    pfrm.PrehitDistance = command.PrehitDistance;
                    // With a referenced feature, that feature is selected in the axis control;
                    // without one, the selection is cleared and the command's Reporting3DDistance,
                    // formatted, is shown as the nominal Z.
                    if (command.FeatureIsReferencedForAxisMeasurement)
                    {
                        pfrm.AxisMeasControl.setSelectedFeature(command.ReferencedFeatureForAxisMeasurement);
                    }
                    else 
                    {
                        pfrm.AxisMeasControl.setSelectedFeature(string.Empty);
                        pfrm.AxisMeasControl.setZReportNominal(globalManager.FormatValue(command.Reporting3DDistance, false));
                    }
                }               
            }
            pfrm.NeedUpdateUI = true;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        protected override NCLiteUI.Forms.CustomControl.ZAxisMeasControl get_CustomAxisControl()
        {
            // Gives the base class access to this form's Z-axis measurement control.
            return (m_frm as Pocket).AxisMeasControl;
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager pManger = this.ProgramsManager;
            CommandPocket command = (CommandPocket)m_command;
            pManger.LearningCommand = command;
            // The face is always written; centre, angle and width only when more than properties
            // are updated, while both lengths are always written; the method always returns true.
            command.Face = this.m_Face;
            if (!isPropertyOnly)
            {
                command.NominalMeasurePoint = (m_frm as Pocket).Center;
                command.Nominal2DDirectionAngle = (m_frm as Pocket).Angle_Nominal;
                command.NominalWidth = (m_frm as Pocket).Width_Nominal;
            }
            command.PatternLength = (m_frm as Pocket).Length;
            command.PatternLength2 = (m_frm as Pocket).Length2;
            CommonUpdateCommand(m_frm, command);
            return true;
        }

        protected override void LearnCompleted()
        {
            // Copies every nominal and actual value, including both lengths, from the command into
            // the form while form-driven updates are suppressed.
            m_frm.NeedUpdateUI = false;
            (m_frm as Pocket).Center = m_command.NominalMeasurePoint;
            (m_frm as Pocket).Center_Actual = m_command.ActualMeasurePoint;
            (m_frm as Pocket).Angle_Nominal = m_command.Nominal2DDirectionAngle;
            (m_frm as Pocket).Angle_Actual = m_command.Actual2DDirectionAngle;
            (m_frm as Pocket).Width_Nominal = m_command.NominalWidth;
            (m_frm as Pocket).Width_Actual = m_command.ActualWidth;
            (m_frm as Pocket).Length = m_command.PatternLength;
            (m_frm as Pocket).Length2 = m_command.PatternLength2;
            
            m_frm.NeedUpdateUI = true;

            DoAfterLearnOrExecute();
            EnableUIControls(true);
        }

        public override void  UpdateParameters()
        {
 	        // Runs only with a live form handle and an existing command.
 	        if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
            {
                (m_frm as Pocket).Center = m_command.NominalMeasurePoint;
                // The nominal Z is rewritten only when no feature is referenced, so a selected
                // reference is left in place.
                if (!m_command.FeatureIsReferencedForAxisMeasurement) (m_frm as Pocket).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, false));
                (m_frm as Pocket).Angle_Nominal = m_command.Nominal2DDirectionAngle;
                (m_frm as Pocket).Width_Nominal = m_command.NominalWidth;
            }
        }
      #endregion
    }
}
