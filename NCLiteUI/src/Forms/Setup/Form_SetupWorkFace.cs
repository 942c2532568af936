/*
 * Provides an embedded settings panel where the user maps workpiece faces to machine axes. The
 * choices are a vertical preset, a horizontal preset, or custom top, front and right faces. On
 * load it reads the saved mode and, for the custom mode, the stored orientation from
 * globalManager, then checks the matching radio button. The radio handler updates m_option and the
 * three orientation labels. Combo changes go through ValidateSelectedAxis so the three faces stay
 * on different axes. The labels hold the current faces: the face getters parse their text with
 * TextToFace, and ConsistentText turns faces back into the same localized strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;
using Utilities;

namespace NCLiteUI.Forms.Setup
{
    public class Form_SetupWorkFace : baseForm
    {
        #region Constructor
        public Form_SetupWorkFace()
        {
            InitializeComponent();
            // Together with CreateParams below, this lets the form live inside the main window as
            // a child control rather than as its own top-level window.
            this.SetTopLevel(false);

            this.InitialResourceString();

            // For these two OEM types the orientation labels get a dark blue background instead of
            // the dark gray set in InitializeComponent.
            if (NCGUtility.OEM == global::Utility.NC.Metrology.eOEMType.HPAX211 || NCGUtility.OEM == global::Utility.NC.Metrology.eOEMType.HPAG)
            {
                lbl_Ori1.BackColor =
                lbl_Ori2.BackColor =
                lbl_Ori3.BackColor = System.Drawing.Color.DarkBlue;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                // Style is replaced, not combined with the base style, so the window gets no
                // caption or border bits. It becomes a plain child window placed at the origin of
                // Global.MainHandle and sized to the global frame.
                p.Style = 0x40000000 | 0x04000000;    // WS_CHILD | WS_CLIPSIBLINGS
                p.Height = Global.FrameHeight;
                p.Width = Global.FrameWidth;
                p.X = 0;
                p.Y = 0;
                p.Parent = Global.MainHandle;

                return p;
            }
        }

        /// <summary>
        /// Called from the constructor, so the radio and group captions use the localized strings
        /// before the form is shown.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.rb_vertical.Text = StringRes.PCD_DEFAULT_FOR_VERTICAL_MACHINE;
            this.rb_horizontal.Text = StringRes.PCD_DEFAULT_FOR_HORIZONTAL_MACHINE;
            this.rb_customized.Text = StringRes.PCD_CUSTOMIZED;
            this.gb_customized.Text = StringRes.PCD_DEFINE_ORIENTATION;
        }

        /// <summary>
        /// Only the three combos are toggled; showing or hiding the group box is left to
        /// radioButton3_CheckedChanged.
        /// </summary>
        private void EnableCustomizedGroup(bool isEnabled)
        {
            this.cb_ori1.Enabled = isEnabled;
            this.cb_ori2.Enabled = isEnabled;
            this.cb_ori3.Enabled = isEnabled;
        }

        /// <summary>
        /// Posts the same status text that Load posts, for a host that shows this panel again
        /// without reloading it.
        /// </summary>
        public void InitialMessage()
        {
            UpdateMachineStatusInfo(StringRes.MSG_SAVE_CHANGE_ON_SETUP);
        }

        #endregion

        #region Property
        /// <summary>
        /// Holds the mode last chosen with the radio buttons. It reads Vertical, from the field
        /// initializer, until Load copies the saved option.
        /// </summary>
        public WorkFaceForMachine OptionForMachine
        {
            get { return this.m_option; }
        }

        /// <summary>
        /// The getter parses the label text, so text that matches none of the six axis strings
        /// reads as ZPlus. The setter writes the same string to both the label and the combo so the
        /// two stay in step.
        /// </summary>
        public MeasurementFace TopFace
        {
            get { return TextToFace(this.lbl_Ori1.Text); }
            set 
            {
                this.lbl_Ori1.Text = ConsistentText(value);
                this.cb_ori1.SelectedItem = ConsistentText(value);
            }
        }
        public MeasurementFace FrontFace
        {
            get { return TextToFace(this.lbl_Ori2.Text); }
            set 
            {
                this.lbl_Ori2.Text = ConsistentText(value);
                this.cb_ori2.SelectedItem = ConsistentText(value);
            }
        }
        public MeasurementFace RightFace
        {
            get { return TextToFace(this.lbl_Ori3.Text); }
            set 
            {
                this.lbl_Ori3.Text = ConsistentText(value);
                this.cb_ori3.SelectedItem = ConsistentText(value);
            }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// The combos are filled before the switch because the customized branch selects items in
        /// them. Setting Checked raises radioButton3_CheckedChanged, which sets m_option again and
        /// fills the labels. A saved value outside the three cases leaves every radio button
        /// unchecked.
        /// </summary>
        private void Form_SetupWorkFace_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, StringRes.PCD_SETUP_WORKFACE);

            SetFormImage(this, Global.LogoImageList.Images["CUBEORIENTATION"]);
            this.UpdateMachineStatusInfo(StringRes.MSG_SAVE_CHANGE_ON_SETUP);

            EnableCustomizedGroup(false);
            this.gb_customized.ForeColor = NCLiteUI.Schema.NCStyle.Instance().FontColor;

            this.InitializeCombo(this.cb_ori1);
            this.InitializeCombo(this.cb_ori2);
            this.InitializeCombo(this.cb_ori3);

            // Copied before the switch so OptionForMachine already matches the saved value even if
            // no CheckedChanged event fires.
            m_option = globalManager.WorkFaceForMachineOption;
            switch (globalManager.WorkFaceForMachineOption)
            {
                case WorkFaceForMachine.Vertical:
                    this.rb_vertical.Checked = true;
                    this.rb_vertical.Focus();
                    break;
                case WorkFaceForMachine.Horizontal:
                    this.rb_horizontal.Checked = true;
                    this.rb_horizontal.Focus();
                    break;
                case WorkFaceForMachine.Customized:
                    // The faces are written before rb_customized is checked because the radio
                    // handler copies the label texts into the combos.
                    MeasurementFace top, front, right;
                    globalManager.GetWorkFaceOrientation(out top, out front, out right);
                    this.TopFace = top;
                    this.FrontFace = front;
                    this.RightFace = right;

                    this.rb_customized.Checked = true;
                    EnableCustomizedGroup(true);
                    this.rb_customized.Focus();
                    break;
            }
        }

        /// <summary>
        /// Builds the six axis strings in the order X+, X-, Y+, Y-, Z+, Z-. ConsistentText and
        /// TextToFace compare against these same strings, so the combo items must use exactly this
        /// text.
        /// </summary>
        private void InitializeCombo(ComboBox ctrl)
        {
            List<string> upperCaseList = new List<string>();
            upperCaseList.Add(StringRes.PCD_X_PLUS);
            upperCaseList.Add(StringRes.PCD_X_MINUS);
            upperCaseList.Add(StringRes.PCD_Y_PLUS);
            upperCaseList.Add(StringRes.PCD_Y_MINUS);
            upperCaseList.Add(StringRes.PCD_Z_PLUS);
            upperCaseList.Add(StringRes.PCD_Z_MINUS);

            ComboBoxUtil.ChangeItemHeight(ctrl, upperCaseList);
        }
        /// <summary>
        /// Any enum value other than the six listed cases returns an empty string.
        /// </summary>
        private string ConsistentText(MeasurementFace face)
        {
            string text = string.Empty;
            switch (face)
            {
                case MeasurementFace.XPlus:
                    text = StringRes.PCD_X_PLUS;
                    break;
                case MeasurementFace.XMinus:
                    text = StringRes.PCD_X_MINUS;
                    break;
                case MeasurementFace.YPlus:
                    text = StringRes.PCD_Y_PLUS;
                    break;
                case MeasurementFace.YMinus:
                    text = StringRes.PCD_Y_MINUS;
                    break;
                case MeasurementFace.ZPlus:
                    text = StringRes.PCD_Z_PLUS;
                    break;
                case MeasurementFace.ZMinus:
                    text = StringRes.PCD_Z_MINUS;
                    break;
            }

            return text;
        }
        /// <summary>
        /// Uses an ordinal string.Equals, so the text must match the resource string exactly.
        /// Unmatched text falls back to ZPlus.
        /// </summary>
        private MeasurementFace TextToFace(string text)
        {
            MeasurementFace face = MeasurementFace.ZPlus;

            if (text.Equals(StringRes.PCD_X_PLUS))
                face = MeasurementFace.XPlus;
            else if (text.Equals(StringRes.PCD_X_MINUS))
                face = MeasurementFace.XMinus;
            else if (text.Equals(StringRes.PCD_Y_PLUS))
                face = MeasurementFace.YPlus;
            else if (text.Equals(StringRes.PCD_Y_MINUS))
                face = MeasurementFace.YMinus;
            else if (text.Equals(StringRes.PCD_Z_PLUS))
                face = MeasurementFace.ZPlus;
            else if (text.Equals(StringRes.PCD_Z_MINUS))
                face = MeasurementFace.ZMinus;

            return face;
        }

        /// <summary>
        /// Keeps the three combos on three different axes. It returns at once while any combo has
        /// no selection, which happens while the radio handler clears and refills them. Example:
        /// the combos hold Z+, Y- and X+, and the user picks X+ in the top combo. The second other
        /// combo matches the new face, so it becomes FetchMeaningfulFace(XPlus, YMinus) = ZPlus,
        /// giving X+, Y-, Z+.
        /// </summary>
        private void ValidateSelectedAxis(object sender,MeasurementFace face)
        {
            if (this.cb_ori1.SelectedItem == null || this.cb_ori2.SelectedItem == null || this.cb_ori3.SelectedItem == null)
                return;

            List<ComboBox> ctrlList = new List<ComboBox>(3);
            ctrlList.Add(this.cb_ori1);
            ctrlList.Add(this.cb_ori2);
            ctrlList.Add(this.cb_ori3);

            ComboBox firstCtrl = null;
            ComboBox secondCtrl = null;

            // Collects the two combos other than the sender, in list order, by comparing control
            // names.
            foreach (var item in ctrlList)
            {
                if (item.Name != ((ComboBox)sender).Name && firstCtrl == null)
                {
                    firstCtrl = item;
                    continue;
                }
                else if (item.Name != ((ComboBox)sender).Name && firstCtrl != null && secondCtrl == null)
                {
                    secondCtrl = item;
                    continue;
                }
            }

            // A clash is a match with either the new face or the face globalManager.ReverseFace
            // returns for it.
            MeasurementFace reverseFace = globalManager.ReverseFace(face);
            MeasurementFace firstFace = TextToFace(firstCtrl.SelectedItem.ToString());
            MeasurementFace secondFace = TextToFace(secondCtrl.SelectedItem.ToString());

            // Only one combo is corrected: once the first combo matches, the second is not
            // checked.
            if (firstFace == face || firstFace == reverseFace)
            {
                firstCtrl.SelectedItem = ConsistentText(FetchMeaningfulFace(face, secondFace));
            }
            else if (secondFace == face || secondFace == reverseFace)
            {
                secondCtrl.SelectedItem = ConsistentText(FetchMeaningfulFace(face, firstFace));
            }

        }

        /// <summary>
        /// Returns the axis used by neither input, always with a fixed sign; the signs of the
        /// inputs are ignored. Example: (YMinus, ZPlus) gives XPlus. If both inputs lie on the same
        /// axis, no branch sets a value and ZPlus is returned.
        /// </summary>
        private MeasurementFace FetchMeaningfulFace(MeasurementFace face1, MeasurementFace face2)
        {
            MeasurementFace reVal = MeasurementFace.ZPlus;
            if (face1 == MeasurementFace.XPlus || face1 == MeasurementFace.XMinus)
            {
                if (face2 == MeasurementFace.YPlus || face2 == MeasurementFace.YMinus)
                {
                    reVal = MeasurementFace.ZPlus;
                }
                else if (face2 == MeasurementFace.ZPlus || face2 == MeasurementFace.ZMinus)
                {
                    reVal = MeasurementFace.YMinus;
                }
            }
            else if (face1 == MeasurementFace.YPlus || face1 == MeasurementFace.YMinus)
            {
                if (face2 == MeasurementFace.XPlus || face2 == MeasurementFace.XMinus)
                {
                    reVal = MeasurementFace.ZPlus;
                }
                else if (face2 == MeasurementFace.ZPlus || face2 == MeasurementFace.ZMinus)
                {
                    reVal = MeasurementFace.XPlus;
                }
            }
            else if (face1 == MeasurementFace.ZPlus || face1 == MeasurementFace.ZMinus)
            {
                if (face2 == MeasurementFace.XPlus || face2 == MeasurementFace.XMinus)
                {
                    reVal = MeasurementFace.YPlus;
                }
                else if (face2 == MeasurementFace.YPlus || face2 == MeasurementFace.YMinus)
                {
                    reVal = MeasurementFace.XPlus;
                }
            }

            return reVal;
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// One handler serves all three combos, as wired in InitializeComponent, and dispatches on
        /// the sender's Name. Validation runs before the face property is written, so the other
        /// combos are adjusted first. A combo that validation changes can raise this handler again
        /// for itself.
        /// </summary>
        private void cb_ori1_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedItem == null)
                    return;

                switch ((sender as ComboBox).Name)
                {
                    case "cb_ori1":
                        ValidateSelectedAxis(sender, TextToFace(cb_ori1.SelectedItem.ToString()));
                        TopFace = TextToFace(cb_ori1.SelectedItem.ToString());
                        break;
                    case "cb_ori2":
                        ValidateSelectedAxis(sender, TextToFace(cb_ori2.SelectedItem.ToString()));
                        FrontFace = TextToFace(cb_ori2.SelectedItem.ToString());
                        break;
                    case "cb_ori3":
                        ValidateSelectedAxis(sender, TextToFace(cb_ori3.SelectedItem.ToString()));
                        RightFace = TextToFace(cb_ori3.SelectedItem.ToString());
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are both shown to the user and passed to Bugout.
                MessageBox.Show(ex.ToString());
                Bugout.CreateException(ex);
            }

        }

        private WorkFaceForMachine m_option = WorkFaceForMachine.Vertical;
        /// <summary>
        /// All three radio buttons share this handler, and it fires for the button that turns off
        /// as well as the one that turns on. That is why it always hides the group and disables the
        /// combos first, then shows them again only when the custom mode is checked.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.gb_customized.Visible = false;
                EnableCustomizedGroup(false);

                if (this.rb_customized.Checked)
                {
                    m_option = WorkFaceForMachine.Customized;
                    // Clearing all three combos first makes ValidateSelectedAxis return early
                    // until the third is refilled. This stops the first two selections from being
                    // rearranged against stale values.
                    this.cb_ori1.SelectedItem = null;
                    this.cb_ori2.SelectedItem = null;
                    this.cb_ori3.SelectedItem = null;
                    this.cb_ori1.SelectedItem = this.lbl_Ori1.Text;
                    this.cb_ori2.SelectedItem = this.lbl_Ori2.Text;
                    this.cb_ori3.SelectedItem = this.lbl_Ori3.Text;
                    this.gb_customized.Visible = true;
                    EnableCustomizedGroup(true);
                }
                else if (this.rb_vertical.Checked)
                {
                    m_option = WorkFaceForMachine.Vertical;
                    // Vertical preset: top Z+, front Y-, right X+. Only the labels change; the
                    // combos keep their last custom values.
                    this.lbl_Ori1.Text = ConsistentText(MeasurementFace.ZPlus);
                    this.lbl_Ori2.Text = ConsistentText(MeasurementFace.YMinus);
                    this.lbl_Ori3.Text = ConsistentText(MeasurementFace.XPlus);
                }
                else if (this.rb_horizontal.Checked)
                {
                    m_option = WorkFaceForMachine.Horizontal;
                    // Horizontal preset: top Y+, front X-, right Z+.
                    this.lbl_Ori1.Text = ConsistentText(MeasurementFace.YPlus);
                    this.lbl_Ori2.Text = ConsistentText(MeasurementFace.XMinus);
                    this.lbl_Ori3.Text = ConsistentText(MeasurementFace.ZPlus);
                }
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ComboBox cb_ori1;
        private System.Windows.Forms.ComboBox cb_ori2;
        private System.Windows.Forms.ComboBox cb_ori3;
        private System.Windows.Forms.Label lbl_Ori1;
        private System.Windows.Forms.Label lbl_Ori2;
        private System.Windows.Forms.Label lbl_Ori3;
        private System.Windows.Forms.GroupBox gb_customized;
        private System.Windows.Forms.RadioButton rb_customized;
        private System.Windows.Forms.RadioButton rb_vertical;
        private System.Windows.Forms.RadioButton rb_horizontal;
        private SMcMaster.TabSchemeProvider tabSchemeProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The designer wires the three combos to cb_ori1_SelectedValueChanged and the three radio
        /// buttons to radioButton3_CheckedChanged. The orientation labels start with red text on a
        /// dark gray background.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SetupWorkFace));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.cb_ori1 = new System.Windows.Forms.ComboBox();
            this.cb_ori2 = new System.Windows.Forms.ComboBox();
            this.cb_ori3 = new System.Windows.Forms.ComboBox();
            this.lbl_Ori1 = new System.Windows.Forms.Label();
            this.lbl_Ori2 = new System.Windows.Forms.Label();
            this.lbl_Ori3 = new System.Windows.Forms.Label();
            this.gb_customized = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_customized = new System.Windows.Forms.RadioButton();
            this.rb_vertical = new System.Windows.Forms.RadioButton();
            this.rb_horizontal = new System.Windows.Forms.RadioButton();
            this.tabSchemeProvider1 = new SMcMaster.TabSchemeProvider();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.gb_customized.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(184)))));
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // cb_ori1
            // 
            resources.ApplyResources(this.cb_ori1, "cb_ori1");
            this.cb_ori1.DropDownHeight = 200;
            this.cb_ori1.FormattingEnabled = true;
            this.cb_ori1.Name = "cb_ori1";
            this.cb_ori1.SelectedValueChanged += new System.EventHandler(this.cb_ori1_SelectedValueChanged);
            // 
            // cb_ori2
            // 
            resources.ApplyResources(this.cb_ori2, "cb_ori2");
            this.cb_ori2.DropDownHeight = 200;
            this.cb_ori2.FormattingEnabled = true;
            this.cb_ori2.Name = "cb_ori2";
            this.cb_ori2.SelectedValueChanged += new System.EventHandler(this.cb_ori1_SelectedValueChanged);
            // 
            // cb_ori3
            // 
            resources.ApplyResources(this.cb_ori3, "cb_ori3");
            this.cb_ori3.DropDownHeight = 200;
            this.cb_ori3.FormattingEnabled = true;
            this.cb_ori3.Name = "cb_ori3";
            this.cb_ori3.SelectedValueChanged += new System.EventHandler(this.cb_ori1_SelectedValueChanged);
            // 
            // lbl_Ori1
            // 
            resources.ApplyResources(this.lbl_Ori1, "lbl_Ori1");
            this.lbl_Ori1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_Ori1.ForeColor = System.Drawing.Color.Red;
            this.lbl_Ori1.Name = "lbl_Ori1";
            // 
            // lbl_Ori2
            // 
            resources.ApplyResources(this.lbl_Ori2, "lbl_Ori2");
            this.lbl_Ori2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_Ori2.ForeColor = System.Drawing.Color.Red;
            this.lbl_Ori2.Name = "lbl_Ori2";
            // 
            // lbl_Ori3
            // 
            resources.ApplyResources(this.lbl_Ori3, "lbl_Ori3");
            this.lbl_Ori3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_Ori3.ForeColor = System.Drawing.Color.Red;
            this.lbl_Ori3.Name = "lbl_Ori3";
            // 
            // gb_customized
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gb_customized, 3);
            this.gb_customized.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_customized, "gb_customized");
            this.gb_customized.ForeColor = System.Drawing.Color.White;
            this.gb_customized.Name = "gb_customized";
            this.tableLayoutPanel1.SetRowSpan(this.gb_customized, 7);
            this.gb_customized.TabStop = false;
            this.gb_customized.Tag = "";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.cb_ori3, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.cb_ori2, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cb_ori1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox3, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // rb_customized
            // 
            resources.ApplyResources(this.rb_customized, "rb_customized");
            this.tableLayoutPanel1.SetColumnSpan(this.rb_customized, 3);
            this.rb_customized.Name = "rb_customized";
            this.rb_customized.TabStop = true;
            this.rb_customized.UseVisualStyleBackColor = true;
            this.rb_customized.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // rb_vertical
            // 
            resources.ApplyResources(this.rb_vertical, "rb_vertical");
            this.tableLayoutPanel1.SetColumnSpan(this.rb_vertical, 3);
            this.rb_vertical.Name = "rb_vertical";
            this.rb_vertical.TabStop = true;
            this.rb_vertical.UseVisualStyleBackColor = true;
            this.rb_vertical.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // rb_horizontal
            // 
            resources.ApplyResources(this.rb_horizontal, "rb_horizontal");
            this.tableLayoutPanel1.SetColumnSpan(this.rb_horizontal, 3);
            this.rb_horizontal.Name = "rb_horizontal";
            this.rb_horizontal.TabStop = true;
            this.rb_horizontal.UseVisualStyleBackColor = true;
            this.rb_horizontal.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.rb_vertical, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.rb_horizontal, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.rb_customized, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.gb_customized, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 5);
            this.panel1.Controls.Add(this.lbl_Ori3);
            this.panel1.Controls.Add(this.lbl_Ori1);
            this.panel1.Controls.Add(this.lbl_Ori2);
            this.panel1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 10);
            // 
            // Form_SetupWorkFace
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form_SetupWorkFace";
            this.tabSchemeProvider1.SetTabScheme(this, SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
            this.Load += new System.EventHandler(this.Form_SetupWorkFace_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.gb_customized.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
