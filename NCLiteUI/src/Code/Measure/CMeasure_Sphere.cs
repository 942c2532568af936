/*
 * Drives the sphere measurement form for a CommandSphere. ShowForm clears the Sphere form and,
 * when editing, fills it with the command's nominal center and diameter, point count, levels,
 * clearance plane and search and prehit distances, adding actual values only once learning is
 * done. UpdateCommand copies form values back and marks the command as the one being learned.
 * LearnCompleted shows the learned results, and UpdateParameters pushes nominal values back to the
 * form.
 */
using System.Drawing;
using System.Windows.Forms;
using GlobalResource;
using Utilities;
using NCLiteUI.Forms.Measure.Features;
using NCLiteCore.Commands;
using Utility.NC.Metrology;

namespace NCLiteUI.Code.Measure
{
    public class CMeasure_Sphere : FeatureCommand
    {
        public CMeasure_Sphere():base()
        {
            m_cmdType = CommandType.CSphere;
        }
        public override string getTitle() { return StringRes.PCD_TITLE_MEASURE_SPHERE; }
        public override Image getIcon() { return m_frm.getIconImage(); }
        public override Control getForm() { return m_frm; }

        public override string getDefaultGuide() { return ""; }
        /// <summary>
        /// Create form;
        /// </summary>
        public override void CreateForm() 
        {  
            // The form and its feature and form events are created only when no live form exists.
            if(m_frm==null||!m_frm.IsHandleCreated)
            { 
                m_frm=new Sphere(); 
                 
                CreateFeatureEvent(m_frm);
                CreateFormEvent(); 
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            Sphere sphere = m_frm as Sphere;
            base.ShowForm(pParent);
            
            sphere.Show();
            // NeedUpdateUI is held false from clearing through loading the edited values, and
            // restored at the end.
            sphere.NeedUpdateUI = false;
            sphere.ClearAllInput();
            UpdateStatusText(this);

            ShowParamters(sphere); 

            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();
                CommandSphere bef = (CommandSphere)EditingCommand; 
                if (bef != null)
                {
                    sphere.Center = bef.NominalMeasurePoint;
                    sphere.Diameter_Nominal = bef.NominalDiameter;
                    sphere.NumberOfPoints = bef.PointsToMeasure;
                    sphere.Levels = bef.Levels; 
                    // Actual center and diameter are shown only when the command's status is
                    // LearnDone; otherwise the actual fields stay as cleared.
                    if (m_command.Status == Utilities.CommandStatus.LearnDone)
                    {
                        sphere.Center_Actual = bef.ActualMeasurePoint;
                        sphere.Diameter_Actual = bef.ActualDiameter; 
                    }
                    setUseValueInCtrl(sphere, true);
                    // The clearance plane height is loaded only when the command uses a local
                    // clearance plane.
                    if (bef.LocalClearancePlaneInUse)
                    {
                        sphere.UseLCP = true;
                        sphere.LCPHeight = bef.LocalClearancePlaneHeight;

                    }
                    else
                    {
                        sphere.UseLCP = false;

                    }
                    sphere.SearchDistance = bef.SearchDistance;
                    sphere.PrehitDistance = bef.PrehitDistance;
                }
            }

            sphere.NeedUpdateUI = true;
        }
        

        public override ancestorForm GetFormObject() { return m_frm; }
        /// <summary>
        /// Update command
        /// </summary>
        
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            NCLiteCore.ProgramsManager pm = ProgramsManager;
            CommandSphere sphere = (CommandSphere)m_command;
            // The command becomes the programs manager's learning command before its values are
            // set.
            pm.LearningCommand = sphere;

            // With isPropertyOnly set, nominal center and diameter are left as they are; face,
            // point count and levels are written in both cases.
            if (!isPropertyOnly)
            {
                sphere.NominalMeasurePoint = (m_frm as Sphere).Center;
                sphere.NominalDiameter = (m_frm as Sphere).Diameter_Nominal;
            }
            sphere.Face = m_Face;
            
            sphere.PointsToMeasure = (m_frm as Sphere).NumberOfPoints;
            sphere.Levels = (m_frm as Sphere).Levels;
            

            CommonUpdateCommand(m_frm, sphere);
            return true;
        }
        /// <summary>
        /// Update the UI after learning
        /// </summary>
        protected override void LearnCompleted()
        {
            // Actual and nominal values, point count and levels are copied from the learned
            // command while NeedUpdateUI is off. Only afterwards do the after-learn step and
            // control enabling run.
            m_frm.NeedUpdateUI = false;
            double[] point = m_command.ActualMeasurePoint;
            double diameter = m_command.ActualDiameter;
            (m_frm as Sphere).Center_Actual = point;
            (m_frm as Sphere).Center = m_command.NominalMeasurePoint;
            (m_frm as Sphere).Diameter_Actual = diameter;
            (m_frm as Sphere).Diameter_Nominal = m_command.NominalDiameter;
            (m_frm as Sphere).NumberOfPoints = m_command.PointsToMeasure;
            (m_frm as Sphere).Levels = m_command.Levels;

            m_frm.NeedUpdateUI = true;
            DoAfterLearnOrExecute();
            EnableUIControls(true);
        }
        /// <summary>
        /// Update the controls to display the custom parameters
        /// </summary>
        public override void UpdateParameters()
        {
            // Needs a live form handle and a command; only nominal center and diameter are
            // refreshed.
            if (m_frm != null && m_frm.IsHandleCreated && m_command!=null)
            {
                (m_frm as Sphere).Center = m_command.NominalMeasurePoint;
                (m_frm as Sphere).Diameter_Nominal = m_command.NominalDiameter;
                
            }
        }
        
    }
}
