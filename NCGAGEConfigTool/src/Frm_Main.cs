namespace NCGAGE_ConfigTool
{
    using CtrlrInterface;
    using Garrolor.Software.NCGage.HelperLib;
    using KeyBoard;
    using System;
    using System.Windows.Forms;
    using global::Utilities;
    using global::Utility.NC.Metrology;

    /// <summary>
    /// Main form
    /// </summary>
    public partial class Frm_Main : Form
    {
        /// <summary>
        /// Need identify whether the cbb_ControlType.TextChanged event is triggered by the Frm_Load's cbb_ControlType.SelectedIndex has changed.
        /// If it is triggered by cbb_ControlType.SelectedIndex, the cbb_ControlType.SelectedItem will be null when this event is triggered.
        /// </summary>
        String currentSelTxt = string.Empty;

        /// <summary>
        /// Initialization
        /// </summary>
        public Frm_Main()
        {
            // The language and UI culture must be set before InitializeComponent, because
            // ApplyResources there loads the localized resources for the current UI culture.
            Utility.m_Language = NCGUtility.GetInitialLanguage();

            NCGUtility.AppCurrentUICulture = new System.Globalization.CultureInfo(Utility.m_Language.Code);
            System.Threading.Thread.CurrentThread.CurrentUICulture = NCGUtility.AppCurrentUICulture;
            NCGUtility.AppCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

            this.InitializeComponent();
            // This must run after InitializeComponent, which creates the labels and buttons, and
            // it overrides the designer texts with StringRes strings in the chosen language.
            this.InitialResourceString();
        }
        /// <summary>
        /// Initial the string resource language
        /// </summary>
        private void InitialResourceString()
        {
            this.label1.Text = GlobalResource.StringRes.PCD_CONTROL_MODEL+":";
            this.label2.Text = GlobalResource.StringRes.PCD_LANGUAGE+":";
            this.btn_OK.Text = GlobalResource.StringRes.PCD_OK;
            this.btn_Exit.Text = GlobalResource.StringRes.PCD_EXIT;
            this.Text = string.Format(GlobalResource.StringRes.PCD_NC_GAGE_CONFIGURE_TOOL, NCGUtility.OEMBehavior.ProductName());
        }
        private void Frm_Main_Load(object sender, EventArgs e)
        {
            Bugout.WriteFile(DebugLevels.TRACE, "Frm_Main_Load OEM is: {0}", NCGUtility.OEM);

            // The edition decides which controller models are offered: most offer one model and
            // the default offers all five; eDemo and eSandBox offer only Fanuc.
            switch (NCGUtility.OEM)
            { 
                case eOEMType.eDemo:
                case eOEMType.eSandBox: 
                    cbb_ControlType.Items.Add(eControlModel.eFanuc.ToString());
                    break;
                case eOEMType.eYasNaco:
                    cbb_ControlType.Items.Add(eControlModel.eSelvotro.ToString());
                    break;

                case eOEMType.eMoriSeiki:
                    cbb_ControlType.Items.Add(eControlModel.eMoriSeiki.ToString());
                    Bugout.WriteFile(DebugLevels.TRACE, "Frm_Main_Load cbb_ControlType is eMoriSeiki");
                    break;

                case eOEMType.eLorvelio:
                    cbb_ControlType.Items.Add(eControlModel.eLorvelio.ToString());
                    break;

                case eOEMType.ePelvavel:
                    cbb_ControlType.Items.Add(eControlModel.ePelvavel.ToString());
                    break;

                default:
                    cbb_ControlType.Items.Add(eControlModel.eFanuc.ToString());
                    cbb_ControlType.Items.Add(eControlModel.eMitsubishi.ToString());
                    cbb_ControlType.Items.Add(eControlModel.eLorvelio.ToString());
                    cbb_ControlType.Items.Add(eControlModel.ePelvavel.ToString());
                    cbb_ControlType.Items.Add(eControlModel.eSelvotro.ToString());
                    break;
            }
            Bugout.CreateLogFile();
            Bugout.m_debugLevel = 3;
            Bugout.WriteFile(DebugLevels.TRACE, "Debug output for Config tool.");
            MachineDef machinedef = new MachineDef();
            machinedef.LoadActiveMachineDef();

            // Older data files lack keyboard information, so this read throws; the error is logged
            // and KeyBoardData.EnableKeyBoard keeps its current value.
            try
            {
                KeyBoardData.EnableKeyBoard = machinedef.EnableKeyBoard;
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
                Console.WriteLine("Old NCGage Dat File Not Contain Keyboard Information");
            }

            
            // Select the first entry so OK always has a model, then switch to the saved vendor
            // only if this edition lists it; eWracNC is never preselected.
            cbb_ControlType.SelectedIndex = 0;
            if (machinedef.CtrlrVendor != eControlModel.eWracNC)
            {
                string nc_type = machinedef.CtrlrVendor.ToString();
                // Items are stored as enum names, so IndexOf matches on the name string and
                // returns -1 when the saved vendor is not offered.
                int i = cbb_ControlType.Items.IndexOf(nc_type);
                if (i >= 0)
                {
                    cbb_ControlType.SelectedIndex = i;
                }
            }

            //load language
            allowLanguageChangeEvent = false; //Must disable the cb_Language_SelectedIndexChanged event when initial list. 
            NCGUtility.InitLanguageList(cb_Language);
            allowLanguageChangeEvent = true;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Parse cannot fail on a name that cbb_ControlType_TextChanged accepted, since OK is
            // enabled only for defined eControlModel names.
            eControlModel ctrlmodel = (eControlModel)Enum.Parse(typeof(eControlModel), cbb_ControlType.Text);
            switch (ctrlmodel)
            {
                case eControlModel.eFanuc:
                    FanucControl.FanucConfigTool ftool = new FanucControl.FanucConfigTool();
                    ftool.Show();
                    break;
                case eControlModel.eLorvelio:
                    LorvelioControl.LorvelioConfigTool otool = new LorvelioControl.LorvelioConfigTool();
                    otool.Show();
                    break;
                case eControlModel.eNumeric:
                    return;
                case eControlModel.eMitsubishi:
                    MitsubishiControl.MitsubishiConfigTool mitottool = new MitsubishiControl.MitsubishiConfigTool();
                    mitottool.Show();
                    break;
                case eControlModel.ePelvavel:
                    PelvavelControl.PelvavelConfigTool maztool = new PelvavelControl.PelvavelConfigTool();
                    maztool.Show();
                    break;
                case eControlModel.eSelvotro:
                    FanucControl.SelvotroConfigTool makconfigtool = new FanucControl.SelvotroConfigTool();
                    makconfigtool.Show();
                    break;
                default:
                    return;
            }
            // The form is hidden rather than closed because closing the form passed to
            // Application.Run ends the message loop and every window. Models that open no
            // window, such as eNumeric, return above and keep this form shown.
            this.Hide();
        }

        /// <summary>
        /// The designer also wires this handler to cb_Language.TextChanged, so sender can be either
        /// combo box, while the OK check below always reads cbb_ControlType.
        /// </summary>
        private void cbb_ControlType_TextChanged(object sender, EventArgs e)
        {
            //This event will be triggered by the cbb_ControlType.SelectedIndex's changed in the Frm_Load method
            if ((sender as ComboBox).SelectedItem == null)
            {   
                //So if the SelectItem is null, directly reset the SelectItem with current text.
                (sender as ComboBox).SelectedItem = currentSelTxt;
            }
            else
            {
                currentSelTxt = (sender as ComboBox).SelectedItem.ToString();
            }
            // Parse in btn_OK_Click needs a defined enum name, and typed text that is not a name
            // leaves OK disabled.
            this.btn_OK.Enabled = cbb_ControlType.Text != null && Enum.IsDefined(typeof(eControlModel), cbb_ControlType.Text);
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // Application.Exit also closes any controller settings window opened from OK.
            Application.Exit();
        }

        /// <summary>
        /// To enable or disable the cb_Language_SelectedIndexChanged event. 
        /// Must disable this event when initial list. 
        /// </summary>
        private bool allowLanguageChangeEvent = true;

        /// <summary>
        /// When selected language has changed, refresh the current UI culture and the language list.
        /// </summary>
        private void cb_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowLanguageChangeEvent)
            {
                // The list can be empty, or have no selection, while InitLanguageList rebuilds it.
                if (cb_Language.Items.Count > 0 && cb_Language.SelectedItem != null)
                {
                    global::Utilities.Language newLang = global::Utilities.Language.GetLanguageByName(cb_Language.SelectedItem.ToString());

                    //Only change the UI language when the language has changed.
                    if (Utility.m_Language.Code != newLang.Code)
                    {
                        // This changes the culture used by later resource lookups. Texts already
                        // set in InitialResourceString are not assigned again here.
                        Utility.m_Language = newLang;
                        NCGUtility.AppCurrentUICulture = new System.Globalization.CultureInfo(Utility.m_Language.Code);
                        System.Threading.Thread.CurrentThread.CurrentUICulture = NCGUtility.AppCurrentUICulture;
                    }

                    //Refresh Language list to avoid inconsistent localization. Must disable the cb_Language_SelectedIndexChanged event when initial list.
                    allowLanguageChangeEvent = false;
                    NCGUtility.InitLanguageList(cb_Language);
                    allowLanguageChangeEvent = true;
                }
            }
        }
    }
}
