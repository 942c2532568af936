/*
 * Draws a fixed perpendicularity symbol: a 10-unit horizontal segment at y = -3 and a vertical
 * segment rising from its midpoint (5, -3) to (5, 5).
 */
using NCLiteCore.Commands;
using Utility.NC.Metrology;

namespace NCLiteUI.Forms.GraphicHelp
{
    public class ConstructPerpendicularityGraphicHelp : ConstructionGraphicHelp
    {
        public ConstructPerpendicularityGraphicHelp()
        {}

        protected override void DrawConstruct()
        {
            double[] pos1 = new double[] { 0, -3, 0 };
            double[] pos2 = new double[] { 10, -3, 0 };
            double[] pos3 = new double[] { 5, -3, 0 };
            double[] pos4 = new double[] { 5, 5, 0 };

            /// Draw construct line
            DrawConstructLine(pos1, pos2);
            DrawConstructLine(pos3, pos4);
        }
    }
}
