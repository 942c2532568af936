/*
 * Plain data holder for a customer: public strings for company, customer number, address, phone
 * and fax, plus the contact person's name, department and email. None of the fields is
 * initialized, so each starts as null.
 */
namespace LicenseModelLib
{
    public class CustomerStruct
    {
        #region Variable
        // Setter
        public string _CustomerCompany;
        public string _CustomerNumber;
        public string _CustomerAddr1;
        public string _CustomerAddr2;
        public string _CustomerCity;
        public string _CustomerPostCode;
        public string _CustomerCountry;
        public string _CustomerTel;
        public string _CustomerFax;
        #endregion
       
        #region Contact struct
            public string _ContactFirstName;
            public string _ContactLastName;
            public string _ContactDept;
            public string _ContactEmail;
        #endregion

    }
}
