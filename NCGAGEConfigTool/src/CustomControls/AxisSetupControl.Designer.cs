namespace NCGAGE_ConfigTool.CustomControls
{
    partial class AxisSetupControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisSetupControl));
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Axis6 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Lock6 = new TextBoxWithKB();
            this.cbb_Axis6 = new System.Windows.Forms.ComboBox();
            this.tb_Unlock6 = new TextBoxWithKB();
            this.cbb_AxisType6 = new System.Windows.Forms.ComboBox();
            this.tb_LimitP6 = new TextBoxWithKB();
            this.tb_Offset6 = new TextBoxWithKB();
            this.tb_LimitM6 = new TextBoxWithKB();
            this.label16 = new System.Windows.Forms.Label();
            this.panel_Axis5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Lock5 = new TextBoxWithKB();
            this.cbb_Axis5 = new System.Windows.Forms.ComboBox();
            this.tb_Unlock5 = new TextBoxWithKB();
            this.tb_LimitP5 = new TextBoxWithKB();
            this.tb_Offset5 = new TextBoxWithKB();
            this.tb_LimitM5 = new TextBoxWithKB();
            this.cbb_AxisType5 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panel_Axis4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Lock4 = new TextBoxWithKB();
            this.cbb_Axis4 = new System.Windows.Forms.ComboBox();
            this.tb_Unlock4 = new TextBoxWithKB();
            this.cbb_AxisType4 = new System.Windows.Forms.ComboBox();
            this.tb_LimitP4 = new TextBoxWithKB();
            this.tb_Offset4 = new TextBoxWithKB();
            this.tb_LimitM4 = new TextBoxWithKB();
            this.chk_1 = new System.Windows.Forms.CheckBox();
            this.panel_Axis3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Lock3 = new TextBoxWithKB();
            this.cbb_Axis3 = new System.Windows.Forms.ComboBox();
            this.tb_Unlock3 = new TextBoxWithKB();
            this.cbb_AxisType3 = new System.Windows.Forms.ComboBox();
            this.tb_LimitP3 = new TextBoxWithKB();
            this.tb_Offset3 = new TextBoxWithKB();
            this.tb_LimitM3 = new TextBoxWithKB();
            this.chk_2 = new System.Windows.Forms.CheckBox();
            this.panel_Axis2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Lock2 = new TextBoxWithKB();
            this.cbb_Axis2 = new System.Windows.Forms.ComboBox();
            this.tb_Unlock2 = new TextBoxWithKB();
            this.cbb_AxisType2 = new System.Windows.Forms.ComboBox();
            this.tb_LimitP2 = new TextBoxWithKB();
            this.tb_Offset2 = new TextBoxWithKB();
            this.tb_LimitM2 = new TextBoxWithKB();
            this.chk_3 = new System.Windows.Forms.CheckBox();
            this.panel_Axis1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Lock1 = new TextBoxWithKB();
            this.cbb_Axis1 = new System.Windows.Forms.ComboBox();
            this.cbb_AxisType1 = new System.Windows.Forms.ComboBox();
            this.tb_LimitP1 = new TextBoxWithKB();
            this.tb_Offset1 = new TextBoxWithKB();
            this.tb_LimitM1 = new TextBoxWithKB();
            this.tb_Unlock1 = new TextBoxWithKB();
            this.chk_4 = new System.Windows.Forms.CheckBox();
            this.chk_5 = new System.Windows.Forms.CheckBox();
            this.chk_6 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel22.SuspendLayout();
            this.panel_Axis6.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.panel_Axis5.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.panel_Axis4.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.panel_Axis3.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.panel_Axis2.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.panel_Axis1.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel22
            // 
            resources.ApplyResources(this.tableLayoutPanel22, "tableLayoutPanel22");
            this.tableLayoutPanel22.Controls.Add(this.panel_Axis6, 1, 6);
            this.tableLayoutPanel22.Controls.Add(this.label16, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.panel_Axis5, 1, 5);
            this.tableLayoutPanel22.Controls.Add(this.tableLayoutPanel16, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.panel_Axis4, 1, 4);
            this.tableLayoutPanel22.Controls.Add(this.chk_1, 0, 1);
            this.tableLayoutPanel22.Controls.Add(this.panel_Axis3, 1, 3);
            this.tableLayoutPanel22.Controls.Add(this.chk_2, 0, 2);
            this.tableLayoutPanel22.Controls.Add(this.panel_Axis2, 1, 2);
            this.tableLayoutPanel22.Controls.Add(this.chk_3, 0, 3);
            this.tableLayoutPanel22.Controls.Add(this.panel_Axis1, 1, 1);
            this.tableLayoutPanel22.Controls.Add(this.chk_4, 0, 4);
            this.tableLayoutPanel22.Controls.Add(this.chk_5, 0, 5);
            this.tableLayoutPanel22.Controls.Add(this.chk_6, 0, 6);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            // 
            // panel_Axis6
            // 
            this.panel_Axis6.Controls.Add(this.tableLayoutPanel18);
            resources.ApplyResources(this.panel_Axis6, "panel_Axis6");
            this.panel_Axis6.Name = "panel_Axis6";
            // 
            // tableLayoutPanel18
            // 
            resources.ApplyResources(this.tableLayoutPanel18, "tableLayoutPanel18");
            this.tableLayoutPanel18.Controls.Add(this.tb_Lock6, 8, 0);
            this.tableLayoutPanel18.Controls.Add(this.cbb_Axis6, 1, 0);
            this.tableLayoutPanel18.Controls.Add(this.tb_Unlock6, 7, 0);
            this.tableLayoutPanel18.Controls.Add(this.cbb_AxisType6, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.tb_LimitP6, 5, 0);
            this.tableLayoutPanel18.Controls.Add(this.tb_Offset6, 2, 0);
            this.tableLayoutPanel18.Controls.Add(this.tb_LimitM6, 4, 0);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // tb_Lock6
            // 
            this.tb_Lock6.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Lock6.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Lock6, "tb_Lock6");
            this.tb_Lock6.IsUsePwd = false;
            this.tb_Lock6.Name = "tb_Lock6";
            this.tb_Lock6.ReadOnly = false;
            this.tb_Lock6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Lock6.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Lock6.Wrap = true;
            // 
            // cbb_Axis6
            // 
            resources.ApplyResources(this.cbb_Axis6, "cbb_Axis6");
            this.cbb_Axis6.FormattingEnabled = true;
            this.cbb_Axis6.Name = "cbb_Axis6";
            // 
            // tb_Unlock6
            // 
            this.tb_Unlock6.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Unlock6.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Unlock6, "tb_Unlock6");
            this.tb_Unlock6.IsUsePwd = false;
            this.tb_Unlock6.Name = "tb_Unlock6";
            this.tb_Unlock6.ReadOnly = false;
            this.tb_Unlock6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Unlock6.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Unlock6.Wrap = true;
            // 
            // cbb_AxisType6
            // 
            resources.ApplyResources(this.cbb_AxisType6, "cbb_AxisType6");
            this.cbb_AxisType6.FormattingEnabled = true;
            this.cbb_AxisType6.Name = "cbb_AxisType6";
            // 
            // tb_LimitP6
            // 
            this.tb_LimitP6.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitP6.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitP6, "tb_LimitP6");
            this.tb_LimitP6.IsUsePwd = false;
            this.tb_LimitP6.Name = "tb_LimitP6";
            this.tb_LimitP6.ReadOnly = false;
            this.tb_LimitP6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitP6.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitP6.Wrap = true;
            // 
            // tb_Offset6
            // 
            this.tb_Offset6.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Offset6.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Offset6, "tb_Offset6");
            this.tb_Offset6.IsUsePwd = false;
            this.tb_Offset6.Name = "tb_Offset6";
            this.tb_Offset6.ReadOnly = false;
            this.tb_Offset6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Offset6.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_Offset6.Wrap = true;
            this.tb_Offset6.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_Offset6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_Offset6.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_LimitM6
            // 
            this.tb_LimitM6.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitM6.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitM6, "tb_LimitM6");
            this.tb_LimitM6.IsUsePwd = false;
            this.tb_LimitM6.Name = "tb_LimitM6";
            this.tb_LimitM6.ReadOnly = false;
            this.tb_LimitM6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitM6.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitM6.Wrap = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // panel_Axis5
            // 
            this.panel_Axis5.Controls.Add(this.tableLayoutPanel19);
            resources.ApplyResources(this.panel_Axis5, "panel_Axis5");
            this.panel_Axis5.Name = "panel_Axis5";
            // 
            // tableLayoutPanel19
            // 
            resources.ApplyResources(this.tableLayoutPanel19, "tableLayoutPanel19");
            this.tableLayoutPanel19.Controls.Add(this.tb_Lock5, 8, 0);
            this.tableLayoutPanel19.Controls.Add(this.cbb_Axis5, 1, 0);
            this.tableLayoutPanel19.Controls.Add(this.tb_Unlock5, 7, 0);
            this.tableLayoutPanel19.Controls.Add(this.tb_LimitP5, 5, 0);
            this.tableLayoutPanel19.Controls.Add(this.tb_Offset5, 2, 0);
            this.tableLayoutPanel19.Controls.Add(this.tb_LimitM5, 4, 0);
            this.tableLayoutPanel19.Controls.Add(this.cbb_AxisType5, 0, 0);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            // 
            // tb_Lock5
            // 
            this.tb_Lock5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Lock5.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Lock5, "tb_Lock5");
            this.tb_Lock5.IsUsePwd = false;
            this.tb_Lock5.Name = "tb_Lock5";
            this.tb_Lock5.ReadOnly = false;
            this.tb_Lock5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Lock5.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Lock5.Wrap = true;
            // 
            // cbb_Axis5
            // 
            resources.ApplyResources(this.cbb_Axis5, "cbb_Axis5");
            this.cbb_Axis5.FormattingEnabled = true;
            this.cbb_Axis5.Name = "cbb_Axis5";
            // 
            // tb_Unlock5
            // 
            this.tb_Unlock5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Unlock5.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Unlock5, "tb_Unlock5");
            this.tb_Unlock5.IsUsePwd = false;
            this.tb_Unlock5.Name = "tb_Unlock5";
            this.tb_Unlock5.ReadOnly = false;
            this.tb_Unlock5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Unlock5.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Unlock5.Wrap = true;
            // 
            // tb_LimitP5
            // 
            this.tb_LimitP5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitP5.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitP5, "tb_LimitP5");
            this.tb_LimitP5.IsUsePwd = false;
            this.tb_LimitP5.Name = "tb_LimitP5";
            this.tb_LimitP5.ReadOnly = false;
            this.tb_LimitP5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitP5.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitP5.Wrap = true;
            // 
            // tb_Offset5
            // 
            this.tb_Offset5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Offset5.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Offset5, "tb_Offset5");
            this.tb_Offset5.IsUsePwd = false;
            this.tb_Offset5.Name = "tb_Offset5";
            this.tb_Offset5.ReadOnly = false;
            this.tb_Offset5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Offset5.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_Offset5.Wrap = true;
            this.tb_Offset5.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_Offset5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_Offset5.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_LimitM5
            // 
            this.tb_LimitM5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitM5.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitM5, "tb_LimitM5");
            this.tb_LimitM5.IsUsePwd = false;
            this.tb_LimitM5.Name = "tb_LimitM5";
            this.tb_LimitM5.ReadOnly = false;
            this.tb_LimitM5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitM5.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitM5.Wrap = true;
            // 
            // cbb_AxisType5
            // 
            resources.ApplyResources(this.cbb_AxisType5, "cbb_AxisType5");
            this.cbb_AxisType5.FormattingEnabled = true;
            this.cbb_AxisType5.Name = "cbb_AxisType5";
            // 
            // tableLayoutPanel16
            // 
            resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
            this.tableLayoutPanel16.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.label18, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.label19, 2, 0);
            this.tableLayoutPanel16.Controls.Add(this.label20, 4, 0);
            this.tableLayoutPanel16.Controls.Add(this.label21, 5, 0);
            this.tableLayoutPanel16.Controls.Add(this.label22, 7, 0);
            this.tableLayoutPanel16.Controls.Add(this.label23, 8, 0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // panel_Axis4
            // 
            this.panel_Axis4.Controls.Add(this.tableLayoutPanel21);
            resources.ApplyResources(this.panel_Axis4, "panel_Axis4");
            this.panel_Axis4.Name = "panel_Axis4";
            // 
            // tableLayoutPanel21
            // 
            resources.ApplyResources(this.tableLayoutPanel21, "tableLayoutPanel21");
            this.tableLayoutPanel21.Controls.Add(this.tb_Lock4, 8, 0);
            this.tableLayoutPanel21.Controls.Add(this.cbb_Axis4, 1, 0);
            this.tableLayoutPanel21.Controls.Add(this.tb_Unlock4, 7, 0);
            this.tableLayoutPanel21.Controls.Add(this.cbb_AxisType4, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.tb_LimitP4, 5, 0);
            this.tableLayoutPanel21.Controls.Add(this.tb_Offset4, 2, 0);
            this.tableLayoutPanel21.Controls.Add(this.tb_LimitM4, 4, 0);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            // 
            // tb_Lock4
            // 
            this.tb_Lock4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Lock4.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Lock4, "tb_Lock4");
            this.tb_Lock4.IsUsePwd = false;
            this.tb_Lock4.Name = "tb_Lock4";
            this.tb_Lock4.ReadOnly = false;
            this.tb_Lock4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Lock4.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Lock4.Wrap = true;
            // 
            // cbb_Axis4
            // 
            resources.ApplyResources(this.cbb_Axis4, "cbb_Axis4");
            this.cbb_Axis4.FormattingEnabled = true;
            this.cbb_Axis4.Name = "cbb_Axis4";
            // 
            // tb_Unlock4
            // 
            this.tb_Unlock4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Unlock4.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Unlock4, "tb_Unlock4");
            this.tb_Unlock4.IsUsePwd = false;
            this.tb_Unlock4.Name = "tb_Unlock4";
            this.tb_Unlock4.ReadOnly = false;
            this.tb_Unlock4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Unlock4.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Unlock4.Wrap = true;
            // 
            // cbb_AxisType4
            // 
            resources.ApplyResources(this.cbb_AxisType4, "cbb_AxisType4");
            this.cbb_AxisType4.FormattingEnabled = true;
            this.cbb_AxisType4.Name = "cbb_AxisType4";
            // 
            // tb_LimitP4
            // 
            this.tb_LimitP4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitP4.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitP4, "tb_LimitP4");
            this.tb_LimitP4.IsUsePwd = false;
            this.tb_LimitP4.Name = "tb_LimitP4";
            this.tb_LimitP4.ReadOnly = false;
            this.tb_LimitP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitP4.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitP4.Wrap = true;
            // 
            // tb_Offset4
            // 
            this.tb_Offset4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Offset4.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Offset4, "tb_Offset4");
            this.tb_Offset4.IsUsePwd = false;
            this.tb_Offset4.Name = "tb_Offset4";
            this.tb_Offset4.ReadOnly = false;
            this.tb_Offset4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Offset4.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_Offset4.Wrap = true;
            this.tb_Offset4.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_Offset4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_Offset4.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_LimitM4
            // 
            this.tb_LimitM4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitM4.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitM4, "tb_LimitM4");
            this.tb_LimitM4.IsUsePwd = false;
            this.tb_LimitM4.Name = "tb_LimitM4";
            this.tb_LimitM4.ReadOnly = false;
            this.tb_LimitM4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitM4.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitM4.Wrap = true;
            // 
            // chk_1
            // 
            resources.ApplyResources(this.chk_1, "chk_1");
            this.chk_1.Name = "chk_1";
            this.chk_1.UseVisualStyleBackColor = true;
            // 
            // panel_Axis3
            // 
            this.panel_Axis3.Controls.Add(this.tableLayoutPanel20);
            resources.ApplyResources(this.panel_Axis3, "panel_Axis3");
            this.panel_Axis3.Name = "panel_Axis3";
            // 
            // tableLayoutPanel20
            // 
            resources.ApplyResources(this.tableLayoutPanel20, "tableLayoutPanel20");
            this.tableLayoutPanel20.Controls.Add(this.tb_Lock3, 8, 0);
            this.tableLayoutPanel20.Controls.Add(this.cbb_Axis3, 1, 0);
            this.tableLayoutPanel20.Controls.Add(this.tb_Unlock3, 7, 0);
            this.tableLayoutPanel20.Controls.Add(this.cbb_AxisType3, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.tb_LimitP3, 5, 0);
            this.tableLayoutPanel20.Controls.Add(this.tb_Offset3, 2, 0);
            this.tableLayoutPanel20.Controls.Add(this.tb_LimitM3, 4, 0);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            // 
            // tb_Lock3
            // 
            this.tb_Lock3.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Lock3.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Lock3, "tb_Lock3");
            this.tb_Lock3.IsUsePwd = false;
            this.tb_Lock3.Name = "tb_Lock3";
            this.tb_Lock3.ReadOnly = false;
            this.tb_Lock3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Lock3.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Lock3.Wrap = true;
            // 
            // cbb_Axis3
            // 
            resources.ApplyResources(this.cbb_Axis3, "cbb_Axis3");
            this.cbb_Axis3.FormattingEnabled = true;
            this.cbb_Axis3.Name = "cbb_Axis3";
            // 
            // tb_Unlock3
            // 
            this.tb_Unlock3.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Unlock3.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Unlock3, "tb_Unlock3");
            this.tb_Unlock3.IsUsePwd = false;
            this.tb_Unlock3.Name = "tb_Unlock3";
            this.tb_Unlock3.ReadOnly = false;
            this.tb_Unlock3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Unlock3.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Unlock3.Wrap = true;
            // 
            // cbb_AxisType3
            // 
            resources.ApplyResources(this.cbb_AxisType3, "cbb_AxisType3");
            this.cbb_AxisType3.FormattingEnabled = true;
            this.cbb_AxisType3.Name = "cbb_AxisType3";
            // 
            // tb_LimitP3
            // 
            this.tb_LimitP3.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitP3.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitP3, "tb_LimitP3");
            this.tb_LimitP3.IsUsePwd = false;
            this.tb_LimitP3.Name = "tb_LimitP3";
            this.tb_LimitP3.ReadOnly = false;
            this.tb_LimitP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitP3.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitP3.Wrap = true;
            // 
            // tb_Offset3
            // 
            this.tb_Offset3.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Offset3.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Offset3, "tb_Offset3");
            this.tb_Offset3.IsUsePwd = false;
            this.tb_Offset3.Name = "tb_Offset3";
            this.tb_Offset3.ReadOnly = false;
            this.tb_Offset3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Offset3.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_Offset3.Wrap = true;
            this.tb_Offset3.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_Offset3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_Offset3.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_LimitM3
            // 
            this.tb_LimitM3.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitM3.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitM3, "tb_LimitM3");
            this.tb_LimitM3.IsUsePwd = false;
            this.tb_LimitM3.Name = "tb_LimitM3";
            this.tb_LimitM3.ReadOnly = false;
            this.tb_LimitM3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitM3.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitM3.Wrap = true;
            // 
            // chk_2
            // 
            resources.ApplyResources(this.chk_2, "chk_2");
            this.chk_2.Name = "chk_2";
            this.chk_2.UseVisualStyleBackColor = true;
            // 
            // panel_Axis2
            // 
            this.panel_Axis2.Controls.Add(this.tableLayoutPanel17);
            resources.ApplyResources(this.panel_Axis2, "panel_Axis2");
            this.panel_Axis2.Name = "panel_Axis2";
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.tb_Lock2, 8, 0);
            this.tableLayoutPanel17.Controls.Add(this.cbb_Axis2, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.tb_Unlock2, 7, 0);
            this.tableLayoutPanel17.Controls.Add(this.cbb_AxisType2, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.tb_LimitP2, 5, 0);
            this.tableLayoutPanel17.Controls.Add(this.tb_Offset2, 2, 0);
            this.tableLayoutPanel17.Controls.Add(this.tb_LimitM2, 4, 0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // tb_Lock2
            // 
            this.tb_Lock2.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Lock2.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Lock2, "tb_Lock2");
            this.tb_Lock2.IsUsePwd = false;
            this.tb_Lock2.Name = "tb_Lock2";
            this.tb_Lock2.ReadOnly = false;
            this.tb_Lock2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Lock2.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Lock2.Wrap = true;
            // 
            // cbb_Axis2
            // 
            resources.ApplyResources(this.cbb_Axis2, "cbb_Axis2");
            this.cbb_Axis2.FormattingEnabled = true;
            this.cbb_Axis2.Name = "cbb_Axis2";
            // 
            // tb_Unlock2
            // 
            this.tb_Unlock2.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Unlock2.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Unlock2, "tb_Unlock2");
            this.tb_Unlock2.IsUsePwd = false;
            this.tb_Unlock2.Name = "tb_Unlock2";
            this.tb_Unlock2.ReadOnly = false;
            this.tb_Unlock2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Unlock2.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Unlock2.Wrap = true;
            // 
            // cbb_AxisType2
            // 
            resources.ApplyResources(this.cbb_AxisType2, "cbb_AxisType2");
            this.cbb_AxisType2.FormattingEnabled = true;
            this.cbb_AxisType2.Name = "cbb_AxisType2";
            // 
            // tb_LimitP2
            // 
            this.tb_LimitP2.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitP2.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitP2, "tb_LimitP2");
            this.tb_LimitP2.IsUsePwd = false;
            this.tb_LimitP2.Name = "tb_LimitP2";
            this.tb_LimitP2.ReadOnly = false;
            this.tb_LimitP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitP2.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitP2.Wrap = true;
            // 
            // tb_Offset2
            // 
            this.tb_Offset2.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Offset2.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Offset2, "tb_Offset2");
            this.tb_Offset2.IsUsePwd = false;
            this.tb_Offset2.Name = "tb_Offset2";
            this.tb_Offset2.ReadOnly = false;
            this.tb_Offset2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Offset2.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_Offset2.Wrap = true;
            this.tb_Offset2.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_Offset2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_Offset2.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_LimitM2
            // 
            this.tb_LimitM2.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitM2.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitM2, "tb_LimitM2");
            this.tb_LimitM2.IsUsePwd = false;
            this.tb_LimitM2.Name = "tb_LimitM2";
            this.tb_LimitM2.ReadOnly = false;
            this.tb_LimitM2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitM2.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitM2.Wrap = true;
            // 
            // chk_3
            // 
            resources.ApplyResources(this.chk_3, "chk_3");
            this.chk_3.Name = "chk_3";
            this.chk_3.UseVisualStyleBackColor = true;
            // 
            // panel_Axis1
            // 
            this.panel_Axis1.Controls.Add(this.tableLayoutPanel15);
            resources.ApplyResources(this.panel_Axis1, "panel_Axis1");
            this.panel_Axis1.Name = "panel_Axis1";
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.tb_Lock1, 8, 0);
            this.tableLayoutPanel15.Controls.Add(this.cbb_Axis1, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.cbb_AxisType1, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.tb_LimitP1, 5, 0);
            this.tableLayoutPanel15.Controls.Add(this.tb_Offset1, 2, 0);
            this.tableLayoutPanel15.Controls.Add(this.tb_LimitM1, 4, 0);
            this.tableLayoutPanel15.Controls.Add(this.tb_Unlock1, 7, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // tb_Lock1
            // 
            this.tb_Lock1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Lock1.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Lock1, "tb_Lock1");
            this.tb_Lock1.IsUsePwd = false;
            this.tb_Lock1.Name = "tb_Lock1";
            this.tb_Lock1.ReadOnly = false;
            this.tb_Lock1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Lock1.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Lock1.Wrap = true;
            // 
            // cbb_Axis1
            // 
            resources.ApplyResources(this.cbb_Axis1, "cbb_Axis1");
            this.cbb_Axis1.FormattingEnabled = true;
            this.cbb_Axis1.Name = "cbb_Axis1";
            // 
            // cbb_AxisType1
            // 
            resources.ApplyResources(this.cbb_AxisType1, "cbb_AxisType1");
            this.cbb_AxisType1.FormattingEnabled = true;
            this.cbb_AxisType1.Name = "cbb_AxisType1";
            // 
            // tb_LimitP1
            // 
            this.tb_LimitP1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitP1.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitP1, "tb_LimitP1");
            this.tb_LimitP1.IsUsePwd = false;
            this.tb_LimitP1.Name = "tb_LimitP1";
            this.tb_LimitP1.ReadOnly = false;
            this.tb_LimitP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitP1.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitP1.Wrap = true;
            // 
            // tb_Offset1
            // 
            this.tb_Offset1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Offset1.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Offset1, "tb_Offset1");
            this.tb_Offset1.IsUsePwd = false;
            this.tb_Offset1.Name = "tb_Offset1";
            this.tb_Offset1.ReadOnly = false;
            this.tb_Offset1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Offset1.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_Offset1.Wrap = true;
            this.tb_Offset1.TextChanged += new System.EventHandler(this.TextBoxs_TextChanged);
            this.tb_Offset1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxs_KeyPressForInteger);
            this.tb_Offset1.Leave += new System.EventHandler(this.TextBoxs_LostFocus);
            // 
            // tb_LimitM1
            // 
            this.tb_LimitM1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_LimitM1.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_LimitM1, "tb_LimitM1");
            this.tb_LimitM1.IsUsePwd = false;
            this.tb_LimitM1.Name = "tb_LimitM1";
            this.tb_LimitM1.ReadOnly = false;
            this.tb_LimitM1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_LimitM1.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_LimitM1.Wrap = true;
            // 
            // tb_Unlock1
            // 
            this.tb_Unlock1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.tb_Unlock1.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            resources.ApplyResources(this.tb_Unlock1, "tb_Unlock1");
            this.tb_Unlock1.IsUsePwd = false;
            this.tb_Unlock1.Name = "tb_Unlock1";
            this.tb_Unlock1.ReadOnly = false;
            this.tb_Unlock1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_Unlock1.TextEntryMode = KeyBoard.EntryMode.Text;
            this.tb_Unlock1.Wrap = true;
            // 
            // chk_4
            // 
            resources.ApplyResources(this.chk_4, "chk_4");
            this.chk_4.Name = "chk_4";
            this.chk_4.UseVisualStyleBackColor = true;
            // 
            // chk_5
            // 
            resources.ApplyResources(this.chk_5, "chk_5");
            this.chk_5.Name = "chk_5";
            this.chk_5.UseVisualStyleBackColor = true;
            // 
            // chk_6
            // 
            resources.ApplyResources(this.chk_6, "chk_6");
            this.chk_6.Name = "chk_6";
            this.chk_6.UseVisualStyleBackColor = true;
            // 
            // AxisSetupControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.Controls.Add(this.tableLayoutPanel22);
            this.Name = "AxisSetupControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.AxisSetupControl_Load);
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel22.PerformLayout();
            this.panel_Axis6.ResumeLayout(false);
            this.tableLayoutPanel18.ResumeLayout(false);
            this.panel_Axis5.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.panel_Axis4.ResumeLayout(false);
            this.tableLayoutPanel21.ResumeLayout(false);
            this.panel_Axis3.ResumeLayout(false);
            this.tableLayoutPanel20.ResumeLayout(false);
            this.panel_Axis2.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            this.panel_Axis1.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.Panel panel_Axis6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private TextBoxWithKB tb_Lock6;
        private System.Windows.Forms.ComboBox cbb_Axis6;
        private TextBoxWithKB tb_Unlock6;
        private System.Windows.Forms.ComboBox cbb_AxisType6;
        private TextBoxWithKB tb_LimitP6;
        private TextBoxWithKB tb_Offset6;
        private TextBoxWithKB tb_LimitM6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel_Axis5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private TextBoxWithKB tb_Lock5;
        private System.Windows.Forms.ComboBox cbb_Axis5;
        private TextBoxWithKB tb_Unlock5;
        private TextBoxWithKB tb_LimitP5;
        private TextBoxWithKB tb_Offset5;
        private System.Windows.Forms.ComboBox cbb_AxisType5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel_Axis4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private TextBoxWithKB tb_Lock4;
        private System.Windows.Forms.ComboBox cbb_Axis4;
        private TextBoxWithKB tb_Unlock4;
        private System.Windows.Forms.ComboBox cbb_AxisType4;
        private TextBoxWithKB tb_LimitP4;
        private TextBoxWithKB tb_Offset4;
        private TextBoxWithKB tb_LimitM4;
        private System.Windows.Forms.CheckBox chk_1;
        private System.Windows.Forms.Panel panel_Axis3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private TextBoxWithKB tb_Lock3;
        private System.Windows.Forms.ComboBox cbb_Axis3;
        private TextBoxWithKB tb_Unlock3;
        private System.Windows.Forms.ComboBox cbb_AxisType3;
        private TextBoxWithKB tb_LimitP3;
        private TextBoxWithKB tb_Offset3;
        private TextBoxWithKB tb_LimitM3;
        private System.Windows.Forms.CheckBox chk_2;
        private System.Windows.Forms.Panel panel_Axis2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private TextBoxWithKB tb_Lock2;
        private System.Windows.Forms.ComboBox cbb_Axis2;
        private TextBoxWithKB tb_Unlock2;
        private System.Windows.Forms.ComboBox cbb_AxisType2;
        private TextBoxWithKB tb_LimitP2;
        private TextBoxWithKB tb_Offset2;
        private TextBoxWithKB tb_LimitM2;
        private System.Windows.Forms.CheckBox chk_3;
        private System.Windows.Forms.Panel panel_Axis1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private TextBoxWithKB tb_Lock1;
        private System.Windows.Forms.ComboBox cbb_Axis1;
        private System.Windows.Forms.ComboBox cbb_AxisType1;
        private TextBoxWithKB tb_LimitP1;
        private TextBoxWithKB tb_Offset1;
        private TextBoxWithKB tb_LimitM1;
        private TextBoxWithKB tb_Unlock1;
        private System.Windows.Forms.CheckBox chk_4;
        private System.Windows.Forms.CheckBox chk_5;
        private System.Windows.Forms.CheckBox chk_6;
        private TextBoxWithKB tb_LimitM5;
    }
}
