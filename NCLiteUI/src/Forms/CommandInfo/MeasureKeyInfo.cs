using NCLiteCore.Commands;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the key: the flat's panel (rotary axis, start position and width).
    /// </summary>
    public class MeasureKeyInfo : MeasureFlatInfo
    {
        public MeasureKeyInfo(CommandKey cmd, System.Drawing.Point loc)
            : base(cmd, loc)
        {
        }
    }
}
