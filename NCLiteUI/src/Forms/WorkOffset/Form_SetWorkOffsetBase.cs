using System;
using System.Windows.Forms;
using Kinematics;
using Utilities;
using NCLiteUI.Forms.CustomControl;

namespace NCLiteUI.Forms.WorkOffset
{
    /// <summary>
    /// Base of the set-work-offset screens and of the probe length screen: the graphic help box,
    /// the counter, the motion parameters, the work offset list and the X/Y/Z rows (rows 1 to 3 of
    /// the location panel) that the probing direction leaves valid.
    /// </summary>
    public partial class Form_SetWorkOffsetBase : baseForm
    {
        public Form_SetWorkOffsetBase()
        {
            InitializeComponent();
        }

        #region parts the screens supply
        public virtual MotionParamControl get_MotionParamObj() { return null; }
        public virtual WkoListControl GetWKOListControl() { return null; }
        public virtual Control GetSubForm() { return null; }
        public virtual TableLayoutPanel get_LocationParamPanelObj() { return null; }
        protected virtual ComboBox GetAxisCombobox() { return null; }
        #endregion

        public PictureBox GraphicHelpPictureBox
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

        #region Prehit distance/Search distance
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
        #endregion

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

        /// <summary>
        /// A screen with a work offset list needs a name chosen in it; one without relies on its
        /// own check.
        /// </summary>
        public virtual bool ValidateWorkOffset()
        {
            WkoListControl wko = GetWKOListControl();
            return wko == null || !string.IsNullOrWhiteSpace(wko.workOffsetName);
        }

        public override void EnableControls(bool bEnabled)
        {
            if (get_MotionParamObj() != null) get_MotionParamObj().EnableControls(bEnabled);
            if (GetWKOListControl() != null) GetWKOListControl().EnableControls(bEnabled);
        }

        #region valid axes
        /// <summary>
        /// The row of the axis the probe moves along is hidden; a zero vector shows all three.
        /// </summary>
        public void ShowAxisPanel(double[] probeVector)
        {
            ShowAxisRows(get_LocationParamPanelObj(), probeVector);
        }

        public virtual void ShowValidAxes(MeasurementFace probeDirection)
        {
            ShowValidAxes(get_LocationParamPanelObj(), probeDirection);
        }

        protected void ShowValidAxes(TableLayoutPanel panel, MeasurementFace probeDirection)
        {
            double[] vector = new double[3];
            switch (probeDirection)
            {
                case MeasurementFace.XPlus: vector[0] = 1; break;
                case MeasurementFace.XMinus: vector[0] = -1; break;
                case MeasurementFace.YPlus: vector[1] = 1; break;
                case MeasurementFace.YMinus: vector[1] = -1; break;
                case MeasurementFace.ZPlus: vector[2] = 1; break;
                case MeasurementFace.ZMinus: vector[2] = -1; break;
            }
            ShowAxisRows(panel, vector);
        }

        private void ShowAxisRows(TableLayoutPanel panel, double[] probeVector)
        {
            if (panel == null || probeVector == null || probeVector.Length < 3)
                return;
            double length = Math.Sqrt(probeVector[0] * probeVector[0] + probeVector[1] * probeVector[1] + probeVector[2] * probeVector[2]);
            for (int axis = 0; axis < 3; axis++)
            {
                bool show = length == 0 || Math.Abs(probeVector[axis] / length) < 0.98;
                Global.EnableRowofTableLayoutPanel(panel, axis + 1, show);
            }
        }
        #endregion

        #region rotary axis list
        /// <summary>
        /// The listed axis mapped to the given machine axis, or null.
        /// </summary>
        protected AxisDef GetAxis(MachineAxesEnum axis)
        {
            ComboBox cb = GetAxisCombobox();
            if (cb == null) return null;
            foreach (object item in cb.Items)
            {
                AxisDef def = item as AxisDef;
                if (def != null && def.MaptoNCGAxisID == axis)
                    return def;
            }
            return null;
        }

        /// <summary>
        /// The listed axis shown under the given name, or null.
        /// </summary>
        protected AxisDef GetAxis(string name)
        {
            ComboBox cb = GetAxisCombobox();
            if (cb == null) return null;
            foreach (object item in cb.Items)
            {
                AxisDef def = item as AxisDef;
                if (def != null && def.ToString() == name)
                    return def;
            }
            return null;
        }
        #endregion
    }
}
