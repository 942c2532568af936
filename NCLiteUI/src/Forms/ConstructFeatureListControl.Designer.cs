namespace NCLiteUI.Forms
{
    partial class ConstructFeatureListControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructFeatureListControl));
            this.lb_1 = new System.Windows.Forms.ListBox();
            this.gb_List1 = new System.Windows.Forms.GroupBox();
            this.gb_list2 = new System.Windows.Forms.GroupBox();
            this.lb_2 = new System.Windows.Forms.ListBox();
            this.gb_List1.SuspendLayout();
            this.gb_list2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_1
            // 
            this.lb_1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.lb_1, "lb_1");
            this.lb_1.FormattingEnabled = true;
            this.lb_1.Name = "lb_1";
            this.lb_1.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // gb_List1
            // 
            this.gb_List1.Controls.Add(this.lb_1);
            resources.ApplyResources(this.gb_List1, "gb_List1");
            this.gb_List1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_List1.Name = "gb_List1";
            this.gb_List1.TabStop = false;
            // 
            // gb_list2
            // 
            this.gb_list2.Controls.Add(this.lb_2);
            resources.ApplyResources(this.gb_list2, "gb_list2");
            this.gb_list2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_list2.Name = "gb_list2";
            this.gb_list2.TabStop = false;
            // 
            // lb_2
            // 
            this.lb_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.lb_2, "lb_2");
            this.lb_2.FormattingEnabled = true;
            this.lb_2.Name = "lb_2";
            this.lb_2.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            // 
            // ConstructFeatureListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.Controls.Add(this.gb_list2);
            this.Controls.Add(this.gb_List1);
            resources.ApplyResources(this, "$this");
            this.Name = "ConstructFeatureListControl";
            this.Load += new System.EventHandler(this.ConstructFeatureListControl_Load);
            this.SizeChanged += new System.EventHandler(this.ConstructFeatureListControl_SizeChanged);
            this.gb_List1.ResumeLayout(false);
            this.gb_list2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.ListBox lb_1;
        protected System.Windows.Forms.GroupBox gb_List1;
        protected System.Windows.Forms.GroupBox gb_list2;
        protected System.Windows.Forms.ListBox lb_2;
    }
}
