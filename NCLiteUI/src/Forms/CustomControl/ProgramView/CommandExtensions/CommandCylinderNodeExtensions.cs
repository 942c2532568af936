/*
 * Builds the program-view subtree for a cylinder command: groups for center, diameter and the two
 * axis angles. Each group holds the theoretical value and, once IsMeasured is true, the actual
 * value. It ends by passing the same root to the CommandFeature overload, whose groups are created
 * after these.
 */
using System.Windows.Forms;
using NCLiteCore.Commands;
using Utilities;

using NCLiteUI;
using ImageResource;
using GlobalResource;

namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandCylinderNodeExtensions
    {
        public static void InsertSubNodes(this CommandCylinder cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            // Unlike the constructed cylinder, center comes before diameter here, and measured
            // state is read from IsMeasured rather than Status.
            TreeNode newNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_CENTER, IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalMeasurePoint, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualMeasurePoint, IMGKeyResource.IMG_KEY_MEASURED_VALUE);
             
            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_DIAMETER, IMGKeyResource.IMG_KEY_CIRCLE_DIAM);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalDiameter, IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualDiameter, IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            // Vector-angle index 0 is labelled as the angle to Z and index 1 as the angle to X;
            // both angles carry ConvertType.PlaneAngle.
            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_ANGLE_TO_Z, IMGKeyResource.IMG_KEY_ANGLE1);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalVectorAngles[0],
                                            IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[0],
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);

            newNode = programViewObj.CreateSubNode(root, StringRes.PCD_ANGLE_TO_X, IMGKeyResource.IMG_KEY_ANGLE2);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalVectorAngles[1],
                                            IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.PlaneAngle);
            // The cast that follows makes the compiler bind the CommandFeature extension; without
            // it, the call would resolve to this method again.
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualVectorAngles[1],
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.PlaneAngle);
            ((CommandFeature)cmd).InsertSubNodes(programViewObj, root);
        }
     }
}
