/*
 * Lets the user choose which spindle is used, through a pair of radio buttons in a child window
 * placed in the feature area. Button captions depend on the OEM type. On load the form applies its
 * style and checks the button that matches GlobalManager.SaveSpindleType. Each CheckedChanged from
 * either button is passed to the frmEventSpindleChange callback when one is set, and
 * SelectedSpindleType reads and writes the choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NCLiteCore;
using NCLiteUI.Schema;
using Utilities;
using Utility.NC.Metrology;

namespace NCLiteUI.Forms
{
    public partial class Form_SelectSpindle : baseChildForm
    {
        /// <summary>
        /// Optional callback set by the owner; its argument is the radio button that raised
        /// CheckedChanged.
        /// </summary>
        internal ancestorForm.InvokingObject frmEventSpindleChange = null;
        public Form_SelectSpindle()
        {
            this.InitializeComponent();
            this.InitialResourceString();
            this.SetTopLevel(false);

            // Runs after InitialResourceString, so the JT captions replace the default main and
            // sub captions set there.
            if (NCGUtility.OEM == eOEMType.JT)
            {
                this.rb_mainSpindle.Text = GlobalResource.StringRes.PCD_TYPE_FIRST_SPINDLE;
                this.rb_subSpindle.Text = GlobalResource.StringRes.PCD_TYPE_SECOND_SPINDLE;
            }
            else
            {
                this.rb_mainSpindle.Text = GlobalResource.StringRes.PCD_TYPE_MAIN_SPINDLE;
                this.rb_subSpindle.Text = GlobalResource.StringRes.PCD_TYPE_SUB_SPINDLE;
            }
        }

        #region Override Function
        protected override void InitialResourceString()
        {
            this.rb_mainSpindle.Text = GlobalResource.StringRes.PCD_TYPE_MAIN_SPINDLE;
            this.rb_subSpindle.Text = GlobalResource.StringRes.PCD_TYPE_SUB_SPINDLE;
        }
        #endregion Override Function

        #region Override Function
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.Style = WS_CHILD | WS_CLIPSIBLINGS;
                param.Height = Global.SubFormHeight;
                param.Width = Global.SubFormWidth;
                param.X = Global.SubFormLocation.X;
                param.Y = Global.SubFormLocation.Y;
                param.Parent = Global.FeatureHandle;
                return param;
            }
        }
        #endregion Override Function

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["SPINDLESELECTION"];
        }

        /// <summary>
        /// Reading gives MAIN only when the main button is checked, and SUB otherwise, including
        /// when neither is checked. Writing MAIN checks the main button and any other value checks
        /// the sub button; both buttons share one panel, so checking one clears the other.
        /// </summary>
        public Kinematics.eSpindleType SelectedSpindleType
        {
            get
            {
                Kinematics.eSpindleType type = Kinematics.eSpindleType.MAIN;
                if (rb_mainSpindle.Checked)
                    type = Kinematics.eSpindleType.MAIN;
                else
                    type = Kinematics.eSpindleType.SUB;
                return type;
            }
            set
            {
                if (value == Kinematics.eSpindleType.MAIN)
                {
                    this.rb_mainSpindle.Checked = true;
                }
                else
                {
                    this.rb_subSpindle.Checked = true;
                }
            }
        }

        private void Form_SelectSpindle_Load(object sender, EventArgs e)
        {
            NCStyleVisitor vs = new NCStyleVisitor();
            vs.Apply(this);

            GlobalManager globalManager = Core.GlobalManager;
            // Setting the choice here raises CheckedChanged, so the callback can already fire
            // during load.
            this.SelectedSpindleType = globalManager.SaveSpindleType;
            this.gb_spindle.Focus();
        }

        /// <summary>
        /// A switch makes both buttons raise CheckedChanged, so the callback runs twice, once with
        /// each button as sender.
        /// </summary>
        private void spindleSaveTypeChanged(object sender, EventArgs e)
        {
            if (this.frmEventSpindleChange != null)
            {
                this.frmEventSpindleChange(sender);
            }
        }
    }
}
