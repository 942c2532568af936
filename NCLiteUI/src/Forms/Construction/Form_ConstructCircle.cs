/*
 * A circle-construction panel that is embedded as a child window inside the feature host. It shows
 * nominal and measured centre X/Y/Z and diameter, and offers a two-list SelectFeatureControl for
 * choosing the source features. Numeric setters format values with globalManager.FormatValue into
 * the text boxes, and getters parse PCDText back into doubles. The selector's AddOrRemoveFeature
 * event is forwarded to frmDoConstructionWorkEvent unless the form is still loading, and
 * ForceConstruct raises that same event directly. Validation here always reports the inputs as
 * ready.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using GlobalResource;
using KeyBoard;
using NCLiteUI.Forms.CustomControl;
namespace NCLiteUI.Forms.Construction
{
    public class Form_ConstructCircle : Form_ConstructFeature
    {
        private System.ComponentModel.IContainer components = null;

        public Form_ConstructCircle()
        {
            InitializeComponent();
            // Clearing the top-level flag lets the form be parented inside another window; it
            // pairs with the WS_CHILD style set in CreateParams.
            this.SetTopLevel(false);

            // Runs after InitializeComponent because groupBox3, label1 and label3 exist only once
            // it has run.
            InitialResourceString();
        }

        protected override void InitialResourceString()
        {
            this.groupBox3.Text = StringRes.Form_Caption_Parameters;
            this.label1.Text = StringRes.PCD_TIP_NOMINAL + ":";
            this.label3.Text = StringRes.Form_Caption_Measured + ":";
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Assigns the style rather than OR-ing it, so every style from base.CreateParams,
                // such as caption or border, is dropped.
                cp.Style = 0x44000000;// WS_CHILD + WS_CLIPSIBLINGS
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                // Supplying the parent handle here makes the window get created directly inside
                // the feature host, at the shared sub-form position and size.
                cp.Parent = Global.FeatureHandle;
                return cp;
            }
        }

        public override System.Drawing.Image getIconImage()
        {
            return Global.LogoImageList.Images["CONSTRUCTCIRCLE"];
        }

        public override bool CheckNominalAvailable()
        {
            // Calls validation with no message, so with the ValidateInputs below this always
            // returns true.
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {
        }

        /// <summary>
        /// Passing false makes the nominal box read-only and removes it from the tab order; true
        /// restores both. The Y and Z variants work the same way.
        /// </summary>
        public void EnableAxisX(bool benabled)
        {
            tb_nomx.ReadOnly = (benabled == false);
            tb_nomx.TabStop = benabled;
        }
        public void EnableAxisY(bool benabled)
        {
            tb_nomy.ReadOnly = (benabled == false);
            tb_nomy.TabStop = benabled;
        }
        public void EnableAxisZ(bool benabled)
        {
            tb_nomz.ReadOnly = (benabled == false);
            tb_nomz.TabStop = benabled;
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // Marks the fields ready without reading any text box.
            m_bIsInputFieldsReady = true;
            return true;
        }


        /// <summary>
        /// Clears the measured boxes too, even though they are read-only to the user.
        /// </summary>
        public override void ClearAllInput()
        {
            removeText(tb_nomx);
            removeText(tb_nomy);
            removeText(tb_nomz);
            removeText(tb_actx);
            removeText(tb_acty);
            removeText(tb_actz);
            removeText(tb_nomd);
            removeText(tb_actd);
        }

        public override void ForceConstruct()
        {
            // Starts the same path as a selector change, which ends in
            // myControl_AddOrRemoveFeature.
            this.myControl.InvokeAddOrRemoveFeatureEvent();
        }

        /// <summary>
        /// Toggles only the feature selector; the nominal text boxes keep their current state.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            myControl.leftTextList_Enabled = bEnabled;
            myControl.rightTextList_Enabled = bEnabled;
            myControl.MoveIn_Enabled = bEnabled;
            myControl.MoveOut_Enabled = bEnabled;
        }
        private void PCDTextChanged(object sender, EventArgs e)
        {
            // Validation runs with messages only while NeedUpdateUI is true.
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// The setter reads value[0], value[1] and value[2] as X, Y and Z, so it needs at least
        /// three elements. The getter builds a new array on each call from the parsed box texts.
        /// </summary>
        public double[] LocationNominal
        {
            set
            {
                textControl(tb_nomx, globalManager.FormatValue(value[0], false));
                textControl(tb_nomy, globalManager.FormatValue(value[1], false));
                textControl(tb_nomz, globalManager.FormatValue(value[2], false));
            }
            get
            {
                double[] vec = new double[3];
                vec[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomx.PCDText));
                vec[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomy.PCDText));
                vec[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomz.PCDText));
                return vec;
            }
        }

        /// <summary>
        /// Write-only, because the measured boxes are display-only and there is nothing to read
        /// back.
        /// </summary>
        public double[] LocationActual
        {
            set
            {
                textControl(tb_actx, globalManager.FormatValue(value[0], false));
                textControl(tb_acty, globalManager.FormatValue(value[1], false));
                textControl(tb_actz, globalManager.FormatValue(value[2], false));
            }
        }

        /// <summary>
        /// The same format and parse round trip as LocationNominal, but for the single tb_nomd box,
        /// which is typed ePositive in the designer.
        /// </summary>
        public double DiameterNominal
        {
            set
            {
                textControl(tb_nomd, globalManager.FormatValue(value, false));
            }
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(tb_nomd.PCDText));
            }
        }

        public double DiameterActual
        {
            set
            {
                textControl(tb_actd, globalManager.FormatValue(value, false));
            }
        }

        /// <summary>
        /// The setter clears the left list before assigning the new list.
        /// </summary>
        public List<string> FeatureList1
        {
            set
            {
                this.myControl.leftTextList_Clear();
                this.myControl.leftTextList = value;
            }
            get
            {
                return this.myControl.leftTextList;
            }
        }

        public void ClearFeatureList1()
        {
            this.myControl.leftTextList_Clear();
        }

        /// <summary>
        /// Write-only; the right list is reached through SelectedValue2 or the selector itself.
        /// </summary>
        public List<string> FeatureList2
        {
            set
            {
                this.myControl.rightTextList_Clear();
                this.myControl.rightTextList = value;
            }
        }

        public string SelectedValue1
        {
            get
            {
                return this.myControl.leftSelectedItem;
            }
            set
            {
                this.myControl.leftSelectedItem = value;
            }
        }

        public string SelectedValue2
        {
            get
            {
                return this.myControl.rightSelectedItem;
            }
            set
            {
                this.myControl.rightSelectedItem = value;
            }
        }

        public string NameForFeatureList1
        {
            set
            {
                myControl.leftCaption = value;
            }
        }

        public string NameForFeatureList2
        {
            set
            {
                myControl.rightCaption = value;
            }
        }

        private void myControl_TheSameNameIsSelected(object sender, EventArgs args)
        {
        }

        public void MoveInSelectedFeature()
        {
            myControl.MoveIn();
        }
        public void MoveOutSelectedFeature()
        {
            myControl.MoveOut();
        }

        private void myControl_AddOrRemoveFeature(EventArgs args)
        {
            // Skipped while m_bFormLoading is set, so filling the lists during load does not
            // trigger a construction. It is also skipped when nothing is subscribed.
            if (frmDoConstructionWorkEvent != null && !m_bFormLoading) frmDoConstructionWorkEvent();
        }

        private void Form_ConstructCircle_Load(object sender, EventArgs e)
        {
            // Puts focus on the feature selector when the form loads.
            this.SetDefaultFocus();
        }

        public override void SetDefaultFocus()
        {
            myControl.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; child controls are released through
            // base.Dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ConstructCircle));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_actd = new System.Windows.Forms.TextBox();
            this.tb_actx = new System.Windows.Forms.TextBox();
            this.tb_acty = new System.Windows.Forms.TextBox();
            this.tb_actz = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_nomx = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomy = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomz = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomd = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.myControl = new SelectFeatureControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.groupBox3, 6);
            this.groupBox3.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox3, 6);
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_Nom, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_actd, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_actx, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_acty, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_actz, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomx, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomy, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomz, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomd, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(this.lbl_Nom, "lbl_Nom");
            this.lbl_Nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_Nom.Name = "lbl_Nom";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_actd
            // 
            resources.ApplyResources(this.tb_actd, "tb_actd");
            this.tb_actd.Name = "tb_actd";
            this.tb_actd.ReadOnly = true;
            this.tb_actd.TabStop = false;
            // 
            // tb_actx
            // 
            resources.ApplyResources(this.tb_actx, "tb_actx");
            this.tb_actx.Name = "tb_actx";
            this.tb_actx.ReadOnly = true;
            this.tb_actx.TabStop = false;
            // 
            // tb_acty
            // 
            resources.ApplyResources(this.tb_acty, "tb_acty");
            this.tb_acty.Name = "tb_acty";
            this.tb_acty.ReadOnly = true;
            this.tb_acty.TabStop = false;
            // 
            // tb_actz
            // 
            resources.ApplyResources(this.tb_actz, "tb_actz");
            this.tb_actz.Name = "tb_actz";
            this.tb_actz.ReadOnly = true;
            this.tb_actz.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Name = "label8";
            // 
            // tb_nomx
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomx, 2);
            resources.ApplyResources(this.tb_nomx, "tb_nomx");
            this.tb_nomx.Name = "tb_nomx";
            this.tb_nomx.PCDText = "";
            this.tb_nomx.ReadOnly = false;
            this.tb_nomx.TextEntryMode = KeyBoard.EntryMode.NumericOnly;
            this.tb_nomx.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomx.WarningStarVisibility = true;
            // 
            // tb_nomy
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomy, 2);
            resources.ApplyResources(this.tb_nomy, "tb_nomy");
            this.tb_nomy.Name = "tb_nomy";
            this.tb_nomy.PCDText = "";
            this.tb_nomy.ReadOnly = false;
            this.tb_nomy.TextEntryMode = KeyBoard.EntryMode.NumericOnly;
            this.tb_nomy.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomy.WarningStarVisibility = true;
            // 
            // tb_nomz
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomz, 2);
            resources.ApplyResources(this.tb_nomz, "tb_nomz");
            this.tb_nomz.Name = "tb_nomz";
            this.tb_nomz.PCDText = "";
            this.tb_nomz.ReadOnly = false;
            this.tb_nomz.TextEntryMode = KeyBoard.EntryMode.NumericOnly;
            this.tb_nomz.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomz.WarningStarVisibility = true;
            // 
            // tb_nomd
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomd, 2);
            resources.ApplyResources(this.tb_nomd, "tb_nomd");
            this.tb_nomd.Name = "tb_nomd";
            this.tb_nomd.PCDText = "";
            this.tb_nomd.ReadOnly = false;
            this.tb_nomd.TextEntryMode = KeyBoard.EntryMode.NumericOnly;
            this.tb_nomd.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_nomd.WarningStarVisibility = true;
            // 
            // myControl
            // 
            this.myControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel5.SetColumnSpan(this.myControl, 7);
            resources.ApplyResources(this.myControl, "myControl");
            this.myControl.leftSelectedItem = null;
            this.myControl.leftTextList = (System.Collections.Generic.List<string>)resources.GetObject("myControl.leftTextList");
            this.myControl.leftTextList_Enabled = true;
            this.myControl.MoveIn_Enabled = true;
            this.myControl.MoveOut_Enabled = true;
            this.myControl.Name = "myControl";
            this.myControl.rightSelectedItem = null;
            this.myControl.rightTextList_Enabled = true;
            this.tableLayoutPanel5.SetRowSpan(this.myControl, 14);
            this.myControl.AddOrRemoveFeature += new SelectFeatureControl.AddOrRemoveFeatureHandler(this.myControl_AddOrRemoveFeature);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.groupBox3, 0, 14);
            this.tableLayoutPanel5.Controls.Add(this.myControl, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 6, 14);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel5.SetColumnSpan(this.commentControl1, 4);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 6);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.ByPopupForm;
            // 
            // Form_ConstructCircle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Form_ConstructCircle";
            this.Load += new System.EventHandler(this.Form_ConstructCircle_Load);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox3;
        private Label label3;
        private Label label1;
        private TextBox tb_actd;
        private TextBox tb_actz;
        private TextBox tb_acty;
        private Label lbl_Nom;
        private TextBox tb_actx;
        private Label label8;
        private Label label6;
        private Label label10;
        private SelectFeatureControl myControl;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel5;
        private PCDStarTextBox tb_nomx;
        private PCDStarTextBox tb_nomy;
        private PCDStarTextBox tb_nomz;
        private PCDStarTextBox tb_nomd;
        private CommentControl commentControl1;
        #endregion


        /// <summary>
        /// Returns the designer-created comment box so the base class can read or set the feature
        /// comment.
        /// </summary>
        public override CommentControl get_CommentObj() { return commentControl1; }


    }
}
