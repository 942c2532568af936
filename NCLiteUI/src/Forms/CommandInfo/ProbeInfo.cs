/*
 * Shows the parameters of the probe chosen by a select-probe command, inside a BaseCmdInfo panel.
 * The constructor builds the controls, replaces their captions with localized strings, keeps the
 * command in m_cmd and sizes the panel. The Load handler then reads the command's tip and probe
 * object and fills the value labels. A calibrated tip fills pocket number, file name, diameter,
 * X/Y/Z offsets and instructions; otherwise only the red warning label is shown, with a
 * not-calibrated message.
 */
namespace NCLiteUI.Forms.CommandInfo
{
    #region using statements...
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using NCLiteCore.Commands;
    #endregion

    public class ProbeInfo : BaseCmdInfo
    {

        #region Controls
        private GroupBox gb_prbParams;
        private Label label92;
        private Label label94;
        private Label lbl_td;
        private Label label102;
        private Label lbl_tx;
        private Label lbl_tz;
        private Label lbl_ty;
        private Label label99;
        /// <summary>
        /// The Load handler shows this label when the tip is null or not calibrated, and hides it
        /// otherwise.
        /// </summary>
        private Label lbl_prb_not_available;
        private Label label2;
        private Label lbl_pocketNumber;
        private GroupBox groupBox6;
        private RichTextBox rtb_instructions;
        private Label label3;
        private Label lbl_filename;
        private System.ComponentModel.IContainer components = null; 
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        #endregion

        #region Constructors
        /// <summary>
        /// Does not assign m_cmd, so the Load handler fills values only if m_cmd is set elsewhere
        /// before the panel loads.
        /// </summary>
        public ProbeInfo()
        {
            //Required by designer
            this.InitializeComponent();
            // Must follow InitializeComponent, since it writes Text on controls that method
            // creates; running it afterwards also lets these localized captions replace the texts
            // set by ApplyResources.
            this.InitialResourceString();
        }

        public ProbeInfo(CommandSelectProbe cmd, System.Drawing.Point loc)
            : base(loc)
            {
                //Required by designer
                this.InitializeComponent();
                this.InitialResourceString();
                // Stored before the panel loads, because ProbeInfo_Load reads m_cmd to fill the
                // labels.
                this.m_cmd = cmd;

                        this.AutoResize();
            }
        #endregion

        #region Override Functions

        protected override void InitialResourceString()
        {
            this.gb_prbParams.Text = GlobalResource.StringRes.PCD_PROBE_PARAMETERS;
            this.label2.Text = GlobalResource.StringRes.Form_Select_Probe_Pocket_Number;
            this.label3.Text = GlobalResource.StringRes.PCD_PROBE_FILE_NAME + ":";
            this.label94.Text = GlobalResource.StringRes.PCD_TIP_DIAMETER + ":";
            this.label92.Text = GlobalResource.StringRes.Form_Select_Probe_Tip_Offset_X;
            this.label99.Text = GlobalResource.StringRes.Form_Select_Probe_Tip_Offset_Y;
            this.label102.Text = GlobalResource.StringRes.Form_Select_Probe_Tip_Offset_Z;
            this.groupBox6.Text = GlobalResource.StringRes.Form_Select_Probe_Instructions;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Runs on the Load event wired in InitializeComponent. If m_cmd is not a
        /// CommandSelectProbe, the cast gives null and every value label keeps its designer text.
        /// </summary>
        private void ProbeInfo_Load(object sender, EventArgs e)
        {
            //Fill the resources into this Form
            CommandSelectProbe cmd = this.m_cmd as CommandSelectProbe;
            var globalManager = m_globalManager;
            if (cmd != null)
            {
                var tip = cmd.Tip;
                if (tip != null && tip.IsCalibrated)
                {
                    //Set the Calibrated Flag
                    this.lbl_prb_not_available.Visible = false;

                    this.lbl_filename.Text = cmd.ProbeObject.FileName;
                    // The diameter is the measured value, while the offsets below are nominal;
                    // indexes 0, 1 and 2 go to the X, Y and Z labels.
                    this.lbl_td.Text = globalManager.FormatValue(tip.Diameter_Measured, false, Utilities.ConvertType.General);
                    this.lbl_tx.Text = globalManager.FormatValue(tip.Probe_Offset_Nominal[0], false, Utilities.ConvertType.General);
                    this.lbl_ty.Text = globalManager.FormatValue(tip.Probe_Offset_Nominal[1], false, Utilities.ConvertType.General);
                    this.lbl_tz.Text = globalManager.FormatValue(tip.Probe_Offset_Nominal[2], false, Utilities.ConvertType.General);
                    // Populate more info required for "Auto Probe Select"
                    this.lbl_pocketNumber.Text = cmd.ProbeObject.PocketNumber.ToString();

                    this.rtb_instructions.Text = cmd.ProbeObject.ProbeInstruction;
                }
                else
                { 
                    //Set the Calibrated Flag
                    this.lbl_prb_not_available.Visible = true;
                    this.lbl_prb_not_available.Text = GlobalResource.StringRes.MSG_WARNING_PRB_NOT_CAL;
                }
            }
        }
        #endregion

        #region Dispose the Controls
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Controls Init
        /// <summary>
        /// A group box holds tableLayoutPanel2, which stacks tableLayoutPanel1 above the
        /// instructions box. tableLayoutPanel1 puts captions in column 0 and values in column 1,
        /// with rows 0 to 5 for pocket, file name, diameter, and the X, Y and Z offsets. Its
        /// FixedSize grow style makes any control added beyond its cells throw.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProbeInfo));
            this.gb_prbParams = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_pocketNumber = new System.Windows.Forms.Label();
            this.lbl_filename = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.lbl_td = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_tx = new System.Windows.Forms.Label();
            this.lbl_ty = new System.Windows.Forms.Label();
            this.lbl_tz = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rtb_instructions = new System.Windows.Forms.RichTextBox();
            this.lbl_prb_not_available = new System.Windows.Forms.Label();
            this.gb_prbParams.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_prbParams
            // 
            this.gb_prbParams.Controls.Add(this.tableLayoutPanel2);
            this.gb_prbParams.Controls.Add(this.lbl_prb_not_available);
            resources.ApplyResources(this.gb_prbParams, "gb_prbParams");
            this.gb_prbParams.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_prbParams.Name = "gb_prbParams";
            this.gb_prbParams.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox6, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_pocketNumber, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_filename, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label102, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label92, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label99, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label94, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_td, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_tx, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_ty, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_tz, 1, 5);
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbl_pocketNumber
            // 
            resources.ApplyResources(this.lbl_pocketNumber, "lbl_pocketNumber");
            this.lbl_pocketNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_pocketNumber.Name = "lbl_pocketNumber";
            // 
            // lbl_filename
            // 
            resources.ApplyResources(this.lbl_filename, "lbl_filename");
            this.lbl_filename.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_filename.Name = "lbl_filename";
            // 
            // label102
            // 
            resources.ApplyResources(this.label102, "label102");
            this.label102.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label102.Name = "label102";
            // 
            // label92
            // 
            resources.ApplyResources(this.label92, "label92");
            this.label92.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label92.Name = "label92";
            // 
            // label99
            // 
            resources.ApplyResources(this.label99, "label99");
            this.label99.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label99.Name = "label99";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Name = "label3";
            // 
            // label94
            // 
            resources.ApplyResources(this.label94, "label94");
            this.label94.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label94.Name = "label94";
            // 
            // lbl_td
            // 
            resources.ApplyResources(this.lbl_td, "lbl_td");
            this.lbl_td.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_td.Name = "lbl_td";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // lbl_tx
            // 
            resources.ApplyResources(this.lbl_tx, "lbl_tx");
            this.lbl_tx.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_tx.Name = "lbl_tx";
            // 
            // lbl_ty
            // 
            resources.ApplyResources(this.lbl_ty, "lbl_ty");
            this.lbl_ty.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_ty.Name = "lbl_ty";
            // 
            // lbl_tz
            // 
            resources.ApplyResources(this.lbl_tz, "lbl_tz");
            this.lbl_tz.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_tz.Name = "lbl_tz";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rtb_instructions);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // rtb_instructions
            // 
            this.rtb_instructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.rtb_instructions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtb_instructions, "rtb_instructions");
            this.rtb_instructions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rtb_instructions.Name = "rtb_instructions";
            this.rtb_instructions.ReadOnly = true;
            this.rtb_instructions.TabStop = false;
            // 
            // lbl_prb_not_available
            // 
            resources.ApplyResources(this.lbl_prb_not_available, "lbl_prb_not_available");
            this.lbl_prb_not_available.ForeColor = System.Drawing.Color.Red;
            this.lbl_prb_not_available.Name = "lbl_prb_not_available";
            // 
            // ProbeInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gb_prbParams);
            resources.ApplyResources(this, "$this");
            this.Name = "ProbeInfo";
            this.Load += new System.EventHandler(this.ProbeInfo_Load);
            this.gb_prbParams.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
