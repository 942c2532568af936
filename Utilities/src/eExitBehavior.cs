using System.Linq;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// Enumeration to determine behavior for closing the NC+ application
    /// </summary>
    public enum eExitBehavior
    {
        /// <summary>
        /// Show the warning popup to ask user if they really wanted to do it, prompt if unsaved changes are detected
        /// </summary>
        ShowWarning = 0,
        /// <summary>
        /// Do not show the warning popup at all, and close it right away. User may loose unsaved work if any changes were made
        /// This is the case when the software is being exited through remote call from External applications. 
        /// </summary>
        NotShowWarning
    }
}
