/*
 * Lists the probe files that apply to the current spindle in an owner-drawn list box, and shows
 * the chosen probe's pocket, tip diameter, tip offsets and calibration date in read-only labels.
 * Callers fill the list with RefreshProbeFileList, then push or read values through the public
 * properties. Those properties convert between label text and numbers with Global.ConvertToDouble
 * and globalManager.FormatValue. A change of list selection only invokes the frmEventProbeChange
 * callback; the form loads no probe data itself. ValidateInputs treats the form as ready exactly
 * when a list item is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Utility.NC.Metrology;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms
{
    /// <summary>
    /// NCLite application's Select Probe form
    /// </summary>
    public class Form_SelectProbe : baseChildForm
    {
        /// <summary>
        /// Callback invoked with the list box as its argument each time the selected index changes;
        /// while it is null, selection changes reach no one.
        /// </summary>
        internal ancestorForm.InvokingObject frmEventProbeChange = null;

        private CustomControl.CommentControl commentControl1;
        /// <summary>
        /// Holds display names built by RefreshProbeFileList, not file paths, so FileName and
        /// SelectNextProbe work with those names.
        /// </summary>
        private System.Windows.Forms.ListBox lb_probeFile;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RichTextBox rtb_instructions;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbl_date;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Although prefixed like text boxes, these value fields are Labels, so the user cannot
        /// type into them and the properties below are the only way their text changes.
        /// </summary>
        private System.Windows.Forms.Label tb_tipoffset_NomX;
        private System.Windows.Forms.Label tb_tipoffset_NomY;
        private System.Windows.Forms.Label tb_tipoffset_NomZ;
        private System.Windows.Forms.Label tb_tip_diameter_meas;
        private System.Windows.Forms.Label tb_tip_Diameter_nom;
        private System.Windows.Forms.Label tb_probePocket;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label tb_tipoffset_MeasZ;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label tb_tipoffset_MeasY;
        private System.Windows.Forms.Label tb_tipoffset_MeasX;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Form_SelectProbe()
        {
            InitializeComponent();
            // Keeps the form from being a top-level window, so it can live inside the parent
            // handle that CreateParams supplies.
            this.SetTopLevel(false);

            // Must follow InitializeComponent, because the controls it writes to are created
            // there.
            InitialResourceString();
        }

        /// <summary>
        /// Swaps designer text for localized strings. lbl_date gets a caption here but is also the
        /// field written by CalibratedDate and blanked by ClearAllInput, so whichever runs last
        /// decides its text.
        /// </summary>
        protected override void InitialResourceString()
        {
            groupBox4.Text = GlobalResource.StringRes.MSG_SELECT_PROBE;
            groupBox6.Text = GlobalResource.StringRes.Form_Select_Probe_Instructions;
            groupBox2.Text = GlobalResource.StringRes.Form_Select_Probe_Probe_Info;
            label5.Text = GlobalResource.StringRes.Form_Select_Probe_Pocket_Number;
            label6.Text = GlobalResource.StringRes.Form_Select_Probe_Tip_Diameter;
            label3.Text = GlobalResource.StringRes.Form_Select_Probe_Tip_Offset_X;
            label2.Text = GlobalResource.StringRes.Form_Select_Probe_Tip_Offset_Y;
            label1.Text = GlobalResource.StringRes.Form_Select_Probe_Tip_Offset_Z;
            lbl_date.Text = GlobalResource.StringRes.Form_Select_Probe_Calibrate_Date;
            // Chained assignment gives both column headers of each pair the same text.
            label7.Text = label16.Text = GlobalResource.StringRes.Form_Select_Probe_Nominal;
            label17.Text = label4.Text = GlobalResource.StringRes.Form_Select_Probe_Measured;

            commentControl1.CommentTitle = GlobalResource.StringRes.PCD_COMMENT;
        }

        #region implement base form functions

        /// <summary>
        /// Redefined method
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so that fields not set below keep their values.
                CreateParams cp = base.CreateParams;

                // Plain assignment replaces every base style bit, so no other style flag, such as
                // a caption or border, remains.
                cp.Style = 0x40000000 | 0x04000000; // WS_CHILD|WS_CLIPSIBLINGS

                // Size, position and parent window all come from shared Global settings, so the
                // form fills the area Global defines inside Global.FeatureHandle.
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
            return Global.LogoImageList.Images["PROBE"];
        }
        public override void LogScreen()
        {
            // ListBox.Text yields the selected item's text, or an empty string when nothing is
            // selected.
            LogFileOutput.MenuLogOut.Write("Probe name:" + this.lb_probeFile.Text);
            LogFileOutput.MenuLogOut.Write("Pocket:" + this.tb_probePocket.Text);
            LogFileOutput.MenuLogOut.Write("Tip diameter:" + this.tb_tip_Diameter_nom.Text);
            // The "Ring diameter" entry logs the measured tip diameter label; only the measured
            // offsets are logged, not the nominal ones.
            LogFileOutput.MenuLogOut.Write("Ring diameter:" + this.tb_tip_diameter_meas.Text);
            LogFileOutput.MenuLogOut.Write("TipOffset:");
            LogFileOutput.MenuLogOut.Write("X:" + this.tb_tipoffset_MeasX.Text);
            LogFileOutput.MenuLogOut.Write("Y:" + this.tb_tipoffset_MeasY.Text);
            LogFileOutput.MenuLogOut.Write("Z:" + this.tb_tipoffset_MeasZ.Text);
        }
        public override bool CheckNominalAvailable()
        {
            // Runs validation with the message enabled, so "nominal available" means the same as
            // "a probe is selected".
            return ValidateInputs(true);
        }
        #endregion

        /// <summary>
        /// Advances the selection one item and wraps at the end. With nothing selected it picks the
        /// first item, or does nothing on an empty list. Example: with 3 items and index 2
        /// selected, idx becomes 3, which equals the count, so it resets to 0. Selection is by
        /// value, so if two items share a name the first of them is chosen.
        /// </summary>
        public void SelectNextProbe()
        {
            if (this.lb_probeFile.SelectedItem == null)
            {
                if (this.lb_probeFile.Items.Count > 0)
                    this.lb_probeFile.SelectedItem = this.lb_probeFile.Items[0];
                return;
            }

            int idx = this.lb_probeFile.SelectedIndex;
            int cntProbe = this.lb_probeFile.Items.Count;
            idx++;
            if (idx >= cntProbe) idx = 0;
            this.lb_probeFile.SelectedItem = this.lb_probeFile.Items[idx];
        }

        /// <summary>
        /// Under the FORD OEM every file is shown. Otherwise a file is shown only when its
        /// sub-spindle status matches the current spindle, so a main-spindle setup hides
        /// sub-spindle probe files.
        /// </summary>
        private bool IsShowProbeFile(string fileName)
        {
            // compare oem type
            if(Utilities.NCGUtility.OEM == eOEMType.FORD)
            return true;

            return globalManager.IsSubSpindle == SpindleUntity.IsSubSpindleProbeFile(fileName);
        }


        /// <summary>
        /// Rebuilds the list from full paths and leaves nothing selected, so callers choose a probe
        /// afterwards. The filter sees the full path, while the display name lookup sees only the
        /// file name. A null array throws at the foreach.
        /// </summary>
        public void RefreshProbeFileList(string[] probeFileNameList)
        {
            this.lb_probeFile.Items.Clear();
            this.lb_probeFile.SelectedItem = null;
            this.lb_probeFile.Text = "";
            foreach (string fileName in probeFileNameList)
            {
                if (false == IsShowProbeFile(fileName))
                {
                    continue;
                }

                string name = System.IO.Path.GetFileName(fileName);
                string displayName = SpindleUntity.GetProbeDisplayNameFromFileName(name);
                if (string.IsNullOrEmpty(displayName))
                {
                    // Files whose name yields no display name are left out of the list.
                    continue;
                }

                // Only FORD lists both spindles' files together, so sub-spindle entries get a
                // suffix to tell them apart.
                if (SpindleUntity.IsSubSpindleProbeFile(fileName) && NCGUtility.OEM == eOEMType.FORD)
                {
                    displayName += " " + GlobalResource.StringRes.PCD_TYPE_SUB_SPINDLE;
                }

                this.lb_probeFile.Items.Add(displayName);
            }
        }

        #region LetfForm Member Functions

        /// <summary>
        /// Blanks every value label and the instructions; the list contents and its selection are
        /// not touched here.
        /// </summary>
        public override void ClearAllInput()
        {
            base.ClearAllInput();
            this.tb_probePocket.Text = "";
            this.tb_tip_diameter_meas.Text = "";
            this.tb_tip_Diameter_nom.Text = "";
            this.tb_tipoffset_MeasX.Text = "";
            this.tb_tipoffset_MeasY.Text = "";
            this.tb_tipoffset_MeasZ.Text = "";
            this.tb_tipoffset_NomX.Text = "";
            this.tb_tipoffset_NomY.Text = "";
            this.tb_tipoffset_NomZ.Text = "";
            this.lbl_date.Text = "";
            this.rtb_instructions.Text = "";
        }

        /// <summary>
        /// Checks only that a list item is selected; no numeric field is examined. The result is
        /// stored in m_bIsInputFieldsReady and, when bMsgRequired is set, passed to FireMsgtoUI
        /// with the "value required" message. If an exception is thrown, it is logged and the value
        /// reached so far is returned, which starts as true.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool NeedShowProbeName = true;
            try
            {
                if (this.lb_probeFile.SelectedIndex == -1)
                    NeedShowProbeName = false;

                m_bIsInputFieldsReady = NeedShowProbeName;
                if (bMsgRequired) FireMsgtoUI(NeedShowProbeName, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                Bugout.CreateException(ex);
            }

            return NeedShowProbeName;
        }
        #endregion

        #region
        /// <summary>
        /// Wired to lb_probeFile.SelectedIndexChanged despite the cb_ prefix.
        /// </summary>
        private void cb_probeFile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (frmEventProbeChange != null)
            {
                this.frmEventProbeChange(sender);
            }

        }
        #endregion

        #region public members

        /// <summary>
        /// The getter returns the selected display name, or an empty string when none is selected.
        /// The setter selects by display name, as built by RefreshProbeFileList, not by path.
        /// </summary>
        public string FileName
        {
            get
            {
                return (this.lb_probeFile.SelectedItem == null) ? "" : this.lb_probeFile.SelectedItem.ToString();
            }
            set
            {
                this.lb_probeFile.SelectedItem = value;
            }
        }

        public string CalibratedDate
        {
            get
            {
                return this.lbl_date.Text;
            }
            set
            {
                // Calling ToString on the value makes a null assignment throw.
                this.lbl_date.Text = value.ToString();
            }
        }

        public double[] TipOffset_Measured
        {
            get
            {
                // According to the comments, this function has described nominal part before.
                // But it's using for get/set measured tip offset actually.
                // So make sure don't change this function's design!
                double[] offset = new double[3];
                // Each label is parsed and then passed through FormatValue, so callers get the
                // value in FormatValue's form rather than the raw text.
                offset[0] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_tipoffset_MeasX.Text), Utilities.ConvertType.TypeLengthNoOffset);
                offset[1] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_tipoffset_MeasY.Text), Utilities.ConvertType.TypeLengthNoOffset);
                offset[2] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_tipoffset_MeasZ.Text), Utilities.ConvertType.TypeLengthNoOffset);
                return offset;
            }
            set
            {
                // Only indices 0 to 2 are read, so the array needs at least three elements.
                this.tb_tipoffset_MeasX.Text = globalManager.FormatValue(value[0], false, Utilities.ConvertType.TypeLengthNoOffset);
                this.tb_tipoffset_MeasY.Text = globalManager.FormatValue(value[1], false, Utilities.ConvertType.TypeLengthNoOffset);
                this.tb_tipoffset_MeasZ.Text = globalManager.FormatValue(value[2], false, Utilities.ConvertType.TypeLengthNoOffset);
            }
        }



        public double[] TipOffset_Nominal
        {
            get
            {
                // Parses the nominal labels the same way the measured getter does.
                double[] offset = new double[3];
                offset[0] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_tipoffset_NomX.Text), Utilities.ConvertType.TypeLengthNoOffset);
                offset[1] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_tipoffset_NomY.Text), Utilities.ConvertType.TypeLengthNoOffset);
                offset[2] = globalManager.FormatValue(Global.ConvertToDouble(this.tb_tipoffset_NomZ.Text), Utilities.ConvertType.TypeLengthNoOffset);
                return offset;
            }
            set
            {
                // NominalTipDiameter is the only setter in this form that passes true as
                // FormatValue's second argument; these pass false.
                this.tb_tipoffset_NomX.Text = globalManager.FormatValue(value[0], false, Utilities.ConvertType.TypeLengthNoOffset);
                this.tb_tipoffset_NomY.Text = globalManager.FormatValue(value[1], false, Utilities.ConvertType.TypeLengthNoOffset);
                this.tb_tipoffset_NomZ.Text = globalManager.FormatValue(value[2], false, Utilities.ConvertType.TypeLengthNoOffset);
            }
        }

        /// <summary>
        /// Nominal tip diameter
        /// </summary>
        public double NominalTipDiameter
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(this.tb_tip_Diameter_nom.Text), Utilities.ConvertType.TypeLengthNoOffset);
            }
            set
            {
                this.tb_tip_Diameter_nom.Text = globalManager.FormatValue(value, true, Utilities.ConvertType.TypeLengthNoOffset);
            }
        }

        /// <summary>
        /// Actual tip diameter 
        /// </summary>
        public double ActualTipDiameter
        {
            get
            {
                return globalManager.FormatValue(Global.ConvertToDouble(this.tb_tip_diameter_meas.Text), Utilities.ConvertType.TypeLengthNoOffset);
            }
            set
            {
                this.tb_tip_diameter_meas.Text = globalManager.FormatValue(value, false, Utilities.ConvertType.TypeLengthNoOffset);
            }
        }

        /// <summary>
        /// ProbePocket 
        /// </summary>
        public int ProbePocket
        {
            get
            {
                // Converts the pocket label's text with Global.ConvertToInt.
                return Global.ConvertToInt(tb_probePocket.Text);
            }
            set
            {
                this.tb_probePocket.Text = value.ToString();
            }
        }

        public int ProbeCount
        {
            get
            {
                // Counts only the entries that passed the filter in RefreshProbeFileList, not
                // every path passed in.
                return lb_probeFile.Items.Count;
            }
        }



        public string Instructions
        {
            get
            {
                return this.rtb_instructions.Text;
            }
            set
            {
                this.rtb_instructions.Text = value;
            }
        }
        /// <summary>
        /// Calibrate tip comment
        /// </summary>
        public override CustomControl.CommentControl get_CommentObj()
        {
            return commentControl1;
        }

        #endregion

        private void Form_SelectProbe_Load(object sender, System.EventArgs e)
        {
            Schema.NCStyleVisitor visitor = new Schema.NCStyleVisitor();
            // Applies the shared style, then gives keyboard focus to the probe list.
            visitor.Apply(this);
            lb_probeFile.Focus();
        }

        /// <summary>
        /// DrawMode is OwnerDrawFixed, so without this handler the list items would not be painted.
        /// </summary>
        private void lb_probeFile_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Change color of ListBox items.
            //
            Forms.Utility.ListBoxHelper.DrawItemEvent(sender, e, 9);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support -- do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SelectProbe));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_date = new System.Windows.Forms.Label();
            this.tb_probePocket = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_tip_diameter_meas = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_tip_Diameter_nom = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_tipoffset_NomX = new System.Windows.Forms.Label();
            this.tb_tipoffset_NomY = new System.Windows.Forms.Label();
            this.tb_tipoffset_NomZ = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_tipoffset_MeasZ = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_tipoffset_MeasY = new System.Windows.Forms.Label();
            this.tb_tipoffset_MeasX = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lb_probeFile = new System.Windows.Forms.ListBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rtb_instructions = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.commentControl1 = new CustomControl.CommentControl();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.groupBox2, 14);
            this.groupBox2.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel6.SetRowSpan(this.groupBox2, 15);
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.lbl_date, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.tb_probePocket, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tb_tip_diameter_meas, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.tb_tip_Diameter_nom, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.label16, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.tb_tipoffset_NomX, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.tb_tipoffset_NomY, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.tb_tipoffset_NomZ, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.label1, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.tb_tipoffset_MeasZ, 2, 5);
            this.tableLayoutPanel5.Controls.Add(this.label2, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.tb_tipoffset_MeasY, 2, 4);
            this.tableLayoutPanel5.Controls.Add(this.tb_tipoffset_MeasX, 2, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // lbl_date
            // 

            this.tableLayoutPanel5.SetColumnSpan(this.lbl_date, 3);
            resources.ApplyResources(this.lbl_date, "lbl_date");
            this.lbl_date.Name = "lbl_date";
            // 
            // tb_probePocket
            // 

            resources.ApplyResources(this.tb_probePocket, "tb_probePocket");
            this.tb_probePocket.Name = "tb_probePocket";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tb_tip_diameter_meas
            // 
            resources.ApplyResources(this.tb_tip_diameter_meas, "tb_tip_diameter_meas");
            this.tb_tip_diameter_meas.Name = "tb_tip_diameter_meas";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tb_tip_Diameter_nom
            // 
            resources.ApplyResources(this.tb_tip_Diameter_nom, "tb_tip_Diameter_nom");
            this.tb_tip_Diameter_nom.Name = "tb_tip_Diameter_nom";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label6
            // 
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tb_tipoffset_NomX
            // 
            resources.ApplyResources(this.tb_tipoffset_NomX, "tb_tipoffset_NomX");
            this.tb_tipoffset_NomX.Name = "tb_tipoffset_NomX";
            // 
            // tb_tipoffset_NomY
            // 
            resources.ApplyResources(this.tb_tipoffset_NomY, "tb_tipoffset_NomY");
            this.tb_tipoffset_NomY.Name = "tb_tipoffset_NomY";
            // 
            // tb_tipoffset_NomZ
            // 
            resources.ApplyResources(this.tb_tipoffset_NomZ, "tb_tipoffset_NomZ");
            this.tb_tipoffset_NomZ.Name = "tb_tipoffset_NomZ";
            // 
            // label1
            // 
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tb_tipoffset_MeasZ
            // 
            resources.ApplyResources(this.tb_tipoffset_MeasZ, "tb_tipoffset_MeasZ");
            this.tb_tipoffset_MeasZ.Name = "tb_tipoffset_MeasZ";
            // 
            // label2
            // 
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_tipoffset_MeasY
            // 
            resources.ApplyResources(this.tb_tipoffset_MeasY, "tb_tipoffset_MeasY");
            this.tb_tipoffset_MeasY.Name = "tb_tipoffset_MeasY";
            // 
            // tb_tipoffset_MeasX
            // 
            resources.ApplyResources(this.tb_tipoffset_MeasX, "tb_tipoffset_MeasX");
            this.tb_tipoffset_MeasX.Name = "tb_tipoffset_MeasX";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // groupBox4
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.groupBox4, 6);
            this.groupBox4.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Name = "groupBox4";
            this.tableLayoutPanel6.SetRowSpan(this.groupBox4, 15);
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lb_probeFile, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lb_probeFile
            // 
            this.lb_probeFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lb_probeFile, "lb_probeFile");
            this.lb_probeFile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lb_probeFile.FormattingEnabled = true;
            this.lb_probeFile.Name = "lb_probeFile";
            this.lb_probeFile.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_probeFile_DrawItem);
            this.lb_probeFile.SelectedIndexChanged += new System.EventHandler(this.cb_probeFile_SelectedIndexChanged);
            // 
            // groupBox6
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.groupBox6, 6);
            this.groupBox6.Controls.Add(this.rtb_instructions);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox6.Name = "groupBox6";
            this.tableLayoutPanel6.SetRowSpan(this.groupBox6, 5);
            this.groupBox6.TabStop = false;
            // 
            // rtb_instructions
            // 
            this.rtb_instructions.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.rtb_instructions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtb_instructions, "rtb_instructions");
            this.rtb_instructions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rtb_instructions.Name = "rtb_instructions";
            this.rtb_instructions.ReadOnly = true;
            this.rtb_instructions.TabStop = false;
            // 
            // commentControl1
            // 
            this.commentControl1.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.tableLayoutPanel6.SetColumnSpan(this.commentControl1, 14);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel6.SetRowSpan(this.commentControl1, 5);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.None;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.groupBox2, 6, 0);
            this.tableLayoutPanel6.Controls.Add(this.groupBox6, 0, 15);
            this.tableLayoutPanel6.Controls.Add(this.commentControl1, 6, 15);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // Form_SelectProbe
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel6);
            this.Name = "Form_SelectProbe";
            this.Load += new System.EventHandler(this.Form_SelectProbe_Load);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
