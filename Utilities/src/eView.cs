using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum eView
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        // A screen names its counter layout (the counter manager's draw cases), the counter setup
        // and the setup file name the feature and program views' coordinates: the feature screens'
        // configurable view, the program run and edit views (both read the program view's stored
        // coordinates that a click cycles), the calibration screens' fixed work
        // offset and machine pair, the main screen's machine information gadget (the machine-only
        // counter in the machine colours) and the dashboard's view.
        [XmlIgnore] FORMULA = FeatureView,
        [XmlIgnore] Coordinates = FeatureView,
        [XmlIgnore] V_FEATURE = FeatureView,
        [XmlIgnore] eMachineView = FeatureView,
        [XmlIgnore] StandardTool = FeatureView,
        [XmlIgnore] eProbe = FeatureView,
        [XmlIgnore] DigitView32 = FeatureView,
        /// <summary>
        /// FeatureView is 0 and is the default view.
        /// </summary>
        FeatureView = 0,
        STANDARD = FeatureView,
        Light = FeatureView,
        [XmlIgnore] V_PROGRAM = ProgramView,
        [XmlIgnore] eMeasurementView = ProgramView,
        [XmlIgnore] StandardFix = ProgramView,
        [XmlIgnore] CounterReView = ProgramView,
        [XmlIgnore] eView_Small = ProgramView,
        ProgramView = 1,
        [XmlIgnore] HalfByHalf = CalibrationView,
        [XmlIgnore] CALIBRATION_FIND_ANGLE = CalibrationView,
        [XmlIgnore] eView_Normal = CalibrationView,
        CalibrationView = 2,
        CouterMCPL = CalibrationView,
        CouterUV = CalibrationView,
        Form_PartCoordinateDefinition = CalibrationView,
        ProgramMainView = 3,
        StdToolAndFix = ProgramMainView,
        [XmlIgnore] MachineOnly = SingleCoordView,
        [XmlIgnore] Machine = SingleCoordView,
        SingleCoordView = 4,
        VIEW_FULL = SingleCoordView,
        DashBoardView = 5,
        eStatisticsView = DashBoardView,
        ToolAxis = DashBoardView
    };
}
