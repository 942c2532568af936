/*
 * Password prompt shown inside the main frame rather than as its own window. The constructor
 * builds the controls, fills the label from the string resources and makes the form non-top-level.
 * On load the form sets its title, image and an empty status line, then focuses the password box.
 * Every text change in that box calls enterpwdTrigger, and the caller reads the entry through
 * EnterPwd.
 */
using System;
using System.Windows.Forms;

namespace NCLiteUI.Forms.Message
{
    public class Msg_RequirePwd : baseForm
    {
        private Label label1;
        private NCLiteUI.Forms.CustomControl.TextBoxWithKB tb_password;

        /// <summary>
        /// Optional callback with no arguments; while it is null, text changes are ignored.
        /// </summary>
        public ancestorForm.Invokingdelegate enterpwdTrigger = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.ComponentModel.IContainer components = null;

        #region Customize Window
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar hostedComponent1;
        #endregion Customize Window
        public Msg_RequirePwd()
        {
            InitializeComponent();

            InitialResourceString();

            // SetTopLevel(false) must come after InitializeComponent and lets the form sit inside
            // another window.
            this.SetTopLevel(false);
        }

        protected override void InitialResourceString()
        {
            label1.Text = GlobalResource.StringRes.PCD_ENTER_PASSWORD;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp;
                cp = base.CreateParams;
                // The whole style value is replaced, not OR-ed in, so no style bits from the base
                // class are kept.
                cp.Style = unchecked((int)0x44000000);

                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                // The window is parented to Global.MainHandle at position 0,0 with the frame size
                // from Global.
                cp.Parent = Global.MainHandle;

                return cp;
            }
        }

        private void Msg_RequirePwd_Load(object sender, EventArgs e)
        {
            SetFormTitle(this,GlobalResource.StringRes.PCD_REQUIRE_PWD);
            SetFormImage(this, Global.LogoImageList.Images["PASSWORDPROTECTED"]);
            UpdateMachineStatusInfo("");

            // Focus goes to the box so the first keystroke lands in the password field.
            tb_password.Focus();
        }

        public string EnterPwd
        {
            get
            {
                // The text is lowercased, so "Abc1" comes back as "abc1" and any comparison
                // against it ignores letter case.
                return tb_password.PCDText.ToLower();
            }
        }

        private void tb_password_TextChanged(object sender, EventArgs e)
        {
            // Runs synchronously on each change, so the callback sees every keystroke, not only
            // the finished entry.
            if (enterpwdTrigger != null) enterpwdTrigger();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 코드 생성 영역
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Msg_RequirePwd));
            this.label1 = new System.Windows.Forms.Label();
            this.tb_password = new NCLiteUI.Forms.CustomControl.TextBoxWithKB();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanel2.SetColumnSpan(this.label1, 2);
            this.label1.Name = "label1";
            // 
            // tb_password
            // 
            this.tb_password.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tb_password.ChCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tableLayoutPanel2.SetColumnSpan(this.tb_password, 2);
            resources.ApplyResources(this.tb_password, "tb_password");
            this.tb_password.IsUsePwd = false;
            this.tb_password.Name = "tb_password";
            this.tb_password.PCDText = "";
            this.tb_password.TextEntryMode = KeyBoard.EntryMode.WITHOUT_KEYBOARD;
            this.tb_password.Wrap = true;
            this.tb_password.TextChangedEvent += new System.EventHandler(this.tb_password_TextChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tb_password, 5, 5);
            this.tableLayoutPanel2.Controls.Add(this.label1, 3, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // Msg_RequirePwd
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "Msg_RequirePwd";
            this.Load += new System.EventHandler(this.Msg_RequirePwd_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
