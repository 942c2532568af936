namespace NCGAGE_ConfigTool.BaseControl
{
    public abstract partial class BaseConfigTool
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_useDefault = new System.Windows.Forms.Button();
            this.btn_Load = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_ReadMachine = new System.Windows.Forms.Button();
            this.btn_Generate = new System.Windows.Forms.Button();
            this.btn_UploadProgram = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.ss_statusBar = new System.Windows.Forms.StatusStrip();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel25 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_MachineName = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.label2 = new System.Windows.Forms.Label();
            this.cbb_ControllerType = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_ethernet = new System.Windows.Forms.RadioButton();
            this.rb_other = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_ip = new System.Windows.Forms.Label();
            this.ipAddrCtrl = new IPAddressControlLib.IPAddressControl();
            this.lbl_port = new System.Windows.Forms.Label();
            this.tb_Port = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.gb_Credentials = new System.Windows.Forms.GroupBox();
            this.tlp_pwd = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_pwd_configtool = new System.Windows.Forms.Label();
            this.textBoxWithKB_Configpwd = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_pwd_NCG = new System.Windows.Forms.Label();
            this.textBoxWithKB_NCG = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_encrypt = new System.Windows.Forms.Label();
            this.tb_encryptionKey = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.tableLayoutPanel29 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_macroFile = new System.Windows.Forms.Label();
            this.tb_OutputFile = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_Inch = new System.Windows.Forms.RadioButton();
            this.rb_MM = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_department = new System.Windows.Forms.Label();
            this.tb_department = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_location = new System.Windows.Forms.Label();
            this.tb_location = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_inventory = new System.Windows.Forms.Label();
            this.tb_inventory = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_cost = new System.Windows.Forms.Label();
            this.tb_cost = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_serialNumber = new System.Windows.Forms.Label();
            this.tb_serialNumber = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            this.chk_HasCoordRotation = new System.Windows.Forms.CheckBox();
            this.radio_G68 = new System.Windows.Forms.RadioButton();
            this.radio_G682 = new System.Windows.Forms.RadioButton();
            this.rtb_coordRotMacro = new NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB();
            this.chk_toolnumberGT200 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel39 = new System.Windows.Forms.TableLayoutPanel();
            this.ck_auto = new System.Windows.Forms.CheckBox();
            this.ck_hpp = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel40 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox_twoTurret = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel_M323423 = new System.Windows.Forms.FlowLayoutPanel();
            this.rb_M323 = new System.Windows.Forms.RadioButton();
            this.rb_M423 = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_MaxTraverseFeed = new System.Windows.Forms.Label();
            this.tb_MaxTraverse = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_ProbingFeed = new System.Windows.Forms.Label();
            this.tb_ProbingFeed = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_RotarySpeed = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_toolNumAddr = new System.Windows.Forms.Label();
            this.tb_ToolNumAddr = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.label18 = new System.Windows.Forms.Label();
            this.cbb_ToolOffsetType = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_VarBase = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_SettingBase = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_ProgramNumber = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.chk_Use = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_probe = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_ProbePLCAddr = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tb_SpindlePos = new NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB();
            this.groupBoxClamp = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelClamp = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnclamp = new System.Windows.Forms.Label();
            this.txtUnclamp = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lblClamp = new System.Windows.Forms.Label();
            this.txtClamp = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_TSeriesSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.chk_ReadShiftAxis = new System.Windows.Forms.CheckBox();
            this.tb_shiftParameter = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel35 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel31 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_axisName = new System.Windows.Forms.ListBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tableLayoutPanel38 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_axisName = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.btn_createAxis = new System.Windows.Forms.Button();
            this.btn_Up = new System.Windows.Forms.Button();
            this.btn_Down = new System.Windows.Forms.Button();
            this.btn_remove = new System.Windows.Forms.Button();
            this.ch_Enable = new System.Windows.Forms.CheckBox();
            this.panelAxis = new System.Windows.Forms.Panel();
            this.tableLayoutPanel36 = new System.Windows.Forms.TableLayoutPanel();
            this.label30 = new System.Windows.Forms.Label();
            this.tb_MacroAxis = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.label48 = new System.Windows.Forms.Label();
            this.tb_OffSet = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.label51 = new System.Windows.Forms.Label();
            this.combo_AxisType = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cb_AxisEnum = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cb_ConnectType = new System.Windows.Forms.ComboBox();
            this.lbl_RTType = new System.Windows.Forms.Label();
            this.cb_rotaryType = new System.Windows.Forms.ComboBox();
            this.lbl_RTPosition = new System.Windows.Forms.Label();
            this.cb_rotaryPosition = new System.Windows.Forms.ComboBox();
            this.groupBox_limit = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_limit = new System.Windows.Forms.TableLayoutPanel();
            this.label49 = new System.Windows.Forms.Label();
            this.tb_mLimit = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.label50 = new System.Windows.Forms.Label();
            this.tb_pLimit = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.groupBox_lock = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel37 = new System.Windows.Forms.TableLayoutPanel();
            this.label52 = new System.Windows.Forms.Label();
            this.tb_Unlock = new NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB();
            this.label53 = new System.Windows.Forms.Label();
            this.tb_Lock = new NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB();
            this.groupBox_Pivot = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel30 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_PivotX = new System.Windows.Forms.Label();
            this.tb_PivotX = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.tb_ProxyPivotX = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_PivotY = new System.Windows.Forms.Label();
            this.tb_PivotY = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.tb_ProxyPivotY = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_PivotZ = new System.Windows.Forms.Label();
            this.tb_PivotZ = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.tb_ProxyPivotZ = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.groupBox_Rotate = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel32 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_RotateI = new System.Windows.Forms.Label();
            this.tb_RotateI = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_RotateJ = new System.Windows.Forms.Label();
            this.tb_RotateJ = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_RotateK = new System.Windows.Forms.Label();
            this.tb_RotateK = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.ck_Clockwise = new System.Windows.Forms.CheckBox();
            this.gb_pivot = new System.Windows.Forms.GroupBox();
            this.tlp_pivot = new System.Windows.Forms.TableLayoutPanel();
            this.label46 = new System.Windows.Forms.Label();
            this.cb_pivotType = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.tb_pivotDistance = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.tlp_referencetool = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxWithKB_refertoollength = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.gb_wristAtZero = new System.Windows.Forms.GroupBox();
            this.cb_probeDirection = new System.Windows.Forms.ComboBox();
            this.rb_G31 = new System.Windows.Forms.RadioButton();
            this.rb_G00 = new System.Windows.Forms.RadioButton();
            this.tabProbe = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.rtb_enableProbe = new NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB();
            this.label14 = new System.Windows.Forms.Label();
            this.rtb_disableProbe = new NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB();
            this.label24 = new System.Windows.Forms.Label();
            this.rtb_loadProbe = new NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB();
            this.label25 = new System.Windows.Forms.Label();
            this.rtb_moveTest = new NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB();
            this.label4 = new System.Windows.Forms.Label();
            this.rtb_startProgram = new NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB();
            this.label5 = new System.Windows.Forms.Label();
            this.rtb_endProgram = new NCGAGE_ConfigTool.CustomControls.RichTextBoxWithTB();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.gbKeyboard = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.ck_enableKeyboard = new System.Windows.Forms.CheckBox();
            this.lb_backColor = new System.Windows.Forms.Label();
            this.btn_KeyboardBackColor = new System.Windows.Forms.Button();
            this.gbCharacter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel26 = new System.Windows.Forms.TableLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.tb_fontSize = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.label21 = new System.Windows.Forms.Label();
            this.btn_fontColor = new System.Windows.Forms.Button();
            this.gbKey = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel27 = new System.Windows.Forms.TableLayoutPanel();
            this.label22 = new System.Windows.Forms.Label();
            this.tb_KeySize = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.label23 = new System.Windows.Forms.Label();
            this.btn_KeyFrameColor = new System.Windows.Forms.Button();
            this.gbBackColor = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel28 = new System.Windows.Forms.TableLayoutPanel();
            this.label26 = new System.Windows.Forms.Label();
            this.btn_normalBackColor = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.btn_hoverBackColor = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.btn_pressBackColor = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel34 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel33 = new System.Windows.Forms.TableLayoutPanel();
            this.label39 = new System.Windows.Forms.Label();
            this.lbl_US0Entity = new System.Windows.Forms.Label();
            this.btn_DetectUS0 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.lbl_US1Entity = new System.Windows.Forms.Label();
            this.btn_DetectUS1 = new System.Windows.Forms.Button();
            this.tabAdvanced = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel41 = new System.Windows.Forms.TableLayoutPanel();
            this.ck_enableDeletion = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel42 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_expireDays = new System.Windows.Forms.Label();
            this.tb_expireDays = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.lbl_deletionTime = new System.Windows.Forms.Label();
            this.tb_deletionTime = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.chk_enablePCDCollect = new System.Windows.Forms.CheckBox();
            this.tp_ncCollect = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel43 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel44 = new System.Windows.Forms.TableLayoutPanel();
            this.gb_sourcedata = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel45 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_src_filename = new System.Windows.Forms.Label();
            this.tb_sourceFileName = new System.Windows.Forms.TextBox();
            this.lbl_filedir = new System.Windows.Forms.Label();
            this.tb_sourceFileDirectory = new System.Windows.Forms.TextBox();
            this.btn_srcFilepath = new System.Windows.Forms.Button();
            this.gb_Filedir = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel46 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_journalfile = new System.Windows.Forms.Label();
            this.tb_journalFileDirectory = new System.Windows.Forms.TextBox();
            this.btn_journalfilepath = new System.Windows.Forms.Button();
            this.lbl_requestfile = new System.Windows.Forms.Label();
            this.tb_RequestFileDirectory = new System.Windows.Forms.TextBox();
            this.btn_requestfilepath = new System.Windows.Forms.Button();
            this.gb_varaible = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel47 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_measurevar = new System.Windows.Forms.Label();
            this.tb_variableMeasurement = new System.Windows.Forms.TextBox();
            this.lbl_collectvar = new System.Windows.Forms.Label();
            this.tb_variableCollect = new System.Windows.Forms.TextBox();
            this.btnShare = new System.Windows.Forms.Button();
            this.tp_Mtm = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel49 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel50 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_enable_mtm_service = new System.Windows.Forms.CheckBox();
            this.lbl_mtm_ip = new System.Windows.Forms.Label();
            this.cbb_mtm_ip = new System.Windows.Forms.ComboBox();
            this.lbl_mtm_port = new System.Windows.Forms.Label();
            this.tb_mtm_port = new NCGAGE_ConfigTool.CustomControls.TextBoxWithKB();
            this.cb_enable_DFQ = new System.Windows.Forms.CheckBox();
            this.tslbl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.opendlg = new System.Windows.Forms.OpenFileDialog();
            this.folder = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabCtrl.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.ss_statusBar.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel25.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gb_Credentials.SuspendLayout();
            this.tlp_pwd.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel29.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel24.SuspendLayout();
            this.tableLayoutPanel39.SuspendLayout();
            this.tableLayoutPanel40.SuspendLayout();
            this.flowLayoutPanel_M323423.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.gb_probe.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBoxClamp.SuspendLayout();
            this.tableLayoutPanelClamp.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.gb_TSeriesSettings.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel35.SuspendLayout();
            this.tableLayoutPanel31.SuspendLayout();
            this.tableLayoutPanel38.SuspendLayout();
            this.panelAxis.SuspendLayout();
            this.tableLayoutPanel36.SuspendLayout();
            this.groupBox_limit.SuspendLayout();
            this.tableLayoutPanel_limit.SuspendLayout();
            this.groupBox_lock.SuspendLayout();
            this.tableLayoutPanel37.SuspendLayout();
            this.groupBox_Pivot.SuspendLayout();
            this.tableLayoutPanel30.SuspendLayout();
            this.groupBox_Rotate.SuspendLayout();
            this.tableLayoutPanel32.SuspendLayout();
            this.gb_pivot.SuspendLayout();
            this.tlp_pivot.SuspendLayout();
            this.tlp_referencetool.SuspendLayout();
            this.gb_wristAtZero.SuspendLayout();
            this.tabProbe.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.gbKeyboard.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            this.gbCharacter.SuspendLayout();
            this.tableLayoutPanel26.SuspendLayout();
            this.gbKey.SuspendLayout();
            this.tableLayoutPanel27.SuspendLayout();
            this.gbBackColor.SuspendLayout();
            this.tableLayoutPanel28.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tableLayoutPanel34.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tableLayoutPanel33.SuspendLayout();
            this.tabAdvanced.SuspendLayout();
            this.tableLayoutPanel41.SuspendLayout();
            this.tableLayoutPanel42.SuspendLayout();
            this.tp_ncCollect.SuspendLayout();
            this.tableLayoutPanel43.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel44.SuspendLayout();
            this.gb_sourcedata.SuspendLayout();
            this.tableLayoutPanel45.SuspendLayout();
            this.gb_Filedir.SuspendLayout();
            this.tableLayoutPanel46.SuspendLayout();
            this.gb_varaible.SuspendLayout();
            this.tableLayoutPanel47.SuspendLayout();
            this.tp_Mtm.SuspendLayout();
            this.tableLayoutPanel49.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel50.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Controls.Add(this.tabPage2);
            this.tabCtrl.Controls.Add(this.tabPage3);
            this.tabCtrl.Controls.Add(this.tabProbe);
            this.tabCtrl.Controls.Add(this.tabPage4);
            this.tabCtrl.Controls.Add(this.tabPage6);
            this.tabCtrl.Controls.Add(this.tabAdvanced);
            this.tabCtrl.Controls.Add(this.tp_ncCollect);
            this.tabCtrl.Controls.Add(this.tp_Mtm);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.TabIndex = 0;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel10.ColumnCount = 7;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.Controls.Add(this.btn_useDefault, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.btn_Load, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.btn_Save, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.btn_ReadMachine, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.btn_Generate, 4, 0);
            this.tableLayoutPanel10.Controls.Add(this.btn_UploadProgram, 5, 0);
            this.tableLayoutPanel10.Controls.Add(this.btn_Exit, 6, 0);
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.TabIndex = 1;
            // 
            // btn_useDefault
            // 
            this.btn_useDefault.AutoSize = true;
            this.btn_useDefault.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_useDefault.UseVisualStyleBackColor = true;
            this.btn_useDefault.Name = "btn_useDefault";
            this.btn_useDefault.TabIndex = 2;
            this.btn_useDefault.Click += new System.EventHandler(this.btn_useDefault_Click);
            // 
            // btn_Load
            // 
            this.btn_Load.AutoSize = true;
            this.btn_Load.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Load.UseVisualStyleBackColor = true;
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.TabIndex = 3;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.AutoSize = true;
            this.btn_Save.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.TabIndex = 4;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_ReadMachine
            // 
            this.btn_ReadMachine.AutoSize = true;
            this.btn_ReadMachine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ReadMachine.UseVisualStyleBackColor = true;
            this.btn_ReadMachine.Name = "btn_ReadMachine";
            this.btn_ReadMachine.TabIndex = 5;
            this.btn_ReadMachine.Click += new System.EventHandler(this.btn_ReadMachine_Click);
            // 
            // btn_Generate
            // 
            this.btn_Generate.AutoSize = true;
            this.btn_Generate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Generate.UseVisualStyleBackColor = true;
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.TabIndex = 6;
            this.btn_Generate.Click += new System.EventHandler(this.btn_Generate_Click);
            // 
            // btn_UploadProgram
            // 
            this.btn_UploadProgram.AutoSize = true;
            this.btn_UploadProgram.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_UploadProgram.UseVisualStyleBackColor = true;
            this.btn_UploadProgram.Name = "btn_UploadProgram";
            this.btn_UploadProgram.TabIndex = 7;
            this.btn_UploadProgram.Click += new System.EventHandler(this.btn_UploadProgram_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.AutoSize = true;
            this.btn_Exit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.TabIndex = 8;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // ss_statusBar
            // 
            this.ss_statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslbl_status});
            this.ss_statusBar.Name = "ss_statusBar";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel25);
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.TabIndex = 9;
            // 
            // tableLayoutPanel25
            // 
            this.tableLayoutPanel25.AutoSize = true;
            this.tableLayoutPanel25.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel25.ColumnCount = 2;
            this.tableLayoutPanel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel25.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.tableLayoutPanel25.Controls.Add(this.tableLayoutPanel24, 1, 0);
            this.tableLayoutPanel25.RowCount = 1;
            this.tableLayoutPanel25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel25.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel25.Name = "tableLayoutPanel25";
            this.tableLayoutPanel25.TabIndex = 10;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.groupBox5, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel7, 0, 2);
            this.tableLayoutPanel8.RowCount = 3;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel9);
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 12;
            this.groupBox1.Text = "Controller";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.gb_Credentials, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel29, 0, 5);
            this.tableLayoutPanel9.RowCount = 6;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.TabIndex = 13;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_MachineName, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cbb_ControllerType, 1, 1);
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 15;
            // 
            // tb_MachineName
            // 
            this.tb_MachineName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MachineName.Size = new System.Drawing.Size(160, 24);
            this.tb_MachineName.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_MachineName.IsUsePwd = false;
            this.tb_MachineName.ReadOnly = false;
            this.tb_MachineName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_MachineName.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_MachineName.Wrap = false;
            this.tb_MachineName.Name = "tb_MachineName";
            this.tb_MachineName.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 17;
            // 
            // cbb_ControllerType
            // 
            this.cbb_ControllerType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbb_ControllerType.FormattingEnabled = true;
            this.cbb_ControllerType.Size = new System.Drawing.Size(160, 24);
            this.cbb_ControllerType.Name = "cbb_ControllerType";
            this.cbb_ControllerType.TabIndex = 18;
            this.cbb_ControllerType.SelectedIndexChanged += new System.EventHandler(this.cbb_ControllerType_SelectionIndexChanged);
            this.cbb_ControllerType.TextChanged += new System.EventHandler(this.cb_stackOrder_TextChanged);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.rb_ethernet, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.rb_other, 1, 0);
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.TabIndex = 19;
            // 
            // rb_ethernet
            // 
            this.rb_ethernet.AutoSize = true;
            this.rb_ethernet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_ethernet.Checked = true;
            this.rb_ethernet.Enabled = false;
            this.rb_ethernet.Name = "rb_ethernet";
            this.rb_ethernet.TabIndex = 20;
            this.rb_ethernet.CheckedChanged += new System.EventHandler(this.rb_ethernet_CheckedChanged);
            // 
            // rb_other
            // 
            this.rb_other.AutoSize = true;
            this.rb_other.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_other.Enabled = false;
            this.rb_other.Name = "rb_other";
            this.rb_other.TabIndex = 21;
            this.rb_other.Text = "Other";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.TabIndex = 22;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.lbl_ip, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.ipAddrCtrl, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbl_port, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tb_Port, 1, 1);
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.TabIndex = 23;
            // 
            // lbl_ip
            // 
            this.lbl_ip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_ip.AutoSize = true;
            this.lbl_ip.Name = "lbl_ip";
            this.lbl_ip.TabIndex = 24;
            // 
            // ipAddrCtrl
            // 
            this.ipAddrCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ipAddrCtrl.Size = new System.Drawing.Size(160, 24);
            this.ipAddrCtrl.Name = "ipAddrCtrl";
            this.ipAddrCtrl.TabIndex = 25;
            // 
            // lbl_port
            // 
            this.lbl_port.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_port.AutoSize = true;
            this.lbl_port.Name = "lbl_port";
            this.lbl_port.TabIndex = 26;
            // 
            // tb_Port
            // 
            this.tb_Port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Port.Size = new System.Drawing.Size(160, 24);
            this.tb_Port.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_Port.IsUsePwd = false;
            this.tb_Port.ReadOnly = false;
            this.tb_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Port.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_Port.Wrap = false;
            this.tb_Port.Name = "tb_Port";
            this.tb_Port.TabIndex = 27;
            this.tb_Port.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_Port.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // gb_Credentials
            // 
            this.gb_Credentials.Controls.Add(this.tlp_pwd);
            this.gb_Credentials.AutoSize = true;
            this.gb_Credentials.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_Credentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Credentials.Name = "gb_Credentials";
            this.gb_Credentials.TabIndex = 28;
            // 
            // tlp_pwd
            // 
            this.tlp_pwd.AutoSize = true;
            this.tlp_pwd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_pwd.ColumnCount = 2;
            this.tlp_pwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlp_pwd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_pwd.Controls.Add(this.lbl_pwd_configtool, 0, 0);
            this.tlp_pwd.Controls.Add(this.textBoxWithKB_Configpwd, 1, 0);
            this.tlp_pwd.Controls.Add(this.lbl_pwd_NCG, 0, 1);
            this.tlp_pwd.Controls.Add(this.textBoxWithKB_NCG, 1, 1);
            this.tlp_pwd.RowCount = 2;
            this.tlp_pwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlp_pwd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlp_pwd.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlp_pwd.Name = "tlp_pwd";
            this.tlp_pwd.TabIndex = 29;
            // 
            // lbl_pwd_configtool
            // 
            this.lbl_pwd_configtool.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_pwd_configtool.AutoSize = true;
            this.lbl_pwd_configtool.Name = "lbl_pwd_configtool";
            this.lbl_pwd_configtool.TabIndex = 30;
            this.lbl_pwd_configtool.Text = "Config tool password";
            // 
            // textBoxWithKB_Configpwd
            // 
            this.textBoxWithKB_Configpwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWithKB_Configpwd.Size = new System.Drawing.Size(160, 24);
            this.textBoxWithKB_Configpwd.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textBoxWithKB_Configpwd.ReadOnly = false;
            this.textBoxWithKB_Configpwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxWithKB_Configpwd.TextEntryMode = KeyBoard.EntryMode.Text;
            this.textBoxWithKB_Configpwd.Wrap = false;
            this.textBoxWithKB_Configpwd.IsUsePwd = true;
            this.textBoxWithKB_Configpwd.TextObject.TextChanged += new System.EventHandler(this.PWD_TextChangedEventHandler);
            this.textBoxWithKB_Configpwd.Name = "textBoxWithKB_Configpwd";
            this.textBoxWithKB_Configpwd.TabIndex = 31;
            // 
            // lbl_pwd_NCG
            // 
            this.lbl_pwd_NCG.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_pwd_NCG.AutoSize = true;
            this.lbl_pwd_NCG.Name = "lbl_pwd_NCG";
            this.lbl_pwd_NCG.TabIndex = 32;
            this.lbl_pwd_NCG.Text = "NC Gage password";
            // 
            // textBoxWithKB_NCG
            // 
            this.textBoxWithKB_NCG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWithKB_NCG.Size = new System.Drawing.Size(160, 24);
            this.textBoxWithKB_NCG.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textBoxWithKB_NCG.ReadOnly = false;
            this.textBoxWithKB_NCG.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxWithKB_NCG.TextEntryMode = KeyBoard.EntryMode.Text;
            this.textBoxWithKB_NCG.Wrap = false;
            this.textBoxWithKB_NCG.IsUsePwd = true;
            this.textBoxWithKB_NCG.TextObject.TextChanged += new System.EventHandler(this.PWD_TextChangedEventHandler);
            this.textBoxWithKB_NCG.Name = "textBoxWithKB_NCG";
            this.textBoxWithKB_NCG.TabIndex = 33;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lbl_encrypt, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_encryptionKey, 1, 0);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.TabIndex = 34;
            // 
            // lbl_encrypt
            // 
            this.lbl_encrypt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_encrypt.AutoSize = true;
            this.lbl_encrypt.Visible = false;
            this.lbl_encrypt.Name = "lbl_encrypt";
            this.lbl_encrypt.TabIndex = 35;
            // 
            // tb_encryptionKey
            // 
            this.tb_encryptionKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_encryptionKey.Size = new System.Drawing.Size(160, 24);
            this.tb_encryptionKey.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_encryptionKey.IsUsePwd = false;
            this.tb_encryptionKey.ReadOnly = false;
            this.tb_encryptionKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_encryptionKey.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_encryptionKey.Wrap = false;
            this.tb_encryptionKey.Visible = false;
            this.tb_encryptionKey.Name = "tb_encryptionKey";
            this.tb_encryptionKey.TabIndex = 36;
            // 
            // tableLayoutPanel29
            // 
            this.tableLayoutPanel29.AutoSize = true;
            this.tableLayoutPanel29.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel29.ColumnCount = 2;
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel29.Controls.Add(this.lbl_macroFile, 0, 0);
            this.tableLayoutPanel29.Controls.Add(this.tb_OutputFile, 1, 0);
            this.tableLayoutPanel29.RowCount = 1;
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel29.Name = "tableLayoutPanel29";
            this.tableLayoutPanel29.TabIndex = 37;
            // 
            // lbl_macroFile
            // 
            this.lbl_macroFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_macroFile.AutoSize = true;
            this.lbl_macroFile.Name = "lbl_macroFile";
            this.lbl_macroFile.TabIndex = 38;
            // 
            // tb_OutputFile
            // 
            this.tb_OutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_OutputFile.Size = new System.Drawing.Size(160, 24);
            this.tb_OutputFile.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_OutputFile.IsUsePwd = false;
            this.tb_OutputFile.ReadOnly = false;
            this.tb_OutputFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_OutputFile.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_OutputFile.Wrap = false;
            this.tb_OutputFile.Name = "tb_OutputFile";
            this.tb_OutputFile.TabIndex = 39;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tableLayoutPanel1);
            this.groupBox5.AutoSize = true;
            this.groupBox5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabIndex = 40;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.rb_Inch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rb_MM, 1, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 41;
            // 
            // rb_Inch
            // 
            this.rb_Inch.AutoSize = true;
            this.rb_Inch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_Inch.Name = "rb_Inch";
            this.rb_Inch.TabIndex = 42;
            this.rb_Inch.Text = "Inch";
            // 
            // rb_MM
            // 
            this.rb_MM.AutoSize = true;
            this.rb_MM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_MM.Checked = true;
            this.rb_MM.Name = "rb_MM";
            this.rb_MM.TabIndex = 43;
            this.rb_MM.Text = "mm";
            this.rb_MM.CheckedChanged += new System.EventHandler(this.rb_MM_CheckedChanged);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.lbl_department, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tb_department, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.lbl_location, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.tb_location, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.lbl_inventory, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.tb_inventory, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.lbl_cost, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.tb_cost, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.lbl_serialNumber, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.tb_serialNumber, 1, 4);
            this.tableLayoutPanel7.RowCount = 5;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.TabIndex = 44;
            // 
            // lbl_department
            // 
            this.lbl_department.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_department.AutoSize = true;
            this.lbl_department.Name = "lbl_department";
            this.lbl_department.TabIndex = 45;
            // 
            // tb_department
            // 
            this.tb_department.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_department.Size = new System.Drawing.Size(160, 24);
            this.tb_department.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_department.IsUsePwd = false;
            this.tb_department.ReadOnly = false;
            this.tb_department.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_department.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_department.Wrap = false;
            this.tb_department.Name = "tb_department";
            this.tb_department.TabIndex = 46;
            // 
            // lbl_location
            // 
            this.lbl_location.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_location.AutoSize = true;
            this.lbl_location.Name = "lbl_location";
            this.lbl_location.TabIndex = 47;
            // 
            // tb_location
            // 
            this.tb_location.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_location.Size = new System.Drawing.Size(160, 24);
            this.tb_location.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_location.IsUsePwd = false;
            this.tb_location.ReadOnly = false;
            this.tb_location.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_location.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_location.Wrap = false;
            this.tb_location.Name = "tb_location";
            this.tb_location.TabIndex = 48;
            // 
            // lbl_inventory
            // 
            this.lbl_inventory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_inventory.AutoSize = true;
            this.lbl_inventory.Name = "lbl_inventory";
            this.lbl_inventory.TabIndex = 49;
            // 
            // tb_inventory
            // 
            this.tb_inventory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_inventory.Size = new System.Drawing.Size(160, 24);
            this.tb_inventory.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_inventory.IsUsePwd = false;
            this.tb_inventory.ReadOnly = false;
            this.tb_inventory.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_inventory.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_inventory.Wrap = false;
            this.tb_inventory.Name = "tb_inventory";
            this.tb_inventory.TabIndex = 50;
            // 
            // lbl_cost
            // 
            this.lbl_cost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_cost.AutoSize = true;
            this.lbl_cost.Name = "lbl_cost";
            this.lbl_cost.TabIndex = 51;
            // 
            // tb_cost
            // 
            this.tb_cost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_cost.Size = new System.Drawing.Size(160, 24);
            this.tb_cost.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_cost.IsUsePwd = false;
            this.tb_cost.ReadOnly = false;
            this.tb_cost.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_cost.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_cost.Wrap = false;
            this.tb_cost.Name = "tb_cost";
            this.tb_cost.TabIndex = 52;
            // 
            // lbl_serialNumber
            // 
            this.lbl_serialNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_serialNumber.AutoSize = true;
            this.lbl_serialNumber.Name = "lbl_serialNumber";
            this.lbl_serialNumber.TabIndex = 53;
            // 
            // tb_serialNumber
            // 
            this.tb_serialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_serialNumber.Size = new System.Drawing.Size(160, 24);
            this.tb_serialNumber.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_serialNumber.IsUsePwd = false;
            this.tb_serialNumber.ReadOnly = false;
            this.tb_serialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_serialNumber.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_serialNumber.Wrap = false;
            this.tb_serialNumber.Name = "tb_serialNumber";
            this.tb_serialNumber.TabIndex = 54;
            // 
            // tableLayoutPanel24
            // 
            this.tableLayoutPanel24.AutoSize = true;
            this.tableLayoutPanel24.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel24.ColumnCount = 1;
            this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel24.Controls.Add(this.chk_HasCoordRotation, 0, 0);
            this.tableLayoutPanel24.Controls.Add(this.radio_G68, 0, 1);
            this.tableLayoutPanel24.Controls.Add(this.radio_G682, 0, 2);
            this.tableLayoutPanel24.Controls.Add(this.rtb_coordRotMacro, 0, 3);
            this.tableLayoutPanel24.Controls.Add(this.chk_toolnumberGT200, 0, 4);
            this.tableLayoutPanel24.Controls.Add(this.tableLayoutPanel39, 0, 5);
            this.tableLayoutPanel24.Controls.Add(this.tableLayoutPanel40, 0, 6);
            this.tableLayoutPanel24.RowCount = 7;
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel24.Name = "tableLayoutPanel24";
            this.tableLayoutPanel24.TabIndex = 55;
            // 
            // chk_HasCoordRotation
            // 
            this.chk_HasCoordRotation.AutoSize = true;
            this.chk_HasCoordRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk_HasCoordRotation.Name = "chk_HasCoordRotation";
            this.chk_HasCoordRotation.TabIndex = 56;
            this.chk_HasCoordRotation.CheckedChanged += new System.EventHandler(this.chk_HasG68_CheckedChanged);
            // 
            // radio_G68
            // 
            this.radio_G68.AutoSize = true;
            this.radio_G68.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radio_G68.Checked = true;
            this.radio_G68.Name = "radio_G68";
            this.radio_G68.TabIndex = 57;
            this.radio_G68.Text = "G68";
            this.radio_G68.CheckedChanged += new System.EventHandler(this.radio_G68_CheckedChanged);
            // 
            // radio_G682
            // 
            this.radio_G682.AutoSize = true;
            this.radio_G682.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radio_G682.Name = "radio_G682";
            this.radio_G682.TabIndex = 58;
            this.radio_G682.Text = "G68.2";
            this.radio_G682.CheckedChanged += new System.EventHandler(this.radio_G682_CheckedChanged);
            // 
            // rtb_coordRotMacro
            // 
            this.rtb_coordRotMacro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_coordRotMacro.Size = new System.Drawing.Size(320, 96);
            this.rtb_coordRotMacro.Name = "rtb_coordRotMacro";
            this.rtb_coordRotMacro.TabIndex = 59;
            // 
            // chk_toolnumberGT200
            // 
            this.chk_toolnumberGT200.AutoSize = true;
            this.chk_toolnumberGT200.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk_toolnumberGT200.Name = "chk_toolnumberGT200";
            this.chk_toolnumberGT200.TabIndex = 60;
            // 
            // tableLayoutPanel39
            // 
            this.tableLayoutPanel39.AutoSize = true;
            this.tableLayoutPanel39.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel39.ColumnCount = 2;
            this.tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel39.Controls.Add(this.ck_auto, 0, 0);
            this.tableLayoutPanel39.Controls.Add(this.ck_hpp, 1, 0);
            this.tableLayoutPanel39.RowCount = 1;
            this.tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel39.Name = "tableLayoutPanel39";
            this.tableLayoutPanel39.TabIndex = 61;
            // 
            // ck_auto
            // 
            this.ck_auto.AutoSize = true;
            this.ck_auto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_auto.Name = "ck_auto";
            this.ck_auto.TabIndex = 62;
            // 
            // ck_hpp
            // 
            this.ck_hpp.AutoSize = true;
            this.ck_hpp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_hpp.Name = "ck_hpp";
            this.ck_hpp.TabIndex = 63;
            // 
            // tableLayoutPanel40
            // 
            this.tableLayoutPanel40.AutoSize = true;
            this.tableLayoutPanel40.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel40.ColumnCount = 2;
            this.tableLayoutPanel40.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel40.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel40.Controls.Add(this.checkBox_twoTurret, 0, 0);
            this.tableLayoutPanel40.Controls.Add(this.flowLayoutPanel_M323423, 1, 0);
            this.tableLayoutPanel40.RowCount = 1;
            this.tableLayoutPanel40.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel40.Name = "tableLayoutPanel40";
            this.tableLayoutPanel40.TabIndex = 64;
            // 
            // checkBox_twoTurret
            // 
            this.checkBox_twoTurret.AutoSize = true;
            this.checkBox_twoTurret.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_twoTurret.Name = "checkBox_twoTurret";
            this.checkBox_twoTurret.TabIndex = 65;
            // 
            // flowLayoutPanel_M323423
            // 
            this.flowLayoutPanel_M323423.Controls.Add(this.rb_M323);
            this.flowLayoutPanel_M323423.Controls.Add(this.rb_M423);
            this.flowLayoutPanel_M323423.AutoSize = true;
            this.flowLayoutPanel_M323423.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_M323423.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_M323423.Name = "flowLayoutPanel_M323423";
            this.flowLayoutPanel_M323423.TabIndex = 66;
            // 
            // rb_M323
            // 
            this.rb_M323.AutoSize = true;
            this.rb_M323.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_M323.Name = "rb_M323";
            this.rb_M323.TabIndex = 67;
            this.rb_M323.Text = "M323";
            this.rb_M323.CheckedChanged += new System.EventHandler(this.rb_M323_M423_CheckedChanged);
            // 
            // rb_M423
            // 
            this.rb_M423.AutoSize = true;
            this.rb_M423.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_M423.Name = "rb_M423";
            this.rb_M423.TabIndex = 68;
            this.rb_M423.Text = "M423";
            this.rb_M423.CheckedChanged += new System.EventHandler(this.rb_M423_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel14);
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.TabIndex = 69;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.AutoSize = true;
            this.tableLayoutPanel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel18, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel16, 1, 0);
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.TabIndex = 70;
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.AutoSize = true;
            this.tableLayoutPanel18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel18.ColumnCount = 1;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.groupBox7, 0, 1);
            this.tableLayoutPanel18.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel18.Controls.Add(this.tableLayoutPanel19, 0, 3);
            this.tableLayoutPanel18.RowCount = 4;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.TabIndex = 71;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel11);
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 72;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.AutoSize = true;
            this.tableLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.lbl_MaxTraverseFeed, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.tb_MaxTraverse, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.lbl_ProbingFeed, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.tb_ProbingFeed, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.tb_RotarySpeed, 1, 2);
            this.tableLayoutPanel11.RowCount = 3;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.TabIndex = 73;
            // 
            // lbl_MaxTraverseFeed
            // 
            this.lbl_MaxTraverseFeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_MaxTraverseFeed.AutoSize = true;
            this.lbl_MaxTraverseFeed.Name = "lbl_MaxTraverseFeed";
            this.lbl_MaxTraverseFeed.TabIndex = 74;
            // 
            // tb_MaxTraverse
            // 
            this.tb_MaxTraverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MaxTraverse.Size = new System.Drawing.Size(160, 24);
            this.tb_MaxTraverse.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_MaxTraverse.IsUsePwd = false;
            this.tb_MaxTraverse.ReadOnly = false;
            this.tb_MaxTraverse.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_MaxTraverse.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_MaxTraverse.Wrap = false;
            this.tb_MaxTraverse.Name = "tb_MaxTraverse";
            this.tb_MaxTraverse.TabIndex = 75;
            this.tb_MaxTraverse.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_MaxTraverse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForPositive);
            this.tb_MaxTraverse.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // lbl_ProbingFeed
            // 
            this.lbl_ProbingFeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_ProbingFeed.AutoSize = true;
            this.lbl_ProbingFeed.Name = "lbl_ProbingFeed";
            this.lbl_ProbingFeed.TabIndex = 76;
            // 
            // tb_ProbingFeed
            // 
            this.tb_ProbingFeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ProbingFeed.Size = new System.Drawing.Size(160, 24);
            this.tb_ProbingFeed.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_ProbingFeed.IsUsePwd = false;
            this.tb_ProbingFeed.ReadOnly = false;
            this.tb_ProbingFeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_ProbingFeed.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_ProbingFeed.Wrap = false;
            this.tb_ProbingFeed.Name = "tb_ProbingFeed";
            this.tb_ProbingFeed.TabIndex = 77;
            this.tb_ProbingFeed.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_ProbingFeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForPositive);
            this.tb_ProbingFeed.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.TabIndex = 78;
            // 
            // tb_RotarySpeed
            // 
            this.tb_RotarySpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_RotarySpeed.Size = new System.Drawing.Size(160, 24);
            this.tb_RotarySpeed.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_RotarySpeed.IsUsePwd = false;
            this.tb_RotarySpeed.ReadOnly = false;
            this.tb_RotarySpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_RotarySpeed.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_RotarySpeed.Wrap = false;
            this.tb_RotarySpeed.Name = "tb_RotarySpeed";
            this.tb_RotarySpeed.TabIndex = 79;
            this.tb_RotarySpeed.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_RotarySpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForPositive);
            this.tb_RotarySpeed.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.tableLayoutPanel21);
            this.groupBox7.AutoSize = true;
            this.groupBox7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabIndex = 80;
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.AutoSize = true;
            this.tableLayoutPanel21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel21.ColumnCount = 2;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.Controls.Add(this.lbl_toolNumAddr, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.tb_ToolNumAddr, 1, 0);
            this.tableLayoutPanel21.Controls.Add(this.label18, 0, 1);
            this.tableLayoutPanel21.Controls.Add(this.cbb_ToolOffsetType, 1, 1);
            this.tableLayoutPanel21.RowCount = 2;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.TabIndex = 81;
            // 
            // lbl_toolNumAddr
            // 
            this.lbl_toolNumAddr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_toolNumAddr.AutoSize = true;
            this.lbl_toolNumAddr.Name = "lbl_toolNumAddr";
            this.lbl_toolNumAddr.TabIndex = 82;
            // 
            // tb_ToolNumAddr
            // 
            this.tb_ToolNumAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ToolNumAddr.Size = new System.Drawing.Size(160, 24);
            this.tb_ToolNumAddr.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_ToolNumAddr.IsUsePwd = false;
            this.tb_ToolNumAddr.ReadOnly = false;
            this.tb_ToolNumAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_ToolNumAddr.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_ToolNumAddr.Wrap = false;
            this.tb_ToolNumAddr.Name = "tb_ToolNumAddr";
            this.tb_ToolNumAddr.TabIndex = 83;
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.TabIndex = 84;
            // 
            // cbb_ToolOffsetType
            // 
            this.cbb_ToolOffsetType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbb_ToolOffsetType.FormattingEnabled = true;
            this.cbb_ToolOffsetType.Size = new System.Drawing.Size(160, 24);
            this.cbb_ToolOffsetType.Name = "cbb_ToolOffsetType";
            this.cbb_ToolOffsetType.TabIndex = 85;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel12);
            this.groupBox3.AutoSize = true;
            this.groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 86;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.tb_VarBase, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.tb_SettingBase, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.tb_ProgramNumber, 1, 2);
            this.tableLayoutPanel12.Controls.Add(this.chk_Use, 0, 3);
            this.tableLayoutPanel12.SetColumnSpan(this.chk_Use, 2);
            this.tableLayoutPanel12.RowCount = 4;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.TabIndex = 87;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.TabIndex = 88;
            // 
            // tb_VarBase
            // 
            this.tb_VarBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_VarBase.Size = new System.Drawing.Size(160, 24);
            this.tb_VarBase.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_VarBase.IsUsePwd = false;
            this.tb_VarBase.ReadOnly = false;
            this.tb_VarBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_VarBase.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_VarBase.Wrap = false;
            this.tb_VarBase.Name = "tb_VarBase";
            this.tb_VarBase.TabIndex = 89;
            this.tb_VarBase.TextChanged += new System.EventHandler(this.tb_VarBase_TextChanged);
            this.tb_VarBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_VarBase.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.TabIndex = 90;
            // 
            // tb_SettingBase
            // 
            this.tb_SettingBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SettingBase.Size = new System.Drawing.Size(160, 24);
            this.tb_SettingBase.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_SettingBase.IsUsePwd = false;
            this.tb_SettingBase.ReadOnly = false;
            this.tb_SettingBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_SettingBase.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_SettingBase.Wrap = false;
            this.tb_SettingBase.Name = "tb_SettingBase";
            this.tb_SettingBase.TabIndex = 91;
            this.tb_SettingBase.TextChanged += new System.EventHandler(this.tb_SettingBase_TextChanged);
            this.tb_SettingBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_SettingBase.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.TabIndex = 92;
            // 
            // tb_ProgramNumber
            // 
            this.tb_ProgramNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ProgramNumber.Size = new System.Drawing.Size(160, 24);
            this.tb_ProgramNumber.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_ProgramNumber.IsUsePwd = false;
            this.tb_ProgramNumber.ReadOnly = false;
            this.tb_ProgramNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_ProgramNumber.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_ProgramNumber.Wrap = false;
            this.tb_ProgramNumber.Name = "tb_ProgramNumber";
            this.tb_ProgramNumber.TabIndex = 93;
            this.tb_ProgramNumber.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_ProgramNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_ProgramNumber.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // chk_Use
            // 
            this.chk_Use.AutoSize = true;
            this.chk_Use.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk_Use.Name = "chk_Use";
            this.chk_Use.TabIndex = 94;
            this.chk_Use.CheckedChanged += new System.EventHandler(this.chk_Use_CheckedChanged);
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.AutoSize = true;
            this.tableLayoutPanel19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel19.ColumnCount = 1;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel19.Controls.Add(this.gb_probe, 0, 0);
            this.tableLayoutPanel19.RowCount = 1;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.TabIndex = 95;
            // 
            // gb_probe
            // 
            this.gb_probe.Controls.Add(this.tableLayoutPanel13);
            this.gb_probe.AutoSize = true;
            this.gb_probe.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_probe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_probe.Name = "gb_probe";
            this.gb_probe.TabIndex = 96;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.tb_ProbePLCAddr, 1, 0);
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.TabIndex = 97;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            this.label15.TabIndex = 98;
            // 
            // tb_ProbePLCAddr
            // 
            this.tb_ProbePLCAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ProbePLCAddr.Size = new System.Drawing.Size(160, 24);
            this.tb_ProbePLCAddr.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_ProbePLCAddr.IsUsePwd = false;
            this.tb_ProbePLCAddr.ReadOnly = false;
            this.tb_ProbePLCAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_ProbePLCAddr.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_ProbePLCAddr.Wrap = false;
            this.tb_ProbePLCAddr.Name = "tb_ProbePLCAddr";
            this.tb_ProbePLCAddr.TabIndex = 99;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.AutoSize = true;
            this.tableLayoutPanel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel16.ColumnCount = 1;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.Controls.Add(this.groupBox9, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.groupBoxClamp, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.tableLayoutPanel15, 0, 2);
            this.tableLayoutPanel16.RowCount = 3;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.TabIndex = 100;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.tb_SpindlePos);
            this.groupBox9.AutoSize = true;
            this.groupBox9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabIndex = 101;
            // 
            // tb_SpindlePos
            // 
            this.tb_SpindlePos.Size = new System.Drawing.Size(320, 96);
            this.tb_SpindlePos.Dock = System.Windows.Forms.DockStyle.Top;
            this.tb_SpindlePos.Name = "tb_SpindlePos";
            this.tb_SpindlePos.TabIndex = 102;
            // 
            // groupBoxClamp
            // 
            this.groupBoxClamp.Controls.Add(this.tableLayoutPanelClamp);
            this.groupBoxClamp.AutoSize = true;
            this.groupBoxClamp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxClamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxClamp.Name = "groupBoxClamp";
            this.groupBoxClamp.TabIndex = 103;
            // 
            // tableLayoutPanelClamp
            // 
            this.tableLayoutPanelClamp.AutoSize = true;
            this.tableLayoutPanelClamp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelClamp.ColumnCount = 2;
            this.tableLayoutPanelClamp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelClamp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelClamp.Controls.Add(this.lblUnclamp, 0, 0);
            this.tableLayoutPanelClamp.Controls.Add(this.txtUnclamp, 1, 0);
            this.tableLayoutPanelClamp.Controls.Add(this.lblClamp, 0, 1);
            this.tableLayoutPanelClamp.Controls.Add(this.txtClamp, 1, 1);
            this.tableLayoutPanelClamp.RowCount = 2;
            this.tableLayoutPanelClamp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelClamp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelClamp.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelClamp.Name = "tableLayoutPanelClamp";
            this.tableLayoutPanelClamp.TabIndex = 104;
            // 
            // lblUnclamp
            // 
            this.lblUnclamp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUnclamp.AutoSize = true;
            this.lblUnclamp.Name = "lblUnclamp";
            this.lblUnclamp.TabIndex = 105;
            // 
            // txtUnclamp
            // 
            this.txtUnclamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUnclamp.Size = new System.Drawing.Size(160, 24);
            this.txtUnclamp.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUnclamp.IsUsePwd = false;
            this.txtUnclamp.ReadOnly = false;
            this.txtUnclamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUnclamp.TextEntryMode = KeyBoard.EntryMode.Text;
            this.txtUnclamp.Wrap = false;
            this.txtUnclamp.Name = "txtUnclamp";
            this.txtUnclamp.TabIndex = 106;
            // 
            // lblClamp
            // 
            this.lblClamp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblClamp.AutoSize = true;
            this.lblClamp.Name = "lblClamp";
            this.lblClamp.TabIndex = 107;
            // 
            // txtClamp
            // 
            this.txtClamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClamp.Size = new System.Drawing.Size(160, 24);
            this.txtClamp.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtClamp.IsUsePwd = false;
            this.txtClamp.ReadOnly = false;
            this.txtClamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtClamp.TextEntryMode = KeyBoard.EntryMode.Text;
            this.txtClamp.Wrap = false;
            this.txtClamp.Name = "txtClamp";
            this.txtClamp.TabIndex = 108;
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.AutoSize = true;
            this.tableLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Controls.Add(this.gb_TSeriesSettings, 0, 0);
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.TabIndex = 109;
            // 
            // gb_TSeriesSettings
            // 
            this.gb_TSeriesSettings.Controls.Add(this.tableLayoutPanel20);
            this.gb_TSeriesSettings.AutoSize = true;
            this.gb_TSeriesSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_TSeriesSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_TSeriesSettings.Name = "gb_TSeriesSettings";
            this.gb_TSeriesSettings.TabIndex = 110;
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.AutoSize = true;
            this.tableLayoutPanel20.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel20.ColumnCount = 2;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel20.Controls.Add(this.chk_ReadShiftAxis, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.tb_shiftParameter, 1, 0);
            this.tableLayoutPanel20.RowCount = 1;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.TabIndex = 111;
            // 
            // chk_ReadShiftAxis
            // 
            this.chk_ReadShiftAxis.AutoSize = true;
            this.chk_ReadShiftAxis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk_ReadShiftAxis.Name = "chk_ReadShiftAxis";
            this.chk_ReadShiftAxis.TabIndex = 112;
            this.chk_ReadShiftAxis.CheckedChanged += new System.EventHandler(this.chk_ReadShiftAxis_CheckedChanged);
            // 
            // tb_shiftParameter
            // 
            this.tb_shiftParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_shiftParameter.Size = new System.Drawing.Size(160, 24);
            this.tb_shiftParameter.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_shiftParameter.IsUsePwd = false;
            this.tb_shiftParameter.ReadOnly = false;
            this.tb_shiftParameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_shiftParameter.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_shiftParameter.Wrap = false;
            this.tb_shiftParameter.Name = "tb_shiftParameter";
            this.tb_shiftParameter.TabIndex = 113;
            this.tb_shiftParameter.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_shiftParameter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_shiftParameter.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tableLayoutPanel35);
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.TabIndex = 114;
            // 
            // tableLayoutPanel35
            // 
            this.tableLayoutPanel35.AutoSize = true;
            this.tableLayoutPanel35.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel35.ColumnCount = 2;
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel35.Controls.Add(this.tableLayoutPanel31, 0, 0);
            this.tableLayoutPanel35.Controls.Add(this.panelAxis, 1, 0);
            this.tableLayoutPanel35.RowCount = 1;
            this.tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel35.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel35.Name = "tableLayoutPanel35";
            this.tableLayoutPanel35.TabIndex = 115;
            // 
            // tableLayoutPanel31
            // 
            this.tableLayoutPanel31.AutoSize = true;
            this.tableLayoutPanel31.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel31.ColumnCount = 1;
            this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel31.Controls.Add(this.cb_axisName, 0, 0);
            this.tableLayoutPanel31.Controls.Add(this.label29, 0, 1);
            this.tableLayoutPanel31.Controls.Add(this.tableLayoutPanel38, 0, 2);
            this.tableLayoutPanel31.Controls.Add(this.ch_Enable, 0, 3);
            this.tableLayoutPanel31.RowCount = 4;
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel31.Name = "tableLayoutPanel31";
            this.tableLayoutPanel31.TabIndex = 116;
            // 
            // cb_axisName
            // 
            this.cb_axisName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_axisName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_axisName.FormattingEnabled = true;
            this.cb_axisName.ItemHeight = 24;
            this.cb_axisName.Size = new System.Drawing.Size(160, 244);
            this.cb_axisName.Name = "cb_axisName";
            this.cb_axisName.TabIndex = 117;
            this.cb_axisName.SelectedIndexChanged += new System.EventHandler(this.cb_axisName_SelectedIndexChanged);
            this.cb_axisName.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cb_axisName_DrawItem);
            this.cb_axisName.DoubleClick += new System.EventHandler(this.cb_axisName_DoubleClick);
            this.cb_axisName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_axisName_KeyDown);
            this.cb_axisName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_axisName_KeyPress);
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label29.AutoSize = true;
            this.label29.Name = "label29";
            this.label29.TabIndex = 118;
            this.label29.Text = "Axis";
            // 
            // tableLayoutPanel38
            // 
            this.tableLayoutPanel38.AutoSize = true;
            this.tableLayoutPanel38.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel38.ColumnCount = 2;
            this.tableLayoutPanel38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel38.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel38.Controls.Add(this.tb_axisName, 0, 0);
            this.tableLayoutPanel38.Controls.Add(this.btn_createAxis, 1, 0);
            this.tableLayoutPanel38.Controls.Add(this.btn_Up, 0, 1);
            this.tableLayoutPanel38.Controls.Add(this.btn_Down, 1, 1);
            this.tableLayoutPanel38.Controls.Add(this.btn_remove, 0, 2);
            this.tableLayoutPanel38.RowCount = 3;
            this.tableLayoutPanel38.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel38.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel38.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel38.Name = "tableLayoutPanel38";
            this.tableLayoutPanel38.TabIndex = 119;
            // 
            // tb_axisName
            // 
            this.tb_axisName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_axisName.Size = new System.Drawing.Size(160, 24);
            this.tb_axisName.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_axisName.IsUsePwd = false;
            this.tb_axisName.ReadOnly = false;
            this.tb_axisName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_axisName.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_axisName.Wrap = false;
            this.tb_axisName.Name = "tb_axisName";
            this.tb_axisName.TabIndex = 120;
            // 
            // btn_createAxis
            // 
            this.btn_createAxis.AutoSize = true;
            this.btn_createAxis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_createAxis.UseVisualStyleBackColor = true;
            this.btn_createAxis.Name = "btn_createAxis";
            this.btn_createAxis.TabIndex = 121;
            this.btn_createAxis.Click += new System.EventHandler(this.btn_createAxis_Click);
            // 
            // btn_Up
            // 
            this.btn_Up.AutoSize = true;
            this.btn_Up.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.TabIndex = 122;
            this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
            // 
            // btn_Down
            // 
            this.btn_Down.AutoSize = true;
            this.btn_Down.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.TabIndex = 123;
            this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
            // 
            // btn_remove
            // 
            this.btn_remove.AutoSize = true;
            this.btn_remove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_remove.UseVisualStyleBackColor = true;
            this.btn_remove.Name = "btn_remove";
            this.btn_remove.TabIndex = 124;
            this.btn_remove.Click += new System.EventHandler(this.btn_remove_Click);
            // 
            // ch_Enable
            // 
            this.ch_Enable.AutoSize = true;
            this.ch_Enable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ch_Enable.Name = "ch_Enable";
            this.ch_Enable.TabIndex = 125;
            this.ch_Enable.CheckedChanged += new System.EventHandler(this.ch_Enable_CheckedChanged);
            // 
            // panelAxis
            // 
            this.panelAxis.Controls.Add(this.tableLayoutPanel36);
            this.panelAxis.AutoScroll = true;
            this.panelAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAxis.Size = new System.Drawing.Size(480, 420);
            this.panelAxis.Name = "panelAxis";
            this.panelAxis.TabIndex = 126;
            // 
            // tableLayoutPanel36
            // 
            this.tableLayoutPanel36.AutoSize = true;
            this.tableLayoutPanel36.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel36.ColumnCount = 2;
            this.tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel36.Controls.Add(this.label30, 0, 0);
            this.tableLayoutPanel36.Controls.Add(this.tb_MacroAxis, 1, 0);
            this.tableLayoutPanel36.Controls.Add(this.label48, 0, 1);
            this.tableLayoutPanel36.Controls.Add(this.tb_OffSet, 1, 1);
            this.tableLayoutPanel36.Controls.Add(this.label51, 0, 2);
            this.tableLayoutPanel36.Controls.Add(this.combo_AxisType, 1, 2);
            this.tableLayoutPanel36.Controls.Add(this.label47, 0, 3);
            this.tableLayoutPanel36.Controls.Add(this.cb_AxisEnum, 1, 3);
            this.tableLayoutPanel36.Controls.Add(this.label54, 0, 4);
            this.tableLayoutPanel36.Controls.Add(this.cb_ConnectType, 1, 4);
            this.tableLayoutPanel36.Controls.Add(this.lbl_RTType, 0, 5);
            this.tableLayoutPanel36.Controls.Add(this.cb_rotaryType, 1, 5);
            this.tableLayoutPanel36.Controls.Add(this.lbl_RTPosition, 0, 6);
            this.tableLayoutPanel36.Controls.Add(this.cb_rotaryPosition, 1, 6);
            this.tableLayoutPanel36.Controls.Add(this.groupBox_limit, 0, 7);
            this.tableLayoutPanel36.SetColumnSpan(this.groupBox_limit, 2);
            this.tableLayoutPanel36.Controls.Add(this.groupBox_lock, 0, 8);
            this.tableLayoutPanel36.SetColumnSpan(this.groupBox_lock, 2);
            this.tableLayoutPanel36.Controls.Add(this.groupBox_Pivot, 0, 9);
            this.tableLayoutPanel36.SetColumnSpan(this.groupBox_Pivot, 2);
            this.tableLayoutPanel36.Controls.Add(this.groupBox_Rotate, 0, 10);
            this.tableLayoutPanel36.SetColumnSpan(this.groupBox_Rotate, 2);
            this.tableLayoutPanel36.Controls.Add(this.gb_pivot, 0, 11);
            this.tableLayoutPanel36.SetColumnSpan(this.gb_pivot, 2);
            this.tableLayoutPanel36.Controls.Add(this.gb_wristAtZero, 0, 12);
            this.tableLayoutPanel36.SetColumnSpan(this.gb_wristAtZero, 2);
            this.tableLayoutPanel36.RowCount = 13;
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel36.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel36.Name = "tableLayoutPanel36";
            this.tableLayoutPanel36.TabIndex = 127;
            // 
            // label30
            // 
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label30.AutoSize = true;
            this.label30.Name = "label30";
            this.label30.TabIndex = 128;
            // 
            // tb_MacroAxis
            // 
            this.tb_MacroAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacroAxis.Size = new System.Drawing.Size(160, 24);
            this.tb_MacroAxis.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_MacroAxis.IsUsePwd = false;
            this.tb_MacroAxis.ReadOnly = false;
            this.tb_MacroAxis.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_MacroAxis.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_MacroAxis.Wrap = false;
            this.tb_MacroAxis.Name = "tb_MacroAxis";
            this.tb_MacroAxis.TabIndex = 129;
            this.tb_MacroAxis.TextChanged += new System.EventHandler(this.tb_MacroAxis_TextChangedEventHandler);
            // 
            // label48
            // 
            this.label48.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label48.AutoSize = true;
            this.label48.Name = "label48";
            this.label48.TabIndex = 130;
            // 
            // tb_OffSet
            // 
            this.tb_OffSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_OffSet.Size = new System.Drawing.Size(160, 24);
            this.tb_OffSet.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_OffSet.IsUsePwd = false;
            this.tb_OffSet.ReadOnly = false;
            this.tb_OffSet.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_OffSet.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_OffSet.Wrap = false;
            this.tb_OffSet.Name = "tb_OffSet";
            this.tb_OffSet.TabIndex = 131;
            this.tb_OffSet.TextChanged += new System.EventHandler(this.tb_OffSet_TextChangedEventHandler);
            this.tb_OffSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_OffSet.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label51
            // 
            this.label51.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label51.AutoSize = true;
            this.label51.Name = "label51";
            this.label51.TabIndex = 132;
            // 
            // combo_AxisType
            // 
            this.combo_AxisType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.combo_AxisType.FormattingEnabled = true;
            this.combo_AxisType.Size = new System.Drawing.Size(160, 24);
            this.combo_AxisType.Name = "combo_AxisType";
            this.combo_AxisType.TabIndex = 133;
            this.combo_AxisType.SelectedIndexChanged += new System.EventHandler(this.combo_AxisType_SelectedIndexChanged);
            // 
            // label47
            // 
            this.label47.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label47.AutoSize = true;
            this.label47.Name = "label47";
            this.label47.TabIndex = 134;
            // 
            // cb_AxisEnum
            // 
            this.cb_AxisEnum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_AxisEnum.FormattingEnabled = true;
            this.cb_AxisEnum.Size = new System.Drawing.Size(160, 24);
            this.cb_AxisEnum.Name = "cb_AxisEnum";
            this.cb_AxisEnum.TabIndex = 135;
            this.cb_AxisEnum.SelectedIndexChanged += new System.EventHandler(this.cb_AxisEnum_SelectedIndexChanged);
            // 
            // label54
            // 
            this.label54.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label54.AutoSize = true;
            this.label54.Name = "label54";
            this.label54.TabIndex = 136;
            // 
            // cb_ConnectType
            // 
            this.cb_ConnectType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_ConnectType.FormattingEnabled = true;
            this.cb_ConnectType.Size = new System.Drawing.Size(160, 24);
            this.cb_ConnectType.Name = "cb_ConnectType";
            this.cb_ConnectType.TabIndex = 137;
            this.cb_ConnectType.SelectedIndexChanged += new System.EventHandler(this.cb_ConnectType_SelectedIndexChanged);
            // 
            // lbl_RTType
            // 
            this.lbl_RTType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RTType.AutoSize = true;
            this.lbl_RTType.Name = "lbl_RTType";
            this.lbl_RTType.TabIndex = 138;
            // 
            // cb_rotaryType
            // 
            this.cb_rotaryType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_rotaryType.FormattingEnabled = true;
            this.cb_rotaryType.Size = new System.Drawing.Size(160, 24);
            this.cb_rotaryType.Name = "cb_rotaryType";
            this.cb_rotaryType.TabIndex = 139;
            this.cb_rotaryType.SelectedIndexChanged += new System.EventHandler(this.cb_rotaryType_SelectedIndexChanged);
            // 
            // lbl_RTPosition
            // 
            this.lbl_RTPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RTPosition.AutoSize = true;
            this.lbl_RTPosition.Name = "lbl_RTPosition";
            this.lbl_RTPosition.TabIndex = 140;
            // 
            // cb_rotaryPosition
            // 
            this.cb_rotaryPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_rotaryPosition.FormattingEnabled = true;
            this.cb_rotaryPosition.Size = new System.Drawing.Size(160, 24);
            this.cb_rotaryPosition.Name = "cb_rotaryPosition";
            this.cb_rotaryPosition.TabIndex = 141;
            this.cb_rotaryPosition.SelectedIndexChanged += new System.EventHandler(this.cb_rotaryPosition_SelectedIndexChanged);
            // 
            // groupBox_limit
            // 
            this.groupBox_limit.Controls.Add(this.tableLayoutPanel_limit);
            this.groupBox_limit.AutoSize = true;
            this.groupBox_limit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox_limit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_limit.Name = "groupBox_limit";
            this.groupBox_limit.TabIndex = 142;
            this.groupBox_limit.Text = "Limits";
            // 
            // tableLayoutPanel_limit
            // 
            this.tableLayoutPanel_limit.AutoSize = true;
            this.tableLayoutPanel_limit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel_limit.ColumnCount = 2;
            this.tableLayoutPanel_limit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel_limit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_limit.Controls.Add(this.label49, 0, 0);
            this.tableLayoutPanel_limit.Controls.Add(this.tb_mLimit, 1, 0);
            this.tableLayoutPanel_limit.Controls.Add(this.label50, 0, 1);
            this.tableLayoutPanel_limit.Controls.Add(this.tb_pLimit, 1, 1);
            this.tableLayoutPanel_limit.RowCount = 2;
            this.tableLayoutPanel_limit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel_limit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel_limit.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_limit.Name = "tableLayoutPanel_limit";
            this.tableLayoutPanel_limit.TabIndex = 143;
            // 
            // label49
            // 
            this.label49.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label49.AutoSize = true;
            this.label49.Name = "label49";
            this.label49.TabIndex = 144;
            // 
            // tb_mLimit
            // 
            this.tb_mLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_mLimit.Size = new System.Drawing.Size(160, 24);
            this.tb_mLimit.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_mLimit.IsUsePwd = false;
            this.tb_mLimit.ReadOnly = false;
            this.tb_mLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_mLimit.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_mLimit.Wrap = false;
            this.tb_mLimit.Name = "tb_mLimit";
            this.tb_mLimit.TabIndex = 145;
            this.tb_mLimit.TextChanged += new System.EventHandler(this.tb_mLimit_TextChangedEventHandler);
            this.tb_mLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_mLimit.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label50
            // 
            this.label50.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label50.AutoSize = true;
            this.label50.Name = "label50";
            this.label50.TabIndex = 146;
            // 
            // tb_pLimit
            // 
            this.tb_pLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_pLimit.Size = new System.Drawing.Size(160, 24);
            this.tb_pLimit.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_pLimit.IsUsePwd = false;
            this.tb_pLimit.ReadOnly = false;
            this.tb_pLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_pLimit.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_pLimit.Wrap = false;
            this.tb_pLimit.Name = "tb_pLimit";
            this.tb_pLimit.TabIndex = 147;
            this.tb_pLimit.TextChanged += new System.EventHandler(this.tb_pLimit_TextChangedEventHandler);
            this.tb_pLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_pLimit.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // groupBox_lock
            // 
            this.groupBox_lock.Controls.Add(this.tableLayoutPanel37);
            this.groupBox_lock.AutoSize = true;
            this.groupBox_lock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox_lock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_lock.Name = "groupBox_lock";
            this.groupBox_lock.TabIndex = 148;
            this.groupBox_lock.Text = "Lock";
            // 
            // tableLayoutPanel37
            // 
            this.tableLayoutPanel37.AutoSize = true;
            this.tableLayoutPanel37.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel37.ColumnCount = 2;
            this.tableLayoutPanel37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel37.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel37.Controls.Add(this.label52, 0, 0);
            this.tableLayoutPanel37.Controls.Add(this.tb_Unlock, 1, 0);
            this.tableLayoutPanel37.Controls.Add(this.label53, 0, 1);
            this.tableLayoutPanel37.Controls.Add(this.tb_Lock, 1, 1);
            this.tableLayoutPanel37.RowCount = 2;
            this.tableLayoutPanel37.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel37.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel37.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel37.Name = "tableLayoutPanel37";
            this.tableLayoutPanel37.TabIndex = 149;
            // 
            // label52
            // 
            this.label52.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label52.AutoSize = true;
            this.label52.Name = "label52";
            this.label52.TabIndex = 150;
            // 
            // tb_Unlock
            // 
            this.tb_Unlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Unlock.Size = new System.Drawing.Size(320, 48);
            this.tb_Unlock.Name = "tb_Unlock";
            this.tb_Unlock.TabIndex = 151;
            this.tb_Unlock.TextChanged += new System.EventHandler(this.tb_Unlock_TextChanged);
            // 
            // label53
            // 
            this.label53.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label53.AutoSize = true;
            this.label53.Name = "label53";
            this.label53.TabIndex = 152;
            // 
            // tb_Lock
            // 
            this.tb_Lock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Lock.Size = new System.Drawing.Size(320, 48);
            this.tb_Lock.Name = "tb_Lock";
            this.tb_Lock.TabIndex = 153;
            this.tb_Lock.TextChanged += new System.EventHandler(this.tb_Lock_TextChanged);
            // 
            // groupBox_Pivot
            // 
            this.groupBox_Pivot.Controls.Add(this.tableLayoutPanel30);
            this.groupBox_Pivot.AutoSize = true;
            this.groupBox_Pivot.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox_Pivot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Pivot.Name = "groupBox_Pivot";
            this.groupBox_Pivot.TabIndex = 154;
            // 
            // tableLayoutPanel30
            // 
            this.tableLayoutPanel30.AutoSize = true;
            this.tableLayoutPanel30.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel30.ColumnCount = 3;
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel30.Controls.Add(this.lbl_PivotX, 0, 0);
            this.tableLayoutPanel30.Controls.Add(this.tb_PivotX, 1, 0);
            this.tableLayoutPanel30.Controls.Add(this.tb_ProxyPivotX, 2, 0);
            this.tableLayoutPanel30.Controls.Add(this.lbl_PivotY, 0, 1);
            this.tableLayoutPanel30.Controls.Add(this.tb_PivotY, 1, 1);
            this.tableLayoutPanel30.Controls.Add(this.tb_ProxyPivotY, 2, 1);
            this.tableLayoutPanel30.Controls.Add(this.lbl_PivotZ, 0, 2);
            this.tableLayoutPanel30.Controls.Add(this.tb_PivotZ, 1, 2);
            this.tableLayoutPanel30.Controls.Add(this.tb_ProxyPivotZ, 2, 2);
            this.tableLayoutPanel30.RowCount = 3;
            this.tableLayoutPanel30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel30.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel30.Name = "tableLayoutPanel30";
            this.tableLayoutPanel30.TabIndex = 155;
            // 
            // lbl_PivotX
            // 
            this.lbl_PivotX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_PivotX.AutoSize = true;
            this.lbl_PivotX.Name = "lbl_PivotX";
            this.lbl_PivotX.TabIndex = 156;
            this.lbl_PivotX.Text = "X";
            // 
            // tb_PivotX
            // 
            this.tb_PivotX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PivotX.Size = new System.Drawing.Size(160, 24);
            this.tb_PivotX.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_PivotX.IsUsePwd = false;
            this.tb_PivotX.ReadOnly = false;
            this.tb_PivotX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_PivotX.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_PivotX.Wrap = false;
            this.tb_PivotX.Name = "tb_PivotX";
            this.tb_PivotX.TabIndex = 157;
            this.tb_PivotX.TextChanged += new System.EventHandler(this.tb_PivotX_TextChangedEventHandler);
            this.tb_PivotX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_PivotX.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_ProxyPivotX
            // 
            this.tb_ProxyPivotX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ProxyPivotX.Size = new System.Drawing.Size(160, 24);
            this.tb_ProxyPivotX.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_ProxyPivotX.IsUsePwd = false;
            this.tb_ProxyPivotX.ReadOnly = false;
            this.tb_ProxyPivotX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_ProxyPivotX.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_ProxyPivotX.Wrap = false;
            this.tb_ProxyPivotX.Visible = false;
            this.tb_ProxyPivotX.Name = "tb_ProxyPivotX";
            this.tb_ProxyPivotX.TabIndex = 158;
            this.tb_ProxyPivotX.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_ProxyPivotX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_ProxyPivotX.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // lbl_PivotY
            // 
            this.lbl_PivotY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_PivotY.AutoSize = true;
            this.lbl_PivotY.Name = "lbl_PivotY";
            this.lbl_PivotY.TabIndex = 159;
            this.lbl_PivotY.Text = "Y";
            // 
            // tb_PivotY
            // 
            this.tb_PivotY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PivotY.Size = new System.Drawing.Size(160, 24);
            this.tb_PivotY.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_PivotY.IsUsePwd = false;
            this.tb_PivotY.ReadOnly = false;
            this.tb_PivotY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_PivotY.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_PivotY.Wrap = false;
            this.tb_PivotY.Name = "tb_PivotY";
            this.tb_PivotY.TabIndex = 160;
            this.tb_PivotY.TextChanged += new System.EventHandler(this.tb_PivotY_TextChangedEventHandler);
            this.tb_PivotY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_PivotY.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_ProxyPivotY
            // 
            this.tb_ProxyPivotY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ProxyPivotY.Size = new System.Drawing.Size(160, 24);
            this.tb_ProxyPivotY.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_ProxyPivotY.IsUsePwd = false;
            this.tb_ProxyPivotY.ReadOnly = false;
            this.tb_ProxyPivotY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_ProxyPivotY.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_ProxyPivotY.Wrap = false;
            this.tb_ProxyPivotY.Visible = false;
            this.tb_ProxyPivotY.Name = "tb_ProxyPivotY";
            this.tb_ProxyPivotY.TabIndex = 161;
            this.tb_ProxyPivotY.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_ProxyPivotY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_ProxyPivotY.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // lbl_PivotZ
            // 
            this.lbl_PivotZ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_PivotZ.AutoSize = true;
            this.lbl_PivotZ.Name = "lbl_PivotZ";
            this.lbl_PivotZ.TabIndex = 162;
            this.lbl_PivotZ.Text = "Z";
            // 
            // tb_PivotZ
            // 
            this.tb_PivotZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PivotZ.Size = new System.Drawing.Size(160, 24);
            this.tb_PivotZ.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_PivotZ.IsUsePwd = false;
            this.tb_PivotZ.ReadOnly = false;
            this.tb_PivotZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_PivotZ.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_PivotZ.Wrap = false;
            this.tb_PivotZ.Name = "tb_PivotZ";
            this.tb_PivotZ.TabIndex = 163;
            this.tb_PivotZ.TextChanged += new System.EventHandler(this.tb_PivotZ_TextChangedEventHandler);
            this.tb_PivotZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_PivotZ.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_ProxyPivotZ
            // 
            this.tb_ProxyPivotZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ProxyPivotZ.Size = new System.Drawing.Size(160, 24);
            this.tb_ProxyPivotZ.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_ProxyPivotZ.IsUsePwd = false;
            this.tb_ProxyPivotZ.ReadOnly = false;
            this.tb_ProxyPivotZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_ProxyPivotZ.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_ProxyPivotZ.Wrap = false;
            this.tb_ProxyPivotZ.Visible = false;
            this.tb_ProxyPivotZ.Name = "tb_ProxyPivotZ";
            this.tb_ProxyPivotZ.TabIndex = 164;
            this.tb_ProxyPivotZ.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_ProxyPivotZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_ProxyPivotZ.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // groupBox_Rotate
            // 
            this.groupBox_Rotate.Controls.Add(this.tableLayoutPanel32);
            this.groupBox_Rotate.AutoSize = true;
            this.groupBox_Rotate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox_Rotate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Rotate.Name = "groupBox_Rotate";
            this.groupBox_Rotate.TabIndex = 165;
            // 
            // tableLayoutPanel32
            // 
            this.tableLayoutPanel32.AutoSize = true;
            this.tableLayoutPanel32.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel32.ColumnCount = 2;
            this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel32.Controls.Add(this.lbl_RotateI, 0, 0);
            this.tableLayoutPanel32.Controls.Add(this.tb_RotateI, 1, 0);
            this.tableLayoutPanel32.Controls.Add(this.lbl_RotateJ, 0, 1);
            this.tableLayoutPanel32.Controls.Add(this.tb_RotateJ, 1, 1);
            this.tableLayoutPanel32.Controls.Add(this.lbl_RotateK, 0, 2);
            this.tableLayoutPanel32.Controls.Add(this.tb_RotateK, 1, 2);
            this.tableLayoutPanel32.Controls.Add(this.ck_Clockwise, 0, 3);
            this.tableLayoutPanel32.SetColumnSpan(this.ck_Clockwise, 2);
            this.tableLayoutPanel32.RowCount = 4;
            this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel32.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel32.Name = "tableLayoutPanel32";
            this.tableLayoutPanel32.TabIndex = 166;
            // 
            // lbl_RotateI
            // 
            this.lbl_RotateI.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RotateI.AutoSize = true;
            this.lbl_RotateI.Name = "lbl_RotateI";
            this.lbl_RotateI.TabIndex = 167;
            this.lbl_RotateI.Text = "I";
            // 
            // tb_RotateI
            // 
            this.tb_RotateI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_RotateI.Size = new System.Drawing.Size(160, 24);
            this.tb_RotateI.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_RotateI.IsUsePwd = false;
            this.tb_RotateI.ReadOnly = false;
            this.tb_RotateI.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_RotateI.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_RotateI.Wrap = false;
            this.tb_RotateI.Name = "tb_RotateI";
            this.tb_RotateI.TabIndex = 168;
            this.tb_RotateI.TextChanged += new System.EventHandler(this.tb_RotateI_TextChangedEventHandler);
            this.tb_RotateI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_RotateI.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // lbl_RotateJ
            // 
            this.lbl_RotateJ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RotateJ.AutoSize = true;
            this.lbl_RotateJ.Name = "lbl_RotateJ";
            this.lbl_RotateJ.TabIndex = 169;
            this.lbl_RotateJ.Text = "J";
            // 
            // tb_RotateJ
            // 
            this.tb_RotateJ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_RotateJ.Size = new System.Drawing.Size(160, 24);
            this.tb_RotateJ.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_RotateJ.IsUsePwd = false;
            this.tb_RotateJ.ReadOnly = false;
            this.tb_RotateJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_RotateJ.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_RotateJ.Wrap = false;
            this.tb_RotateJ.Name = "tb_RotateJ";
            this.tb_RotateJ.TabIndex = 170;
            this.tb_RotateJ.TextChanged += new System.EventHandler(this.tb_RotateJ_TextChangedEventHandler);
            this.tb_RotateJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_RotateJ.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // lbl_RotateK
            // 
            this.lbl_RotateK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_RotateK.AutoSize = true;
            this.lbl_RotateK.Name = "lbl_RotateK";
            this.lbl_RotateK.TabIndex = 171;
            this.lbl_RotateK.Text = "K";
            // 
            // tb_RotateK
            // 
            this.tb_RotateK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_RotateK.Size = new System.Drawing.Size(160, 24);
            this.tb_RotateK.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_RotateK.IsUsePwd = false;
            this.tb_RotateK.ReadOnly = false;
            this.tb_RotateK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_RotateK.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_RotateK.Wrap = false;
            this.tb_RotateK.Name = "tb_RotateK";
            this.tb_RotateK.TabIndex = 172;
            this.tb_RotateK.TextChanged += new System.EventHandler(this.tb_RotateK_TextChangedEventHandler);
            this.tb_RotateK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_RotateK.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // ck_Clockwise
            // 
            this.ck_Clockwise.AutoSize = true;
            this.ck_Clockwise.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_Clockwise.Name = "ck_Clockwise";
            this.ck_Clockwise.TabIndex = 173;
            this.ck_Clockwise.CheckedChanged += new System.EventHandler(this.ck_Clockwise_CheckedChanged);
            // 
            // gb_pivot
            // 
            this.gb_pivot.Controls.Add(this.tlp_referencetool);
            this.gb_pivot.Controls.Add(this.tlp_pivot);
            this.gb_pivot.AutoSize = true;
            this.gb_pivot.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_pivot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_pivot.Name = "gb_pivot";
            this.gb_pivot.TabIndex = 174;
            this.gb_pivot.Text = "Pivot";
            // 
            // tlp_pivot
            // 
            this.tlp_pivot.AutoSize = true;
            this.tlp_pivot.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_pivot.ColumnCount = 2;
            this.tlp_pivot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlp_pivot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_pivot.Controls.Add(this.label46, 0, 0);
            this.tlp_pivot.Controls.Add(this.cb_pivotType, 1, 0);
            this.tlp_pivot.Controls.Add(this.label45, 0, 1);
            this.tlp_pivot.Controls.Add(this.tb_pivotDistance, 1, 1);
            this.tlp_pivot.RowCount = 2;
            this.tlp_pivot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlp_pivot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlp_pivot.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlp_pivot.Name = "tlp_pivot";
            this.tlp_pivot.TabIndex = 175;
            // 
            // label46
            // 
            this.label46.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label46.AutoSize = true;
            this.label46.Name = "label46";
            this.label46.TabIndex = 176;
            // 
            // cb_pivotType
            // 
            this.cb_pivotType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_pivotType.FormattingEnabled = true;
            this.cb_pivotType.Size = new System.Drawing.Size(160, 24);
            this.cb_pivotType.Name = "cb_pivotType";
            this.cb_pivotType.TabIndex = 177;
            this.cb_pivotType.SelectedIndexChanged += new System.EventHandler(this.cb_pivotType_SelectedIndexChanged);
            // 
            // label45
            // 
            this.label45.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label45.AutoSize = true;
            this.label45.Name = "label45";
            this.label45.TabIndex = 178;
            // 
            // tb_pivotDistance
            // 
            this.tb_pivotDistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_pivotDistance.Size = new System.Drawing.Size(160, 24);
            this.tb_pivotDistance.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_pivotDistance.IsUsePwd = false;
            this.tb_pivotDistance.ReadOnly = false;
            this.tb_pivotDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_pivotDistance.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_pivotDistance.Wrap = false;
            this.tb_pivotDistance.Name = "tb_pivotDistance";
            this.tb_pivotDistance.TabIndex = 179;
            this.tb_pivotDistance.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_pivotDistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_pivotDistance.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tlp_referencetool
            // 
            this.tlp_referencetool.AutoSize = true;
            this.tlp_referencetool.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlp_referencetool.ColumnCount = 2;
            this.tlp_referencetool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlp_referencetool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_referencetool.Controls.Add(this.label3, 0, 0);
            this.tlp_referencetool.Controls.Add(this.textBoxWithKB_refertoollength, 1, 0);
            this.tlp_referencetool.RowCount = 1;
            this.tlp_referencetool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlp_referencetool.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlp_referencetool.Visible = false;
            this.tlp_referencetool.Name = "tlp_referencetool";
            this.tlp_referencetool.TabIndex = 180;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.TabIndex = 181;
            // 
            // textBoxWithKB_refertoollength
            // 
            this.textBoxWithKB_refertoollength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWithKB_refertoollength.Size = new System.Drawing.Size(160, 24);
            this.textBoxWithKB_refertoollength.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textBoxWithKB_refertoollength.IsUsePwd = false;
            this.textBoxWithKB_refertoollength.ReadOnly = false;
            this.textBoxWithKB_refertoollength.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxWithKB_refertoollength.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.textBoxWithKB_refertoollength.Wrap = false;
            this.textBoxWithKB_refertoollength.Name = "textBoxWithKB_refertoollength";
            this.textBoxWithKB_refertoollength.TabIndex = 182;
            this.textBoxWithKB_refertoollength.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.textBoxWithKB_refertoollength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.textBoxWithKB_refertoollength.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // gb_wristAtZero
            // 
            this.gb_wristAtZero.Controls.Add(this.rb_G00);
            this.gb_wristAtZero.Controls.Add(this.rb_G31);
            this.gb_wristAtZero.Controls.Add(this.cb_probeDirection);
            this.gb_wristAtZero.AutoSize = true;
            this.gb_wristAtZero.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_wristAtZero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_wristAtZero.Name = "gb_wristAtZero";
            this.gb_wristAtZero.TabIndex = 183;
            // 
            // cb_probeDirection
            // 
            this.cb_probeDirection.Dock = System.Windows.Forms.DockStyle.Top;
            this.cb_probeDirection.FormattingEnabled = true;
            this.cb_probeDirection.Size = new System.Drawing.Size(160, 24);
            this.cb_probeDirection.Name = "cb_probeDirection";
            this.cb_probeDirection.TabIndex = 184;
            // 
            // rb_G31
            // 
            this.rb_G31.AutoSize = true;
            this.rb_G31.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_G31.Visible = false;
            this.rb_G31.Name = "rb_G31";
            this.rb_G31.TabIndex = 185;
            this.rb_G31.CheckedChanged += new System.EventHandler(this.rb_G31_G00_CheckedChanged);
            // 
            // rb_G00
            // 
            this.rb_G00.AutoSize = true;
            this.rb_G00.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_G00.Visible = false;
            this.rb_G00.Name = "rb_G00";
            this.rb_G00.TabIndex = 186;
            this.rb_G00.CheckedChanged += new System.EventHandler(this.rb_G31_G00_CheckedChanged);
            // 
            // tabProbe
            // 
            this.tabProbe.Controls.Add(this.tableLayoutPanel23);
            this.tabProbe.AutoScroll = true;
            this.tabProbe.Padding = new System.Windows.Forms.Padding(3);
            this.tabProbe.UseVisualStyleBackColor = true;
            this.tabProbe.Name = "tabProbe";
            this.tabProbe.TabIndex = 187;
            // 
            // tableLayoutPanel23
            // 
            this.tableLayoutPanel23.AutoSize = true;
            this.tableLayoutPanel23.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel23.ColumnCount = 2;
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel23.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel23.Controls.Add(this.rtb_enableProbe, 1, 0);
            this.tableLayoutPanel23.Controls.Add(this.label14, 0, 1);
            this.tableLayoutPanel23.Controls.Add(this.rtb_disableProbe, 1, 1);
            this.tableLayoutPanel23.Controls.Add(this.label24, 0, 2);
            this.tableLayoutPanel23.Controls.Add(this.rtb_loadProbe, 1, 2);
            this.tableLayoutPanel23.Controls.Add(this.label25, 0, 3);
            this.tableLayoutPanel23.Controls.Add(this.rtb_moveTest, 1, 3);
            this.tableLayoutPanel23.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel23.Controls.Add(this.rtb_startProgram, 1, 4);
            this.tableLayoutPanel23.Controls.Add(this.label5, 0, 5);
            this.tableLayoutPanel23.Controls.Add(this.rtb_endProgram, 1, 5);
            this.tableLayoutPanel23.RowCount = 6;
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel23.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            this.tableLayoutPanel23.TabIndex = 188;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.TabIndex = 189;
            // 
            // rtb_enableProbe
            // 
            this.rtb_enableProbe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_enableProbe.Size = new System.Drawing.Size(320, 96);
            this.rtb_enableProbe.Name = "rtb_enableProbe";
            this.rtb_enableProbe.TabIndex = 190;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.TabIndex = 191;
            // 
            // rtb_disableProbe
            // 
            this.rtb_disableProbe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_disableProbe.Size = new System.Drawing.Size(320, 96);
            this.rtb_disableProbe.Name = "rtb_disableProbe";
            this.rtb_disableProbe.TabIndex = 192;
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            this.label24.TabIndex = 193;
            // 
            // rtb_loadProbe
            // 
            this.rtb_loadProbe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_loadProbe.Size = new System.Drawing.Size(320, 96);
            this.rtb_loadProbe.Name = "rtb_loadProbe";
            this.rtb_loadProbe.TabIndex = 194;
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label25.AutoSize = true;
            this.label25.Name = "label25";
            this.label25.TabIndex = 195;
            // 
            // rtb_moveTest
            // 
            this.rtb_moveTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_moveTest.Size = new System.Drawing.Size(320, 96);
            this.rtb_moveTest.Name = "rtb_moveTest";
            this.rtb_moveTest.TabIndex = 196;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.TabIndex = 197;
            // 
            // rtb_startProgram
            // 
            this.rtb_startProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_startProgram.Size = new System.Drawing.Size(320, 96);
            this.rtb_startProgram.Name = "rtb_startProgram";
            this.rtb_startProgram.TabIndex = 198;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.TabIndex = 199;
            // 
            // rtb_endProgram
            // 
            this.rtb_endProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_endProgram.Size = new System.Drawing.Size(320, 96);
            this.rtb_endProgram.Name = "rtb_endProgram";
            this.rtb_endProgram.TabIndex = 200;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tableLayoutPanel17);
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.TabIndex = 201;
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.AutoSize = true;
            this.tableLayoutPanel17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel17.ColumnCount = 1;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.Controls.Add(this.gbKeyboard, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.gbCharacter, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.gbKey, 0, 2);
            this.tableLayoutPanel17.Controls.Add(this.gbBackColor, 0, 3);
            this.tableLayoutPanel17.RowCount = 4;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.TabIndex = 202;
            // 
            // gbKeyboard
            // 
            this.gbKeyboard.Controls.Add(this.tableLayoutPanel22);
            this.gbKeyboard.AutoSize = true;
            this.gbKeyboard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbKeyboard.Name = "gbKeyboard";
            this.gbKeyboard.TabIndex = 203;
            // 
            // tableLayoutPanel22
            // 
            this.tableLayoutPanel22.AutoSize = true;
            this.tableLayoutPanel22.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel22.ColumnCount = 2;
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel22.Controls.Add(this.ck_enableKeyboard, 0, 0);
            this.tableLayoutPanel22.SetColumnSpan(this.ck_enableKeyboard, 2);
            this.tableLayoutPanel22.Controls.Add(this.lb_backColor, 0, 1);
            this.tableLayoutPanel22.Controls.Add(this.btn_KeyboardBackColor, 1, 1);
            this.tableLayoutPanel22.RowCount = 2;
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel22.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            this.tableLayoutPanel22.TabIndex = 204;
            // 
            // ck_enableKeyboard
            // 
            this.ck_enableKeyboard.AutoSize = true;
            this.ck_enableKeyboard.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_enableKeyboard.Checked = true;
            this.ck_enableKeyboard.Name = "ck_enableKeyboard";
            this.ck_enableKeyboard.TabIndex = 205;
            this.ck_enableKeyboard.CheckedChanged += new System.EventHandler(this.ck_enableKeyboard_CheckedChanged);
            // 
            // lb_backColor
            // 
            this.lb_backColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lb_backColor.AutoSize = true;
            this.lb_backColor.Name = "lb_backColor";
            this.lb_backColor.TabIndex = 206;
            // 
            // btn_KeyboardBackColor
            // 
            this.btn_KeyboardBackColor.AutoSize = true;
            this.btn_KeyboardBackColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_KeyboardBackColor.UseVisualStyleBackColor = true;
            this.btn_KeyboardBackColor.Name = "btn_KeyboardBackColor";
            this.btn_KeyboardBackColor.TabIndex = 207;
            this.btn_KeyboardBackColor.Click += new System.EventHandler(this.btn_ButtonColor_Click);
            // 
            // gbCharacter
            // 
            this.gbCharacter.Controls.Add(this.tableLayoutPanel26);
            this.gbCharacter.AutoSize = true;
            this.gbCharacter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCharacter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCharacter.Name = "gbCharacter";
            this.gbCharacter.TabIndex = 208;
            // 
            // tableLayoutPanel26
            // 
            this.tableLayoutPanel26.AutoSize = true;
            this.tableLayoutPanel26.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel26.ColumnCount = 2;
            this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel26.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel26.Controls.Add(this.tb_fontSize, 1, 0);
            this.tableLayoutPanel26.Controls.Add(this.label21, 0, 1);
            this.tableLayoutPanel26.Controls.Add(this.btn_fontColor, 1, 1);
            this.tableLayoutPanel26.RowCount = 2;
            this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel26.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel26.Name = "tableLayoutPanel26";
            this.tableLayoutPanel26.TabIndex = 209;
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.TabIndex = 210;
            // 
            // tb_fontSize
            // 
            this.tb_fontSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_fontSize.Size = new System.Drawing.Size(160, 24);
            this.tb_fontSize.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_fontSize.IsUsePwd = false;
            this.tb_fontSize.ReadOnly = false;
            this.tb_fontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_fontSize.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_fontSize.Wrap = false;
            this.tb_fontSize.Name = "tb_fontSize";
            this.tb_fontSize.TabIndex = 211;
            this.tb_fontSize.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_fontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_fontSize.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.TabIndex = 212;
            // 
            // btn_fontColor
            // 
            this.btn_fontColor.AutoSize = true;
            this.btn_fontColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_fontColor.UseVisualStyleBackColor = true;
            this.btn_fontColor.Name = "btn_fontColor";
            this.btn_fontColor.TabIndex = 213;
            this.btn_fontColor.Click += new System.EventHandler(this.btn_ButtonColor_Click);
            // 
            // gbKey
            // 
            this.gbKey.Controls.Add(this.tableLayoutPanel27);
            this.gbKey.AutoSize = true;
            this.gbKey.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbKey.Name = "gbKey";
            this.gbKey.TabIndex = 214;
            // 
            // tableLayoutPanel27
            // 
            this.tableLayoutPanel27.AutoSize = true;
            this.tableLayoutPanel27.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel27.ColumnCount = 2;
            this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel27.Controls.Add(this.label22, 0, 0);
            this.tableLayoutPanel27.Controls.Add(this.tb_KeySize, 1, 0);
            this.tableLayoutPanel27.Controls.Add(this.label23, 0, 1);
            this.tableLayoutPanel27.Controls.Add(this.btn_KeyFrameColor, 1, 1);
            this.tableLayoutPanel27.RowCount = 2;
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel27.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel27.Name = "tableLayoutPanel27";
            this.tableLayoutPanel27.TabIndex = 215;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.TabIndex = 216;
            // 
            // tb_KeySize
            // 
            this.tb_KeySize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_KeySize.Size = new System.Drawing.Size(160, 24);
            this.tb_KeySize.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_KeySize.IsUsePwd = false;
            this.tb_KeySize.ReadOnly = false;
            this.tb_KeySize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_KeySize.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_KeySize.Wrap = false;
            this.tb_KeySize.Name = "tb_KeySize";
            this.tb_KeySize.TabIndex = 217;
            this.tb_KeySize.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_KeySize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_KeySize.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.TabIndex = 218;
            // 
            // btn_KeyFrameColor
            // 
            this.btn_KeyFrameColor.AutoSize = true;
            this.btn_KeyFrameColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_KeyFrameColor.UseVisualStyleBackColor = true;
            this.btn_KeyFrameColor.Name = "btn_KeyFrameColor";
            this.btn_KeyFrameColor.TabIndex = 219;
            this.btn_KeyFrameColor.Click += new System.EventHandler(this.btn_ButtonColor_Click);
            // 
            // gbBackColor
            // 
            this.gbBackColor.Controls.Add(this.tableLayoutPanel28);
            this.gbBackColor.AutoSize = true;
            this.gbBackColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBackColor.Name = "gbBackColor";
            this.gbBackColor.TabIndex = 220;
            // 
            // tableLayoutPanel28
            // 
            this.tableLayoutPanel28.AutoSize = true;
            this.tableLayoutPanel28.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel28.ColumnCount = 2;
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel28.Controls.Add(this.label26, 0, 0);
            this.tableLayoutPanel28.Controls.Add(this.btn_normalBackColor, 1, 0);
            this.tableLayoutPanel28.Controls.Add(this.label27, 0, 1);
            this.tableLayoutPanel28.Controls.Add(this.btn_hoverBackColor, 1, 1);
            this.tableLayoutPanel28.Controls.Add(this.label28, 0, 2);
            this.tableLayoutPanel28.Controls.Add(this.btn_pressBackColor, 1, 2);
            this.tableLayoutPanel28.RowCount = 3;
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel28.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel28.Name = "tableLayoutPanel28";
            this.tableLayoutPanel28.TabIndex = 221;
            // 
            // label26
            // 
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label26.AutoSize = true;
            this.label26.Name = "label26";
            this.label26.TabIndex = 222;
            // 
            // btn_normalBackColor
            // 
            this.btn_normalBackColor.AutoSize = true;
            this.btn_normalBackColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_normalBackColor.UseVisualStyleBackColor = true;
            this.btn_normalBackColor.Name = "btn_normalBackColor";
            this.btn_normalBackColor.TabIndex = 223;
            this.btn_normalBackColor.Click += new System.EventHandler(this.btn_ButtonColor_Click);
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.AutoSize = true;
            this.label27.Name = "label27";
            this.label27.TabIndex = 224;
            // 
            // btn_hoverBackColor
            // 
            this.btn_hoverBackColor.AutoSize = true;
            this.btn_hoverBackColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_hoverBackColor.UseVisualStyleBackColor = true;
            this.btn_hoverBackColor.Name = "btn_hoverBackColor";
            this.btn_hoverBackColor.TabIndex = 225;
            this.btn_hoverBackColor.Click += new System.EventHandler(this.btn_ButtonColor_Click);
            // 
            // label28
            // 
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.AutoSize = true;
            this.label28.Name = "label28";
            this.label28.TabIndex = 226;
            // 
            // btn_pressBackColor
            // 
            this.btn_pressBackColor.AutoSize = true;
            this.btn_pressBackColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_pressBackColor.UseVisualStyleBackColor = true;
            this.btn_pressBackColor.Name = "btn_pressBackColor";
            this.btn_pressBackColor.TabIndex = 227;
            this.btn_pressBackColor.Click += new System.EventHandler(this.btn_ButtonColor_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tableLayoutPanel34);
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.TabIndex = 228;
            // 
            // tableLayoutPanel34
            // 
            this.tableLayoutPanel34.AutoSize = true;
            this.tableLayoutPanel34.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel34.ColumnCount = 1;
            this.tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel34.Controls.Add(this.groupBox12, 0, 0);
            this.tableLayoutPanel34.RowCount = 1;
            this.tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel34.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel34.Name = "tableLayoutPanel34";
            this.tableLayoutPanel34.TabIndex = 229;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.tableLayoutPanel33);
            this.groupBox12.AutoSize = true;
            this.groupBox12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabIndex = 230;
            this.groupBox12.Text = "USB";
            // 
            // tableLayoutPanel33
            // 
            this.tableLayoutPanel33.AutoSize = true;
            this.tableLayoutPanel33.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel33.ColumnCount = 3;
            this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel33.Controls.Add(this.label39, 0, 0);
            this.tableLayoutPanel33.Controls.Add(this.lbl_US0Entity, 1, 0);
            this.tableLayoutPanel33.Controls.Add(this.btn_DetectUS0, 2, 0);
            this.tableLayoutPanel33.Controls.Add(this.label40, 0, 1);
            this.tableLayoutPanel33.Controls.Add(this.lbl_US1Entity, 1, 1);
            this.tableLayoutPanel33.Controls.Add(this.btn_DetectUS1, 2, 1);
            this.tableLayoutPanel33.RowCount = 2;
            this.tableLayoutPanel33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel33.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel33.Name = "tableLayoutPanel33";
            this.tableLayoutPanel33.TabIndex = 231;
            // 
            // label39
            // 
            this.label39.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label39.AutoSize = true;
            this.label39.Name = "label39";
            this.label39.TabIndex = 232;
            this.label39.Text = "US0";
            // 
            // lbl_US0Entity
            // 
            this.lbl_US0Entity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_US0Entity.AutoSize = true;
            this.lbl_US0Entity.Name = "lbl_US0Entity";
            this.lbl_US0Entity.TabIndex = 233;
            this.lbl_US0Entity.Text = "";
            // 
            // btn_DetectUS0
            // 
            this.btn_DetectUS0.AutoSize = true;
            this.btn_DetectUS0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_DetectUS0.UseVisualStyleBackColor = true;
            this.btn_DetectUS0.Name = "btn_DetectUS0";
            this.btn_DetectUS0.TabIndex = 234;
            this.btn_DetectUS0.Click += new System.EventHandler(this.btn_DetectUS0_Click);
            // 
            // label40
            // 
            this.label40.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label40.AutoSize = true;
            this.label40.Name = "label40";
            this.label40.TabIndex = 235;
            this.label40.Text = "US1";
            // 
            // lbl_US1Entity
            // 
            this.lbl_US1Entity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_US1Entity.AutoSize = true;
            this.lbl_US1Entity.Name = "lbl_US1Entity";
            this.lbl_US1Entity.TabIndex = 236;
            this.lbl_US1Entity.Text = "";
            // 
            // btn_DetectUS1
            // 
            this.btn_DetectUS1.AutoSize = true;
            this.btn_DetectUS1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_DetectUS1.UseVisualStyleBackColor = true;
            this.btn_DetectUS1.Name = "btn_DetectUS1";
            this.btn_DetectUS1.TabIndex = 237;
            this.btn_DetectUS1.Click += new System.EventHandler(this.btn_DetectUS1_Click);
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.Controls.Add(this.tableLayoutPanel41);
            this.tabAdvanced.AutoScroll = true;
            this.tabAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdvanced.UseVisualStyleBackColor = true;
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.TabIndex = 238;
            // 
            // tableLayoutPanel41
            // 
            this.tableLayoutPanel41.AutoSize = true;
            this.tableLayoutPanel41.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel41.ColumnCount = 1;
            this.tableLayoutPanel41.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel41.Controls.Add(this.ck_enableDeletion, 0, 0);
            this.tableLayoutPanel41.Controls.Add(this.tableLayoutPanel42, 0, 1);
            this.tableLayoutPanel41.Controls.Add(this.chk_enablePCDCollect, 0, 2);
            this.tableLayoutPanel41.RowCount = 3;
            this.tableLayoutPanel41.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel41.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel41.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel41.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel41.Name = "tableLayoutPanel41";
            this.tableLayoutPanel41.TabIndex = 239;
            // 
            // ck_enableDeletion
            // 
            this.ck_enableDeletion.AutoSize = true;
            this.ck_enableDeletion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_enableDeletion.Name = "ck_enableDeletion";
            this.ck_enableDeletion.TabIndex = 240;
            this.ck_enableDeletion.CheckedChanged += new System.EventHandler(this.ck_enableFileDeletion_CheckedChanged);
            // 
            // tableLayoutPanel42
            // 
            this.tableLayoutPanel42.AutoSize = true;
            this.tableLayoutPanel42.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel42.ColumnCount = 2;
            this.tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel42.Controls.Add(this.lbl_expireDays, 0, 0);
            this.tableLayoutPanel42.Controls.Add(this.tb_expireDays, 1, 0);
            this.tableLayoutPanel42.Controls.Add(this.lbl_deletionTime, 0, 1);
            this.tableLayoutPanel42.Controls.Add(this.tb_deletionTime, 1, 1);
            this.tableLayoutPanel42.RowCount = 2;
            this.tableLayoutPanel42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel42.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel42.Name = "tableLayoutPanel42";
            this.tableLayoutPanel42.TabIndex = 241;
            // 
            // lbl_expireDays
            // 
            this.lbl_expireDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_expireDays.AutoSize = true;
            this.lbl_expireDays.Name = "lbl_expireDays";
            this.lbl_expireDays.TabIndex = 242;
            // 
            // tb_expireDays
            // 
            this.tb_expireDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_expireDays.Size = new System.Drawing.Size(160, 24);
            this.tb_expireDays.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_expireDays.IsUsePwd = false;
            this.tb_expireDays.ReadOnly = false;
            this.tb_expireDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_expireDays.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_expireDays.Wrap = false;
            this.tb_expireDays.Name = "tb_expireDays";
            this.tb_expireDays.TabIndex = 243;
            this.tb_expireDays.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_expireDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_expireDays.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // lbl_deletionTime
            // 
            this.lbl_deletionTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_deletionTime.AutoSize = true;
            this.lbl_deletionTime.Name = "lbl_deletionTime";
            this.lbl_deletionTime.TabIndex = 244;
            // 
            // tb_deletionTime
            // 
            this.tb_deletionTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_deletionTime.Size = new System.Drawing.Size(160, 24);
            this.tb_deletionTime.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_deletionTime.IsUsePwd = false;
            this.tb_deletionTime.ReadOnly = false;
            this.tb_deletionTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_deletionTime.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_deletionTime.Wrap = false;
            this.tb_deletionTime.Name = "tb_deletionTime";
            this.tb_deletionTime.TabIndex = 245;
            this.tb_deletionTime.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_deletionTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPress);
            this.tb_deletionTime.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // chk_enablePCDCollect
            // 
            this.chk_enablePCDCollect.AutoSize = true;
            this.chk_enablePCDCollect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk_enablePCDCollect.Name = "chk_enablePCDCollect";
            this.chk_enablePCDCollect.TabIndex = 246;
            this.chk_enablePCDCollect.CheckedChanged += new System.EventHandler(this.chk_enablePCDCollect_CheckedChanged);
            // 
            // tp_ncCollect
            // 
            this.tp_ncCollect.Controls.Add(this.tableLayoutPanel43);
            this.tp_ncCollect.AutoScroll = true;
            this.tp_ncCollect.Padding = new System.Windows.Forms.Padding(3);
            this.tp_ncCollect.UseVisualStyleBackColor = true;
            this.tp_ncCollect.Name = "tp_ncCollect";
            this.tp_ncCollect.TabIndex = 247;
            // 
            // tableLayoutPanel43
            // 
            this.tableLayoutPanel43.AutoSize = true;
            this.tableLayoutPanel43.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel43.ColumnCount = 1;
            this.tableLayoutPanel43.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel43.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel43.RowCount = 1;
            this.tableLayoutPanel43.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel43.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel43.Name = "tableLayoutPanel43";
            this.tableLayoutPanel43.TabIndex = 248;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel44);
            this.groupBox4.AutoSize = true;
            this.groupBox4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabIndex = 249;
            // 
            // tableLayoutPanel44
            // 
            this.tableLayoutPanel44.AutoSize = true;
            this.tableLayoutPanel44.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel44.ColumnCount = 1;
            this.tableLayoutPanel44.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel44.Controls.Add(this.gb_sourcedata, 0, 0);
            this.tableLayoutPanel44.Controls.Add(this.gb_Filedir, 0, 1);
            this.tableLayoutPanel44.Controls.Add(this.gb_varaible, 0, 2);
            this.tableLayoutPanel44.Controls.Add(this.btnShare, 0, 3);
            this.tableLayoutPanel44.RowCount = 4;
            this.tableLayoutPanel44.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel44.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel44.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel44.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel44.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel44.Name = "tableLayoutPanel44";
            this.tableLayoutPanel44.TabIndex = 250;
            // 
            // gb_sourcedata
            // 
            this.gb_sourcedata.Controls.Add(this.tableLayoutPanel45);
            this.gb_sourcedata.AutoSize = true;
            this.gb_sourcedata.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_sourcedata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_sourcedata.Name = "gb_sourcedata";
            this.gb_sourcedata.TabIndex = 251;
            // 
            // tableLayoutPanel45
            // 
            this.tableLayoutPanel45.AutoSize = true;
            this.tableLayoutPanel45.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel45.ColumnCount = 3;
            this.tableLayoutPanel45.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel45.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel45.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel45.Controls.Add(this.lbl_src_filename, 0, 0);
            this.tableLayoutPanel45.Controls.Add(this.tb_sourceFileName, 1, 0);
            this.tableLayoutPanel45.Controls.Add(this.lbl_filedir, 0, 1);
            this.tableLayoutPanel45.Controls.Add(this.tb_sourceFileDirectory, 1, 1);
            this.tableLayoutPanel45.Controls.Add(this.btn_srcFilepath, 2, 1);
            this.tableLayoutPanel45.RowCount = 2;
            this.tableLayoutPanel45.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel45.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel45.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel45.Name = "tableLayoutPanel45";
            this.tableLayoutPanel45.TabIndex = 252;
            // 
            // lbl_src_filename
            // 
            this.lbl_src_filename.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_src_filename.AutoSize = true;
            this.lbl_src_filename.Name = "lbl_src_filename";
            this.lbl_src_filename.TabIndex = 253;
            // 
            // tb_sourceFileName
            // 
            this.tb_sourceFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_sourceFileName.Size = new System.Drawing.Size(240, 24);
            this.tb_sourceFileName.Name = "tb_sourceFileName";
            this.tb_sourceFileName.TabIndex = 254;
            // 
            // lbl_filedir
            // 
            this.lbl_filedir.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_filedir.AutoSize = true;
            this.lbl_filedir.Name = "lbl_filedir";
            this.lbl_filedir.TabIndex = 255;
            // 
            // tb_sourceFileDirectory
            // 
            this.tb_sourceFileDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_sourceFileDirectory.Size = new System.Drawing.Size(240, 24);
            this.tb_sourceFileDirectory.Name = "tb_sourceFileDirectory";
            this.tb_sourceFileDirectory.TabIndex = 256;
            // 
            // btn_srcFilepath
            // 
            this.btn_srcFilepath.AutoSize = true;
            this.btn_srcFilepath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_srcFilepath.UseVisualStyleBackColor = true;
            this.btn_srcFilepath.Name = "btn_srcFilepath";
            this.btn_srcFilepath.TabIndex = 257;
            this.btn_srcFilepath.Text = "...";
            this.btn_srcFilepath.Click += new System.EventHandler(this.btn_srcFilepath_Click);
            // 
            // gb_Filedir
            // 
            this.gb_Filedir.Controls.Add(this.tableLayoutPanel46);
            this.gb_Filedir.AutoSize = true;
            this.gb_Filedir.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_Filedir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Filedir.Name = "gb_Filedir";
            this.gb_Filedir.TabIndex = 258;
            // 
            // tableLayoutPanel46
            // 
            this.tableLayoutPanel46.AutoSize = true;
            this.tableLayoutPanel46.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel46.ColumnCount = 3;
            this.tableLayoutPanel46.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel46.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel46.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel46.Controls.Add(this.lbl_journalfile, 0, 0);
            this.tableLayoutPanel46.Controls.Add(this.tb_journalFileDirectory, 1, 0);
            this.tableLayoutPanel46.Controls.Add(this.btn_journalfilepath, 2, 0);
            this.tableLayoutPanel46.Controls.Add(this.lbl_requestfile, 0, 1);
            this.tableLayoutPanel46.Controls.Add(this.tb_RequestFileDirectory, 1, 1);
            this.tableLayoutPanel46.Controls.Add(this.btn_requestfilepath, 2, 1);
            this.tableLayoutPanel46.RowCount = 2;
            this.tableLayoutPanel46.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel46.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel46.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel46.Name = "tableLayoutPanel46";
            this.tableLayoutPanel46.TabIndex = 259;
            // 
            // lbl_journalfile
            // 
            this.lbl_journalfile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_journalfile.AutoSize = true;
            this.lbl_journalfile.Name = "lbl_journalfile";
            this.lbl_journalfile.TabIndex = 260;
            // 
            // tb_journalFileDirectory
            // 
            this.tb_journalFileDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_journalFileDirectory.Size = new System.Drawing.Size(240, 24);
            this.tb_journalFileDirectory.Name = "tb_journalFileDirectory";
            this.tb_journalFileDirectory.TabIndex = 261;
            // 
            // btn_journalfilepath
            // 
            this.btn_journalfilepath.AutoSize = true;
            this.btn_journalfilepath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_journalfilepath.UseVisualStyleBackColor = true;
            this.btn_journalfilepath.Name = "btn_journalfilepath";
            this.btn_journalfilepath.TabIndex = 262;
            this.btn_journalfilepath.Text = "...";
            this.btn_journalfilepath.Click += new System.EventHandler(this.btn_journalfilepath_Click);
            // 
            // lbl_requestfile
            // 
            this.lbl_requestfile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_requestfile.AutoSize = true;
            this.lbl_requestfile.Name = "lbl_requestfile";
            this.lbl_requestfile.TabIndex = 263;
            // 
            // tb_RequestFileDirectory
            // 
            this.tb_RequestFileDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_RequestFileDirectory.Size = new System.Drawing.Size(240, 24);
            this.tb_RequestFileDirectory.Name = "tb_RequestFileDirectory";
            this.tb_RequestFileDirectory.TabIndex = 264;
            // 
            // btn_requestfilepath
            // 
            this.btn_requestfilepath.AutoSize = true;
            this.btn_requestfilepath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_requestfilepath.UseVisualStyleBackColor = true;
            this.btn_requestfilepath.Name = "btn_requestfilepath";
            this.btn_requestfilepath.TabIndex = 265;
            this.btn_requestfilepath.Text = "...";
            this.btn_requestfilepath.Click += new System.EventHandler(this.btn_requestfilepath_Click);
            // 
            // gb_varaible
            // 
            this.gb_varaible.Controls.Add(this.tableLayoutPanel47);
            this.gb_varaible.AutoSize = true;
            this.gb_varaible.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gb_varaible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_varaible.Name = "gb_varaible";
            this.gb_varaible.TabIndex = 266;
            // 
            // tableLayoutPanel47
            // 
            this.tableLayoutPanel47.AutoSize = true;
            this.tableLayoutPanel47.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel47.ColumnCount = 2;
            this.tableLayoutPanel47.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel47.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel47.Controls.Add(this.lbl_measurevar, 0, 0);
            this.tableLayoutPanel47.Controls.Add(this.tb_variableMeasurement, 1, 0);
            this.tableLayoutPanel47.Controls.Add(this.lbl_collectvar, 0, 1);
            this.tableLayoutPanel47.Controls.Add(this.tb_variableCollect, 1, 1);
            this.tableLayoutPanel47.RowCount = 2;
            this.tableLayoutPanel47.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel47.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel47.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel47.Name = "tableLayoutPanel47";
            this.tableLayoutPanel47.TabIndex = 267;
            // 
            // lbl_measurevar
            // 
            this.lbl_measurevar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_measurevar.AutoSize = true;
            this.lbl_measurevar.Name = "lbl_measurevar";
            this.lbl_measurevar.TabIndex = 268;
            // 
            // tb_variableMeasurement
            // 
            this.tb_variableMeasurement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_variableMeasurement.Size = new System.Drawing.Size(240, 24);
            this.tb_variableMeasurement.Name = "tb_variableMeasurement";
            this.tb_variableMeasurement.TabIndex = 269;
            // 
            // lbl_collectvar
            // 
            this.lbl_collectvar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_collectvar.AutoSize = true;
            this.lbl_collectvar.Name = "lbl_collectvar";
            this.lbl_collectvar.TabIndex = 270;
            // 
            // tb_variableCollect
            // 
            this.tb_variableCollect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_variableCollect.Size = new System.Drawing.Size(240, 24);
            this.tb_variableCollect.Name = "tb_variableCollect";
            this.tb_variableCollect.TabIndex = 271;
            // 
            // btnShare
            // 
            this.btnShare.AutoSize = true;
            this.btnShare.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnShare.UseVisualStyleBackColor = true;
            this.btnShare.Name = "btnShare";
            this.btnShare.TabIndex = 272;
            this.btnShare.Text = "Share";
            this.btnShare.Click += new System.EventHandler(this.btnShare_Click);
            // 
            // tp_Mtm
            // 
            this.tp_Mtm.Controls.Add(this.tableLayoutPanel49);
            this.tp_Mtm.AutoScroll = true;
            this.tp_Mtm.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Mtm.UseVisualStyleBackColor = true;
            this.tp_Mtm.Name = "tp_Mtm";
            this.tp_Mtm.TabIndex = 273;
            this.tp_Mtm.Text = "MTM";
            // 
            // tableLayoutPanel49
            // 
            this.tableLayoutPanel49.AutoSize = true;
            this.tableLayoutPanel49.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel49.ColumnCount = 1;
            this.tableLayoutPanel49.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel49.Controls.Add(this.groupBox6, 0, 0);
            this.tableLayoutPanel49.RowCount = 1;
            this.tableLayoutPanel49.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel49.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel49.Name = "tableLayoutPanel49";
            this.tableLayoutPanel49.TabIndex = 274;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tableLayoutPanel50);
            this.groupBox6.AutoSize = true;
            this.groupBox6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabIndex = 275;
            this.groupBox6.Text = "MTM";
            // 
            // tableLayoutPanel50
            // 
            this.tableLayoutPanel50.AutoSize = true;
            this.tableLayoutPanel50.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel50.ColumnCount = 2;
            this.tableLayoutPanel50.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel50.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel50.Controls.Add(this.cb_enable_mtm_service, 0, 0);
            this.tableLayoutPanel50.SetColumnSpan(this.cb_enable_mtm_service, 2);
            this.tableLayoutPanel50.Controls.Add(this.lbl_mtm_ip, 0, 1);
            this.tableLayoutPanel50.Controls.Add(this.cbb_mtm_ip, 1, 1);
            this.tableLayoutPanel50.Controls.Add(this.lbl_mtm_port, 0, 2);
            this.tableLayoutPanel50.Controls.Add(this.tb_mtm_port, 1, 2);
            this.tableLayoutPanel50.Controls.Add(this.cb_enable_DFQ, 0, 3);
            this.tableLayoutPanel50.SetColumnSpan(this.cb_enable_DFQ, 2);
            this.tableLayoutPanel50.RowCount = 4;
            this.tableLayoutPanel50.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel50.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel50.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel50.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel50.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel50.Name = "tableLayoutPanel50";
            this.tableLayoutPanel50.TabIndex = 276;
            // 
            // cb_enable_mtm_service
            // 
            this.cb_enable_mtm_service.AutoSize = true;
            this.cb_enable_mtm_service.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_enable_mtm_service.Name = "cb_enable_mtm_service";
            this.cb_enable_mtm_service.TabIndex = 277;
            this.cb_enable_mtm_service.CheckedChanged += new System.EventHandler(this.cb_enable_mtm_service_CheckedChanged);
            // 
            // lbl_mtm_ip
            // 
            this.lbl_mtm_ip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_mtm_ip.AutoSize = true;
            this.lbl_mtm_ip.Name = "lbl_mtm_ip";
            this.lbl_mtm_ip.TabIndex = 278;
            // 
            // cbb_mtm_ip
            // 
            this.cbb_mtm_ip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbb_mtm_ip.FormattingEnabled = true;
            this.cbb_mtm_ip.Size = new System.Drawing.Size(160, 24);
            this.cbb_mtm_ip.Name = "cbb_mtm_ip";
            this.cbb_mtm_ip.TabIndex = 279;
            // 
            // lbl_mtm_port
            // 
            this.lbl_mtm_port.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_mtm_port.AutoSize = true;
            this.lbl_mtm_port.Name = "lbl_mtm_port";
            this.lbl_mtm_port.TabIndex = 280;
            // 
            // tb_mtm_port
            // 
            this.tb_mtm_port.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_mtm_port.Size = new System.Drawing.Size(160, 24);
            this.tb_mtm_port.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tb_mtm_port.IsUsePwd = false;
            this.tb_mtm_port.ReadOnly = false;
            this.tb_mtm_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_mtm_port.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_mtm_port.Wrap = false;
            this.tb_mtm_port.Name = "tb_mtm_port";
            this.tb_mtm_port.TabIndex = 281;
            this.tb_mtm_port.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_mtm_port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_mtm_port.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // cb_enable_DFQ
            // 
            this.cb_enable_DFQ.AutoSize = true;
            this.cb_enable_DFQ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_enable_DFQ.Name = "cb_enable_DFQ";
            this.cb_enable_DFQ.TabIndex = 282;
            // 
            // tslbl_status
            // 
            this.tslbl_status.Spring = true;
            this.tslbl_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tslbl_status.Name = "tslbl_status";
            // 
            // opendlg
            // 
            this.opendlg.Filter = "Data files (*.dat)|*.dat|All files (*.*)|*.*";
            // 
            // BaseConfigTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.tableLayoutPanel10);
            this.Controls.Add(this.ss_statusBar);
            this.Name = "BaseConfigTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.BaseConfigTool_Activated);
            this.Deactivate += new System.EventHandler(this.BaseConfigTool_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigTool_FormClosed);
            this.Load += new System.EventHandler(this.ConfigTool_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BaseConfigTool_Paint);
            this.tableLayoutPanel50.ResumeLayout(false);
            this.tableLayoutPanel50.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tableLayoutPanel49.ResumeLayout(false);
            this.tableLayoutPanel49.PerformLayout();
            this.tp_Mtm.ResumeLayout(false);
            this.tp_Mtm.PerformLayout();
            this.tableLayoutPanel47.ResumeLayout(false);
            this.tableLayoutPanel47.PerformLayout();
            this.gb_varaible.ResumeLayout(false);
            this.gb_varaible.PerformLayout();
            this.tableLayoutPanel46.ResumeLayout(false);
            this.tableLayoutPanel46.PerformLayout();
            this.gb_Filedir.ResumeLayout(false);
            this.gb_Filedir.PerformLayout();
            this.tableLayoutPanel45.ResumeLayout(false);
            this.tableLayoutPanel45.PerformLayout();
            this.gb_sourcedata.ResumeLayout(false);
            this.gb_sourcedata.PerformLayout();
            this.tableLayoutPanel44.ResumeLayout(false);
            this.tableLayoutPanel44.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tableLayoutPanel43.ResumeLayout(false);
            this.tableLayoutPanel43.PerformLayout();
            this.tp_ncCollect.ResumeLayout(false);
            this.tp_ncCollect.PerformLayout();
            this.tableLayoutPanel42.ResumeLayout(false);
            this.tableLayoutPanel42.PerformLayout();
            this.tableLayoutPanel41.ResumeLayout(false);
            this.tableLayoutPanel41.PerformLayout();
            this.tabAdvanced.ResumeLayout(false);
            this.tabAdvanced.PerformLayout();
            this.tableLayoutPanel33.ResumeLayout(false);
            this.tableLayoutPanel33.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tableLayoutPanel34.ResumeLayout(false);
            this.tableLayoutPanel34.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tableLayoutPanel28.ResumeLayout(false);
            this.tableLayoutPanel28.PerformLayout();
            this.gbBackColor.ResumeLayout(false);
            this.gbBackColor.PerformLayout();
            this.tableLayoutPanel27.ResumeLayout(false);
            this.tableLayoutPanel27.PerformLayout();
            this.gbKey.ResumeLayout(false);
            this.gbKey.PerformLayout();
            this.tableLayoutPanel26.ResumeLayout(false);
            this.tableLayoutPanel26.PerformLayout();
            this.gbCharacter.ResumeLayout(false);
            this.gbCharacter.PerformLayout();
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel22.PerformLayout();
            this.gbKeyboard.ResumeLayout(false);
            this.gbKeyboard.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tableLayoutPanel23.ResumeLayout(false);
            this.tableLayoutPanel23.PerformLayout();
            this.tabProbe.ResumeLayout(false);
            this.tabProbe.PerformLayout();
            this.gb_wristAtZero.ResumeLayout(false);
            this.gb_wristAtZero.PerformLayout();
            this.tlp_referencetool.ResumeLayout(false);
            this.tlp_referencetool.PerformLayout();
            this.tlp_pivot.ResumeLayout(false);
            this.tlp_pivot.PerformLayout();
            this.gb_pivot.ResumeLayout(false);
            this.gb_pivot.PerformLayout();
            this.tableLayoutPanel32.ResumeLayout(false);
            this.tableLayoutPanel32.PerformLayout();
            this.groupBox_Rotate.ResumeLayout(false);
            this.groupBox_Rotate.PerformLayout();
            this.tableLayoutPanel30.ResumeLayout(false);
            this.tableLayoutPanel30.PerformLayout();
            this.groupBox_Pivot.ResumeLayout(false);
            this.groupBox_Pivot.PerformLayout();
            this.tableLayoutPanel37.ResumeLayout(false);
            this.tableLayoutPanel37.PerformLayout();
            this.groupBox_lock.ResumeLayout(false);
            this.groupBox_lock.PerformLayout();
            this.tableLayoutPanel_limit.ResumeLayout(false);
            this.tableLayoutPanel_limit.PerformLayout();
            this.groupBox_limit.ResumeLayout(false);
            this.groupBox_limit.PerformLayout();
            this.tableLayoutPanel36.ResumeLayout(false);
            this.tableLayoutPanel36.PerformLayout();
            this.panelAxis.ResumeLayout(false);
            this.tableLayoutPanel38.ResumeLayout(false);
            this.tableLayoutPanel38.PerformLayout();
            this.tableLayoutPanel31.ResumeLayout(false);
            this.tableLayoutPanel31.PerformLayout();
            this.tableLayoutPanel35.ResumeLayout(false);
            this.tableLayoutPanel35.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            this.gb_TSeriesSettings.ResumeLayout(false);
            this.gb_TSeriesSettings.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.tableLayoutPanelClamp.ResumeLayout(false);
            this.tableLayoutPanelClamp.PerformLayout();
            this.groupBoxClamp.ResumeLayout(false);
            this.groupBoxClamp.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.gb_probe.ResumeLayout(false);
            this.gb_probe.PerformLayout();
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.flowLayoutPanel_M323423.ResumeLayout(false);
            this.flowLayoutPanel_M323423.PerformLayout();
            this.tableLayoutPanel40.ResumeLayout(false);
            this.tableLayoutPanel40.PerformLayout();
            this.tableLayoutPanel39.ResumeLayout(false);
            this.tableLayoutPanel39.PerformLayout();
            this.tableLayoutPanel24.ResumeLayout(false);
            this.tableLayoutPanel24.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tableLayoutPanel29.ResumeLayout(false);
            this.tableLayoutPanel29.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tlp_pwd.ResumeLayout(false);
            this.tlp_pwd.PerformLayout();
            this.gb_Credentials.ResumeLayout(false);
            this.gb_Credentials.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel25.ResumeLayout(false);
            this.tableLayoutPanel25.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ss_statusBar.ResumeLayout(false);
            this.ss_statusBar.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
