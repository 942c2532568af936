using System.Collections.Generic;
using Kinematics;

namespace CtrlrInterface
{
    /// <summary>
    /// The machine's kinematics built from the axes of the controller settings, one model per
    /// spindle: a machine with an opposite (sub) spindle uses only the axes that serve the
    /// active spindle, any other machine uses all of its axes.
    /// </summary>
    public class MachineObject
    {
        private AxisDef[] m_axes;
        private KinematicsModel m_model = null;
        private eSpindleType m_currentSpindle = eSpindleType.ENUM_LIMIT;

        public MachineObject(AxisDef[] axes)
        {
            m_axes = axes ?? new AxisDef[0];
        }

        /// <summary>
        /// The spindle whose model was built last; ENUM_LIMIT until the first model is asked for.
        /// </summary>
        public eSpindleType CurrentSpindle
        {
            get { return m_currentSpindle; }
        }

        public bool HasOppositeSpindle
        {
            get
            {
                foreach (AxisDef def in m_axes)
                {
                    if (def != null && def.AxisEnabled && def.GroupedPart == eConnectType.SubSpindle)
                        return true;
                }
                return false;
            }
        }

        public KinematicsModel GetActiveModel(eSpindleType spindle)
        {
            if (m_model == null || spindle != m_currentSpindle)
            {
                m_currentSpindle = spindle;
                BuildModel();
            }
            return m_model;
        }

        /// <summary>
        /// Takes the changed axis (matched by axis id and group) into the list and rebuilds the
        /// model of the current spindle.
        /// </summary>
        public void UpdateModel(AxisDef axis)
        {
            for (int i = 0; i < m_axes.Length; i++)
            {
                if (m_axes[i] != null && m_axes[i].MaptoNCGAxisID == axis.MaptoNCGAxisID &&
                    m_axes[i].GroupedPart == axis.GroupedPart)
                {
                    m_axes[i] = axis;
                }
            }
            if (m_model != null)
                BuildModel();
        }

        private void BuildModel()
        {
            bool bySpindle = HasOppositeSpindle;
            List<AxisDef> used = new List<AxisDef>();
            double[] wristZero = new double[3];
            bool wristFound = false;
            MachineAxesEnum dominant = MachineAxesEnum.ENUM_LIMIT;
            foreach (AxisDef def in m_axes)
            {
                if (def == null || (bySpindle && !def.IsMatchCurrentSpindle(m_currentSpindle)))
                    continue;
                used.Add(def);
                if (!wristFound && def.KinematicsType == AxisType.wrist)
                {
                    wristZero = def.WristZeroOrientation;
                    wristFound = true;
                }
                if (dominant == MachineAxesEnum.ENUM_LIMIT && def.KinematicsType == AxisType.rotary_table)
                    dominant = def.MaptoNCGAxisID;
            }
            KinematicsModel model = new KinematicsModel();
            model.setKinematicsAxes(used.ToArray(), dominant, wristZero);
            m_model = model;
        }
    }
}
