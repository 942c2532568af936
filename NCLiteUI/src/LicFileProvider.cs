/*
 * License provider for the .NET licensing model that, at runtime, checks a license file in the
 * public documents folder and wraps the result in a GageLicense. The licensed type's GUID,
 * upper-cased, identifies the product to LicenseControl. Each LicenseControl is passed to
 * Global.InitialLicenseControl before it is used. Outside runtime usage the method returns null.
 */
using HelperLib.Constant;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace NCLiteUI
{
    public class LicFileProvider : LicenseProvider
    {
        public LicFileProvider()
            : base()
        {
        }

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (context.UsageMode == LicenseUsageMode.Runtime)
            {
                string strType = type.GUID.ToString().ToUpper();
                LicenseControl licenseCtrl = new LicenseControl(strType);
                Global.InitialLicenseControl(licenseCtrl);
                if (!licenseCtrl.IsNCSysExist())
                {
                    // The system file is created before the license file is checked, so it exists
                    // whichever branch follows.
                    licenseCtrl.CreateSysFile();
                }
                string licfile = Utilities.NCGUtility.PublicDocPath+ ConstantDef.PCD_LIC_FILE_NAME;
                if (File.Exists(licfile))
                {
                    licenseCtrl = new LicenseControl(licfile, strType);
                    Global.InitialLicenseControl(licenseCtrl);
                    // A file that cannot be loaded gives NoLicense with a bad-format message. A
                    // loaded file that fails validation gives NoLicense with the validator's own
                    // message. A valid file gives a License tied to the application's product
                    // version.
                    if (!licenseCtrl.LoadLicense())
                    {
                        return new GageLicense(LicenseWay.NoLicense, licenseCtrl, GlobalResource.StringRes.LIC_BAD_FORMAT_REQUEST_NEW);
                    }
                    else
                    {
                        string message = string.Empty;
                        if (licenseCtrl.ValidateLicense(out message))
                        {
                            return new GageLicense(Application.ProductVersion, licenseCtrl);
                        }
                        else
                        {
                            return new GageLicense(LicenseWay.NoLicense, licenseCtrl, message);
                        }
                    }
                }
                else
                {
                    // When no license file exists, the result is NoLicense with a message that
                    // names the product.
                    return new GageLicense(licenseCtrl, string.Format(GlobalResource.StringRes.LIC_MSG_LIC_REQUIRED, Utilities.NCGUtility.OEMBehavior.ProductName()));
                }
            }
            return null;
        }

    }
}
