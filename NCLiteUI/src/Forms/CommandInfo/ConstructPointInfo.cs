/*
 * Shows a read-only summary of a constructed point command: its nominal location, how the point
 * was constructed and the two features it comes from. The constructor creates the controls and
 * then applies localized captions. The command is stored in the inherited m_cmd field, and the
 * Load handler later copies its formatted values into the value labels.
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
    public class ConstructPointInfo : BaseCmdInfo
    {
        private GroupBox groupBox26;
        private Label lbl_secondFeature;
        private Label lbl_pointType;
        private Label lbl_firstFeature;
        private Label label63;
        private Label label57;
        private GroupBox groupBox28;
        private Label lbl_nomLocation;
        private Label label95;
        private Label label103;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private IContainer components = null;

        public ConstructPointInfo()
        {
            this.InitializeComponent();
            this.InitialResourceString();
        }

        public ConstructPointInfo(CommandConstructPoint cmd, Point loc): base(loc)
        {
            this.InitializeComponent();
            this.InitialResourceString();
            this.m_cmd = cmd;
            this.AutoResize();
        }

        /// <summary>
        /// label95 sits in the value column of the header row, so it heads the nominal values and
        /// gets no colon, unlike the row captions. label57 is the only caption for both feature
        /// rows.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.groupBox28.Text = StringRes.Form_Caption_Parameters;
            this.label103.Text = StringRes.PCD_LOCATION + ":";
            this.label95.Text = StringRes.PCD_TIP_NOMINAL;
            this.groupBox26.Text = StringRes.Form_Caption_Properties;
            this.label63.Text = StringRes.PCD_CONSTRUCTION_TYPE + ":";
            this.label57.Text = StringRes.PCD_CONSTRUCTED_BY + ":";
        }

        /// <summary>
        /// The construction type text is looked up in GlobalEnumToString.TypeOfPointToString using
        /// cmd.PointType. The location is formatted as an XYZ string through the global manager. If
        /// the cast yields null, every label keeps its designer text.
        /// </summary>
        private void ConstructPointInfo_Load(object sender, EventArgs e)
        {
            CommandConstructPoint cmd = this.m_cmd as CommandConstructPoint;
            GlobalManager manager= this.m_globalManager;

            if (cmd != null)
            {
                this.lbl_nomLocation.Text = manager.XYZToString(cmd.NominalMeasurePoint, true,ConvertType.FromMMToMM);

               this.lbl_pointType.Text = GlobalEnumToString.TypeOfPointToString[cmd.PointType];

                this.lbl_firstFeature.Text = cmd.FirstCommand.DisplayName;
                this.lbl_secondFeature.Text = cmd.SecondCommand.DisplayName;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Nếu true thì huỷ, nếu false thì ko huỷ</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true. base.Dispose runs
            // in both cases, so the base class can release its own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructPointInfo));
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_secondFeature = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.lbl_firstFeature = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.lbl_pointType = new System.Windows.Forms.Label();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label103 = new System.Windows.Forms.Label();
            this.lbl_nomLocation = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox26.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox26, "groupBox26");
            this.groupBox26.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_secondFeature, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label63, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_firstFeature, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label57, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_pointType, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_secondFeature
            // 
            resources.ApplyResources(this.lbl_secondFeature, "lbl_secondFeature");
            this.lbl_secondFeature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_secondFeature.Name = "lbl_secondFeature";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label63.Name = "label63";
            // 
            // lbl_firstFeature
            // 
            resources.ApplyResources(this.lbl_firstFeature, "lbl_firstFeature");
            this.lbl_firstFeature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_firstFeature.Name = "lbl_firstFeature";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label57.Name = "label57";
            // 
            // lbl_pointType
            // 
            resources.ApplyResources(this.lbl_pointType, "lbl_pointType");
            this.lbl_pointType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_pointType.Name = "lbl_pointType";
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox28, "groupBox28");
            this.groupBox28.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label103, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_nomLocation, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label95, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label103
            // 
            resources.ApplyResources(this.label103, "label103");
            this.label103.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label103.Name = "label103";
            // 
            // lbl_nomLocation
            // 
            resources.ApplyResources(this.lbl_nomLocation, "lbl_nomLocation");
            this.lbl_nomLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_nomLocation.Name = "lbl_nomLocation";
            // 
            // label95
            // 
            resources.ApplyResources(this.label95, "label95");
            this.label95.Name = "label95";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.groupBox26, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBox28, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ConstructPointInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this, "$this");
            this.Name = "ConstructPointInfo";
            this.Load += new System.EventHandler(this.ConstructPointInfo_Load);
            this.groupBox26.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
