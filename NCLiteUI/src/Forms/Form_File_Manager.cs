/*
 * Shows the program list as a child window filling the main frame, with a program-name box and a
 * comment editor beside each other below it. Callers fill the list with Add, which re-posts itself
 * to the UI thread when needed. They then select, remove or update rows by program name. Each row
 * keeps the name in sub-item 1, the comment in sub-item 2 and the modification time in sub-item 3.
 * Selecting a row copies its name and comment into the editors. Leaving a row whose comment was
 * edited reports the new comment through ProgramCommentChangeSender and writes it back to that
 * row. Columns are built on Load, and SortListColumns installs a ListViewItemComparer for the
 * clicked column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using HelperLib.Constant;
using NCLiteCore;
using NCLiteUI.Forms.Utility;
using NCLiteUI.Forms.CustomControl;
using Utilities;
using KeyBoard;

using ImageResource;
using GlobalResource;
using Kinematics;


namespace NCLiteUI.Forms
{
    public partial class Form_File_Manager : baseForm
    {
        /// <summary>
        /// Lets the list-filling Add overload call itself again on the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void AddFileInfoDelegate(List<FileInformation> infoList);
        public delegate void ProgramCommentChanged(string filename, string comment);
        /// <summary>
        /// Called with the previous row's name and the edited comment when the selection leaves
        /// that row. While this is null, comment edits are neither reported nor written back to the
        /// row.
        /// </summary>
        public ProgramCommentChanged ProgramCommentChangeSender = null;
        /// <summary>
        /// Row that was selected last. The SelectedIndexChanged handler compares its name sub-item
        /// by reference to tell a real move to another row from a reselection.
        /// </summary>
        private ListViewItem.ListViewSubItem m_selSubItem = null;
        private ListViewItem m_selItem = null;
        /// <summary>
        /// -1 means no column has been sorted yet, so the first SortListColumns call on any column
        /// sorts ascending.
        /// </summary>
        int sortColumn = -1;

        /// <summary>
        /// Last name that passed Global.IsValidName; tb_FileName_TextChanged puts it back when a
        /// new entry fails the check.
        /// </summary>
        private string m_filename = "";
        
        public Form_File_Manager()
        {
            InitializeComponent();
            InitialResourceString();

            // Together with CreateParams, this embeds the form as a child window instead of a
            // separate top-level window.
            this.SetTopLevel(false);
        }

        protected override void InitialResourceString()
        {
            lbl_Title.Text = StringRes.PCD_FILE_MANAGER;
            label2.Text = StringRes.PCD_STRING_PROGRAM_NAME + ":";
            label1.Text = StringRes.PCD_COMMENT + ":";
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Places the window at the frame's origin, at Global.FrameWidth by
                // Global.FrameHeight, with Global.MainHandle as its parent.
                CreateParams cp = base.CreateParams;
                cp.Style = unchecked((int)0x44000000);
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        public override bool IsFeature()
        {
            return false;
        }

        /// <summary>
        /// Builds the column headers in the same order as the sub-items that Add fills.
        /// </summary>
        private void CreateListBox()
        {
            lv_FileList.Visible = true;
            lv_FileList.View = View.Details;
            
            //column widths
            int width = lv_FileList.Width / 6;

            //column headings
            NCLiteCore.MachineManager mm = NCLiteCore.Core.MachineManager;
            if (mm.HasSubSpindle)
                lv_FileList.Columns.Add(StringRes.PCD_STRING_SPINDLE_TYPE, width / 2, HorizontalAlignment.Left);
            else
                lv_FileList.Columns.Add(StringRes.PCD_STRING_SPINDLE_TYPE, 0, HorizontalAlignment.Left);

            lv_FileList.Columns.Add(StringRes.PCD_STRING_PROGRAM_NAME, width * 2, HorizontalAlignment.Left);
            lv_FileList.Columns.Add(StringRes.PCD_COMMENT, width * 2, HorizontalAlignment.Left);
            lv_FileList.Columns.Add(StringRes.Common_DataModified, width - 5, HorizontalAlignment.Left);
            // Marks the date column so ListViewItemComparer parses its text as dates instead of
            // comparing strings.
            lv_FileList.Columns[3].Tag = typeof(DateTime);
        }

        /// <summary>
        /// Add Item to the list
        /// </summary>
        public void Add(string FileName, string strTime, string comment, eSpindleType spindleType)
        {
            ListViewItem item = new ListViewItem();

            item.SubItems.Clear();
            // Sub-item 0 shows no text. Its Tag holds the spindle type as a string, which
            // ListViewItemComparer uses to sort column 0.
            item.SubItems[0].Text = String.Empty;
            item.SubItems[0].Tag = GlobalEnumToString.SpindleTypeToString[spindleType];
            item.SubItems.Add(FileName);
            item.SubItems.Add(comment);
            item.SubItems.Add(strTime);

            lv_FileList.Items.Add(item);
            lv_FileList.Update();
        }

        /// <summary>
        /// A new image list, 30 pixels high, is built on each call, with the sub-spindle icon at
        /// index 0. Off the UI thread the method posts itself with BeginInvoke and returns without
        /// waiting, and the image list built on that pass is never attached.
        /// </summary>
        public void Add(List<FileInformation> infoList)
        {
            ImageList imageList = new ImageList();
            var imgSize = imageList.ImageSize;
    
            imageList.ImageSize = new Size(imgSize.Width, 30);
            imageList.Images.Add((Image)IconResource.SubSpindle);
            if (lv_FileList.InvokeRequired)
            {
                AddFileInfoDelegate controlDelegate = new AddFileInfoDelegate(Add);
                this.BeginInvoke(controlDelegate, infoList);
            }
            else
            {
                foreach (var info in infoList)
                {
                    lv_FileList.SmallImageList = imageList;

                    ListViewItem item = new ListViewItem();

                    item.SubItems.Clear();
                    item.SubItems[0].Text = String.Empty;
                    item.SubItems[0].Tag = GlobalEnumToString.SpindleTypeToString[info.SpindleType];

                    item.SubItems.Add(info.FileName);
                    item.SubItems.Add(info.Comment);
                    // The comparer reads this back with DateTime.Parse when the date column is
                    // sorted.
                    item.SubItems.Add(info.LastTime.ToString());

                    // Only sub-spindle rows get the icon; other rows keep the default ImageIndex.
                    if (info.SpindleType == eSpindleType.SubspindleType)
                        item.ImageIndex = 0;

                    lv_FileList.Items.Add(item);
                }
                lv_FileList.Update();
            }
        }

        public void ClearListview()
        {
            // Removes the rows only; the columns and the remembered selection fields stay as they
            // are.
            lv_FileList.Items.Clear();
        }

        /// <summary>
        /// Returns the name of the removed row, or "" when nothing is selected.
        /// </summary>
        public string RemoveSelectedItem()
        {
            string name = "";
            ListView.SelectedListViewItemCollection selCollection = lv_FileList.SelectedItems;

            if (selCollection.Count > 0)
            {
                ListViewItem selItem = selCollection[0];
                name = selItem.SubItems[1].Text;
                int newIndex = -1;
                if (selItem.Index < lv_FileList.Items.Count)
                {
                    // The next row gets the selection, or the previous one if the removed row is
                    // last. For example, with 3 rows and index 2 selected, newIndex 3 is greater
                    // than 2, so it becomes 1. With a single row it becomes -1 and the name box is
                    // cleared.
                    newIndex = selItem.Index + 1;
                    if (newIndex > lv_FileList.Items.Count - 1)
                    {
                        newIndex = selItem.Index - 1;
                    }

                    if (newIndex >= 0)
                    {
                        // Selecting the new row runs lv_FileList_SelectedIndexChanged while the
                        // old row is still in the list. Any pending comment edit is therefore
                        // reported for the old row before that row is removed.
                        lv_FileList.Items[newIndex].Selected = true;

                    }
                    else
                    {
                        tb_FileName.PCDText = "";
                    }
                }

                lv_FileList.Items.Remove(selItem);
                lv_FileList.Update();
            }
            
            return name;
        }

        /// <summary>
        /// Returns the name of the first selected row, or "" when nothing is selected.
        /// </summary>
        public string GetSelectedItem()
        {
            string name = "";

            ListView.SelectedListViewItemCollection selCollection = lv_FileList.SelectedItems;

            if (selCollection.Count > 0)
            {
                ListViewItem selItem = selCollection[0];
                name = selItem.SubItems[1].Text;
            }

            return name;
        }

        /// <summary>
        /// The default "À" is a marker meaning "leave the comment alone"; null and "" also leave it
        /// unchanged. Only the first row whose name matches exactly, case-sensitively, is changed
        /// and selected.
        /// </summary>
        public void UpdateSelectedItem(string key, string comment = "À")
        {
    
            foreach (ListViewItem item in lv_FileList.Items)
            {
                if (item.SubItems[1].Text.Equals(key))
                {
                    if (!String.IsNullOrEmpty(comment) && !comment.Equals("À"))
                        item.SubItems[2].Text = comment;

                    item.Selected = true;
                    item.Focused = true;
                    break;
                }
            }
        }

        private void Form_File_Manager_Load(object sender, EventArgs e)
        {
            SetFormTitle(this, StringRes.PCD_FILE_MANAGER);
            SetFormImage(this, Global.LogoImageList.Images["FILE_MANAGER"]);
            
            // The status text is cleared and the columns are created before the list takes focus.
            base.UpdateMachineStatusInfo("");

            CreateListBox();
            lv_FileList.Focus();
        }

        public void SelectDefault()
        {
            // Selects and focuses the first row, and does nothing when the list is empty.
            if (lv_FileList.Items.Count > 0)
            {
                lv_FileList.Items[0].Selected = true;
                lv_FileList.Items[0].Focused = true;
            }
        }

        public string InputFileName
        {
            get
            {
                // Returns the trimmed name typed by the user; the extension is not added here.
                return tb_FileName.PCDText.Trim();
            }
        }

        private void tb_FileName_TextChanged(object sender, EventArgs e)
        {
     
            string name = (sender as TextBox).Text.Trim();
            // An invalid entry is undone by restoring the last accepted name. Setting Text raises
            // this handler again with that restored value.
            if (Global.IsValidName(name) == true)
            {
                m_filename = name;
            }
            else
            {
                (sender as TextBox).Text = m_filename;
            }            
        }

        public bool IsNCFile(string strName)
        {
            // Compares the extension with ConstantDef.PCD_FILE_EXTENSION, ignoring case.
            string s = System.IO.Path.GetExtension(strName);
            if (s.ToLower() == "." + ConstantDef.PCD_FILE_EXTENSION.ToLower())
                return true;
            else
                return false;
        }

        /// <summary>
        /// Trims the name and adds the extension when it is missing, so " part " becomes "part."
        /// plus the extension. The method rejects a blank name, and a name equal to the recovery
        /// file name ignoring case, checked after the extension is added. The ref argument is
        /// changed only when the result is true.
        /// </summary>
        public bool ValidateFileName(ref string filename)
        {
            bool isValid = false;
            string name = filename.Trim();
            if (name != "")     //if there's valid filename.
            {
                if (!IsNCFile(name)) //If it's not the format of *.NC.
                {
                    name = name + "." + ConstantDef.PCD_FILE_EXTENSION;
                }

                if (name.ToUpper() != ConstantDef.CONSTANT_RECOVERY_FILE_NAME.ToUpper())
                {
                    filename = name;
                    isValid = true;
                }
            }
            return isValid;
        }

        public void EnableFileSelection(bool bEnabled)
        {
            // The list and the name box are switched together; the comment editor is not affected.
            lv_FileList.Enabled = tb_FileName.Enabled = bEnabled;
        }

        private void lv_FileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_FileList.Items.Count < 1) return;
            if (lv_FileList.SelectedItems.Count < 1) return;

            ListViewItem selItem = lv_FileList.SelectedItems[0];
            ListViewItem.ListViewSubItem currSubItem = lv_FileList.SelectedItems[0].SubItems[1];
            string filename = currSubItem.Text;

            // The first selection only records the row; there is no earlier comment to compare
            // with it yet.
            if (m_selSubItem == null)
            {
                m_selSubItem = currSubItem;
                m_selItem = selItem;
            }
            else
            {
                if (m_selSubItem != currSubItem)
                {
                    string prevName = m_selSubItem.Text;
                    string prveComment = m_selItem.SubItems[2].Text;
                    // Any difference between the editor and the previous row's stored comment
                    // counts as an edit. The row is updated only when a listener is attached.
                    if (prveComment.CompareTo(ProgramComment) != 0)
                    {
                        if (ProgramCommentChangeSender != null)
                        {
                            ProgramCommentChangeSender(prevName, ProgramComment);
                            m_selItem.SubItems[2].Text = ProgramComment;
                            lv_FileList.Update();
                        }
                    }
                    m_selSubItem = currSubItem;
                    m_selItem = selItem;
                }
            }
            // This has to come after the check above, because loading the new row's comment
            // overwrites the edited text.
            tb_FileName.PCDText = filename;
            ProgramComment = selItem.SubItems[2].Text;
            UpdateMachineStatusInfo(string.Empty);
        }

        private string GetDisplayName(string ncName)
        {
            string str = "." + ConstantDef.PCD_FILE_EXTENSION;
            str = str.ToUpper();
            ncName = ncName.ToUpper();

            string name = "";

            if (ncName.Contains(str))
            {
                int index = ncName.IndexOf(str);
                name = ncName.Substring(0, index);
            }
            return name;
        }

        public void SetFileName(string name)
        {
            tb_FileName.PCDText = name;
        }

        public string ProgramComment
        {
            // Goes straight to rtb_comment; nothing is cached in the form.
            get { return rtb_comment.CommentText; }
            set { rtb_comment.CommentText = value; }
        }

        /// <summary>
        /// Clicking the same column again flips the order, and a new column starts ascending. The
        /// comparer gets the column's Tag type: DateTime for the date column, otherwise null, which
        /// means text comparison.
        /// </summary>
        public void SortListColumns(int column)
        {
            if (column != sortColumn)
            {
                // ascending order
                sortColumn = column;
                lv_FileList.Sorting = SortOrder.Ascending;
            }
            else
            {
                // toggle the sort order
                if (lv_FileList.Sorting == SortOrder.Ascending)
                    lv_FileList.Sorting = SortOrder.Descending;
                else
                    lv_FileList.Sorting = SortOrder.Ascending;
            }

            // sort the column
            lv_FileList.Sort();
            var columeType = lv_FileList.Columns[column].Tag as Type;
            lv_FileList.ListViewItemSorter = new ListViewItemComparer(column, lv_FileList.Sorting, columeType );
        }
    }

    /// <summary>
    /// Column 0 is ordered by the Tag string; other columns by their text, or by parsed dates when
    /// the type is DateTime. Descending order negates the result.
    /// </summary>
    internal class ListViewItemComparer : IComparer
    {
        private int col;
        private SortOrder order;
        private Type columnType;

        public ListViewItemComparer()
        {
            // Defaults to column 0, ascending, compared as text.
            col = 0;
            order = SortOrder.Ascending;
            columnType = null;
        }

        public ListViewItemComparer(int column, SortOrder order, Type type)
        {
            col = column;
            this.order = order;
            columnType = type;
        }

        public int Compare(object x, object y)
        {
            int returnVal = -1;
            if (col == 0)
            {
                // Column 0 has empty Text, so its Tag, the spindle type string, decides the order.
                returnVal = String.Compare(((ListViewItem)x).SubItems[col].Tag.ToString(), ((ListViewItem)y).SubItems[col].Tag.ToString());
            }
            else
            {
                if (columnType == null || columnType == typeof(string))
                {
                    returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                }
                else if (columnType == typeof(DateTime))
                {
                    // DateTime.Parse throws when a cell does not hold a date it can parse.
                    DateTime dateX = DateTime.Parse(((ListViewItem)x).SubItems[col].Text);
                    DateTime dateY = DateTime.Parse(((ListViewItem)y).SubItems[col].Text);
                    returnVal = DateTime.Compare(dateX, dateY);
                }
            }

            if (order == SortOrder.Descending)
                returnVal *= -1;
            return returnVal;
        }

    }
}
