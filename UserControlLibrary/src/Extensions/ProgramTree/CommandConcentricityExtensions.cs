/*
 * Builds a tree node for a concentricity command: one group per compared feature, FirstCommand
 * then SecondCommand, followed by a concentricity group. That group holds the nominal value and,
 * only when Status equals Measured, the actual value. This builder tests Status rather than
 * IsMeasured and adds no sub-nodes afterwards.
 */
using Utilities;
using NCLiteCore.Commands.ConstructedFeature;

namespace UserControlLibrary.Extensions.ProgramTree
{
    public static class CommandConcentricityExtensions
    {
        public static Model.ProgramTreeNode ToTreeNode(this CommandConcentricity cmd)
        {
            var node = new Model.CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            //Feature list
            node.Add(new Model.GroupTreeNode(cmd.FirstCommand.DisplayName, cmd.FirstCommand.GetImageKey()));
            node.Add(new Model.GroupTreeNode(cmd.SecondCommand.DisplayName, cmd.SecondCommand.GetImageKey()));

            //Concentricity
            var concGroup = new Model.GroupTreeNode(GlobalResource.StringRes.PCD_MSG_CONCENTRICITY, ImageResource.IMGKeyResource.IMG_KEY_LOCATION_CONCENTRICITY);
            node.Add(concGroup);

            concGroup.AddProperty(GlobalResource.StringRes.PCD_THEO, cmd.NominalConcentricity.ToString(default(ConvertType)), ImageResource.IMGKeyResource.IMG_KEY_NOMINAL_VALUE);
            if (cmd.Status == CommandStatus.Measured)
                concGroup.AddProperty(GlobalResource.StringRes.PCD_ACTUAL, cmd.ActualConcentricity.ToString(default(ConvertType)), ImageResource.IMGKeyResource.IMG_KEY_MEASURED_VALUE);

            return node;
        }
    }
}
