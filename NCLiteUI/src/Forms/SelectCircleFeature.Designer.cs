namespace NCLiteUI.Forms
{
    partial class SelectCircleFeature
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectCircleFeature));
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Remove = new System.Windows.Forms.Button();
            this.gb_List1.SuspendLayout();
            this.gb_list2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_1
            // 
            resources.ApplyResources(this.lb_1, "lb_1");
            // 
            // gb_List1
            // 
            resources.ApplyResources(this.gb_List1, "gb_List1");
            // 
            // gb_list2
            // 
            resources.ApplyResources(this.gb_list2, "gb_list2");
            // 
            // lb_2
            // 
            resources.ApplyResources(this.lb_2, "lb_2");
            // 
            // btn_Add
            // 
            resources.ApplyResources(this.btn_Add, "btn_Add");
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Remove
            // 
            resources.ApplyResources(this.btn_Remove, "btn_Remove");
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.UseVisualStyleBackColor = true;
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // SelectCircleFeature
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.btn_Remove);
            resources.ApplyResources(this, "$this");
            this.leftTextList = ((System.Collections.Generic.List<string>)(resources.GetObject("$this.leftTextList")));
            this.Name = "SelectCircleFeature";
            this.SizeChanged += new System.EventHandler(this.SelectFeatureControl_SizeChanged);
            this.Controls.SetChildIndex(this.btn_Remove, 0);
            this.Controls.SetChildIndex(this.btn_Add, 0);
            this.Controls.SetChildIndex(this.gb_list2, 0);
            this.Controls.SetChildIndex(this.gb_List1, 0);
            this.gb_List1.ResumeLayout(false);
            this.gb_list2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Remove;
    }
}
