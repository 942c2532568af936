/*
 * Hosts the point-construction page as a child window inside Global.FeatureHandle, sized and
 * placed from Global's sub-form values. Three radio buttons pick intersection, projection or
 * midpoint, and each change calls LoadOptionTypeHandler. Two feature lists live in a
 * ConstructFeatureListControl, and a selection there raises frmDoConstructionWorkEvent. Nominal
 * X/Y/Z boxes can be edited, while the measured boxes are read-only and filled only through
 * LocationActual. Input validation always reports the fields as ready.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using Utilities.EventArgs;
using NCLiteUI.Forms.CustomControl;
using KeyBoard;

namespace NCLiteUI.Forms.Construction
{
    public class Form_ConstructPoint : Form_ConstructFeature
    {
        /// <summary>
        /// Called with no arguments on every CheckedChanged of the three radio buttons. Switching
        /// from one button to another raises CheckedChanged on both buttons, so this can run twice
        /// per click.
        /// </summary>
        internal ancestorForm.Invokingdelegate LoadOptionTypeHandler;
        private System.Windows.Forms.GroupBox gb_option;
        private System.Windows.Forms.RadioButton rb_midpoint;
        private System.Windows.Forms.RadioButton rb_projection;
        private System.Windows.Forms.RadioButton rb_intersection;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_actz;
        private System.Windows.Forms.TextBox tb_acty;
        private System.Windows.Forms.TextBox tb_actx;
        private System.Windows.Forms.Label lbl_txt_z;
        private System.Windows.Forms.Label lbl_txt_Y;
        private System.Windows.Forms.Label label3;
        private ConstructFeatureListControl constructfeaturelistcontrol;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nomx;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nomy;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nomz;
        /// <summary>
        /// Fallback that ConstructionType returns when no radio button is checked; the setter
        /// overwrites it with every value it is given.
        /// </summary>
        private TypeOfPointConstruction m_defaultType = TypeOfPointConstruction.Intersection;
        private System.ComponentModel.IContainer components = null;

        public Form_ConstructPoint()
        {
            InitializeComponent();

            // The form is made non-top-level so that the parent handle set in CreateParams can
            // take it in as a child window.
            SetTopLevel(false);
            InitialResourceString();
        }

        protected override void InitialResourceString()
        {
            gb_option.Text = GlobalResource.StringRes.PCD_OPTION;
            rb_intersection.Text = GlobalResource.StringRes.PCD_TYPE_OF_POINT_INTERSECTION;
            rb_projection.Text = GlobalResource.StringRes.PCD_TYPE_OF_POINT_PROJECTION;
            rb_midpoint.Text = GlobalResource.StringRes.PCD_TYPE_OF_POINT_MIDPOINT;

            groupBox4.Text = GlobalResource.StringRes.PCD_POINT_POSITION;
            label11.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            label5.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // As a child of Global.FeatureHandle, the window has no caption or border of its
                // own, and its bounds come from the shared sub-form size and location.
                cp.Style = 0x44000000; // WS_CHILD | WS_CLIPSIBLINGS
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;

                return cp;
            }
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["CONSTRUCTPOINT"];
        }

        public override bool CheckNominalAvailable()
        {
            // Delegates to ValidateInputs without messages, so this returns true on every call, as
            // ValidateInputs does.
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {
        }

        public override void ForceConstruct()
        {
            // Hands the request to the list control, which owns both current selections.
            constructfeaturelistcontrol.ForceInvokeItemSelectedEvent();
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {           
            // No field is inspected: every call sets m_bIsInputFieldsReady to true and returns
            // true, whatever bMsgRequired is.
            bool bReady = true;
            m_bIsInputFieldsReady = bReady;
            return bReady;
        }

        public override void EnableControls(bool bEnabled)
        {
            // Only the two lists and the option group are toggled; the nominal boxes and the
            // comment control keep their state.
            constructfeaturelistcontrol.leftTextList_Enabled = bEnabled;
            constructfeaturelistcontrol.rightTextList_Enabled = bEnabled;

            gb_option.Enabled = bEnabled;
        }

        public override void ClearAllInput()
        {
            // Clears all six coordinate boxes; the construction type, feature lists and comment
            // are left as they are.
            removeText(tb_nomx);
            removeText(tb_nomy);
            removeText(tb_nomz);
            removeText(tb_actx);
            removeText(tb_acty);
            removeText(tb_actz);
        }

        private void PCDTextChanged(object sender, EventArgs e)
        {
            // Validation runs only while the base form's NeedUpdateUI flag is set.
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        #region Property
        public TypeOfPointConstruction ConstructionType
        {
            get
            {
                // Buttons are tested in the order intersection, midpoint, projection. If none is
                // checked, the last value given to the setter is returned; for example, after
                // ConstructionType = Midpoint with all buttons cleared, the getter still gives
                // Midpoint.
                TypeOfPointConstruction type = m_defaultType;
                if (rb_intersection.Checked == true)
                    type = TypeOfPointConstruction.Intersection;
                else if (rb_midpoint.Checked == true)
                    type = TypeOfPointConstruction.Midpoint;
                else if (rb_projection.Checked == true)
                    type = TypeOfPointConstruction.Projection;

                return type;
            }
            set
            {
                // Checking one button clears its siblings in the same panel and fires
                // CheckedChanged, so LoadOptionTypeHandler runs. A value outside the three cases
                // checks nothing but is still stored as the fallback.
                switch (value)
                {
                    case TypeOfPointConstruction.Intersection:
                        rb_intersection.Checked = true;
                        break;
                    case TypeOfPointConstruction.Midpoint:
                        rb_midpoint.Checked = true;
                        break;
                    case TypeOfPointConstruction.Projection:
                        rb_projection.Checked = true;
                        break;
                }
                m_defaultType = value;
            }
        }

        public double[] LocationNominal
        {
            get
            {
                // Index 0 is X, 1 is Y and 2 is Z. Each box's text is converted by
                // Global.ConvertToDouble and then passed through globalManager.FormatValue, so the
                // array holds the formatted numbers, not the raw text.
                double[] location = new double[3];
                location[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomx.PCDText));
                location[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomy.PCDText));
                location[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomz.PCDText));

                return location;
            }
            set
            {
                // The array must have at least three elements. Each value is turned to text by
                // FormatValue(..., false) and written through textControl.
                textControl(tb_nomx, globalManager.FormatValue(value[0], false));
                textControl(tb_nomy, globalManager.FormatValue(value[1], false));
                textControl(tb_nomz, globalManager.FormatValue(value[2], false));
            }
        }

        public double[] LocationActual
        {
            set
            {
                // Write-only: the measured boxes are read-only, so this setter is their only
                // source of values.
                textControl(tb_actx, globalManager.FormatValue(value[0], false));
                textControl(tb_acty, globalManager.FormatValue(value[1], false));
                textControl(tb_actz, globalManager.FormatValue(value[2], false));
            }
        }
        public bool EnableOption
        {
            set { gb_option.Enabled = value; }
        }
        #endregion

        #region Event Handlers
        private void constructionType_CheckedChanged(object sender, EventArgs e)
        {
            // The delegate may be unset; in that case a change of construction type does nothing
            // further.
            if (LoadOptionTypeHandler != null)
                LoadOptionTypeHandler();
        }

        private void Form_ConstructPoint_Load(object sender, EventArgs e)
        {
            SetDefaultFocus();
        }

        public override void SetDefaultFocus()
        {
            gb_option.Focus();
        }
        #endregion

        // Select featuer UI
        # region for 
        public List<string> FeatureList1
        {
            set
            {
                // The old entries are cleared before the new list is assigned, so items from an
                // earlier feature set do not remain.
                constructfeaturelistcontrol.leftTextList_Clear();
                constructfeaturelistcontrol.leftTextList = value;
            }
        }

        public List<string> FeatureList2
        {
            set
            {

                // Mirrors FeatureList1 for the right-hand list.
                constructfeaturelistcontrol.rightTextList_Clear(); 
                constructfeaturelistcontrol.rightTextList = value;
            }
        }

        public string SelectedValue1
        {
            get
            {
                return constructfeaturelistcontrol.leftSelectedItem;
            }
            set
            {
                constructfeaturelistcontrol.leftSelectedItem = value;
            }
        }

        public string SelectedValue2
        {
            get
            {
                return constructfeaturelistcontrol.rightSelectedItem;
            }
            set
            {
                constructfeaturelistcontrol.rightSelectedItem = value;
            }
        }

        public string NameForFeatureList1
        {
            set { constructfeaturelistcontrol.leftCaption = value; }
        }

        public string NameForFeatureList2
        {
            set { constructfeaturelistcontrol.rightCaption = value; }
        }
        #endregion

        private void constructfeaturelistcontrol_FeatureIsSelected(SelectedFeatureArgs args)
        {
            // The construction request is skipped while m_bFormLoading is set, so selections made
            // while the page is being filled do not start a construction.
            if (frmDoConstructionWorkEvent != null && !m_bFormLoading)
            {
                frmDoConstructionWorkEvent();
            }
        }

        #region "Windows Designer Generated code"
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components is null unless the designer created container-owned components, so
                // the check avoids a null dereference.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Layout grid: the option group sits at (0,0) spanning 3 columns and 10 rows; the list
        /// control starts at column 4, spanning 6 columns and 14 rows; the coordinate group is at
        /// row 14 with the comment control beside it at column 6. All three radio buttons share one
        /// CheckedChanged handler, and the three nominal boxes share PCDTextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ConstructPoint));
            this.gb_option = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_midpoint = new System.Windows.Forms.RadioButton();
            this.rb_intersection = new System.Windows.Forms.RadioButton();
            this.rb_projection = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_txt_z = new System.Windows.Forms.Label();
            this.lbl_txt_Y = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_actz = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_acty = new System.Windows.Forms.TextBox();
            this.tb_actx = new System.Windows.Forms.TextBox();
            this.tb_nomx = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomy = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomz = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.constructfeaturelistcontrol = new NCLiteUI.Forms.ConstructFeatureListControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.gb_option.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_option
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.gb_option, 3);
            this.gb_option.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_option, "gb_option");
            this.gb_option.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_option.Name = "gb_option";
            this.tableLayoutPanel5.SetRowSpan(this.gb_option, 10);
            this.gb_option.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.rb_midpoint, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.rb_intersection, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.rb_projection, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // rb_midpoint
            // 
            resources.ApplyResources(this.rb_midpoint, "rb_midpoint");
            this.rb_midpoint.Name = "rb_midpoint";
            this.rb_midpoint.TabStop = true;
            this.rb_midpoint.UseVisualStyleBackColor = true;
            this.rb_midpoint.CheckedChanged += new System.EventHandler(this.constructionType_CheckedChanged);
            // 
            // rb_intersection
            // 
            resources.ApplyResources(this.rb_intersection, "rb_intersection");
            this.rb_intersection.Name = "rb_intersection";
            this.rb_intersection.TabStop = true;
            this.rb_intersection.UseVisualStyleBackColor = true;
            this.rb_intersection.CheckedChanged += new System.EventHandler(this.constructionType_CheckedChanged);
            // 
            // rb_projection
            // 
            resources.ApplyResources(this.rb_projection, "rb_projection");
            this.rb_projection.Name = "rb_projection";
            this.rb_projection.TabStop = true;
            this.rb_projection.UseVisualStyleBackColor = true;
            this.rb_projection.CheckedChanged += new System.EventHandler(this.constructionType_CheckedChanged);
            // 
            // groupBox4
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.groupBox4, 6);
            this.groupBox4.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Name = "groupBox4";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox4, 6);
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_txt_z, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_txt_Y, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_actz, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label11, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_acty, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_actx, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomx, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomy, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomz, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbl_txt_z
            // 
            resources.ApplyResources(this.lbl_txt_z, "lbl_txt_z");
            this.lbl_txt_z.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_txt_z.Name = "lbl_txt_z";
            // 
            // lbl_txt_Y
            // 
            resources.ApplyResources(this.lbl_txt_Y, "lbl_txt_Y");
            this.lbl_txt_Y.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_txt_Y.Name = "lbl_txt_Y";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // tb_actz
            // 
            resources.ApplyResources(this.tb_actz, "tb_actz");
            this.tb_actz.Name = "tb_actz";
            this.tb_actz.ReadOnly = true;
            this.tb_actz.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tb_acty
            // 
            resources.ApplyResources(this.tb_acty, "tb_acty");
            this.tb_acty.Name = "tb_acty";
            this.tb_acty.ReadOnly = true;
            this.tb_acty.TabStop = false;
            // 
            // tb_actx
            // 
            resources.ApplyResources(this.tb_actx, "tb_actx");
            this.tb_actx.Name = "tb_actx";
            this.tb_actx.ReadOnly = true;
            this.tb_actx.TabStop = false;
            // 
            // tb_nomx
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomx, 2);
            resources.ApplyResources(this.tb_nomx, "tb_nomx");
            this.tb_nomx.Name = "tb_nomx";
            this.tb_nomx.PCDText = "";
            this.tb_nomx.ReadOnly = false;
            this.tb_nomx.TextEntryMode = KeyBoard.EntryMode.Base;
            this.tb_nomx.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomx.WarningStarVisibility = true;
            this.tb_nomx.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nomy
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomy, 2);
            resources.ApplyResources(this.tb_nomy, "tb_nomy");
            this.tb_nomy.Name = "tb_nomy";
            this.tb_nomy.PCDText = "";
            this.tb_nomy.ReadOnly = false;
            this.tb_nomy.TextEntryMode = KeyBoard.EntryMode.Base;
            this.tb_nomy.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomy.WarningStarVisibility = true;
            this.tb_nomy.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nomz
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomz, 2);
            resources.ApplyResources(this.tb_nomz, "tb_nomz");
            this.tb_nomz.Name = "tb_nomz";
            this.tb_nomz.PCDText = "";
            this.tb_nomz.ReadOnly = false;
            this.tb_nomz.TextEntryMode = KeyBoard.EntryMode.Base;
            this.tb_nomz.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomz.WarningStarVisibility = true;
            this.tb_nomz.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // constructfeaturelistcontrol
            // 
            this.constructfeaturelistcontrol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel5.SetColumnSpan(this.constructfeaturelistcontrol, 6);
            resources.ApplyResources(this.constructfeaturelistcontrol, "constructfeaturelistcontrol");
            this.constructfeaturelistcontrol.leftSelectedItem = null;
            this.constructfeaturelistcontrol.leftTextList = ((System.Collections.Generic.List<string>)(resources.GetObject("constructfeaturelistcontrol.leftTextList")));
            this.constructfeaturelistcontrol.leftTextList_Enabled = true;
            this.constructfeaturelistcontrol.Name = "constructfeaturelistcontrol";
            this.constructfeaturelistcontrol.rightSelectedItem = null;
            this.constructfeaturelistcontrol.rightTextList_Enabled = true;
            this.tableLayoutPanel5.SetRowSpan(this.constructfeaturelistcontrol, 14);
            this.constructfeaturelistcontrol.FeatureIsSelected += new NCLiteUI.Forms.ConstructFeatureListControl.FeatureSelectedHandler(this.constructfeaturelistcontrol_FeatureIsSelected);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.groupBox4, 0, 14);
            this.tableLayoutPanel5.Controls.Add(this.gb_option, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.constructfeaturelistcontrol, 4, 0);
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
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Basic;
            // 
            // Form_ConstructPoint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Form_ConstructPoint";
            this.Load += new System.EventHandler(this.Form_ConstructPoint_Load);
            this.gb_option.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Returns the comment control placed in the bottom row of the layout, as required by the
        /// base-class override.
        /// </summary>
        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }
    }
}
