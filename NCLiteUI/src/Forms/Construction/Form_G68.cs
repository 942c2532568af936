/*
 * Hosts a child sub-form where the user picks one feature for each of three list slots, reviews
 * measured and machine values for two linear axes and a rotation, and types target offsets for
 * them. A selection in the feature list goes to xyzControl_ItemSelected, then UpdateOffsetStatus,
 * which unlocks or blanks the matching row and revalidates, and then the owner's
 * m_FeatureIsSelected callback runs. The owner pushes data in through write-only properties and
 * reads results back through MMRValues, MachineValues and OffsetValues. NeedUpdateUI and
 * m_bFormLoading are shared flags that keep validation messages and callbacks quiet during bulk
 * clears and loading.
 */
using Kinematics;
using NCLiteUI.Forms.CustomControl;
using Utilities;
using Utilities.EventArgs;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using GlobalResource;
using static KeyBoard.Flags;

namespace NCLiteUI.Forms.Construction
{
    public class Form_G68 : Form_ConstructFeature
    {
        /// <summary>
        /// Three selectable lists (X, Y, Z). Each list is rebuilt with Global.NONE_SYMBOL as its
        /// first entry, and the XSelected/YSelected/ZSelected getters turn that entry into an empty
        /// string.
        /// </summary>
        private XYZFeatureListControl featListControl;

        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private TextBox tb_rotate;
        private TextBox tb_major;
        private TextBox tb_minor;
        private Label lbl_major;
        private Label lbl_rotation;
        private Label lbl_minor;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel5;
        private CommentControl commentControl1;
        /// <summary>
        /// The offset boxes are the only value fields the user can edit. Their TextChangedEvent is
        /// wired to PCDTextChanged in InitializeComponent.
        /// </summary>
        private PCDStarTextBox tb_majoroffset;
        private PCDStarTextBox tb_minoroffset;
        private PCDStarTextBox tb_rotateoffset;
        private TextBox tb_machMajor;
        private TextBox tb_machMinor;
        private TextBox tb_machRotate;
        private Label lblMachineCoord;

        /// <summary>
        /// Owner callbacks. m_FeatureIsSelected runs after a list selection once loading is over,
        /// and m_eActiveExecute runs from chk_applytocontrol_CheckedChanged. Either one may be left
        /// null.
        /// </summary>
        internal ancestorForm.Invokingdelegate m_FeatureIsSelected = null;
        internal ancestorForm.Invokingdelegate m_eActiveExecute = null;

        private System.ComponentModel.IContainer components = null;

        public Form_G68()
        {

            InitializeComponent();
            InitialResourceString();
            // Together with the CreateParams override, this lets the form live as an embedded
            // child window rather than a top-level one.
            this.SetTopLevel(false);
           
            // This runs after InitialResourceString, which always sets the machine-coords caption,
            // so the OEM-specific caption must be applied here. If it ran earlier, it would be
            // overwritten.
            lblMachineCoord.Text = (NCGUtility.OEM == global::Utility.NC.Metrology.eOEMType.ePCDTellatra ? StringRes.PCD_REFERENCE : StringRes.PCD_MACHINE_COORDS) + ":";

        }

        protected override void InitialResourceString()
        {

            groupBox1.Text = StringRes.Form_Caption_Parameters;

            label1.Text = StringRes.Form_Caption_Measured + ":";
            lblMachineCoord.Text = StringRes.PCD_MACHINE_COORDS + ":";
            label2.Text = StringRes.Form_Caption_Target + ":";
        }

        protected override CreateParams CreateParams
        {

            get
            {
                CreateParams cp = base.CreateParams;
                // Style is assigned, not OR-ed, so every style from the base is replaced. The
                // window is placed at the shared sub-form position and size, as a child of
                // Global.FeatureHandle.
                cp.Style = (int)(WindowStyles.WS_CHILD | WindowStyles.WS_CLIPSIBLINGS);
                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;
                return cp;
            }

        }

        public override System.Drawing.Image getIconImage()
        {

            return Global.LogoImageList.Images["COORD_ROTATION"];
        }

        public override bool CheckNominalAvailable()
        {
            // Nominal data counts as available exactly when the offset inputs are valid. It is
            // checked silently, with no message.
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {

        }

        public override bool ValidateInputs(bool bMsgRequired)
        {

            bool ans = true;

            // A box only fails if it is Enabled and its ValueOkay is false. A box that is not
            // Enabled passes whatever it contains.
            if ((tb_majoroffset.Enabled && !tb_majoroffset.ValueOkay) ||
               (tb_minoroffset.Enabled && !tb_minoroffset.ValueOkay) ||
               (tb_rotateoffset.Enabled && !tb_rotateoffset.ValueOkay))
            {
                ans = false;
            }

            // The result is stored in the shared field m_bIsInputFieldsReady as well as being
            // returned.
            m_bIsInputFieldsReady = ans;

            // FireMsgtoUI gets the result even when it is true, so the UI can react to both
            // success and failure.
            if (bMsgRequired)
                FireMsgtoUI(ans, StringRes.MSG_INPUT_VALUE_REQUIRED);
            return ans;
        }

        public bool AllValueReady()
        {

            // True only when all three lists hold a real selection rather than the NONE entry or
            // null.
            if (!String.IsNullOrEmpty(XSelected) && !String.IsNullOrEmpty(YSelected) && !String.IsNullOrEmpty(ZSelected))
                return true;
            return false;
        }

        public override void EnableControls(bool bEnabled)
        {

        }

        public override void ClearAllInput()
        {

            // Clearing the offset boxes raises their TextChangedEvent. With NeedUpdateUI false,
            // PCDTextChanged skips validation, so no message fires for each box. The flag must be
            // restored at the end.
            NeedUpdateUI = false;

            removeText(tb_major);
            removeText(tb_minor);
            removeText(tb_rotate);

            removeText(tb_machMajor);
            removeText(tb_machMinor);
            removeText(tb_machRotate);

            removeText(tb_majoroffset);
            removeText(tb_minoroffset);
            removeText(tb_rotateoffset);

            NeedUpdateUI = true;
        }

        public override void SetDefaultFocus()
        {

            featListControl.Focus();

        }

        /// <summary>
        /// Validation and its message run on every offset edit, except while a bulk update has
        /// NeedUpdateUI switched off.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        private void xyzControl_ItemSelected(UpdateWorkOffsetArgs args)
        {

            // The offset rows are updated before the owner callback, so the owner sees fields that
            // already match the new selection.
            UpdateOffsetStatus(args);

            if (m_FeatureIsSelected != null && !m_bFormLoading)
            {
                m_FeatureIsSelected();
            }
        }

        /// <summary>
        /// Replaces the list contents and puts the NONE entry first. For example, {"P1","P2"}
        /// becomes NONE, P1, P2, so an empty choice is always offered.
        /// </summary>
        public List<String> XList
        {
            set
            {
                featListControl.XClear();
                featListControl.XTextList_Add(Global.NONE_SYMBOL);
                featListControl.XTextList_Add(value);
            }
        }

        public List<String> YList
        {
            set
            {
                featListControl.YClear();
                featListControl.YTextList_Add(Global.NONE_SYMBOL);
                featListControl.YTextList_Add(value);
            }
        }

        public List<String> ZList
        {
            set
            {
                featListControl.ZClear();
                featListControl.ZTextList_Add(Global.NONE_SYMBOL);
                featListControl.ZTextList_Add(value);
            }
        }

        public String XCaption { set { featListControl.XCaption = value; } }

        public String YCaption { set { featListControl.YCaption = value; } }

        public String ZCaption { set { featListControl.ZCaption = value; } }

        /// <summary>
        /// Returns String.Empty for both null and the NONE entry. The setter maps String.Empty back
        /// to the NONE entry, but a null value is passed through unchanged because only
        /// String.Empty is mapped.
        /// </summary>
        public String XSelected
        {
            get
            {
                if (featListControl.XSelectedItem == null || featListControl.XSelectedItem.ToString() == Global.NONE_SYMBOL)
                    return String.Empty;
                return featListControl.XSelectedItem;
            }
            set
            {
                if (value == String.Empty)
                    featListControl.XSelectedItem = Global.NONE_SYMBOL;
                else
                    featListControl.XSelectedItem = value;
            }
        }

        /// <summary>
        /// Same mapping as XSelected, applied to the second list.
        /// </summary>
        public String YSelected
        {
            get
            {
                if (featListControl.YSelectedItem == null || featListControl.YSelectedItem.ToString() == Global.NONE_SYMBOL)
                    return String.Empty;
                return featListControl.YSelectedItem;
            }

            set
            {
                if (value == String.Empty)
                    featListControl.YSelectedItem = Global.NONE_SYMBOL;
                else
                    featListControl.YSelectedItem = value;
            }
        }

        /// <summary>
        /// Same mapping as XSelected, applied to the third list; this list drives the rotation row.
        /// </summary>
        public String ZSelected
        {
            get
            {
                if (featListControl.ZSelectedItem == null || featListControl.ZSelectedItem.ToString() == Global.NONE_SYMBOL)
                    return String.Empty;
                return featListControl.ZSelectedItem;
            }

            set
            {
                if (value == String.Empty)
                    featListControl.ZSelectedItem = Global.NONE_SYMBOL;
                else
                    featListControl.ZSelectedItem = value;
            }
        }

        /// <summary>
        /// These set the row labels only. ChangeUIForRotatePlane uses MajorText and MinorText to
        /// rename the rows.
        /// </summary>
        public String MajorText { set { textControl(lbl_major, value); } }

        public String MinorText { set { textControl(lbl_minor, value); } }

        public String RotateText { set { textControl(lbl_rotation, value); } }

        /// <summary>
        /// Linear offsets are formatted with the ePCS conversion, while RotateOffset uses angle
        /// formatting.
        /// </summary>
        public double MajorOffset
        {
            set { textControl(tb_majoroffset, globalManager.FormatValue(value, false, ConvertType.ePCS)); }
        }

        public double MinorOffset
        {
            set { textControl(tb_minoroffset, globalManager.FormatValue(value, false, ConvertType.ePCS)); }
        }

        public double RotateOffset
        {
            set { textControl(tb_rotateoffset, globalManager.FormatAngleValue(value, true)); }
        }

        /// <summary>
        /// All three slots start as default defdouble values, and a slot is filled only if its list
        /// has a selection. Slots 0 and 1 use ePCS and slot 2 uses eAngle. Example: X selected with
        /// tb_major "12.5" and Y empty gives [value from 12.5, default, ...].
        /// </summary>
        public defdouble[] MMRValues
        {
            get
            {

                defdouble[] values = new defdouble[3];
                values[0] = new defdouble();
                values[1] = new defdouble();
                values[2] = new defdouble();

                if (!String.IsNullOrEmpty(XSelected)) values[0] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_major.Text), ConvertType.ePCS));
                if (!String.IsNullOrEmpty(YSelected)) values[1] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_minor.Text), ConvertType.ePCS));
                if (!String.IsNullOrEmpty(ZSelected)) values[2] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_rotate.Text), ConvertType.eAngle));

                return values;
            }
        }


        /// <summary>
        /// Same selection gating and conversions as MMRValues, but read from the machine-coordinate
        /// column.
        /// </summary>
        public defdouble[] MachineValues
        {
            get
            {

                defdouble[] values = new defdouble[3];
                values[0] = new defdouble();
                values[1] = new defdouble();
                values[2] = new defdouble();

                if (!String.IsNullOrEmpty(XSelected)) values[0] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_machMajor.Text), ConvertType.ePCS));
                if (!String.IsNullOrEmpty(YSelected)) values[1] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_machMinor.Text), ConvertType.ePCS));
                if (!String.IsNullOrEmpty(ZSelected)) values[2] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_machRotate.Text), ConvertType.eAngle));

                return values;
            }
        }


        /// <summary>
        /// Reads PCDText from the editable offset boxes, with the same gating per selection and the
        /// same per-slot conversions.
        /// </summary>
        public defdouble[] OffsetValues
        {
            get
            {

                defdouble[] values = new defdouble[3];
                values[0] = new defdouble();
                values[1] = new defdouble();
                values[2] = new defdouble();

                if (!String.IsNullOrEmpty(XSelected)) values[0] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_majoroffset.PCDText), ConvertType.ePCS));
                if (!String.IsNullOrEmpty(YSelected)) values[1] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_minoroffset.PCDText), ConvertType.ePCS));
                if (!String.IsNullOrEmpty(ZSelected)) values[2] = new defdouble(globalManager.FormatValue(Global.ConvertToDouble(tb_rotateoffset.PCDText), ConvertType.eAngle));

                return values;
            }
        }


        /// <summary>
        /// The measured and machine setters fill boxes that InitializeComponent makes read-only and
        /// removes from the tab order.
        /// </summary>
        public double Major
        {
            set { textControl(tb_major, globalManager.FormatValue(value, false, ConvertType.ePCS)); }
        }

        public double Minor
        {
            set { textControl(tb_minor, globalManager.FormatValue(value, false, ConvertType.ePCS)); }
        }

        public double Rotation
        {
            set { textControl(tb_rotate, globalManager.FormatAngleValue(value, true)); }
        }

        public double MajorMachine
        {
            set { textControl(tb_machMajor, globalManager.FormatValue(value, false, ConvertType.ePCS)); }
        }

        public double MinorMachine
        {
            set { textControl(tb_machMinor, globalManager.FormatValue(value, false, ConvertType.ePCS)); }
        }

        public double RotationMachine
        {
            set { textControl(tb_machRotate, globalManager.FormatAngleValue(value, true)); }
        }

        private void Form_G68_Load(object sender, EventArgs e)
        {
            // The handler is subscribed here, so selection changes made before Load never reach
            // xyzControl_ItemSelected.
            featListControl.ItemSelected += new FeatureGroupListControl.ItemSelectedEvent(xyzControl_ItemSelected);
            SetDefaultFocus();
        }

        /// <summary>
        /// These clear a list without adding back the NONE entry; the XList, YList and ZList
        /// setters add it back.
        /// </summary>
        public void ClearFeatureList1()
        {
            featListControl.XClear();
        }

        public void ClearFeatureList2()
        {
            featListControl.YClear();
        }

        public void ClearFeatureList3()
        {
            featListControl.ZClear();
        }

        /// <summary>
        /// Runs once per changed axis. With no selection, the offset box becomes read-only, leaves
        /// the tab order and is blanked, and the measured and machine boxes are cleared too. With a
        /// selection, the box becomes editable and is reset to "0.0", which replaces anything typed
        /// before.
        /// </summary>
        private void UpdateOffsetStatus(UpdateWorkOffsetArgs args)
        {
            switch (args.Axis)
            {
                case MachineAxesEnum.AxisX:
                    tb_majoroffset.ReadOnly = XSelected == String.Empty;
                    tb_majoroffset.TabStop = XSelected != String.Empty;
                    tb_majoroffset.PCDText = XSelected == String.Empty ? String.Empty : "0.0";
                    if (String.IsNullOrEmpty(XSelected))
                        tb_machMajor.Text = tb_major.Text = String.Empty;
                    break;
                case MachineAxesEnum.AxisY:
                    tb_minoroffset.ReadOnly = YSelected == String.Empty;
                    tb_minoroffset.TabStop = YSelected != String.Empty;
                    tb_minoroffset.PCDText = YSelected == String.Empty ? String.Empty : "0.0";
                    if (String.IsNullOrEmpty(YSelected))
                        tb_machMinor.Text = tb_minor.Text = String.Empty;
                    break;
                case MachineAxesEnum.AxisZ:
                    tb_rotateoffset.ReadOnly = ZSelected == String.Empty;
                    tb_rotateoffset.TabStop = ZSelected != String.Empty;
                    tb_rotateoffset.PCDText = ZSelected == String.Empty ? String.Empty : "0.0";
                    if (String.IsNullOrEmpty(ZSelected))
                        tb_machRotate.Text = tb_rotate.Text = String.Empty;
                    break;
            }

            // While the form is loading or a bulk update is running, this skips validation so no
            // message pops up partway through.
            if (!m_bFormLoading && NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        private void chk_applytocontrol_CheckedChanged(object sender, EventArgs e)
        {
            if (m_eActiveExecute != null)
            {
                m_eActiveExecute();
            }
        }

        /// <summary>
        /// Each chained assignment sets both the list caption and the row label. eX gives Y/Z, eY
        /// gives Z/X and eZ gives X/Y. The third list and the rotation label are not changed, and
        /// any other face value leaves everything as it was.
        /// </summary>
        public void ChangeUIForRotatePlane(MeasurementFace plane)
        {
            switch (plane)
            {
                case MeasurementFace.eX:
                    XCaption = MajorText = "Y";
                    YCaption = MinorText = "Z";
                    break;
                case MeasurementFace.eY:
                    XCaption = MajorText = "Z";
                    YCaption = MinorText = "X";
                    break;
                case MeasurementFace.eZ:
                    XCaption = MajorText = "X";
                    YCaption = MinorText = "Y";
                    break;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are released by
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_G68));
            this.featListControl = new NCLiteUI.Forms.CustomControl.XYZFeatureListControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_rotation = new System.Windows.Forms.Label();
            this.lbl_major = new System.Windows.Forms.Label();
            this.lbl_minor = new System.Windows.Forms.Label();
            this.tb_rotate = new System.Windows.Forms.TextBox();
            this.tb_minor = new System.Windows.Forms.TextBox();
            this.tb_major = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_minoroffset = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_rotateoffset = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_majoroffset = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_machMajor = new System.Windows.Forms.TextBox();
            this.tb_machMinor = new System.Windows.Forms.TextBox();
            this.tb_machRotate = new System.Windows.Forms.TextBox();
            this.lblMachineCoord = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // featListControl
            // 
            this.featListControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.tableLayoutPanel5.SetColumnSpan(this.featListControl, 8);
            resources.ApplyResources(this.featListControl, "featListControl");
            this.featListControl.FifthCaption = "";
            this.featListControl.FifthNCGAxis = Kinematics.MachineAxesEnum.AxisUnknown;
            this.featListControl.FifthSelectedItem = null;
            this.featListControl.FifthTextList = null;
            this.featListControl.ForthCaption = "";
            this.featListControl.ForthSelectedItem = null;
            this.featListControl.ForthTextList = null;
            this.featListControl.FourthNCGAxis = Kinematics.MachineAxesEnum.AxisUnknown;
            this.featListControl.Name = "featListControl";
            this.tableLayoutPanel5.SetRowSpan(this.featListControl, 14);
            this.featListControl.XSelectedItem = null;
            this.featListControl.XTextList = ((System.Collections.Generic.List<string>)(resources.GetObject("featListControl.XTextList")));
            this.featListControl.YSelectedItem = null;
            this.featListControl.YTextList = ((System.Collections.Generic.List<string>)(resources.GetObject("featListControl.YTextList")));
            this.featListControl.ZSelectedItem = null;
            this.featListControl.ZTextList = ((System.Collections.Generic.List<string>)(resources.GetObject("featListControl.ZTextList")));
            // 
            // groupBox1
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.groupBox1, 6);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel5.SetRowSpan(this.groupBox1, 6);
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_rotation, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_major, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_minor, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_rotate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_minor, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_major, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_minoroffset, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_rotateoffset, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_majoroffset, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_machMajor, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_machMinor, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_machRotate, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblMachineCoord, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbl_rotation
            // 
            resources.ApplyResources(this.lbl_rotation, "lbl_rotation");
            this.lbl_rotation.Name = "lbl_rotation";
            // 
            // lbl_major
            // 
            resources.ApplyResources(this.lbl_major, "lbl_major");
            this.lbl_major.Name = "lbl_major";
            // 
            // lbl_minor
            // 
            resources.ApplyResources(this.lbl_minor, "lbl_minor");
            this.lbl_minor.Name = "lbl_minor";
            // 
            // tb_rotate
            // 
            resources.ApplyResources(this.tb_rotate, "tb_rotate");
            this.tb_rotate.Name = "tb_rotate";
            this.tb_rotate.ReadOnly = true;
            this.tb_rotate.TabStop = false;
            // 
            // tb_minor
            // 
            resources.ApplyResources(this.tb_minor, "tb_minor");
            this.tb_minor.Name = "tb_minor";
            this.tb_minor.ReadOnly = true;
            this.tb_minor.TabStop = false;
            // 
            // tb_major
            // 
            resources.ApplyResources(this.tb_major, "tb_major");
            this.tb_major.Name = "tb_major";
            this.tb_major.ReadOnly = true;
            this.tb_major.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tb_minoroffset
            // 
            resources.ApplyResources(this.tb_minoroffset, "tb_minoroffset");
            this.tb_minoroffset.Name = "tb_minoroffset";
            this.tb_minoroffset.PCDText = "";
            this.tb_minoroffset.ReadOnly = false;
            this.tb_minoroffset.TextEntryMode = KeyBoard.EntryMode.Double;
            this.tb_minoroffset.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_minoroffset.WarningStarVisibility = true;
            this.tb_minoroffset.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_rotateoffset
            // 
            resources.ApplyResources(this.tb_rotateoffset, "tb_rotateoffset");
            this.tb_rotateoffset.Name = "tb_rotateoffset";
            this.tb_rotateoffset.PCDText = "";
            this.tb_rotateoffset.ReadOnly = false;
            this.tb_rotateoffset.TextEntryMode = KeyBoard.EntryMode.Double;
            this.tb_rotateoffset.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_rotateoffset.WarningStarVisibility = true;
            this.tb_rotateoffset.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_majoroffset
            // 
            resources.ApplyResources(this.tb_majoroffset, "tb_majoroffset");
            this.tb_majoroffset.Name = "tb_majoroffset";
            this.tb_majoroffset.PCDText = "";
            this.tb_majoroffset.ReadOnly = false;
            this.tb_majoroffset.TextEntryMode = KeyBoard.EntryMode.Double;
            this.tb_majoroffset.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_majoroffset.WarningStarVisibility = true;
            this.tb_majoroffset.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_machMajor
            // 
            resources.ApplyResources(this.tb_machMajor, "tb_machMajor");
            this.tb_machMajor.Name = "tb_machMajor";
            this.tb_machMajor.ReadOnly = true;
            this.tb_machMajor.TabStop = false;
            // 
            // tb_machMinor
            // 
            resources.ApplyResources(this.tb_machMinor, "tb_machMinor");
            this.tb_machMinor.Name = "tb_machMinor";
            this.tb_machMinor.ReadOnly = true;
            this.tb_machMinor.TabStop = false;
            // 
            // tb_machRotate
            // 
            resources.ApplyResources(this.tb_machRotate, "tb_machRotate");
            this.tb_machRotate.Name = "tb_machRotate";
            this.tb_machRotate.ReadOnly = true;
            this.tb_machRotate.TabStop = false;
            // 
            // lblMachineCoord
            // 
            resources.ApplyResources(this.lblMachineCoord, "lblMachineCoord");
            this.lblMachineCoord.Name = "lblMachineCoord";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.groupBox1, 0, 14);
            this.tableLayoutPanel5.Controls.Add(this.featListControl, 2, 0);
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
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.Alphanumeric;
            // 
            // Form_G68
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "Form_G68";
            this.Load += new System.EventHandler(this.Form_G68_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Gives callers of the base form access to this form's comment box.
        /// </summary>
        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }
    }

}
