/*
 * Draws the concentricity help graphic as two construct circles, given 5.0 and 8.0, that share one
 * zeroed three-element location and so are concentric.
 */
namespace NCLiteUI.Forms.GraphicHelp
{
    public class ConstructConcentricityGraphicHelp : ConstructionGraphicHelp
    {
        public ConstructConcentricityGraphicHelp() 
        {
        }

        protected override void DrawConstruct()
        {
            double[] conLocation = new double[3];

            DrawConstructCircle(conLocation, 5.0, false);
            DrawConstructCircle(conLocation, 8.0, false);
        }
    }
}
