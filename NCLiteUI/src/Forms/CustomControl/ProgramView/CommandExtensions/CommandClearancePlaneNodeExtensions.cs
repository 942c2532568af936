/*
 * Adds the clearance plane height and the work face directly as properties of the command's own
 * node, without any intermediate group.
 */
namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    using System.Windows.Forms;
    using NCLiteCore.Commands.Move;
    using Utilities;
    
    public static class CommandClearancePlaneNodeExtensions
    {
        public static void InsertSubNodes(this CommandClearancePlane cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            programViewObj.AddProperty(root, GlobalResource.StringRes.PCD_MSG_PLANE_HEIGHT,
                cmd.ClearancePlaneHeight,
                ImageResource.IMGKeyResource.IMG_KEY_HEIGHT,
                ConvertType.DIMENSIONAL);

            // The shown value is the face's looked-up display text, and the image key is the face
            // enum's name.
            programViewObj.AddProperty(root,
                GlobalResource.StringRes.PCD_WORK_FACE,
                GlobalEnumToString.MeasureFaceToString[cmd.Face],
                cmd.Face.ToString());
        }
    }
}
