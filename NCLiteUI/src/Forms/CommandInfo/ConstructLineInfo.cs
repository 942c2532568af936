/*
 * Shows a read-only summary of a constructed line command: its nominal start point, two nominal
 * direction angles and the two features it is built from. The constructor builds the designer
 * controls first and then replaces the captions with localized text from StringRes. The command is
 * kept in the inherited m_cmd field. When the Load event fires, the handler reads that command and
 * formats its values into the value labels through the inherited global manager.
 */
using GlobalResource;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;

namespace NCLiteUI.Forms.CommandInfo
{
    public class ConstructLineInfo : BaseCmdInfo
    {
        private GroupBox groupBox31;
        private Label label106;
        private Label lbl_secondFeat;
        private Label lbl_firstFeat;
        private GroupBox groupBox32;
        private Label lbl_vanom;
        private Label lbl_lineStartNom;
        private Label label116;
        private Label label118;
        private Label label119;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label2;
        private Label lbl_vbnom;
        private IContainer components = null;

        public ConstructLineInfo()
        {
            this.InitializeComponent();
            this.InitialResourceString();
        }

        /// <summary>
        /// This must run after InitializeComponent, because every label it sets is created there.
        /// The colon is added here rather than taken from the resource string. label106 is the only
        /// caption for both feature labels, which sit in rows 0 and 1 of the value column.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.groupBox32.Text = StringRes.Form_Caption_Parameters;
            this.label119.Text = StringRes.PCD_LINE_START + ":";
            this.label116.Text = StringRes.PCD_NORMAL_ANGLE1 + ":";
            this.label2.Text = StringRes.PCD_NORMAL_ANGLE2 + ":";
            this.label118.Text = StringRes.PCD_TIP_NOMINAL;
            this.groupBox31.Text = StringRes.Form_Caption_Properties;
            this.label106.Text = StringRes.PCD_CONSTRUCTED_BY + ":";
        }

        /// <summary>
        /// The command is stored before the Load event can fire, so the handler finds it. The
        /// parameterless constructor does not assign m_cmd.
        /// </summary>
        public ConstructLineInfo(CommandConstructLine cmd, Point loc): base(loc)
        {
            this.InitializeComponent();
            this.InitialResourceString();
            this.m_cmd = cmd;
            this.AutoResize();
        }

        /// <summary>
        /// InitializeComponent wires this handler to Load. The as-cast gives null when m_cmd is
        /// unset or holds another command type, and then no label changes. Only the first two
        /// entries of Nominal3DDirectionAngles are shown, one in each angle row.
        /// </summary>
        private void ConstructLineInfo_Load(object sender, EventArgs e)
        {
            CommandConstructLine cmd = this.m_cmd as CommandConstructLine;
            GlobalManager manager =this.m_globalManager;

            if (cmd != null)
            {
                this.lbl_lineStartNom.Text = manager.XYZToString(cmd.NominalMeasurePoint, true,ConvertType.FromMMToMM);
                this.lbl_vanom.Text = manager.FormatAngleValue(cmd.Nominal3DDirectionAngles[0], false);
                this.lbl_vbnom.Text = manager.FormatAngleValue(cmd.Nominal3DDirectionAngles[1], false);

                this.lbl_firstFeat.Text = cmd.FirstCommand.DisplayName;
                this.lbl_secondFeat.Text = cmd.SecondCommand.DisplayName;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Nếu true thì huỷ, nếu false thì ko huỷ</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructLineInfo));
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_secondFeat = new System.Windows.Forms.Label();
            this.lbl_firstFeat = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_vbnom = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.lbl_vanom = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.lbl_lineStartNom = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox31.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox31, "groupBox31");
            this.groupBox31.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_secondFeat, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_firstFeat, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label106, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_secondFeat
            // 
            resources.ApplyResources(this.lbl_secondFeat, "lbl_secondFeat");
            this.lbl_secondFeat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_secondFeat.Name = "lbl_secondFeat";
            // 
            // lbl_firstFeat
            // 
            resources.ApplyResources(this.lbl_firstFeat, "lbl_firstFeat");
            this.lbl_firstFeat.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_firstFeat.Name = "lbl_firstFeat";
            // 
            // label106
            // 
            resources.ApplyResources(this.label106, "label106");
            this.label106.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label106.Name = "label106";
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox32, "groupBox32");
            this.groupBox32.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_vbnom, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label116, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_vanom, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label119, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_lineStartNom, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label118, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Name = "label2";
            // 
            // lbl_vbnom
            // 
            resources.ApplyResources(this.lbl_vbnom, "lbl_vbnom");
            this.lbl_vbnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_vbnom.Name = "lbl_vbnom";
            // 
            // label116
            // 
            resources.ApplyResources(this.label116, "label116");
            this.label116.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label116.Name = "label116";
            // 
            // lbl_vanom
            // 
            resources.ApplyResources(this.lbl_vanom, "lbl_vanom");
            this.lbl_vanom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_vanom.Name = "lbl_vanom";
            // 
            // label119
            // 
            resources.ApplyResources(this.label119, "label119");
            this.label119.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label119.Name = "label119";
            // 
            // lbl_lineStartNom
            // 
            resources.ApplyResources(this.lbl_lineStartNom, "lbl_lineStartNom");
            this.lbl_lineStartNom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_lineStartNom.Name = "lbl_lineStartNom";
            // 
            // label118
            // 
            resources.ApplyResources(this.label118, "label118");
            this.label118.Name = "label118";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox32, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox31, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ConstructLineInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "ConstructLineInfo";
            this.Load += new System.EventHandler(this.ConstructLineInfo_Load);
            this.groupBox31.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox32.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
