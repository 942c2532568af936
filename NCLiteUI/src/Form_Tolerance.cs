/*
 * Edits and shows up to seven tolerance rows. Each row has a feature name on an enable checkbox,
 * editable nominal, plus and minus tolerance fields, and read-only measured, deviation and
 * out-of-tolerance values. A caller fills rows with AddLine, which also shows the row panel, and
 * reads them back with ReadLine, which converts them through globalManager. Edits and preset
 * choices run ValidateInputs and then raise frmTextChanged. The ISO class and grade controls raise
 * frmisoChanged once both hold a real choice. Both callback paths are gated by the inherited
 * NeedUpdateUI flag.
 */
namespace NCLiteUI
{
    using Garrolor.Software.NCGage.HelperLib;
    using ImageResource;
    using NCLiteCore;
    using NCLiteCore.ISO_TOL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Utilities;
    using LogFileOutput = Utilities.LogFileOutput;

    /// <summary>
    /// Runs as a child window inside the main frame rather than as a top-level form. The
    /// constructor's SetTopLevel(false) and the CreateParams override set this up together.
    /// </summary>
    public class Form_Tolerance : baseForm
    {
        private IContainer components = null;
        /// <summary>
        /// Not created by InitializeComponent. Form_Tolerance_Load builds it and places it below
        /// the seven rows, so it is null until the form has loaded, which is why DisplayRunoutList
        /// checks it.
        /// </summary>
        private NCLiteUI.Forms.CustomControl.ReportControl.RunoutDataView runoutDataView;
        private GroupBox groupBox3;
        private TextBox tb_row3_meas;
        private TextBox tb_row1_meas;
        private TextBox tb_row5_outtol;
        private TextBox tb_row3_outtol;
        private TextBox tb_row4_outtol;
        private TextBox tb_row2_outtol;
        private TextBox tb_row1_outtol;
        private TextBox tb_row5_dev;
        private TextBox tb_row3_dev;
        private TextBox tb_row4_dev;
        private TextBox tb_row2_dev;
        private TextBox tb_row1_dev;
        private TextBox tb_row5_meas;
        private TextBox tb_row4_meas;
        private TextBox tb_row7_meas;
        private TextBox tb_row6_meas;
        private TextBox tb_row7_outtol;
        private TextBox tb_row6_outtol;
        private TextBox tb_row7_dev;
        private TextBox tb_row6_dev;
        private TextBox tb_row2_meas;
        private ComboBox cb_tolerancelimts;
        private Label label2;
        /// <summary>
        /// Protected, so it can be reached from derived forms. Its text is set on load from the
        /// global measurement unit.
        /// </summary>
        protected Label lbl_unit;
        private Label label3;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Panel p_row3;
        private Panel p_row7;
        private Panel p_row2;
        private Panel p_row1;
        private Panel panel1;
        private Panel p_row4;
        private Panel p_row5;
        private Panel p_row6;
        private GroupBox gb_isotol;
        private ComboBox cb_isoclass;
        private ComboBox cb_isograde;
        private GroupBox groupBox2;
        private Label label9;
        private Label label1;
        private CheckBox chk_usingisotol;
        private CheckBox chk_row1;
        private CheckBox chk_row3;
        private CheckBox chk_row4;
        private CheckBox chk_row5;
        private CheckBox chk_row6;
        private CheckBox chk_row7;
        private CheckBox chk_row2;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tableLayoutPanel_ToleranceList;
        private TableLayoutPanel tableLayoutPanel13;
        private Panel panel2;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row3_nom;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row3_ptol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row3_mtol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row7_nom;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row7_ptol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row7_mtol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row6_nom;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row6_ptol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row6_mtol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row5_nom;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row5_ptol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row5_mtol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row4_nom;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row4_ptol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row4_mtol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row1_nom;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row1_ptol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row1_mtol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row2_nom;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row2_ptol;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_row2_mtol;

        /// <summary>
        /// Raised after an edit passes through PCDTextChanged and after a preset limit has been
        /// applied. When it is null there is no listener and the call is skipped.
        /// </summary>
        internal ancestorForm.Invokingdelegate frmTextChanged = null;
        /// <summary>
        /// Raised by broadcastISOAvailable only when the ISO checkbox is on and both the class and
        /// grade combos hold something other than the none entry.
        /// </summary>
        internal ancestorForm.Invokingdelegate frmisoChanged = null;

        /// <summary>
        /// InitializeComponent must run first because every later call touches controls it creates.
        /// SetTopLevel(false) lets the form live inside another window, matching the parent handle
        /// that CreateParams supplies.
        /// </summary>
        public Form_Tolerance()
        {
            this.InitializeComponent();
            this.SetTopLevel(false);
            this.InitialResourceString();
            this.lbl_unit.Tag = "207";
        }

        /// <summary>
        /// Replaces the designer texts of the labels, checkbox, group box and preset combo with
        /// localized strings from GlobalResource. The combo text becomes a header built by
        /// concatenation: an index caption, then a plus-limit caption and a minus-limit caption,
        /// separated by spaces.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.label2.Text = GlobalResource.StringRes.PCD_CURRENT_UNIT + ":";
            this.chk_usingisotol.Text = GlobalResource.StringRes.PCD_USE_ISO_TOLERANCE_TABLE;
            this.label1.Text = GlobalResource.StringRes.PCD_CLASS + ":";
            this.label9.Text = GlobalResource.StringRes.PCD_GRADE + ":";
            this.groupBox2.Text = GlobalResource.StringRes.PCD_SELECT_FROM_USER_STRING;
            this.cb_tolerancelimts.Text = GlobalResource.StringRes.PCD_INFO_INDEX + "   +" + GlobalResource.StringRes.PCD_LIMIT + "   -" + GlobalResource.StringRes.PCD_LIMIT;
            this.label3.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;
            this.label4.Text = GlobalResource.StringRes.Form_Caption_Measured;
            this.label5.Text = GlobalResource.StringRes.PCD_PLUS_TOL;
            this.label6.Text = GlobalResource.StringRes.PCD_MINUS_TOL;
            this.label7.Text = GlobalResource.StringRes.PCD_DEVIATION;
            this.label8.Text = GlobalResource.StringRes.PCD_OUT_OF_TOL;
        }

        /// <summary>
        /// Makes the native window a child of Global.MainHandle, placed at the parent's top-left
        /// corner and sized to Global.FrameWidth by Global.FrameHeight when the handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style = 0x44000000; // WS_CHILD | WS_CLIPSIBLINGS
                createParams.Height = Global.FrameHeight;
                createParams.Width = Global.FrameWidth;
                createParams.X = 0;
                createParams.Y = 0;
                // Because the parent is set at creation, the window is created directly inside the
                // main window instead of being reparented afterwards.
                createParams.Parent = Global.MainHandle;
                return createParams;
            }
        }

        #region Form

        /// <summary>
        /// Sets the title, icon and an empty status line, focuses the first nominal field, and
        /// shows the unit name. It then fills the three combo lists and finally adds the runout
        /// view.
        /// </summary>
        private void Form_Tolerance_Load(object sender, EventArgs e)
        {
            this.SetFormTitle(this, GlobalResource.StringRes.PCD_TOLERANCE);
            this.SetFormImage(this, Global.LogoImageList.Images["TOLERANCE"]);
            this.UpdateMachineStatusInfo("");
            this.tb_row1_nom.Focus();
            // Any unit other than Metric is shown with the inch caption.
            this.lbl_unit.Text = NCLiteCore.Core.GlobalManager.MeasurementUnit == MeasurementUnits.Metric ? GlobalResource.StringRes.PCD_UNIT_MM : GlobalResource.StringRes.PCD_UNIT_INCH;
            this.LoadToleranceLimitsComboList();

            // Placed at column 0, row 8 of the tolerance table. Row 0 holds the header panel and
            // rows 1 to 7 hold the tolerance rows, so the view sits below them and fills its cell.
            runoutDataView = new NCLiteUI.Forms.CustomControl.ReportControl.RunoutDataView();
            this.tableLayoutPanel_ToleranceList.Controls.Add(this.runoutDataView, 0, 8);
            this.runoutDataView.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Forwards RTF text to the runout view. Calls made before Form_Tolerance_Load has created
        /// the view are dropped silently.
        /// </summary>
        public void DisplayRunoutList(string str)
        {
            if (runoutDataView != null)
            {
                this.runoutDataView.DisplayRtf(str);
            }
        }

        /// <summary>
        /// Fills the preset limit combo, the ISO class combo and the ISO grade combo. The class and
        /// grade combos start on the none entry.
        /// </summary>
        private void LoadToleranceLimitsComboList()
        {
            ToleranceDef[] ToleranceMap;

            // Without a tolerance map the preset list is not built, but the ISO lists below are
            // still filled.
            if (globalManager.ToleranceMap != null)
            {
                ToleranceMap = globalManager.ToleranceMap;
                System.Collections.Generic.List<String> ComboString = new System.Collections.Generic.List<String>();

                for (int i = 0; i < ToleranceMap.Length; i++)
                {
                    string pTol = globalManager.FormatToleranceValue(ToleranceMap[i].pTol);
                    string mTol = globalManager.FormatToleranceValue(ToleranceMap[i].mTol);
                    // Each entry is the map id, a period and the two formatted limits. For id 3
                    // with formatted limits 0.05 and -0.05 the item reads "3.   +0.05   -0.05". A
                    // plus sign is prepended only to the plus limit.
                    string strTol = string.Format("{0}.   +{1}   {2}", ToleranceMap[i].id, pTol, mTol);
                    ComboString.Add(strTol);
                }
                // The list goes to the combo through ComboBoxUtil. Item order must match
                // ToleranceMap order, because cb_tolerancelimts_SelectedIndexChanged indexes the
                // map with SelectedIndex.
                ComboBoxUtil.ChangeItemHeight(cb_tolerancelimts, ComboString);
            }

            // ISO class
            System.Collections.Generic.List<String> ComboClass = new System.Collections.Generic.List<String>();
            // Class
            ComboClass.Add(IMGKeyResource.S_ES_NONE);
            // The list ends up with 29 entries: the none entry followed by 28 class strings. The
            // ISOClass getter and setter map these same strings to ISO_TOL_CLASS values, so any
            // entry added here needs matching branches there.
            ComboClass.Add(IMGKeyResource.S_ES_A);
            ComboClass.Add(IMGKeyResource.S_ES_B);
            ComboClass.Add(IMGKeyResource.S_ES_C);
            ComboClass.Add(IMGKeyResource.S_ES_CD);
            ComboClass.Add(IMGKeyResource.S_ES_D);
            ComboClass.Add(IMGKeyResource.S_ES_E);
            ComboClass.Add(IMGKeyResource.S_ES_EF);
            ComboClass.Add(IMGKeyResource.S_ES_F);
            ComboClass.Add(IMGKeyResource.S_ES_FG);
            ComboClass.Add(IMGKeyResource.S_ES_G);
            ComboClass.Add(IMGKeyResource.S_ES_H);
            ComboClass.Add(IMGKeyResource.S_ES_J);
            ComboClass.Add(IMGKeyResource.S_ES_JS);
            ComboClass.Add(IMGKeyResource.S_ES_K);
            ComboClass.Add(IMGKeyResource.S_ES_M);
            ComboClass.Add(IMGKeyResource.S_ES_N);
            ComboClass.Add(IMGKeyResource.S_ES_P);
            ComboClass.Add(IMGKeyResource.S_ES_R);
            ComboClass.Add(IMGKeyResource.S_ES_S);
            ComboClass.Add(IMGKeyResource.S_ES_T);
            ComboClass.Add(IMGKeyResource.S_ES_U);
            ComboClass.Add(IMGKeyResource.S_ES_V);
            ComboClass.Add(IMGKeyResource.S_ES_X);
            ComboClass.Add(IMGKeyResource.S_ES_Y);
            ComboClass.Add(IMGKeyResource.S_ES_Z);
            ComboClass.Add(IMGKeyResource.S_ES_ZA);
            ComboClass.Add(IMGKeyResource.S_ES_ZB);
            ComboClass.Add(IMGKeyResource.S_ES_ZC);
            ComboBoxUtil.ChangeItemHeight(cb_isoclass, ComboClass);
            // Selection is by string, so the item must equal IMGKeyResource.S_ES_NONE exactly. The
            // change can raise cb_isoclass_SelectedIndexChanged, which does nothing unless
            // NeedUpdateUI is true and the ISO box is checked.
            cb_isoclass.SelectedItem = IMGKeyResource.S_ES_NONE;

            // Tolerance Grade
            string IT = IMGKeyResource.S_ES_IT + "{0}";
            // IT is the grade prefix plus a placeholder, so the formats below give the prefix
            // followed by 1 through 18. With the none entry the combo holds 19 items, and ISOGrade
            // rebuilds the same strings for its comparisons.
            System.Collections.Generic.List<String> ComboGrade = new System.Collections.Generic.List<String>();
            ComboGrade.Add(IMGKeyResource.S_ES_NONE);
            ComboGrade.Add(string.Format(IT, 1));
            ComboGrade.Add(string.Format(IT, 2));
            ComboGrade.Add(string.Format(IT, 3));
            ComboGrade.Add(string.Format(IT, 4));
            ComboGrade.Add(string.Format(IT, 5));
            ComboGrade.Add(string.Format(IT, 6));
            ComboGrade.Add(string.Format(IT, 7));
            ComboGrade.Add(string.Format(IT, 8));
            ComboGrade.Add(string.Format(IT, 9));
            ComboGrade.Add(string.Format(IT, 10));
            ComboGrade.Add(string.Format(IT, 11));
            ComboGrade.Add(string.Format(IT, 12));
            ComboGrade.Add(string.Format(IT, 13));
            ComboGrade.Add(string.Format(IT, 14));
            ComboGrade.Add(string.Format(IT, 15));
            ComboGrade.Add(string.Format(IT, 16));
            ComboGrade.Add(string.Format(IT, 17));
            ComboGrade.Add(string.Format(IT, 18));
            ComboBoxUtil.ChangeItemHeight(cb_isograde, ComboGrade);
            cb_isograde.SelectedItem = IMGKeyResource.S_ES_NONE;
        }

        /// <summary>
        /// Shows row index (1 to 7) and fills it. The checkbox caption becomes the feature name,
        /// nominal and tolerances go into the editable fields, and measured, deviation and
        /// out-of-tolerance go into the read-only boxes. An index outside 1..7 changes nothing.
        /// </summary>
        public void AddLine(int index, String name, Boolean bEnabled,
            double nom, double meas, double ptol, double mtol, double dev, double outtol, ConvertType convType, bool bEditNominal = true)
        {
            // The panel is made visible first. ReadLine and ValidateInputs ignore fields that are
            // not visible, so values written to a hidden row would never be read back or checked.
            EnableLine(index);
            // positiveTolRequired is not cleared anywhere in this method, so the plus field always
            // ends up editable and in the tab order. Only the minus field depends on the feature
            // name.
            bool positiveTolRequired = true;
            bool negativeTolRequired = true;

            string formConeForm = GlobalResource.StringRes.FORM_ConeForm;
            string formCylindricity = GlobalResource.StringRes.FORM_Cylindricity;
            string formFlatness = GlobalResource.StringRes.FORM_Flatness;
            string formRoundness = GlobalResource.StringRes.FORM_Roundness;
            string formSphericity = GlobalResource.StringRes.FORM_Sphericity;
            string formStraightness = GlobalResource.StringRes.FORM_Straightness;
            string profileOfALine = GlobalResource.StringRes.FORM_Default;
            string reportAlign = GlobalResource.StringRes.PCD_REPORT_ALIGN;
            string position = GlobalResource.StringRes.PCD_MSG_POSITION;
            string parallelism = GlobalResource.StringRes.PCD_MSG_PARALLELISM;
            string perpendicularity = GlobalResource.StringRes.PCD_MSG_PERPENDICULARITY;
            string concentricity = GlobalResource.StringRes.PCD_MSG_CONCENTRICITY;

            // The name is compared exactly against localized resource strings. Form, profile,
            // alignment, position, parallelism, perpendicularity and concentricity features get a
            // read-only minus field that is also skipped when tabbing.
            if (name == formConeForm ||
                name == formCylindricity ||
                name == formFlatness ||
                name == formRoundness ||
                name == formSphericity ||
                name == formStraightness ||
                name == profileOfALine ||
                name == reportAlign ||
                name == position ||
                name == parallelism ||
                name == perpendicularity ||
                name == concentricity
                )
            {
                negativeTolRequired = false;
            }
               
            // Every case repeats the same steps on its own row's controls, so a change made to one
            // row has to be copied to all seven.
            switch (index)
            {
                case 1:
                    chk_row1.Text = name;
                    chk_row1.Checked = bEnabled;
                    // With bEditNominal false the nominal field is locked and left out of the tab
                    // order, though its value is still shown.
                    tb_row1_nom.ReadOnly = !bEditNominal;
                    tb_row1_ptol.ReadOnly = !positiveTolRequired;
                    tb_row1_mtol.ReadOnly = !negativeTolRequired;

                    tb_row1_nom.TabStop = bEditNominal;
                    tb_row1_ptol.TabStop = (positiveTolRequired ? true : false);
                    tb_row1_mtol.TabStop = (negativeTolRequired ? true : false);

                    tb_row1_nom.PCDText = NCConvert.DoubleToString(nom);
                    tb_row1_meas.Text = NCConvert.DoubleToString(meas);
                    tb_row1_ptol.PCDText = NCConvert.DoubleToString(ptol);
                    tb_row1_mtol.PCDText = NCConvert.DoubleToString(mtol);
                    tb_row1_dev.Text = NCConvert.DoubleToString(dev);
                    tb_row1_outtol.Text = NCConvert.DoubleToString(outtol);
                    // Any nonzero outtol, positive or negative, is shown in red, and exactly 0 is
                    // shown in silver. For example, 0.012 or -0.004 turns red while 0 stays
                    // silver.
                    if (outtol != 0) tb_row1_outtol.ForeColor = Color.Red;
                    else tb_row1_outtol.ForeColor = Color.Silver;
                    break;

                case 2:
                    chk_row2.Text = name;
                    chk_row2.Checked = bEnabled;
                    tb_row2_nom.ReadOnly = !bEditNominal;
                    tb_row2_ptol.ReadOnly = !positiveTolRequired;
                    tb_row2_mtol.ReadOnly = !negativeTolRequired;

                    tb_row2_nom.TabStop = bEditNominal;
                    tb_row2_ptol.TabStop = (positiveTolRequired ? true : false);
                    tb_row2_mtol.TabStop = (negativeTolRequired ? true : false);

                    tb_row2_nom.PCDText = NCConvert.DoubleToString(nom);
                    tb_row2_meas.Text = NCConvert.DoubleToString(meas);
                    tb_row2_ptol.PCDText = NCConvert.DoubleToString(ptol);
                    tb_row2_mtol.PCDText = NCConvert.DoubleToString(mtol);
                    tb_row2_dev.Text = NCConvert.DoubleToString(dev);
                    tb_row2_outtol.Text = NCConvert.DoubleToString(outtol);
                    if (outtol != 0) tb_row2_outtol.ForeColor = Color.Red;
                    else tb_row2_outtol.ForeColor = Color.Silver;
                    break;

                case 3:
                    chk_row3.Text = name;
                    chk_row3.Checked = bEnabled;
                    tb_row3_nom.ReadOnly = !bEditNominal;
                    tb_row3_ptol.ReadOnly = !positiveTolRequired;
                    tb_row3_mtol.ReadOnly = !negativeTolRequired;

                    tb_row3_nom.TabStop = bEditNominal;
                    tb_row3_ptol.TabStop = (positiveTolRequired ? true : false);
                    tb_row3_mtol.TabStop = (negativeTolRequired ? true : false);

                    tb_row3_nom.PCDText = NCConvert.DoubleToString(nom);
                    tb_row3_meas.Text = NCConvert.DoubleToString(meas);
                    tb_row3_ptol.PCDText = NCConvert.DoubleToString(ptol);
                    tb_row3_mtol.PCDText = NCConvert.DoubleToString(mtol);
                    tb_row3_dev.Text = NCConvert.DoubleToString(dev);
                    tb_row3_outtol.Text = NCConvert.DoubleToString(outtol);
                    if (outtol != 0) tb_row3_outtol.ForeColor = Color.Red;
                    else tb_row3_outtol.ForeColor = Color.Silver;
                    break;

                case 4:
                    chk_row4.Text = name;
                    chk_row4.Checked = bEnabled;
                    tb_row4_nom.ReadOnly = !bEditNominal;
                    tb_row4_ptol.ReadOnly = !positiveTolRequired;
                    tb_row4_mtol.ReadOnly = !negativeTolRequired;

                    tb_row4_nom.TabStop = bEditNominal;
                    tb_row4_ptol.TabStop = (positiveTolRequired ? true : false);
                    tb_row4_mtol.TabStop = (negativeTolRequired ? true : false);

                    tb_row4_nom.PCDText = NCConvert.DoubleToString(nom);
                    tb_row4_meas.Text = NCConvert.DoubleToString(meas);
                    tb_row4_ptol.PCDText = NCConvert.DoubleToString(ptol);
                    tb_row4_mtol.PCDText = NCConvert.DoubleToString(mtol);
                    tb_row4_dev.Text = NCConvert.DoubleToString(dev);
                    tb_row4_outtol.Text = NCConvert.DoubleToString(outtol);
                    if (outtol != 0) tb_row4_outtol.ForeColor = Color.Red;
                    else tb_row4_outtol.ForeColor = Color.Silver;
                    break;

                case 5:
                    chk_row5.Text = name;
                    chk_row5.Checked = bEnabled;
                    tb_row5_nom.ReadOnly = !bEditNominal;
                    tb_row5_ptol.ReadOnly = !positiveTolRequired;
                    tb_row5_mtol.ReadOnly = !negativeTolRequired;

                    tb_row5_nom.TabStop = bEditNominal;
                    tb_row5_ptol.TabStop = (positiveTolRequired ? true : false);
                    tb_row5_mtol.TabStop = (negativeTolRequired ? true : false);

                    tb_row5_nom.PCDText = NCConvert.DoubleToString(nom);
                    tb_row5_meas.Text = NCConvert.DoubleToString(meas);
                    tb_row5_ptol.PCDText = NCConvert.DoubleToString(ptol);
                    tb_row5_mtol.PCDText = NCConvert.DoubleToString(mtol);
                    tb_row5_dev.Text = NCConvert.DoubleToString(dev);
                    tb_row5_outtol.Text = NCConvert.DoubleToString(outtol);
                    if (outtol != 0) tb_row5_outtol.ForeColor = Color.Red;
                    else tb_row5_outtol.ForeColor = Color.Silver;
                    break;

                case 6:
                    chk_row6.Text = name;
                    chk_row6.Checked = bEnabled;
                    tb_row6_nom.ReadOnly = !bEditNominal;
                    tb_row6_ptol.ReadOnly = !positiveTolRequired;
                    tb_row6_mtol.ReadOnly = !negativeTolRequired;

                    tb_row6_nom.TabStop = bEditNominal;
                    tb_row6_ptol.TabStop = (positiveTolRequired ? true : false);
                    tb_row6_mtol.TabStop = (negativeTolRequired ? true : false);

                    tb_row6_nom.PCDText = NCConvert.DoubleToString(nom);
                    tb_row6_meas.Text = NCConvert.DoubleToString(meas);
                    tb_row6_ptol.PCDText = NCConvert.DoubleToString(ptol);
                    tb_row6_mtol.PCDText = NCConvert.DoubleToString(mtol);
                    tb_row6_dev.Text = NCConvert.DoubleToString(dev);
                    tb_row6_outtol.Text = NCConvert.DoubleToString(outtol);
                    if (outtol != 0) tb_row6_outtol.ForeColor = Color.Red;
                    else tb_row6_outtol.ForeColor = Color.Silver;
                    break;

                case 7:
                    chk_row7.Text = name;
                    chk_row7.Checked = bEnabled;
                    tb_row7_nom.ReadOnly = !bEditNominal;
                    tb_row7_ptol.ReadOnly = !positiveTolRequired;
                    tb_row7_mtol.ReadOnly = !negativeTolRequired;

                    tb_row7_nom.TabStop = bEditNominal;
                    tb_row7_ptol.TabStop = (positiveTolRequired ? true : false);
                    tb_row7_mtol.TabStop = (negativeTolRequired ? true : false);

                    tb_row7_nom.PCDText = NCConvert.DoubleToString(nom);
                    tb_row7_meas.Text = NCConvert.DoubleToString(meas);
                    tb_row7_ptol.PCDText = NCConvert.DoubleToString(ptol);
                    tb_row7_mtol.PCDText = NCConvert.DoubleToString(mtol);
                    tb_row7_dev.Text = NCConvert.DoubleToString(dev);
                    tb_row7_outtol.Text = NCConvert.DoubleToString(outtol);
                    if (outtol != 0) tb_row7_outtol.ForeColor = Color.Red;
                    else tb_row7_outtol.ForeColor = Color.Silver;
                    break;
            }
        }

        /// <summary>
        /// Returns the row's enabled state and its nominal and tolerance values. Hidden rows and
        /// indexes outside 1..7 keep the defaults of false and 0. All three numbers then pass
        /// through globalManager.FormatValue with convType, the zero defaults included.
        /// </summary>
        public void ReadLine(int index, out Boolean enabled, out double nom, out double ptol, out double mtol, ConvertType convType)
        {
            nom = 0f;
            ptol = 0f;
            mtol = 0f;
            enabled = false;

            switch (index)
            {
                case 1:
                    // In WinForms Visible reports effective visibility. A row is therefore read
                    // only while its panel, shown by AddLine, and every parent up to the form are
                    // visible.
                    if (tb_row1_nom.Visible && tb_row1_ptol.Visible && tb_row1_mtol.Visible)
                    {
                        enabled = chk_row1.Checked;
                        // These fields are parsed with Global.ConvertToDouble, while ValidateTol
                        // parses the same text with double.TryParse.
                        nom = Global.ConvertToDouble(tb_row1_nom.PCDText);
                        ptol = Global.ConvertToDouble(tb_row1_ptol.PCDText);
                        mtol = Global.ConvertToDouble(tb_row1_mtol.PCDText);
                    }
                    break;

                case 2:
                    if (tb_row2_nom.Visible && tb_row2_ptol.Visible && tb_row2_mtol.Visible)
                    {
                        enabled = chk_row2.Checked;
                        nom = Global.ConvertToDouble(tb_row2_nom.PCDText);
                        ptol = Global.ConvertToDouble(tb_row2_ptol.PCDText);
                        mtol = Global.ConvertToDouble(tb_row2_mtol.PCDText);
                    }
                    break;
                case 3:
                    if (tb_row3_nom.Visible && tb_row3_ptol.Visible && tb_row3_mtol.Visible)
                    {
                        enabled = chk_row3.Checked;
                        nom = Global.ConvertToDouble(tb_row3_nom.PCDText);
                        ptol = Global.ConvertToDouble(tb_row3_ptol.PCDText);
                        mtol = Global.ConvertToDouble(tb_row3_mtol.PCDText);
                    }
                    break;

                case 4:
                    if (tb_row4_nom.Visible && tb_row4_ptol.Visible && tb_row4_mtol.Visible)
                    {
                        enabled = chk_row4.Checked;
                        nom = Global.ConvertToDouble(tb_row4_nom.PCDText);
                        ptol = Global.ConvertToDouble(tb_row4_ptol.PCDText);
                        mtol = Global.ConvertToDouble(tb_row4_mtol.PCDText);
                    }
                    break;

                case 5:
                    if (tb_row5_nom.Visible && tb_row5_ptol.Visible && tb_row5_mtol.Visible)
                    {
                        enabled = chk_row5.Checked;
                        nom = Global.ConvertToDouble(tb_row5_nom.PCDText);
                        ptol = Global.ConvertToDouble(tb_row5_ptol.PCDText);
                        mtol = Global.ConvertToDouble(tb_row5_mtol.PCDText);
                    }
                    break;

                case 6:
                    if (tb_row6_nom.Visible && tb_row6_ptol.Visible && tb_row6_mtol.Visible)
                    {
                        enabled = chk_row6.Checked;
                        nom = Global.ConvertToDouble(tb_row6_nom.PCDText);
                        ptol = Global.ConvertToDouble(tb_row6_ptol.PCDText);
                        mtol = Global.ConvertToDouble(tb_row6_mtol.PCDText);
                    }
                    break;

                case 7:
                    if (tb_row7_nom.Visible && tb_row7_ptol.Visible && tb_row7_mtol.Visible)
                    {
                        enabled = chk_row7.Checked;
                        nom = Global.ConvertToDouble(tb_row7_nom.PCDText);
                        ptol = Global.ConvertToDouble(tb_row7_ptol.PCDText);
                        mtol = Global.ConvertToDouble(tb_row7_mtol.PCDText);
                    }
                    break;
            }

            // Conversion happens after the switch, so every path returns values in the form
            // FormatValue produces for convType.
            nom = globalManager.FormatValue(nom, convType);
            ptol = globalManager.FormatValue(ptol, convType);
            mtol = globalManager.FormatValue(mtol, convType);
        }

        /// <summary>
        /// Handler for the TextChangedEvent of all 21 editable fields, which runs only while
        /// NeedUpdateUI is true. It revalidates with a status message, then clears NeedUpdateUI
        /// before notifying. Later edits therefore skip validation and the callback until the flag
        /// is set true again.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI == true)
            {
                ValidateInputs(true);
                this.NeedUpdateUI = false;
                UpdateValueStatus(sender, e);
            }
        }

        /// <summary>
        /// Invokes frmTextChanged when one is assigned. The sender and event arguments are not
        /// passed on.
        /// </summary>
        private void UpdateValueStatus(object sender, EventArgs e)
        {
            if (frmTextChanged != null) frmTextChanged();
        }

        /// <summary>
        /// Applies the chosen preset from globalManager.ToleranceMap to each row whose two
        /// tolerance fields are both Enabled. SelectedIndex is used directly as the map index, so
        /// combo items and map entries must stay in the same order.
        /// </summary>
        private void cb_tolerancelimts_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index_ = (sender as ComboBox).SelectedIndex;
            // Both limits are formatted once up front and reused for every row.
            string pTol = globalManager.FormatToleranceValue(globalManager.ToleranceMap[index_].pTol);
            string mTol = globalManager.FormatToleranceValue(globalManager.ToleranceMap[index_].mTol);

            // Rows are numbered 1 to 7, so the loop stops before 8.
            for (int i = 1; i < 8; i++)
            {
                string strTbPTol = string.Format("tb_row{0}_ptol", i);
                string strTbMTol = string.Format("tb_row{0}_mtol", i);
                string strChk = string.Format("chk_row{0}", i);

                // Controls are found by building their designer names, so these lookups depend on
                // the names tb_rowN_ptol, tb_rowN_mtol and chk_rowN staying as they are.
                Forms.CustomControl.PCDStarTextBox tbPTol = GetControlByName(strTbPTol, this) as Forms.CustomControl.PCDStarTextBox;
                Forms.CustomControl.PCDStarTextBox tbMTol = GetControlByName(strTbMTol, this) as Forms.CustomControl.PCDStarTextBox;
                CheckBox chkBox= GetControlByName(strChk, this) as CheckBox;

                // The test uses Enabled, not ReadOnly or Visible. A minus field made read-only by
                // AddLine still qualifies, and rows whose panels are hidden are filled as well.
                if (tbPTol.Enabled && tbMTol.Enabled)
                {
                    string FORM_Straightness = GlobalResource.StringRes.FORM_Straightness;
                    string FORM_Roundness = GlobalResource.StringRes.FORM_Roundness;
                    string PCD_POSITIONAL_TOLERANCE = GlobalResource.StringRes.PCD_POSITIONAL_TOLERANCE;
                    string FORM_Flatness = GlobalResource.StringRes.FORM_Flatness;
                    string FORM_Cylindricity = GlobalResource.StringRes.FORM_Cylindricity;
                    string PCD_REPORT_ALIGN = GlobalResource.StringRes.PCD_REPORT_ALIGN;
                    string FORM_ConeForm = GlobalResource.StringRes.FORM_ConeForm;
                    string FORM_Sphericity = GlobalResource.StringRes.FORM_Sphericity;

                    string PCD_MSG_ANGLETO = GlobalResource.StringRes.PCD_ANGLE;
                    string PCD_MSG_XANGLETO = GlobalResource.StringRes.PCD_ANGLE_TO_X;
                    string PCD_MSG_YANGLETO = GlobalResource.StringRes.PCD_ANGLE_TO_Y;
                    string PCD_MSG_ZANGLETO = GlobalResource.StringRes.PCD_ANGLE_TO_Z;
                    string PCD_TOL_STARTANGLE = GlobalResource.StringRes.PCD_START_ANGLE;

                    // Straightness/Roundness/Positional/Flatness/Cylindricity/Align/Cone Form/Sphericity Tolerance   - Only + Tolerances
                    if (
                        chkBox.Text == FORM_Straightness ||
                        chkBox.Text == FORM_Roundness ||
                        chkBox.Text == PCD_POSITIONAL_TOLERANCE ||
                        chkBox.Text == FORM_Flatness ||
                        chkBox.Text == FORM_Cylindricity ||
                        chkBox.Text == PCD_REPORT_ALIGN ||
                        chkBox.Text == FORM_ConeForm ||
                        chkBox.Text == FORM_Sphericity
                        )
                    {
                        // Only the plus field changes here; the minus field keeps whatever text it
                        // had.
                        tbPTol.PCDText = pTol;
                    }
                    else
                    {
                        // Angle and start-angle rows are left untouched. Every other caption
                        // receives both formatted limits from the preset.
                        if (
                            chkBox.Text != PCD_MSG_ANGLETO &&
                            chkBox.Text != PCD_MSG_XANGLETO &&
                            chkBox.Text != PCD_MSG_YANGLETO &&
                            chkBox.Text != PCD_MSG_ZANGLETO &&
                            chkBox.Text != PCD_TOL_STARTANGLE
                            )
                        {
                            tbPTol.PCDText = pTol;
                            tbMTol.PCDText = mTol;
                        }
                    }

                }
            }

            // Choosing a preset turns ISO tolerancing off. If the box was checked, this raises
            // chk_usingisotol_CheckedChanged, which disables the class and grade combos.
            chk_usingisotol.Checked = false;

            // The notification fires once after all rows are written, and unlike PCDTextChanged it
            // does not check NeedUpdateUI.
            UpdateValueStatus(sender, e);
        }

        /// <summary>
        /// Only ever shows a row. No code in this class sets a row panel back to hidden.
        /// </summary>
        private void EnableLine(int num)
        {
            switch (num)
            {
                case 1: p_row1.Visible = true; break;
                case 2: p_row2.Visible = true; break;
                case 3: p_row3.Visible = true; break;
                case 4: p_row4.Visible = true; break;
                case 5: p_row5.Visible = true; break;
                case 6: p_row6.Visible = true; break;
                case 7: p_row7.Visible = true; break;
            }
        }

        /// <summary>
        /// Depth-first search of the child tree of area by exact, case-sensitive name. The first
        /// match in child order wins, and null is returned when nothing matches.
        /// </summary>
        private Control GetControlByName(string ctrlName, Control area)
        {
            Control controlFound = null;

            foreach (Control ctrl in area.Controls)
            {
                if (ctrl.Name.Equals(ctrlName))
                {
                    controlFound = ctrl;
                    break;
                }
                else
                {
                    if (ctrl.Controls.Count > 0)
                    {
                        // The recursion descends only into controls that have children and stops
                        // as soon as a nested search finds the name.
                        controlFound = GetControlByName(ctrlName, ctrl);
                        if (controlFound != null) break;
                    }
                }
            }

            return controlFound;
        }

        /// <summary>
        /// Checks all visible fields without writing a status message. It still updates
        /// m_bIsInputFieldsReady through ValidateInputs.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return this.ValidateInputs(false);
        }

        /// <summary>
        /// Writes a fixed caption line to the menu log before the base implementation runs.
        /// </summary>
        public override void LogScreen()
        {
            LogFileOutput.MenuLogOut.Write("Nominal Position:");
            base.LogScreen();
        }

        /// <summary>
        /// Fails if any visible nominal field reports !ValueOkay, or if any visible tolerance field
        /// fails ValueOkay or its row's ValidateTol check. Every row is checked with no early exit,
        /// and a row's ValidateTol can run twice, once for each tolerance field.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bRet = true;

            if (tb_row1_nom.Visible && !tb_row1_nom.ValueOkay) { bRet = false; }
            if (tb_row2_nom.Visible && !tb_row2_nom.ValueOkay) { bRet = false; }
            if (tb_row3_nom.Visible && !tb_row3_nom.ValueOkay) { bRet = false; }
            if (tb_row4_nom.Visible && !tb_row4_nom.ValueOkay) { bRet = false; }
            if (tb_row5_nom.Visible && !tb_row5_nom.ValueOkay) { bRet = false; }
            if (tb_row6_nom.Visible && !tb_row6_nom.ValueOkay) { bRet = false; }
            if (tb_row7_nom.Visible && !tb_row7_nom.ValueOkay) { bRet = false; }

            if (tb_row1_ptol.Visible && !(tb_row1_ptol.ValueOkay && ValidateTol(1))) bRet = false;
            if (tb_row2_ptol.Visible && !(tb_row2_ptol.ValueOkay && ValidateTol(2))) bRet = false;
            if (tb_row3_ptol.Visible && !(tb_row3_ptol.ValueOkay && ValidateTol(3))) bRet = false;
            if (tb_row4_ptol.Visible && !(tb_row4_ptol.ValueOkay && ValidateTol(4))) bRet = false;
            if (tb_row5_ptol.Visible && !(tb_row5_ptol.ValueOkay && ValidateTol(5))) bRet = false;
            if (tb_row6_ptol.Visible && !(tb_row6_ptol.ValueOkay && ValidateTol(6))) bRet = false;
            if (tb_row7_ptol.Visible && !(tb_row7_ptol.ValueOkay && ValidateTol(7))) bRet = false;

            if (tb_row1_mtol.Visible && !(tb_row1_mtol.ValueOkay && ValidateTol(1))) bRet = false;
            if (tb_row2_mtol.Visible && !(tb_row2_mtol.ValueOkay && ValidateTol(2))) bRet = false;
            if (tb_row3_mtol.Visible && !(tb_row3_mtol.ValueOkay && ValidateTol(3))) bRet = false;
            if (tb_row4_mtol.Visible && !(tb_row4_mtol.ValueOkay && ValidateTol(4))) bRet = false;
            if (tb_row5_mtol.Visible && !(tb_row5_mtol.ValueOkay && ValidateTol(5))) bRet = false;
            if (tb_row6_mtol.Visible && !(tb_row6_mtol.ValueOkay && ValidateTol(6))) bRet = false;
            if (tb_row7_mtol.Visible && !(tb_row7_mtol.ValueOkay && ValidateTol(7))) bRet = false;

            // When bMsgRequired is set, the status line shows MSG_TOL_SAVE_RETURN on success or
            // MSG_INPUT_VALUE_REQUIRED on failure. Otherwise only the inherited flag and the
            // return value change.
            if (bRet)
            {
                if (bMsgRequired)
                {
                    UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_TOL_SAVE_RETURN);
                }
            }
            else
            {
                if (bMsgRequired)
                {
                    UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
                }
            }

            this.m_bIsInputFieldsReady = bRet;

            return bRet;
        }

        /// <summary>
        /// The class and grade combos are enabled exactly when the box is checked. Availability is
        /// then rebroadcast, so checking the box while a class and a grade are already chosen can
        /// raise frmisoChanged at once.
        /// </summary>
        private void chk_usingisotol_CheckedChanged(object sender, EventArgs e)
        {
            cb_isoclass.Enabled = (sender as CheckBox).Checked;
            cb_isograde.Enabled = (sender as CheckBox).Checked;
            broadcastISOAvailable();
        }

        /// <summary>
        /// Raises frmisoChanged only when NeedUpdateUI is true, the checkbox is on, and both combos
        /// hold a selection other than the none entry. The h class with IT7 fires it; the h class
        /// with the none grade does not.
        /// </summary>
        private void broadcastISOAvailable()
        {
            if (NeedUpdateUI == true)
            {
                // The null checks come before the ToString calls, so an empty selection counts as
                // not available instead of failing.
                if (chk_usingisotol.Checked && cb_isoclass.SelectedItem != null && cb_isograde.SelectedItem != null &&
                    cb_isoclass.SelectedItem.ToString() != IMGKeyResource.S_ES_NONE && cb_isograde.SelectedItem.ToString() != IMGKeyResource.S_ES_NONE)
                {
                    if (frmisoChanged != null)
                    {
                        frmisoChanged();
                    }
                }
            }
        }

        private void cb_isoclass_SelectedIndexChanged(object sender, EventArgs e)
        {
            broadcastISOAvailable();
        }

        private void cb_isograde_SelectedIndexChanged(object sender, EventArgs e)
        {
            broadcastISOAvailable();
        }

        /// <summary>
        /// Showing the settings restores the combos' enabled state from the checkbox. Hiding them
        /// leaves the combos' Enabled values as they were.
        /// </summary>
        public void showISOsettings(bool bVisible)
        {
            chk_usingisotol.Visible = bVisible;
            gb_isotol.Visible = bVisible;
            if (bVisible)
            {
                cb_isoclass.Enabled = chk_usingisotol.Checked;
                cb_isograde.Enabled = chk_usingisotol.Checked;
            }
        }

        /// <summary>
        /// Setting a value different from the current one raises CheckedChanged, which updates the
        /// combos and may raise frmisoChanged.
        /// </summary>
        public bool UseISOTolerance
        {
            get { return chk_usingisotol.Checked; }
            set { chk_usingisotol.Checked = value; }
        }

        /// <summary>
        /// Translates between the class combo's selected string and ISO_TOL_CLASS. Both directions
        /// use the same IMGKeyResource strings that LoadToleranceLimitsComboList put in the list.
        /// </summary>
        public ISO_TOL_CLASS ISOClass
        {
            get
            {
                ISO_TOL_CLASS isoClass = ISO_TOL_CLASS.Undefined;
                // A string that matches none of the branches falls through to Undefined.
                string strClass = cb_isoclass.SelectedItem.ToString();
                if (strClass == IMGKeyResource.S_ES_NONE) isoClass = ISO_TOL_CLASS.Undefined;
                else if (strClass == IMGKeyResource.S_ES_A) isoClass = ISO_TOL_CLASS.a;
                else if (strClass == IMGKeyResource.S_ES_B) isoClass = ISO_TOL_CLASS.b;
                else if (strClass == IMGKeyResource.S_ES_C) isoClass = ISO_TOL_CLASS.c;
                else if (strClass == IMGKeyResource.S_ES_CD) isoClass = ISO_TOL_CLASS.cd;
                else if (strClass == IMGKeyResource.S_ES_D) isoClass = ISO_TOL_CLASS.d;
                else if (strClass == IMGKeyResource.S_ES_E) isoClass = ISO_TOL_CLASS.e;
                else if (strClass == IMGKeyResource.S_ES_EF) isoClass = ISO_TOL_CLASS.ef;
                else if (strClass == IMGKeyResource.S_ES_F) isoClass = ISO_TOL_CLASS.f;
                else if (strClass == IMGKeyResource.S_ES_FG) isoClass = ISO_TOL_CLASS.fg;
                else if (strClass == IMGKeyResource.S_ES_G) isoClass = ISO_TOL_CLASS.g;
                else if (strClass == IMGKeyResource.S_ES_H) isoClass = ISO_TOL_CLASS.h;
                else if (strClass == IMGKeyResource.S_ES_J) isoClass = ISO_TOL_CLASS.j;
                else if (strClass == IMGKeyResource.S_ES_JS) isoClass = ISO_TOL_CLASS.js;
                else if (strClass == IMGKeyResource.S_ES_K) isoClass = ISO_TOL_CLASS.k;
                else if (strClass == IMGKeyResource.S_ES_M) isoClass = ISO_TOL_CLASS.m;
                else if (strClass == IMGKeyResource.S_ES_N) isoClass = ISO_TOL_CLASS.n;
                else if (strClass == IMGKeyResource.S_ES_P) isoClass = ISO_TOL_CLASS.p;
                else if (strClass == IMGKeyResource.S_ES_R) isoClass = ISO_TOL_CLASS.r;
                else if (strClass == IMGKeyResource.S_ES_S) isoClass = ISO_TOL_CLASS.s;
                else if (strClass == IMGKeyResource.S_ES_T) isoClass = ISO_TOL_CLASS.t;
                else if (strClass == IMGKeyResource.S_ES_U) isoClass = ISO_TOL_CLASS.u;
                else if (strClass == IMGKeyResource.S_ES_V) isoClass = ISO_TOL_CLASS.v;
                else if (strClass == IMGKeyResource.S_ES_X) isoClass = ISO_TOL_CLASS.x;
                else if (strClass == IMGKeyResource.S_ES_Y) isoClass = ISO_TOL_CLASS.y;
                else if (strClass == IMGKeyResource.S_ES_Z) isoClass = ISO_TOL_CLASS.z;
                else if (strClass == IMGKeyResource.S_ES_ZA) isoClass = ISO_TOL_CLASS.za;
                else if (strClass == IMGKeyResource.S_ES_ZB) isoClass = ISO_TOL_CLASS.zb;
                else if (strClass == IMGKeyResource.S_ES_ZC) isoClass = ISO_TOL_CLASS.zc;
                return isoClass;
            }
            set
            {
                // A value missing from the switch keeps the none string, so the combo returns to
                // its none entry.
                string strClass = IMGKeyResource.S_ES_NONE;
                switch (value)
                {
                    case ISO_TOL_CLASS.Undefined: strClass = IMGKeyResource.S_ES_NONE; break;
                    case ISO_TOL_CLASS.a: strClass = IMGKeyResource.S_ES_A; break;
                    case ISO_TOL_CLASS.b: strClass = IMGKeyResource.S_ES_B; break;
                    case ISO_TOL_CLASS.c: strClass = IMGKeyResource.S_ES_C; break;
                    case ISO_TOL_CLASS.cd: strClass = IMGKeyResource.S_ES_CD; break;
                    case ISO_TOL_CLASS.d: strClass = IMGKeyResource.S_ES_D; break;
                    case ISO_TOL_CLASS.e: strClass = IMGKeyResource.S_ES_E; break;
                    case ISO_TOL_CLASS.ef: strClass = IMGKeyResource.S_ES_EF; break;
                    case ISO_TOL_CLASS.f: strClass = IMGKeyResource.S_ES_F; break;
                    case ISO_TOL_CLASS.fg: strClass = IMGKeyResource.S_ES_FG; break;
                    case ISO_TOL_CLASS.g: strClass = IMGKeyResource.S_ES_G; break;
                    case ISO_TOL_CLASS.h: strClass = IMGKeyResource.S_ES_H; break;
                    case ISO_TOL_CLASS.j: strClass = IMGKeyResource.S_ES_J; break;
                    case ISO_TOL_CLASS.js: strClass = IMGKeyResource.S_ES_JS; break;
                    case ISO_TOL_CLASS.k: strClass = IMGKeyResource.S_ES_K; break;
                    case ISO_TOL_CLASS.m: strClass = IMGKeyResource.S_ES_M; break;
                    case ISO_TOL_CLASS.n: strClass = IMGKeyResource.S_ES_N; break;
                    case ISO_TOL_CLASS.p: strClass = IMGKeyResource.S_ES_P; break;
                    case ISO_TOL_CLASS.r: strClass = IMGKeyResource.S_ES_R; break;
                    case ISO_TOL_CLASS.s: strClass = IMGKeyResource.S_ES_S; break;
                    case ISO_TOL_CLASS.t: strClass = IMGKeyResource.S_ES_T; break;
                    case ISO_TOL_CLASS.u: strClass = IMGKeyResource.S_ES_U; break;
                    case ISO_TOL_CLASS.v: strClass = IMGKeyResource.S_ES_V; break;
                    case ISO_TOL_CLASS.x: strClass = IMGKeyResource.S_ES_X; break;
                    case ISO_TOL_CLASS.y: strClass = IMGKeyResource.S_ES_Y; break;
                    case ISO_TOL_CLASS.z: strClass = IMGKeyResource.S_ES_Z; break;
                    case ISO_TOL_CLASS.za: strClass = IMGKeyResource.S_ES_ZA; break;
                    case ISO_TOL_CLASS.zb: strClass = IMGKeyResource.S_ES_ZB; break;
                    case ISO_TOL_CLASS.zc: strClass = IMGKeyResource.S_ES_ZC; break;
                }
                // Changing the selection can raise cb_isoclass_SelectedIndexChanged and so reach
                // broadcastISOAvailable.
                cb_isoclass.SelectedItem = strClass;
            }
        }

        /// <summary>
        /// Translates between the grade combo's string and ISO_TOL_GRADE. Each comparison rebuilds
        /// the text from the IT prefix and the grade number; grade 7 compares against
        /// IMGKeyResource.S_ES_IT followed by 7, so the format must match the one used to fill the
        /// list.
        /// </summary>
        public ISO_TOL_GRADE ISOGrade
        {
            get
            {
                ISO_TOL_GRADE grade = ISO_TOL_GRADE.None;
                string strGrade = cb_isograde.SelectedItem.ToString();
                string IT = IMGKeyResource.S_ES_IT + "{0}";
                if (strGrade == IMGKeyResource.S_ES_NONE) grade = ISO_TOL_GRADE.None;
                else if (strGrade == string.Format(IT, 1)) grade = ISO_TOL_GRADE.IT1;
                else if (strGrade == string.Format(IT, 2)) grade = ISO_TOL_GRADE.IT2;
                else if (strGrade == string.Format(IT, 3)) grade = ISO_TOL_GRADE.IT3;
                else if (strGrade == string.Format(IT, 4)) grade = ISO_TOL_GRADE.IT4;
                else if (strGrade == string.Format(IT, 5)) grade = ISO_TOL_GRADE.IT5;
                else if (strGrade == string.Format(IT, 6)) grade = ISO_TOL_GRADE.IT6;
                else if (strGrade == string.Format(IT, 7)) grade = ISO_TOL_GRADE.IT7;
                else if (strGrade == string.Format(IT, 8)) grade = ISO_TOL_GRADE.IT8;
                else if (strGrade == string.Format(IT, 9)) grade = ISO_TOL_GRADE.IT9;
                else if (strGrade == string.Format(IT, 10)) grade = ISO_TOL_GRADE.IT10;
                else if (strGrade == string.Format(IT, 11)) grade = ISO_TOL_GRADE.IT11;
                else if (strGrade == string.Format(IT, 12)) grade = ISO_TOL_GRADE.IT12;
                else if (strGrade == string.Format(IT, 13)) grade = ISO_TOL_GRADE.IT13;
                else if (strGrade == string.Format(IT, 14)) grade = ISO_TOL_GRADE.IT14;
                else if (strGrade == string.Format(IT, 15)) grade = ISO_TOL_GRADE.IT15;
                else if (strGrade == string.Format(IT, 16)) grade = ISO_TOL_GRADE.IT16;
                else if (strGrade == string.Format(IT, 17)) grade = ISO_TOL_GRADE.IT17;
                else if (strGrade == string.Format(IT, 18)) grade = ISO_TOL_GRADE.IT18;
                return grade;
            }
            set
            {
                // A value missing from the switch falls back to the none string.
                string strGrade = IMGKeyResource.S_ES_NONE;
                string IT = IMGKeyResource.S_ES_IT + "{0}";
                switch (value)
                {
                    case ISO_TOL_GRADE.None: strGrade = IMGKeyResource.S_ES_NONE; break;
                    case ISO_TOL_GRADE.IT1: strGrade = string.Format(IT, 1); break;
                    case ISO_TOL_GRADE.IT2: strGrade = string.Format(IT, 2); break;
                    case ISO_TOL_GRADE.IT3: strGrade = string.Format(IT, 3); break;
                    case ISO_TOL_GRADE.IT4: strGrade = string.Format(IT, 4); break;
                    case ISO_TOL_GRADE.IT5: strGrade = string.Format(IT, 5); break;
                    case ISO_TOL_GRADE.IT6: strGrade = string.Format(IT, 6); break;
                    case ISO_TOL_GRADE.IT7: strGrade = string.Format(IT, 7); break;
                    case ISO_TOL_GRADE.IT8: strGrade = string.Format(IT, 8); break;
                    case ISO_TOL_GRADE.IT9: strGrade = string.Format(IT, 9); break;
                    case ISO_TOL_GRADE.IT10: strGrade = string.Format(IT, 10); break;
                    case ISO_TOL_GRADE.IT11: strGrade = string.Format(IT, 11); break;
                    case ISO_TOL_GRADE.IT12: strGrade = string.Format(IT, 12); break;
                    case ISO_TOL_GRADE.IT13: strGrade = string.Format(IT, 13); break;
                    case ISO_TOL_GRADE.IT14: strGrade = string.Format(IT, 14); break;
                    case ISO_TOL_GRADE.IT15: strGrade = string.Format(IT, 15); break;
                    case ISO_TOL_GRADE.IT16: strGrade = string.Format(IT, 16); break;
                    case ISO_TOL_GRADE.IT17: strGrade = string.Format(IT, 17); break;
                    case ISO_TOL_GRADE.IT18: strGrade = string.Format(IT, 18); break;
                }
                cb_isograde.SelectedItem = strGrade;
            }
        }

        /// <summary>
        /// Checks that row no's plus tolerance is not below its minus tolerance. Both fields are
        /// found by name through GetControl, and a row passes if either field is hidden. Text that
        /// does not parse, empty text included, fails. For example, 0.1 with -0.05 passes and 0.02
        /// with 0.05 fails.
        /// </summary>
        private bool ValidateTol(int no)
        {
            bool bRet = false;
            string strptol = string.Format("tb_row{0}_ptol", no);
            string strmtol = string.Format("tb_row{0}_mtol", no);

            // True if fields are hidden
            if (!GetControl(this, strptol).Visible || !GetControl(this, strmtol).Visible)
            {
                return true;
            }

            if (!double.TryParse(GetControl(this, strptol).PCDText, out double positiveTol))
            {
                return false;
            }

            if (!double.TryParse(GetControl(this, strmtol).PCDText, out double negativeTol))
            {
                return false;
            }

            // Because the test is >=, equal limits such as 0.05 and 0.05 count as valid.
            if (positiveTol >= negativeTol)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Does the same depth-first name search as GetControlByName but returns a PCDStarTextBox.
        /// A matching control of another type yields null and ends the search, and a miss in every
        /// branch also returns null.
        /// </summary>
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox GetControl(Control ctrl, string ctrlName)
        {
            NCLiteUI.Forms.CustomControl.PCDStarTextBox control = null;
            System.Collections.IEnumerator sub = ctrl.Controls.GetEnumerator();
            while (sub.MoveNext())
            {
                Control controlii = sub.Current as Control;
                if (controlii != null)
                {
                    if (string.Compare(controlii.Name, ctrlName) == 0)
                    {
                        control = controlii as NCLiteUI.Forms.CustomControl.PCDStarTextBox;
                        break;
                    }
                    else
                    {
                        // Every child is searched. For a child with no children the recursive call
                        // simply returns null.
                        controlii = GetControl(controlii, ctrlName);
                        if (controlii != null)
                        {
                            control = controlii as NCLiteUI.Forms.CustomControl.PCDStarTextBox;
                            break;
                        }
                    }
                }
            }
            return control;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // No code in this class assigns components, so this check keeps Dispose from touching
            // a null container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed last, after this form's own container.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout. The outer table holds the preset group, the ISO group, the unit panel
        /// and the tolerance list group. Each row table puts the checkbox in column 0, nominal in 1
        /// (span 2), measured in 3, plus tolerance in 4 (span 2), minus tolerance in 6 (span 2),
        /// deviation in 8 and out-of-tolerance in 9. Every nominal and tolerance field subscribes
        /// PCDTextChanged, and the read-only boxes are kept out of the tab order.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tolerance));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_ToleranceList = new System.Windows.Forms.TableLayoutPanel();
            this.p_row3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_row3_outtol = new System.Windows.Forms.TextBox();
            this.chk_row3 = new System.Windows.Forms.CheckBox();
            this.tb_row3_dev = new System.Windows.Forms.TextBox();
            this.tb_row3_meas = new System.Windows.Forms.TextBox();
            this.tb_row3_nom = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row3_ptol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row3_mtol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.p_row7 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_row7_outtol = new System.Windows.Forms.TextBox();
            this.tb_row7_dev = new System.Windows.Forms.TextBox();
            this.chk_row7 = new System.Windows.Forms.CheckBox();
            this.tb_row7_meas = new System.Windows.Forms.TextBox();
            this.tb_row7_nom = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row7_ptol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row7_mtol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.p_row6 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_row6_dev = new System.Windows.Forms.TextBox();
            this.tb_row6_outtol = new System.Windows.Forms.TextBox();
            this.tb_row6_meas = new System.Windows.Forms.TextBox();
            this.chk_row6 = new System.Windows.Forms.CheckBox();
            this.tb_row6_nom = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row6_ptol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row6_mtol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.p_row5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_row5_outtol = new System.Windows.Forms.TextBox();
            this.tb_row5_dev = new System.Windows.Forms.TextBox();
            this.tb_row5_meas = new System.Windows.Forms.TextBox();
            this.chk_row5 = new System.Windows.Forms.CheckBox();
            this.tb_row5_nom = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row5_ptol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row5_mtol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.p_row4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_row4_outtol = new System.Windows.Forms.TextBox();
            this.chk_row4 = new System.Windows.Forms.CheckBox();
            this.tb_row4_dev = new System.Windows.Forms.TextBox();
            this.tb_row4_meas = new System.Windows.Forms.TextBox();
            this.tb_row4_nom = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row4_ptol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row4_mtol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.p_row1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_row1_outtol = new System.Windows.Forms.TextBox();
            this.tb_row1_dev = new System.Windows.Forms.TextBox();
            this.tb_row1_meas = new System.Windows.Forms.TextBox();
            this.chk_row1 = new System.Windows.Forms.CheckBox();
            this.tb_row1_nom = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row1_ptol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row1_mtol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.p_row2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_row2_outtol = new System.Windows.Forms.TextBox();
            this.chk_row2 = new System.Windows.Forms.CheckBox();
            this.tb_row2_dev = new System.Windows.Forms.TextBox();
            this.tb_row2_meas = new System.Windows.Forms.TextBox();
            this.tb_row2_nom = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row2_ptol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_row2_mtol = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.cb_tolerancelimts = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_unit = new System.Windows.Forms.Label();
            this.gb_isotol = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_isograde = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_usingisotol = new System.Windows.Forms.CheckBox();
            this.cb_isoclass = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel_ToleranceList.SuspendLayout();
            this.p_row3.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.p_row7.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.p_row6.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.p_row5.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.p_row4.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.p_row1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.p_row2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.gb_isotol.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.panel2.SuspendLayout();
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
            // groupBox3
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.groupBox3, 20);
            this.groupBox3.Controls.Add(this.tableLayoutPanel_ToleranceList);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.tableLayoutPanel13.SetRowSpan(this.groupBox3, 16);
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel_ToleranceList
            // 
            resources.ApplyResources(this.tableLayoutPanel_ToleranceList, "tableLayoutPanel_ToleranceList");
            this.tableLayoutPanel_ToleranceList.Controls.Add(this.p_row3, 0, 3);
            this.tableLayoutPanel_ToleranceList.Controls.Add(this.p_row7, 0, 7);
            this.tableLayoutPanel_ToleranceList.Controls.Add(this.p_row6, 0, 6);
            this.tableLayoutPanel_ToleranceList.Controls.Add(this.p_row5, 0, 5);
            this.tableLayoutPanel_ToleranceList.Controls.Add(this.p_row4, 0, 4);
            this.tableLayoutPanel_ToleranceList.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel_ToleranceList.Controls.Add(this.p_row1, 0, 1);
            this.tableLayoutPanel_ToleranceList.Controls.Add(this.p_row2, 0, 2);
            this.tableLayoutPanel_ToleranceList.Name = "tableLayoutPanel_ToleranceList";
            // 
            // p_row3
            // 
            this.p_row3.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.p_row3, "p_row3");
            this.p_row3.Name = "p_row3";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.tb_row3_outtol, 9, 0);
            this.tableLayoutPanel8.Controls.Add(this.chk_row3, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.tb_row3_dev, 8, 0);
            this.tableLayoutPanel8.Controls.Add(this.tb_row3_meas, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.tb_row3_nom, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.tb_row3_ptol, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.tb_row3_mtol, 6, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // tb_row3_outtol
            // 
            this.tb_row3_outtol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row3_outtol, "tb_row3_outtol");
            this.tb_row3_outtol.Name = "tb_row3_outtol";
            this.tb_row3_outtol.ReadOnly = true;
            this.tb_row3_outtol.TabStop = false;
            this.tb_row3_outtol.Tag = "3";
            // 
            // chk_row3
            // 
            resources.ApplyResources(this.chk_row3, "chk_row3");
            this.chk_row3.Name = "chk_row3";
            this.chk_row3.UseVisualStyleBackColor = true;
            // 
            // tb_row3_dev
            // 
            this.tb_row3_dev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row3_dev, "tb_row3_dev");
            this.tb_row3_dev.Name = "tb_row3_dev";
            this.tb_row3_dev.ReadOnly = true;
            this.tb_row3_dev.TabStop = false;
            this.tb_row3_dev.Tag = "3";
            // 
            // tb_row3_meas
            // 
            this.tb_row3_meas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row3_meas, "tb_row3_meas");
            this.tb_row3_meas.Name = "tb_row3_meas";
            this.tb_row3_meas.ReadOnly = true;
            this.tb_row3_meas.TabStop = false;
            this.tb_row3_meas.Tag = "3";
            // 
            // tb_row3_nom
            // 
            this.tableLayoutPanel8.SetColumnSpan(this.tb_row3_nom, 2);
            resources.ApplyResources(this.tb_row3_nom, "tb_row3_nom");
            this.tb_row3_nom.Name = "tb_row3_nom";
            this.tb_row3_nom.PCDText = "";
            this.tb_row3_nom.ReadOnly = false;
            this.tb_row3_nom.Tag = "3";
            this.tb_row3_nom.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row3_nom.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row3_nom.WarningStarVisibility = true;
            this.tb_row3_nom.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row3_ptol
            // 
            this.tableLayoutPanel8.SetColumnSpan(this.tb_row3_ptol, 2);
            resources.ApplyResources(this.tb_row3_ptol, "tb_row3_ptol");
            this.tb_row3_ptol.Name = "tb_row3_ptol";
            this.tb_row3_ptol.PCDText = "";
            this.tb_row3_ptol.ReadOnly = false;
            this.tb_row3_ptol.Tag = "3";
            this.tb_row3_ptol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row3_ptol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row3_ptol.WarningStarVisibility = true;
            this.tb_row3_ptol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row3_mtol
            // 
            this.tableLayoutPanel8.SetColumnSpan(this.tb_row3_mtol, 2);
            resources.ApplyResources(this.tb_row3_mtol, "tb_row3_mtol");
            this.tb_row3_mtol.Name = "tb_row3_mtol";
            this.tb_row3_mtol.PCDText = "";
            this.tb_row3_mtol.ReadOnly = false;
            this.tb_row3_mtol.Tag = "3";
            this.tb_row3_mtol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row3_mtol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row3_mtol.WarningStarVisibility = true;
            this.tb_row3_mtol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // p_row7
            // 
            this.p_row7.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.p_row7, "p_row7");
            this.p_row7.Name = "p_row7";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.tb_row7_outtol, 9, 0);
            this.tableLayoutPanel5.Controls.Add(this.tb_row7_dev, 8, 0);
            this.tableLayoutPanel5.Controls.Add(this.chk_row7, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tb_row7_meas, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.tb_row7_nom, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.tb_row7_ptol, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.tb_row7_mtol, 6, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tb_row7_outtol
            // 
            this.tb_row7_outtol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row7_outtol, "tb_row7_outtol");
            this.tb_row7_outtol.Name = "tb_row7_outtol";
            this.tb_row7_outtol.ReadOnly = true;
            this.tb_row7_outtol.TabStop = false;
            this.tb_row7_outtol.Tag = "7";
            // 
            // tb_row7_dev
            // 
            this.tb_row7_dev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row7_dev, "tb_row7_dev");
            this.tb_row7_dev.Name = "tb_row7_dev";
            this.tb_row7_dev.ReadOnly = true;
            this.tb_row7_dev.TabStop = false;
            this.tb_row7_dev.Tag = "7";
            // 
            // chk_row7
            // 
            resources.ApplyResources(this.chk_row7, "chk_row7");
            this.chk_row7.Name = "chk_row7";
            this.chk_row7.UseVisualStyleBackColor = true;
            // 
            // tb_row7_meas
            // 
            this.tb_row7_meas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row7_meas, "tb_row7_meas");
            this.tb_row7_meas.Name = "tb_row7_meas";
            this.tb_row7_meas.ReadOnly = true;
            this.tb_row7_meas.TabStop = false;
            this.tb_row7_meas.Tag = "7";
            // 
            // tb_row7_nom
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tb_row7_nom, 2);
            resources.ApplyResources(this.tb_row7_nom, "tb_row7_nom");
            this.tb_row7_nom.Name = "tb_row7_nom";
            this.tb_row7_nom.PCDText = "";
            this.tb_row7_nom.ReadOnly = false;
            this.tb_row7_nom.Tag = "7";
            this.tb_row7_nom.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row7_nom.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row7_nom.WarningStarVisibility = true;
            this.tb_row7_nom.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row7_ptol
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tb_row7_ptol, 2);
            resources.ApplyResources(this.tb_row7_ptol, "tb_row7_ptol");
            this.tb_row7_ptol.Name = "tb_row7_ptol";
            this.tb_row7_ptol.PCDText = "";
            this.tb_row7_ptol.ReadOnly = false;
            this.tb_row7_ptol.Tag = "7";
            this.tb_row7_ptol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row7_ptol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row7_ptol.WarningStarVisibility = true;
            this.tb_row7_ptol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row7_mtol
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.tb_row7_mtol, 2);
            resources.ApplyResources(this.tb_row7_mtol, "tb_row7_mtol");
            this.tb_row7_mtol.Name = "tb_row7_mtol";
            this.tb_row7_mtol.PCDText = "";
            this.tb_row7_mtol.ReadOnly = false;
            this.tb_row7_mtol.Tag = "7";
            this.tb_row7_mtol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row7_mtol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row7_mtol.WarningStarVisibility = true;
            this.tb_row7_mtol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // p_row6
            // 
            this.p_row6.Controls.Add(this.tableLayoutPanel11);
            resources.ApplyResources(this.p_row6, "p_row6");
            this.p_row6.Name = "p_row6";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.tb_row6_dev, 8, 0);
            this.tableLayoutPanel11.Controls.Add(this.tb_row6_outtol, 9, 0);
            this.tableLayoutPanel11.Controls.Add(this.tb_row6_meas, 3, 0);
            this.tableLayoutPanel11.Controls.Add(this.chk_row6, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.tb_row6_nom, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.tb_row6_ptol, 4, 0);
            this.tableLayoutPanel11.Controls.Add(this.tb_row6_mtol, 6, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // tb_row6_dev
            // 
            this.tb_row6_dev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row6_dev, "tb_row6_dev");
            this.tb_row6_dev.Name = "tb_row6_dev";
            this.tb_row6_dev.ReadOnly = true;
            this.tb_row6_dev.TabStop = false;
            this.tb_row6_dev.Tag = "6";
            // 
            // tb_row6_outtol
            // 
            this.tb_row6_outtol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row6_outtol, "tb_row6_outtol");
            this.tb_row6_outtol.Name = "tb_row6_outtol";
            this.tb_row6_outtol.ReadOnly = true;
            this.tb_row6_outtol.TabStop = false;
            this.tb_row6_outtol.Tag = "6";
            // 
            // tb_row6_meas
            // 
            this.tb_row6_meas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row6_meas, "tb_row6_meas");
            this.tb_row6_meas.Name = "tb_row6_meas";
            this.tb_row6_meas.ReadOnly = true;
            this.tb_row6_meas.TabStop = false;
            this.tb_row6_meas.Tag = "6";
            // 
            // chk_row6
            // 
            resources.ApplyResources(this.chk_row6, "chk_row6");
            this.chk_row6.Name = "chk_row6";
            this.chk_row6.UseVisualStyleBackColor = true;
            // 
            // tb_row6_nom
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.tb_row6_nom, 2);
            resources.ApplyResources(this.tb_row6_nom, "tb_row6_nom");
            this.tb_row6_nom.Name = "tb_row6_nom";
            this.tb_row6_nom.PCDText = "";
            this.tb_row6_nom.ReadOnly = false;
            this.tb_row6_nom.Tag = "6";
            this.tb_row6_nom.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row6_nom.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row6_nom.WarningStarVisibility = true;
            this.tb_row6_nom.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row6_ptol
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.tb_row6_ptol, 2);
            resources.ApplyResources(this.tb_row6_ptol, "tb_row6_ptol");
            this.tb_row6_ptol.Name = "tb_row6_ptol";
            this.tb_row6_ptol.PCDText = "";
            this.tb_row6_ptol.ReadOnly = false;
            this.tb_row6_ptol.Tag = "6";
            this.tb_row6_ptol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row6_ptol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row6_ptol.WarningStarVisibility = true;
            this.tb_row6_ptol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row6_mtol
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.tb_row6_mtol, 2);
            resources.ApplyResources(this.tb_row6_mtol, "tb_row6_mtol");
            this.tb_row6_mtol.Name = "tb_row6_mtol";
            this.tb_row6_mtol.PCDText = "";
            this.tb_row6_mtol.ReadOnly = false;
            this.tb_row6_mtol.Tag = "6";
            this.tb_row6_mtol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row6_mtol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row6_mtol.WarningStarVisibility = true;
            this.tb_row6_mtol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // p_row5
            // 
            this.p_row5.Controls.Add(this.tableLayoutPanel10);
            resources.ApplyResources(this.p_row5, "p_row5");
            this.p_row5.Name = "p_row5";
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.tb_row5_outtol, 9, 0);
            this.tableLayoutPanel10.Controls.Add(this.tb_row5_dev, 8, 0);
            this.tableLayoutPanel10.Controls.Add(this.tb_row5_meas, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.chk_row5, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.tb_row5_nom, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.tb_row5_ptol, 4, 0);
            this.tableLayoutPanel10.Controls.Add(this.tb_row5_mtol, 6, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // tb_row5_outtol
            // 
            this.tb_row5_outtol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row5_outtol, "tb_row5_outtol");
            this.tb_row5_outtol.Name = "tb_row5_outtol";
            this.tb_row5_outtol.ReadOnly = true;
            this.tb_row5_outtol.TabStop = false;
            this.tb_row5_outtol.Tag = "5";
            // 
            // tb_row5_dev
            // 
            this.tb_row5_dev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row5_dev, "tb_row5_dev");
            this.tb_row5_dev.Name = "tb_row5_dev";
            this.tb_row5_dev.ReadOnly = true;
            this.tb_row5_dev.TabStop = false;
            this.tb_row5_dev.Tag = "5";
            // 
            // tb_row5_meas
            // 
            this.tb_row5_meas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row5_meas, "tb_row5_meas");
            this.tb_row5_meas.Name = "tb_row5_meas";
            this.tb_row5_meas.ReadOnly = true;
            this.tb_row5_meas.TabStop = false;
            this.tb_row5_meas.Tag = "5";
            // 
            // chk_row5
            // 
            resources.ApplyResources(this.chk_row5, "chk_row5");
            this.chk_row5.Name = "chk_row5";
            this.chk_row5.UseVisualStyleBackColor = true;
            // 
            // tb_row5_nom
            // 
            this.tableLayoutPanel10.SetColumnSpan(this.tb_row5_nom, 2);
            resources.ApplyResources(this.tb_row5_nom, "tb_row5_nom");
            this.tb_row5_nom.Name = "tb_row5_nom";
            this.tb_row5_nom.PCDText = "";
            this.tb_row5_nom.ReadOnly = false;
            this.tb_row5_nom.Tag = "5";
            this.tb_row5_nom.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row5_nom.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row5_nom.WarningStarVisibility = true;
            this.tb_row5_nom.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row5_ptol
            // 
            this.tableLayoutPanel10.SetColumnSpan(this.tb_row5_ptol, 2);
            resources.ApplyResources(this.tb_row5_ptol, "tb_row5_ptol");
            this.tb_row5_ptol.Name = "tb_row5_ptol";
            this.tb_row5_ptol.PCDText = "";
            this.tb_row5_ptol.ReadOnly = false;
            this.tb_row5_ptol.Tag = "5";
            this.tb_row5_ptol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row5_ptol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row5_ptol.WarningStarVisibility = true;
            this.tb_row5_ptol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row5_mtol
            // 
            this.tableLayoutPanel10.SetColumnSpan(this.tb_row5_mtol, 2);
            resources.ApplyResources(this.tb_row5_mtol, "tb_row5_mtol");
            this.tb_row5_mtol.Name = "tb_row5_mtol";
            this.tb_row5_mtol.PCDText = "";
            this.tb_row5_mtol.ReadOnly = false;
            this.tb_row5_mtol.Tag = "5";
            this.tb_row5_mtol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row5_mtol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row5_mtol.WarningStarVisibility = true;
            this.tb_row5_mtol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // p_row4
            // 
            this.p_row4.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.p_row4, "p_row4");
            this.p_row4.Name = "p_row4";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.tb_row4_outtol, 9, 0);
            this.tableLayoutPanel9.Controls.Add(this.chk_row4, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.tb_row4_dev, 8, 0);
            this.tableLayoutPanel9.Controls.Add(this.tb_row4_meas, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.tb_row4_nom, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.tb_row4_ptol, 4, 0);
            this.tableLayoutPanel9.Controls.Add(this.tb_row4_mtol, 6, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // tb_row4_outtol
            // 
            this.tb_row4_outtol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row4_outtol, "tb_row4_outtol");
            this.tb_row4_outtol.Name = "tb_row4_outtol";
            this.tb_row4_outtol.ReadOnly = true;
            this.tb_row4_outtol.TabStop = false;
            this.tb_row4_outtol.Tag = "4";
            // 
            // chk_row4
            // 
            resources.ApplyResources(this.chk_row4, "chk_row4");
            this.chk_row4.Name = "chk_row4";
            this.chk_row4.UseVisualStyleBackColor = true;
            // 
            // tb_row4_dev
            // 
            this.tb_row4_dev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row4_dev, "tb_row4_dev");
            this.tb_row4_dev.Name = "tb_row4_dev";
            this.tb_row4_dev.ReadOnly = true;
            this.tb_row4_dev.TabStop = false;
            this.tb_row4_dev.Tag = "4";
            // 
            // tb_row4_meas
            // 
            this.tb_row4_meas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row4_meas, "tb_row4_meas");
            this.tb_row4_meas.Name = "tb_row4_meas";
            this.tb_row4_meas.ReadOnly = true;
            this.tb_row4_meas.TabStop = false;
            this.tb_row4_meas.Tag = "4";
            // 
            // tb_row4_nom
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.tb_row4_nom, 2);
            resources.ApplyResources(this.tb_row4_nom, "tb_row4_nom");
            this.tb_row4_nom.Name = "tb_row4_nom";
            this.tb_row4_nom.PCDText = "";
            this.tb_row4_nom.ReadOnly = false;
            this.tb_row4_nom.Tag = "4";
            this.tb_row4_nom.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row4_nom.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row4_nom.WarningStarVisibility = true;
            this.tb_row4_nom.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row4_ptol
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.tb_row4_ptol, 2);
            resources.ApplyResources(this.tb_row4_ptol, "tb_row4_ptol");
            this.tb_row4_ptol.Name = "tb_row4_ptol";
            this.tb_row4_ptol.PCDText = "";
            this.tb_row4_ptol.ReadOnly = false;
            this.tb_row4_ptol.Tag = "4";
            this.tb_row4_ptol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row4_ptol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row4_ptol.WarningStarVisibility = true;
            this.tb_row4_ptol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row4_mtol
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.tb_row4_mtol, 2);
            resources.ApplyResources(this.tb_row4_mtol, "tb_row4_mtol");
            this.tb_row4_mtol.Name = "tb_row4_mtol";
            this.tb_row4_mtol.PCDText = "";
            this.tb_row4_mtol.ReadOnly = false;
            this.tb_row4_mtol.Tag = "4";
            this.tb_row4_mtol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row4_mtol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row4_mtol.WarningStarVisibility = true;
            this.tb_row4_mtol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label8, 9, 0);
            this.tableLayoutPanel4.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label7, 8, 0);
            this.tableLayoutPanel4.Controls.Add(this.label6, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.label5, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.label4, 3, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // p_row1
            // 
            this.p_row1.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.p_row1, "p_row1");
            this.p_row1.Name = "p_row1";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.tb_row1_outtol, 9, 0);
            this.tableLayoutPanel6.Controls.Add(this.tb_row1_dev, 8, 0);
            this.tableLayoutPanel6.Controls.Add(this.tb_row1_meas, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.chk_row1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tb_row1_nom, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.tb_row1_ptol, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.tb_row1_mtol, 6, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // tb_row1_outtol
            // 
            this.tb_row1_outtol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row1_outtol, "tb_row1_outtol");
            this.tb_row1_outtol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tb_row1_outtol.Name = "tb_row1_outtol";
            this.tb_row1_outtol.ReadOnly = true;
            this.tb_row1_outtol.TabStop = false;
            this.tb_row1_outtol.Tag = "1";
            // 
            // tb_row1_dev
            // 
            this.tb_row1_dev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row1_dev, "tb_row1_dev");
            this.tb_row1_dev.Name = "tb_row1_dev";
            this.tb_row1_dev.ReadOnly = true;
            this.tb_row1_dev.TabStop = false;
            this.tb_row1_dev.Tag = "1";
            // 
            // tb_row1_meas
            // 
            this.tb_row1_meas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row1_meas, "tb_row1_meas");
            this.tb_row1_meas.Name = "tb_row1_meas";
            this.tb_row1_meas.ReadOnly = true;
            this.tb_row1_meas.TabStop = false;
            this.tb_row1_meas.Tag = "1";
            // 
            // chk_row1
            // 
            resources.ApplyResources(this.chk_row1, "chk_row1");
            this.chk_row1.Name = "chk_row1";
            this.chk_row1.UseVisualStyleBackColor = true;
            // 
            // tb_row1_nom
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_row1_nom, 2);
            resources.ApplyResources(this.tb_row1_nom, "tb_row1_nom");
            this.tb_row1_nom.Name = "tb_row1_nom";
            this.tb_row1_nom.PCDText = "";
            this.tb_row1_nom.ReadOnly = false;
            this.tb_row1_nom.Tag = "1";
            this.tb_row1_nom.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row1_nom.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row1_nom.WarningStarVisibility = true;
            this.tb_row1_nom.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row1_ptol
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_row1_ptol, 2);
            resources.ApplyResources(this.tb_row1_ptol, "tb_row1_ptol");
            this.tb_row1_ptol.Name = "tb_row1_ptol";
            this.tb_row1_ptol.PCDText = "";
            this.tb_row1_ptol.ReadOnly = false;
            this.tb_row1_ptol.Tag = "1";
            this.tb_row1_ptol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row1_ptol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row1_ptol.WarningStarVisibility = true;
            this.tb_row1_ptol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row1_mtol
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.tb_row1_mtol, 2);
            resources.ApplyResources(this.tb_row1_mtol, "tb_row1_mtol");
            this.tb_row1_mtol.Name = "tb_row1_mtol";
            this.tb_row1_mtol.PCDText = "";
            this.tb_row1_mtol.ReadOnly = false;
            this.tb_row1_mtol.Tag = "1";
            this.tb_row1_mtol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row1_mtol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row1_mtol.WarningStarVisibility = true;
            this.tb_row1_mtol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // p_row2
            // 
            this.p_row2.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.p_row2, "p_row2");
            this.p_row2.Name = "p_row2";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.tb_row2_outtol, 9, 0);
            this.tableLayoutPanel7.Controls.Add(this.chk_row2, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tb_row2_dev, 8, 0);
            this.tableLayoutPanel7.Controls.Add(this.tb_row2_meas, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.tb_row2_nom, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.tb_row2_ptol, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.tb_row2_mtol, 6, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tb_row2_outtol
            // 
            this.tb_row2_outtol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row2_outtol, "tb_row2_outtol");
            this.tb_row2_outtol.Name = "tb_row2_outtol";
            this.tb_row2_outtol.ReadOnly = true;
            this.tb_row2_outtol.TabStop = false;
            this.tb_row2_outtol.Tag = "2";
            // 
            // chk_row2
            // 
            resources.ApplyResources(this.chk_row2, "chk_row2");
            this.chk_row2.Name = "chk_row2";
            this.chk_row2.UseVisualStyleBackColor = true;
            // 
            // tb_row2_dev
            // 
            this.tb_row2_dev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row2_dev, "tb_row2_dev");
            this.tb_row2_dev.Name = "tb_row2_dev";
            this.tb_row2_dev.ReadOnly = true;
            this.tb_row2_dev.TabStop = false;
            this.tb_row2_dev.Tag = "2";
            // 
            // tb_row2_meas
            // 
            this.tb_row2_meas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.tb_row2_meas, "tb_row2_meas");
            this.tb_row2_meas.Name = "tb_row2_meas";
            this.tb_row2_meas.ReadOnly = true;
            this.tb_row2_meas.TabStop = false;
            this.tb_row2_meas.Tag = "2";
            // 
            // tb_row2_nom
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.tb_row2_nom, 2);
            resources.ApplyResources(this.tb_row2_nom, "tb_row2_nom");
            this.tb_row2_nom.Name = "tb_row2_nom";
            this.tb_row2_nom.PCDText = "";
            this.tb_row2_nom.ReadOnly = false;
            this.tb_row2_nom.Tag = "2";
            this.tb_row2_nom.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row2_nom.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row2_nom.WarningStarVisibility = true;
            this.tb_row2_nom.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row2_ptol
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.tb_row2_ptol, 2);
            resources.ApplyResources(this.tb_row2_ptol, "tb_row2_ptol");
            this.tb_row2_ptol.Name = "tb_row2_ptol";
            this.tb_row2_ptol.PCDText = "";
            this.tb_row2_ptol.ReadOnly = false;
            this.tb_row2_ptol.Tag = "2";
            this.tb_row2_ptol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row2_ptol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row2_ptol.WarningStarVisibility = true;
            this.tb_row2_ptol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_row2_mtol
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.tb_row2_mtol, 2);
            resources.ApplyResources(this.tb_row2_mtol, "tb_row2_mtol");
            this.tb_row2_mtol.Name = "tb_row2_mtol";
            this.tb_row2_mtol.PCDText = "";
            this.tb_row2_mtol.ReadOnly = false;
            this.tb_row2_mtol.Tag = "2";
            this.tb_row2_mtol.TextEntryMode = KeyBoard.EntryMode.Advanced;
            this.tb_row2_mtol.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_row2_mtol.WarningStarVisibility = true;
            this.tb_row2_mtol.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // cb_tolerancelimts
            // 
            resources.ApplyResources(this.cb_tolerancelimts, "cb_tolerancelimts");
            this.cb_tolerancelimts.DropDownHeight = 640;
            this.cb_tolerancelimts.FormattingEnabled = true;
            this.cb_tolerancelimts.Name = "cb_tolerancelimts";
            this.cb_tolerancelimts.SelectedIndexChanged += new System.EventHandler(this.cb_tolerancelimts_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // lbl_unit
            // 
            resources.ApplyResources(this.lbl_unit, "lbl_unit");
            this.lbl_unit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_unit.Name = "lbl_unit";
            // 
            // gb_isotol
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.gb_isotol, 8);
            this.gb_isotol.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_isotol, "gb_isotol");
            this.gb_isotol.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_isotol.Name = "gb_isotol";
            this.tableLayoutPanel13.SetRowSpan(this.gb_isotol, 4);
            this.gb_isotol.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.cb_isograde, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label9, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.chk_usingisotol, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cb_isoclass, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // cb_isograde
            // 
            resources.ApplyResources(this.cb_isograde, "cb_isograde");
            this.cb_isograde.DropDownHeight = 640;
            this.cb_isograde.FormattingEnabled = true;
            this.cb_isograde.Name = "cb_isograde";
            this.cb_isograde.SelectedIndexChanged += new System.EventHandler(this.cb_isograde_SelectedIndexChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chk_usingisotol
            // 
            resources.ApplyResources(this.chk_usingisotol, "chk_usingisotol");
            this.tableLayoutPanel2.SetColumnSpan(this.chk_usingisotol, 4);
            this.chk_usingisotol.Name = "chk_usingisotol";
            this.chk_usingisotol.UseVisualStyleBackColor = true;
            this.chk_usingisotol.CheckedChanged += new System.EventHandler(this.chk_usingisotol_CheckedChanged);
            // 
            // cb_isoclass
            // 
            resources.ApplyResources(this.cb_isoclass, "cb_isoclass");
            this.cb_isoclass.DropDownHeight = 500;
            this.cb_isoclass.FormattingEnabled = true;
            this.cb_isoclass.Name = "cb_isoclass";
            this.cb_isoclass.SelectedIndexChanged += new System.EventHandler(this.cb_isoclass_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.groupBox2, 8);
            this.groupBox2.Controls.Add(this.cb_tolerancelimts);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel13.SetRowSpan(this.groupBox2, 4);
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_unit, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.groupBox2, 12, 0);
            this.tableLayoutPanel13.Controls.Add(this.gb_isotol, 4, 0);
            this.tableLayoutPanel13.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel13.Controls.Add(this.groupBox3, 0, 4);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.SetColumnSpan(this.panel2, 4);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.tableLayoutPanel13.SetRowSpan(this.panel2, 2);
            // 
            // Form_Tolerance
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel13);
            this.Name = "Form_Tolerance";
            this.Load += new System.EventHandler(this.Form_Tolerance_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel13, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel_ToleranceList.ResumeLayout(false);
            this.p_row3.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.p_row7.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.p_row6.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.p_row5.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.p_row4.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.p_row1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.p_row2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.gb_isotol.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
