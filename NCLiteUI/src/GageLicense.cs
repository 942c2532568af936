/*
 * License object returned by LicFileProvider that carries the outcome of a license check. It holds
 * which LicenseWay applies, a message for the user, and, for a granted license, the product
 * version shown through LicenseKey. Each constructor sets one outcome, and the properties only
 * read back what was set.
 */
using Garrolor.Software.NCGage.HelperLib;
using System.ComponentModel;
using System.Windows.Forms;

namespace NCLiteUI
{
    public class GageLicense : License
    {
        string m_version;
        LicenseControl m_Licensectrl;
        bool m_isTrialVersion = false;
        string m_licenseInfo;
        LicenseWay m_way = LicenseWay.Trial;
        public GageLicense(LicenseWay way, LicenseControl lic, string info)
        {
            m_Licensectrl = lic;
            m_way = way;
            m_licenseInfo = info;
        }

        /// <summary>
        /// Used for a granted license. It sets the way to License and keeps the version text that
        /// LicenseKey formats.
        /// </summary>
        public GageLicense(string version, LicenseControl lic)
        {
            m_version = version;
            m_way = LicenseWay.License;
            m_isTrialVersion = false;
        }

        public GageLicense(LicenseControl lic, string info)
        {
            m_Licensectrl = lic;
            m_way = LicenseWay.NoLicense;
            m_licenseInfo = info;
        }

        public string LicenseInformation
        {
            get { return m_licenseInfo; }
        }

        public LicenseWay LicenseType
        {
            get { return m_way; }
        }

        public bool IsTrialVersion
        {
            get { return m_isTrialVersion; }
        }

        public override string LicenseKey
        {
            get
            {
                // A trial returns the bare version; otherwise the version is inserted into the
                // localized authorized-version text.
                if (m_isTrialVersion)
                {
                    return m_version;
                }
                else
                    return string.Format(GlobalResource.StringRes.PCD_LICENSE_CONTROL_AUTHORIZED_VERSION, m_version);
            }
        }

        public override void Dispose()
        {

        }
    }
}
