/*
 * Drives the web measurement form for a CommandWeb, which holds a center, a 2D direction angle, a
 * width and two pattern lengths. ShowForm clears the Web form and applies the value mode. When
 * editing, it also loads the command's values, with actuals only after learning, plus the
 * clearance plane, distances and the axis measurement reference. UpdateCommand writes form values
 * back and marks the command as being learned. LearnCompleted shows learned results, and
 * UpdateParameters refreshes nominal values and the Z report value.
 */
using System.Drawing;
using System.Windows.Forms;
using GlobalResource;
using Utilities;
using NCLiteUI.Forms.Measure.Features;
using NCLiteUI.Forms.CustomControl;
using NCLiteCore.Commands;
using Utility.NC.Metrology;

namespace NCLiteUI.Code.Measure
{
    public class CMeasure_Web : FeatureCommand
    {
        public CMeasure_Web():base()
        {
            m_cmdType = CommandType.CWeb;
        }

        #region propertys

        public override string getTitle() { return StringRes.PCD_TITLE_MEASURE_WEB; }
        public override Image getIcon() { return m_frm.getIconImage(); }
        public override Control getForm() { return m_frm; }
        #endregion

        public override string getDefaultGuide() { return ""; }
        /// <summary>
        /// Create form;
        /// </summary>
        public override void CreateForm() 
        {   
            // A new form and its events are created only when no live form exists.
            if(m_frm==null||!m_frm.IsHandleCreated)
            { 
                m_frm=new Web();
                CreateFeatureEvent(m_frm);
                CreateFormEvent();
            }
        }

        
        public override void ShowForm(baseCode pParent)
        {
            Web web = m_frm as Web;
            base.ShowForm(pParent);
            web.Show();
            web.NeedUpdateUI = false;
            web.ClearAllInput();
            UpdateStatusText(this);
            // ShowOption receives the current value mode before parameters and edited values are
            // loaded.
            web.ShowOption(m_bValueMode); 
            ShowParamters(web);
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm(); 
                CommandWeb bef = (CommandWeb)EditingCommand;
                if (bef != null)
                {

                    web.Center = bef.NominalMeasurePoint;
                    web.Angle_Nominal = bef.Nominal2DDirectionAngle;
                    web.Width_Nominal = bef.NominalWidth;
                    web.Length = bef.PatternLength;
                    web.Length2 = bef.PatternLength2;

                    // Actual center, angle and width appear only when the command's status is
                    // LearnDone.
                    if (m_command.Status == Utilities.CommandStatus.LearnDone)
                    {
                        web.Center_Actual = bef.ActualMeasurePoint;
                        web.Angle_Actual = bef.Actual2DDirectionAngle;
                        web.Width_Actual = bef.ActualWidth;
                    }
                    setUseValueInCtrl(web,true);
                    if (bef.LocalClearancePlaneInUse)
                    {
                        web.UseLCP = true;
                        web.LCPHeight = bef.LocalClearancePlaneHeight;

                    }
                    else
                    {
                        web.UseLCP = false;

                    }
                    web.SearchDistance = bef.SearchDistance;
                    web.PrehitDistance = bef.PrehitDistance;
                    // The axis control either selects the referenced feature by name, or clears
                    // the selection and shows the nominal 3D reporting distance formatted by
                    // FormatValue.
                    if (bef.FeatureIsReferencedForAxisMeasurement)
                    {
                        web.AxisMeasControl.setSelectedFeature(bef.ReferencedFeatureForAxisMeasurement);
                    }
                    else
                    {
                        web.AxisMeasControl.setSelectedFeature(string.Empty);
                        web.AxisMeasControl.setZReportNominal(globalManager.FormatValue(bef.Reporting3DDistance, true));
                    }
                }
            }

            web.NeedUpdateUI = true;
        
        }

        public override ancestorForm GetFormObject() { return m_frm; }

        /// <summary>
        /// Hands the form's axis measurement control to the base class.
        /// </summary>
        protected override ZAxisMeasControl get_CustomAxisControl() { return (m_frm as Web).AxisMeasControl; }
        
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            NCLiteCore.ProgramsManager pm = ProgramsManager;
            CommandWeb web = (CommandWeb)m_command ;
            // The command is made the programs manager's learning command before it is updated.
            pm.LearningCommand = web;

            web.Face = m_Face;
            // With isPropertyOnly set, nominal center, angle and width are kept; face and both
            // pattern lengths are written every time.
            if (!isPropertyOnly)
            {
                web.NominalMeasurePoint = (m_frm as Web).Center;
                web.Nominal2DDirectionAngle = (m_frm as Web).Angle_Nominal;
                web.NominalWidth = (m_frm as Web).Width_Nominal;

            }
            web.PatternLength = (m_frm as Web).Length;
            web.PatternLength2 = (m_frm as Web).Length2; 
             
            CommonUpdateCommand(m_frm, web);
            return true;
        }
        /// <summary>
        /// Update UI after learning
        /// </summary>
        protected override void LearnCompleted()
        {
            // All nominal and actual values and both pattern lengths are copied while NeedUpdateUI
            // is off, before the after-learn step and control enabling.
            m_frm.NeedUpdateUI = false;
            (m_frm as Web).Width_Actual = m_command.ActualWidth;
            (m_frm as Web).Width_Nominal = m_command.NominalWidth;
            (m_frm as Web).Center_Actual = m_command.ActualMeasurePoint;
            (m_frm as Web).Center = m_command.NominalMeasurePoint;
            (m_frm as Web).Angle_Actual = m_command.Actual2DDirectionAngle;
            (m_frm as Web).Angle_Nominal = m_command.Nominal2DDirectionAngle;
            (m_frm as Web).Length = m_command.PatternLength;
            (m_frm as Web).Length2 = m_command.PatternLength2; 
  
            m_frm.NeedUpdateUI = true;
            DoAfterLearnOrExecute();
            EnableUIControls(true);
           
        }
        /// <summary>
        /// Update the controls to display the custom parameters
        /// </summary>
        public override void UpdateParameters()
        {
            if (m_frm != null && m_frm.IsHandleCreated && m_command!=null)
            {
                 
                (m_frm as Web).Width_Nominal = m_command.NominalWidth;
                (m_frm as Web).Center = m_command.NominalMeasurePoint;
                // The Z report nominal is refreshed only when no feature is referenced for axis
                // measurement, matching how ShowForm fills the axis control.
                if (!m_command.FeatureIsReferencedForAxisMeasurement)
                   (m_frm as Web).AxisMeasControl.setZReportNominal(globalManager.FormatValue(m_command.Reporting3DDistance, true));
                (m_frm as Web).Angle_Nominal = m_command.Nominal2DDirectionAngle;

            }
        }
    }
}
