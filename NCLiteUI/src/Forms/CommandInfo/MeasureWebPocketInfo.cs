/*
 * Shows the stored parameters of a web or pocket measurement command as read-only text. The
 * construction order is the same as the sphere panel: build the controls, localize the captions,
 * then store the command. On Load the whole control is resized to match panel_Groove. If m_cmd is
 * a CommandFeature, its values are then formatted into the value labels. The height row shows
 * either the name of a referenced feature or a formatted distance.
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
    public class MeasureWebPocketInfo : BaseCmdInfo
    {
        /// <summary>
        /// panel_Groove is added to Controls but holds no children here. Its resource-defined size
        /// is what MeasureWebPocketInfo_Load copies onto the whole control.
        /// </summary>
        private System.Windows.Forms.Panel panel_Groove;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lbl_gv_length;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lbl_gv_wf;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label lbl_gv_widthnom;
        private System.Windows.Forms.Label lbl_gv_vanom;
        private System.Windows.Forms.Label lbl_gv_ptnom;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// lbl_height sits in row 4 of tableLayoutPanel1, next to label4, which is captioned with
        /// the plane-height string.
        /// </summary>
        private Label lbl_height;
        private Label label4;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MeasureWebPocketInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        /// <summary>
        /// This constructor takes a CommandFeature directly, while the sphere panel takes a
        /// CommandSphere. Both store the command in m_cmd before AutoResize.
        /// </summary>
        public MeasureWebPocketInfo(CommandFeature cmd, Point loc)
            : base(loc)
        {
            InitializeComponent();
            InitialResourceString();
            m_cmd = cmd;
            AutoResize();
        }

        protected override void InitialResourceString()
        {
            groupBox14.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label75.Text = GlobalResource.StringRes.PCD_POINT_LOCATION + ":";
            label72.Text = GlobalResource.StringRes.PCD_VECTOR_ANGLE + ":";
            label71.Text = GlobalResource.StringRes.PCD_WIDTH + ":";
            label4.Text = GlobalResource.StringRes.PCD_MSG_PLANE_HEIGHT + ":";
            label74.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;

            groupBox13.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label35.Text = GlobalResource.StringRes.PCD_WORK_FACE + ":";
            label31.Text = GlobalResource.StringRes.PCD_LENGTH + ":";
        }

        private void MeasureWebPocketInfo_Load(object sender, System.EventArgs e)
        {
            CommandFeature cmdFeature = m_cmd as CommandFeature;
            GlobalManager gm = m_globalManager;

            // The resize happens before the null check, so it applies even when m_cmd is not a
            // CommandFeature. Load runs after the constructor's AutoResize call, so these
            // assignments set the size last.
            this.Width = panel_Groove.Width;
            this.Height = panel_Groove.Height;
            if (cmdFeature != null)
            {
                lbl_gv_ptnom.Text = gm.XYZToString(cmdFeature.NominalMeasurePoint, true);
                lbl_gv_vanom.Text = gm.FormatAngleValue(cmdFeature.Nominal2DDirectionAngle, true);
                lbl_gv_widthnom.Text = gm.FormatValue(cmdFeature.NominalWidth, true);
                lbl_gv_length.Text = gm.FormatValue(cmdFeature.PatternLength, true);
                lbl_gv_wf.Text = GlobalEnumToString.MeasureFaceToString[cmdFeature.Face];
                // When FeatureIsReferencedForAxisMeasurement is true, the label shows
                // ReferencedFeatureForAxisMeasurement as it stands. Otherwise it shows
                // Reporting3DDistance formatted through FormatValue.
                lbl_height.Text = cmdFeature.FeatureIsReferencedForAxisMeasurement ? cmdFeature.ReferencedFeatureForAxisMeasurement : gm.FormatValue(cmdFeature.Reporting3DDistance, true);
            }
        }

        #region [ IDisposable ]
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components field is never assigned in InitializeComponent, so the inner Dispose
            // call is skipped unless the field is set elsewhere.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureWebPocketInfo));
            this.panel_Groove = new System.Windows.Forms.Panel();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_gv_length = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lbl_gv_wf = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_height = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.lbl_gv_widthnom = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.lbl_gv_vanom = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.lbl_gv_ptnom = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox13.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Groove
            // 
            resources.ApplyResources(this.panel_Groove, "panel_Groove");
            this.panel_Groove.Name = "panel_Groove";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox13, "groupBox13");
            this.groupBox13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_gv_length, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label31, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_gv_wf, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label35, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_gv_length
            // 
            resources.ApplyResources(this.lbl_gv_length, "lbl_gv_length");
            this.lbl_gv_length.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_gv_length.Name = "lbl_gv_length";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label31.Name = "label31";
            // 
            // lbl_gv_wf
            // 
            resources.ApplyResources(this.lbl_gv_wf, "lbl_gv_wf");
            this.lbl_gv_wf.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_gv_wf.Name = "lbl_gv_wf";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label35.Name = "label35";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_height, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label75, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label72, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_gv_widthnom, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label71, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_gv_vanom, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label74, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_gv_ptnom, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lbl_height
            // 
            resources.ApplyResources(this.lbl_height, "lbl_height");
            this.lbl_height.Name = "lbl_height";
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label75.Name = "label75";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label72.Name = "label72";
            // 
            // lbl_gv_widthnom
            // 
            resources.ApplyResources(this.lbl_gv_widthnom, "lbl_gv_widthnom");
            this.lbl_gv_widthnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_gv_widthnom.Name = "lbl_gv_widthnom";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label71.Name = "label71";
            // 
            // lbl_gv_vanom
            // 
            resources.ApplyResources(this.lbl_gv_vanom, "lbl_gv_vanom");
            this.lbl_gv_vanom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_gv_vanom.Name = "lbl_gv_vanom";
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // lbl_gv_ptnom
            // 
            resources.ApplyResources(this.lbl_gv_ptnom, "lbl_gv_ptnom");
            this.lbl_gv_ptnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_gv_ptnom.Name = "lbl_gv_ptnom";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox14, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox13, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // MeasureWebPocketInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.panel_Groove);
            resources.ApplyResources(this, "$this");
            this.Name = "MeasureWebPocketInfo";
            this.Load += new System.EventHandler(this.MeasureWebPocketInfo_Load);
            this.groupBox13.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
