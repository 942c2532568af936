using System;
using System.Windows.Forms;
using Kinematics;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// One machine axis on the kinematics setup: which axis it is, its kind and the centre it
    /// turns about.
    /// </summary>
    public partial class SimpleAxisDefControl : BaseControl
    {
        private static readonly MachineAxesEnum[] s_axes = { MachineAxesEnum.UNDEF, MachineAxesEnum.A, MachineAxesEnum.B, MachineAxesEnum.C };
        private static readonly AxisType[] s_types = { AxisType.NONE, AxisType.Liner, AxisType.Rotary, AxisType.Wrist };

        public event EventHandler hTextChanged;

        public SimpleAxisDefControl()
        {
            InitializeComponent();
            foreach (MachineAxesEnum a in s_axes) cb_axis.Items.Add(a);
            foreach (AxisType t in s_types) cb_type.Items.Add(t);
            centerPanel.Label1Name = "X:";
            centerPanel.Label2Name = "Y:";
            centerPanel.Label3Name = "Z:";
            centerPanel.VauleType = Utilities.ConvertType.Linear;
            lbl_axis.Text = GlobalResource.StringRes.PCD_AXIS_SETUP;
        }

        public string TitleName
        {
            get { return gb_axis.Text; }
            set { gb_axis.Text = value; }
        }

        public MachineAxesEnum Axis
        {
            get { return cb_axis.SelectedItem is MachineAxesEnum ? (MachineAxesEnum)cb_axis.SelectedItem : MachineAxesEnum.UNDEF; }
            set { cb_axis.SelectedIndex = Array.IndexOf(s_axes, value); }
        }

        public AxisType Type
        {
            get { return cb_type.SelectedItem is AxisType ? (AxisType)cb_type.SelectedItem : AxisType.NONE; }
            set { cb_type.SelectedIndex = Array.IndexOf(s_types, value); }
        }

        public double[] Center
        {
            get { return centerPanel.Array123; }
            set { centerPanel.Array123 = value; }
        }

        /// <summary>
        /// An axis without a pivot (a linear one) has no centre to show.
        /// </summary>
        public bool EnableAndShowCenter
        {
            get { return centerPanel.Visible; }
            set { centerPanel.Visible = centerPanel.Enabled = value; }
        }

        protected void RaiseTextChanged(object sender, EventArgs e)
        {
            if (hTextChanged != null)
                hTextChanged(this, e);
        }
    }
}
