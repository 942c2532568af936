/*
 * Builds a program-tree node for a read-variable command that lists each macro variable as one
 * property, labelled with "#" plus its address.
 */
using System.Windows;

using NCLiteCore.Commands.SetMachine;

using Utilities;

using UserControlLibrary.Model;

using ImageResource;

using GlobalResource;



namespace UserControlLibrary.Extensions.ProgramTree
{    
    public static class CommandReadVariableExtensions
    {
        public static ProgramTreeNode ToTreeNode(this CommandReadVariable cmd)
        {
            CommandTreeNode cmdNode = new CommandTreeNode(cmd.DisplayName, cmd.GetImageKey());

            // Properties follow the order of MacroVariables, so an address of 100 gives the label
            // #100, shown with its value as text.
            cmd?.MacroVariables.ForEach(c => cmdNode.AddProperty($"#{c.MacroVariableAddress}", c.MacroVariableValue.ToString(), IMGKeyResource.IMG_KEY_MEASURED_VALUE));

            return cmdNode;
        }
    }
}
