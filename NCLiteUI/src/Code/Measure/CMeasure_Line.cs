/*
 * Binds the line measuring form to a CommandLine. CreateForm builds the form and wires its events.
 * ShowForm clears the form and either loads the edited command or defaults a new line to two
 * points. UpdateCommand copies the form back into the command. LearnCompleted and UpdateParameters
 * copy the command's learned or recalculated values back onto the form. Pattern length and
 * measuring direction reach the command only in value mode, but ShowForm, LearnCompleted and
 * UpdateParameters always write them to the form.
 */
using System.Windows.Forms;
using System.Drawing;
using Utility.NC.Metrology;
using CommandType = Utility.NC.Metrology.CommandType;
using CommandStatus = Utilities.CommandStatus;
using NCLiteUI.Forms.Measure.Features;
using NCLiteCore;
using NCLiteCore.Commands;
using Commands = NCLiteCore.Commands;
using NCLiteUI.Forms;
using NCLiteUI.Forms.CustomControl;
using HelperLib;
using NCLiteUI;
namespace NCLiteUI.Code.Measure
{
    public class CMeasure_Line : FeatureCommand
    {
        public CMeasure_Line()
        {
            m_cmdType = CommandType.CommandLine;
            // The help topic anchor used for this command.
            m_helpContent = "start.htm#Line";
        }

        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_MEASURE_LINE;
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
            return "";
        }
        public override void CreateForm()
        {
            // A new Line form is made only when none exists or it lacks a window handle, and its
            // events are wired once for that instance.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                this.m_frm = new Line();
                CreateFeatureEvent(m_frm);
                CreateFormEvent();
            }          
        }


        protected override ZAxisMeasControl get_CustomAxisControl()
        {
            // Throws if m_frm is not a Line form, because the 'as' cast yields null.
            return (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).AxisMeasControl;
        }

        /// <summary>
        /// Registers the command as LearningCommand and sets its face before anything else, on
        /// every call. Nominal point and 2D direction angle are skipped when isPropertyOnly is
        /// true. Point count and common settings are always copied. Returns true on every path.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager man = get_ProgramsManager();
            CommandLine cmdLine = (CommandLine)m_command;
            man.LearningCommand = cmdLine;
            cmdLine.Face = m_Face;
            if (!isPropertyOnly)
            {
                cmdLine.NominalMeasurePoint = (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Nominal_Point;
                cmdLine.Nominal2DDirectionAngle = (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Nominal_Vector_Angle;
            }
            cmdLine.PointsToMeasure = (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).NumberOfPoints;
            // Length and MeasureToRight are copied only in value mode; otherwise the command keeps
            // its earlier values.
            if (m_bValueMode)
            {
                cmdLine.PatternLength = (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Length;
                cmdLine.MeasureToRight = (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).MeasureToRight;
            }
            CommonUpdateCommand(m_frm, cmdLine);
            return true;
        }

        public override void ShowForm(baseCode pParent)
        {
            // The cast gives null for any other form type, making fm.Show() throw.
            NCLiteUI.Forms.Measure.Features.Line fm = this.m_frm as NCLiteUI.Forms.Measure.Features.Line;
            base.ShowForm(pParent);
            fm.Show();
            fm.NeedUpdateUI = false;
            fm.ClearAllInput();
            UpdateStatusText(this);
            fm.ShowOption(m_bValueMode);            
            ShowParamters(fm);
            // In edit mode every line field is loaded from EditingCommand, and actual values are
            // added once m_command has executed. A direct cast throws for another command type.
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();
                CommandLine cmdLine = ((CommandLine)EditingCommand);
                if (cmdLine != null)
                {
                    fm.Nominal_Point = cmdLine.NominalMeasurePoint;
                    fm.Nominal_Vector_Angle = cmdLine.Nominal2DDirectionAngle;
                    fm.Length = cmdLine.PatternLength;
                    fm.MeasureToRight = cmdLine.MeasureToRight;
                    fm.NumberOfPoints = cmdLine.PointsToMeasure;
                    if (m_command.Status == CommandStatus.Executed)
                    {
                        fm.Actual_Point = cmdLine.ActualMeasurePoint;
                        fm.Actual_Vector_Angle = cmdLine.Actual2DDirectionAngle;
                    }

                    setUseValueInCtrl(m_frm, true);
                    // An unused local clearance plane only clears the checkbox; LCPHeight is left
                    // as cleared.
                    if (cmdLine.LocalClearancePlaneInUse)
                    {
                        fm.UseLCP = true;
                        fm.LCPHeight = cmdLine.LocalClearancePlaneHeight;

                    }
                    else
                    {

                        fm.UseLCP = false;
                    }
                    fm.SearchDistance = cmdLine.SearchDistance;
                    fm.PrehitDistance = cmdLine.PrehitDistance;
                   
                    // A referenced feature is selected; otherwise the selection is emptied and the
                    // formatted Reporting3DDistance becomes the Z nominal.
                    if (cmdLine.FeatureIsReferencedForAxisMeasurement)
                    {
                        fm.AxisMeasControl.setSelectedFeature(cmdLine.ReferencedFeatureForAxisMeasurement);
                    }
                    else
                    {
                        fm.AxisMeasControl.setSelectedFeature(string.Empty);
                        fm.AxisMeasControl.setZReportNominal(globalManager.FormatValue(cmdLine.Reporting3DDistance, true));
                    }
                }
            }
            else
            {
                // A new line starts with two points to measure.
                fm.NumberOfPoints = 2;
            }
            fm.NeedUpdateUI = true;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        protected override void LearnCompleted()
        {
            // Values are written with NeedUpdateUI off, including the point count the command
            // ended with. The flag is restored before DoAfterLearnOrExecute and before the
            // controls are re-enabled.
            m_frm.NeedUpdateUI = false;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Nominal_Point = m_command.NominalMeasurePoint;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Actual_Point = m_command.ActualMeasurePoint;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Length = m_command.PatternLength;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Nominal_Vector_Angle = m_command.Nominal2DDirectionAngle;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Actual_Vector_Angle = m_command.Actual2DDirectionAngle;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).NumberOfPoints = m_command.PointsToMeasure;
            m_frm.NeedUpdateUI = true;

            DoAfterLearnOrExecute();
            EnableUIControls(true);
        }
        public override void UpdateParameters()
        {
            // Skips when the form is missing, has no handle, or no command is set. Refreshes
            // nominal point, length, direction angle and, for an unreferenced feature, the Z
            // report nominal, without touching actual values or NeedUpdateUI.
            if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
            {
                double[] p = m_command.NominalMeasurePoint;
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Nominal_Point = p;
                if(!m_command.FeatureIsReferencedForAxisMeasurement)
                    (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, true));
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Length = m_command.PatternLength;
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Line).Nominal_Vector_Angle = m_command.Nominal2DDirectionAngle;
                    
            }
        }
    }
}
