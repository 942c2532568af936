/*
 * A child form for constructing a line from two chosen features. It shows two feature lists and a
 * parameter grid with editable nominal X, Y and Z plus two angles, next to read-only measured
 * values. The base class and the callers move data in and out through the array, list and
 * selection properties. Picking a feature in the list control raises frmDoConstructionWorkEvent,
 * but only after loading has finished. Edits to nominal boxes run ValidateInputs while
 * NeedUpdateUI is true. ClearAllInput turns that flag off around its bulk clearing.
 */
using NCLiteUI.Forms.CustomControl;
using KeyBoard;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HelperLib;
using NCLiteCore;
using Utilities.EventArgs;
using System.Drawing;
using Utilities;

namespace NCLiteUI.Forms.Construction
{
    public class Form_ConstructLine : Form_ConstructFeature
    {
        public Form_ConstructLine()
        {
            InitializeComponent();
            // Made non-top-level so it can live inside the host window that CreateParams names as
            // its parent.
            this.SetTopLevel(false);
            InitialResourceString();
        }

        protected override void InitialResourceString()
        {
            // Only these four captions are set at runtime; the X, Y and Z row labels keep their
            // designer resource text.
            groupBox4.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            lbl_angle.Text = GlobalResource.StringRes.PCD_ANGLE_TO_Z + ":";
            label2.Text = GlobalResource.StringRes.PCD_ANGLE_TO_X + ":";
            label3.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            label1.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";            
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams csp = base.CreateParams;
                // The window style, size and position all come from CreateParams. Every
                // construction sub-form built this way therefore opens in the same slot under
                // Global.FeatureHandle.
                csp.Style = 0x44000000;
                csp.Height = Global.SubFormHeight;
                csp.Width = Global.SubFormWidth;
                csp.X = Global.SubFormLocation.X;
                csp.Y = Global.SubFormLocation.Y;
                csp.Parent = Global.FeatureHandle;
                return csp;
            }
        }
        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["CONSTRUCTLINE"];
        }
        #region Override From Form_Outline

        public override bool CheckNominalAvailable()
        {
            // Passes false so no message is requested. With the ValidateInputs below, this always
            // returns true.
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {
        }

        public override void ForceConstruct()
        {
            // Asks the feature list control to raise its item-selected notification again without
            // a new user pick.
            this.myControl.ForceInvokeItemSelectedEvent();
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // The message flag is ignored. The method always marks the inputs ready and reports
            // success.
            bool okPressed = true;
            m_bIsInputFieldsReady = okPressed;
            return okPressed;
        }

        public override void EnableControls(bool bEnabled)
        {
            myControl.leftTextList_Enabled = bEnabled;
            myControl.rightTextList_Enabled = bEnabled;

        }

        public override void ClearAllInput()
        {
            // NeedUpdateUI is off while the boxes are cleared, so each removeText does not trigger
            // ValidateInputs through PCDTextChanged. The last line turns it back on.
            NeedUpdateUI = false;
            /* == Nominal == */
            removeText(tb_nomx);
            removeText(tb_nomy);
            removeText(tb_nomz);
            /* == Actual === */
            removeText(tb_actx);
            removeText(tb_acty);
            removeText(tb_actz);

            removeText(tb_nomva);
            removeText(tb_actva);
            removeText(tb_nomvb);
            removeText(tb_actvb);
            NeedUpdateUI = true;
        }

        #endregion

        #region Events

        private void PCDTextChanged(object sender, EventArgs e)
        {
            // Every editable nominal box is wired to this handler in InitializeComponent.
            if (NeedUpdateUI == true)
                ValidateInputs(true);
        }

        #endregion

        public double[] LocationNominal
        {
            get
            {
                double[] nomLocation = new double[3];
                // Each coordinate is parsed from the box text and then passed through FormatValue
                // as a LENGTH. So the getter returns the formatted number, not the raw parse.
                nomLocation[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomx.PCDText),ConvertType.LENGTH);
                nomLocation[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomy.PCDText), ConvertType.LENGTH);
                nomLocation[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomz.PCDText), ConvertType.LENGTH);

                return nomLocation;
            }
            set
            {
                // value must hold at least three elements, in X, Y, Z order. A shorter array
                // throws at the missing index.
                textControl(tb_nomx, globalManager.FormatValue(value[0], false, ConvertType.LENGTH));
                textControl(tb_nomy, globalManager.FormatValue(value[1], false, ConvertType.LENGTH));
                textControl(tb_nomz, globalManager.FormatValue(value[2], false, ConvertType.LENGTH));
            }
        }

        public double[] LocationActual
        {
            set
            {
                // Set-only: measured values are written into read-only TextBoxes and are never
                // read back here.
                textControl(tb_actx, globalManager.FormatValue(value[0], false, ConvertType.LENGTH));
                textControl(tb_acty, globalManager.FormatValue(value[1], false, ConvertType.LENGTH));
                textControl(tb_actz, globalManager.FormatValue(value[2], false, ConvertType.LENGTH));
            }

        }


        public double[] VectorAnglesNominal
        {
            get
            {                
                double[] nomVectorAngles = new double[2];
                // Unlike LocationNominal, the angles are returned as parsed, with no FormatValue
                // step.
                nomVectorAngles[0] = Global.ConvertToDouble(tb_nomva.PCDText);
                nomVectorAngles[1] = Global.ConvertToDouble(tb_nomvb.PCDText);
                return nomVectorAngles;
            }
            set
            {
                // Index 0 goes to the row captioned as the angle to Z. Index 1 goes to the row
                // captioned as the angle to X.
                textControl(tb_nomva, globalManager.FormatAngleValue(value[0], false));
                textControl(tb_nomvb, globalManager.FormatAngleValue(value[1], false));
            }
        }


        public double[] VectorAnglesActual
        {
            set
            {
                // Expects two elements in the same order as VectorAnglesNominal.
                textControl(tb_actva, globalManager.FormatAngleValue(value[0], false));
                textControl(tb_actvb, globalManager.FormatAngleValue(value[1], false));
            }

        }

        public List<string> FeatureList1
        {
            set
            {
                // The list is cleared before the new one is assigned, so entries never pile up
                // across calls.
                this.myControl.leftTextList_Clear();
                this.myControl.leftTextList = value;
            }
        }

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
                // Reads straight through to the list control; this form keeps no copy of the
                // selection.
                return myControl.leftSelectedItem; 
            }
            set
            {
                myControl.leftSelectedItem = value;
            }
        }

        public string SelectedValue2
        {
            get
            {                
                return myControl.rightSelectedItem;
            }
            set
            {
                myControl.rightSelectedItem = value;
            }
        }

        /// <summary>
        /// 使用该属性，Caption可根据实际情况动态更改 
        /// </summary>
        public string NameForFeatureList1
        {
            set
            {
                // Changes the caption above the left-hand list.
                myControl.leftCaption = value;
            }
        }

        public string NameForFeatureList2
        {
            set
            {
                // Changes the caption above the right-hand list.
                myControl.rightCaption = value;
            }
        }

        private void Form_ConstructLine_Load(object sender, EventArgs e)
        {
            SMcMaster.TabOrderManager manager = new SMcMaster.TabOrderManager(this);
            // The parameter group gets a down-first tab scheme, while the rest of the form goes
            // across first. The scheme must be set before SetTabOrder applies the order.
            manager.SetSchemeForControl(this.groupBox4, SMcMaster.TabOrderManager.TabScheme.DownFirst);            
            manager.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);            
            // Focus goes to the feature lists last, after the tab order is in place.
            SetDefaultFocus();
        }

        public override void SetDefaultFocus()
        {
            this.myControl.Focus();
        }


        private void constructfeaturelistcontrol_FeatureIsSelected(SelectedFeatureArgs args)
        {
            // Skipped while m_bFormLoading is set, so filling or selecting lists during load does
            // not start a construction. Also skipped when nobody has subscribed.
            if (this.frmDoConstructionWorkEvent != null && !this.m_bFormLoading)
                this.frmDoConstructionWorkEvent.Invoke();
        }
        #region VisualStyle Designer
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then always lets the
            // base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ConstructLine));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_nomvb = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_actvb = new System.Windows.Forms.TextBox();
            this.tb_nomx = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.lbl_angle = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_actx = new System.Windows.Forms.TextBox();
            this.tb_acty = new System.Windows.Forms.TextBox();
            this.tb_actva = new System.Windows.Forms.TextBox();
            this.tb_actz = new System.Windows.Forms.TextBox();
            this.tb_nomy = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomz = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_nomva = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.myControl = new NCLiteUI.Forms.ConstructFeatureListControl();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.groupBox4, 6);
            this.groupBox4.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Name = "groupBox4";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox4, 8);
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomvb, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomx, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_actx, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_acty, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_actva, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_actz, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomy, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomz, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomva, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_angle, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_actvb, 3, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // tb_nomvb
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomvb, 2);
            resources.ApplyResources(this.tb_nomvb, "tb_nomvb");
            this.tb_nomvb.Name = "tb_nomvb";
            this.tb_nomvb.PCDText = "";
            this.tb_nomvb.ReadOnly = false;
            this.tb_nomvb.TextEntryMode = KeyBoard.EntryMode.MODE_AUTO;
            this.tb_nomvb.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomvb.WarningStarVisibility = true;
            this.tb_nomvb.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_actvb
            // 
            resources.ApplyResources(this.tb_actvb, "tb_actvb");
            this.tb_actvb.Name = "tb_actvb";
            this.tb_actvb.ReadOnly = true;
            this.tb_actvb.TabStop = false;
            // 
            // tb_nomx
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomx, 2);
            resources.ApplyResources(this.tb_nomx, "tb_nomx");
            this.tb_nomx.Name = "tb_nomx";
            this.tb_nomx.PCDText = "";
            this.tb_nomx.ReadOnly = false;
            this.tb_nomx.TextEntryMode = KeyBoard.EntryMode.MODE_AUTO;
            this.tb_nomx.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomx.WarningStarVisibility = true;
            this.tb_nomx.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // lbl_angle
            // 
            resources.ApplyResources(this.lbl_angle, "lbl_angle");
            this.lbl_angle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_angle.Name = "lbl_angle";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // tb_actva
            // 
            resources.ApplyResources(this.tb_actva, "tb_actva");
            this.tb_actva.Name = "tb_actva";
            this.tb_actva.ReadOnly = true;
            this.tb_actva.TabStop = false;
            // 
            // tb_actz
            // 
            resources.ApplyResources(this.tb_actz, "tb_actz");
            this.tb_actz.Name = "tb_actz";
            this.tb_actz.ReadOnly = true;
            this.tb_actz.TabStop = false;
            // 
            // tb_nomy
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomy, 2);
            resources.ApplyResources(this.tb_nomy, "tb_nomy");
            this.tb_nomy.Name = "tb_nomy";
            this.tb_nomy.PCDText = "";
            this.tb_nomy.ReadOnly = false;
            this.tb_nomy.TextEntryMode = KeyBoard.EntryMode.MODE_AUTO;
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
            this.tb_nomz.TextEntryMode = KeyBoard.EntryMode.MODE_AUTO;
            this.tb_nomz.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomz.WarningStarVisibility = true;
            this.tb_nomz.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_nomva
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomva, 2);
            resources.ApplyResources(this.tb_nomva, "tb_nomva");
            this.tb_nomva.Name = "tb_nomva";
            this.tb_nomva.PCDText = "";
            this.tb_nomva.ReadOnly = false;
            this.tb_nomva.TextEntryMode = KeyBoard.EntryMode.MODE_AUTO;
            this.tb_nomva.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_nomva.WarningStarVisibility = true;
            this.tb_nomva.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // myControl
            // 
            this.myControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel5.SetColumnSpan(this.myControl, 7);
            resources.ApplyResources(this.myControl, "myControl");
            this.myControl.leftSelectedItem = null;
            this.myControl.leftTextList = ((List<string>)(resources.GetObject("myControl.leftTextList")));
            this.myControl.leftTextList_Enabled = true;
            this.myControl.Name = "myControl";
            this.myControl.rightSelectedItem = null;
            this.myControl.rightTextList_Enabled = true;
            this.tableLayoutPanel5.SetRowSpan(this.myControl, 12);
            this.myControl.FeatureIsSelected += new NCLiteUI.Forms.ConstructFeatureListControl.FeatureSelectedHandler(this.constructfeaturelistcontrol_FeatureIsSelected);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.myControl, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.groupBox4, 0, 12);
            this.tableLayoutPanel5.Controls.Add(this.commentControl1, 6, 12);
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
            this.tableLayoutPanel5.SetRowSpan(this.commentControl1, 8);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.MODE_DEFAULT;
            // 
            // Form_ConstructLine
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Form_ConstructLine";
            this.Load += new System.EventHandler(this.Form_ConstructLine_Load);
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion


        /// <summary>
        /// Holds the parameter grid and spans six columns and eight rows of the outer layout.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// The tb_act boxes are read-only and have no tab stop; they are filled only through the
        /// Actual setters.
        /// </summary>
        private System.Windows.Forms.TextBox tb_actva;
        private System.Windows.Forms.TextBox tb_actz;
        private System.Windows.Forms.TextBox tb_acty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_actx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_angle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// The dual feature-list control that supplies both selections and raises
        /// FeatureIsSelected.
        /// </summary>
        private NCLiteUI.Forms.ConstructFeatureListControl myControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
        /// <summary>
        /// The tb_nom boxes are editable decimal entries with a warning star. Each one raises
        /// TextChangedEvent into PCDTextChanged.
        /// </summary>
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nomx;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nomy;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nomz;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nomva;
        private System.Windows.Forms.Label label2;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nomvb;
        private System.Windows.Forms.TextBox tb_actvb;

        public override CommentControl get_CommentObj()
        {
            // Gives the base class access to the comment entry control placed beside the parameter
            // group.
            return this.commentControl1;
        }       
    }
}
