using System;

namespace NCLiteUI.Forms.CommandInfo
{
	public class MeasurePlaneInfo : BaseCmdInfo
	{
		private System.Windows.Forms.GroupBox gb_Properties_GridPattern;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label lbl_plane_length;
		private System.Windows.Forms.Label lbl_plane_width;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label lbl_plane_workface;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label lbl_plane_ptrow;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label lbl_plane_numrow;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lbl_plane_va2nom;
		private System.Windows.Forms.Label lbl_plane_va1nom;
		private System.Windows.Forms.Label lbl_plane_pointnom;
		private System.Windows.Forms.Label lbl_vectorAngle2;
		private System.Windows.Forms.Label lbl_vectorAngle1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox gb_Properties_CircularPattern;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lbl_plane_workface2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lbl_diameter;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lbl_numPnt;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;

		public MeasurePlaneInfo()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			InitialResourceString();
		}

		public MeasurePlaneInfo(NCLiteCore.Commands.CommandPlane cmd, System.Drawing.Point loc)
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
			groupBox3.Text = GlobalResource.StringRes.Form_Caption_Parameters;
			label15.Text = GlobalResource.StringRes.PCD_POINT_LOCATION + ":";
			lbl_vectorAngle1.Text = GlobalResource.StringRes.PCD_ANGLE_TO_Z + ":";
			lbl_vectorAngle2.Text = GlobalResource.StringRes.PCD_ANGLE_TO_X + ":";
			label14.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;

			gb_Properties_CircularPattern.Text = GlobalResource.StringRes.Form_Caption_Properties;
			label10.Text = GlobalResource.StringRes.PCD_NUM_OF_POINTS;
			label8.Text = GlobalResource.StringRes.PCD_MSG_DIAMETER + ":";
			gb_Properties_GridPattern.Text = GlobalResource.StringRes.Form_Caption_Properties;
			label22.Text = GlobalResource.StringRes.PCD_NUM_OF_ROWS;
			label20.Text = GlobalResource.StringRes.PCD_POINTS_PER_ROW + ":";
			label18.Text = GlobalResource.StringRes.PCD_WORK_FACE + ":";
			label11.Text = GlobalResource.StringRes.PCD_LENGTH + ":";
			label16.Text = GlobalResource.StringRes.PCD_WIDTH + ":";
			label6.Text = GlobalResource.StringRes.PCD_WORK_FACE + ":";
		}

		private void MeasurePlaneInfo_Load(object sender, System.EventArgs e)
		{
			NCLiteCore.Commands.CommandPlane pCmd = m_cmd as NCLiteCore.Commands.CommandPlane;
			NCLiteCore.GlobalManager gm = m_globalManager;

			if (pCmd != null)
			{
				lbl_plane_pointnom.Text = "(" + gm.FormatValue(pCmd.NominalMeasurePoint[0], false) + ", " + gm.FormatValue(pCmd.NominalMeasurePoint[1], false) + ", " + gm.FormatValue(pCmd.NominalMeasurePoint[2], false) + ")";

				string[] l2strResource = new string[2];
				l2strResource[0] = GlobalResource.StringRes.PCD_NORMAL_ANGLE1;
				l2strResource[1] = GlobalResource.StringRes.PCD_NORMAL_ANGLE2;
				lbl_vectorAngle1.Text = l2strResource[0] + ":";
				lbl_vectorAngle2.Text = l2strResource[1] + ":";

				lbl_plane_va1nom.Text = gm.FormatAngleValue(pCmd.NominalVectorAngles[0], true);
				lbl_plane_va2nom.Text = gm.FormatAngleValue(pCmd.NominalVectorAngles[1], true);

				string sFace = Utilities.GlobalEnumToString.MeasureFaceToString[pCmd.Face];

				if (pCmd.MeasureMethod == Utilities.PlaneMeasureMethod.Grid)
				{
					tableLayoutPanel4.Controls.Remove(this.gb_Properties_CircularPattern);
					tableLayoutPanel4.Controls.Add(this.gb_Properties_GridPattern);
					gb_Properties_CircularPattern.Hide();
					gb_Properties_GridPattern.Show();
					gb_Properties_GridPattern.Dock = System.Windows.Forms.DockStyle.Fill;

					lbl_plane_numrow.Text = pCmd.NumberLevels.ToString();
					lbl_plane_ptrow.Text = pCmd.PointsPerLevel.ToString();
					lbl_plane_workface.Text = sFace;
					lbl_plane_width.Text = gm.FormatValue(pCmd.PatternWidth, true);
					lbl_plane_length.Text = gm.FormatValue(pCmd.PatternLength, true);
				}
				else
				{
					gb_Properties_CircularPattern.Show();
					gb_Properties_GridPattern.Hide();
					gb_Properties_GridPattern.Dock = System.Windows.Forms.DockStyle.Fill;

					lbl_diameter.Text = gm.FormatValue(pCmd.NominalDiameter, true);
					lbl_numPnt.Text = pCmd.PointsToMeasure.ToString();
					lbl_plane_workface2.Text = sFace;
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasurePlaneInfo));
			this.gb_Properties_CircularPattern = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lbl_plane_workface2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lbl_diameter = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lbl_numPnt = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.gb_Properties_GridPattern = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.label22 = new System.Windows.Forms.Label();
			this.lbl_plane_width = new System.Windows.Forms.Label();
			this.lbl_plane_length = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lbl_plane_workface = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.lbl_plane_ptrow = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.lbl_plane_numrow = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label15 = new System.Windows.Forms.Label();
			this.lbl_vectorAngle1 = new System.Windows.Forms.Label();
			this.lbl_plane_va2nom = new System.Windows.Forms.Label();
			this.lbl_vectorAngle2 = new System.Windows.Forms.Label();
			this.lbl_plane_va1nom = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lbl_plane_pointnom = new System.Windows.Forms.Label();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.gb_Properties_CircularPattern.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.gb_Properties_GridPattern.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// gb_Properties_CircularPattern
			// 
			this.gb_Properties_CircularPattern.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.gb_Properties_CircularPattern, "gb_Properties_CircularPattern");
			this.gb_Properties_CircularPattern.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb_Properties_CircularPattern.Name = "gb_Properties_CircularPattern";
			this.gb_Properties_CircularPattern.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.lbl_plane_workface2, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.label6, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.lbl_diameter, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.label10, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lbl_numPnt, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.label8, 0, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// lbl_plane_workface2
			// 
			resources.ApplyResources(this.lbl_plane_workface2, "lbl_plane_workface2");
			this.lbl_plane_workface2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_plane_workface2.Name = "lbl_plane_workface2";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label6.Name = "label6";
			// 
			// lbl_diameter
			// 
			resources.ApplyResources(this.lbl_diameter, "lbl_diameter");
			this.lbl_diameter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_diameter.Name = "lbl_diameter";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label10.Name = "label10";
			// 
			// lbl_numPnt
			// 
			resources.ApplyResources(this.lbl_numPnt, "lbl_numPnt");
			this.lbl_numPnt.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_numPnt.Name = "lbl_numPnt";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label8.Name = "label8";
			// 
			// gb_Properties_GridPattern
			// 
			this.gb_Properties_GridPattern.Controls.Add(this.tableLayoutPanel3);
			this.gb_Properties_GridPattern.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.gb_Properties_GridPattern, "gb_Properties_GridPattern");
			this.gb_Properties_GridPattern.Name = "gb_Properties_GridPattern";
			this.gb_Properties_GridPattern.TabStop = false;
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.label22, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.lbl_plane_width, 1, 4);
			this.tableLayoutPanel3.Controls.Add(this.lbl_plane_length, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.label16, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.label11, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.lbl_plane_workface, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.label20, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.lbl_plane_ptrow, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.label18, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.lbl_plane_numrow, 1, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label22.Name = "label22";
			// 
			// lbl_plane_width
			// 
			resources.ApplyResources(this.lbl_plane_width, "lbl_plane_width");
			this.lbl_plane_width.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_plane_width.Name = "lbl_plane_width";
			// 
			// lbl_plane_length
			// 
			resources.ApplyResources(this.lbl_plane_length, "lbl_plane_length");
			this.lbl_plane_length.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_plane_length.Name = "lbl_plane_length";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label16.Name = "label16";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Name = "label11";
			// 
			// lbl_plane_workface
			// 
			resources.ApplyResources(this.lbl_plane_workface, "lbl_plane_workface");
			this.lbl_plane_workface.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_plane_workface.Name = "lbl_plane_workface";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label20.Name = "label20";
			// 
			// lbl_plane_ptrow
			// 
			resources.ApplyResources(this.lbl_plane_ptrow, "lbl_plane_ptrow");
			this.lbl_plane_ptrow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_plane_ptrow.Name = "lbl_plane_ptrow";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label18.Name = "label18";
			// 
			// lbl_plane_numrow
			// 
			resources.ApplyResources(this.lbl_plane_numrow, "lbl_plane_numrow");
			this.lbl_plane_numrow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_plane_numrow.Name = "lbl_plane_numrow";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label15, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lbl_vectorAngle1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lbl_plane_va2nom, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lbl_vectorAngle2, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lbl_plane_va1nom, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label14, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lbl_plane_pointnom, 1, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label15.Name = "label15";
			// 
			// lbl_vectorAngle1
			// 
			resources.ApplyResources(this.lbl_vectorAngle1, "lbl_vectorAngle1");
			this.lbl_vectorAngle1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_vectorAngle1.Name = "lbl_vectorAngle1";
			// 
			// lbl_plane_va2nom
			// 
			resources.ApplyResources(this.lbl_plane_va2nom, "lbl_plane_va2nom");
			this.lbl_plane_va2nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_plane_va2nom.Name = "lbl_plane_va2nom";
			// 
			// lbl_vectorAngle2
			// 
			resources.ApplyResources(this.lbl_vectorAngle2, "lbl_vectorAngle2");
			this.lbl_vectorAngle2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_vectorAngle2.Name = "lbl_vectorAngle2";
			// 
			// lbl_plane_va1nom
			// 
			resources.ApplyResources(this.lbl_plane_va1nom, "lbl_plane_va1nom");
			this.lbl_plane_va1nom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_plane_va1nom.Name = "lbl_plane_va1nom";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// lbl_plane_pointnom
			// 
			resources.ApplyResources(this.lbl_plane_pointnom, "lbl_plane_pointnom");
			this.lbl_plane_pointnom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_plane_pointnom.Name = "lbl_plane_pointnom";
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.groupBox3, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.gb_Properties_CircularPattern, 0, 1);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// $this
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.gb_Properties_GridPattern);
			this.Controls.Add(this.tableLayoutPanel4);
			resources.ApplyResources(this, "$this");
			this.Name = "MeasurePlaneInfo";
			this.Load += new System.EventHandler(this.MeasurePlaneInfo_Load);
			this.gb_Properties_CircularPattern.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.gb_Properties_GridPattern.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
