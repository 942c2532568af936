/*
 * Shows a read-only summary of a cone measurement command as caption/value label pairs in two
 * groups: nominal parameters and sampling properties. Each constructor builds the controls and
 * swaps in localized captions, and the typed one then stores the command. Values are filled in
 * only when Load fires, using m_globalManager's formatting methods.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Utilities;
using Kinematics;
using NCLiteCore;
using NCLiteCore.Commands;
namespace NCLiteUI.Forms.CommandInfo
{
    public class MeasureConeInfo : BaseCmdInfo
    {
        public MeasureConeInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }
        /// <summary>
        /// InitializeComponent must come first, because InitialResourceString writes to the labels
        /// it creates; m_cmd is set here so the Load handler can read it later.
        /// </summary>
        public MeasureConeInfo(CommandCone cmd, Point loc)
            : base(loc)
        {
            InitializeComponent();
            InitialResourceString();
            this.m_cmd = cmd;

            AutoResize();

        }
        /// <summary>
        /// Overwrites the captions that ApplyResources set; label68 gets no colon because it heads
        /// the value column rather than naming a row.
        /// </summary>
        protected override void InitialResourceString()
        {
            groupBox12.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label69.Text = GlobalResource.StringRes.PCD_MSG_CENTER + ":";
            label65.Text = GlobalResource.StringRes.PCD_HALF_ANGLE + ":";
            label66.Text = GlobalResource.StringRes.PCD_VECTOR_ANGLE1 + ":";
            label64.Text = GlobalResource.StringRes.PCD_VECTOR_ANGLE2 + ":";
            label4.Text = GlobalResource.StringRes.PCD_MSG_PLANE_HEIGHT + ":";
            label68.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;
            groupBox11.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label54.Text = GlobalResource.StringRes.PCD_TOP_LEVEL + ":";
            label43.Text = GlobalResource.StringRes.PCD_START_ANGLE + ":";
            label37.Text = GlobalResource.StringRes.PCD_WORK_FACE + ":";
            label52.Text = GlobalResource.StringRes.PCD_NUMBER_OF_LEVELS + ":";
            label25.Text = GlobalResource.StringRes.PCD_POINTS_PER_LEVEL + ":";
            label19.Text = GlobalResource.StringRes.PCD_BOTTOM_LEVEL + ":";
            label23.Text = GlobalResource.StringRes.PCD_END_ANGLE + ":";
        }

        /// <summary>
        /// A command that is not a CommandFeature, null included, returns early and leaves the
        /// designer text in place. Paired arrays fill two rows each: Levels[0] is shown as the
        /// bottom level and Levels[1] as the top, and Sweeps[0] as the start angle and Sweeps[1] as
        /// the end.
        /// </summary>
        private void MeasureConeInfo_Load(object sender, EventArgs e)
        {
            CommandFeature cmd = this.m_cmd as CommandFeature;
            if (cmd == null)
                return;
            GlobalManager gm = m_globalManager;

            lbl_cone_cennom.Text = gm.XYZToString(cmd.NominalMeasurePoint, false);
            lbl_cone_hanom.Text = gm.FormatAngleValue(cmd.NominalAngle, true);
            lbl_cone_va1nom.Text = gm.FormatAngleValue(cmd.NominalVectorAngles[0], true);
            lbl_cone_va2nom.Text = gm.FormatAngleValue(cmd.NominalVectorAngles[1], true);
            lbl_cone_tl.Text = gm.FormatValue(cmd.Levels[1], true);
            lbl_cone_bl.Text = gm.FormatValue(cmd.Levels[0], true);
            lbl_cone_pl.Text = cmd.PointsPerLevel.ToString();
            lbl_cone_nl.Text = cmd.NumberLevels.ToString();
            lbl_cone_sa.Text = gm.FormatAngleValue(cmd.Sweeps[0], true);
            lbl_cone_ea.Text = gm.FormatAngleValue(cmd.Sweeps[1], true);
            lbl_cone_wf.Text = GlobalEnumToString.MeasureFaceToString[cmd.Face];

            // If the axis measurement refers to another feature, that reference string is shown as
            // is instead of a formatted Reporting3DDistance.
            lbl_height.Text = (cmd.FeatureIsReferencedForAxisMeasurement) ? cmd.ReferencedFeatureForAxisMeasurement :
                gm.FormatValue(cmd.Reporting3DDistance, true);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the parameters group (row 0) above the properties group (row 1) in
        /// tableLayoutPanel3, with layout suspended until all controls are added. Subscribing Load
        /// here is what makes MeasureConeInfo_Load run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureConeInfo));
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label54 = new System.Windows.Forms.Label();
            this.lbl_cone_pl = new System.Windows.Forms.Label();
            this.lbl_cone_wf = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lbl_cone_sa = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lbl_cone_tl = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbl_cone_ea = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl_cone_bl = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lbl_cone_nl = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_height = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.lbl_cone_va2nom = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.lbl_cone_va1nom = new System.Windows.Forms.Label();
            this.lbl_cone_cennom = new System.Windows.Forms.Label();
            this.lbl_cone_hanom = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox11.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();

            this.groupBox11.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;

            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label54, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cone_pl, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cone_wf, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label25, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cone_sa, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label43, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cone_tl, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label37, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label23, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cone_ea, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label19, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cone_bl, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label52, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cone_nl, 1, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";

            resources.ApplyResources(this.label54, "label54");
            this.label54.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label54.Name = "label54";

            resources.ApplyResources(this.lbl_cone_pl, "lbl_cone_pl");
            this.lbl_cone_pl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_pl.Name = "lbl_cone_pl";

            resources.ApplyResources(this.lbl_cone_wf, "lbl_cone_wf");
            this.lbl_cone_wf.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_wf.Name = "lbl_cone_wf";

            resources.ApplyResources(this.label25, "label25");
            this.label25.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label25.Name = "label25";

            resources.ApplyResources(this.lbl_cone_sa, "lbl_cone_sa");
            this.lbl_cone_sa.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_sa.Name = "lbl_cone_sa";

            resources.ApplyResources(this.label43, "label43");
            this.label43.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label43.Name = "label43";

            resources.ApplyResources(this.lbl_cone_tl, "lbl_cone_tl");
            this.lbl_cone_tl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_tl.Name = "lbl_cone_tl";

            resources.ApplyResources(this.label37, "label37");
            this.label37.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label37.Name = "label37";

            resources.ApplyResources(this.label23, "label23");
            this.label23.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label23.Name = "label23";

            resources.ApplyResources(this.lbl_cone_ea, "lbl_cone_ea");
            this.lbl_cone_ea.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_ea.Name = "lbl_cone_ea";

            resources.ApplyResources(this.label19, "label19");
            this.label19.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label19.Name = "label19";

            resources.ApplyResources(this.lbl_cone_bl, "lbl_cone_bl");
            this.lbl_cone_bl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_bl.Name = "lbl_cone_bl";

            resources.ApplyResources(this.label52, "label52");
            this.label52.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label52.Name = "label52";

            resources.ApplyResources(this.lbl_cone_nl, "lbl_cone_nl");
            this.lbl_cone_nl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_nl.Name = "lbl_cone_nl";

            this.groupBox12.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;

            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_height, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label64, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label66, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label65, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label68, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cone_va2nom, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label69, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cone_va1nom, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cone_cennom, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cone_hanom, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            resources.ApplyResources(this.lbl_height, "lbl_height");
            this.lbl_height.Name = "lbl_height";

            resources.ApplyResources(this.label64, "label64");
            this.label64.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label64.Name = "label64";

            resources.ApplyResources(this.label66, "label66");
            this.label66.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label66.Name = "label66";

            resources.ApplyResources(this.label65, "label65");
            this.label65.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label65.Name = "label65";

            resources.ApplyResources(this.label68, "label68");
            this.label68.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label68.Name = "label68";

            resources.ApplyResources(this.lbl_cone_va2nom, "lbl_cone_va2nom");
            this.lbl_cone_va2nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_va2nom.Name = "lbl_cone_va2nom";

            resources.ApplyResources(this.label69, "label69");
            this.label69.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label69.Name = "label69";

            resources.ApplyResources(this.lbl_cone_va1nom, "lbl_cone_va1nom");
            this.lbl_cone_va1nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_va1nom.Name = "lbl_cone_va1nom";

            resources.ApplyResources(this.lbl_cone_cennom, "lbl_cone_cennom");
            this.lbl_cone_cennom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_cennom.Name = "lbl_cone_cennom";

            resources.ApplyResources(this.lbl_cone_hanom, "lbl_cone_hanom");
            this.lbl_cone_hanom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cone_hanom.Name = "lbl_cone_hanom";

            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox12, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox11, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "MeasureConeInfo";
            this.Load += new System.EventHandler(this.MeasureConeInfo_Load);
            this.groupBox11.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lbl_cone_ea;
        private System.Windows.Forms.Label lbl_cone_bl;
        private System.Windows.Forms.Label lbl_cone_pl;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lbl_cone_wf;
        private System.Windows.Forms.Label lbl_cone_sa;
        private System.Windows.Forms.Label lbl_cone_nl;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lbl_cone_tl;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label lbl_cone_va2nom;
        private System.Windows.Forms.Label lbl_cone_hanom;
        private System.Windows.Forms.Label lbl_cone_va1nom;
        private System.Windows.Forms.Label lbl_cone_cennom;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Holds two caption/value column pairs, so in row 0 the top level sits in columns 0–1 and
        /// the bottom level in columns 2–3.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label52;
        private Label lbl_height;
        private Label label4;

    }
}
