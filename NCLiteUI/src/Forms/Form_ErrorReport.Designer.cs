namespace NCLiteUI.Forms
{
    partial class Form_ErrorReport
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ErrorReport));
            this.lv_ErrorList = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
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
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            // 
            // lv_ErrorList
            // 
            this.lv_ErrorList.AllowColumnReorder = true;
            resources.ApplyResources(this.lv_ErrorList, "lv_ErrorList");
            this.lv_ErrorList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(222)))), ((int)(((byte)(230)))));
            this.lv_ErrorList.FullRowSelect = true;
            this.lv_ErrorList.HideSelection = false;
            this.lv_ErrorList.MultiSelect = false;
            this.lv_ErrorList.Name = "lv_ErrorList";
            this.lv_ErrorList.UseCompatibleStateImageBehavior = false;
            this.lv_ErrorList.View = System.Windows.Forms.View.Details;
            // 
            // Form_ErrorReport
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lv_ErrorList);
            this.Name = "Form_ErrorReport";
            this.Load += new System.EventHandler(this.Form_ErrorReport_Load);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.lv_ErrorList, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListView lv_ErrorList;

    }
}
