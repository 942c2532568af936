/*
 * Receives machine manager callbacks, caches the latest work offset, program status, machine state
 * and tool info under one lock, and forwards them to the public delegate fields. Probe location
 * updates feed the counter view model, the axis action, a Mediator notification with cloned axes,
 * and the global counter manager. `GetProgramModel` assembles a snapshot from whichever cached
 * values are set.
 */
using HelperLib.Constant;
using System;
using Utilities;
using Utilities.MachineObject;
using Kinematics;
using NCLiteCore;
using Garrolor.Software.NCGage.HelperLib;
using Utilities.EventArgs;
using MvvmBase;
using Statistics;
using NCLiteUI.Forms.CustomControl.Counter;
using NCLiteUI.Forms.CustomControl.Gadget;
using NCLiteUI.Forms.Main;
using UserControlLibrary.Model;
using UserControlLibrary.ViewModel;

namespace NCLiteUI.Code
{
    public class NCClient
    {
        /// <summary>
        /// Serialises the callbacks, which also hold this lock while invoking subscribers.
        /// `GetProgramModel` and the property getters read without it.
        /// </summary>
        private object m_lock = new object();
        public UpdateMachineState gEventUpdateMachineState = null;
        /// <summary>
        /// Starts as a no-op so it can be invoked without a subscriber; the call site still guards
        /// against null.
        /// </summary>
        public Action<KinematicsMachineAxes> gMachineActition = axes => { };
        public UpdateProgramState gEventUpdateProgramState = null;
        public UpdateToolInfo gEventUpdateToolInfo = null;
        private MachineManager m_MachineManager = null;
        private CNCWorkoffset m_cncWorkOffset = null;
        private CNCProgram m_cncProgram = null;
        private MachineState m_machineState = null;
        private CNCToolInfo m_cncToolInfo = null;
        private PelvavelCounterViewModel _counterViewModel;

        public CNCWorkoffset CNCWorkOffset
        {
            get { return m_cncWorkOffset; }
        }

        public CNCProgram CNCProgram
        {
            get { return m_cncProgram; }
        }

        public MachineState MachineState
        {
            get { return m_machineState; }
        }

        public CNCToolInfo CNCTool
        {
            get { return m_cncToolInfo; }
        }

        public NCClient()
        {
            m_MachineManager = Core.MachineManager;
            // Handlers are assigned with `=`, replacing whatever the machine manager held. A later
            // `NCClient` instance therefore takes over these callbacks.
            m_MachineManager.hMgr_ProbeLocation = MgrUpdateProbeLocation;
            m_MachineManager.hMgr_Tool = MgrUpdateTool;
            m_MachineManager.hMgr_MachineState = MgrUpdateMachineState;
            m_MachineManager.hMgr_ProgramStatus = MgrUpdateProgramStatus;
            m_MachineManager.hMgr_Workoffset = MgrUpdateWorkoffset;
            m_MachineManager.ForceUpdatingCounter();
            _counterViewModel = MvvmBase.Ioc.SimpleIoc.Default.GetInstance<PelvavelCounterViewModel>();
        }

        private void MgrUpdateWorkoffset(WorkoffsetChangeArgs arg)
        {
            lock (m_lock)
            {
                // A work offset change raises the program state event, because `ProgramStateModel`
                // carries the work offset.
                m_cncWorkOffset = arg.MachineWorkoffset;
                if (gEventUpdateProgramState != null) gEventUpdateProgramState(GetProgramModel());
            }
        }

        private void MgrUpdateProgramStatus(ProgramStatusArgs arg)
        {
            lock (m_lock)
            {
                m_cncProgram = arg.cncProgram;
                if (gEventUpdateProgramState != null) gEventUpdateProgramState(GetProgramModel());
            }
        }

        private void MgrUpdateMachineState(MachineStateArgs arg)
        {
            lock (m_lock)
            {
                // Machine state feeds both delegates: the raw state and a rebuilt program model
                // that includes it.
                m_machineState = arg.state;
                if (gEventUpdateMachineState != null) gEventUpdateMachineState(m_machineState.machineState);
                if (gEventUpdateProgramState != null) gEventUpdateProgramState(GetProgramModel());
            }
        }

        private void MgrUpdateTool(ToolChangeArgs arg)
        {
            lock (m_lock)
            {
                m_cncToolInfo = arg.ToolInfo;
                if (gEventUpdateToolInfo != null) gEventUpdateToolInfo(m_cncToolInfo);
            }
        }

        private void MgrUpdateProbeLocation(KinematicsLocationArgs arg)
        {
            lock (m_lock)
            {
                // Updates are dropped while disconnected or when the argument is null. The counter
                // manager is updated only if `Global` has one.
                if (m_MachineManager.IsConnected() && arg != null)
                {
                    _counterViewModel?.UpdateCounter(arg);
                    gMachineActition?.Invoke(arg.Axes);
                    Mediator.Instance.NotifyColleagues(StatusNotificationKeys.MachineAxisPostion_Changed, new MachineAxisPositionArgs() { Axes = (KinematicsMachineAxes)arg.Axes.Clone() });

                    var counterManager = Global.CounterManager;
                    if (counterManager != null)
                    {
                        counterManager.UpdateCounter(arg);
                    }
                }
            }
        }

        /// <summary>
        /// Members stay at their defaults for any cache still null. For example, before the first
        /// program status arrives, `MainProgram` and `RunningProgram` are left unset.
        /// </summary>
        public ProgramStateModel GetProgramModel()
        {
            var pModel = new ProgramStateModel();
            if (m_cncWorkOffset != null)
            {
                pModel.WorkOffset = m_cncWorkOffset.CurrentWorkoffset;
            }
            if (m_machineState != null)
            {
                pModel.MachineState = m_machineState.machineState;
            }
            if (m_cncProgram != null)
            {
                pModel.MainProgram = m_cncProgram.MainProgram;
                pModel.RunningProgram = m_cncProgram.RunningProgram;
            }
            return pModel;
        }

        public delegate void UpdateMachineState(eMachineState state);

        public delegate void UpdateProgramState(ProgramStateModel model);

        public delegate void UpdateToolInfo(CNCToolInfo toolInfo);
    }
}
