/*
 * Shows a numbered list of text messages in a borderless child window that fills the main frame.
 * Load sets the title and creates a two-column list view. Add appends messages with a running
 * index, and ClearListview empties the list and restarts the numbering.
 */
using System;
using System.Windows.Forms;

namespace NCLiteUI.Forms
{
    public partial class Form_ErrorReport : baseForm
    {
        private int _msgIndex = 0;

        public Form_ErrorReport()
        {
            InitializeComponent();
            // Must not be top-level so that CreateParams can attach it to the main window handle
            // as a child.
            this.SetTopLevel(false);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ret = base.CreateParams;

                //no border
                ret.Style = unchecked((int)0x44000000);

                // This form has to have the size of its parent.

                ret.Height = NCLiteUI.Global.FrameHeight;
                // Size and position are taken from the global frame, so the form covers it from
                // its top-left corner.
                ret.Width = NCLiteUI.Global.FrameWidth;

                ret.X = 0;
                ret.Y = 0;

                ret.Parent = NCLiteUI.Global.MainHandle;

                return ret;
            }
        }

        public override bool IsFeature()
        {
            return false;
        }

        private void Form_ErrorReport_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, GlobalResource.StringRes.PCD_TITLE_INFORMATION_MANAGER);
            SetFormImage(this, null);
            UpdateMachineStatusInfo("");

            CreateListBox();

            lv_ErrorList.Focus();
        }

        private void CreateListBox()
        {     
            lv_ErrorList.Visible = true;

            lv_ErrorList.View = View.Details;

            // Example: a list 800 pixels wide gives an 80-pixel index column and a 720-pixel
            // content column.
            int indexColW = lv_ErrorList.Width / 10;

            lv_ErrorList.Columns.Add(GlobalResource.StringRes.PCD_INFO_INDEX, indexColW, HorizontalAlignment.Center);

            lv_ErrorList.Columns.Add(GlobalResource.StringRes.PCD_INFO_CONTENT, lv_ErrorList.Width - indexColW,HorizontalAlignment.Left);
        }


        public void Add(String strMsg)
        {
            // The index is incremented before use, so the first message is numbered 1.
            _msgIndex++;
            ListViewItem itemLearpose = new ListViewItem();
            itemLearpose.SubItems[0].Text = _msgIndex.ToString();
            itemLearpose.SubItems.Add(strMsg);

            lv_ErrorList.Items.Add(itemLearpose);
        }

        public void ClearListview()
        {
            lv_ErrorList.Items.Clear();
            // Resetting the counter makes the next added message number 1 again.
            _msgIndex = 0;
        }
    }
}
