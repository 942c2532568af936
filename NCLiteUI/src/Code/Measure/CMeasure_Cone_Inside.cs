/*
 * Binds the inside-cone measurement form to a CommandCone. Beyond the circle variants it carries a
 * cone angle, vector angles, two level heights, a level count and a start/end sweep. ShowForm
 * fills the form from the edited command only, with no defaults for a new one. UpdateCommand
 * writes it back and registers the command for learning. LearnCompleted and UpdateParameters
 * refresh the form from the command.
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
    public class CMeasure_Cone_Inside : FeatureCommand
    {
        public CMeasure_Cone_Inside()
        {
            this.m_cmdType = CommandType.MEASURE_CONE_INSIDE;
        }

        public override string getTitle()
        {
            return StringRes.PCD_TITLE_MEASURE_CONE_INSIDE;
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
            return "";
        }

        public override void CreateForm()
        {
            // Create
            if (this.m_frm == null || !this.m_frm.IsHandleCreated)
            {

                // A new form, and its event registration, is made only when none exists or its
                // handle is not created.
                this.m_frm = new NCLiteUI.Forms.Measure.Features.Cone_Inside();
                // Event Registry...
                CreateFeatureEvent(this.m_frm);
                CreateFormEvent();
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            Forms.Measure.Features.Cone_Inside form = this.m_frm as Forms.Measure.Features.Cone_Inside;
            // base.ShowForm runs even with a null parent; the circle variants skip it in that
            // case.
            base.ShowForm(pParent);
            form.Show();
            form.NeedUpdateUI = false;

            UpdateStatusText(this);
            // Form options are chosen from m_bValueMode before the parameters are shown.
            form.ShowOption(m_bValueMode);
            ShowParamters(form);

            // When it is Editing
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();

                // A null editing command skips the refill; a command of another type throws
                // InvalidCastException.
                CommandCone realCommand = (CommandCone)this.EditingCommand;
                if (realCommand != null)
                {
                    // Inputs are cleared only when an edited command is refilled, so a new cone
                    // keeps whatever the form already holds.
                    form.ClearAllInput();
                    form.Angle_Nominal = realCommand.NominalAngle;
                    form.Center = realCommand.NominalMeasurePoint;
                    form.NominalVectorAngles = realCommand.NominalVectorAngles;
                    // Levels must hold at least two entries: index 0 is the bottom height and
                    // index 1 the top.
                    form.BottomLevel_Height = realCommand.Levels[0];
                    form.TopLevel_Height = realCommand.Levels[1];
                    form.NumberLevels = realCommand.NumberLevels;
                    form.NumberOfPoints = realCommand.PointsPerLevel;
                    // Sweeps[0] maps to StartAngle and Sweeps[1] to EndAngle, so the array needs
                    // two entries.
                    form.StartAngle = realCommand.Sweeps[0];
                    form.EndAngle = realCommand.Sweeps[1];

                    // Actual centre, angle and vector angles are shown only for a LEARNED command.
                    if (m_command.Status == CommandStatus.LEARNED)
                    {
                        form.Center_Actual = realCommand.ActualMeasurePoint;
                        form.Angle_Actual = realCommand.ActualAngle;
                        form.ActualVectorAngles = realCommand.ActualVectorAngles;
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
                    if (realCommand.FeatureIsReferencedForAxisMeasurement)
                        form.AxisMeasControl.setSelectedFeature(realCommand.ReferencedFeatureForAxisMeasurement);
                    else
                    {
                        form.AxisMeasControl.setSelectedFeature(string.Empty);
                        form.AxisMeasControl.setZReportNominal(globalManager.FormatValue(realCommand.Reporting3DDistance, false));
                    }

                }
            }

            // NeedUpdateUI has been false since just after Show and is set true only here, after
            // all fields are filled.
            form.NeedUpdateUI = true;

        }

        public override ancestorForm GetFormObject()
        {
            return this.m_frm;
        }

        protected override NCLiteUI.Forms.CustomControl.ZAxisMeasControl get_CustomAxisControl()
        {
            return (this.m_frm as Forms.Measure.Features.Cone_Inside).AxisMeasControl;
        }
        
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager programManager = this.get_ProgramsManager();
            CommandCone realCommand = (CommandCone)(this.m_command);

            programManager.LearningCommand = realCommand;
            // isPropertyOnly true keeps the nominal angle, centre, vector angles and level
            // heights. Face, level count, points per level and sweeps are always written.
            if (!isPropertyOnly)
            {
                realCommand.NominalAngle = (this.m_frm as Forms.Measure.Features.Cone_Inside).Angle_Nominal;
                realCommand.NominalMeasurePoint = (this.m_frm as Forms.Measure.Features.Cone_Inside).Center;
                realCommand.NominalVectorAngles = (this.m_frm as Forms.Measure.Features.Cone_Inside).NominalVectorAngles;
                // The level heights go into the command's existing Levels array in place, while
                // the sweeps below are replaced by a new two-element array on each call.
                realCommand.Levels[0] = (this.m_frm as Forms.Measure.Features.Cone_Inside).BottomLevel_Height;
                realCommand.Levels[1] = (this.m_frm as Forms.Measure.Features.Cone_Inside).TopLevel_Height;
            }
            realCommand.Face = this.m_Face;
            realCommand.NumberLevels = (this.m_frm as Forms.Measure.Features.Cone_Inside).NumberLevels;
            realCommand.PointsPerLevel = (this.m_frm as Forms.Measure.Features.Cone_Inside).NumberOfPoints;

            double[] newSweeps = new double[2];
            newSweeps[0] = (this.m_frm as Forms.Measure.Features.Cone_Inside).StartAngle;
            newSweeps[1] = (this.m_frm as Forms.Measure.Features.Cone_Inside).EndAngle;
            realCommand.Sweeps = newSweeps;

            this.CommonUpdateCommand(m_frm, realCommand);

            return true;
        }

        protected override void LearnCompleted()
        {
            // Level heights and both vector-angle sets are read back from the command, along with
            // the angles and centre.
            this.m_frm.NeedUpdateUI = false;
            (this.m_frm as Forms.Measure.Features.Cone_Inside).Angle_Actual = this.m_command.ActualAngle;
            (this.m_frm as Forms.Measure.Features.Cone_Inside).Center_Actual = this.m_command.ActualMeasurePoint;
            (this.m_frm as Forms.Measure.Features.Cone_Inside).Center = this.m_command.NominalMeasurePoint;
            (this.m_frm as Forms.Measure.Features.Cone_Inside).NominalVectorAngles = this.m_command.NominalVectorAngles;
            (this.m_frm as Forms.Measure.Features.Cone_Inside).ActualVectorAngles = this.m_command.ActualVectorAngles;
            (this.m_frm as Forms.Measure.Features.Cone_Inside).Angle_Nominal = this.m_command.NominalAngle;
            (this.m_frm as Forms.Measure.Features.Cone_Inside).BottomLevel_Height = this.m_command.Levels[0];
            (this.m_frm as Forms.Measure.Features.Cone_Inside).TopLevel_Height = this.m_command.Levels[1];
            this.m_frm.NeedUpdateUI = true;

            DoAfterLearnOrExecute();
            this.EnableUIControls(true);

        }

        public override void UpdateParameters()
        {
            // Runs only with a created form and a command. It refreshes the centre, vector angles
            // and nominal angle, but not the level heights. The Z distance is written only when no
            // feature is referenced.
            if (this.m_frm != null && m_frm.IsHandleCreated && this.m_command != null)
            {
                (this.m_frm as Forms.Measure.Features.Cone_Inside).Center = m_command.NominalMeasurePoint;
                if (!m_command.FeatureIsReferencedForAxisMeasurement)
                    (this.m_frm as Forms.Measure.Features.Cone_Inside).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, false));
                (this.m_frm as Forms.Measure.Features.Cone_Inside).NominalVectorAngles = m_command.NominalVectorAngles;
                (this.m_frm as Forms.Measure.Features.Cone_Inside).Angle_Nominal = m_command.NominalAngle;
            }
        }
    }
}
