/*
 * Grants a named user an access entry on an existing network share through WMI. AddPermissions
 * finds the share's Win32_LogicalShareSecuritySetting and reads its security descriptor. It then
 * appends one new Win32_ACE, built from the user's account and SID, to the DACL and writes the
 * descriptor back with SetSecurityDescriptor. A missing share, a missing account or a nonzero WMI
 * return code writes a Trace message and returns. The share is not changed before the final
 * SetSecurityDescriptor call. Names placed in WQL queries are escaped first.
 */
using System;
using System.Globalization;
using System.Management;
using System.Diagnostics;
using System.Security.Principal;
using System.Security.Cryptography;
namespace Utilities
{
    public class SetSharePermission
    {
        /// <summary>
        /// Handled failures raise no exception and return nothing, leaving Trace output as the only
        /// sign of them.
        /// </summary>
        public static void AddPermissions(string sharedFolderName, string domain, string userName)
        {
            ManagementObject sharedFolderObject = GetSharedFolderObject(sharedFolderName);

            if (sharedFolderObject == null)
            {
                Trace.WriteLine("The shared folder with given name does not exist");
                return;
            }

            // Get existing securit descriptor
            ManagementBaseObject getSecurityDescriptorResult = sharedFolderObject.InvokeMethod("GetSecurityDescriptor", null, null);

            if (getSecurityDescriptorResult == null)
            {
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Error extracting security descriptor of the shared path {0}.", sharedFolderName));
                return;
            }

            // ReturnValue 0 means success; any other code is traced with the share name and the
            // method stops.
            int returnValue = Convert.ToInt32(getSecurityDescriptorResult.Properties["ReturnValue"].Value);

            if (returnValue != 0)
            {
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Error extracting security descriptor of the shared path {0}. Error Code{1}.", sharedFolderName, returnValue.ToString()));
                return;
            }

            ManagementBaseObject existingSecurityDescriptor = getSecurityDescriptorResult.Properties["Descriptor"].Value as ManagementBaseObject;

            // To Aggregate existing DACLs and new DACLs.
            int aceCount = 0;
            // A null DACL gets a one-slot array and the new entry goes at index 0; otherwise the
            // array grows by one and the entry fills the last slot, e.g. 3 existing entries give
            // aceCount 3, length 4, index 3.
            ManagementBaseObject[] resultingAces = existingSecurityDescriptor.Properties["DACL"].Value as ManagementBaseObject[];

            if (resultingAces == null)
            {
                resultingAces = new ManagementBaseObject[1];
            }
            else
            {
                aceCount = resultingAces.Length;
                System.Array.Resize(ref resultingAces, resultingAces.Length + 1);
            }

            // A missing account returns after the resize, but only the local array has changed, so
            // the share keeps its permissions.
            ManagementObject userAccountObject = GetUserAccountObject(domain, userName);

            if (userAccountObject == null)
            {
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "The user account {0}\\{1} does not exist.", domain, userName));
                return;
            }

            // Get loads the Win32_SID instance whose BinaryRepresentation, SidLength and SID
            // values CreateTrustee copies.
            ManagementObject securityIdentifierOfUser = new ManagementObject(string.Format("Win32_SID.SID='{0}'", (string)userAccountObject.Properties["SID"].Value));
            securityIdentifierOfUser.Get();

            ManagementObject trustee = CreateTrustee(domain, userName, securityIdentifierOfUser);
            // Passing false sets AceType 0; existing entries keep their order ahead of the new
            // one.
            ManagementObject accessControlEntry = CreateAccessControlEntry(trustee, false /* deny */);
            resultingAces[aceCount] = accessControlEntry;
            // The array is a new object in both branches, so the DACL property must be reassigned
            // for the new entry to reach the descriptor.
            existingSecurityDescriptor.Properties["DACL"].Value = resultingAces;
            
            // User permission of the shared folder to Security Descriptor.

            ManagementBaseObject setSecurityDescriptorInParam = sharedFolderObject.GetMethodParameters("SetSecurityDescriptor");
            setSecurityDescriptorInParam["Descriptor"] = existingSecurityDescriptor;
            ManagementBaseObject setSecurityDescriptorResult = sharedFolderObject.InvokeMethod("SetSecurityDescriptor", setSecurityDescriptorInParam, null);

            if (setSecurityDescriptorResult == null)
            {
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Error setting security descriptor of the shared path {0}.", sharedFolderName));
                return;
            }

            returnValue = Convert.ToInt32(setSecurityDescriptorResult.Properties["ReturnValue"].Value);

            if (returnValue != 0)
            {
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Error setting security descriptor of the shared path {0}. Error Code{1}.", sharedFolderName, returnValue.ToString()));
            }
        }

        private static ManagementObject GetSharedFolderObject(string sharedFolderName)
        {
                ManagementObject sharedFolderObject = null;
                // Returns the first share matching the exact name, or null; escaping keeps quotes
                // and backslashes in the name from ending the WQL string literal.
                ManagementObjectSearcher getFileSecurityQuery = new ManagementObjectSearcher("Select * from Win32_LogicalShareSecuritySetting where Name = '" + EscapeWqlString(sharedFolderName) + "'");
                ManagementObjectCollection getFileSecurityQueryResult = getFileSecurityQuery.Get();

                if (getFileSecurityQueryResult.Count > 0)
                {
                    foreach (ManagementObject obj in getFileSecurityQueryResult)
                    {
                        sharedFolderObject = obj;
                        break;
                    }
                }
                return sharedFolderObject;
        }

        private static ManagementObject GetUserAccountObject(string domain, string alias)
        {
                ManagementObject userAccountObject = null;
                // Account name and domain must both match; the first result is returned, or null
                // if none.
                ManagementObjectSearcher getAccountSecurityIdentifierQuery = new ManagementObjectSearcher(string.Format("select * from Win32_Account where Name = '{0}' and Domain='{1}'", EscapeWqlString(alias), EscapeWqlString(domain)));
                ManagementObjectCollection getAccountSecurityIdentifierResult = getAccountSecurityIdentifierQuery.Get();

                if (getAccountSecurityIdentifierResult.Count > 0)
                {
                    foreach (ManagementObject obj in getAccountSecurityIdentifierResult)
                    {
                        userAccountObject = obj;
                        break;
                    }
                }

                return userAccountObject;
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped, since the other order would double
        /// the backslash added before each quote. Example: a\b'c becomes a\\b\'c. Null passes
        /// through.
        /// </summary>
        private static string EscapeWqlString(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        private static ManagementObject GetAccountSecurityIdentifier(ManagementBaseObject userAccountObject)
        {
            ManagementObject securityIdentifier = new ManagementObject(string.Format("Win32_SID.SID='{0}'", (string)userAccountObject.Properties["SID"].Value));
            securityIdentifier.Get();

            return securityIdentifier;
        }

        private static ManagementObject CreateTrustee(string domain, string userName, ManagementObject securityIdentifierOfUser)
        {
            // Builds an unsaved Win32_Trustee holding domain, name and the SID in binary, length
            // and string form, used only inside the ACE.
            ManagementClass trusteeClass = new ManagementClass("Win32_Trustee");

            // Create a object of Win32_Trustee.
            ManagementObject trustee = trusteeClass.CreateInstance();

            // Set the properties related to trustee with the input trustee object.
            trustee.Properties["Domain"].Value = domain;
            trustee.Properties["Name"].Value = userName;
            trustee.Properties["SID"].Value = securityIdentifierOfUser.Properties["BinaryRepresentation"].Value;
            trustee.Properties["SidLength"].Value = securityIdentifierOfUser.Properties["SidLength"].Value;
            trustee.Properties["SIDString"].Value = securityIdentifierOfUser.Properties["SID"].Value;

            return trustee;
        }

        private static ManagementObject CreateAccessControlEntry(ManagementObject trustee, bool deny)
        {
            // deny true gives AceType 1 and false gives 0; AceFlags 0 sets no flags and the access
            // mask is a fixed value.
            ManagementClass aceClass = new ManagementClass("Win32_ACE");

            // Create a object of Win32_ACE
            ManagementObject accessControlEntry = aceClass.CreateInstance();
            accessControlEntry.Properties["AccessMask"].Value = 2032127u;
            accessControlEntry.Properties["AceFlags"].Value = 0u;
            accessControlEntry.Properties["AceType"].Value = (uint)(deny ? 1 : 0);
            accessControlEntry.Properties["Trustee"].Value = trustee;

            return accessControlEntry;
        }
    }
}
