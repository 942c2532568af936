using NCLiteCore.Commands;

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Program screen panel for the keyway: the flat's panel (rotary axis, start position and width).
    /// </summary>
    public class MeasureKeywayInfo : MeasureFlatInfo
    {
        public MeasureKeywayInfo(CommandKeyway cmd, System.Drawing.Point loc)
            : base(cmd, loc)
        {
        }
    }
}
