using NCLiteCore.Commands;
using Utility.NC.Metrology;

namespace NCLiteUI.Forms.GraphicHelp
{
    /// <summary>
    /// Construct Cylinder Graphic help
    /// </summary>
    public class ConstructCylinderGraphicHelp : ConstructionGraphicHelp
    {
        public ConstructCylinderGraphicHelp()
        {}
    }
}
