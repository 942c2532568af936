namespace NCLiteUI
{
    partial class Form_Default
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Default));
            this.lbl_ctrl_cost = new System.Windows.Forms.Label();
            this.lbl_start = new System.Windows.Forms.Label();
            this.lbl_cost = new System.Windows.Forms.Label();
            this.lbl_end = new System.Windows.Forms.Label();
            this.lbl_ctrl_start = new System.Windows.Forms.Label();
            this.lbl_ctrl_end = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.machineInformationGadget1 = new NCLiteUI.Forms.CustomControl.Gadget.MachineInformationGadget();
            this.tableLayoutPanelReport = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forReport = new System.Windows.Forms.Panel();
            this.ncgReportView = new NCLiteUI.Forms.CustomControl.ReportControl.NCGReportView();
            this.rtb_Output = new System.Windows.Forms.RichTextBox();
            this.lblReport = new System.Windows.Forms.Label();
            this.tablePanelTreeView = new System.Windows.Forms.TableLayoutPanel();
            this.lblTreeview = new System.Windows.Forms.Label();
            this.panel_prgContainer = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_probe = new System.Windows.Forms.Label();
            this.probeCalibrationGadget = new NCLiteUI.Forms.CustomControl.ProbeCalibrationGadget();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.probeStatusImage = new System.Windows.Forms.PictureBox();
            this.wristStatusImage = new System.Windows.Forms.PictureBox();
            this.table1StatusImage = new System.Windows.Forms.PictureBox();
            this.table2StatusImage = new System.Windows.Forms.PictureBox();
            this.pcdPictureBox1 = new NCLiteUI.Forms.CustomControl.PCDPictureBox();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.pictureBoxNormal = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanelReport.SuspendLayout();
            this.panel_forReport.SuspendLayout();
            this.tablePanelTreeView.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.probeStatusImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wristStatusImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1StatusImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2StatusImage)).BeginInit();
            this.panelLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNormal)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this.pb_Image, "pb_Image");
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(184)))));
            // 
            // lbl_ctrl_cost
            // 
            resources.ApplyResources(this.lbl_ctrl_cost, "lbl_ctrl_cost");
            this.lbl_ctrl_cost.ForeColor = System.Drawing.Color.Teal;
            this.lbl_ctrl_cost.Name = "lbl_ctrl_cost";
            // 
            // lbl_start
            // 
            resources.ApplyResources(this.lbl_start, "lbl_start");
            this.lbl_start.ForeColor = System.Drawing.Color.Teal;
            this.lbl_start.Name = "lbl_start";
            // 
            // lbl_cost
            // 
            resources.ApplyResources(this.lbl_cost, "lbl_cost");
            this.lbl_cost.ForeColor = System.Drawing.Color.Teal;
            this.lbl_cost.Name = "lbl_cost";
            // 
            // lbl_end
            // 
            resources.ApplyResources(this.lbl_end, "lbl_end");
            this.lbl_end.ForeColor = System.Drawing.Color.Teal;
            this.lbl_end.Name = "lbl_end";
            // 
            // lbl_ctrl_start
            // 
            resources.ApplyResources(this.lbl_ctrl_start, "lbl_ctrl_start");
            this.lbl_ctrl_start.ForeColor = System.Drawing.Color.Teal;
            this.lbl_ctrl_start.Name = "lbl_ctrl_start";
            // 
            // lbl_ctrl_end
            // 
            resources.ApplyResources(this.lbl_ctrl_end, "lbl_ctrl_end");
            this.lbl_ctrl_end.ForeColor = System.Drawing.Color.Teal;
            this.lbl_ctrl_end.Name = "lbl_ctrl_end";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.machineInformationGadget1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanelReport, 5, 9);
            this.tableLayoutPanel2.Controls.Add(this.tablePanelTreeView, 15, 9);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 9);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // machineInformationGadget1
            // 
            resources.ApplyResources(this.machineInformationGadget1, "machineInformationGadget1");
            this.tableLayoutPanel2.SetColumnSpan(this.machineInformationGadget1, 20);
            this.machineInformationGadget1.Name = "machineInformationGadget1";
            this.tableLayoutPanel2.SetRowSpan(this.machineInformationGadget1, 9);
            this.machineInformationGadget1.Tag = "500";
            // 
            // tableLayoutPanelReport
            // 
            resources.ApplyResources(this.tableLayoutPanelReport, "tableLayoutPanelReport");
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanelReport, 10);
            this.tableLayoutPanelReport.Controls.Add(this.panel_forReport, 0, 1);
            this.tableLayoutPanelReport.Controls.Add(this.lblReport, 0, 0);
            this.tableLayoutPanelReport.Name = "tableLayoutPanelReport";
            this.tableLayoutPanel2.SetRowSpan(this.tableLayoutPanelReport, 16);
            // 
            // panel_forReport
            // 
            this.panel_forReport.Controls.Add(this.ncgReportView);
            this.panel_forReport.Controls.Add(this.rtb_Output);
            resources.ApplyResources(this.panel_forReport, "panel_forReport");
            this.panel_forReport.Name = "panel_forReport";
            // 
            // ncgReportView
            // 
            this.ncgReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ncgReportView.EnableScroll = true;
            resources.ApplyResources(this.ncgReportView, "ncgReportView");
            this.ncgReportView.Name = "ncgReportView";
            this.ncgReportView.TabStop = false;
            // 
            // rtb_Output
            // 
            this.rtb_Output.BackColor = System.Drawing.Color.White;
            this.rtb_Output.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtb_Output, "rtb_Output");
            this.rtb_Output.ForeColor = System.Drawing.Color.Blue;
            this.rtb_Output.Name = "rtb_Output";
            this.rtb_Output.ReadOnly = true;
            this.rtb_Output.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtb_Output_MouseDown);
            // 
            // lblReport
            // 
            resources.ApplyResources(this.lblReport, "lblReport");
            this.lblReport.Name = "lblReport";
            this.lblReport.Tag = "200";
            // 
            // tablePanelTreeView
            // 
            resources.ApplyResources(this.tablePanelTreeView, "tablePanelTreeView");
            this.tableLayoutPanel2.SetColumnSpan(this.tablePanelTreeView, 5);
            this.tablePanelTreeView.Controls.Add(this.lblTreeview, 0, 0);
            this.tablePanelTreeView.Controls.Add(this.panel_prgContainer, 0, 1);
            this.tablePanelTreeView.Name = "tablePanelTreeView";
            this.tableLayoutPanel2.SetRowSpan(this.tablePanelTreeView, 16);
            // 
            // lblTreeview
            // 
            resources.ApplyResources(this.lblTreeview, "lblTreeview");
            this.lblTreeview.Name = "lblTreeview";
            this.lblTreeview.Tag = "200";
            // 
            // panel_prgContainer
            // 
            resources.ApplyResources(this.panel_prgContainer, "panel_prgContainer");
            this.panel_prgContainer.Name = "panel_prgContainer";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_probe, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.probeCalibrationGadget, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel2.SetRowSpan(this.tableLayoutPanel1, 16);
            // 
            // lbl_probe
            // 
            resources.ApplyResources(this.lbl_probe, "lbl_probe");
            this.lbl_probe.Name = "lbl_probe";
            this.lbl_probe.Tag = "200";
            // 
            // probeCalibrationGadget
            // 
            this.probeCalibrationGadget.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.probeCalibrationGadget, "probeCalibrationGadget");
            this.probeCalibrationGadget.Name = "probeCalibrationGadget";
            this.probeCalibrationGadget.Tag = "500";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.probeStatusImage, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.wristStatusImage, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.table1StatusImage, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.table2StatusImage, 3, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // probeStatusImage
            // 
            resources.ApplyResources(this.probeStatusImage, "probeStatusImage");
            this.probeStatusImage.Name = "probeStatusImage";
            this.probeStatusImage.TabStop = false;
            // 
            // wristStatusImage
            // 
            resources.ApplyResources(this.wristStatusImage, "wristStatusImage");
            this.wristStatusImage.Name = "wristStatusImage";
            this.wristStatusImage.TabStop = false;
            // 
            // table1StatusImage
            // 
            resources.ApplyResources(this.table1StatusImage, "table1StatusImage");
            this.table1StatusImage.Name = "table1StatusImage";
            this.table1StatusImage.TabStop = false;
            // 
            // table2StatusImage
            // 
            resources.ApplyResources(this.table2StatusImage, "table2StatusImage");
            this.table2StatusImage.Name = "table2StatusImage";
            this.table2StatusImage.TabStop = false;
            // 
            // pcdPictureBox1
            // 
            this.pcdPictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pcdPictureBox1, "pcdPictureBox1");
            this.pcdPictureBox1.Name = "pcdPictureBox1";
            // 
            // panelLogo
            // 
            this.panelLogo.Controls.Add(this.pictureBoxNormal);
            resources.ApplyResources(this.panelLogo, "panelLogo");
            this.panelLogo.Name = "panelLogo";
            // 
            // pictureBoxNormal
            // 
            resources.ApplyResources(this.pictureBoxNormal, "pictureBoxNormal");
            this.pictureBoxNormal.Image = ImageResource.IconResource.GarrolorLogo;
            this.pictureBoxNormal.InitialImage = ImageResource.IconResource.GarrolorLogo;
            this.pictureBoxNormal.Name = "pictureBoxNormal";
            this.pictureBoxNormal.TabStop = false;
            // 
            // Form_Default
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pcdPictureBox1);
            this.Controls.Add(this.panelLogo);
            this.Controls.Add(this.lbl_ctrl_cost);
            this.Controls.Add(this.lbl_start);
            this.Controls.Add(this.lbl_cost);
            this.Controls.Add(this.lbl_end);
            this.Controls.Add(this.lbl_ctrl_start);
            this.Controls.Add(this.lbl_ctrl_end);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "Form_Default";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Default_FormClosing);
            this.Load += new System.EventHandler(this.Form_Default_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.lbl_ctrl_end, 0);
            this.Controls.SetChildIndex(this.lbl_ctrl_start, 0);
            this.Controls.SetChildIndex(this.lbl_end, 0);
            this.Controls.SetChildIndex(this.lbl_cost, 0);
            this.Controls.SetChildIndex(this.lbl_start, 0);
            this.Controls.SetChildIndex(this.lbl_ctrl_cost, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.panelLogo, 0);
            this.Controls.SetChildIndex(this.pcdPictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanelReport.ResumeLayout(false);
            this.tableLayoutPanelReport.PerformLayout();
            this.panel_forReport.ResumeLayout(false);
            this.tablePanelTreeView.ResumeLayout(false);
            this.tablePanelTreeView.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.probeStatusImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wristStatusImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1StatusImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2StatusImage)).EndInit();
            this.panelLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNormal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
