using System.Drawing;
using System.Windows.Forms;
using ImageResource;
using Kinematics;
using Utility.NC.Metrology;
using Utilities;
using GlobalResource;
using NCLiteUI.Forms.CustomControl.Counter;
using NCLiteUI.Schema;

namespace NCLiteUI.Forms.CustomControl.Gadget
{
    public partial class MachineInformationGadget
    {
        /// <summary>
        /// 필요한 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel_counter;
        private ToolInformationControl toolInformationControl1;
        private MachineStateControl machineStateControl;
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_counter = new System.Windows.Forms.Panel();
            this.toolInformationControl1 = new NCLiteUI.Forms.CustomControl.Gadget.ToolInformationControl();
            this.machineStateControl = new NCLiteUI.Forms.CustomControl.Gadget.MachineStateControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.0484F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.830445F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.01557F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.072301F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.03328F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panel_counter, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.toolInformationControl1, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.machineStateControl, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(760, 252);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_counter
            // 
            this.panel_counter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_counter.Location = new System.Drawing.Point(9, 1);
            this.panel_counter.Margin = new System.Windows.Forms.Padding(1);
            this.panel_counter.Name = "panel_counter";
            this.tableLayoutPanel1.SetRowSpan(this.panel_counter, 3);
            this.panel_counter.Size = new System.Drawing.Size(254, 250);
            this.panel_counter.TabIndex = 0;
            // 
            // toolInformationControl1
            // 
            this.toolInformationControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolInformationControl1.Location = new System.Drawing.Point(576, 8);
            this.toolInformationControl1.Margin = new System.Windows.Forms.Padding(0);
            this.toolInformationControl1.Name = "toolInformationControl1";
            this.toolInformationControl1.Size = new System.Drawing.Size(160, 236);
            this.toolInformationControl1.TabIndex = 1;
            // 
            // machineStateControl
            // 
            this.machineStateControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.machineStateControl.Location = new System.Drawing.Point(285, 8);
            this.machineStateControl.Margin = new System.Windows.Forms.Padding(0);
            this.machineStateControl.Name = "machineStateControl";
            this.machineStateControl.Size = new System.Drawing.Size(233, 236);
            this.machineStateControl.TabIndex = 2;
            // 
            // MachineInformationGadget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "MachineInformationGadget";
            this.Size = new System.Drawing.Size(760, 252);
            this.Tag = "500";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
