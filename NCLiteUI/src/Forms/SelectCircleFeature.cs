/*
 * A two-list feature picker with add and remove buttons between the lists, built on
 * ConstructFeatureListControl. Add moves the item selected in the right list into the left list,
 * and Remove moves the left selection back. Both clicks then raise AddOrRemoveFeature. Calling
 * MoveIn or MoveOut directly does not raise it, and InvokeAddOrRemoveFeatureEvent raises it
 * without moving anything. On resize the two group boxes split the width around the buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GlobalResource;

namespace NCLiteUI.Forms
{
    public partial class SelectCircleFeature : ConstructFeatureListControl
    {
        #region Property
        public delegate void AddOrRemoveFeatureHandler(EventArgs args);
        [Category("Options")]
        [Browsable(true)]
        [Description("AddOrRemove Feature in the list box")]
        public event AddOrRemoveFeatureHandler AddOrRemoveFeature;
        #endregion Property

        #region Constructor
        /// <summary>
        /// 建構子
        /// </summary>
        public SelectCircleFeature()
        {
            this.InitializeComponent();
            this.InitialResourceString();
        }
        #endregion Constructor

        #region 增加按鈕

        private void btn_Add_Click(object sender, EventArgs e)
        {
            this.MoveIn();
            if (this.AddOrRemoveFeature != null)
            {
                this.AddOrRemoveFeature(e);
            }
        }
        #endregion 增加按鈕

        #region 移除按鈕

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            this.MoveOut();
            if (this.AddOrRemoveFeature != null)
            {
                this.AddOrRemoveFeature(e);
            }
        }
        #endregion 移除按鈕

        /// <summary>
        /// Raises the event with a new EventArgs, for owners that change the lists without the
        /// buttons.
        /// </summary>
        public void InvokeAddOrRemoveFeatureEvent()
        {
            if (this.AddOrRemoveFeature != null)
            {
                this.AddOrRemoveFeature(new EventArgs());
            }
        }
        /// <summary>
        /// Does nothing when no right item is selected; the moved item becomes the left selection,
        /// so it can be moved straight back.
        /// </summary>
        public void MoveIn()
        {
            if (this.rightSelectedItem != null)
            {
                String s = this.rightSelectedItem;
                this.leftTextList_Add(s);
                this.rightTextList_Remove(s);
                this.leftSelectedItem = s;
            }
        }

        public void MoveOut()
        {
            // Does nothing when no left item is selected.
            if (leftSelectedItem != null)
            {
                String s = this.leftSelectedItem;
                this.leftTextList_Remove(s);
                this.rightTextList_Add(s);
            }
        }


        #region Property
        public bool MoveIn_Enabled
        {
            get { return this.btn_Add.Enabled; }
            set { this.btn_Add.Enabled = value; }
        }
        public bool MoveOut_Enabled
        {
            get { return this.btn_Remove.Enabled; }
            set { this.btn_Remove.Enabled = value; }
        }
        #endregion Property
        protected override void InitialResourceString()
        {
            gb_List1.Text = StringRes.SELECTED_FEATURES;
            gb_list2.Text = StringRes.PCD_ALL_CIRCLE_FEATURES;
        }


        /// <summary>
        /// Each group box gets half the client width minus half of the button width plus 2; for a
        /// 400-wide client and 30-wide buttons, width is 32 and each box is 200 - 16 = 184 wide.
        /// Both buttons sit 1 pixel right of the left box, with Add ending 1 pixel above the
        /// vertical middle and Remove starting 1 pixel below it.
        /// </summary>
        private void SelectFeatureControl_SizeChanged(object sender, EventArgs e)
        {
            int width = this.btn_Add.Width + 2;
            this.gb_List1.Size = new System.Drawing.Size(ClientSize.Width / 2 - width / 2, this.gb_List1.Height);
            this.gb_list2.Size = new System.Drawing.Size(ClientSize.Width / 2 - width / 2, this.gb_list2.Height);

            this.btn_Add.Location = new System.Drawing.Point(this.gb_List1.Right + 1, ClientSize.Height / 2 - this.btn_Add.Height - 1);
            this.btn_Remove.Location = new System.Drawing.Point(this.gb_List1.Right + 1, ClientSize.Height / 2 + 1);
        }
    }
}
