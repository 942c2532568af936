/*
 * Shows a read-only summary of a distance dimension command: its nominal distance and the two
 * features it is measured between. The constructor creates the controls, applies localized
 * captions and stores the command. The Load handler then fills the value labels from that command.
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
    public class DiemensionDistanceInfo : BaseCmdInfo
    {
        private GroupBox groupBox37;
        private Label lbl_distfeat2;
        private Label lbl_distfeat1;
        private Label label122;
        private GroupBox groupBox35;
        private Label lbl_distancenom;
        private Label label104;
        private Label label107;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private IContainer components = null;

        public DiemensionDistanceInfo()
        {
            this.InitializeComponent();
            this.InitialResourceString();
        }

        public DiemensionDistanceInfo(CommandDistance cmd, Point loc): base(loc)
        {
            this.InitializeComponent();
            this.InitialResourceString();
            this.m_cmd = cmd;
            this.AutoResize();
        }

        /// <summary>
        /// label122 is the only caption for the two feature labels, which sit in rows 0 and 1 of
        /// the value column. label107 heads the value column and, unlike the row captions, gets no
        /// colon.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.groupBox35.Text = StringRes.Form_Caption_Parameters;
            this.label104.Text = StringRes.PCD_NAME_DISTANCE + ":";
            this.label107.Text = StringRes.PCD_TIP_NOMINAL;
            this.groupBox37.Text = StringRes.Form_Caption_Properties;
            this.label122.Text = StringRes.PCD_DISTANCE_BETWEEN + ":";
        }

        /// <summary>
        /// The distance is a single scalar, so it goes through FormatValue rather than XYZToString,
        /// with the same FromMMToMM conversion. A non-matching or missing command leaves the labels
        /// unchanged.
        /// </summary>
        private void DiemensionDistanceInfo_Load(object sender, EventArgs e)
        {
            CommandDistance cmd = this.m_cmd as CommandDistance;
            GlobalManager manager=this.m_globalManager;

            if (cmd != null)
            {
                this.lbl_distancenom.Text = manager.FormatValue(cmd.NominalDistanceBetween, false,ConvertType.FromMMToMM);
                this.lbl_distfeat1.Text = cmd.FirstCommand.DisplayName;
                this.lbl_distfeat2.Text = cmd.SecondCommand.DisplayName;
            }
                
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Nếu true thì huỷ, nếu false thì ko huỷ</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose. The base class is
            // always given the call.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiemensionDistanceInfo));
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_distfeat2 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.lbl_distfeat1 = new System.Windows.Forms.Label();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label107 = new System.Windows.Forms.Label();
            this.lbl_distancenom = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox37.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox37, "groupBox37");
            this.groupBox37.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_distfeat2, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label122, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_distfeat1, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_distfeat2
            // 
            resources.ApplyResources(this.lbl_distfeat2, "lbl_distfeat2");
            this.lbl_distfeat2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_distfeat2.Name = "lbl_distfeat2";
            // 
            // label122
            // 
            resources.ApplyResources(this.label122, "label122");
            this.label122.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label122.Name = "label122";
            // 
            // lbl_distfeat1
            // 
            resources.ApplyResources(this.lbl_distfeat1, "lbl_distfeat1");
            this.lbl_distfeat1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_distfeat1.Name = "lbl_distfeat1";
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox35, "groupBox35");
            this.groupBox35.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label107, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_distancenom, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label104, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label107
            // 
            resources.ApplyResources(this.label107, "label107");
            this.label107.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label107.Name = "label107";
            // 
            // lbl_distancenom
            // 
            resources.ApplyResources(this.lbl_distancenom, "lbl_distancenom");
            this.lbl_distancenom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_distancenom.Name = "lbl_distancenom";
            // 
            // label104
            // 
            resources.ApplyResources(this.label104, "label104");
            this.label104.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label104.Name = "label104";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox37, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBox35, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // DiemensionDistanceInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "DiemensionDistanceInfo";
            this.Load += new System.EventHandler(this.DiemensionDistanceInfo_Load);
            this.groupBox37.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox35.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
