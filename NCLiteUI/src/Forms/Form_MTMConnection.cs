/*
 * Lists MTM client connections in a child window that fills the main frame. On load the form sets
 * its title and icon, clears the status line, builds four columns sized from the list width, and
 * focuses the list. RefreshList can be called from any thread. It rebuilds every row from the
 * given connections, so the load step must have created the columns first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GlobalResource;
using NCLiteCore.Grpc;
using Utilities;

namespace NCLiteUI.Forms
{
    public partial class Form_MTMConnection : baseForm
    {
        public Form_MTMConnection()
        {
            this.InitializeComponent();
            this.InitialResourceString();
            this.SetTopLevel(false);
        }

        #region Override Function
        protected override void InitialResourceString()
        {
        }
        #endregion Override Function

        #region Override Function
        /// <summary>
        /// Makes the form a clipped child window of Global.MainHandle at the origin, sized to
        /// Global.FrameWidth by Global.FrameHeight, instead of a top-level window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.Style = WS_CHILD | WS_CLIPSIBLINGS;
                param.Height = Global.FrameHeight;
                param.Width = Global.FrameWidth;
                param.X = 0;
                param.Y = 0;
                param.Parent = Global.MainHandle;
                return param;
            }
        }
        #endregion Override Function

        #region Events
        private void Form_MTMConnection_Load(object sender, System.EventArgs e)
        {
            this.SetFormTitle(this, StringRes.PCD_MTM_Connection);

            this.SetFormImage(this, ImageResource.IconResource.MTM);
            this.UpdateMachineStatusInfo("");
            this.CreateListBox();
            this.lv_connections.Focus();
        }
        #endregion Events

        #region Function
        private void CreateListBox()
        {
            this.lv_connections.Visible = true;
            this.lv_connections.View = View.Details;

            int width = this.lv_connections.Width;
            // Each of the last three columns gets 30% of the list width, and the first column
            // takes what remains; for a width of 990, w2 is 297 and the index column is 990 - 891
            // = 99.
            int w2 = (int)(width * 0.3);

            this.lv_connections.Columns.Add(GlobalResource.StringRes.PCD_INFO_INDEX, width - 3 * w2, HorizontalAlignment.Center);
            this.lv_connections.Columns.Add(GlobalResource.StringRes.PCD_MTM_USER_INFO, w2, HorizontalAlignment.Center);
            this.lv_connections.Columns.Add(GlobalResource.StringRes.PCD_MTM_CONNECT_TIME, w2, HorizontalAlignment.Center);
            this.lv_connections.Columns.Add(GlobalResource.StringRes.PCD_MTM_DISCONNECT_TIME, w2, HorizontalAlignment.Center);
        }

        private delegate void AddConnectionsListDelegate(List<UserConnections> infoList);
        public void RefreshList(List<UserConnections> users)
        {
            // When called off the UI thread, the method queues itself there with BeginInvoke and
            // returns at once, so the caller does not wait for the list to change.
            if (this.lv_connections.InvokeRequired)
            {
                AddConnectionsListDelegate d = new AddConnectionsListDelegate(RefreshList);
                this.BeginInvoke(d, new object[] { users });
                return;
            }

            // Rows are rebuilt from scratch on each call; the first cell holds the 1-based
            // position, so the third user shows 3, followed by the peer and the connected time
            // text.
            this.lv_connections.Items.Clear();
            for (int i = 0; i < users.Count; i++)
            {
                UserConnections info = users[i];

                ListViewItem lvitem = new ListViewItem();
                lvitem.SubItems.Clear();
                lvitem.SubItems[0].Text = (i + 1).ToString();
                lvitem.SubItems.Add(info.Peer);
                lvitem.SubItems.Add(info.ConnectedTime.ToString());
                this.lv_connections.Items.Add(lvitem);
            }

            this.lv_connections.Update();
        }
        #endregion Function
    }
}
