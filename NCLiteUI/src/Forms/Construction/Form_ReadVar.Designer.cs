using System;
using MvvmBase.Helper;
using UserControlLibrary.ViewModel.Controls;
using UserControlLibrary.Views.Controls;

namespace NCLiteUI.Forms.Construction
{
    partial class Form_ReadVar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Integration.ElementHost macroVariableHost;
        private UserControlLibrary.Views.Controls.MacroVariableListView macroVariableListView1;

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.macroVariableHost = new System.Windows.Forms.Integration.ElementHost();
            this.macroVariableListView1 = new UserControlLibrary.Views.Controls.MacroVariableListView();
            this.SuspendLayout();
            // 
            // macroVariableHost
            // 
            this.macroVariableHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.macroVariableHost.Location = new System.Drawing.Point(0, 0);
            this.macroVariableHost.Name = "macroVariableHost";
            this.macroVariableHost.Size = new System.Drawing.Size(800, 450);
            this.macroVariableHost.TabIndex = 0;
            this.macroVariableHost.Child = this.macroVariableListView1;
            // 
            // Form_ReadVar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.macroVariableHost);
            this.Name = "Form_ReadVar";
            this.Text = "Form_ReadVar";
            this.Load += new System.EventHandler(this.Form_ReadVar_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private void MacroVariables_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            ValidateInputs(true);
        }
    }
}
