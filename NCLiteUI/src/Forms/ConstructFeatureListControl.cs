/*
 * Shows two side-by-side list boxes of names. Callers can fill, clear, add to, remove from and
 * select in each box, and selections are reported through FeatureIsSelected. Both boxes share one
 * SelectedIndexChanged handler. When a change leaves the same name selected on both sides,
 * ItemNameOfToBeSelected moves the box that changed to a neighbouring item and
 * TheSameNameIsSelected is raised. The handler then stores each box's selection in lb_1_selected
 * and lb_2_selected, which the next clash check uses as the previous position. At Load both boxes
 * switch to owner drawing with taller rows, and SizeChanged splits the control's width between the
 * two group boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Utilities.EventArgs;

using SMcMaster;

using NCLiteUI.Schema;

namespace NCLiteUI.Forms
{
    //2014-06-14
    //2013-12-19
    /// <summary>
    /// 
    /// 两个并列显示的列表框，如果两个列表框内含有相同的孔或者轴，就会同时被选中。
    /// 曾经尝试解决不要同时被选中，但是要能返回被选中的孔名或者轴名，但是没有成功
    /// 所以，就让它先同时被选中算了。
    /// 
    /// </summary>
    public partial class ConstructFeatureListControl : UserControl
    {
        /// <summary>
        /// Raised through OnTheSameNameSelected after a selection change put the same name in both
        /// boxes and the changed box was moved off it.
        /// </summary>
        public delegate void TheSameFeatureNameIsSelectedHandler(object sender, EventArgs args);
        [
            Category("Options"),
            Browsable(true),
            Description("Two List boxes can't select the same name.")
        ]
        public event TheSameFeatureNameIsSelectedHandler TheSameNameIsSelected;

        /// <summary>
        /// lb_1里面预先选中的项
        /// </summary>
        private string lb_1_selected = null;
        /// <summary>
        /// lb_2里面预先选中的项
        /// </summary>
        private string lb_2_selected = null;

        #region 2013-12-15
        /// <summary>
        /// Raised through OnItemSelected with the box index (0 for the left box, 1 for the right)
        /// and the name the handler settled on.
        /// </summary>
        public delegate void FeatureSelectedHandler(SelectedFeatureArgs args);
        [
            Category("Options"),
            Browsable(true),
            Description("Feature is selected in the list box")
        ]
        public event FeatureSelectedHandler FeatureIsSelected;

        public ConstructFeatureListControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the captions set here replace the ones the
            // resources applied; subclasses can override it to supply other captions.
            InitialResourceString();
        }

        protected virtual void InitialResourceString() 
        {
            gb_List1.Text = GlobalResource.StringRes.PCD_LIST + "1";
            gb_list2.Text = GlobalResource.StringRes.PCD_LIST + "2";
        }

        #region 左列表框中的控件

        [
            Category("Appearance"),
            Description("The text associated with left list box"),
            DefaultValue("")
        ]
        public string leftCaption
        {
            // Write-only; a value set here replaces the caption from InitialResourceString.
            set 
            {
                gb_List1.Text = value;
            }
        }

        [
            Category("Data"),
            Description("The items in left list box"),
            DefaultValue("(Collection)")
        ]
        public List<string> leftTextList
        {
            // Builds a new list from each item's text, so changing the returned list does not
            // change the box.
            get
            {
                List<string> list = new List<string>();
                for (int i = 0; i < lb_1.Items.Count; i++)
                {
                    list.Add(lb_1.Items[i].ToString());
                }
                return list;
            }
            // Appends to the existing items without clearing them; call leftTextList_Clear first
            // to replace the contents.
            set 
            {
                foreach (string name in value)
                {
                    lb_1.Items.Add(name);
                }
            }
        }

        public bool leftTextList_Enabled
        {
            get 
            {
                return lb_1.Enabled;
            }
            set 
            {
                lb_1.Enabled = value;
            }
        }
        public void leftTextList_Clear()
        {
            lb_1.Items.Clear();
        }
        /// <summary>
        /// Unlike rightTextList_Add, this does not select the new item.
        /// </summary>
        public void leftTextList_Add(string name)
        {
            lb_1.Items.Add(name);
        }
        public void leftTextList_Remove(string name)
        {
            int index = 0;
            for(; index<lb_1.Items.Count; index++)
            {
                if (lb_1.Items[index].ToString() == name)
                {
                    lb_1.Items.Remove(name);
                    break;
                }
            }
            // Selects a neighbour of the removed item: the one before it, or, if the first item
            // went, the one that moved into slot 0. With A, B, C, removing B selects A and
            // removing A selects B. If the name was not found, index ends at the item count and
            // the last item is selected. The new selection raises SelectedIndexChanged like a
            // click.
            if (lb_1.Items.Count > 0)
            {
                if ((index-1) < 0)
                {
                    leftSelectedItem = lb_1.Items[index] as string;
                }
                else
                {
                    leftSelectedItem = lb_1.Items[index-1] as string;
                }
            }
        }

        [Browsable(false)]
        public string leftSelectedItem
        {
            get 
            {
                if (lb_1.SelectedItem != null)
                    return lb_1.SelectedItem.ToString();
                else
                    return null;
            }
            // Changing the selection here raises SelectedIndexChanged, so the clash check and
            // FeatureIsSelected run as they do for a user click.
            set 
            {
                lb_1.SelectedItem = value;
            }
        }
        #endregion
        
        #region 右列表框中的控件

        [
            Category("Appearance"),
            Description("The text associated with right list box"),
            DefaultValue("")
        ]
        public string rightCaption
        {
            set 
            {
                gb_list2.Text = value;
            }
        }
        [
            Category("Data"),
            Description("The items in right list box"),
            DefaultValue("(Collection)")
        ]
        public List<string> rightTextList
        {
            // Write-only, and it appends without clearing, like the leftTextList setter.
            set
            {
                foreach (string name in value)
                {
                    lb_2.Items.Add(name);
                }
            }
        }
        public void rightTextList_Clear()
        {
            lb_2.Items.Clear();
        }

        [Browsable(false)]
        public string rightSelectedItem
        {
            get
            {
                if (lb_2.SelectedItem != null)
                    return lb_2.SelectedItem.ToString();
                else
                    return null;
            }
            set 
            {
                lb_2.SelectedItem = value;
            }
        }

        public bool rightTextList_Enabled
        {
            get
            {
                return lb_2.Enabled;
            }
            set
            {
                lb_2.Enabled = value;
            }
        }
        public void rightTextList_Add(string name)
        {
            lb_2.Items.Add(name);
            // Selecting the added item raises SelectedIndexChanged, so every right-side add also
            // reports a selection.
            this.rightSelectedItem = name;
        }
        /// <summary>
        /// Same removal and neighbour selection as leftTextList_Remove, applied to lb_2.
        /// </summary>
        public void rightTextList_Remove(string name)
        {
            int index = 0;
            for (; index < lb_2.Items.Count; index++)
            {
                if (lb_2.Items[index].ToString() == name)
                {
                    lb_2.Items.Remove(name);
                    break;
                }
            }
            if (lb_2.Items.Count > 0)
            {
                if ((index - 1) < 0)
                {
                    this.rightSelectedItem = lb_2.Items[index] as string;
                }
                else
                {
                    rightSelectedItem = lb_2.Items[index - 1] as string;
                }
            }
        }

        #endregion

        #region 新的事件和逻辑控制
        /// <summary>
        /// 触发当两个列表框中选中的名字相同是的事件
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnTheSameNameSelected(EventArgs e)
        {
            if (TheSameNameIsSelected != null)
            {
                TheSameNameIsSelected(this, e);
            }
        }

        protected void OnItemSelected(SelectedFeatureArgs e)
        {
            if (FeatureIsSelected != null)
            {
                // Nothing is raised while neither box has a selection.
                if (leftSelectedItem != null || rightSelectedItem != null)
                    FeatureIsSelected(e);       
            }
        }
        /// <summary>
        /// 强制触发“列表项选中的事件”
        /// </summary>
        public void ForceInvokeItemSelectedEvent()
        {
            // The arguments are created fresh and nothing is set on them here, so receivers get no
            // box index or name from this call.
            OnItemSelected(new SelectedFeatureArgs());
        }
        #endregion

        /// <summary>
        /// Picks the item a box should move to when its new selection clashes with the other box.
        /// It compares the new index with the index of the previous name. Moving down takes the
        /// next item; moving up or staying put takes the item before. At either end of the list it
        /// falls back to the previous name. With previous index 2 and new index 3 out of six items,
        /// the result is index 4; with new index 5 it returns the item at index 2.
        /// </summary>
        private string ItemNameOfToBeSelected(ListBox lb, string preSelectedItemName)
        {
            // With no previous name there is nothing to fall back on, so the null or empty value
            // comes straight back.
            if (lb == null || string.IsNullOrEmpty(preSelectedItemName)) return preSelectedItemName;

            //当前的ListBox调用SelectedIndexChanged(object sender, EventArgs e)的时候
            //有可能会产生同名冲突，为了解决这个冲突，要重新选择一个新的项

            int reSelectedIndex = lb.SelectedIndex;
            int preSelectedIndex = lb.Items.IndexOf(preSelectedItemName);
            int result = -1;

            if (reSelectedIndex > preSelectedIndex)
            {
                //如果是向下翻动
                if (reSelectedIndex < lb.Items.Count - 1)
                {
                    result = reSelectedIndex + 1;
                }
                else
                {
                    result = preSelectedIndex;
                }
            }
            else
            {
                //如果是向上翻动
                if (reSelectedIndex > 0)
                {
                    result = reSelectedIndex - 1;
                }
                else
                {
                    result = preSelectedIndex;
                }
            }

            // result is -1 only when the fallback branch was taken and the previous name is no
            // longer in the box (IndexOf gave -1); the name is then returned unchanged.
            if (result != -1)
            {
                return lb.Items[result].ToString();
            }
            else
            {
                return preSelectedItemName;
            }
        }

        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedFeatureArgs info = new SelectedFeatureArgs();
            // Both boxes are wired to this handler, and the sender's Name decides which side is
            // handled.
            if ((sender as ListBox).Name == "lb_1")
            {

                // Setting the selection below raises this handler again for the same box, so the
                // nested call runs these steps for the new name before this call continues.
                if (this.leftSelectedItem == this.rightSelectedItem)
                {
                    this.leftSelectedItem = ItemNameOfToBeSelected(lb_1, lb_1_selected);

                    OnTheSameNameSelected(e);
                }

                info.ListBoxId = 0;
                info.SelectedName = this.leftSelectedItem;
            }
            else
            {
                if (this.leftSelectedItem == this.rightSelectedItem)
                {
                    this.rightSelectedItem = ItemNameOfToBeSelected(lb_2, lb_2_selected);

                    OnTheSameNameSelected(e);
                }

                info.ListBoxId = 1;
                info.SelectedName = this.rightSelectedItem;
            }

            //更新预先选择的项
            lb_1_selected = this.leftSelectedItem;
            // Stored after any redirect, so the next clash check measures movement from the name
            // actually left selected.
            lb_2_selected = this.rightSelectedItem;

            //处理其它的事件
            OnItemSelected(info);
            return;
        }

        
        
        private void ConstructFeatureListControl_SizeChanged(object sender, EventArgs e)
        {
            int gapOfLists = 2;
            // The width minus a 2-pixel gap is split evenly: at 402 pixels wide, each group box
            // gets 200. Integer division drops an odd remainder, and 5 pixels are taken off the
            // height.
            int width = this.Size.Width - gapOfLists;
            int height = this.Size.Height;
            //左WORKPIECE，右WORKPIECE_NOM
            gb_List1.Size = new Size(width / 2, height - 5);
            gb_list2.Size = new Size(width / 2, height - 5);
        }

        //2015-12-26,按键风格没有设置
        private void ConstructFeatureListControl_Load(object sender, EventArgs e)
        {
            //键盘访问的风格
            TabSchemeProvider tsp = new TabSchemeProvider();
            // Applies the AcrossFirst tab scheme to this control and its children.
            tsp.SetTabScheme(this, TabOrderManager.TabScheme.AcrossFirst);

            // OwnerDrawVariable makes the box ask MeasureItem for each row's height and DrawItem
            // for each row's painting, which the handlers below supply.
            lb_1.DrawMode = DrawMode.OwnerDrawVariable;
            lb_1.DrawItem += new DrawItemEventHandler(lb_1_DrawItem);
            lb_1.MeasureItem += new MeasureItemEventHandler(lb_1_MeasureItem);

            lb_2.DrawMode = DrawMode.OwnerDrawVariable;
            lb_2.DrawItem += new DrawItemEventHandler(lb_2_DrawItem);
            lb_2.MeasureItem += new MeasureItemEventHandler(lb_2_MeasureItem);
        }

        private void lb_2_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Adds 12 pixels to the height the box proposes for each row.
            e.ItemHeight = e.ItemHeight + 12;       // 12 确实是我试出来的最合适的高度了
        }

        //2015-02-02,
        //为了解决:ListBox的选中项显示不明显的问题的
        //观察字体在ListBoxControl中，不是水平并排在左侧的
        private void DrawAgain(object sender, DrawItemEventArgs e)
        {
            //填充背景色
            e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);

            // e.BackColor is the highlight colour for a selected row, so the fill above marks the
            // selection. Index is -1 when an empty box is drawn, and then only the background and
            // focus rectangle are painted.
            if (e.Index >= 0)
            {

                StringFormat drawFormat = new StringFormat();

                // Centres the text vertically in the taller row; horizontally it stays at the
                // left.
                drawFormat.LineAlignment = StringAlignment.Center;

                //绘制文字                

                e.Graphics.DrawString(
                    ((ListBox)sender).Items[e.Index].ToString(),
                    e.Font,
                    new SolidBrush(e.ForeColor),
                    e.Bounds,
                    drawFormat
                    );
            }

            // DrawFocusRectangle checks the row's state itself and draws only when the row has
            // focus.
            e.DrawFocusRectangle();
        }

        //2015-06-05,这个重画只是为了重画List Control的背景颜色
        private void lb_2_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawAgain takes the item text from sender, so both boxes can share it.
            DrawAgain(sender, e);
        }
        private void lb_1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Same 12-pixel padding as lb_2_MeasureItem.
            e.ItemHeight = e.ItemHeight + 12;       // 12 确实是我试出来的最合适的高度了
        }

        //2015-06-05,这个重画只是为了重画List Control的背景颜色
        private void lb_1_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawAgain(sender, e);
        }
        #endregion
    }
}
