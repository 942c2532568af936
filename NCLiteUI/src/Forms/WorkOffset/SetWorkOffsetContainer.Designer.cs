namespace NCLiteUI.Forms.WorkOffset
{
    partial class SetWorkOffsetContainer
    {
        protected UserControlLibrary.Views.Controls.CustomizedTitleBar hostedComponent1;
        private System.Windows.Forms.Integration.ElementHost elementHost;
        private UserControlLibrary.Views.Pages.SetWOView setWOView1;
        private System.ComponentModel.IContainer components = null;

        #region Constructor, dispose, and init WOView


        private void InitializeComponent()
        {
            this.customizedTitleBar1 = new UserControlLibrary.Views.Controls.CustomizedTitleBar();
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.setWOView1 = new UserControlLibrary.Views.Pages.SetWOView();
			((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
			this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Segoe UI Light", 24F);
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lbl_Title.Size = new System.Drawing.Size(800, 55);
            // 
            // lbl_status_info
            // 
            this.lbl_status_info.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            this.lbl_status_info.Location = new System.Drawing.Point(0, 405);
            this.lbl_status_info.Size = new System.Drawing.Size(800, 45);
            // 
            // elementHost
            // 
            this.elementHost.Location = new System.Drawing.Point(3, 2);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(797, 448);
            this.elementHost.TabIndex = 24;
            this.elementHost.Child = this.setWOView1;
            // 
            // SetWorkOffsetContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.elementHost);
            this.Name = "SetWorkOffsetContainer";
            this.Text = "SetWorkOffsetContainer";
            this.Load += new System.EventHandler(this.SetWorkOffsetContainer_Load);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.elementHost, 0);
			((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
			this.ResumeLayout(false);
        }

        #endregion
    }
}
