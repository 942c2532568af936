/*
 * Adds the groups common to feature commands under a command's tree node: the normal vector and,
 * when ReportHeight is set, a height group. The cone, corner and cylinder extensions call this
 * after their own groups. The height is either the stored Reporting3DDistance or, when measured
 * against another feature, a value computed from the referenced command found in the current
 * program.
 */
using System.Windows.Forms;
using OpenTK;
using Utilities;
using NCLiteUI;
using ImageResource;
using GlobalResource;
using static NCLiteCore.Core;
using NCLiteCore.Commands;
using NCLiteUI.Forms.CustomControl.ProgramView;
namespace NCLiteUI.Forms.CustomControl.ProgramView.CommandExtensions
{
    public static class CommandFeatureNodeExtensions
    {
        public static void InsertSubNodes(this CommandFeature cmd, ProgramViewManager programViewObj, TreeNode root)
        {
            #region Fnormal
                // The normal vector is passed with ConvertType.Vector; the actual normal appears
                // only once IsMeasured is true.
                TreeNode newNode = programViewObj.CreateSubNode(root, StringRes.PCD_NORMAL_VECTOR, IMGKeyResource.IMG_KEY_CIRCLE_CENTER);
            programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.NominalNormal,
                                                IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.Vector);
            if (cmd.IsMeasured)
                programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, cmd.ActualNormal,
                                                IMGKeyResource.IMG_KEY_MEASURED_VALUE, ConvertType.Vector);
            #endregion

            #region height
            // Without ReportHeight, no height group is created at all.
            if (cmd.ReportHeight)
            {
                newNode = programViewObj.CreateSubNode(root, StringRes.PCD_MSG_PLANE_HEIGHT, IMGKeyResource.IMG_KEY_HEIGHT);
                // If this feature is height measurement of another feauture (axis height)
                // Then the height is computed using the position of the referenced feature
                if (!cmd.FeatureIsReferencedForAxisMeasurement)
                {
                    programViewObj.AddProperty(newNode, StringRes.PCD_THEO, cmd.Reporting3DDistance,
                                                   IMGKeyResource.IMG_KEY_NOMINAL_VALUE, ConvertType.Linear);
                }
                else
                {
                    // The referenced command is looked up by ReferencedFeatureForAxisMeasurement
                    // in the program that ProgramsManager returns as current.
                    NCLiteCore.Program activeProgram = NCLiteCore.ProgramsManager.GetCurrentProgram();
                    // The as-cast below requires the found command to be a CommandFeature;
                    // otherwise it yields null, and reading IsMeasured throws.
                    Command height_featureCmd = activeProgram.GetCommand(cmd.ReferencedFeatureForAxisMeasurement);
                    // This branch shows the reference itself in place of a theoretical height.
                    programViewObj.AddProperty(newNode, StringRes.PCD_HEIGHT_REFERENCED_FEATURE, cmd.ReferencedFeatureForAxisMeasurement,
                                                                            IMGKeyResource.IMG_KEY_MEASURE_FEATURE);
                    // if the referenced feature is measured, the height will be computed in function of current measured features position
                    if ((height_featureCmd as CommandFeature).IsMeasured)
                    {
                        // The height is recomputed from the referenced command each time this
                        // runs. GlobalManager.FormatValue turns it into a string before
                        // AddProperty receives it, so no ConvertType is passed.
                        double distanceMeasured = cmd.ComputeHeightDistance(height_featureCmd, false);
                        programViewObj.AddProperty(newNode, StringRes.PCD_ACTUAL, NCLiteCore.Core.GlobalManager.FormatValue(distanceMeasured, true), 
                                                                            IMGKeyResource.IMG_KEY_MEASURED_VALUE);
                    }
                }
            }
            #endregion
        }
     }
}
