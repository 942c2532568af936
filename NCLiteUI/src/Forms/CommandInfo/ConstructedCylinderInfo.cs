/*
 * Shows a read-only summary of a constructed-cylinder command: the nominal center point, the
 * nominal diameter and the names of the features it was built from. The command-taking constructor
 * stores the command in m_cmd, and the Load handler later reads it to fill the labels and the
 * list. If m_cmd does not hold a CommandConstructCylinder, the handler returns early and the value
 * labels keep their designer text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NCLiteCore;
using NCLiteCore.Commands.ConstructedFeature;
using HelperLib.Constant;
using Utilities;

namespace NCLiteUI.Forms.CommandInfo
{
    public class ConstructedCylinderInfo : BaseCmdInfo
    {
        #region Field
        private GroupBox groupBox33;
        private ListBox lb_circlefeatures;
        private Label label112;
        private GroupBox groupBox34;
        private Label lbl_diamnom;
        private Label lbl_centernom;
        private Label label123;
        private Label label125;
        private Label label126;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private IContainer components = null;
        #endregion Field

        #region Constructor
        public ConstructedCylinderInfo()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because it writes to labels that only exist
            // once the designer code has created them.
            InitialResourceString();
        }

        public ConstructedCylinderInfo(CommandConstructCylinder cmd, System.Drawing.Point loc)
            : base(loc)
        {
            InitializeComponent();
            InitialResourceString();
            
            // The command is only stored here; nothing is read from it until the Load event fires.
            m_cmd = cmd;

            AutoResize();
        }
        #endregion Constructor

        #region CustomizedString
        protected override void InitialResourceString()
        {
            groupBox34.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            label126.Text = GlobalResource.StringRes.PCD_MSG_CENTER + ":";
            label123.Text = GlobalResource.StringRes.PCD_MSG_DIAMETER + ":";
            label125.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;

            groupBox33.Text = GlobalResource.StringRes.Form_Caption_Properties;
            label112.Text = GlobalResource.StringRes.PCD_CONSTRUCTED_BY + ":";
        }
        #endregion CustomizedString

        #region Event Handler
        private void ConstructedCircleInfo_Load(object sender, System.EventArgs e)
        {
            // The `as` cast yields null for a missing command or one of another type, and the
            // check below then leaves the form unfilled.
            CommandConstructCylinder theCmd = m_cmd as CommandConstructCylinder;
            GlobalManager gmgr = m_globalManager;

            if (theCmd == null) return;

            lbl_centernom.Text = gmgr.XYZToString(theCmd.NominalMeasurePoint, true, ConvertType.Default);
            lbl_diamnom.Text = gmgr.FormatValue(theCmd.NominalDiameter, false, ConvertType.Default);

            // Clearing first means a repeated Load shows each feature name once instead of
            // appending duplicates.
            lb_circlefeatures.Items.Clear();
            foreach (String name in theCmd.FeatureNames)
            {
                lb_circlefeatures.Items.Add(name);
            }
        }
        #endregion Event Handler

        #region Designer
        /// <summary>
        /// Child components are released only on an explicit Dispose (disposing == true), not when
        /// called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two group boxes stacked in tableLayoutPanel3, with parameters in row 0 and
        /// properties in row 1, and wires Load to the fill handler; layout stays suspended until
        /// every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConstructedCylinderInfo));
            groupBox33 = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            label112 = new Label();
            lb_circlefeatures = new ListBox();
            groupBox34 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            label126 = new Label();
            lbl_diamnom = new Label();
            label125 = new Label();
            label123 = new Label();
            lbl_centernom = new Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            groupBox33.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBox34.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox33
            // 
            groupBox33.Controls.Add(tableLayoutPanel2);
            resources.ApplyResources(groupBox33, "groupBox33");
            groupBox33.FlatStyle = FlatStyle.System;
            groupBox33.Name = "groupBox33";
            groupBox33.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(label112, 0, 0);
            tableLayoutPanel2.Controls.Add(lb_circlefeatures, 1, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label112
            // 
            resources.ApplyResources(label112, "label112");
            label112.FlatStyle = FlatStyle.System;
            label112.Name = "label112";
            // 
            // lb_circlefeatures
            // 
            lb_circlefeatures.BackColor = Color.FromArgb(11, 11, 11);
            lb_circlefeatures.BorderStyle = BorderStyle.None;
            resources.ApplyResources(lb_circlefeatures, "lb_circlefeatures");
            lb_circlefeatures.FormattingEnabled = true;
            lb_circlefeatures.Name = "lb_circlefeatures";
            // 
            // groupBox34
            // 
            groupBox34.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(groupBox34, "groupBox34");
            groupBox34.FlatStyle = FlatStyle.System;
            groupBox34.Name = "groupBox34";
            groupBox34.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(label126, 0, 1);
            tableLayoutPanel1.Controls.Add(lbl_diamnom, 1, 2);
            tableLayoutPanel1.Controls.Add(label125, 1, 0);
            tableLayoutPanel1.Controls.Add(label123, 0, 2);
            tableLayoutPanel1.Controls.Add(lbl_centernom, 1, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label126
            // 
            resources.ApplyResources(label126, "label126");
            label126.FlatStyle = FlatStyle.System;
            label126.Name = "label126";
            // 
            // lbl_diamnom
            // 
            resources.ApplyResources(lbl_diamnom, "lbl_diamnom");
            lbl_diamnom.FlatStyle = FlatStyle.System;
            lbl_diamnom.Name = "lbl_diamnom";
            // 
            // label125
            // 
            resources.ApplyResources(label125, "label125");
            label125.Name = "label125";
            // 
            // label123
            // 
            resources.ApplyResources(label123, "label123");
            label123.FlatStyle = FlatStyle.System;
            label123.Name = "label123";
            // 
            // lbl_centernom
            // 
            resources.ApplyResources(lbl_centernom, "lbl_centernom");
            lbl_centernom.FlatStyle = FlatStyle.System;
            lbl_centernom.Name = "lbl_centernom";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(groupBox33, 0, 1);
            tableLayoutPanel3.Controls.Add(groupBox34, 0, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ConstructedCylinderInfo
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(tableLayoutPanel3);
            this.Name = "ConstructedCylinderInfo";
            this.Load += new EventHandler(ConstructedCircleInfo_Load);
            groupBox33.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            groupBox34.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
