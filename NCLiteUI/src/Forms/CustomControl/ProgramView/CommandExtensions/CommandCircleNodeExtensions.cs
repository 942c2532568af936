/*
 * Builds the program-tree children for a measured circle. It adds a center node with the nominal
 * point and a diameter node with the nominal diameter. Measured values are added under each node
 * only once IsMeasured is set. The generic feature sub-nodes are then appended after these two.
 */
namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    using System.Windows.Forms;
    using NCLiteCore.Commands;
    using Utilities;

    public static class CommandCircleNodeExtensions
    {
        public static void InsertSubNodes(this CommandCircle cmd, ProgramViewManager programViewObj, TreeNode root)
        {

            TreeNode item = programViewObj.CreateSubNode(root,
                GlobalResource.StringRes.PCD_MSG_CENTER,
                ImageResource.IMGKeyResource.IMG_KEY_CIRCLE_CENTER);

            programViewObj.AddProperty(item,
                GlobalResource.StringRes.PCD_THEO,
                cmd.NominalMeasurePoint,
                ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);

            // IsMeasured decides whether actual values appear for a circle, while
            // constructed-feature nodes use completion status instead.
            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(item,
                    GlobalResource.StringRes.PCD_ACTUAL,
                    cmd.ActualMeasurePoint,
                    ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);
            }

            item = programViewObj.CreateSubNode(root,
                GlobalResource.StringRes.PCD_MSG_DIAMETER,
                ImageResource.IMGKeyResource.IMG_KEY_CIRCLE_DIAM);

            programViewObj.AddProperty(item,
                GlobalResource.StringRes.PCD_THEO,
                cmd.NominalDiameter,
                ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE,
                ConvertType.DIMENSIONAL);

            if (cmd.IsMeasured)
            {
                programViewObj.AddProperty(item,
                    GlobalResource.StringRes.PCD_ACTUAL,
                    cmd.ActualDiameter,
                    ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE,
                    ConvertType.DIMENSIONAL);
            }

            // This is called last, so whatever the feature-level builder adds comes after the
            // center and diameter nodes under the same root.
            CommandFeatureNodeExtensions.InsertSubNodes(cmd, programViewObj, root);
        }    
    }
}
