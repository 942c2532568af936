using System.Drawing;

namespace NCLiteUI.Forms.Measure.Features
{
    /// <summary>
    /// The circle bore screen: the circle boss screen, whose properties already hold the
    /// measurement height, with the bore's icon and that height read and written.
    /// </summary>
    public class Circle_Bore : Circle_Boss
    {
        /// <summary>
        /// Height along the probe axis above the nominal centre at which the bore is measured.
        /// </summary>
        public double MeasurementHeight
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_MeasureHeight.PCDText)); }
            set { textControl(tb_MeasureHeight, globalManager.FormatValue(value, true)); }
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["CIRCLE_BORE"];
        }
    }
}
