namespace NCLiteUI.Forms.Calibration
{
    partial class Form_RotTable_Calibration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_RotTable_Calibration));
            this.hostedComponent1 = new UserControlLibrary.Views.Controls.CustomizedTitleBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gb_rotTable = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_warningAxisID = new System.Windows.Forms.Label();
            this.tb_actual_ptZ = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_actual_ptY = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_actual_ptX = new System.Windows.Forms.TextBox();
            this.lbl_txt_Y = new System.Windows.Forms.Label();
            this.lbl_txt_z = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.tb_actual_ptI = new System.Windows.Forms.TextBox();
            this.tb_actual_ptJ = new System.Windows.Forms.TextBox();
            this.tb_actual_ptK = new System.Windows.Forms.TextBox();
            this.tb_nominal_ptX = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nominal_ptY = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nominal_ptZ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nominal_ptI = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nominal_ptJ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nominal_ptK = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.panel_counter = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_sphereTool = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lbl_STA = new System.Windows.Forms.Label();
            this.lbl_STB = new System.Windows.Forms.Label();
            this.lbl_STC = new System.Windows.Forms.Label();
            this.tb_sphereToolX = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_sphereToolY = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_sphereToolZ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_sphereToolD = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_sphereToolI = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_sphereToolJ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_sphereToolK = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_sphereToolA = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_sphereToolB = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_sphereToolC = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gb_param = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lb_feedRate = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_feedRate = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_prehit = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_clearancePlaneHeight = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.tb_StartAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_EndAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_NumberofPositions = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tb_PointsPerSphere = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.panel4 = new System.Windows.Forms.Panel();
            this.probeControl = new NCLiteUI.Forms.CustomControl.ProbeControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_axis1_info = new System.Windows.Forms.Label();
            this.lbl_axis2_info = new System.Windows.Forms.Label();
            this.lbl_axis3_info = new System.Windows.Forms.Label();
            this.lbl_date = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gb_rotTable.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gb_sphereTool.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gb_param.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.pb_Image, "pb_Image");
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_counter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gb_properties, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gb_rotTable);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 3);
            // 
            // gb_rotTable
            // 
            this.gb_rotTable.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.gb_rotTable, "gb_rotTable");
            this.gb_rotTable.Name = "gb_rotTable";
            this.gb_rotTable.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lbl_warningAxisID, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_actual_ptZ, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label5, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tb_actual_ptY, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.label1, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_actual_ptX, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbl_txt_Y, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lbl_txt_z, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.label23, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.label27, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.label31, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.tb_actual_ptI, 3, 5);
            this.tableLayoutPanel3.Controls.Add(this.tb_actual_ptJ, 3, 6);
            this.tableLayoutPanel3.Controls.Add(this.tb_actual_ptK, 3, 7);
            this.tableLayoutPanel3.Controls.Add(this.tb_nominal_ptX, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tb_nominal_ptY, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_nominal_ptZ, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.tb_nominal_ptI, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.tb_nominal_ptJ, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.tb_nominal_ptK, 1, 7);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lbl_warningAxisID
            // 
            resources.ApplyResources(this.lbl_warningAxisID, "lbl_warningAxisID");
            this.lbl_warningAxisID.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningAxisID.Name = "lbl_warningAxisID";
            // 
            // tb_actual_ptZ
            // 
            resources.ApplyResources(this.tb_actual_ptZ, "tb_actual_ptZ");
            this.tb_actual_ptZ.Name = "tb_actual_ptZ";
            this.tb_actual_ptZ.ReadOnly = true;
            this.tb_actual_ptZ.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // tb_actual_ptY
            // 
            resources.ApplyResources(this.tb_actual_ptY, "tb_actual_ptY");
            this.tb_actual_ptY.Name = "tb_actual_ptY";
            this.tb_actual_ptY.ReadOnly = true;
            this.tb_actual_ptY.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tb_actual_ptX
            // 
            resources.ApplyResources(this.tb_actual_ptX, "tb_actual_ptX");
            this.tb_actual_ptX.Name = "tb_actual_ptX";
            this.tb_actual_ptX.ReadOnly = true;
            this.tb_actual_ptX.TabStop = false;
            // 
            // lbl_txt_Y
            // 
            resources.ApplyResources(this.lbl_txt_Y, "lbl_txt_Y");
            this.lbl_txt_Y.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_txt_Y.Name = "lbl_txt_Y";
            // 
            // lbl_txt_z
            // 
            resources.ApplyResources(this.lbl_txt_z, "lbl_txt_z");
            this.lbl_txt_z.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_txt_z.Name = "lbl_txt_z";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label23.Name = "label23";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label27.Name = "label27";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label31.Name = "label31";
            // 
            // tb_actual_ptI
            // 
            resources.ApplyResources(this.tb_actual_ptI, "tb_actual_ptI");
            this.tb_actual_ptI.Name = "tb_actual_ptI";
            this.tb_actual_ptI.ReadOnly = true;
            this.tb_actual_ptI.TabStop = false;
            // 
            // tb_actual_ptJ
            // 
            resources.ApplyResources(this.tb_actual_ptJ, "tb_actual_ptJ");
            this.tb_actual_ptJ.Name = "tb_actual_ptJ";
            this.tb_actual_ptJ.ReadOnly = true;
            this.tb_actual_ptJ.TabStop = false;
            // 
            // tb_actual_ptK
            // 
            resources.ApplyResources(this.tb_actual_ptK, "tb_actual_ptK");
            this.tb_actual_ptK.Name = "tb_actual_ptK";
            this.tb_actual_ptK.ReadOnly = true;
            this.tb_actual_ptK.TabStop = false;
            // 
            // tb_nominal_ptX
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_nominal_ptX, 2);
            resources.ApplyResources(this.tb_nominal_ptX, "tb_nominal_ptX");
            this.tb_nominal_ptX.Name = "tb_nominal_ptX";
            this.tb_nominal_ptX.PCDText = "";
            this.tb_nominal_ptX.ReadOnly = false;
            this.tb_nominal_ptX.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_nominal_ptX.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nominal_ptX.WarningStarVisibility = true;
            this.tb_nominal_ptX.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nominal_ptY
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_nominal_ptY, 2);
            resources.ApplyResources(this.tb_nominal_ptY, "tb_nominal_ptY");
            this.tb_nominal_ptY.Name = "tb_nominal_ptY";
            this.tb_nominal_ptY.PCDText = "";
            this.tb_nominal_ptY.ReadOnly = false;
            this.tb_nominal_ptY.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_nominal_ptY.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nominal_ptY.WarningStarVisibility = true;
            this.tb_nominal_ptY.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nominal_ptZ
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_nominal_ptZ, 2);
            resources.ApplyResources(this.tb_nominal_ptZ, "tb_nominal_ptZ");
            this.tb_nominal_ptZ.Name = "tb_nominal_ptZ";
            this.tb_nominal_ptZ.PCDText = "";
            this.tb_nominal_ptZ.ReadOnly = false;
            this.tb_nominal_ptZ.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_nominal_ptZ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nominal_ptZ.WarningStarVisibility = true;
            this.tb_nominal_ptZ.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nominal_ptI
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_nominal_ptI, 2);
            resources.ApplyResources(this.tb_nominal_ptI, "tb_nominal_ptI");
            this.tb_nominal_ptI.Name = "tb_nominal_ptI";
            this.tb_nominal_ptI.PCDText = "";
            this.tb_nominal_ptI.ReadOnly = false;
            this.tb_nominal_ptI.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_nominal_ptI.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nominal_ptI.WarningStarVisibility = true;
            this.tb_nominal_ptI.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nominal_ptJ
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_nominal_ptJ, 2);
            resources.ApplyResources(this.tb_nominal_ptJ, "tb_nominal_ptJ");
            this.tb_nominal_ptJ.Name = "tb_nominal_ptJ";
            this.tb_nominal_ptJ.PCDText = "";
            this.tb_nominal_ptJ.ReadOnly = false;
            this.tb_nominal_ptJ.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_nominal_ptJ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nominal_ptJ.WarningStarVisibility = true;
            this.tb_nominal_ptJ.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nominal_ptK
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tb_nominal_ptK, 2);
            resources.ApplyResources(this.tb_nominal_ptK, "tb_nominal_ptK");
            this.tb_nominal_ptK.Name = "tb_nominal_ptK";
            this.tb_nominal_ptK.PCDText = "";
            this.tb_nominal_ptK.ReadOnly = false;
            this.tb_nominal_ptK.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_nominal_ptK.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nominal_ptK.WarningStarVisibility = true;
            this.tb_nominal_ptK.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // panel_counter
            // 
            resources.ApplyResources(this.panel_counter, "panel_counter");
            this.panel_counter.Name = "panel_counter";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gb_sphereTool);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.tableLayoutPanel1.SetRowSpan(this.panel2, 3);
            // 
            // gb_sphereTool
            // 
            this.gb_sphereTool.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.gb_sphereTool, "gb_sphereTool");
            this.gb_sphereTool.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_sphereTool.Name = "gb_sphereTool";
            this.gb_sphereTool.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.label20, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.label21, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.label22, 0, 4);
            this.tableLayoutPanel9.Controls.Add(this.label24, 0, 5);
            this.tableLayoutPanel9.Controls.Add(this.label26, 0, 6);
            this.tableLayoutPanel9.Controls.Add(this.lbl_STA, 0, 7);
            this.tableLayoutPanel9.Controls.Add(this.lbl_STB, 0, 8);
            this.tableLayoutPanel9.Controls.Add(this.lbl_STC, 0, 9);
            this.tableLayoutPanel9.Controls.Add(this.tb_sphereToolX, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.tb_sphereToolY, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.tb_sphereToolZ, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.tb_sphereToolD, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.tb_sphereToolI, 1, 4);
            this.tableLayoutPanel9.Controls.Add(this.tb_sphereToolJ, 1, 5);
            this.tableLayoutPanel9.Controls.Add(this.tb_sphereToolK, 1, 6);
            this.tableLayoutPanel9.Controls.Add(this.tb_sphereToolA, 1, 7);
            this.tableLayoutPanel9.Controls.Add(this.tb_sphereToolB, 1, 8);
            this.tableLayoutPanel9.Controls.Add(this.tb_sphereToolC, 1, 9);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Name = "label11";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label22.Name = "label22";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label24.Name = "label24";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label26.Name = "label26";
            // 
            // lbl_STA
            // 
            resources.ApplyResources(this.lbl_STA, "lbl_STA");
            this.lbl_STA.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_STA.Name = "lbl_STA";
            // 
            // lbl_STB
            // 
            resources.ApplyResources(this.lbl_STB, "lbl_STB");
            this.lbl_STB.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_STB.Name = "lbl_STB";
            // 
            // lbl_STC
            // 
            resources.ApplyResources(this.lbl_STC, "lbl_STC");
            this.lbl_STC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_STC.Name = "lbl_STC";
            // 
            // tb_sphereToolX
            // 
            resources.ApplyResources(this.tb_sphereToolX, "tb_sphereToolX");
            this.tb_sphereToolX.Name = "tb_sphereToolX";
            this.tb_sphereToolX.PCDText = "";
            this.tb_sphereToolX.ReadOnly = false;
            this.tb_sphereToolX.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_sphereToolX.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_sphereToolX.WarningStarVisibility = true;
            this.tb_sphereToolX.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_sphereToolY
            // 
            resources.ApplyResources(this.tb_sphereToolY, "tb_sphereToolY");
            this.tb_sphereToolY.Name = "tb_sphereToolY";
            this.tb_sphereToolY.PCDText = "";
            this.tb_sphereToolY.ReadOnly = false;
            this.tb_sphereToolY.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_sphereToolY.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_sphereToolY.WarningStarVisibility = true;
            this.tb_sphereToolY.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_sphereToolZ
            // 
            resources.ApplyResources(this.tb_sphereToolZ, "tb_sphereToolZ");
            this.tb_sphereToolZ.Name = "tb_sphereToolZ";
            this.tb_sphereToolZ.PCDText = "";
            this.tb_sphereToolZ.ReadOnly = false;
            this.tb_sphereToolZ.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_sphereToolZ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_sphereToolZ.WarningStarVisibility = true;
            this.tb_sphereToolZ.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_sphereToolD
            // 
            resources.ApplyResources(this.tb_sphereToolD, "tb_sphereToolD");
            this.tb_sphereToolD.Name = "tb_sphereToolD";
            this.tb_sphereToolD.PCDText = "";
            this.tb_sphereToolD.ReadOnly = false;
            this.tb_sphereToolD.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_sphereToolD.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_sphereToolD.WarningStarVisibility = true;
            this.tb_sphereToolD.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_sphereToolI
            // 
            resources.ApplyResources(this.tb_sphereToolI, "tb_sphereToolI");
            this.tb_sphereToolI.Name = "tb_sphereToolI";
            this.tb_sphereToolI.PCDText = "";
            this.tb_sphereToolI.ReadOnly = false;
            this.tb_sphereToolI.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_sphereToolI.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_sphereToolI.WarningStarVisibility = true;
            this.tb_sphereToolI.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_sphereToolJ
            // 
            resources.ApplyResources(this.tb_sphereToolJ, "tb_sphereToolJ");
            this.tb_sphereToolJ.Name = "tb_sphereToolJ";
            this.tb_sphereToolJ.PCDText = "";
            this.tb_sphereToolJ.ReadOnly = false;
            this.tb_sphereToolJ.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_sphereToolJ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_sphereToolJ.WarningStarVisibility = true;
            this.tb_sphereToolJ.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_sphereToolK
            // 
            resources.ApplyResources(this.tb_sphereToolK, "tb_sphereToolK");
            this.tb_sphereToolK.Name = "tb_sphereToolK";
            this.tb_sphereToolK.PCDText = "";
            this.tb_sphereToolK.ReadOnly = false;
            this.tb_sphereToolK.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_sphereToolK.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_sphereToolK.WarningStarVisibility = true;
            this.tb_sphereToolK.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_sphereToolA
            // 
            resources.ApplyResources(this.tb_sphereToolA, "tb_sphereToolA");
            this.tb_sphereToolA.Name = "tb_sphereToolA";
            this.tb_sphereToolA.PCDText = "";
            this.tb_sphereToolA.ReadOnly = false;
            this.tb_sphereToolA.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_sphereToolA.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_sphereToolA.WarningStarVisibility = true;
            this.tb_sphereToolA.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_sphereToolB
            // 
            resources.ApplyResources(this.tb_sphereToolB, "tb_sphereToolB");
            this.tb_sphereToolB.Name = "tb_sphereToolB";
            this.tb_sphereToolB.PCDText = "";
            this.tb_sphereToolB.ReadOnly = false;
            this.tb_sphereToolB.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_sphereToolB.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_sphereToolB.WarningStarVisibility = true;
            this.tb_sphereToolB.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_sphereToolC
            // 
            resources.ApplyResources(this.tb_sphereToolC, "tb_sphereToolC");
            this.tb_sphereToolC.Name = "tb_sphereToolC";
            this.tb_sphereToolC.PCDText = "";
            this.tb_sphereToolC.ReadOnly = false;
            this.tb_sphereToolC.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_sphereToolC.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_sphereToolC.WarningStarVisibility = true;
            this.tb_sphereToolC.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gb_param);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.tableLayoutPanel1.SetRowSpan(this.panel3, 2);
            // 
            // gb_param
            // 
            this.gb_param.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_param, "gb_param");
            this.gb_param.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_param.Name = "gb_param";
            this.gb_param.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lb_feedRate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tb_feedRate, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_prehit, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_clearancePlaneHeight, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lb_feedRate
            // 
            resources.ApplyResources(this.lb_feedRate, "lb_feedRate");
            this.lb_feedRate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lb_feedRate.Name = "lb_feedRate";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label13.Name = "label13";
            // 
            // tb_feedRate
            // 
            resources.ApplyResources(this.tb_feedRate, "tb_feedRate");
            this.tb_feedRate.Name = "tb_feedRate";
            this.tb_feedRate.PCDText = "";
            this.tb_feedRate.ReadOnly = false;
            this.tb_feedRate.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_feedRate.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_feedRate.WarningStarVisibility = true;
            this.tb_feedRate.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_prehit
            // 
            resources.ApplyResources(this.tb_prehit, "tb_prehit");
            this.tb_prehit.Name = "tb_prehit";
            this.tb_prehit.PCDText = "";
            this.tb_prehit.ReadOnly = false;
            this.tb_prehit.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_prehit.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_prehit.WarningStarVisibility = true;
            this.tb_prehit.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_clearancePlaneHeight
            // 
            resources.ApplyResources(this.tb_clearancePlaneHeight, "tb_clearancePlaneHeight");
            this.tb_clearancePlaneHeight.Name = "tb_clearancePlaneHeight";
            this.tb_clearancePlaneHeight.PCDText = "";
            this.tb_clearancePlaneHeight.ReadOnly = false;
            this.tb_clearancePlaneHeight.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_clearancePlaneHeight.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_clearancePlaneHeight.WarningStarVisibility = true;
            this.tb_clearancePlaneHeight.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.gb_properties, "gb_properties");
            this.gb_properties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_properties.Name = "gb_properties";
            this.gb_properties.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label33, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.tb_StartAngle, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_EndAngle, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_NumberofPositions, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_PointsPerSphere, 1, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label33.Name = "label33";
            // 
            // tb_StartAngle
            // 
            resources.ApplyResources(this.tb_StartAngle, "tb_StartAngle");
            this.tb_StartAngle.Name = "tb_StartAngle";
            this.tb_StartAngle.PCDText = "";
            this.tb_StartAngle.ReadOnly = false;
            this.tb_StartAngle.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_StartAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_StartAngle.WarningStarVisibility = true;
            this.tb_StartAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_EndAngle
            // 
            resources.ApplyResources(this.tb_EndAngle, "tb_EndAngle");
            this.tb_EndAngle.Name = "tb_EndAngle";
            this.tb_EndAngle.PCDText = "";
            this.tb_EndAngle.ReadOnly = false;
            this.tb_EndAngle.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_EndAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_EndAngle.WarningStarVisibility = true;
            this.tb_EndAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_NumberofPositions
            // 
            resources.ApplyResources(this.tb_NumberofPositions, "tb_NumberofPositions");
            this.tb_NumberofPositions.LowerLimit = 3D;
            this.tb_NumberofPositions.Name = "tb_NumberofPositions";
            this.tb_NumberofPositions.PCDText = "";
            this.tb_NumberofPositions.ReadOnly = false;
            this.tb_NumberofPositions.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_NumberofPositions.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_NumberofPositions.WarningStarVisibility = true;
            this.tb_NumberofPositions.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_PointsPerSphere
            // 
            resources.ApplyResources(this.tb_PointsPerSphere, "tb_PointsPerSphere");
            this.tb_PointsPerSphere.LowerLimit = 4D;
            this.tb_PointsPerSphere.Name = "tb_PointsPerSphere";
            this.tb_PointsPerSphere.PCDText = "";
            this.tb_PointsPerSphere.ReadOnly = false;
            this.tb_PointsPerSphere.TextEntryMode = KeyBoard.EntryMode.eEntryMode_Numeric;
            this.tb_PointsPerSphere.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_PointsPerSphere.WarningStarVisibility = true;
            this.tb_PointsPerSphere.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.probeControl);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // probeControl
            // 
            this.probeControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.probeControl, "probeControl");
            this.probeControl.Name = "probeControl";
            this.probeControl.ProbePocket = 0;
            this.probeControl.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.lbl_axis1_info, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lbl_axis2_info, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbl_axis3_info, 0, 2);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // lbl_axis1_info
            // 
            resources.ApplyResources(this.lbl_axis1_info, "lbl_axis1_info");
            this.lbl_axis1_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_axis1_info.Name = "lbl_axis1_info";
            // 
            // lbl_axis2_info
            // 
            resources.ApplyResources(this.lbl_axis2_info, "lbl_axis2_info");
            this.lbl_axis2_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_axis2_info.Name = "lbl_axis2_info";
            // 
            // lbl_axis3_info
            // 
            resources.ApplyResources(this.lbl_axis3_info, "lbl_axis3_info");
            this.lbl_axis3_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_axis3_info.Name = "lbl_axis3_info";
            // 
            // lbl_date
            // 
            this.lbl_date.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lbl_date, "lbl_date");
            this.lbl_date.ForeColor = System.Drawing.Color.White;
            this.lbl_date.Name = "lbl_date";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lbl_date);
            this.Name = "Form_RotTable_Calibration";
            this.Load += new System.EventHandler(this.Form_RotTable_Calibration_Load);
            this.Controls.SetChildIndex(this.lbl_date, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gb_rotTable.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.gb_sphereTool.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gb_param.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        System.ComponentModel.ComponentResourceManager resources;
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar hostedComponent1;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        System.Windows.Forms.Panel panel1;
        System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Label lbl_date;
        System.Windows.Forms.GroupBox gb_properties;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        System.Windows.Forms.Label label14;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Panel panel_counter;
        System.Windows.Forms.GroupBox groupBox3;
        System.Windows.Forms.GroupBox gb_rotTable;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        System.Windows.Forms.Label lbl_warningAxisID;
        System.Windows.Forms.ComboBox cb_axisID;
        System.Windows.Forms.TextBox tb_actual_ptZ;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.TextBox tb_actual_ptY;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.TextBox tb_actual_ptX;
        System.Windows.Forms.Label lbl_txt_Y;
        System.Windows.Forms.Label lbl_txt_z;
        System.Windows.Forms.GroupBox gb_param;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected System.Windows.Forms.Label lb_feedRate;
        System.Windows.Forms.Label label12;
        System.Windows.Forms.Label label13;
        System.Windows.Forms.Label label23;
        System.Windows.Forms.Label label27;
        System.Windows.Forms.Label label31;
        System.Windows.Forms.TextBox tb_actual_ptI;
        System.Windows.Forms.TextBox tb_actual_ptJ;
        System.Windows.Forms.TextBox tb_actual_ptK;
        System.Windows.Forms.Label label33;
        System.Windows.Forms.Panel panel4;
        System.Windows.Forms.GroupBox gb_sphereTool;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.Label label11;
        System.Windows.Forms.Label label20;
        System.Windows.Forms.Label label21;
        System.Windows.Forms.Label label22;
        System.Windows.Forms.Label label24;
        System.Windows.Forms.Label label26;
        System.Windows.Forms.Label lbl_STA;
        System.Windows.Forms.Label lbl_STB;
        CustomControl.PCDStarTextBox tb_nominal_ptX;
        CustomControl.PCDStarTextBox tb_nominal_ptY;
        CustomControl.PCDStarTextBox tb_nominal_ptZ;
        CustomControl.PCDStarTextBox tb_nominal_ptI;
        CustomControl.PCDStarTextBox tb_nominal_ptJ;
        CustomControl.PCDStarTextBox tb_nominal_ptK;
        CustomControl.PCDStarTextBox tb_sphereToolX;
        CustomControl.PCDStarTextBox tb_sphereToolY;
        CustomControl.PCDStarTextBox tb_sphereToolZ;
        CustomControl.PCDStarTextBox tb_sphereToolD;
        CustomControl.PCDStarTextBox tb_sphereToolI;
        CustomControl.PCDStarTextBox tb_sphereToolJ;
        CustomControl.PCDStarTextBox tb_sphereToolK;
        CustomControl.PCDStarTextBox tb_sphereToolA;
        CustomControl.PCDStarTextBox tb_sphereToolB;
        CustomControl.PCDStarTextBox tb_sphereToolC;
        CustomControl.PCDStarTextBox tb_feedRate;
        CustomControl.PCDStarTextBox tb_prehit;
        CustomControl.PCDStarTextBox tb_clearancePlaneHeight;
        CustomControl.PCDStarTextBox tb_StartAngle;
        CustomControl.PCDStarTextBox tb_EndAngle;
       
        CustomControl.PCDStarTextBoxLimited tb_NumberofPositions;
        CustomControl.PCDStarTextBoxLimited tb_PointsPerSphere;
        System.Windows.Forms.Panel panel3;
        CustomControl.ProbeControl probeControl;
        System.Windows.Forms.GroupBox groupBox1;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        System.Windows.Forms.Label lbl_axis1_info;
        System.Windows.Forms.Label lbl_axis2_info;
        System.Windows.Forms.Label lbl_axis3_info;
        System.Windows.Forms.Label lbl_STC;

        internal ancestorForm.Invokingdelegate frmAxisIDChanged = null;

    }
}
