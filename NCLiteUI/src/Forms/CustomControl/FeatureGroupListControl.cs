using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Kinematics;
using NCLiteCore;
using NCLiteCore.Commands;
using Utilities;
using Utilities.EventArgs;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// One feature list per axis (X, Y, Z and two rotary axes): the feature whose result feeds
    /// that axis is chosen from the program. A choice is reported through ItemSelected with the
    /// axis and the column.
    /// </summary>
    public partial class FeatureGroupListControl : UserControl
    {
        public delegate void ItemSelectedEvent(UpdateWorkOffsetArgs args);
        public ItemSelectedEvent ItemSelected = null;

        private MachineAxesEnum m_fourthAxis = MachineAxesEnum.AxisUnknown;
        private MachineAxesEnum m_fifthAxis = MachineAxesEnum.AxisUnknown;

        public FeatureGroupListControl()
        {
            InitializeComponent();
            ShowRotaryColumns(false);
        }

        protected void ShowRotaryColumns(bool show)
        {
            lbl_4.Visible = cb_4.Visible = show;
            lbl_5.Visible = cb_5.Visible = show;
        }

        #region captions
        public string XCaption { get { return lbl_x.Text; } set { lbl_x.Text = value; } }
        public string YCaption { get { return lbl_y.Text; } set { lbl_y.Text = value; } }
        public string ZCaption { get { return lbl_z.Text; } set { lbl_z.Text = value; } }
        public string ForthCaption { get { return lbl_4.Text; } set { lbl_4.Text = value; } }
        public string FifthCaption { get { return lbl_5.Text; } set { lbl_5.Text = value; } }
        public MachineAxesEnum FourthNCGAxis { get { return m_fourthAxis; } set { m_fourthAxis = value; } }
        public MachineAxesEnum FifthNCGAxis { get { return m_fifthAxis; } set { m_fifthAxis = value; } }
        #endregion

        #region lists
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> XTextList { get { return GetList(cb_x); } set { SetList(cb_x, value); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> YTextList { get { return GetList(cb_y); } set { SetList(cb_y, value); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> ZTextList { get { return GetList(cb_z); } set { SetList(cb_z, value); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> ForthTextList { get { return GetList(cb_4); } set { SetList(cb_4, value); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> FifthTextList { get { return GetList(cb_5); } set { SetList(cb_5, value); } }

        public void XClear() { cb_x.Items.Clear(); }
        public void YClear() { cb_y.Items.Clear(); }
        public void ZClear() { cb_z.Items.Clear(); }
        public void XTextList_Add(string text) { cb_x.Items.Add(text); }
        public void YTextList_Add(string text) { cb_y.Items.Add(text); }
        public void ZTextList_Add(string text) { cb_z.Items.Add(text); }
        public void XTextList_Add(List<string> texts) { if (texts != null) cb_x.Items.AddRange(texts.ToArray()); }
        public void YTextList_Add(List<string> texts) { if (texts != null) cb_y.Items.AddRange(texts.ToArray()); }
        public void ZTextList_Add(List<string> texts) { if (texts != null) cb_z.Items.AddRange(texts.ToArray()); }
        #endregion

        #region selections
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string XSelectedItem { get { return cb_x.SelectedItem == null ? null : cb_x.SelectedItem.ToString(); } set { Select(cb_x, value); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string YSelectedItem { get { return cb_y.SelectedItem == null ? null : cb_y.SelectedItem.ToString(); } set { Select(cb_y, value); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ZSelectedItem { get { return cb_z.SelectedItem == null ? null : cb_z.SelectedItem.ToString(); } set { Select(cb_z, value); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ForthSelectedItem { get { return cb_4.SelectedItem == null ? null : cb_4.SelectedItem.ToString(); } set { Select(cb_4, value); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FifthSelectedItem { get { return cb_5.SelectedItem == null ? null : cb_5.SelectedItem.ToString(); } set { Select(cb_5, value); } }
        #endregion

        /// <summary>
        /// Lists that nobody filled get the none entry and the program's measured and constructed
        /// features, as the update work offset screen expects.
        /// </summary>
        protected void FillEmptyListsFromProgram()
        {
            if (DesignMode) return;
            List<string> names = new List<string> { Global.NONE_SYMBOL };
            NCLiteCore.Program prog = ProgramsManager.GetCurrentProgram();
            if (prog != null)
            {
                for (int i = 0; i < prog.CommandsCount; ++i)
                {
                    Command cmd = prog.GetCommand(i);
                    if (cmd.BasicType != FeatureBasicType.None)
                        names.Add(cmd.DisplayName);
                }
            }
            foreach (ComboBox cb in new[] { cb_x, cb_y, cb_z, cb_4, cb_5 })
                if (cb.Items.Count == 0)
                    cb.Items.AddRange(names.ToArray());
        }

        private static List<string> GetList(ComboBox cb)
        {
            List<string> list = new List<string>();
            foreach (object o in cb.Items) list.Add(o.ToString());
            return list;
        }

        private static void SetList(ComboBox cb, List<string> list)
        {
            cb.Items.Clear();
            if (list != null) cb.Items.AddRange(list.ToArray());
        }

        private static void Select(ComboBox cb, string value)
        {
            if (value == null) { cb.SelectedIndex = -1; return; }
            int idx = cb.FindStringExact(value);
            if (idx < 0) idx = cb.Items.Add(value);
            cb.SelectedIndex = idx;
        }

        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (ItemSelected == null || cb == null || cb.SelectedItem == null) return;
            int col = Array.IndexOf(new[] { cb_x, cb_y, cb_z, cb_4, cb_5 }, cb);
            MachineAxesEnum[] axes = { MachineAxesEnum.X, MachineAxesEnum.Y, MachineAxesEnum.Z, m_fourthAxis, m_fifthAxis };
            string text = cb.SelectedItem.ToString();
            ItemSelected(new UpdateWorkOffsetArgs(axes[col], text == Global.NONE_SYMBOL ? string.Empty : text, col));
        }

        private void FeatureGroupListControl_Load(object sender, EventArgs e)
        {
            FillEmptyListsFromProgram();
        }
    }
}
