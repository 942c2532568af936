/*
 * Draws a fixed parallelism symbol: two 10-unit horizontal segments at y = -2 and y = 3, in model
 * units scaled by the base display list.
 */
using NCLiteCore.Commands;
using Utility.NC.Metrology;

namespace NCLiteUI.Forms.GraphicHelp
{
    public class ConstructParallelismGraphicHelp : ConstructionGraphicHelp
    {
        public ConstructParallelismGraphicHelp()
        {}

        protected override void DrawConstruct()
        {
            double[] pos1 = new double[] { 0, -2, 0 };
            double[] pos2 = new double[] { 10, -2, 0 };
            double[] pos3 = new double[] { 0, 3, 0 };
            double[] pos4 = new double[] { 10, 3, 0 };

            /// Draw construct line
            DrawConstructLine(pos1, pos2);
            DrawConstructLine(pos3, pos4);
        }
    }
}
