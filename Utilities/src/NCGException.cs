using System;
using Garrolor.Software.NCGage.HelperLib;

namespace Utilities
{
    /// <summary>
    /// This class used to define the exception in NC Gage
    /// Here, we defined exception as followed type
    /// 1. Exit Exception: This exception has a license issue; Exit NC Gage and get the license
    /// 2. Not return exception; This exception just inform user, there is some error happened
    /// 3. Internal exception: this type is for coder only.
    /// </summary>
    public class NCGException : Exception
    {
        public ExceptionReason Reason = ExceptionReason.Unknown;
        public string ErrorMessage = string.Empty;

        public NCGException() : base() {}

        public NCGException(ExceptionReason rea)
            : base()
        {
            Reason = rea;
        }

        public NCGException(ExceptionReason rea, string errMsg) : base()
        {
            Reason = rea;
            ErrorMessage = errMsg;
        }

        /// <summary>
        /// ErrorMessage wins when it is set. Otherwise the default Exception message is used.
        /// </summary>
        public override string Message
        {
            get 
            {
                if (string.IsNullOrEmpty(ErrorMessage))
                    return base.Message;
                else
                    return ErrorMessage;
            }
        }
    }

    /// <summary>
    /// License exception could be thrown if the license key valid is invalid.
    /// The property ExitNcGage default value is true
    /// </summary>
    public class ExitLicenseException : NCGException
    {
        /// <summary>
        /// This attribute means whether we exit NC Gage after show message.
        /// </summary>
        public bool ExitNcGage = true;

        public ExitLicenseException() : base() { }
    }
}
