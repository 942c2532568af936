/*
 * Shows a read-only summary of a cylinder measurement command in a popup built on BaseCmdInfo. The
 * constructor builds the controls, replaces their captions with localized strings and stores the
 * command. When the form's Load event fires, MeasureCylinderInfo_Load reads the command's nominal
 * geometry and sampling settings and writes them into value labels, formatted through the shared
 * GlobalManager. The layout stacks a parameters group above a properties group, and each group is
 * a table of caption and value labels.
 */
#region Using Directives

using System;

using System.Drawing;
using System.Windows.Forms;

using NCLiteCore;
using NCLiteCore.Commands;
using Utilities;

#endregion

namespace NCLiteUI.Forms.CommandInfo
{
    /// <summary>
    /// Each caption label sits beside a value label. InitialResourceString sets the captions and
    /// the Load handler sets the values.
    /// </summary>
    public class MeasureCylinderInfo : BaseCmdInfo
    {
        #region Form Fields

        private GroupBox groupBox9;
        private Label label10;
        private Label label38;
        private Label label17;
        private Label lbl_cy_ea;
        private Label lbl_cy_bl;
        private Label lbl_cy_pl;
        private Label label24;
        private Label label36;
        private Label lbl_cy_wf;
        private Label lbl_cy_sa;
        private Label label30;
        private Label lbl_cy_nl;
        private Label label32;
        private Label lbl_cy_tl;
        private GroupBox groupBox10;
        private Label lbl_cylinder_va2nom;
        private Label lbl_cylinder_diamnom;
        private Label lbl_cylinder_va1nom;
        private Label lbl_cylinder_centernom;
        private Label label48;
        private Label label45;
        private Label label50;
        private Label label46;
        private Label label49;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lbl_height;
        private Label label4;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Contructors

        /// <summary>
        /// This constructor does not assign m_cmd, so unless the base sets it, the Load handler's
        /// null check skips filling and the value labels keep their designer text.
        /// </summary>
        public MeasureCylinderInfo()
        {
            this.InitializeComponent();
            this.InitialResourceString();
        }


        /// <summary> Constructor takes in the command and location for this PopUpWindow
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="loc"></param>
        public MeasureCylinderInfo(CommandCylinder cmd, Point loc)
            : base(loc)
        {
            // InitializeComponent must come first because it creates the labels that
            // InitialResourceString writes to. Running InitialResourceString afterwards lets the
            // localized captions replace the text loaded by ApplyResources.
            this.InitializeComponent();
            this.InitialResourceString();
            // The command is stored here, before the form is shown, so the Load handler that runs
            // later can read it.
            m_cmd = cmd;

            this.AutoResize();
        }
        #endregion      

        #region Protected Methods

        protected override void InitialResourceString()
        {
            groupBox10.Text = GlobalResource.StringRes.Form_Caption_Parameters;

            label49.Text = GlobalResource.StringRes.PCD_MSG_CENTER + ":";
            label50.Text = GlobalResource.StringRes.PCD_MSG_DIAMETER + ":";
            label46.Text = GlobalResource.StringRes.PCD_VECTOR_ANGLE1 + ":";
            label45.Text = GlobalResource.StringRes.PCD_VECTOR_ANGLE2 + ":";
            label4.Text = GlobalResource.StringRes.PCD_MSG_PLANE_HEIGHT + ":";

            // The nominal column heading gets no trailing colon, unlike the field captions.
            label48.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;

            groupBox9.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label32.Text = GlobalResource.StringRes.PCD_TOP_LEVEL + ":";
            label36.Text = GlobalResource.StringRes.PCD_START_ANGLE + ":";
            label24.Text = GlobalResource.StringRes.PCD_WORK_FACE + ":";
            label30.Text = GlobalResource.StringRes.PCD_NUMBER_OF_LEVELS + ":";
            label17.Text = GlobalResource.StringRes.PCD_POINTS_PER_LEVEL + ":";
            label10.Text = GlobalResource.StringRes.PCD_BOTTOM_LEVEL + ":";
            label38.Text = GlobalResource.StringRes.PCD_END_ANGLE + ":";

        }

        #endregion

        #region Event Handlers

        private void MeasureCylinderInfo_Load(object sender, EventArgs e)
        {
            // The as cast yields null for any command that is not a CommandFeature, and then every
            // value label is left unchanged.
            CommandFeature cmd = m_cmd as CommandFeature;

            GlobalManager gm = m_globalManager;

            if (cmd != null)
            {

                lbl_cylinder_centernom.Text = gm.XYZToString(cmd.NominalMeasurePoint, false);
                lbl_cylinder_diamnom.Text = gm.FormatValue(cmd.NominalDiameter, false);
                lbl_cylinder_va1nom.Text = gm.FormatAngleValue(cmd.NominalVectorAngles[0], false);
                lbl_cylinder_va2nom.Text = gm.FormatAngleValue(cmd.NominalVectorAngles[1], false);

                // Levels[1] fills the top-level label and Levels[0] fills the bottom-level label.
                lbl_cy_tl.Text = gm.FormatValue(cmd.Levels[1], false);
                lbl_cy_bl.Text = gm.FormatValue(cmd.Levels[0], false);
                lbl_cy_pl.Text = cmd.PointsPerLevel.ToString();
                lbl_cy_nl.Text = cmd.NumberLevels.ToString();
                // Sweeps[0] fills the start angle and Sweeps[1] the end angle, and both use the
                // angle formatter rather than FormatValue.
                lbl_cy_sa.Text = gm.FormatAngleValue(cmd.Sweeps[0], false);
                lbl_cy_ea.Text = gm.FormatAngleValue(cmd.Sweeps[1], false);
                lbl_cy_wf.Text = GlobalEnumToString.MeasureFaceToString[cmd.Face];


                // The height row shows either the referenced feature as raw text or the formatted
                // Reporting3DDistance, never both.
                if (cmd.FeatureIsReferencedForAxisMeasurement)
                {
                    lbl_height.Text = cmd.ReferencedFeatureForAxisMeasurement;
                }
                else
                {
                    lbl_height.Text = gm.FormatValue(cmd.Reporting3DDistance, false);
                }
            }
        }


        #endregion

        #region Designer Methods

        /// <summary>
        /// The designer component container is disposed only on explicit disposal, and the base
        /// then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer-generated setup with layout suspended. It places each control by (column, row)
        /// in nested tables, applies sizes and text from the form's resources, and hooks the Load
        /// handler last.
        /// </summary>
        void InitializeComponent() {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureCylinderInfo));
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label38 = new System.Windows.Forms.Label();
            this.lbl_cy_ea = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_cy_tl = new System.Windows.Forms.Label();
            this.lbl_cy_bl = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbl_cy_sa = new System.Windows.Forms.Label();
            this.lbl_cy_wf = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lbl_cy_pl = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lbl_cy_nl = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_height = new System.Windows.Forms.Label();
            this.lbl_cylinder_va2nom = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lbl_cylinder_va1nom = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lbl_cylinder_diamnom = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lbl_cylinder_centernom = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox9.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label38, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cy_ea, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label32, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cy_tl, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cy_bl, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label36, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label17, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cy_sa, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cy_wf, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.label24, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cy_pl, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label30, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbl_cy_nl, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label38.Name = "label38";
            // 
            // lbl_cy_ea
            // 
            resources.ApplyResources(this.lbl_cy_ea, "lbl_cy_ea");
            this.lbl_cy_ea.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cy_ea.Name = "lbl_cy_ea";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label32.Name = "label32";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Name = "label10";
            // 
            // lbl_cy_tl
            // 
            resources.ApplyResources(this.lbl_cy_tl, "lbl_cy_tl");
            this.lbl_cy_tl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cy_tl.Name = "lbl_cy_tl";
            // 
            // lbl_cy_bl
            // 
            resources.ApplyResources(this.lbl_cy_bl, "lbl_cy_bl");
            this.lbl_cy_bl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cy_bl.Name = "lbl_cy_bl";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label36.Name = "label36";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label17.Name = "label17";
            // 
            // lbl_cy_sa
            // 
            resources.ApplyResources(this.lbl_cy_sa, "lbl_cy_sa");
            this.lbl_cy_sa.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cy_sa.Name = "lbl_cy_sa";
            // 
            // lbl_cy_wf
            // 
            resources.ApplyResources(this.lbl_cy_wf, "lbl_cy_wf");
            this.lbl_cy_wf.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cy_wf.Name = "lbl_cy_wf";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label24.Name = "label24";
            // 
            // lbl_cy_pl
            // 
            resources.ApplyResources(this.lbl_cy_pl, "lbl_cy_pl");
            this.lbl_cy_pl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cy_pl.Name = "lbl_cy_pl";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label30.Name = "label30";
            // 
            // lbl_cy_nl
            // 
            resources.ApplyResources(this.lbl_cy_nl, "lbl_cy_nl");
            this.lbl_cy_nl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cy_nl.Name = "lbl_cy_nl";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_height, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cylinder_va2nom, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label48, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cylinder_va1nom, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label45, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cylinder_diamnom, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label49, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label46, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_cylinder_centernom, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label50, 0, 2);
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
            // lbl_cylinder_va2nom
            // 
            resources.ApplyResources(this.lbl_cylinder_va2nom, "lbl_cylinder_va2nom");
            this.lbl_cylinder_va2nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cylinder_va2nom.Name = "lbl_cylinder_va2nom";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label48.Name = "label48";
            // 
            // lbl_cylinder_va1nom
            // 
            resources.ApplyResources(this.lbl_cylinder_va1nom, "lbl_cylinder_va1nom");
            this.lbl_cylinder_va1nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cylinder_va1nom.Name = "lbl_cylinder_va1nom";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label45.Name = "label45";
            // 
            // lbl_cylinder_diamnom
            // 
            resources.ApplyResources(this.lbl_cylinder_diamnom, "lbl_cylinder_diamnom");
            this.lbl_cylinder_diamnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cylinder_diamnom.Name = "lbl_cylinder_diamnom";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label49.Name = "label49";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label46.Name = "label46";
            // 
            // lbl_cylinder_centernom
            // 
            resources.ApplyResources(this.lbl_cylinder_centernom, "lbl_cylinder_centernom");
            this.lbl_cylinder_centernom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_cylinder_centernom.Name = "lbl_cylinder_centernom";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label50.Name = "label50";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox10, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupBox9, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // MeasureCylinderInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "MeasureCylinderInfo";
            this.Load += new System.EventHandler(this.MeasureCylinderInfo_Load);
            this.groupBox9.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
