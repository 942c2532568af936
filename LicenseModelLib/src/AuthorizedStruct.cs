/*
 * Holds four public string fields for the authorizing company and its support contact, each
 * starting empty.
 */
namespace LicenseModelLib
{
    public class AuthorizedStruct
    {
        #region Variable
        // Setter
        public string _AuthorizedCompany = string.Empty;
        public string _SupportContact = string.Empty;
        public string _SupportTel = string.Empty;
        public string _SupportEmail = string.Empty;
        #endregion 
    }
}
