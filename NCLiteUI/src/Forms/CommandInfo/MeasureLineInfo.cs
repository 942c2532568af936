/*
 * Shows a read-only summary of a line measurement command in a popup built on BaseCmdInfo, in the
 * same way as the cylinder popup. The constructor builds the controls, localizes the captions and
 * stores the command. MeasureLineInfo_Load later fills the value labels from the command through
 * GlobalManager formatting. A parameters group (start point, direction angle, height) sits above a
 * properties group (point count, work face, length).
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
    /// The caption labels are filled by InitialResourceString and the paired value labels by the
    /// Load handler.
    /// </summary>
    public class MeasureLineInfo : BaseCmdInfo
    {

        #region Form Fields

        private GroupBox groupBox7;
        private Label label9;
        private Label lbl_line_length;
        private Label label21;
        private Label lbl_line_workface;
        private Label label29;
        private Label lbl_line_pointsnum;
        private GroupBox groupBox8;
        private Label lbl_line_vanom;
        private Label lbl_line_startnom;
        private Label label39;
        private Label label41;
        private Label label42;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lbl_height;
        private Label label4;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Contructors

        /// <summary>
        /// This constructor does not assign m_cmd, so unless the base sets it, the Load handler
        /// leaves the value labels as designed.
        /// </summary>
        public MeasureLineInfo()
        {
            this.InitializeComponent();
            this.InitialResourceString();
        }

        /// <summary> Constructor takes in command and location for the PopUpBox
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="loc"></param>
        public MeasureLineInfo(CommandLine cmd, Point loc)
            : base(loc)
        {
            // The controls must exist before their captions are set, and setting the captions
            // afterwards keeps the localized text over the resource text.
            this.InitializeComponent();
            this.InitialResourceString();
            m_cmd = cmd;

            this.AutoResize();
        }
        #endregion

        #region Protected Methods

        protected override void InitialResourceString()
        {
            groupBox8.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label42.Text = GlobalResource.StringRes.PCD_LINE_START + ":";
            label39.Text = GlobalResource.StringRes.PCD_VECTOR_ANGLE + ":";
            label4.Text = GlobalResource.StringRes.PCD_MSG_PLANE_HEIGHT + ":";
            label41.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;

            groupBox7.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label29.Text = GlobalResource.StringRes.PCD_NUM_OF_POINTS;
            label21.Text = GlobalResource.StringRes.PCD_WORK_FACE + ":";
            label9.Text = GlobalResource.StringRes.PCD_LENGTH + ":";
        }

        #endregion

        #region Event Handlers

        private void MeasureLineInfo_Load(object sender, EventArgs e)
        {
            // A command that is not a CommandFeature casts to null, and nothing is filled in.
            CommandFeature pat = m_cmd as CommandFeature;

            GlobalManager gm = m_globalManager;

            if (pat != null)
            {

                lbl_line_startnom.Text = gm.XYZToString(pat.NominalMeasurePoint, false);
                // Only a single 2D direction angle is shown here, unlike the two vector angles in
                // the cylinder popup.
                lbl_line_vanom.Text = gm.FormatAngleValue(pat.Nominal2DDirectionAngle, false);
                lbl_line_length.Text = gm.FormatValue(pat.PatternLength, false);

                // The point count is shown with plain ToString, without the length or angle
                // formatting.
                lbl_line_pointsnum.Text = pat.PointsToMeasure.ToString();
                lbl_line_workface.Text = GlobalEnumToString.MeasureFaceToString[pat.Face];


                // The height row shows either the referenced feature as raw text or the formatted
                // 3D distance.
                if (pat.FeatureIsReferencedForAxisMeasurement)
                {
                    lbl_height.Text = pat.ReferencedFeatureForAxisMeasurement;
                }
                else
                {
                    lbl_height.Text = gm.FormatValue(pat.Reporting3DDistance, false);
                }

            }
        }


        #endregion

        #region Designer Code

        /// <summary>
        /// Disposes the designer container only when disposing explicitly, then defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer-generated setup. It creates the controls with layout suspended, places them by
        /// (column, row), applies the form's resources and wires the Load handler.
        /// </summary>
        void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureLineInfo));
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_line_length = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_line_pointsnum = new System.Windows.Forms.Label();
            this.lbl_line_workface = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_height = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lbl_line_vanom = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.lbl_line_startnom = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_line_length, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label9, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbl_line_pointsnum, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_line_workface, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label21, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label29, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_line_length
            // 
            resources.ApplyResources(this.lbl_line_length, "lbl_line_length");
            this.lbl_line_length.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_line_length.Name = "lbl_line_length";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label9.Name = "label9";
            // 
            // lbl_line_pointsnum
            // 
            resources.ApplyResources(this.lbl_line_pointsnum, "lbl_line_pointsnum");
            this.lbl_line_pointsnum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_line_pointsnum.Name = "lbl_line_pointsnum";
            // 
            // lbl_line_workface
            // 
            resources.ApplyResources(this.lbl_line_workface, "lbl_line_workface");
            this.lbl_line_workface.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_line_workface.Name = "lbl_line_workface";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label21.Name = "label21";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label29.Name = "label29";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_height, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label42, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_line_vanom, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label39, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label41, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_line_startnom, 1, 1);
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
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label42.Name = "label42";
            // 
            // lbl_line_vanom
            // 
            resources.ApplyResources(this.lbl_line_vanom, "lbl_line_vanom");
            this.lbl_line_vanom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_line_vanom.Name = "lbl_line_vanom";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label39.Name = "label39";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // lbl_line_startnom
            // 
            resources.ApplyResources(this.lbl_line_startnom, "lbl_line_startnom");
            this.lbl_line_startnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_line_startnom.Name = "lbl_line_startnom";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox7, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBox8, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // MeasureLineInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "MeasureLineInfo";
            this.Load += new System.EventHandler(this.MeasureLineInfo_Load);
            this.groupBox7.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
