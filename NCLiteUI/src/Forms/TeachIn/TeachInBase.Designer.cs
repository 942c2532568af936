namespace NCLiteUI.Forms.TeachTransform
{
    partial class TeachInBase
    {
        protected System.Windows.Forms.PictureBox pb_grapicHelp;

        private void InitializeComponent()
        {
            this.pb_grapicHelp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_grapicHelp
            // 
            this.pb_grapicHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.pb_grapicHelp.Name = "pb_grapicHelp";
            this.pb_grapicHelp.TabStop = false;
            // 
            // TeachInBase
            // 
            this.Controls.Add(this.pb_grapicHelp);
            this.Name = "TeachInBase";
            ((System.ComponentModel.ISupportInitialize)(this.pb_grapicHelp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
