/*
 * Shows a read-only summary of a corner measurement command in the same two-group caption/value
 * layout as the cone view. The typed constructor stores the command after building and localizing
 * the controls. The Load handler then formats the command's nominal point, angles, side lengths,
 * work face and height.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Utilities;
using NCLiteCore;
using NCLiteCore.Commands;

namespace NCLiteUI.Forms.CommandInfo
{
    public class MeasureCornerInfo : BaseCmdInfo
    {
        public MeasureCornerInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }
        /// <summary>
        /// Controls must exist before InitialResourceString assigns their captions, so
        /// InitializeComponent runs first; m_cmd is stored before Load reads it.
        /// </summary>
        public MeasureCornerInfo(CommandCorner cmd, Point loc)
            : base(loc)
        {
            InitializeComponent();
            InitialResourceString();
            this.m_cmd = cmd;
            AutoResize();
        }
        /// <summary>
        /// label78 heads the value column, so unlike the row captions it gets no colon.
        /// </summary>
        protected override void InitialResourceString()
        {
            groupBox16.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label79.Text = GlobalResource.StringRes.PCD_POINT_LOCATION + ":";
            label76.Text = GlobalResource.StringRes.PCD_START_ANGLE + ":";
            label70.Text = GlobalResource.StringRes.PCD_CORNER_ANGLE + ":";
            label1.Text = GlobalResource.StringRes.PCD_MSG_PLANE_HEIGHT + ":";
            label78.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;
            groupBox15.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label51.Text = GlobalResource.StringRes.PCD_START_SIDE_LENGTH + ":";
            label55.Text = GlobalResource.StringRes.PCD_WORK_FACE + ":";
            label34.Text = GlobalResource.StringRes.PCD_END_SIDE_LENGTH + ":";

        }

        /// <summary>
        /// Returns early, leaving the designer text, when m_cmd is not a CommandFeature. The start
        /// side length comes from Offset1 and the end side length from Offset4. The start angle
        /// uses NominalAngleStart, while the corner angle uses NominalAngle.
        /// </summary>
        private void MeasureCornerInfo_Load(object sender, EventArgs e)
        {

            CommandFeature cmd = this.m_cmd as CommandFeature;
            if (cmd == null)
                return;
            GlobalManager gm = m_globalManager;

      
            lbl_cor_ptnom.Text = gm.XYZToString(cmd.NominalMeasurePoint, false);
            lbl_cor_sanom.Text = gm.FormatAngleValue(cmd.NominalAngleStart, true);
            lbl_cor_ianom.Text = gm.FormatAngleValue(cmd.NominalAngle, true);
            lbl_cor_ssl.Text = gm.FormatValue(cmd.Offset1, true);
            lbl_cor_esl.Text = gm.FormatValue(cmd.Offset4, true);
            lbl_cor_wf.Text = GlobalEnumToString.MeasureFaceToString[cmd.Face];
            // A referenced feature for the axis measurement replaces the numeric height with that
            // feature's reference string.
            lbl_cor_height.Text = (cmd.FeatureIsReferencedForAxisMeasurement) ? cmd.ReferencedFeatureForAxisMeasurement :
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
        /// The properties group is added to tableLayoutPanel3 before the parameters group, but the
        /// cell coordinates still put parameters in row 0 and properties in row 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureCornerInfo));
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_cor_esl = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lbl_cor_wf = new System.Windows.Forms.Label();
            this.lbl_cor_ssl = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_cor_ianom = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.lbl_cor_sanom = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.lbl_cor_ptnom = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_cor_height = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox15.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();

            this.groupBox15.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox15, "groupBox15");
            this.groupBox15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.TabStop = false;

            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_cor_esl, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label34, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cor_wf, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cor_ssl, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label55, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label51, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";

            resources.ApplyResources(this.lbl_cor_esl, "lbl_cor_esl");
            this.lbl_cor_esl.Name = "lbl_cor_esl";

            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";

            resources.ApplyResources(this.lbl_cor_wf, "lbl_cor_wf");
            this.lbl_cor_wf.Name = "lbl_cor_wf";

            resources.ApplyResources(this.lbl_cor_ssl, "lbl_cor_ssl");
            this.lbl_cor_ssl.Name = "lbl_cor_ssl";

            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";

            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";

            this.groupBox16.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox16, "groupBox16");
            this.groupBox16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.TabStop = false;

            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_cor_ianom, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label79, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cor_sanom, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label76, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cor_ptnom, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label70, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label78, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cor_height, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            resources.ApplyResources(this.lbl_cor_ianom, "lbl_cor_ianom");
            this.lbl_cor_ianom.Name = "lbl_cor_ianom";

            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";

            resources.ApplyResources(this.lbl_cor_sanom, "lbl_cor_sanom");
            this.lbl_cor_sanom.Name = "lbl_cor_sanom";

            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";

            resources.ApplyResources(this.lbl_cor_ptnom, "lbl_cor_ptnom");
            this.lbl_cor_ptnom.Name = "lbl_cor_ptnom";

            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";

            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";

            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            resources.ApplyResources(this.lbl_cor_height, "lbl_cor_height");
            this.lbl_cor_height.Name = "lbl_cor_height";

            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox15, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBox16, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "MeasureCornerInfo";
            this.Load += new System.EventHandler(this.MeasureCornerInfo_Load);
            this.groupBox15.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lbl_cor_esl;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label lbl_cor_ssl;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label lbl_cor_wf;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label lbl_cor_ianom;
        private System.Windows.Forms.Label lbl_cor_sanom;
        private System.Windows.Forms.Label lbl_cor_ptnom;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label79;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Outer grid and the only control added directly to this view.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel3;
        private Label label1;
        private Label lbl_cor_height;
    }
}
