namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// The feature lists of the linear axes and of the machine's fourth and fifth (rotary) axes.
    /// </summary>
    public class XYZFeatureListControlEx : XYZFeatureListControl
    {
        public XYZFeatureListControlEx()
        {
            ShowRotaryColumns(true);
        }

        /// <summary>
        /// Empties all five lists and forgets the rotary axes, before the screen assigns them.
        /// </summary>
        public void ClearAllEx()
        {
            XTextList = null;
            YTextList = null;
            ZTextList = null;
            ForthTextList = null;
            FifthTextList = null;
            ForthCaption = FifthCaption = string.Empty;
            FourthNCGAxis = FifthNCGAxis = Kinematics.MachineAxesEnum.AxisUnknown;
        }
    }
}
