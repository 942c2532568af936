/*
 * Error dialog that reports a data file could not be found. After the designer layout is built,
 * the constructor replaces the placeholder texts with localized strings filled with the OEM
 * data-file name, the public document folder and the product name.
 */
using System;

using System.Windows.Forms;

namespace NCLiteUI
{
    public partial class DatMissing : Form
    {
        public DatMissing()
        {
            InitializeComponent();
            
            // localization
            btnOpen.Text = GlobalResource.StringRes.PCD_CREATE;
            btnExit.Text = GlobalResource.StringRes.PCD_EXIT;
            // The label has four lines: the message, the searched folder in angle brackets, and
            // the hints for the two buttons.
            lblError.Text = String.Format(GlobalResource.StringRes.PCD_UNABLE_TO_FIND_A_STRING, Utilities.NCGUtility.OEMBehavior.DataFileName()) + Environment.NewLine +
                            "<" + Utilities.NCGUtility.PublicDocPath + ">" + Environment.NewLine +
                            String.Format(GlobalResource.StringRes.PCD_CLICK_CREATE_TO_OPEN_THE_STRING, Utilities.NCGUtility.OEMBehavior.ProductName()) + Environment.NewLine +
                            String.Format(GlobalResource.StringRes.PCD_CLICK_EXIT_TO_LEAVE_NC_GAGE, Utilities.NCGUtility.OEMBehavior.ProductName());
            

        }
    }
}
