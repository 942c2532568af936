using System;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using NCLiteCore;
using NCLiteUI.Forms.Calibration;
using Utilities;
using Utilities.EventArgs;
using Utility.NC.Metrology;
using GlobalResource;

// *********************************************************************
// *** Using these statement for files in /NCLiteAdvanceUI
using NCLiteUI.Forms;
using StringRes = GlobalResource.StringRes;
using ImageResource;
using NCLiteCore.Commands;
// *** End  ************************************************************

namespace NCLiteUI.Code.Calibration
{
    /// <summary>
    /// base code to handle Find Center operation
    /// </summary>
    public abstract class CFindCenter : CAbstractCalibration 
    {

        private MachineManager m_MachineManager;
        private AxisDef[] m_axisFieldList = null;
                
        /// <summary>
        /// Abstract method for child classes to provide form title. it depends on which type of calibration.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetFormTitle();

        /// <summary>
        /// Abstract method for child classes to provide form image. it depends on which type of calibration.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetFormImage();

        /// <summary>
        /// constructor, it should be invoked by child classes Ringartifact and SPhere artifact.
        /// </summary>
        /// <param name="cmdType"></param>
        public CFindCenter(CommandType cmdType)
        {
            // Cache the machine manager and its axis list once, when the screen object is built,
            // instead of fetching them on each call.
            m_MachineManager = Core.MachineManager;
            m_axisFieldList = m_MachineManager.Axes;
            // The command type picks sphere or ring everywhere below: the tool title, the Z
            // options, the value of the saved Z and the calibration type that is saved.
            m_cmdType = cmdType;
            m_bValueMode = false;
        }

        /// <summary>
        /// get or set form code to /NCLiteUI/Forms/Calibration/Form_FindCenter.cs
        /// </summary>
        protected Form_FindCenter m_frm
        {
            set
            {
                // The form is kept in the base field, so the getter gives null whenever the base
                // form is not a Form_FindCenter.
                m_baseForm = value;
            }
            get
            {
                return m_baseForm as Form_FindCenter;
            }
        }

        #region " icons to be supported "

        /// <summary>
        /// according to which types of calibtype working on, find ring artifact or find sphere artifact, 
        /// define which type of buttons should be displayed.
        /// **according to the design from UI guideline, 
        /// StartMeasure button has two status "Start measure" & "Confirm calibration".
        /// **as the developping rule for NCLiteUI, 
        /// all buttons definitions should be defined as class level variable to easy track.
        /// **NCLiteUI will use a class named "ButtonDefinition" for each button to access button property, so,they are so weak each other.
        /// 
        /// In initialize some icons link not use m_MainMenuTags'link,m_ListSelected'link,m_MetrologyTools'link,m_Program'link,m_Recent'link
        /// because it is the same with the root page,but the root buttons will be replaced after loading this page,
        /// </summary>
        protected override void InitializeIcons()
        {
            // The StartMeasure button carries eChangeScreen, because TriggerUI turns it into the
            // confirm button once find center is done.
            SetupFormIcons(new[]
            {    
                //Measure Buttons:StartMeasure/Confirm calibration
                new ButtonDefinition(FindCenterButtons.StartMeasure.ToString(),
                    IconResource.Measure_startMeasure_96, eButtonType.eCommon | eButtonType.eChangeScreen,
                    StringRes.PCD_EXECUTE_COMMAND,
                    StartMeasure_Click),

                //cancel: enabled 
                new ButtonDefinition(FindCenterButtons.Cancel.ToString(),
                    IconResource.Program_cancel_96, eButtonType.eGrouped,
                    GlobalResource.StringRes.PCD_CANCEL_ALL,
                    Cancel_Click),
                    
              //Help: enabled
                new ButtonDefinition(FindCenterButtons.Help.ToString(),
                    IconResource.HELP, eButtonType.eHelp,
                    string.Empty,
                    ViewHelp_Click),

                    //Return: enabled
                new ButtonDefinition(FindCenterButtons.Return.ToString(),
                    IconResource.Return_96, eButtonType.eReturn,
                    GlobalResource.StringRes.PCD_RETURN,
                    Return_Click)
            });
            
            // CustomizeIcons runs after SetupFormIcons, so it works on the buttons that were just
            // defined.
            CustomizeIcons();
        }		
		#endregion " icons to be provided "

        
        /// <summary>
        /// Don't do anything if cancel button is pressed
        /// </summary>
        protected override void PressCancel()
        {
            
        }

        /// <summary>
        /// Don't do anything if return button is pressed
        /// </summary>
        protected override void PressReturn()
        {
            
        }

        /// <summary>
        /// close current form and return to its parent.
        /// </summary>
        protected override void ExitForm()
        {
            baseCode parentForm = CloseAndReturn(this);
            OpenNewFormNotify(parentForm);
        }

        /// <summary>
        /// show current form
        /// </summary>
        /// <param name="parent"></param>
        public override void ShowForm(baseCode parent)
        {
 
            // Build the form again after its handle is gone, for example after it was closed, and
            // connect its events again. A form that is still live is reused as it is.
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Form_FindCenter(GetFormTitle(), GetFormImage());
                CreateFormEvent();
            }
            // A null parent means the form is shown again from the same page, as
            // AfterLearnCompleted does on its parent. The base navigation is then skipped.
            if (parent != null)
                base.ShowForm(parent);

            if (m_cmdType == CommandType.SphereCalibration)
                m_frm.UpdateToolTile(StringRes.PCD_CALIBRATION_SPHERE_TOOL);
            else
                m_frm.UpdateToolTile(StringRes.PCD_CALIBRATION_RING_TOOL);
            
            m_frm.Show();

            // Validate only after Show, so the input check works on a form that has its handle.
            m_frm.ValidateInputs(true);
            // Only a sphere has Z options. A ring shows none.
            m_frm.ShowZOptions(m_cmdType == CommandType.SphereCalibration);
        }

        /// <summary>
        /// this child class is used to Find Sphere/Ring artifact. So there are several specific parameters
        /// Diameter of sphere/ring, search diameter, prehit diameter. Center of artifact, and whether to find center.
        /// if user want to update it during io motion time,  this function would be invoke
        /// </summary>
        /// <param name="isPropertyOnly"></param>
        /// <returns></returns>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager progMgr = ProgramsManager;
            CommandFeature feature = m_command;
            // assign according to user input
            feature.PrehitDistance = m_frm.PrehitDistance;
            // Nothing here checks these values. The form's IsParametersReady gate in TriggerUI is
            // what keeps StartMeasure disabled until the inputs are valid.
            feature.SearchDistance = m_frm.SearchDistance;
            feature.NominalDiameter = m_frm.Diameter;
            // Always ask the command to find the center. This screen never runs a plain measure.
            feature.FindCenter = true;

            return true;
        }

        /// <summary>
        /// used to update parent (Calibration engine) after user confirm to start find center in IO motion phase.
        /// post for further resume.
        /// 
        /// the post back parameters are
        /// a. the center of sphere of ring 
        /// b. diameter of sphere or ring
        /// </summary>
        protected override void AfterLearnCompleted()
        {
            // The tool center is passed on as all zeros. Only the artifact center and the diameter
            // come from the form.
            double[] toolCenter = new double[3];
            double[] artfCenter = new double[3];
            double diaMeter = m_frm.Diameter;
            // CopyTo needs at least three values in Center, or the copy throws.
            m_frm.Center.CopyTo(artfCenter, 0);

            // Negative infinity in Z marks the Z center as unknown when the probe length is not
            // calibrated. Example: Center (10, 20, 5) with no length calibration gives (10, 20,
            // -inf).
            if (!m_frm.HasProbeLengthCalibrated)
                artfCenter[2] = double.NegativeInfinity;
            
            baseCode parent = GetParentForm();
            // The parent is shown again and updated only when it is a CBaseCalibration. Any other
            // parent is left alone.
            if(parent is CBaseCalibration)
            {
                parent.ShowForm(null);
                string MasterToolName = GlobalConstParameters.CounterName;
                (parent as CBaseCalibration).UpdateToolInformation(artfCenter, diaMeter, toolCenter, MasterToolName);
            }
        }
        
        /// <summary>
        /// If Command is defined and it is not learnd completed, it primarily means there is a command 
        /// leading NC machine to accept FindCenter operation, 
        /// it means IO is starting, so user input some pre-defined parameters and start IO
        /// else it will be invoked afterlearncompleted , and update some properties to Parent form 
        /// </summary>
        /// <returns></returns>
        protected override baseCode PressOK()
        {
            baseCode nextObj = null;

            // the find center command is not executing yet.
            if(m_command != null && m_command.IsLearnCompleted == false)
            {
                UpdateCommand(false);
                PrepareMachineRunning();
            }
            else
            {
                //clean up work for  find center operation
                AfterLearnCompleted();
                //for find center + calibration, save the artifact info to the calibration defaults
                DefaultSetting settings = Core.DefaultSetting;

                // The same Z rule as in AfterLearnCompleted: the saved Z is negative infinity
                // unless the probe length is calibrated.
                double zvalue = m_frm.HasProbeLengthCalibrated ? m_frm.Center[2] : double.NegativeInfinity;

                settings.ArtifactCenter = new double[] { m_frm.Center[0], m_frm.Center[1], zvalue };
                settings.ArtifactDiameter = m_frm.Diameter;

                // The default is saved under Sphere or Ring, which follows the command type given
                // to the constructor.
                settings.SaveCalDefault(m_cmdType == CommandType.SphereCalibration ? CalType.Sphere : CalType.Ring);

                ExitForm();
            }

            // Always null. Moving to the next screen happens through ExitForm, not through the
            // return value.
            return nextObj;
        }

        /// <summary>
        /// When MotionComplete event notified, abort the command if it is not done yet,
        /// 
        /// And, show the measured center on the form
        /// </summary>
        /// <param name="probeObj"></param>
        /// <param name="tipObj"></param>
        /// <returns></returns>
        protected override bool MotionComplete(TipManager probeObj, NCLiteCore.TipObject tipObj)
        {
            // Abort only a command that is unfinished and not learned, so it is not left running
            // after the motion stops.
            if (m_command.Status != CommandStatus.Done && m_command.IsLearnCompleted == false)
                m_command.Abort();

            // The measured point is shown even when the command was just aborted.
            m_frm.Center = m_command.ActualMeasurePoint;
            EnableUIControls(true);
            return true;
        }

        #region UI Process
         
        /// <summary>
        /// controller to manage different UI Status.
        /// it will be invoked while button pressed and some form parameters changed.
        /// 1. it would start calibration progress if user pressed Start Measure to start find center operation, 
        ///     asap, it would casuse monitor to start and show motion icons.
        /// 2. it would update diameter properties of sphere/ring artifact to Parent form, asap, user pressed confirm calibration if user pressed 
        ///     Confirm Start after completed find center operation .
        /// 3. It would toggle present form if user press cancel button.
        /// 
        /// Checking all available parameters for current definition.
        /// 
        /// </summary>
        protected override void TriggerUI()
        {
            CommandFeature command = m_command;

            // Return early with no command or no live form. A closed form would throw on the
            // button updates below.
            if (command == null || m_frm == null || !m_frm.IsHandleCreated)
                return;

            // Disable every button first, then enable only what the current state allows.
            SetAllButtonsEnabled(false);
            searchButtonBy(FindCenterButtons.Cancel.ToString()).Enabled = command.ShowCancelButton;
            
            if (command.IsLearnCompleted)
            {
                searchButtonBy(FindCenterButtons.StartMeasure.ToString()).ToolTip =
                    GlobalResource.StringRes.PCD_EXECUTE_COMMAND;
            }

            searchButtonBy(FindCenterButtons.Help.ToString()).Enabled = true;

            TipManager probeObj = Core.TipManager;

            // already start monitor
            if (command.IsProbeMoving || IsMonitorStart || WaitForMonitorStart)
            {
                searchButtonBy(FindCenterButtons.StartMeasure.ToString()).AddIcon =
                    IconResource.Measure_startMeasure_96;
                searchButtonBy(FindCenterButtons.Cancel.ToString()).Enabled = true;

                RefreshButtonLayout(false);
                return;
            }
            else
            {
                // learn completed, and status is active.
                if (command.IsLearnCompleted)
                {
                    // After a completed learn, StartMeasure becomes Confirm only when the status
                    // is Done. Any other status leaves it disabled.
                    if (command.Status == CommandStatus.Done)
                    {
                        // only executing motion done will return "Do it" to real operate.
                        searchButtonBy(FindCenterButtons.StartMeasure.ToString()).AddIcon =
                            IconResource.Setup_applyChanges_96;
                        searchButtonBy(FindCenterButtons.StartMeasure.ToString()).Enabled = m_frm.IsParametersReady;

                        searchButtonBy(FindCenterButtons.StartMeasure.ToString()).ToolTip =
                            StringRes.PCD_CONFIRM_FIND_CENTER;
                        //change start measure to confirm calibration.
                        searchButtonBy(FindCenterButtons.StartMeasure.ToString()).ChangeScreen =
                            GlobalResource.StringRes.PCD_CONFIRM_FIND_CENTER;
                        
                        searchButtonBy(FindCenterButtons.Cancel.ToString()).Enabled = true;
                        GuideInfo = GlobalResource.StringRes.PCD_CONFIRM_FIND_CENTER;
                    }
                }
                else
                {
                    // After an error, Cancel stays enabled but StartMeasure does not, so a new
                    // attempt cannot start from here.
                    if(command.Status == CommandStatus.Error)
                    {
                        searchButtonBy(FindCenterButtons.StartMeasure.ToString()).AddIcon =
                            IconResource.Measure_startMeasure_96;
                        searchButtonBy(FindCenterButtons.Cancel.ToString()).Enabled = true;
                    }
                    else
                    {
                        // Parameters that are not ready leave StartMeasure disabled, so Start
                        // needs valid form input.
                        if(m_frm.IsParametersReady) 
                        {
                            GuideInfo = command.GuideMessage;
                            EnableUIControls(true);

                            searchButtonBy(FindCenterButtons.StartMeasure.ToString()).AddIcon =
                                IconResource.Measure_startMeasure_96;
                            searchButtonBy(FindCenterButtons.StartMeasure.ToString()).Enabled = true;
                        }
                    }
                }

                EnableButton(FindCenterButtons.Return.ToString(), true);
                RefreshButtonLayout(false);
            }
        }
        #endregion UI Process
        
    }

    /// <summary>
    /// class to find Ring Artifact
    /// </summary>
    public class CFindRingArtifact : CFindCenter
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CFindRingArtifact()
            :base(CommandType.RingCalibration)
        {
            // The anchor in the help file is picked by the artifact type.
            m_helpContent = "start.htm#Find_Ring_Artifact_Adjusting_for_Runout";
        }

        /// <summary>
        /// Ring Artifact specific title
        /// </summary>
        /// <returns></returns>
        protected override string GetFormTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_FIND_RING;
        }

        /// <summary>
        /// Ring Artifact specific image
        /// </summary>
        /// <returns></returns>
        protected override string GetFormImage()
        {
            // This key names the image that the form shows for a ring.
            return "RING_CALIBRATION";
        }
    }
        
    /// <summary>
    /// class to Find Sphere Artifact.
    /// </summary>
    public class CFindSphereArtifact:CFindCenter
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CFindSphereArtifact()
            : base(CommandType.SphereCalibration)
        {
            m_helpContent = "start.htm#Find_Sphere_Artifact";
        }

        /// <summary>
        /// Sphere Artifact specific title
        /// </summary>
        /// <returns></returns>
        protected override string GetFormTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_FIND_SPHERE_FOR_CAL;
        }

        /// <summary>
        /// Sphere Artifact specific image
        /// </summary>
        /// <returns></returns>
        protected override string GetFormImage()
        {
            // This key names the image that the form shows for a sphere.
            return "SPHERE_CALIBRATION";
        }
    }      
}
