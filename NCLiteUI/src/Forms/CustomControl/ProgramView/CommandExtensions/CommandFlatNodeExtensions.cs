/*
 * Builds the program-view subtree for a flat command: a single angle group with the theoretical
 * angle and, once IsMeasured is true, the actual angle, both as plane angles.
 */
using System.Windows.Forms;
using OpenTK;
using Utilities;
using NCLiteCore.Commands;
using NCLiteUI;
using ImageResource;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandFlatNodeExtensions
    {
        /// <summary>
        /// Unlike the cone, corner and cylinder extensions, this method does not call the
        /// CommandFeature overload, so no normal-vector or height groups are added here.
        /// </summary>
        public static void InsertSubNodes(this CommandFlat cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            #region Angle
            TreeNode newNode = programViewObj.CreateSubNode(root, StringRes.PCD_ANGLE, IMGKeyResource.IMG_KEY_DIMENSION_ANGLE);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalAngle, 
                                            IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualAngle,
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);

            #endregion
        }
     }
}
