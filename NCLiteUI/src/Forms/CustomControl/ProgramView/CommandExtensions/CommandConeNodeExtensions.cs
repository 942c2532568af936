/*
 * Builds the program-view subtree for a cone command. Under the given root node it adds groups for
 * the apex point, the half angle and two axis angles. Each group holds a theoretical value and,
 * once the cone is measured, an actual value. Its last call passes the same root to the
 * CommandFeature overload, which adds the groups shared by features.
 */
using System.Windows.Forms;

using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using Utilities;

using NCLiteUI;
using ImageResource;
using GlobalResource;
using static NCLiteCore.Core;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandConeNodeExtensions
    {        
        /// <summary>
        /// Every group follows one pattern: CreateSubNode returns the group node, a theoretical
        /// property is always added to it, and an actual property is added only when IsMeasured is
        /// true, so an unmeasured cone shows nominal values alone.
        /// </summary>
        public static void InsertSubNodes(this CommandCone cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            TreeNode apexNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_APEX, IMGKeyResource.IMG_KEY_APEX);
            programViewObj.AddProperty(apexNode, StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                programViewObj.AddProperty(apexNode, StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);            
            
            // Angle values carry ConvertType.PlaneAngle, while the apex point above is added
            // without any conversion type.
            TreeNode newNode = programViewObj.CreateSubNode(root, StringRes.PCD_HALF_ANGLE, IMGKeyResource.IMG_KEY_HALF_ANG);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalAngle,
                                            IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualAngle,
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);

            // NominalVectorAngles and ActualVectorAngles are read by index: 0 is labelled as the
            // angle to Z here and 1 as the angle to X below, so both need at least two entries.
            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_ANGLE_TO_Z, IMGKeyResource.IMG_KEY_ANGLE1);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalVectorAngles[0],
                                            IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[0],
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);

            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_ANGLE_TO_X, IMGKeyResource.IMG_KEY_ANGLE2);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalVectorAngles[1],
                                            IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            // After this group, the cast to CommandFeature makes the compiler bind the
            // CommandFeature extension rather than this one, which would otherwise call itself
            // endlessly.
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[1],
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);
            ((CommandFeature)cmd).InsertSubNodes(programViewObj, root);
        }
     }
}
