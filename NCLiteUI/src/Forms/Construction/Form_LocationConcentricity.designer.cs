using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KeyBoard;
using NCLiteUI.Forms.CustomControl;
using Utilities;
using Utilities.EventArgs;
namespace NCLiteUI.Forms.Construction
{
    partial class Form_LocationConcentricity
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ConstructFeatureListControl myControl;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;
        private System.Windows.Forms.GroupBox gb_parameter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lbl_con;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_nomCon;
        private System.Windows.Forms.TextBox tb_actCon;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_LocationConcentricity));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.myControl = new ConstructFeatureListControl();
            this.commentControl1 = new NCLiteUI.Forms.CustomControl.CommentControl();
            this.gb_parameter = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_con = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_nomCon = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_actCon = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_parameter.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.myControl, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.commentControl1, 6, 14);
            this.tableLayoutPanel1.Controls.Add(this.gb_parameter, 0, 14);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";            
            this.myControl.BackColor = System.Drawing.Color.FromArgb(11,11,11);
            this.tableLayoutPanel1.SetColumnSpan(this.myControl, 6);
            resources.ApplyResources(this.myControl, "myControl");
            this.myControl.leftSelectedItem = null;
            this.myControl.leftTextList = ((System.Collections.Generic.List<string>)(resources.GetObject("myControl.leftTextList")));
            this.myControl.leftTextList_Enabled = true;
            this.myControl.Name = "myControl";
            this.myControl.rightSelectedItem = null;
            this.myControl.rightTextList_Enabled = true;
            this.tableLayoutPanel1.SetRowSpan(this.myControl, 14);
            this.myControl.FeatureIsSelected += new ConstructFeatureListControl.FeatureSelectedHandler(constructfeaturelistcontrol_FeatureIsSelected);
            //
            // commentControl1
            //
            this.commentControl1.BackColor = Color.FromArgb(11, 11, 11);
            this.tableLayoutPanel1.SetColumnSpan(this.commentControl1, 4);
            this.commentControl1.CommentText = "";
            this.commentControl1.CommentTitle = "";
            resources.ApplyResources(this.commentControl1, "commentControl1");
            this.commentControl1.Name = "commentControl1";
            this.tableLayoutPanel1.SetRowSpan(this.commentControl1, 6);
            this.commentControl1.TextEntryMode = KeyBoard.EntryMode.None;
            //
            // gb_parameter
            //
            this.tableLayoutPanel1.SetColumnSpan(this.gb_parameter, 6);
            this.gb_parameter.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_parameter, "gb_parameter");
            this.gb_parameter.Name = "gb_parameter";
            this.tableLayoutPanel1.SetRowSpan(this.gb_parameter, 6);
            this.gb_parameter.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lbl_con, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.tb_nomCon, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tb_actCon, 3, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lbl_con
            // 
            resources.ApplyResources(this.lbl_con, "lbl_con");
            this.lbl_con.Name = "lbl_con";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tb_nomCon
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tb_nomCon, 2);
            resources.ApplyResources(this.tb_nomCon, "tb_nomCon");
            this.tb_nomCon.Name = "tb_nomCon";
            this.tb_nomCon.PCDText = "";
            this.tb_nomCon.ReadOnly = false;
            this.tb_nomCon.TextEntryMode = KeyBoard.EntryMode.LowerCaseOnly;
            this.tb_nomCon.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            this.tb_nomCon.WarningStarVisibility = true;
            // 
            // tb_actCon
            // 
            resources.ApplyResources(this.tb_actCon, "tb_actCon");
            this.tb_actCon.Name = "tb_actCon";
            this.tb_actCon.ReadOnly = true;
            this.tb_actCon.TabStop = false;           
            // 
            // Form_LocationConcentricity
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form_LocationConcentricity";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_parameter.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public override NCLiteUI.Forms.CustomControl.CommentControl get_CommentObj()
        {
            return this.commentControl1;
        }
    }
}
