using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteCore;
using Utilities;
using Utilities.EventArgs;
using GlobalResource;
using ImageResource;
using NCLiteUI.Forms;
using NCLiteUI.Forms.Calibration;
using eType = NCLiteUI.eButtonType;
namespace NCLiteUI.Code.Calibration
{
    /// <summary>
    /// This class is used to Set Wrist Calibration Angles
    /// </summary>
    public class CWristHeadAngePositionsSetup : baseCode
    {
        private Form_Wrist_Angles_Setup m_frm = null;
        /// <summary>
        /// The cast value -1 marks that no axis has been picked until AxisID is set.
        /// </summary>
        private MachineAxesEnum _axisID = (MachineAxesEnum)(-1);

        /// <summary>
        /// constructor
        /// </summary>
        public CWristHeadAngePositionsSetup()
        {
            m_helpContent = "start.htm#Set_Wrist_Calibration_Angles";
        }
        
        #region " icons to be supported "
        /// <summary>
        /// we will use following controllers to setup wrist calibration angles:
        /// 1. Clear the generated angle positions. ClearPosition
        /// 2. Generate a list of angle positions based on minimum, maximum, and step size.
        /// 3. Add a single angle position to the list.
        /// 
        /// * as the developping rule for NCLiteUI, all buttons definitions should be defined as class level variable to easy track.
        /// **NCLiteUI will use a class named "ButtonDefinition" for each button to access button property, so,they are so weak each other.
        /// 
        /// In initialize some icons link not use m_MainMenuTags'link,m_ListSelected'link,m_MetrologyTools'link,m_Program'link,m_Recent'link
        /// because it is the same with the root page,but the root buttons will be replaced after loading this page,
        /// </summary>
        protected override void InitializeIcons()
        {
            SetupFormIcons(new[]
            {    
                //ClearPosition,GenPosition,AddPosition
                new ButtonDefinition(WristHeadPositioinButtons.eClearList.ToString(), 
                    IconResource.CLEARSEL, eButtonType.eCommon, GlobalResource.StringRes.PCD_TIPS_CLEAR_POSITION_LIST, ClearPosition_Click),
                    
                new ButtonDefinition(WristHeadPositioinButtons.eCreateAngleList.ToString(), 
                    IconResource.GENERATE_ANGLE_LIST, eButtonType.eCommon, GlobalResource.StringRes.PCD_TIPS_GEN_POSITION_LIST, GenPosition_Click),

                new ButtonDefinition(WristHeadPositioinButtons.eAddSingleAngle.ToString(), 
                    IconResource.ADD_ANGLE, eButtonType.eCommon, GlobalResource.StringRes.PCD_TIPS_ADD_ANGLE_TO_POSITION_LIST, AddSingleAngle_Click),
                    
                //OK button : enabled
                new ButtonDefinition(WristHeadPositioinButtons.eOkay.ToString(), 
                    IconResource.Setup_applyChanges_96, eType.eCtrlBack | eType.eCommon, GlobalResource.StringRes.MSG_OK_SAVE_EDIT_CHANGES, Save_Click),  
              //Help: enabled
                new ButtonDefinition(WristHeadPositioinButtons.Help.ToString(),
                    IconResource.HELP, eButtonType.eHelp,
                    string.Empty,
                    ViewHelp_Click),

                    //Return: enabled
                new ButtonDefinition(WristHeadPositioinButtons.Return.ToString(),
                    IconResource.Return_96, eButtonType.eReturn,
                    GlobalResource.StringRes.PCD_RETURN,
                    Return_Click)
            });

            CustomizeIcons();
        }
        #endregion " icons to be provided "
        /// <summary>
        /// initialize UI page
        /// </summary>
        /// <param name="pParent"></param>
        public override void ShowForm(baseCode pParent)
        {
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Form_Wrist_Angles_Setup();
                // The handler is connected only when the form is new, so a reused form does not
                // get it twice.
                m_frm.eInputFieldsReady = m_frm_eInputFieldsReady;
            }

            base.ShowForm(pParent);
            m_frm.Show();

            // Validating after Show raises eInputFieldsReady, and that runs TriggerUI for the
            // first button state.
            m_frm.ValidateInputs(true);
        }

        /// <summary>
        /// update message on text box.
        /// </summary>
        /// <param name="e"></param>
        protected override void ShowErrorMessage(ErrorReportArgs e)
        {
            // Drop the message if the form is gone, so a closed form is not updated.
            if (GetFormObject() == null || !GetFormObject().IsHandleCreated)
                return;
            if (m_frm != null)
                m_frm.UpdateMachineStatusInfo(e.errmsg);
        }

        /// <summary>
        /// get or Set  Axis ID for current machine, default is -1, it should be set by vendor according to 
        /// current tool type e.g.A1 A2 for Revo.
        /// </summary>
        public MachineAxesEnum AxisID
        {
            get
            {
                return _axisID;
            }
            set
            {
                _axisID = value;

                MachineManager machine = Core.MachineManager;

                // The first kinematic axis that maps to the chosen ID sets up the form. If no axis
                // matches, the form keeps its current axis.
                List<AxisDef> axisList = machine.GetActiveModel().KinematicsAxes;  
                foreach (AxisDef axis in axisList)
                {
                   if (axis.MaptoNCGAxisID == _axisID)
                   {
                       m_frm.InitializeAxis(axis);
                       break;
                   }
                }

                // Validate again after the axis changes, because the limits of the angles may
                // differ.
                m_frm.ValidateInputs(true);
            }
        }

        /// <summary>
        /// Set status of all controls on the  current form each time user change input.
        /// </summary>
        /// <param name="e"></param>
        void m_frm_eInputFieldsReady(EventArgs e)
        {
            TriggerUI();
            
            // Show the form's own guide message again after every change of input, so it replaces
            // older status text.
            m_frm.UpdateMachineStatusInfo(m_frm.m_CurrentGuideMsg);
        }

        #region " buttons' controller "
        ///<summary>
        /// clear angleposition list of current axis
        /// </summary> 
        private eEventType ClearPosition_Click()
        {
           m_frm.ClearAngleList();
           // Each change to the list is followed by validation, which refreshes the buttons
           // through eInputFieldsReady.
           m_frm.ValidateInputs(true);

           return eEventType.eNone;
        }

        /// <summary>
        /// create angle position list on selected range.
        /// </summary>
        private eEventType GenPosition_Click()
        {
            m_frm.GenerateAngleListbyRange();
            m_frm.ValidateInputs(true);

            return eEventType.eNone;
        }

        /// <summary>
        /// insert current position to form list
        /// </summary>
        private eEventType AddSingleAngle_Click()
        {
            m_frm.InsertAngle();
            m_frm.ValidateInputs(true);

            return eEventType.eNone;
            
        } 

        /// <summary>
        /// post current angle position list to parent form
        /// </summary>
        private eEventType Save_Click()
        {
            // The parent must be a CWristHeadCalibration. Any other parent gives null, and the
            // call throws.
            baseCode parent = GetParentForm();
            (parent as CWristHeadCalibration).UpdateAngleSetup(m_frm.WristAngleList);
                
            baseCode prevObj = CloseAndReturn(this);
            // The list is handed to the parent before this form closes, so the parent has it when
            // it is shown again.
            OpenNewFormNotify(prevObj);

            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();
            return eEventType.eNone;
        }

        /// <summary>
        /// return to previous form and dispose current form.
        /// </summary>
        protected override eEventType Return_Click()
        {
            // Return leaves without posting the list, so edits made on this screen are dropped.
            baseCode prevObj = CloseAndReturn(this);
            OpenNewFormNotify(prevObj);

            return eEventType.eNone;
        }
        #endregion " buttons' controller "

        /// <summary>
        /// return current from
        /// </summary>
        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        /// <summary>
        /// disposable resources
        /// </summary>
        public override void Destroy()
        {
            // This needs a form that was created through ShowForm first, since m_frm starts as
            // null.
            m_frm.Dispose();
        }

        /// <summary>
        /// Set status of all controls on the  current form each time 
        /// both UI setup phase and real IO move phase.
        /// </summary>
        protected override void TriggerUI()
        {
            if (m_frm == null || !m_frm.IsHandleCreated)
                return;
            
            searchButtonBy(WristHeadPositioinButtons.Help.ToString()).Enabled = true;
            EnableButton( WristHeadPositioinButtons.Return.ToString(), true );
            
            //according to latest UI implementation,Ok button is enabled only after operator has taken an action.(Generating Angle Range etc)
            searchButtonBy( WristHeadPositioinButtons.eOkay.ToString() ).Enabled = m_frm.IsParametersReady;
            RefreshButtonLayout(false); 
        }

        /// <summary>
        /// update current Angle-position lists.
        /// </summary>
        public List<double> WristAngleList
        {
            set
            {
                // A value set before the form exists is dropped and never stored.
                if (m_frm != null)
                {
                    m_frm.WristAngleList = value;    
                    m_frm.ValidateInputs(true);
                }   
            }
        }    
    }
}
