/*
 * Shows one license as a read-only grid of captions, text boxes and simple-style combo boxes. The
 * constructor builds the controls and sets the captions from StringRes. The Load handler fills the
 * combo boxes' item lists through Utility. Callers push values in through write-only properties
 * that only change what is displayed. PackLevel can also relabel, overwrite and hide rows, so
 * setting it after ExtraAxisOption replaces that box's text.
 */
using System;
using System.Windows.Forms;
using GlobalResource;

namespace LicenseModelLib
{
    public partial class FullLicenseControl : UserControl
    {
        public FullLicenseControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the labels must already exist before their
            // Text can be set.
            InitialResourceString();
        }

        #region Method
        protected void InitialResourceString()
        {
            label21.Text = StringRes.PCD_TYPE + ":";
            lbl_ConditionText.Text = StringRes.LIC_FREE_UPGRADE;
            label23.Text = StringRes.PCD_PACK + ":";
            label19.Text = StringRes.PCD_FILVE_AXIS_OPTION + ":";
            label20.Text = StringRes.PCD_KINEMATICS_SETUP + ":";
            label24.Text = StringRes.PCD_EFFECTIVE_TIME + ":";
        }
        #endregion

        #region Events
        /// <summary>
        /// The combo boxes use the Simple style with TabStop off, so they act as displays; the item
        /// lists filled here sit behind the Text the properties set.
        /// </summary>
        private void FullLicenseControl_Load(object sender, EventArgs e)
        {
            Utility.SetupBoolOption(cb_5axisOption);
            Utility.SetupBoolOption(cb_kineSetup);
            Utility.SetupPackOptions(cb_packLevel);   
        }

        #endregion

        #region Property
        public LicensingMethod LicenseType
        {
            set
            {
                SetLicenseText(value);
            }
        }
        public bool ExtraAxisOption
        {
            set
            {
                cb_5axisOption.Text = (value) ? StringRes.LIC_OPTION_ENABLED : StringRes.LIC_OPTION_DISABLED;
            }
        }
        public bool KinematicsSetup
        {
            set
            {
                cb_kineSetup.Text = (value) ? StringRes.LIC_OPTION_ENABLED : StringRes.LIC_OPTION_DISABLED;
            }
        }
        /// <summary>
        /// Only CategoryModule changes the layout. Nothing here shows the kinematics row again or
        /// restores the five-axis caption once that value has been set.
        /// </summary>
        public LicensePack PackLevel
        {
            set
            {
                cb_packLevel.Text = Utility.StoredName(value);
                if (value == LicensePack.CategoryModule)
                {
                    label19.Text = StringRes.LIC_FUNC_ITEM_KINE_ONLY;
                    cb_5axisOption.Text = StringRes.LIC_OPTION_ENABLED;
                    
                    label20.Visible = false;
                    cb_kineSetup.Visible = false;
                }
            }
        }
        public string ConditionValue
        {
            set
            {
                tb_conditionValue.Text = value;
            }
        }
        public string EffectiveTime
        {
            set
            {
                tb_effectiveTime.Text = value;
            }
        }
        #endregion    
   
        #region for Licensing Type
        /// <summary>
        /// Maps each licensing method to the type text and the condition caption. The trial branch
        /// changes only the type text, and any other value changes nothing.
        /// </summary>
        private void SetLicenseText(LicensingMethod type)
        {
            if (type == LicensingMethod.eFullLicenseType)
            {
                tb_licType.Text = StringRes.LIC_FULL_LICENSE;
                lbl_ConditionText.Text = StringRes.LIC_FREE_UPGRADE;
            }
            else if (type == LicensingMethod.eExpiredType)
            {
                tb_licType.Text = StringRes.LIC_LIMITED_LICENSE;
                lbl_ConditionText.Text = StringRes.LIC_EXPIRED_TIME;
            }
            else if (type == LicensingMethod.eTrialType)
            {
                tb_licType.Text = StringRes.LIC_NUM_OF_TIMES;
            }
            else if (type == LicensingMethod.eDemoType)
            {
                tb_licType.Text = StringRes.LIC_DEMO_LICENSE;
                lbl_ConditionText.Text = StringRes.LIC_DEMO_DAYS;
            }
        }
        #endregion      
    }
}
