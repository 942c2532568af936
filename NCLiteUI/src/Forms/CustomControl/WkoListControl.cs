using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// The list of the machine's work offsets that a set-work-offset screen writes into. A new
    /// choice re-validates the screen, so its keys follow.
    /// </summary>
    public class WkoListControl : UserControl
    {
        private GroupBox gb_workoffset;
        private ListBox lb_workoffset;

        [Browsable(true), Category("Behavior")]
        public event EventHandler SelectIndexChangedCallback;

        public WkoListControl()
        {
            InitializeComponent();
            gb_workoffset.Text = GlobalResource.StringRes.Form_Caption_WorkOffset;
        }

        /// <summary>
        /// Fills the list with the machine's work offset names; nothing is chosen.
        /// </summary>
        public void init_WorkOffset()
        {
            lb_workoffset.Items.Clear();
            foreach (string name in NCLiteCore.myMachine.gNameList)
                lb_workoffset.Items.Add(name);
            lb_workoffset.SelectedItem = null;
        }

        /// <summary>
        /// Moves to the next work offset, wrapping round; the first one when none is chosen.
        /// </summary>
        public void set_WorkOffset()
        {
            int count = lb_workoffset.Items.Count;
            if (count == 0) return;
            int ind = lb_workoffset.SelectedIndex + 1;
            if (ind >= count) ind = 0;
            lb_workoffset.SelectedIndex = ind;
        }

        [Browsable(true), Category("Behavior")]
        public string workOffsetName
        {
            get
            {
                string ret = string.Empty;
                if (InvokeRequired)
                    Invoke(new MethodInvoker(delegate () { ret = lb_workoffset.SelectedItem != null ? lb_workoffset.SelectedItem.ToString() : string.Empty; }));
                else
                    ret = lb_workoffset.SelectedItem != null ? lb_workoffset.SelectedItem.ToString() : string.Empty;
                return ret;
            }
            set
            {
                int idx = string.IsNullOrEmpty(value) ? -1 : lb_workoffset.FindStringExact(value);
                lb_workoffset.SelectedIndex = idx;
            }
        }

        public void WKOFocus()
        {
            lb_workoffset.Focus();
        }

        public void EnableControls(bool bEnabled)
        {
            lb_workoffset.Enabled = bEnabled;
        }

        private void lb_workoffset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectIndexChangedCallback != null)
                SelectIndexChangedCallback(this, e);
            ancestorForm parent = this.ParentForm as ancestorForm;
            if (parent != null && parent.NeedUpdateUI)
                parent.ValidateInputs(true);
        }

        private void lb_workoffset_DrawItem(object sender, DrawItemEventArgs e)
        {
            Forms.Utility.ListBoxHelper.DrawItemEvent(sender, e, 9);
        }

        private void InitializeComponent()
        {
            this.gb_workoffset = new System.Windows.Forms.GroupBox();
            this.lb_workoffset = new System.Windows.Forms.ListBox();
            this.gb_workoffset.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_workoffset
            // 
            this.gb_workoffset.Controls.Add(this.lb_workoffset);
            this.gb_workoffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_workoffset.Name = "gb_workoffset";
            this.gb_workoffset.TabStop = false;
            // 
            // lb_workoffset
            // 
            this.lb_workoffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_workoffset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lb_workoffset.ItemHeight = 24;
            this.lb_workoffset.Name = "lb_workoffset";
            this.lb_workoffset.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_workoffset_DrawItem);
            this.lb_workoffset.SelectedIndexChanged += new System.EventHandler(this.lb_workoffset_SelectedIndexChanged);
            // 
            // WkoListControl
            // 
            this.Controls.Add(this.gb_workoffset);
            this.Name = "WkoListControl";
            this.Size = new System.Drawing.Size(220, 200);
            this.gb_workoffset.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
