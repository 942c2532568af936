/*
 * Binds the bore-measurement form to a CommandCircle. CreateForm builds the form and wires its
 * events. ShowForm fills the form from the command being edited, or from defaults for a new one.
 * UpdateCommand copies the form back into the command and makes it the programs manager's learning
 * command. LearnCompleted pushes the measured diameter and centre into the form. The Z reporting
 * control feeds edits back into the same command: either a reporting distance or a referenced
 * feature name.
 */
using System.Windows.Forms;
using NCLiteUI.Forms;
using Kinematics;
using NCLiteCore;
using Utilities;
using Utility.NC.Metrology;
using NCLiteCore.Commands;
using NCLiteUI.Forms.CustomControl;
using GlobalResource;

namespace NCLiteUI.Code.Measure
{
    public class CMeasure_Circle_Bore : FeatureCommand
    {
        public CMeasure_Circle_Bore()
        {
            this.m_cmdType = CommandType.MEASURE_CIRCLE_BORE;
        }

        public override string getTitle()
        {
            return StringRes.PCD_TITLE_MEASURE_CIRCLE_BORE;
        }

        public override System.Drawing.Image getIcon()
        {
            return this.m_frm.getIconImage();
        }

        public override Control getForm()
        {
            return this.m_frm;
        }

        public override string getDefaultGuide()
        {
            return string.Empty;
        }

        public override void CreateForm()
        {
            // Create
            if (this.m_frm == null || !this.m_frm.IsHandleCreated)
            {
                // A form is built only when none exists or its window handle is not created.
                // Events are registered only together with a new form, so calling CreateForm again
                // on a live form does not register the handlers twice.
                this.m_frm = new NCLiteUI.Forms.Measure.Features.Circle_Bore();
                // Event Registry...
                CreateFeatureEvent(this.m_frm);
                CreateFormEvent();
            }
        }

        public override ancestorForm GetFormObject()
        {
            return this.m_frm;
        }

        public override void UpdateParameters()
        {
            // Does nothing until the form has a handle and a command exists. The Z report distance
            // is written only when no feature is referenced, because in that case the command
            // holds a feature name instead (see m_frm_ReportingAxisTextChange).
            if (this.m_frm != null && m_frm.IsHandleCreated && this.m_command != null)
            {
                (this.m_frm as Forms.Measure.Features.Circle_Bore).Diameter_Nominal = m_command.NominalDiameter;
                (this.m_frm as Forms.Measure.Features.Circle_Bore).Center = m_command.NominalMeasurePoint;

                if (!m_command.FeatureIsReferencedForAxisMeasurement)
                    (this.m_frm as Forms.Measure.Features.Circle_Bore).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, false));
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            //This form Parent!
            Forms.Measure.Features.Circle_Bore form = this.m_frm as Forms.Measure.Features.Circle_Bore;
            // With a null parent base.ShowForm is skipped and the form is simply shown.
            if (pParent != null)
                base.ShowForm(pParent);

            form.Show();

            UpdateStatusText(this);
            // NeedUpdateUI stays false while inputs are cleared and refilled, and is set true only
            // after the last assignment at the end of the method.
            form.NeedUpdateUI = false;
            form.ClearAllInput();
            ShowParamters(this.m_frm);

            // When it is Editing
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();

                // An explicit cast: a null editing command skips the refill, but a command of
                // another type throws InvalidCastException.
                CommandCircle realCommand = (CommandCircle)this.EditingCommand;
                if (realCommand != null)
                {
                    form.NumberOfPoints = realCommand.PointsToMeasure;
                    form.Diameter_Nominal = realCommand.NominalDiameter;
                    form.Center = realCommand.NominalMeasurePoint;
                    form.Sweeps = realCommand.Sweeps;

                    // Actual values are shown only for a LEARNED command; otherwise the form shows
                    // only nominal values.
                    if (m_command.Status == CommandStatus.LEARNED)
                    {
                        form.Diameter_Actual = realCommand.ActualDiameter;
                        form.Center_Actual = realCommand.ActualMeasurePoint;
                    }

                    setUseValueInCtrl(form, true);

                    //local clearance plane in use
                    if (realCommand.LocalClearancePlaneInUse)
                    {
                        form.UseLCP = true;
                        form.LCPHeight = realCommand.LocalClearancePlaneHeight;
                    }
                    else
                    {
                        // When the plane is not in use only the flag is cleared, and LCPHeight is
                        // left untouched.
                        form.UseLCP = false;
                    }

                    form.SearchDistance = realCommand.SearchDistance;
                    form.PrehitDistance = realCommand.PrehitDistance;
                    form.MeasurementHeight = realCommand.MeasurementHeight;
                }
            }
            else
            {
                // A new bore defaults to 4 points, measurement height 0 and a sweep from 0 to 360,
                // one full turn.
                form.NumberOfPoints = 4;
                form.MeasurementHeight = 0;

                double[] sweeps = { 0, 360 };
                form.Sweeps = sweeps;
            }

            form.NeedUpdateUI = true;
        }

        protected override NCLiteUI.Forms.CustomControl.ZAxisMeasControl get_CustomAxisControl()
        {
            return (this.m_frm as Forms.Measure.Features.Circle_Bore).AxisMeasControl;
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager programManager = this.get_ProgramsManager();
            CommandCircle realCommand = (CommandCircle)(this.m_command);
            Forms.Measure.Features.Circle_Bore form = this.m_frm as Forms.Measure.Features.Circle_Bore;

            // The command becomes the learning command on every call, property-only ones included,
            // before any field is copied.
            programManager.LearningCommand = realCommand;

            // With isPropertyOnly true, nominal diameter and centre are kept. Face, point count,
            // sweeps and measurement height are copied in both cases, and the result is always
            // true.
            if (!isPropertyOnly)
            {
                realCommand.NominalDiameter = form.Diameter_Nominal;
                realCommand.NominalMeasurePoint = form.Center;
            }

            realCommand.Face = this.m_Face;
            realCommand.PointsToMeasure = form.NumberOfPoints;
            realCommand.Sweeps = form.Sweeps;
            realCommand.MeasurementHeight = form.MeasurementHeight;

            this.CommonUpdateCommand(form, realCommand);

            return true;
        }

        protected override void LearnCompleted()
        {
            // The nominal centre and diameter are read back from the command alongside the actual
            // values, so the form matches what the command now holds.
            this.m_frm.NeedUpdateUI = false;
            (this.m_frm as Forms.Measure.Features.Circle_Bore).Diameter_Actual = this.m_command.ActualDiameter;
            (this.m_frm as Forms.Measure.Features.Circle_Bore).Center_Actual = this.m_command.ActualMeasurePoint;
            (this.m_frm as Forms.Measure.Features.Circle_Bore).Center = this.m_command.NominalMeasurePoint;
            (this.m_frm as Forms.Measure.Features.Circle_Bore).Diameter_Nominal = this.m_command.NominalDiameter;
            this.m_frm.NeedUpdateUI = true;

            GlobalManager gManger = NCLiteCore.Core.GlobalManager;
            // Unlike UpdateParameters, the Z report nominal is written here whether or not a
            // feature is referenced.
            m_frm.get_3AxesReportingObj().setZReportNominal(gManger.FormatValue(m_command.Reporting3DDistance, false));

            DoAfterLearnOrExecute();
            this.EnableUIControls(true);
        }

        protected override void m_frm_MeasureSurfaceChecked()
        {
            Forms.Measure.Features.Circle_Bore form = this.m_frm as Forms.Measure.Features.Circle_Bore;

            // A surface-point command is created and learned only when the reporting control says
            // MeasureRequired.
            if (form.get_3AxesReportingObj().MeasureRequired)
            {
                CommandMeasureSurfacePoint command = CreateMeasurePoint();

                command.StartLearn();

                TriggerUI();
            }
        }

        protected override void m_frm_ReportingAxisTextChange()
        {
            CommandCircle realCommand = m_command as CommandCircle;
            Forms.Measure.Features.Circle_Bore form = (m_frm as Forms.Measure.Features.Circle_Bore);
            ZAxisMeasControl obj = form.get_3AxesReportingObj();

            string featureSelected = obj.getSelectedFeature();
            string distance = obj.getZReportNominal();

            // An empty selection means the typed distance is used. TryParse follows the current
            // culture and writes 0 on failure, so the command changes only on success. For
            // example, "12.5" sets Reporting3DDistance to 12.5 and clears the referenced flag,
            // while "abc" leaves both as they were.
            if (string.IsNullOrEmpty(featureSelected))
            {
                double dReportdistance = realCommand.Reporting3DDistance;

                if (double.TryParse(distance, out dReportdistance))
                {
                    realCommand.Reporting3DDistance = dReportdistance;
                    realCommand.FeatureIsReferencedForAxisMeasurement = false;
                }
            }
            else
            {
                // A selected feature replaces the typed distance, which this branch never reads.
                realCommand.FeatureIsReferencedForAxisMeasurement = true;
                realCommand.ReferencedFeatureForAxisMeasurement = featureSelected;
            }

            form.ValidateInputs(true);

            // After a learn, the actual centre shown becomes ActualReportPoint, replacing the
            // ActualMeasurePoint that LearnCompleted wrote.
            if (realCommand.IsLearnCompleted)
            {
                form.Center_Actual = realCommand.ActualReportPoint;
            }
        }
    }
}
