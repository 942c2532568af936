/*
 * Binds the cylinder-boss measuring form to a CommandCylinder. CreateForm builds the form and
 * wires its events. ShowForm clears the form and, when editing, loads it from the command.
 * UpdateCommand writes the form's entries back into the command. LearnCompleted and
 * UpdateParameters copy learned or recalculated values from the command onto the form. The boss
 * uses the same command class and property set as the bore. Levels and Sweeps are two-slot arrays:
 * slot 0 is the bottom level or start angle, slot 1 the top level or end angle.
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
    public class CMeasure_Cylinder_Boss : FeatureCommand
    {
        public CMeasure_Cylinder_Boss()
        {
            // This type code is what separates the boss from the bore, since both cast their
            // command to CommandCylinder.
            m_cmdType = CommandType.CommandCylinderBoss;
        }

        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_MEASURE_CYLINDER_BOSS;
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
            // The form is rebuilt only when it is missing or has no window handle, so events are
            // not wired twice onto a live form.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                this.m_frm = new Cylinder_Boss();
                CreateFeatureEvent(m_frm);
                CreateFormEvent();
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            // A null result from this cast makes fm.Show() throw, so CreateForm must have produced
            // a Cylinder_Boss first.
            NCLiteUI.Forms.Measure.Features.Cylinder_Boss fm = this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss;
            base.ShowForm(pParent);
            fm.Show();
            // NeedUpdateUI is false while fields are filled and restored at the end of the method.
            fm.NeedUpdateUI = false;
            fm.ClearAllInput();
            UpdateStatusText(this);
            // Here ShowOption and ShowParamters run before the edit values are loaded, so the edit
            // fields below are written after them.
            fm.ShowOption(m_bValueMode);    
            ShowParamters(fm);
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm(); 
                // A command of another type makes this cast throw; the null test handles only a
                // missing EditingCommand.
                CommandCylinder cmdCylinder = ((CommandCylinder)EditingCommand);
                if (cmdCylinder != null)
                {
                    fm.Diameter_Nominal = cmdCylinder.NominalDiameter;
                    fm.Center = cmdCylinder.NominalMeasurePoint;
                    fm.NominalVectorAngles = cmdCylinder.NominalVectorAngles;
                   
                    fm.BottomLevel_Height = cmdCylinder.Levels[0];
                    fm.TopLevel_Height = cmdCylinder.Levels[1];
                    fm.NumberLevels = cmdCylinder.NumberLevels;
                    fm.NumberOfPoints = cmdCylinder.PointsPerLevel;
                    fm.StartAngle = cmdCylinder.Sweeps[0];
                    fm.EndAngle = cmdCylinder.Sweeps[1];
                    // Actual center, vector angles and diameter are loaded only when m_command has
                    // executed; until then they stay cleared.
                    if (m_command.Status == CommandStatus.Executed)
                    {
                        fm.Center_Actual = cmdCylinder.ActualMeasurePoint;
                        fm.ActualVectorAngles = cmdCylinder.ActualVectorAngles;
                        fm.Diameter_Actual = cmdCylinder.ActualDiameter; ;
                    }

                    setUseValueInCtrl(m_frm, true);
                    // The LCP height is loaded only when the plane is in use; otherwise the
                    // checkbox is cleared and the height keeps its cleared value.
                    if (cmdCylinder.LocalClearancePlaneInUse)
                    {
                        fm.UseLCP = true;
                        fm.LCPHeight = cmdCylinder.LocalClearancePlaneHeight;

                    }
                    else
                    {
                        fm.UseLCP = false;
                    }
                    fm.SearchDistance = cmdCylinder.SearchDistance;
                    fm.PrehitDistance = cmdCylinder.PrehitDistance;
                   
                    // With no referenced feature the axis control's selection is emptied and the
                    // formatted Reporting3DDistance is shown as the Z nominal instead.
                    if (cmdCylinder.FeatureIsReferencedForAxisMeasurement)
                    {
                        fm.AxisMeasControl.setSelectedFeature(cmdCylinder.ReferencedFeatureForAxisMeasurement);
                    }
                    else
                    {
                        fm.AxisMeasControl.setSelectedFeature(string.Empty);
                        fm.AxisMeasControl.setZReportNominal(globalManager.FormatValue(cmdCylinder.Reporting3DDistance, true));
                    }
                }
            }
            fm.NeedUpdateUI = true;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        protected override ZAxisMeasControl get_CustomAxisControl()
        {
            return (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).AxisMeasControl;
        }

        /// <summary>
        /// isPropertyOnly true keeps the nominal geometry (diameter, center, vector angles, level
        /// heights) from being overwritten. Face, level count, points per level, common settings
        /// and sweeps are always copied. Registering the command as LearningCommand happens first.
        /// The result is always true.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager man = get_ProgramsManager();
            CommandCylinder cmdBoss = (CommandCylinder)m_command;
            man.LearningCommand = cmdBoss;
            if (!isPropertyOnly)
            {
                cmdBoss.NominalDiameter = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).Diameter_Nominal;
                cmdBoss.NominalMeasurePoint = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).Center;
                cmdBoss.NominalVectorAngles = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).NominalVectorAngles;
                // These slots are assigned in place, so the command's Levels array must already
                // have at least two elements.
                cmdBoss.Levels[0] = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).BottomLevel_Height;
                cmdBoss.Levels[1] = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).TopLevel_Height;
            }
            cmdBoss.Face = m_Face;
            cmdBoss.NumberLevels = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).NumberLevels;
            cmdBoss.PointsPerLevel = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).NumberOfPoints;
            // CommonUpdateCommand runs before Sweeps is set, so it sees the command's previous
            // sweep array.
            CommonUpdateCommand(m_frm, cmdBoss);

            // Example: StartAngle 90 and EndAngle 270 give Sweeps {90, 270}, a new array replacing
            // the old one.
            cmdBoss.Sweeps = (new double[] {(this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).StartAngle, 
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).EndAngle});
            return true;
        }

        protected override void LearnCompleted()
        {
            // Actual and nominal values are written with NeedUpdateUI off. The flag is restored
            // before DoAfterLearnOrExecute and before the controls are re-enabled.
            m_frm.NeedUpdateUI = false;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).Diameter_Actual = m_command.ActualDiameter;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).Center_Actual = m_command.ActualMeasurePoint;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).Center = m_command.NominalMeasurePoint;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).NominalVectorAngles = m_command.NominalVectorAngles;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).ActualVectorAngles = m_command.ActualVectorAngles;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).Diameter_Nominal = m_command.NominalDiameter;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).BottomLevel_Height = m_command.Levels[0];
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).TopLevel_Height = m_command.Levels[1];
            m_frm.NeedUpdateUI = true;

            DoAfterLearnOrExecute();
            EnableUIControls(true);
        }

        public override void UpdateParameters()
        {
            // Runs only when the form exists with a window handle and a command is set. It
            // refreshes nominal center, vector angles, diameter and, when no feature is
            // referenced, the Z report nominal; actual values and levels are left as they are.
            if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
            {
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).Center = m_command.NominalMeasurePoint;
                if (!m_command.FeatureIsReferencedForAxisMeasurement)
                    (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, true));
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).NominalVectorAngles = m_command.NominalVectorAngles;
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Boss).Diameter_Nominal = m_command.NominalDiameter;

            }
        }

    }
}
