/*
 * Binds the cylinder-bore measuring form to a CommandCylinder. CreateForm builds the form and
 * wires its events. ShowForm clears the form and, when editing, loads it from the command.
 * UpdateCommand copies the form's entries back into the command. LearnCompleted and
 * UpdateParameters push the values the command holds after learning or recalculation back onto the
 * form. Levels and Sweeps are read and written as two-slot arrays in every method: slot 0 is the
 * bottom level or start angle, slot 1 the top level or end angle.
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
    public class CMeasure_Cylinder_Bore : FeatureCommand
    {
        public CMeasure_Cylinder_Bore()
        {
            // The bore shares the CommandCylinder class with the boss; only this type code tells
            // them apart.
            m_cmdType = CommandType.CommandCylinder;
        }

        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_MEASURE_CYLINDER_BORE;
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
            // A new form is built only when none exists or it has no window handle, and events are
            // wired only on that new form. A form that exists but has not yet been shown also has
            // no handle and is replaced.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                this.m_frm = new Cylinder_Bore();
                CreateFeatureEvent(m_frm);
                CreateFormEvent();
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            // The 'as' cast gives null if m_frm is another form type, so CreateForm must have run
            // first or fm.Show() throws.
            NCLiteUI.Forms.Measure.Features.Cylinder_Bore fm = this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore;
            base.ShowForm(pParent);
            fm.Show();
            // NeedUpdateUI stays false while the fields are written in bulk and is set back to
            // true at the end of the method.
            fm.NeedUpdateUI = false;
            UpdateStatusText(this);
            fm.ClearAllInput();
            // Outside edit mode the form keeps the blank state from ClearAllInput.
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm(); 
                // The cast throws if EditingCommand is some other command type; the null test
                // below only covers a missing command.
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
                    // Status is read from m_command, not from cmdCylinder, so actual values appear
                    // only once that command has executed; otherwise the actual fields stay
                    // cleared.
                    if (m_command.Status == CommandStatus.Executed)
                    {
                        fm.Center_Actual = cmdCylinder.ActualMeasurePoint;
                        fm.ActualVectorAngles = cmdCylinder.ActualVectorAngles;
                        fm.Diameter_Actual = cmdCylinder.ActualDiameter;
                    }

                    setUseValueInCtrl(m_frm, true);
                    // With no local clearance plane, LCPHeight is not written and keeps its
                    // cleared value.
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
                  
                    // A referenced feature is selected in the axis control. Otherwise the
                    // selection is emptied and Reporting3DDistance is shown, formatted, as the Z
                    // nominal.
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
            // Here ShowOption and ShowParamters run after the edit values are loaded.
            fm.ShowOption(m_bValueMode);     
            ShowParamters(fm);
            fm.NeedUpdateUI = true;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        protected override ZAxisMeasControl get_CustomAxisControl()
        {
            return (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).AxisMeasControl;
        }

        /// <summary>
        /// When isPropertyOnly is true, nominal diameter, center, vector angles and level heights
        /// are left untouched. Face, level count, points per level, common settings and sweeps are
        /// still copied. The command is registered as the manager's LearningCommand before any
        /// field is set. The method returns true on every path.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager man = get_ProgramsManager();
            CommandCylinder cmdBore = (CommandCylinder)m_command;
            man.LearningCommand = cmdBore;
            if (!isPropertyOnly)
            {
                cmdBore.NominalDiameter = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).Diameter_Nominal;
                cmdBore.NominalMeasurePoint = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).Center;
                cmdBore.NominalVectorAngles = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).NominalVectorAngles;
                // Levels is written in place, so the command's array must already hold two slots.
                // Sweeps, below, is replaced with a fresh array instead.
                cmdBore.Levels[0] = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).BottomLevel_Height;
                cmdBore.Levels[1] = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).TopLevel_Height;

            }
            cmdBore.Face = m_Face;
            cmdBore.NumberLevels = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).NumberLevels;
            cmdBore.PointsPerLevel = (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).NumberOfPoints;
            CommonUpdateCommand(m_frm, cmdBore);
            // Example: StartAngle 0 and EndAngle 180 give Sweeps {0, 180}.
            cmdBore.Sweeps = (new double[] { (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).StartAngle, 
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).EndAngle});
            return true;
        }

        protected override void LearnCompleted()
        {
            // NominalMeasurePoint and the nominal diameter are copied back along with the actuals,
            // so the form shows the values the command holds after learning.
            m_frm.NeedUpdateUI = false;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).Diameter_Actual = m_command.ActualDiameter;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).Center_Actual = m_command.ActualMeasurePoint;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).Center = m_command.NominalMeasurePoint;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).NominalVectorAngles = m_command.NominalVectorAngles;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).ActualVectorAngles = m_command.ActualVectorAngles;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).Diameter_Nominal = m_command.NominalDiameter;
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).BottomLevel_Height = m_command.Levels[0];
            (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).TopLevel_Height = m_command.Levels[1];
            m_frm.NeedUpdateUI = true;

            // Runs after NeedUpdateUI is restored, so the follow-up work sees the form in its
            // normal state.
            DoAfterLearnOrExecute();
            EnableUIControls(true);
        }

        public override void UpdateParameters()
        {
            // Skips when there is no form, no window handle yet, or no command. Only nominal
            // center, diameter, vector angles and, for an unreferenced feature, the Z report
            // nominal are refreshed; actuals and levels are not. NeedUpdateUI is not toggled here.
            if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
            {
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).Center = m_command.NominalMeasurePoint;
                if (!m_command.FeatureIsReferencedForAxisMeasurement)
                    (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, true));
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).NominalVectorAngles = m_command.NominalVectorAngles;
                (this.m_frm as NCLiteUI.Forms.Measure.Features.Cylinder_Bore).Diameter_Nominal = m_command.NominalDiameter;
            }
        }
    }
}
