using System;

namespace Utilities
{
    /// <summary>
    /// Exception class for a USB device inserted in a wrong port
    /// </summary>
    public class InsertWrongUSBPortException:Exception
    {
        /// <summary>
        /// exception message
        /// </summary>
        /// <param name="message">message</param>
        public InsertWrongUSBPortException(string message):
            base(message)
        { 
        
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="innerException">inner exception</param>
        public InsertWrongUSBPortException(string message, Exception innerException)
            : base(message, innerException) 
        { 
        
        }
    }
}
