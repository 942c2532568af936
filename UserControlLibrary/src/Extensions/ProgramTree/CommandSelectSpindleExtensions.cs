/*
 * Builds the program-tree node for a select-spindle command, consisting of an icon and one group
 * node that names the selected spindle. The group's label set depends on NCGUtility.OEM. When it
 * is eOEMType.ZALLANEX, the first/second spindle strings are used; otherwise the main/sub strings
 * are used.
 */
using System.Windows;

using GlobalResource;

using NCLiteCore;
using NCLiteCore.Commands;

using Utilities;

using UserControlLibrary.Model;

using ImageResource;
using Kinematics;
using Utility.NC.Metrology;

namespace UserControlLibrary.Extensions.ProgramTree
{    
    public static class CommandSelectSpindleExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandSelectSpindle cmd)
        {
            // This default key is overwritten by a spindle icon below whenever cmd is not null.
            string cmdImgKey = cmd.GetImageKey();

            if (cmd != null)
            {
                // Sub gets the sub-spindle icon; every other spindle type gets the main icon.
                if (cmd.SelectedSpindle == eSpindleType.Sub)
                    cmdImgKey = IMGKeyResource.IMG_KEY_SPINDLE_SELECTSUB;
                else
                    cmdImgKey = IMGKeyResource.IMG_KEY_SPINDLE_SELECTMAIN;
            }

            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmdImgKey);

            eSpindleType spdType = cmd.SelectedSpindle;

            string mainSpdType;
            string subSpdType;

            // Only the label text differs by OEM; the icons chosen below do not.
            if (NCGUtility.OEM == eOEMType.ZALLANEX)
            {
                mainSpdType = StringRes.PCD_TYPE_FIRST_SPINDLE;
                subSpdType = StringRes.PCD_TYPE_SECOND_SPINDLE;
            }
            else
            {
                mainSpdType = StringRes.PCD_TYPE_MAIN_SPINDLE;
                subSpdType = StringRes.PCD_TYPE_SUB_SPINDLE;
            }

            // Only Main gets the main-spindle group, and any other spindle type falls to the
            // sub-spindle group.
            if (spdType == eSpindleType.Main)
            {
                cmdNode.Add(new GroupTreeNode(mainSpdType, IMGKeyResource.IMG_KEY_SPINDLE_SELECTMAIN));
            }
            else
            {
                cmdNode.Add(new GroupTreeNode(subSpdType, IMGKeyResource.IMG_KEY_SPINDLE_SELECTSUB));
            }

            return cmdNode;
        }
    }
}
