namespace NCLiteUI.Forms
{
    partial class Form_MTMConnection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lv_connections = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Size = new System.Drawing.Size(1014, 85);
            // 
            // lv_connections
            // 
            this.lv_connections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_connections.BackColor = System.Drawing.Color.FromArgb(206, 222, 230);
            this.lv_connections.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lv_connections.HideSelection = false;
            this.lv_connections.Location = new System.Drawing.Point(12, 97);
            this.lv_connections.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.lv_connections.Name = "lv_connections";
            this.lv_connections.Size = new System.Drawing.Size(990, 541);
            this.lv_connections.TabIndex = 24;
            this.lv_connections.UseCompatibleStateImageBehavior = false;
            this.lv_connections.View = System.Windows.Forms.View.Details;
            // 
            // Form_MTMConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 650);
            this.Controls.Add(this.lv_connections);
            this.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.Name = "Form_MTMConnection";
            this.Text = "Form_MTMConnection";
            this.Load += new System.EventHandler(this.Form_MTMConnection_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.lv_connections, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ListView lv_connections;
    }
}
