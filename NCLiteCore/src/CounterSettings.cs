using Utilities;

namespace NCLiteCore
{
    /// <summary>
    /// How one coordinate counter (machine, work offset, geometry) shows its position. Kept by
    /// GlobalManager.CounterSetupParam and saved in the setup file.
    /// </summary>
    public class structCounterSetup
    {
        public eCoordinateType coordType;
        public CounterDisplayMode dispMode;
    }

    /// <summary>
    /// Which coordinate types a view's counters show: left and right, and bottom-left and
    /// bottom-right when the 2x2 counters are on. Kept by GlobalManager.CounterViewParam.
    /// </summary>
    public class structCounterView
    {
        public eView counterView;
        public eCoordinateType leftCoord;
        public eCoordinateType rightCoord;
        public eCoordinateType bottomleftCoord;
        public eCoordinateType bottomrightCoord;
    }

    /// <summary>
    /// A work face and the alignment of its icon, one entry of GlobalManager's work-face map.
    /// </summary>
    public class WorkFaceDef
    {
        public WorkFaceDef(MeasurementFace face, FaceAlign align)
        {
            Face = face;
            Align = align;
        }

        public MeasurementFace Face { get; set; }
        public FaceAlign Align { get; set; }
    }
}
