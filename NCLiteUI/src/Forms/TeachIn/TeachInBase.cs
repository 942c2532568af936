using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;

namespace NCLiteUI.Forms.TeachTransform
{
    /// <summary>
    /// Base of the teach-in screens (a sphere taught for a calibration): the graphic help box,
    /// the counter and the motion parameters, which the controller fills and reads.
    /// </summary>
    public partial class TeachInBase : baseForm
    {
        public TeachInBase()
        {
            InitializeComponent();
        }

        public virtual MotionParamControl get_MotionParamObj() { return null; }

        /// <summary>
        /// Part coordinate and rotated work offset of the taught feature, where a screen has them.
        /// </summary>
        public virtual double[] PartCoord { get; set; }
        public virtual double[] RotatedWko { get; set; }

        public PictureBox GraphicHelpPicBox
        {
            get { return pb_grapicHelp; }
        }

        /// <summary>
        /// The counter of the current view (m_counterView) fills the container.
        /// </summary>
        protected void AddCounter(Control ctrlcontainer)
        {
            if (ctrlcontainer == null || this.DesignMode)
                return;
            ctrlcontainer.Controls.Clear();
            CustomControl.Counter.CounterManager manager = Global.CounterManager;
            if (manager != null)
            {
                Control counter = manager.set_View(m_counterView);
                m_bHasCounterView = true;
                ctrlcontainer.Controls.Add(counter);
                counter.Dock = DockStyle.Fill;
                counter.TabStop = false;
            }
        }

        public double PrehitDistance
        {
            get { return !this.DesignMode && get_MotionParamObj() != null ? get_MotionParamObj().PrehitDistance : 0; }
            set { if (!this.DesignMode && get_MotionParamObj() != null) get_MotionParamObj().PrehitDistance = value; }
        }

        public double SearchDistance
        {
            get { return !this.DesignMode && get_MotionParamObj() != null ? get_MotionParamObj().SearchDistance : 0; }
            set { if (!this.DesignMode && get_MotionParamObj() != null) get_MotionParamObj().SearchDistance = value; }
        }

        /// <summary>
        /// The motion parameters are checked here; each screen adds its own entries after this.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool ready = true;
            if (get_MotionParamObj() != null)
                ready = get_MotionParamObj().ValidateValues();
            return m_bIsInputFieldsReady = ready;
        }

        public override void EnableControls(bool bEnabled)
        {
            if (get_MotionParamObj() != null) get_MotionParamObj().EnableControls(bEnabled);
        }
    }
}
