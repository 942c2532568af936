using System.Drawing;
using Utilities;

namespace NCLiteUI
{
  public enum EventType
  {
    /// <summary>
    /// Values are explicit, so they stay fixed if members are reordered.
    /// </summary>
    ButtonStatus = 0,
    MsgYesOrNo = 1,
    ButtonImageChanged = 2,
    StringPassing = 3,
    CreateNode = 4,
    CommonParam = 5,
    BoolParameter = 6,
    UpdateButtonTips = 7,
    EnableArrows = 8,
    FormChangeInThread = 9,
    MsgYesNoSave = 10,
    Quit = 11,
    Minimize = 12,
  }

  /// <summary>
  /// Pairs a measurement face with whether it is enabled.
  /// </summary>
  public struct FaceAlignStruct
  {
    public MeasurementFace Face;
    public bool Enabled;
  }

  public enum FormStatus
  {
    eEdit = 0,
    eCreate = 1,
    eInsert = 2,
    eEmpty = 3,
    eUnknown = 4,
  }

  public enum FormType
  {
    NONE = 0,
    BaseCode = 1,
    baseFeature = 2,
  }

  /// <summary>
  /// Pairs an image with the index it belongs to.
  /// </summary>
  public struct ImageArgs
  {
    public int index;
    public Image IconImage;
  }

  public enum InputType
  {
    Integer = 0,
    Positive = 1,
    Rational = 2,
  }

  public enum LicCtrlType
  {
    None = 0,
    Calibration = 1,
    Execution = 2,
    CountFeature = 3,
  }

  public enum LicenseState
  {
    Trial = 0,
    Request = 1,
    License = 2,
    Expired = 3,
  }

  public enum LicenseWay
  {
    Trial = 0,
    License = 1,
    NoLicense = 2,
  }

  public enum LicensingMethod
  {
    None = 0,
    eTrialType = 1,
    eFullLicenseType = 2,
    eExpiredType = 3,
  }

  public enum ScreenTriggerType
  {
    FunctionClicked = 0,
    LeftClicked = 1,
    RightClicked = 2,
    HelpClicked = 3,
    ReturnClicked = 4,
    MinimizeClicked = 5,
  }

  public enum eButtonInformationType
  {
    eNormal = 0,
    eYesNo = 1,
    eYesNoSave = 2,
    eNone = eNormal,
    /// <summary>
    /// The probe selection screen leaves its keys as they are while its Yes/No query is up.
    /// </summary>
    eFormButtonAutoTypeRun = eYesNo,
  }

  public enum eButtonNames
  {
    WorkFace = 0,
    RemovePoint,
    ReadPoint,
    SwitchFocus,
    Delete,
    StartMeasure,
    Cancel,
    CheckRotate,
    Execute,
    Help,
    Return,
    Minimize,
    Tolerance,
    MovePoint,
    RotaryTable,
    InsertCommand,
    SelectWko,
    SetupProbe,
    ApplyChange,
    ToggleSelection,
    NewAngle,
    Point,
    CircleBore,
    CircleBoss,
    CircleShaft,
    Web,
    Pocket,
    CornerOutside,
    CornerInside,
    Plane,
    Line,
    CylinderBore,
    CylinderBoss,
    ConeBore,
    ConeBoss,
    Sphere,
    ConstructPoint,
    ConstructLine,
    ConstructCircle,
    ConstructCylinder,
    AngleEvaluation,
    DistanceEvaluation,
    G68,
    UpdateWko,
    WriteVar,
    ReadVar,
    UpdateToolLength,
    SetAngleAxes,
    MidPoint,
    SphereCal,
    RingCal,
    ProbeLen,
    WriteVariable,
    MillturnProbeCal,
    FindCenter,
    ShowDetails,
    TestSetup,
    SelWko,
    DeleteData,
    ProbeSetup,
    SphereTool,
    ViewReport,
    WristAngleSetup,
    SetSafeMove,
    SaveReport,
    PrintReport,
    InchToMM,
    ExportXML,
    eClearList,
    eCreateAngleList,
    eAddSingleAngle,
    eOkay,
    Save,
    Load,
    New,
    Apply,
    Executeblock,
    ExecuteToEnd,
    ExecuteAll,
    Stop,
    GoBeginning,
    GoEnd,
    Probe,
    NewProbe,
    EditProbe,
    LicenseKey,
    ReportSwitch,
    CursorMode,
    ClearSelect,
    SelUp,
    SelDown,
    Edit,
    Cut,
    Copy,
    Paste,
    Undo,
    Redo,
    Setup,
    Move,
    SelectWKO,
    Measure,
    FileManager,
    Report,
    EditProgram,
    Exit,
    Slave,
    SetWko,
    InforManager,
    SetToolLength,
    MoveRotaryAxes,
    KinematicsSetup,
    Orientation,
    CounterSetup,
    SysSetup,
    PWDsetup,
    AngleOption,
    Concentricity,
    SetRotMidPoint,
    Keyway,
    Key,
    Flat,
    SetRotAngleWithFlat,
    SelectDiameterMode,
    KeyBoardSetup,
    Yes,
    No,
    ReadKinematics,
    Backup,
    OrderColumn1,
    OrderColumn2,
    OrderColumn3,
    OrderColumn4,
    SelectSpindle,
    Statistics,
    SelectSignMode,
    Curve3D,
    LoadCurve,
    SelectAttachment,
    MTMConnection,
  }

  public enum eButtonType
  {
    /// <summary>
    /// Other names the controllers use for their action keys: each is placed as a common key,
    /// a grouped key or the return key. They stand before and after the member they name in the
    /// order that lets Enum.ToString give the member's own name (eCommon stands among them).
    /// </summary>
    eApplyChange = eCommon, eApply = eCommon, eStart = eCommon, eStartMeasure = eCommon,
    eOK = eCommon, eOk = eCommon, eDefaultOk = eCommon, eCommon = 4, eAccepted = eCommon,
    eAction = eCommon, eActive = eCommon, eAdd = eCommon, eChange = eCommon, eView = eCommon,
    eOpen = eCommon, eExecuteCommand = eCommon, eCenter = eCommon, eCenterDown = eCommon,
    eContinous = eCommon, eDebut = eCommon,
    eGrouping = eGrouped, eGroupedWithMore = eGrouped,
    eCustomReturn = eReturn,
    eHelp = 0,
    eExit = 1,
    eReturn = 2,
    eMinimize = 3,
    /// <summary>
    /// eSpecial shares value 2 with eReturn, so the two compare equal and a switch cannot hold
    /// both.
    /// </summary>
    eSpecial = 2,
    eConfirm = eCommon,
    eYes = 5,
    eNo = 6,
    eSave = 7,
    /// <summary>
    /// 101 lies outside the small-number and bit-flag ranges used by the other members.
    /// </summary>
    eSetup = 101,
    /// <summary>
    /// From here the values are single bits (8 through 128), so these flags can be combined with
    /// other values.
    /// </summary>
    eSecondPage = 8,
    eThirdPage = 16,
    eGrouped = 32,
    /// <summary>
    /// Names MenuManager places by: eAll, the key on every page, at the group start of every page;
    /// eQuit at the group start of the first page, as the setup key is placed on the first page
    /// only; eStop, the left navigator, which like a hidden key takes no place among the keys
    /// counted for the pages.
    /// </summary>
    eAll = eEveryPage,
    eEveryPage = 64,
    eHide = 128,
    eStop = eHide,
    eQuit = eSetup,
    eLeftNavigator = eStop,
    eDouble = eCommon, eVariant = eCommon,
    eFunctionKey = eCommon, eCtrlBack = eCommon, eWkfNext3 = eCommon, eWkfFunction = eCommon,
    eWkfMask = eCommon, eOutput = eCommon, eChangeScreen = eCommon,
    eAutoRun = eGrouped,
  }

  public enum eCoords
  {
    TopLeft = 0,
    TopRight = 1,
    BottomLeft = 2,
    BottomRight = 3,
  }

  public enum eCounterWindow
  {
    MachineOnly = 0,
    TwoCoordinates = 1,
    TwoByTwoCoordinates = 2,
  }

  public enum eDrawType
  {
    AllInOne = 0,
    Vertical = 1,
    Horizontal = 2,
    TwoByTwo = 3,
  }

  public enum eEventType
  {
    eNone = 0,
    eButtonChanged = 1,
    eTitleChanged = 2,
    /// <summary>
    /// Both the keys and the title changed: no click returns it, so it stands on the keys changed.
    /// </summary>
    eBoth = eButtonChanged,
  }

  public enum ePwdProtectedOP
  {
    None = 0,
    Delete = 1,
    Save = 2,
  }
}
