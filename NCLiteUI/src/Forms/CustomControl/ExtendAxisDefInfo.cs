/*
 * A composite input control for an extended axis. It holds a three-value vector panel for rotate
 * I/J/K, a two-value angle panel for start and end angle, and a yes/no clockwise drop-down. The
 * constructor builds the layout and then replaces the designer label text with localized strings.
 * The Load handler fills the drop-down, and text edits in either inner panel are raised again
 * through hTextChanged.
 */
using System.Windows.Forms;
using System;
using Utilities;

namespace NCLiteUI.Forms.CustomControl
{
    public partial class ExtendAxisDefInfo : BaseControl
    {
        #region Fields
        #region windows controls
        private TableLayoutPanel tableLayoutPanel1;
        internal ThreeItemsPanel ijkPanel;
        internal TwoItemsPanel startEndAnglePanel;
        private Label label3;
        internal ComboBox cb_clockwise;
        #endregion
        #endregion

        #region Constructor

        public ExtendAxisDefInfo()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the panels and label it writes to are
            // created there.
            InitialResourceString();
        }

        protected void InitialResourceString()
        {
            ijkPanel.Label1Name = GlobalResource.StringRes.PCD_ROTATE + " I:";
            ijkPanel.Label2Name = GlobalResource.StringRes.PCD_ROTATE + " J:";
            ijkPanel.Label3Name = GlobalResource.StringRes.PCD_ROTATE + " K:";
            startEndAnglePanel.Label1Name = GlobalResource.StringRes.PCD_START_ANGLE + ":";
            startEndAnglePanel.Label2Name = GlobalResource.StringRes.PCD_END_ANGLE + ":";
            label3.Text = GlobalResource.StringRes.PCD_CLOCKWISE + ":";

        }
        #endregion

        #region Methods

        private void ExtendAxisDefInfo_Load(object sender, EventArgs e)
        {
            // The items are added when Load fires, not in the constructor, so the drop-down is
            // empty until the control is first loaded.
            cb_clockwise.Items.AddRange(new object[] {
            GlobalResource.StringRes.PCD_YES ,
            GlobalResource.StringRes.PCD_NO});
        }
        #region Event
        /// <summary>
        /// Handle the input TextChanged event form ItemsPanel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputTextChange(object sender, EventArgs e)
        {
            // Raises the event again with this control as sender, so subscribers see the composite
            // control rather than the inner panel; when there is no subscriber nothing happens.
            if (hTextChanged != null)
                hTextChanged(this, e);
        }
        #endregion
        #endregion
        public event EventHandler hTextChanged;
    }
}
