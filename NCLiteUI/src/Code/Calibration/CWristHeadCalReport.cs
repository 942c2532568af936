using System.Windows.Forms;
using Kinematics;
using NCLiteCore.Commands;
using Utilities;
using Utilities.EventArgs;

using ImageResource;
// *** " Using these statement for files in /NCLiteAdvanceUI "
using NCLiteUI.Forms;
using NCLiteCore;
using Utility.NC.Metrology;
using GlobalResource;
// *** End  ****************************************************
namespace NCLiteUI.Code.Calibration
{
    /// <summary>
    /// It is used to generate the report for Wrist-head calibration.
    /// </summary>
    public class CWristHeadCalReport : CalReport
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="targetCmd"></param>
        public CWristHeadCalReport(Command targetCmd)
            : base(targetCmd)
        {
            // The help anchor here is for the wrist head report screen.
            m_helpContent = "start.htm#Wrist_Head_Calibration_Reporting";
        }

        #region " icons to be provided "

        /// <summary>
        /// There are 4 available buttons for wrist head calibration report, define all of those buttons firstly.
        /// 
        /// it should be defined all button which would be used in this page and override with definition in base page.
        /// **as the developping rule for NCLiteUI, all buttons definitions should be defined as class level variable to easy track.
        /// **NCLiteUI will use a class named "ButtonDefinition" for each button to access button property, so,they are so weak each other.
        /// 
        /// In initialize some icons link not use m_MainMenuTags'link,m_ListSelected'link,m_MetrologyTools'link,m_Program'link,m_Recent'link
        /// because it is the same with the root page,but the root buttons will be replaced after loading this page,
        /// </summary>
        protected override void InitializeIcons()
        {
            // This report screen offers only save, print, help and return. None of them depends on
            // the state of a command.
            SetupFormIcons(new[]
            {    
                //SaveReport
                new ButtonDefinition(WristHeadCalReportButtons.SaveReport.ToString(),
                    IconResource.FileManager_saveProgram_96, eButtonType.eCommon,
                    StringRes.PCD_SAVE_REPORT_RTF,
                    SaveReport_Click), 

                //PrintReport
                new ButtonDefinition(WristHeadCalReportButtons.PrintReport.ToString(),
                    IconResource.Program_print_96, eButtonType.eCommon,
                    StringRes.PCD_PRINT,
                    PrintReport_Click),
                   
              //Help: enabled
                new ButtonDefinition(WristHeadCalReportButtons.Help.ToString(),
                    IconResource.HELP, eButtonType.eHelp,
                    string.Empty,
                    ViewHelp_Click),

                    //Return: enabled
                new ButtonDefinition(WristHeadCalReportButtons.Return.ToString(),
                    IconResource.Return_96, eButtonType.eReturn,
                    StringRes.PCD_RETURN,
                    Return_Click)
            });

            CustomizeIcons();
        }
        #endregion " icons to be provided "

        /// <summary>
        /// Page navigation buttons
        /// </summary>
        public enum WristHeadButtons
        {
            /// <summary>
            /// go to previous page
            /// </summary>
            PrevPage = 0,
            /// <summary>
            /// go to next page
            /// </summary>
            NextPage = 1,
        };

        /// <summary>
        /// controller to manage different UI Status.
        /// 
        /// Checking all available parameters for current definition.
        /// 
        /// </summary>
        protected override void TriggerUI()
        {
            // Help and Return are always enabled. The save and print buttons are left as the base
            // setup made them.
            searchButtonBy(WristHeadCalReportButtons.Help.ToString()).Enabled = true;
            EnableButton(WristHeadCalReportButtons.Return.ToString(),true);
            
            RefreshButtonLayout(false);
        }
    }
}
