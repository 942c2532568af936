namespace NCLiteUI.Forms
{
    partial class Form_ConstructFeature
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ConstructFeature));
            this.SuspendLayout();
            // 
            // Form_ConstructFeature
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Name = "Form_ConstructFeature";
            this.Load += new System.EventHandler(this.Form_ConstructFeature_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
