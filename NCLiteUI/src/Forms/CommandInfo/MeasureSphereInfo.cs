/*
 * Shows the stored parameters of a sphere measurement command as read-only text. The constructor
 * builds the designer controls, then InitialResourceString replaces their captions with localized
 * strings, then the command is stored in m_cmd. When the control loads, MeasureSphereInfo_Load
 * casts m_cmd to CommandFeature and writes the formatted values into the value labels. If the cast
 * fails, those labels keep their designer text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NCLiteCore;
using NCLiteCore.Commands;
using Utilities;

namespace NCLiteUI.Forms.CommandInfo
{
    public class MeasureSphereInfo : BaseCmdInfo
    {
        /// <summary>
        /// groupBox18 (parameters) and groupBox17 (properties) each hold a two-column table of
        /// caption labels and lbl_sph_* value labels; tableLayoutPanel3 stacks the two groups.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label lbl_sph_ula;
        private System.Windows.Forms.Label lbl_sph_wf;
        private System.Windows.Forms.Label lbl_sph_lla;
        private System.Windows.Forms.Label lbl_sph_np;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Label lbl_sph_diamnom;
        private System.Windows.Forms.Label lbl_sph_ptnom;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MeasureSphereInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        /// <summary>
        /// InitializeComponent must run before InitialResourceString, which writes to the controls
        /// it creates. m_cmd is assigned here, before Load fires and reads it. The parameterless
        /// constructor does not assign m_cmd.
        /// </summary>
        public MeasureSphereInfo(CommandSphere cmd, Point loc)
            : base(loc)
        {
            InitializeComponent();
            InitialResourceString();
            m_cmd = cmd;
            AutoResize();
        }

        /// <summary>
        /// Captions are set in code after the designer has applied its resource text, so these
        /// strings replace that text.
        /// </summary>
        protected override void InitialResourceString()
        {
            groupBox18.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label86.Text = GlobalResource.StringRes.PCD_MSG_CENTER + ":";
            label83.Text = GlobalResource.StringRes.PCD_MSG_DIAMETER + ":";
            label85.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;

            groupBox17.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label61.Text = GlobalResource.StringRes.PCD_NUM_OF_POINTS;
            label59.Text = GlobalResource.StringRes.Form_Caption_Lower_Level_Angle;
            label56.Text = GlobalResource.StringRes.PCD_WORK_FACE + ":";
            label44.Text = GlobalResource.StringRes.Form_Caption_Upper_Level_Angle + ":";
        }

        /// <summary>
        /// Runs from the Load event wired in InitializeComponent. Levels[0] fills the lower-level
        /// angle and Levels[1] the upper one, so Levels needs at least two entries. Face must be a
        /// key of MeasureFaceToString for the lookup to succeed.
        /// </summary>
        private void MeasureSphereInfo_Load(object sender, System.EventArgs e)
        {
            CommandFeature cmdFeature = m_cmd as CommandFeature;
            GlobalManager gm = m_globalManager;
            if (cmdFeature != null)
            {
                lbl_sph_ptnom.Text = gm.XYZToString(cmdFeature.NominalMeasurePoint, true);
                lbl_sph_diamnom.Text = gm.FormatValue(cmdFeature.NominalDiameter, false);
                lbl_sph_np.Text = cmdFeature.PointsToMeasure.ToString();
                lbl_sph_lla.Text = gm.FormatAngleValue(cmdFeature.Levels[0], true);
                lbl_sph_ula.Text = gm.FormatAngleValue(cmdFeature.Levels[1], true);
                lbl_sph_wf.Text = GlobalEnumToString.MeasureFaceToString[cmdFeature.Face];
            }
        }

        #region [ IDisposable ]
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch does
            // nothing unless the field is assigned elsewhere.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureSphereInfo));
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_sph_ula = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.lbl_sph_wf = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lbl_sph_lla = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lbl_sph_np = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label86 = new System.Windows.Forms.Label();
            this.lbl_sph_diamnom = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.lbl_sph_ptnom = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox17.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox17, "groupBox17");
            this.groupBox17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_sph_ula, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label61, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_sph_wf, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label44, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label59, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_sph_lla, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label56, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbl_sph_np, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_sph_ula
            // 
            resources.ApplyResources(this.lbl_sph_ula, "lbl_sph_ula");
            this.lbl_sph_ula.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_sph_ula.Name = "lbl_sph_ula";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label61.Name = "label61";
            // 
            // lbl_sph_wf
            // 
            resources.ApplyResources(this.lbl_sph_wf, "lbl_sph_wf");
            this.lbl_sph_wf.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_sph_wf.Name = "lbl_sph_wf";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label44.Name = "label44";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label59.Name = "label59";
            // 
            // lbl_sph_lla
            // 
            resources.ApplyResources(this.lbl_sph_lla, "lbl_sph_lla");
            this.lbl_sph_lla.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_sph_lla.Name = "lbl_sph_lla";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label56.Name = "label56";
            // 
            // lbl_sph_np
            // 
            resources.ApplyResources(this.lbl_sph_np, "lbl_sph_np");
            this.lbl_sph_np.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_sph_np.Name = "lbl_sph_np";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox18, "groupBox18");
            this.groupBox18.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label86, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_sph_diamnom, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label83, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label85, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_sph_ptnom, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label86.Name = "label86";
            // 
            // lbl_sph_diamnom
            // 
            resources.ApplyResources(this.lbl_sph_diamnom, "lbl_sph_diamnom");
            this.lbl_sph_diamnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_sph_diamnom.Name = "lbl_sph_diamnom";
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label83.Name = "label83";
            // 
            // label85
            // 
            resources.ApplyResources(this.label85, "label85");
            this.label85.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label85.Name = "label85";
            // 
            // lbl_sph_ptnom
            // 
            resources.ApplyResources(this.lbl_sph_ptnom, "lbl_sph_ptnom");
            this.lbl_sph_ptnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_sph_ptnom.Name = "lbl_sph_ptnom";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox18, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox17, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // MeasureSphereInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "MeasureSphereInfo";
            this.Load += new System.EventHandler(this.MeasureSphereInfo_Load);
            this.groupBox17.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
