/*
 * Hosts the distance-construction panel as a child window inside the feature area. The user picks
 * two features from a left and a right list, picks a distance type with radio buttons and types a
 * nominal distance; the measured distance is shown read-only. Picking a feature records both
 * current selections as defaults and raises frmDoConstructionWorkEvent. Changing the distance type
 * calls LoadDistanceTypeHandler with the type read back from the buttons. When a feature list is
 * replaced, the remembered selection is restored only if the new list still contains that name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using NCLiteCore;
using System.Drawing;
using NCLiteUI.Forms.CustomControl;
using Utilities;
using HelperLib.Constant;
using Utilities.EventArgs;

namespace NCLiteUI.Forms.Construction
{
    public class Form_DimensionDistance : Form_ConstructFeature
    {
        #region Field
        /// <summary>
        /// Win32 window style bits used by CreateParams: WS_CHILD creates the form as a child
        /// window, and WS_CLIPSIBLINGS keeps it from painting over sibling windows.
        /// </summary>
        private const int WS_CHILD = 0x40000000;
        private const int WS_CLIPSIBLINGS = 0x04000000;

        /// <summary>
        /// Called with the current ConstructionType each time any distance radio button changes its
        /// checked state.
        /// </summary>
        internal ancestorForm.InvokingObject LoadDistanceTypeHandler;
        /// <summary>
        /// Names of the last left and right features that led to a construction; they are reapplied
        /// when the lists are replaced.
        /// </summary>
        private string m_defaultLeft = string.Empty;
        private string m_defaultRight = string.Empty;
        /// <summary>
        /// Returned by ConstructionType when no radio button is checked; the setter overwrites it.
        /// </summary>
        private TypeOfDistance m_defaultType = TypeOfDistance.XYDistance;

        private GroupBox gb_parameter;
        private Label label3;
        private Label label1;
        private TextBox tb_actdist;
        private Label lbl_Nom;
        private ConstructFeatureListControl myControl;
        private GroupBox gb_option;
        private RadioButton rb_ZDistance;
        private RadioButton rb_YDistance;
        private RadioButton rb_XDistance;
        private RadioButton rb_XYDistance;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private CommentControl commentControl1;
        private PCDStarTextBox tb_nomdist;
        private RadioButton rb_YZDistance;
        private RadioButton rb_XZDistance;
        private RadioButton rb_3DDistance;
        private IContainer components = null;
        #endregion Field

        #region Member
        /// <summary>
        /// Prefixes for the radio captions; each is joined to the localized distance word, e.g.
        /// "X-Y " + word.
        /// </summary>
        internal string  XY = "X-Y ";
        internal string YZ = "Y-Z ";
        internal string XZ = "X-Z ";
        internal string XStr = "X ";
        internal string YStr = "Y ";
        internal string  ZStr = "Z ";
        internal string ThreeD = "3D ";
        #endregion Member

        #region Constructor
        public Form_DimensionDistance()
        {
            InitializeComponent();
            // Turning off top-level status lets the form be embedded in another window instead of
            // opening on its own.
            this.SetTopLevel(false);

            InitialResourceString();
        }
        #endregion Constructor

        #region CustomizedString
        protected override void InitialResourceString()
        {
            gb_option.Text = GlobalResource.StringRes.PCD_OPTION;
            rb_XYDistance.Text = XY + GlobalResource.StringRes.PCD_NAME_DISTANCE;
            rb_YZDistance.Text = YZ + GlobalResource.StringRes.PCD_NAME_DISTANCE;
            rb_XZDistance.Text = XZ + GlobalResource.StringRes.PCD_NAME_DISTANCE;
            rb_XDistance.Text = XStr + GlobalResource.StringRes.PCD_NAME_DISTANCE;
            rb_YDistance.Text = YStr + GlobalResource.StringRes.PCD_NAME_DISTANCE; 
            rb_ZDistance.Text = ZStr + GlobalResource.StringRes.PCD_NAME_DISTANCE;
            rb_3DDistance.Text = ThreeD + GlobalResource.StringRes.PCD_NAME_DISTANCE;

            gb_parameter.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            lbl_Nom.Text = GlobalResource.StringRes.PCD_NAME_DISTANCE + ":";
            label1.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + ":";
            label3.Text = GlobalResource.StringRes.Form_Caption_Measured + ":";
        }
        #endregion

        #region Implement Form_BasicCommand

        protected override CreateParams CreateParams
        {
            get
            {
                // Assigning Style, rather than OR-ing into it, replaces every style bit the base
                // set, so the window is created as a bare clipped child. It is sized and placed
                // from Global and parented to Global.FeatureHandle.
                CreateParams cp = base.CreateParams;
                cp.Style = WS_CHILD | WS_CLIPSIBLINGS;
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
            return Global.LogoImageList.Images["DIMENSIONDISTANCE"];
        }

        public override bool CheckNominalAvailable()
        {
            // Runs validation without messages; this also updates m_bIsInputFieldsReady as a side
            // effect.
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {
            
        }

        public override void ForceConstruct()
        {
            // Re-raises the feature-selected event, so the same path as a user pick runs,
            // including the defaults being recorded.
            myControl.ForceInvokeItemSelectedEvent();
        }

        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }

        #endregion


        #region Implement Form_ConstructFeature
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bRet = true;
            // Readiness depends only on whether the nominal distance box accepts its text, and
            // that box is set to positive numeric entry.
            if (tb_nomdist.ValueOkay == false) bRet = false;

            // The result is kept in m_bIsInputFieldsReady as well as returned, so later checks can
            // read the stored state.
            m_bIsInputFieldsReady=bRet;
            return bRet;
        }

        public override void EnableControls(bool bEnabled)
        {
            myControl.leftTextList_Enabled = bEnabled;
            myControl.rightTextList_Enabled = bEnabled;
        }

        public override void ClearAllInput()
        {
            // Resets the group caption to PCD_PARAMETER, which differs from the
            // Form_Caption_Parameters text set at construction.
            gb_parameter.Text = GlobalResource.StringRes.PCD_PARAMETER;
            removeText(tb_nomdist);
            removeText(tb_actdist);
        }

        private void PCDTextChanged(object sender, System.EventArgs e)
        {
            //NOTES:: Please make sure to modify all other forms if there is changes. 
            if (NeedUpdateUI)
            {
                // Revalidation on each edit is skipped whenever NeedUpdateUI is false.
                ValidateInputs(true);
            }
        }
        #endregion

        #region Public Property
       /// <summary>
        ///  The nominal distance to pass in
        /// </summary>
        public double DistanceNominal
        {
            // The text is parsed to a double and then passed through FormatValue with
            // ConvertType.Default, so the caller gets that formatted value rather than the raw
            // parsed number.
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_nomdist.PCDText), ConvertType.Default); }
            set { textControl(tb_nomdist, globalManager.FormatValue(value, false, ConvertType.Default)); }
        }

        /// <summary>
        /// The actual distance given from the offset relative to part program
        /// </summary>
        public double DistanceActual
        {
            // Write-only; the target box is read-only in the designer, so this setter is the only
            // way the value changes.
            set { textControl(tb_actdist, globalManager.FormatValue(value, false, ConvertType.Default)); }
        }

        /// <summary>
        /// The type of construction selected out of buttongroup
        /// </summary>
        public TypeOfDistance ConstructionType
        {
            get
            {
                // The buttons are tested in a fixed order and the first checked one wins; with
                // none checked, the last value given to the setter, or XYDistance, is returned.
                TypeOfDistance dist = m_defaultType;
                
                if (rb_XDistance.Checked) dist = TypeOfDistance.DistanceX;
                else if (rb_YDistance.Checked) dist = TypeOfDistance.DistanceY;
                else if (rb_ZDistance.Checked) dist = TypeOfDistance.DistanceZ;
                else if (rb_XYDistance.Checked) dist = TypeOfDistance.XYDistance;
                else if (rb_YZDistance.Checked) dist = TypeOfDistance.YZDistance;
                else if (rb_XZDistance.Checked) dist = TypeOfDistance.XZDistance;
                else if (rb_3DDistance.Checked) dist = TypeOfDistance.Distance;

                return dist;
            }
            set 
            {

                // Setting Checked fires CheckedChanged for the newly checked button and for any
                // sibling it unchecks, so LoadDistanceTypeHandler can be called more than once per
                // assignment.
                switch (value)
                {
                    case TypeOfDistance.XYDistance:
                        rb_XYDistance.Checked = true;
                        break;

                    case TypeOfDistance.YZDistance:
                        rb_YZDistance.Checked = true;
                        break;

                    case TypeOfDistance.XZDistance:
                        rb_XZDistance.Checked = true;
                        break;

                    case TypeOfDistance.DistanceX:
                        rb_XDistance.Checked = true;
                        break;

                    case TypeOfDistance.DistanceY:
                        rb_YDistance.Checked = true;
                        break;

                    case TypeOfDistance.DistanceZ:
                        rb_ZDistance.Checked = true;
                        break;

                    case TypeOfDistance.Distance:
                        rb_3DDistance.Checked = true;
                        break;
                }

                // The value is stored even when it matched no case; in that case no button
                // changes, and the getter returns it only if no button is checked.
                m_defaultType = value;
            }
        }

        public List<String> FeatureList1
        {
            get { return myControl.leftTextList; }
            set
            {
                // The list is emptied before the new items are set, so no earlier entries remain.
                myControl.leftTextList_Clear();
                myControl.leftTextList = value;

                    // The remembered name is reselected only if it is still present; otherwise it
                    // is forgotten, so a later list change will not try to restore it.
                    if (!IsDefaultExist(value, this.m_defaultLeft))
                    {
                        this.m_defaultLeft = string.Empty;
                    }
                    else myControl.leftSelectedItem = this.m_defaultLeft;
            }
        }

        public List<String> FeatureList2
        {
            set 
            {
                myControl.rightTextList_Clear();
                myControl.rightTextList = value;

                // Same rule as FeatureList1, applied to the right-hand list and its remembered
                // name.
                if (!IsDefaultExist(value, this.m_defaultRight))
                    {
                        this.m_defaultRight = string.Empty;
                    }
                else myControl.rightSelectedItem = this.m_defaultRight;
            }
        }

        public String SelectedValue1
        {
            get { return myControl.leftSelectedItem; }
            set { myControl.leftSelectedItem = value; }
        }

        public String SelectedValue2
        {
            get { return myControl.rightSelectedItem; }
            set { myControl.rightSelectedItem = value; }
        }

        public String NameForFeatureList1
        {
            set { myControl.leftCaption = value; }
        }

        public String NameForFeatureList2
        {
            set { myControl.rightCaption = value; }
        }
        #endregion Public Property

        #region UserControl Event Handler

        private void myControl_TheSameNameIsSelected(object sender, System.EventArgs args)
        {
            
        }

        #endregion UserControl Event Handler

        #region Form Event Handler
        private void Form_DimensionDistance_Load(object sender, System.EventArgs e)
        {
            // Focus goes to the distance-type group when the form first loads.
            SetDefaultFocus();
        }

        public override void SetDefaultFocus()
        {
            gb_option.Focus();
        }

        #endregion Form Event Handler

        #region Event Handler
        private void constructfeaturelistcontrol_FeatureIsSelected(SelectedFeatureArgs args)
        {
            // Does nothing while the form is loading or when no handler is attached. The current
            // selections are saved as defaults before the event is raised, so a later list refresh
            // can restore them.
            if (frmDoConstructionWorkEvent != null && !m_bFormLoading)
            {
                this.m_defaultLeft = this.SelectedValue1;
                this.m_defaultRight = this.SelectedValue2;

                frmDoConstructionWorkEvent();
            }
        }
        #endregion Event Handler

        private void constructionType_CheckedChanged(object sender, System.EventArgs e)
        {
            if (LoadDistanceTypeHandler != null)
            {
                LoadDistanceTypeHandler(this.ConstructionType);
            }
        }

        private bool IsDefaultExist(List<String> targetList, String defaultValue)
        {
            // A null or empty default never counts as present, so the list setters never try to
            // select a blank name.
            if (string.IsNullOrEmpty(defaultValue))
                return false;

            for (int j = 0; j < targetList.Count; j++)
            {
                // string.Compare is culture-aware and case-sensitive, so "Circle1" does not match
                // "circle1".
                if (string.Compare(defaultValue, targetList[j]) == 0)
                {
                    //Defallt Exists
                    return true;
                }
            }

            return false;
        }

        #region Designer
        /// <summary>
        /// Child components are released only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tableLayoutPanel3 holds four parts: the option group at column 0, row 0 (3 columns by 14
        /// rows); the feature lists at column 4, row 0 (6 by 14); the parameter group at row 14 (6
        /// by 6); and the comment box at column 6, row 14 (4 by 6). All seven radio buttons share
        /// one CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_DimensionDistance));
            gb_parameter = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            lbl_Nom = new Label();
            tb_actdist = new TextBox();
            label3 = new Label();
            label1 = new Label();
            tb_nomdist = new PCDStarTextBox();
            myControl = new ConstructFeatureListControl();
            gb_option = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            rb_ZDistance = new RadioButton();
            rb_XYDistance = new RadioButton();
            rb_YDistance = new RadioButton();
            rb_XDistance = new RadioButton();
            rb_YZDistance = new RadioButton();
            rb_XZDistance = new RadioButton();
            rb_3DDistance = new RadioButton();
            tableLayoutPanel3 = new TableLayoutPanel();
            commentControl1 = new CommentControl();
            gb_parameter.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            gb_option.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_parameter
            // 
            tableLayoutPanel3.SetColumnSpan(gb_parameter, 6);
            gb_parameter.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(gb_parameter, "gb_parameter");
            gb_parameter.FlatStyle = FlatStyle.System;
            gb_parameter.Name = "gb_parameter";
            tableLayoutPanel3.SetRowSpan(gb_parameter, 6);
            gb_parameter.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(lbl_Nom, 0, 1);
            tableLayoutPanel1.Controls.Add(tb_actdist, 3, 1);
            tableLayoutPanel1.Controls.Add(label3, 3, 0);
            tableLayoutPanel1.Controls.Add(label1, 2, 0);
            tableLayoutPanel1.Controls.Add(tb_nomdist, 1, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbl_Nom
            // 
            resources.ApplyResources(lbl_Nom, "lbl_Nom");
            lbl_Nom.Name = "lbl_Nom";
            // 
            // tb_actdist
            // 
            resources.ApplyResources(tb_actdist, "tb_actdist");
            tb_actdist.Name = "tb_actdist";
            tb_actdist.ReadOnly = true;
            tb_actdist.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // tb_nomdist
            // 
            tableLayoutPanel1.SetColumnSpan(tb_nomdist, 2);
            resources.ApplyResources(tb_nomdist, "tb_nomdist");
            tb_nomdist.Name = "tb_nomdist";
            tb_nomdist.PCDText = "";
            tb_nomdist.ReadOnly = false;
            tb_nomdist.TextEntryMode = KeyBoard.EntryMode.Numeric;
            tb_nomdist.ValueType = eTextType.ePositive;
            tb_nomdist.WarningStarVisibility = true;
            tb_nomdist.TextChangedEvent += new EventHandler(PCDTextChanged);
            // 
            // myControl
            // 
            myControl.BackColor = Color.FromArgb(11, 11, 11);
            tableLayoutPanel3.SetColumnSpan(myControl, 6);
            resources.ApplyResources(myControl, "myControl");
            myControl.leftSelectedItem = null;
            myControl.leftTextList = (List<string>)resources.GetObject("myControl.leftTextList");
            myControl.leftTextList_Enabled = true;
            myControl.Name = "myControl";
            myControl.rightSelectedItem = null;
            myControl.rightTextList_Enabled = true;
            tableLayoutPanel3.SetRowSpan(myControl, 14);
            myControl.FeatureIsSelected += new ConstructFeatureListControl.FeatureSelectedHandler(constructfeaturelistcontrol_FeatureIsSelected);
            // 
            // gb_option
            // 
            tableLayoutPanel3.SetColumnSpan(gb_option, 3);
            gb_option.Controls.Add(tableLayoutPanel2);
            resources.ApplyResources(gb_option, "gb_option");
            gb_option.FlatStyle = FlatStyle.System;
            gb_option.Name = "gb_option";
            tableLayoutPanel3.SetRowSpan(gb_option, 14);
            gb_option.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(rb_ZDistance, 0, 5);
            tableLayoutPanel2.Controls.Add(rb_XYDistance, 0, 0);
            tableLayoutPanel2.Controls.Add(rb_YDistance, 0, 4);
            tableLayoutPanel2.Controls.Add(rb_XDistance, 0, 3);
            tableLayoutPanel2.Controls.Add(rb_YZDistance, 0, 1);
            tableLayoutPanel2.Controls.Add(rb_XZDistance, 0, 2);
            tableLayoutPanel2.Controls.Add(rb_3DDistance, 0, 6);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // rb_ZDistance
            // 
            resources.ApplyResources(rb_ZDistance, "rb_ZDistance");
            rb_ZDistance.Name = "rb_ZDistance";
            rb_ZDistance.TabStop = true;
            rb_ZDistance.UseVisualStyleBackColor = true;
            rb_ZDistance.CheckedChanged += new EventHandler(constructionType_CheckedChanged);
            // 
            // rb_XYDistance
            // 
            resources.ApplyResources(rb_XYDistance, "rb_XYDistance");
            rb_XYDistance.Name = "rb_XYDistance";
            rb_XYDistance.TabStop = true;
            rb_XYDistance.UseVisualStyleBackColor = true;
            rb_XYDistance.CheckedChanged += new EventHandler(constructionType_CheckedChanged);
            // 
            // rb_YDistance
            // 
            resources.ApplyResources(rb_YDistance, "rb_YDistance");
            rb_YDistance.Name = "rb_YDistance";
            rb_YDistance.TabStop = true;
            rb_YDistance.UseVisualStyleBackColor = true;
            rb_YDistance.CheckedChanged += new EventHandler(constructionType_CheckedChanged);
            // 
            // rb_XDistance
            // 
            resources.ApplyResources(rb_XDistance, "rb_XDistance");
            rb_XDistance.Name = "rb_XDistance";
            rb_XDistance.TabStop = true;
            rb_XDistance.UseVisualStyleBackColor = true;
            rb_XDistance.CheckedChanged += new EventHandler(constructionType_CheckedChanged);
            // 
            // rb_YZDistance
            // 
            resources.ApplyResources(rb_YZDistance, "rb_YZDistance");
            rb_YZDistance.Name = "rb_YZDistance";
            rb_YZDistance.TabStop = true;
            rb_YZDistance.UseVisualStyleBackColor = true;
            rb_YZDistance.CheckedChanged += new EventHandler(constructionType_CheckedChanged);
            // 
            // rb_XZDistance
            // 
            resources.ApplyResources(rb_XZDistance, "rb_XZDistance");
            rb_XZDistance.Name = "rb_XZDistance";
            rb_XZDistance.TabStop = true;
            rb_XZDistance.UseVisualStyleBackColor = true;
            rb_XZDistance.CheckedChanged += new EventHandler(constructionType_CheckedChanged);
            // 
            // rb_3DDistance
            // 
            resources.ApplyResources(rb_3DDistance, "rb_3DDistance");
            rb_3DDistance.Name = "rb_3DDistance";
            rb_3DDistance.TabStop = true;
            rb_3DDistance.UseVisualStyleBackColor = true;
            rb_3DDistance.CheckedChanged += new EventHandler(constructionType_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(gb_option, 0, 0);
            tableLayoutPanel3.Controls.Add(gb_parameter, 0, 14);
            tableLayoutPanel3.Controls.Add(myControl, 4, 0);
            tableLayoutPanel3.Controls.Add(commentControl1, 6, 14);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // commentControl1
            // 
            commentControl1.BackColor = Color.FromArgb(11, 11, 11);
            tableLayoutPanel3.SetColumnSpan(commentControl1, 4);
            commentControl1.CommentText = "";
            commentControl1.CommentTitle = "";
            resources.ApplyResources(commentControl1, "commentControl1");
            commentControl1.Name = "commentControl1";
            tableLayoutPanel3.SetRowSpan(commentControl1, 6);
            commentControl1.TextEntryMode = KeyBoard.EntryMode.Alphanumeric;
            // 
            // Form_DimensionDistance
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(tableLayoutPanel3);
            this.Name = "Form_DimensionDistance";
            this.Load += new EventHandler(Form_DimensionDistance_Load);
            gb_parameter.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            gb_option.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
