using System;
using System.Windows.Forms;

namespace NCLiteUI
{
    partial class Form_Feature : baseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Feature));
            this.pb_grapicHelp = new System.Windows.Forms.PictureBox();
            this.panel_prgContainer = new System.Windows.Forms.Panel();
            this.tlp_target = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forSubForm = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            this.tlp_target.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this.pb_Image, "pb_Image");
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            // 
            // pb_grapicHelp
            // 
            resources.ApplyResources(this.pb_grapicHelp, "pb_grapicHelp");
            this.pb_grapicHelp.Name = "pb_grapicHelp";
            this.pb_grapicHelp.TabStop = false;
            // 
            // panel_prgContainer
            // 
            resources.ApplyResources(this.panel_prgContainer, "panel_prgContainer");
            this.panel_prgContainer.Name = "panel_prgContainer";
            // 
            // tlp_target
            // 
            this.tlp_target.SetRowSpan(this.panel_prgContainer, 2);
            resources.ApplyResources(this.tlp_target, "tlp_target");
            this.tlp_target.Controls.Add(this.panel_prgContainer, 1, 0);
            this.tlp_target.Controls.Add(this.panel_forSubForm, 0, 0);
            this.tlp_target.Name = "tlp_target";
            // 
            // panel_forSubForm
            // 
            resources.ApplyResources(this.panel_forSubForm, "panel_forSubForm");
            this.panel_forSubForm.Name = "panel_forSubForm";
            this.tlp_target.SetRowSpan(this.panel_forSubForm, 2);
            // 
            // Form_Feature
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pb_grapicHelp);
            this.Controls.Add(this.tlp_target);
            this.Name = "Form_Feature";
            this.Load += new System.EventHandler(this.Form_Feature_Load);
            this.SizeChanged += new System.EventHandler(this.Form_Feature_SizeChanged);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.tlp_target, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.pb_grapicHelp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            this.tlp_target.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PictureBox pb_grapicHelp;
        private Panel panel_prgContainer;
        private TableLayoutPanel tlp_target;
        private Panel panel_forSubForm;
    }
}
