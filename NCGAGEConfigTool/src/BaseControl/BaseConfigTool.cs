/*
 * Serves as the abstract Windows Forms base for a machine configuration editor. It declares the
 * form's controls, the default controller variable numbers and the macro format strings, and hands
 * controller-specific work to derived classes through five abstract hooks. Settings load and save
 * through a CtrlrInterface.MachineDef, and macro generation receives the one TclInterpreter held
 * in interp. Reading the machine and uploading a program return their results through out
 * parameters. The constructor builds the controls first, then sets tab order, install paths,
 * handle and screen size, OEM-dependent visibility and one event handler, so later steps can rely
 * on the controls existing.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Utility.NC.Metrology;
using Utilities;
using CtrlrInterface;
using GlobalResource;
using Kinematics;
using SMcMaster;
using BaseCtrlrInterface;

namespace NCGAGE_ConfigTool.BaseControl
{
	public abstract partial class BaseConfigTool : System.Windows.Forms.Form
	{
		#region Fields

		/// <summary>
		/// Probe enable and disable markers end with a newline, so each can be appended as a
		/// complete line. The start and end program markers carry no newline, so whoever inserts
		/// them supplies the line break.
		/// </summary>
		protected const string ENABLE_PROBE = "(ENABLE*PROBE)\n";
		protected const string DISABLE_PROBE = "(DISABLE*PROBE)\n";
		protected const string START_PROGRAM = "(START*PROGRAM)";
		protected const string END_PROGRAM = "(END*PROGRAM)";

		/// <summary>
		/// Set by the constructor to NCGUtility.PublicDocPath; m_CncFilePath below is derived from
		/// the same root.
		/// </summary>
		protected string m_InstalledPath;
		protected string m_CncFilePath;
		/// <summary>
		/// Format strings for the generated macros, one per macro kind. There are two coordinate
		/// rotation formats, matching the G68 and G68.2 choices offered by radio_G68 and
		/// radio_G682. All start null until something assigns them.
		/// </summary>
		protected string m_fmtCoordinatesRotMacroG68;
		protected string m_fmtCoordinatesRotMacroG682;
		protected string m_fmtEnableProbeMacro;
		protected string m_fmtLoadProbeMacro;
		protected string m_fmtDisableProbeMacro;
		protected string m_fmtMoveTestMacro;
		protected string m_ctrlrName;
		/// <summary>
		/// Holds the controller model enum for derived classes; it starts as the enum's zero value
		/// because it has no initializer.
		/// </summary>
		protected eControlModel m_ctrlrModel;

		/// <summary>
		/// Text constants used alongside the US0 and US1 detection buttons and entity labels.
		/// </summary>
		private const string _US0 = "US0";
		private const string _US1 = "US1";

		private System.Windows.Forms.TextBox editBox;
		/// <summary>
		/// Both private ints start at zero because they have no initializer.
		/// </summary>
		private int _VariableAddress;
		private int _SettingsBase;

		protected System.Windows.Forms.Button btn_ReadMachine;
		private System.Windows.Forms.Button btn_Generate;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Button btn_Exit;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
		private System.Windows.Forms.Button btn_useDefault;
		private System.Windows.Forms.Button btn_Load;
		private System.Windows.Forms.OpenFileDialog opendlg;
		private System.Windows.Forms.StatusStrip ss_statusBar;
		private System.Windows.Forms.ToolStripStatusLabel tslbl_status;
		protected System.Windows.Forms.Button btn_UploadProgram;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel34;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel33;
		private System.Windows.Forms.Label lbl_US0Entity;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Button btn_DetectUS0;
		private System.Windows.Forms.Button btn_DetectUS1;
		private System.Windows.Forms.Label lbl_US1Entity;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
		private System.Windows.Forms.GroupBox gbKeyboard;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
		private System.Windows.Forms.CheckBox ck_enableKeyboard;
		private System.Windows.Forms.Label lb_backColor;
		private System.Windows.Forms.Button btn_KeyboardBackColor;
		private System.Windows.Forms.GroupBox gbCharacter;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel26;
		private System.Windows.Forms.Label label20;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_fontSize;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button btn_fontColor;
		private System.Windows.Forms.GroupBox gbKey;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel27;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_KeySize;
		private System.Windows.Forms.Button btn_KeyFrameColor;
		private System.Windows.Forms.GroupBox gbBackColor;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel28;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Button btn_normalBackColor;
		private System.Windows.Forms.Button btn_hoverBackColor;
		private System.Windows.Forms.Button btn_pressBackColor;
		private System.Windows.Forms.TabPage tabProbe;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label14;
		private NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB rtb_disableProbe;
		private NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB rtb_moveTest;
		private NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB rtb_enableProbe;
		private System.Windows.Forms.Label label25;
		private NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB rtb_loadProbe;
		private System.Windows.Forms.Label label24;
		private NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB rtb_startProgram;
		private NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB rtb_endProgram;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel35;
		private System.Windows.Forms.ListBox cb_axisName;
		private System.Windows.Forms.CheckBox ch_Enable;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel31;
		private System.Windows.Forms.Button btn_remove;
		private System.Windows.Forms.Button btn_createAxis;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_axisName;
		private System.Windows.Forms.Button btn_Up;
		private System.Windows.Forms.Button btn_Down;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel38;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
		private System.Windows.Forms.Label label18;
		protected System.Windows.Forms.ComboBox cbb_ToolOffsetType;
		protected NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_ToolNumAddr;
		protected System.Windows.Forms.Label lbl_toolNumAddr;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel25;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
		protected System.Windows.Forms.CheckBox chk_toolnumberGT200;
		protected System.Windows.Forms.CheckBox chk_HasCoordRotation;
		protected NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB rtb_coordRotMacro;
		protected System.Windows.Forms.RadioButton radio_G68;
		protected System.Windows.Forms.RadioButton radio_G682;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_MachineName;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.RadioButton rb_Inch;
		protected System.Windows.Forms.RadioButton rb_MM;
		private System.Windows.Forms.TabControl tabCtrl;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
		protected System.Windows.Forms.GroupBox gb_TSeriesSettings;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
		protected NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_shiftParameter;
		private System.Windows.Forms.CheckBox chk_ReadShiftAxis;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_M323423;
		private System.Windows.Forms.RadioButton rb_M423;
		private System.Windows.Forms.RadioButton rb_M323;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel40;
		private System.Windows.Forms.CheckBox checkBox_twoTurret;
		private System.Windows.Forms.Panel panelAxis;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel36;
		protected System.Windows.Forms.GroupBox gb_wristAtZero;
		protected System.Windows.Forms.ComboBox cb_probeDirection;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.ComboBox combo_AxisType;
		private System.Windows.Forms.GroupBox groupBox_Pivot;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel30;
		protected System.Windows.Forms.GroupBox gb_pivot;
		private System.Windows.Forms.TableLayoutPanel tlp_pivot;
		private System.Windows.Forms.Label label46;
		protected System.Windows.Forms.ComboBox cb_pivotType;
		private System.Windows.Forms.Label label45;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_pivotDistance;
		private System.Windows.Forms.TableLayoutPanel tlp_referencetool;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB textBoxWithKB_refertoollength;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lbl_PivotZ;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_PivotZ;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_PivotY;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_PivotX;
		private System.Windows.Forms.Label lbl_PivotX;
		private System.Windows.Forms.Label lbl_PivotY;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_ProxyPivotX;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_ProxyPivotY;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_ProxyPivotZ;
		private System.Windows.Forms.GroupBox groupBox_Rotate;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel32;
		private System.Windows.Forms.Label lbl_RotateI;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_RotateI;
		private System.Windows.Forms.Label lbl_RotateK;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_RotateK;
		private System.Windows.Forms.Label lbl_RotateJ;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_RotateJ;
		private System.Windows.Forms.CheckBox ck_Clockwise;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.ComboBox cb_AxisEnum;
		private System.Windows.Forms.ComboBox cb_ConnectType;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.GroupBox groupBox_limit;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_limit;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_pLimit;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_mLimit;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.GroupBox groupBox_lock;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel37;
		private System.Windows.Forms.Label label52;
		private NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB tb_Unlock;
		private System.Windows.Forms.Label label53;
		private NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB tb_Lock;
		private System.Windows.Forms.Label lbl_RTType;
		private System.Windows.Forms.ComboBox cb_rotaryType;
		private System.Windows.Forms.Label lbl_RTPosition;
		private System.Windows.Forms.ComboBox cb_rotaryPosition;
		private System.Windows.Forms.Label label30;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_MacroAxis;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_OffSet;
		private System.Windows.Forms.RadioButton rb_G31;
		private System.Windows.Forms.RadioButton rb_G00;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
		protected System.Windows.Forms.GroupBox gb_probe;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_ProbePLCAddr;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_ProgramNumber;
		private System.Windows.Forms.Label label10;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_SettingBase;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_VarBase;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_RotarySpeed;
		private System.Windows.Forms.Label label8;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_MaxTraverse;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_ProbingFeed;
		private System.Windows.Forms.Label lbl_MaxTraverseFeed;
		private System.Windows.Forms.Label lbl_ProbingFeed;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
		private System.Windows.Forms.GroupBox groupBoxClamp;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelClamp;
		protected NCGAGE_ConfigTool.CustomControls.TextBoxWithKB txtClamp;
		protected NCGAGE_ConfigTool.CustomControls.TextBoxWithKB txtUnclamp;
		private System.Windows.Forms.Label lblUnclamp;
		private System.Windows.Forms.Label lblClamp;
		private System.Windows.Forms.GroupBox groupBox9;
		protected NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB tb_SpindlePos;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_cost;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_serialNumber;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_department;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_inventory;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_location;
		private System.Windows.Forms.Label lbl_serialNumber;
		private System.Windows.Forms.Label lbl_department;
		private System.Windows.Forms.Label lbl_cost;
		private System.Windows.Forms.Label lbl_location;
		private System.Windows.Forms.Label lbl_inventory;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		protected System.Windows.Forms.RadioButton rb_ethernet;
		protected System.Windows.Forms.RadioButton rb_other;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel39;
		private System.Windows.Forms.CheckBox ck_auto;
		private System.Windows.Forms.CheckBox ck_hpp;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.Label lbl_ip;
		private System.Windows.Forms.Label lbl_port;
		protected NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_Port;
		protected IPAddressControlLib.IPAddressControl ipAddrCtrl;
		private System.Windows.Forms.GroupBox gb_Credentials;
		private System.Windows.Forms.TableLayoutPanel tlp_pwd;
		private System.Windows.Forms.Label lbl_pwd_NCG;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB textBoxWithKB_Configpwd;
		private System.Windows.Forms.Label lbl_pwd_configtool;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB textBoxWithKB_NCG;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label label2;
		protected System.Windows.Forms.ComboBox cbb_ControllerType;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		protected System.Windows.Forms.Label lbl_encrypt;
		protected NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_encryptionKey;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel29;
		private System.Windows.Forms.Label lbl_macroFile;
		protected NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_OutputFile;
		private System.Windows.Forms.TabPage tabAdvanced;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel41;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel42;
		private System.Windows.Forms.CheckBox ck_enableDeletion;
		private System.Windows.Forms.Label lbl_deletionTime;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_expireDays;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_deletionTime;
		private System.Windows.Forms.Label lbl_expireDays;
		private System.Windows.Forms.TabPage tp_ncCollect;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel43;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel44;
		private System.Windows.Forms.GroupBox gb_Filedir;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel46;
		private System.Windows.Forms.Label lbl_journalfile;
		private System.Windows.Forms.Label lbl_requestfile;
		private System.Windows.Forms.Button btn_requestfilepath;
		private System.Windows.Forms.Button btn_journalfilepath;
		private System.Windows.Forms.TextBox tb_journalFileDirectory;
		private System.Windows.Forms.TextBox tb_RequestFileDirectory;
		private System.Windows.Forms.GroupBox gb_sourcedata;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel45;
		private System.Windows.Forms.TextBox tb_sourceFileName;
		private System.Windows.Forms.Button btn_srcFilepath;
		private System.Windows.Forms.TextBox tb_sourceFileDirectory;
		private System.Windows.Forms.Label lbl_src_filename;
		private System.Windows.Forms.Label lbl_filedir;
		private System.Windows.Forms.GroupBox gb_varaible;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel47;
		private System.Windows.Forms.TextBox tb_variableMeasurement;
		private System.Windows.Forms.TextBox tb_variableCollect;
		private System.Windows.Forms.Label lbl_collectvar;
		private System.Windows.Forms.Label lbl_measurevar;
		private System.Windows.Forms.FolderBrowserDialog folder;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
		private System.Windows.Forms.CheckBox chk_enablePCDCollect;
		private System.Windows.Forms.TabPage tp_Mtm;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel49;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel50;
		private System.Windows.Forms.CheckBox cb_enable_mtm_service;
		private System.Windows.Forms.Label lbl_mtm_ip;
		private System.Windows.Forms.Label lbl_mtm_port;
		private NCGAGE_ConfigTool.CustomControls.TextBoxWithKB tb_mtm_port;
		private System.Windows.Forms.CheckBox cb_enable_DFQ;
		private System.Windows.Forms.ComboBox cbb_mtm_ip;
		private System.Windows.Forms.Button btnShare;
		protected System.Windows.Forms.CheckBox chk_Use;

		/// <summary>
		/// The argument 6 only reserves capacity; the list starts empty and can grow past six. The
		/// per-axis arrays near the end of the field list are fixed at six entries, so their
		/// indexes only stay in range while six or fewer entries are used with them.
		/// </summary>
		protected List<AxisDef> m_axisFieldList = new List<AxisDef>(6);
		/// <summary>
		/// File name only, with no directory. It is the default value passed as the machineReadData
		/// argument of ReadMachineEx.
		/// </summary>
		protected string ReadDataFile = "MachineReadData.dat";
		/// <summary>
		/// Default controller variable numbers and offsets. They are protected and not readonly, so
		/// a derived class for a particular controller can replace any of them before macros are
		/// generated.
		/// </summary>
		protected int m_iSkipLoadOnlyEnableProbe = 9998;
		protected int m_iMVCmdStatus = 3;
		protected int m_iSV_SmallDist = 0;
		protected int m_iSV_SlowProbingSpeed = 5;
		protected int m_iSV_ToolLength = 8;
		protected int m_iBadToolNumber = 54;
		protected int m_iSV_INPZ = 1;
		protected int m_iSV_G11ENABLE = 15;
		protected int m_iSV_G11PLANE = 16;
		protected int m_iSV_G11MAJOR = 17;
		protected int m_iSV_G11MINOR = 18;
		protected int m_iSV_G11ROTATION = 19;
		protected int SV_ACTIVESPINDLE = 25;
		protected string m_safeWristRotationMarco = string.Empty;
		/// <summary>
		/// Five base numbers spaced exactly 20 apart in ascending order: m_bepposbase 5000,
		/// m_machbase 5020, m_posbase 5040, m_hitbase 5060, m_toolbase 5080. Changing one without
		/// the others can make the blocks overlap.
		/// </summary>
		protected int m_toolbase = 5080;
		protected int m_hitbase = 5060;
		protected int m_bepposbase = 5000;
		protected int m_posbase = 5040;
		protected int m_machbase = 5020;
		/// <summary>
		/// Three-element coordinate arrays, one for the main rotation center, one for the
		/// sub-spindle and one for an offset. They start as all zeros.
		/// </summary>
		protected double[] m_rotCenter = new double[3];
		protected double[] m_rotCenterSubSpindle = new double[3];
		protected double[] m_rotCenterOffset = new double[3];
		/// <summary>
		/// Status flags that start false, so a fresh form counts as neither read from the machine
		/// nor ready to upload.
		/// </summary>
		protected bool m_isReadOK = false;
		protected bool m_bUploadReady = false;
		/// <summary>
		/// G68 is the starting coordinate rotation type, matching the radio_G68 option rather than
		/// radio_G682.
		/// </summary>
		private CoordinateRotType m_coordRotType = CoordinateRotType.G68;
		/// <summary>
		/// default(eGSystemType) is the enum member with value zero.
		/// </summary>
		protected eGSystemType m_gSystemType = default(eGSystemType);
		/// <summary>
		/// The shift axis value starts at 0.0, and diameter mode for X starts off.
		/// </summary>
		protected double m_shiftAxisValue = 0d;
		protected bool m_XDiam = false;
		/// <summary>
		/// Starts false; it is private, so derived classes cannot read or clear it directly.
		/// </summary>
		private bool bAreMacrosGenerated = false;
		/// <summary>
		/// A single interpreter is created with the form and lives as long as it. It is the
		/// instance intended for GenerateMacrosEx, so any state the interpreter keeps carries over
		/// between generation runs on the same form.
		/// </summary>
		protected TclInterpreter interp = new TclInterpreter();
		private string password = string.Empty;
		private string m_vendorCode = "VENDOR_CODE_PLACEHOLDER";
		private string m_referencetoollength = string.Empty;
		/// <summary>
		/// Default number of digits after the decimal point, protected so a derived controller
		/// class can change it.
		/// </summary>
		protected int m_decimalPlaces = 4;
		private string m_sVersion = string.Empty;
		private string m_sMachineAPIVersion = string.Empty;
		protected bool m_bPelvavelMacroVariablesForMachineMaker = false;
		private string currentSelTxt = string.Empty;
		/// <summary>
		/// Selection and focus tracking state used while the user edits; all three start at empty,
		/// zero and false.
		/// </summary>
		private int _DominantIndex = 0;
		private bool m_bLoseFocus = false;
		/// <summary>
		/// Protected list that starts empty; derived classes can add entries to it.
		/// </summary>
		protected List<cboDataList> _DataList = new List<cboDataList>();
		/// <summary>
		/// Per-axis arrays with six rows. The rotation-direction flags start false, and the pivot
		/// positions start at zero.
		/// </summary>
		private bool[] m_rotDirectionsIsCW = new bool[6];
		private double[,] m_pivotPos = new double[6, 3];
		/// <summary>
		/// Default rotary axis vectors: the first three rows are the unit X, Y and Z directions,
		/// and the last three rows are zero vectors until they are set.
		/// </summary>
		private double[,] m_rotaryVector = new double[,] { { 1d, 0d, 0d }, { 0d, 1d, 0d }, { 0d, 0d, 1d }, { 0d, 0d, 0d }, { 0d, 0d, 0d }, { 0d, 0d, 0d } };

		/// <summary>
		/// Null until assigned.
		/// </summary>
		protected System.ComponentModel.IContainer components = null;

		#endregion

		#region Abstract Members

		/// <summary>
		/// Derived classes fill the form from a MachineDef here; the bool result reports whether
		/// loading succeeded.
		/// </summary>
		protected abstract bool LoadSettingsEx(CtrlrInterface.MachineDef mdef);
		/// <summary>
		/// Counterpart of LoadSettingsEx: a derived class writes its controller-specific values
		/// into the given MachineDef.
		/// </summary>
		protected abstract void SaveSettingsEx(CtrlrInterface.MachineDef mdef);
		/// <summary>
		/// Receives the form's shared TclInterpreter, the same instance held in the interp field.
		/// </summary>
		protected abstract void GenerateMacrosEx(TclInterpreter interp);
		/// <summary>
		/// Reads parameters from the controller over the chosen communication type, using
		/// machineReadData and the connection text. C# requires the implementation to assign both
		/// ctrlparams and status on every return path. The bool result tells the caller whether the
		/// read succeeded.
		/// </summary>
		protected abstract bool ReadMachineEx(string ctrlname, eCommType commType, string machineReadData, string cnntext, out ArrayList ctrlparams, out string status);
		/// <summary>
		/// Sends the named program file to the controller. The method has no return value, so the
		/// out status string is its only report.
		/// </summary>
		protected abstract void UploadProgramEx(string ctrlname, eCommType commType, string filename, string cnntext, out string status);

		#endregion

		#region Constructor

		/// <summary>
		/// The order of steps matters here. The control fields have no initializers and stay null
		/// until InitializeComponent assigns them, and every line after it touches those controls
		/// or the form's handle and size.
		/// </summary>
		public BaseConfigTool()
		{
            InitializeComponent();

            // Runs right after the controls exist, so its resource texts replace the designer
            // texts before the form is shown.
            InitialResourceString();
			// The whole form is ordered down-first first, and then tableLayoutPanel6 alone is set
			// to across-first.
			SMcMaster.TabOrderManager tabOrderManager = new SMcMaster.TabOrderManager(this);
            tabOrderManager.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.DownFirst);
            tabOrderManager.SetSchemeForControl(this.tableLayoutPanel6, TabOrderManager.TabScheme.AcrossFirst);

            // PublicDocPath is joined by plain string concatenation with no separator added, so
            // the macro folder is only nested correctly when PublicDocPath already ends with a
            // backslash. The result ends with a backslash itself, so a file name can be appended
            // directly.
            m_InstalledPath = NCGUtility.PublicDocPath;
            m_CncFilePath = NCGUtility.PublicDocPath + "Macros\\";

            // pass handle when changing to another form
			Utility.MainHandle = this.Handle;
			// Width and height are recorded once, from the client size the form has during
			// construction, before it is shown or resized.
			Utility.ScreenWidth = this.ClientSize.Width;
			Utility.ScreenHeight = this.ClientSize.Height;

            // The spindle orientation part of the form is shown only when the configured OEM
            // matches one specific OEM type; for every other OEM it is called with false.
            ShowSpindleOrientation(NCGUtility.OEM == eOEMType.Nicolet);

            // Set after InitialResourceString, so this probe-direction caption is the one that
            // stays on the wrist-at-zero group box.
            gb_wristAtZero.Text = StringRes.UI_PROBE_DIRECTION;
            // The handler is attached last, so check-state changes made earlier in construction do
            // not invoke it.
            ck_hpp.CheckedChanged += Ck_hpp_CheckedChanged;
		}
        #endregion
    }
}
