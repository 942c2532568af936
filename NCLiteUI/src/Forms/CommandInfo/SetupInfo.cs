/*
 * Shows the global measurement settings inside a BaseCmdInfo panel. The constructor builds the
 * controls, swaps in localized captions and sizes the panel. The Load handler reads unit,
 * tolerances, feed rates, prehit and search distances, and snap values from m_globalManager, then
 * writes them formatted into the value labels. No command object is involved, so the panel shows
 * the global settings as they are when it loads.
 */
namespace NCLiteUI.Forms.CommandInfo
{
    #region using statements...
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Garrolor.Software.NCGage.HelperLib;
    #endregion

    public class SetupInfo : BaseCmdInfo
    {

        #region Controls
        private GroupBox groupBox23;
        private Label lbl_search;
        private Label lbl_prehit;
        private Label label90;
        private Label label89;
        private Label lbl_asv;
        private Label label109;
        private Label lbl_dsv;
        private Label label80;
        private Label lbl_unit;
        private Label label114;
        private Label lbl_finding;
        private Label lbl_traverse;
        private Label label98;
        private Label label97;
        private Label lbl_mtol;
        private Label lbl_ptol;
        private Label label111;
        private Label label110;
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tableLayoutPanel12;
        #endregion

        #region Constructors
        public SetupInfo()
        {
            //Required by designer
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates the labels these captions are written
            // to; running it afterwards also overrides the texts set by ApplyResources.
            this.InitialResourceString();
        }
        public SetupInfo(System.Drawing.Point loc)
            : base(loc)
        {
            //Required by designer
            this.InitializeComponent();
            // Same ordering as the parameterless constructor: the controls exist before their
            // captions are set, and both happen before AutoResize measures them.
            this.InitialResourceString();

                //AutoResize
                this.AutoResize(); 
        }
        #endregion

        #region Override Functions
        protected override void InitialResourceString()
        {
            this.groupBox23.Text = GlobalResource.StringRes.PCD_TITLE_SETUP;
            this.label114.Text = GlobalResource.StringRes.PCD_UNIT + ":";
            this.label110.Text = GlobalResource.StringRes.PCD_PLUS_TOLERANCE + ":";
            this.label111.Text = GlobalResource.StringRes.PCD_MINUS_TOLERANCE + ":";
            this.label97.Text = GlobalResource.StringRes.PCD_TRAVERSE_FEED_RATE + ":";
            this.label98.Text = GlobalResource.StringRes.PCD_FINDING_FEED_RATE + ":";
            this.label89.Text = GlobalResource.StringRes.Form_Caption_Prehit_Distance;
            this.label90.Text = GlobalResource.StringRes.Form_Caption_Search_Distance;
            this.label109.Text = GlobalResource.StringRes.PCD_DIMENSION_SNAP_VALUE + ":";
            this.label80.Text = GlobalResource.StringRes.PCD_ANGLE_SNAP_VALUE + ":";
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Runs once on the Load event wired in InitializeComponent, so the labels keep the values
        /// read at that moment and do not follow later changes to the settings.
        /// </summary>
        private void SetupInfo_Load(object sender, EventArgs e)
        {
            //Fill the resources into this Form
            var globalManager = m_globalManager;
            // Any unit other than mm is shown as inch.
            this.lbl_unit.Text = (globalManager.MeasurementUnit == MeasurementUnits.mm) ? GlobalResource.StringRes.PCD_UNIT_MM : GlobalResource.StringRes.PCD_UNIT_INCH;
            // Every value passes true as the second FormatValue argument, where ProbeInfo passes
            // false for its probe values.
            this.lbl_ptol.Text = m_globalManager.FormatValue(globalManager.PlusTol, true, Utilities.ConvertType.General);
            this.lbl_mtol.Text = m_globalManager.FormatValue(globalManager.MinusTol, true, Utilities.ConvertType.General);
            // The dimension snap uses the Snap conversion type and the angle snap goes through
            // FormatAngleValue; all other values use the General type.
            this.lbl_dsv.Text = m_globalManager.FormatValue(globalManager.SnapValue, true, Utilities.ConvertType.Snap);
            this.lbl_asv.Text = m_globalManager.FormatAngleValue(globalManager.SnapAngleValue, true);
            this.lbl_prehit.Text = m_globalManager.FormatValue(globalManager.PreHit, true, Utilities.ConvertType.General);
            this.lbl_search.Text = m_globalManager.FormatValue(globalManager.SearchDistance, true, Utilities.ConvertType.General);
            this.lbl_traverse.Text = m_globalManager.FormatValue(globalManager.TraverseFeedRate, true, Utilities.ConvertType.General);
            this.lbl_finding.Text = m_globalManager.FormatValue(globalManager.FindingFeedRate, true, Utilities.ConvertType.General);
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
        /// A group box holds tableLayoutPanel7, which stacks five sub-tables in rows 0 to 4: unit,
        /// plus/minus tolerance, traverse/finding feed rate, prehit/search distance, and
        /// dimension/angle snap. Each sub-table keeps captions in column 0 and values in column 1,
        /// while sizes and positions come from the resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupInfo));
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_asv = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.lbl_dsv = new System.Windows.Forms.Label();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_search = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.lbl_prehit = new System.Windows.Forms.Label();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_finding = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.lbl_traverse = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_mtol = new System.Windows.Forms.Label();
            this.lbl_ptol = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_unit = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.groupBox23.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.groupBox23, "groupBox23");
            this.groupBox23.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel12, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel11, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel10, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel9, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.lbl_asv, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.label109, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.label80, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.lbl_dsv, 1, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // lbl_asv
            // 
            resources.ApplyResources(this.lbl_asv, "lbl_asv");
            this.lbl_asv.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_asv.Name = "lbl_asv";
            // 
            // label109
            // 
            resources.ApplyResources(this.label109, "label109");
            this.label109.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label109.Name = "label109";
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label80.Name = "label80";
            // 
            // lbl_dsv
            // 
            resources.ApplyResources(this.lbl_dsv, "lbl_dsv");
            this.lbl_dsv.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_dsv.Name = "lbl_dsv";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.lbl_search, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.label89, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.label90, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.lbl_prehit, 1, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // lbl_search
            // 
            resources.ApplyResources(this.lbl_search, "lbl_search");
            this.lbl_search.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_search.Name = "lbl_search";
            // 
            // label89
            // 
            resources.ApplyResources(this.label89, "label89");
            this.label89.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label89.Name = "label89";
            // 
            // label90
            // 
            resources.ApplyResources(this.label90, "label90");
            this.label90.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label90.Name = "label90";
            // 
            // lbl_prehit
            // 
            resources.ApplyResources(this.lbl_prehit, "lbl_prehit");
            this.lbl_prehit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_prehit.Name = "lbl_prehit";
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.lbl_finding, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.label97, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.label98, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.lbl_traverse, 1, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // lbl_finding
            // 
            resources.ApplyResources(this.lbl_finding, "lbl_finding");
            this.lbl_finding.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_finding.Name = "lbl_finding";
            // 
            // label97
            // 
            resources.ApplyResources(this.label97, "label97");
            this.label97.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label97.Name = "label97";
            // 
            // label98
            // 
            resources.ApplyResources(this.label98, "label98");
            this.label98.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label98.Name = "label98";
            // 
            // lbl_traverse
            // 
            resources.ApplyResources(this.lbl_traverse, "lbl_traverse");
            this.lbl_traverse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_traverse.Name = "lbl_traverse";
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.lbl_mtol, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.lbl_ptol, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label111, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.label110, 0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // lbl_mtol
            // 
            resources.ApplyResources(this.lbl_mtol, "lbl_mtol");
            this.lbl_mtol.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_mtol.Name = "lbl_mtol";
            // 
            // lbl_ptol
            // 
            resources.ApplyResources(this.lbl_ptol, "lbl_ptol");
            this.lbl_ptol.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_ptol.Name = "lbl_ptol";
            // 
            // label111
            // 
            resources.ApplyResources(this.label111, "label111");
            this.label111.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label111.Name = "label111";
            // 
            // label110
            // 
            resources.ApplyResources(this.label110, "label110");
            this.label110.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label110.Name = "label110";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.lbl_unit, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.label114, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // lbl_unit
            // 
            resources.ApplyResources(this.lbl_unit, "lbl_unit");
            this.lbl_unit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_unit.Name = "lbl_unit";
            // 
            // label114
            // 
            resources.ApplyResources(this.label114, "label114");
            this.label114.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label114.Name = "label114";
            // 
            // SetupInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox23);
            resources.ApplyResources(this, "$this");
            this.Name = "SetupInfo";
            this.Load += new System.EventHandler(this.SetupInfo_Load);
            this.groupBox23.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
