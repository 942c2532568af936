/*
 * Binds the boss-measurement form to a CommandCircle, following the same pattern as the bore
 * variant. CreateForm builds the form once and wires its events. ShowForm fills it from the edited
 * command, including the Z reporting selection, or from defaults. UpdateCommand writes the form
 * back and registers the command as the one being learned. LearnCompleted copies measured and
 * nominal values, plus the sweeps, back into the form.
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
    public class CMeasure_Circle_Boss : FeatureCommand
    {
        public CMeasure_Circle_Boss()
        {
            this.m_cmdType = CommandType.MEASURE_CIRCLE_BOSS;
        }

        public override string getTitle()
        {
            return StringRes.PCD_TITLE_MEASURE_CIRCLE_BOSS;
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
                // Events are registered only with a freshly built form, so they are not attached
                // twice to a live one.
                this.m_frm = new NCLiteUI.Forms.Measure.Features.Circle_Boss();
                // Event Registry...
                CreateFeatureEvent(this.m_frm);
                CreateFormEvent();
            }
        }

        public override ancestorForm GetFormObject()
        {
            return this.m_frm;
        }

        protected override NCLiteUI.Forms.CustomControl.ZAxisMeasControl get_CustomAxisControl()
        {
            return (this.m_frm as Forms.Measure.Features.Circle_Boss).AxisMeasControl;
        }

        public override void ShowForm(baseCode pParent)
        {
            //This form Parent!
            Forms.Measure.Features.Circle_Boss form = this.m_frm as Forms.Measure.Features.Circle_Boss;
            if (pParent != null)
                base.ShowForm(pParent);
            form.Show();
            // NeedUpdateUI is cleared before the inputs are reset and refilled, and is restored
            // only at the end of ShowForm.
            form.NeedUpdateUI = false;

            UpdateStatusText(this);
            form.ClearAllInput();
            ShowParamters(this.m_frm);


            // When it is Editing
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();

                // A null editing command skips the refill; a non-circle command throws on this
                // cast.
                CommandCircle realCommand = (CommandCircle)this.EditingCommand;
                if (realCommand != null)
                {
                    form.Diameter_Nominal = realCommand.NominalDiameter;
                    form.Center = realCommand.NominalMeasurePoint;
                    form.Sweeps = realCommand.Sweeps;

                    // Actual diameter and centre appear only when the command status is LEARNED.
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
                        form.UseLCP = false;
                    }

                    form.SearchDistance = realCommand.SearchDistance;
                    form.PrehitDistance = realCommand.PrehitDistance;
                    form.NumberOfPoints = realCommand.PointsToMeasure;

                    // The axis control is restored to either the referenced feature name, or an
                    // empty selection plus the formatted report distance. It is never set to both.
                    if (realCommand.FeatureIsReferencedForAxisMeasurement)
                        form.AxisMeasControl.setSelectedFeature(realCommand.ReferencedFeatureForAxisMeasurement);
                    else
                    {
                        form.AxisMeasControl.setSelectedFeature(string.Empty);
                        form.AxisMeasControl.setZReportNominal(globalManager.FormatValue(realCommand.Reporting3DDistance, false));
                    }
                }
            }
            else
            {
                // A new boss defaults to 4 points and a 0–360 sweep. Unlike the bore, no
                // measurement height is set here.
                form.NumberOfPoints = 4;
                double[] sweeps = { 0, 360 };
                form.Sweeps = sweeps;
            }

            ((Forms.Measure.Features.Circle_Boss)this.m_frm).NeedUpdateUI = true;

        }

        public override void UpdateParameters()
        {
            if (this.m_frm != null && m_frm.IsHandleCreated && this.m_command != null)
            {
                (this.m_frm as Forms.Measure.Features.Circle_Boss).Diameter_Nominal = m_command.NominalDiameter;
                (this.m_frm as Forms.Measure.Features.Circle_Boss).Center = m_command.NominalMeasurePoint;
                // The Z distance is rewritten only while no feature is referenced, since a
                // referenced feature replaces it.
                if (!m_command.FeatureIsReferencedForAxisMeasurement)
                    (this.m_frm as Forms.Measure.Features.Circle_Boss).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, false));
            }
        }

        
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager programManager = this.get_ProgramsManager();
            CommandCircle realCommand = (CommandCircle)(this.m_command);

            programManager.LearningCommand = realCommand;
            // isPropertyOnly true keeps the nominal diameter and centre. Face, point count and
            // sweeps are always copied, no measurement height is copied, and the method always
            // returns true.
            if (!isPropertyOnly)
            {
                realCommand.NominalDiameter = (this.m_frm as Forms.Measure.Features.Circle_Boss).Diameter_Nominal;
                realCommand.NominalMeasurePoint = (this.m_frm as Forms.Measure.Features.Circle_Boss).Center;
            }
            realCommand.Face = this.m_Face;
            realCommand.PointsToMeasure = (this.m_frm as Forms.Measure.Features.Circle_Boss).NumberOfPoints;
            realCommand.Sweeps = (this.m_frm as Forms.Measure.Features.Circle_Boss).Sweeps;

            this.CommonUpdateCommand(m_frm, realCommand);

            return true;
        }

        protected override void LearnCompleted()
        {
            // Sweeps are refreshed from the command along with diameters and centre. The Z report
            // nominal is not touched in this method.
            this.m_frm.NeedUpdateUI = false;
            (this.m_frm as Forms.Measure.Features.Circle_Boss).Diameter_Actual = this.m_command.ActualDiameter;
            (this.m_frm as Forms.Measure.Features.Circle_Boss).Center_Actual = this.m_command.ActualMeasurePoint;
            (this.m_frm as Forms.Measure.Features.Circle_Boss).Center = this.m_command.NominalMeasurePoint;
            (this.m_frm as Forms.Measure.Features.Circle_Boss).Diameter_Nominal = this.m_command.NominalDiameter;
            (this.m_frm as Forms.Measure.Features.Circle_Boss).Sweeps = this.m_command.Sweeps;
            this.m_frm.NeedUpdateUI = true;

            DoAfterLearnOrExecute();
            this.EnableUIControls(true);
        }
    }

}
