using System;

namespace NCLiteUI.Forms.CommandInfo
{
	public class MeasurePointInfo : BaseCmdInfo
	{
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label lbl_point_workface;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label lbl_point_locnom;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

		public MeasurePointInfo()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			InitialResourceString();
		}

		public MeasurePointInfo(NCLiteCore.Commands.CommandPoint cmd, System.Drawing.Point loc)
			: base(loc)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			InitialResourceString();

			m_cmd = cmd;
			AutoResize();
		}

		protected override void InitialResourceString()
		{
			groupBox5.Text = GlobalResource.StringRes.Form_Caption_Parameters;
			label28.Text = GlobalResource.StringRes.PCD_LOCATION + ":";
			label27.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;

			groupBox6.Text = GlobalResource.StringRes.Form_Caption_Properties;
			label33.Text = GlobalResource.StringRes.PCD_NORMAL_VECTOR + ":";
		}

		private void MeasurePointInfo_Load(object sender, System.EventArgs e)
		{
			NCLiteCore.Commands.CommandFeature pCmd = m_cmd as NCLiteCore.Commands.CommandFeature;
			NCLiteCore.GlobalManager gm = m_globalManager;

			if (pCmd != null)
			{
				lbl_point_locnom.Text = gm.XYZToString(pCmd.NominalMeasurePoint, true);
				lbl_point_workface.Text = gm.XYZToString(pCmd.NominalNormal, true,Utilities.ConvertType.ToMachine);
			}
		}


		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurePointInfo));
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lbl_point_workface = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lbl_point_locnom = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox6.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.lbl_point_workface, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.label33, 0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// lbl_point_workface
			// 
			resources.ApplyResources(this.lbl_point_workface, "lbl_point_workface");
			this.lbl_point_workface.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_point_workface.Name = "lbl_point_workface";
			// 
			// label33
			// 
			resources.ApplyResources(this.label33, "label33");
			this.label33.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label33.Name = "label33";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.lbl_point_locnom, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label28, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label27, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// lbl_point_locnom
			// 
			resources.ApplyResources(this.lbl_point_locnom, "lbl_point_locnom");
			this.lbl_point_locnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_point_locnom.Name = "lbl_point_locnom";
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label28.Name = "label28";
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label27.Name = "label27";
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.groupBox5, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.groupBox6, 0, 1);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// $this
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.tableLayoutPanel3);
			resources.ApplyResources(this, "$this");
			this.Name = "MeasurePointInfo";
			this.Load += new System.EventHandler(this.MeasurePointInfo_Load);
			this.groupBox6.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
