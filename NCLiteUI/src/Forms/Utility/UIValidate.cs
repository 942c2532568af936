/*
 * Recursively walks a control tree and returns false as soon as a nested collection reports a
 * failed check. An empty collection returns true.
 */
using System.Windows.Forms;
using NCLiteUI.Schema;
using NCLiteUI.Forms.CustomControl;

namespace NCLiteUI.Forms.Utility
{
    public class UIValidate
    {
        public static bool CheckAllPCDStarTextBoxInputOK(Control.ControlCollection controls)
        {
            bool allInputOk = true;
            // iterate all elements to find PCDStarTextBox and verify their values are okay
            foreach (Control ctrl in controls)
            {
                if (ctrl.HasChildren)
                {
                    // The first failing child collection ends the loop, so later controls at this
                    // level are not visited.
                    allInputOk = CheckAllPCDStarTextBoxInputOK(ctrl.Controls);
                    if (!allInputOk)
                    {
                        break;
                    }
                    if (ctrl is PCDStarTextBox)
                    {
                        if (!(ctrl as PCDStarTextBox).ValueOkay)
                        {
                            allInputOk = false;
                            break;
                        }
                    }                 
                }
            }
            return allInputOk;
        }
    }
}
