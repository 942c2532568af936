/*
 * Runs one execution queue of machine interface objects. The Create methods build each request
 * object with a fresh tag, callers add the objects to the queue, and Execute runs a range of them
 * by tag. A background thread then matches machine replies back to queued objects by tag. Init
 * must run before anything touches the queue. StartWorking creates the reply thread, which loops
 * until StopThread clears m_bProcess or the application stops. Execute turns reply handling on and
 * Abort turns it off after emptying the queue. Objects whose Execute returns SE_QUEUED stay queued
 * until ProcessResponses gets their reply and removes them.
 */
using System;
using System.Threading;
using Utilities;

using Garrolor.Software.NCGage.HelperLib;
using Utility.NC.Metrology;

using Kinematics;
using NCLiteCore.InterfaceObject;

using NCLiteCore.MathRoutines;
using CommandDef = Utilities.CommandDef;

namespace NCLiteCore.ExecuteManager
{
    public class ExecuteManagerClass
    {
        #region Private Fields
        /// <summary>
        /// Created by Init and used both by callers of Execute and AddToList and by the
        /// ProcessResponses thread.
        /// </summary>
        protected ExecuteList m_executeList;

        /// <summary>
        /// Last tag handed out; IncTag advances it before each new request object, so the first tag
        /// is 1.
        /// </summary>
        private int m_tagNumber = 0;

        /// <summary>
        /// StopThread clears this to end the ProcessResponses loop; volatile makes the worker
        /// thread read the current value on every check.
        /// </summary>
        volatile bool m_bProcess = true;
        /// <summary>
        /// While false, the worker loop only sleeps and does not poll for machine replies; Execute
        /// sets it and Abort clears it.
        /// </summary>
        bool m_processResponse = false;

        Thread procThread;
        #endregion

        #region Constructors
        public ExecuteManagerClass()
        {
        }
        #endregion

        /// <summary>
        /// Called on the ProcessResponses thread, not on the thread that called Execute, once for
        /// each successfully processed reply.
        /// </summary>
        public Core.ObjectExecutionCompletedHandler ExecuteObjectCompleted = null;

        #region Private Methods

        /// <summary>
        /// The null check lets the manager run with no subscriber attached.
        /// </summary>
        private void InvokeExecuteObjectCompletedEvent(Utilities.CommandDef.CmdMsg msg)
        {
            if (ExecuteObjectCompleted != null)
                ExecuteObjectCompleted(msg);
        }

        #endregion

        #region Class Methods
        public void Init()
        {
            // Passing 0 makes ExecuteList fall back to its 1,000,000-second limit; calling Init
            // again replaces any existing queue with an empty one.
            m_executeList = new ExecuteList(0);            // No timeouts, tkae as long as it takes
        }
        

        public void StartWorking()
        {            
            // The new thread runs ProcessResponses and is given the caller's current UI and
            // formatting cultures; procThread is filled through the ref argument, and StopThread
            // later joins it.
            NCGThreadPool.Instance.CreateThread(
                ref procThread, new ThreadStart(this.ProcessResponses),
                "ExecuteManager ProcessResponses(ExecuteManager.cs)",
                System.Globalization.CultureInfo.CurrentUICulture,
                System.Globalization.CultureInfo.CurrentCulture);
        }

        public void StopThread()
        {
            m_bProcess = false;
            // Join gives up after one second even if the loop is still partway through a pass.
            procThread.Join(1000);
        }

        /// <summary>
        /// Runs the queued objects whose tags lie from start to end inclusive, in tag order, and
        /// returns the last error code seen. A negative start or end is replaced by the tag of the
        /// first or last queued item. Before executing, it clears the machine error, applies the
        /// global probing settings and records the current rotary angles as the queue's starting
        /// angles. The loop stops at the first result other than SE_NONE or SE_QUEUED.
        /// </summary>
        public ErrorCode Execute(int start, int end)
        {
            ErrorCode errorCode = ErrorCode.SE_NONE;
            int i;

            // Turned on before execution so that the worker thread picks up replies to objects
            // executed here.
            m_processResponse = true;

            // For particular tags on Start and end, there will not able to be more than one execute on the same queue.
            // Fix for incomplete measurements being re-run.
            if (start < 0)
            {
                // With an empty queue, start stays negative and the whole call is rejected below,
                // because end - start can never be less than a Count of zero.
                if (m_executeList.Count > 0)
                    start = m_executeList.GetItem(0).Tag;
            }

            if (end < 0)
            {
                if (m_executeList.Count > 0)
                    end = m_executeList.GetItem(m_executeList.Count - 1).Tag;
            }
  
            MachineManager machMan = Core.MachineManager;
            machMan.ClearMachineError();

            GlobalManager glbMan = Core.GlobalManager;
            uint touchNumber = glbMan.TouchNumber;
            double touchDev = glbMan.TouchDeviationRange;
            machMan.SetProbing(touchNumber, touchDev);

            //Get the angles to match the queue. This new ExecMgrClass is created to
            //only process one "job" or queue so each one needs a zero point of its own.
            MachineAxes curAxes = new MachineAxes();
            machMan.GetCounters(ref curAxes);
            // Initial angle zero set here for each queue 2015-09-03
            glbMan.LastCommandedAngles = curAxes.ABC;

            int personalsize = m_executeList.Count;
            // A reversed range collapses to the single tag start.
            if (end < start)
                end = start;

            // The range covers end - start + 1 tags, so it cannot be longer than the queue. With 3
            // queued items, tags 5..7 pass (7 - 5 = 2 < 3). Tags 5..8 return SE_UnknownCommand
            // without executing anything.
            if (end - start >= personalsize)                       // Coord is newer than execute, missing stuff
            {
                errorCode = ErrorCode.SE_UnknownCommand;
            }
            else
            {
                // Tags are visited by number, so a gap in the tags inside the range reaches the
                // null branch and ends the loop with SE_UnknownCommand.
                for (i = start; i <= end; i++) 
                {
                    InterfaceObjectClass interObj = m_executeList.GetFromList(i);

                    if (interObj != null)
                    {
                        Bugout.WriteFile(DebugLevels.TERSE, "Requesting Execute For tag number " + interObj.Tag.ToString());
                        errorCode = interObj.Execute();
                        // Only SE_QUEUED items stay in the queue, where ProcessResponses can match
                        // them against a reply; every other result removes the object now.
                        if (errorCode != ErrorCode.SE_QUEUED)
                        {
                            m_executeList.Remove(interObj);
                        }
                    }
                    else
                    {
                        errorCode = ErrorCode.SE_UnknownCommand;
                    }

                    // SE_QUEUED counts as progress here, so a run of queued commands continues to
                    // the end of the range.
                    if ((errorCode != ErrorCode.SE_NONE) && (errorCode != ErrorCode.SE_QUEUED))
                    {
                        break;
                    }
                }
            }

            // The caller sees only the last item's code, so a queued final item returns SE_QUEUED
            // even when earlier items finished with SE_NONE.
            return errorCode;
        }

        /// <summary>
        /// Empties the queue and stops the worker from polling for replies; a later Execute turns
        /// polling back on.
        /// </summary>
        public void Abort()
        {
            ClearQueue();
            m_processResponse = false;
        }

        /// <summary>
        /// Worker loop started by StartWorking. While reply handling is on, each pass asks the
        /// machine manager for one reply and hands it to the queued object with the same tag. Each
        /// pass then sleeps 100 ms. An exception leaves the loop, so the thread ends after logging
        /// it.
        /// </summary>
        public void ProcessResponses()
        {
            // Paired with DecrementalThread in the finally block, so the pool's count is restored
            // however the loop ends.
            NCGThreadPool.Instance.IncremetalThread();
            Bugout.LogThread("[ExecuteManager]ProcessResponses");

            ErrorCode errCode = ErrorCode.SE_NONE;
            // This one variable is passed by ref to GetMachineResponse on every pass, so it holds
            // whichever reply was read last.
            CommandDef.CmdMsg cmdMsg = new CommandDef.CmdMsg();

            Bugout.WriteFile(DebugLevels.TERSE, "##### ExecuteManagerClass.ProcessResponses Thread Started " + Thread.CurrentThread.ManagedThreadId.ToString() + " " + Thread.CurrentThread.Name);

            try
            {

                while (m_bProcess && Utilities.NCGUtility.ApplicationRunning)
                {
                    if (m_processResponse)
                    {
                        MachineManager machMan = Core.MachineManager;

                        // At most one reply is read per pass, so with the 100 ms sleep no more
                        // than about ten replies are handled per second.
                        if (machMan.GetMachineResponse(ref cmdMsg))
                        {
                            Bugout.WriteFile(DebugLevels.TERSE, String.Format("ProcessResponses: {0}, {1}, {2} ", cmdMsg.Status, cmdMsg.Result, cmdMsg.Type));
                            InterfaceObjectClass intifObj = m_executeList.GetFromList(cmdMsg.Tag);

                            Bugout.WriteFile(DebugLevels.TERSE, "ProcessResponses Receive Machine Response --" + cmdMsg.Type.ToString());

                            if (intifObj != null)
                            {
                                // Only a successful reply raises the completion event, with status
                                // forced to completed.
                                if ((errCode = intifObj.ProcessResponse(cmdMsg)) != ErrorCode.SE_NONE)
                                {
                                    Bugout.WriteFile(DebugLevels.TERSE, "ProcessResponses Fail Catch--" + cmdMsg.Type.ToString() + errCode.ToString());
                                }
                                else
                                {
                                    cmdMsg.Status = eExecuteStatus.completed;
                                    InvokeExecuteObjectCompletedEvent(cmdMsg);
                                }

                                // The object is removed after failure as well as success, so a
                                // later reply carrying the same tag cannot match it again.
                                m_executeList.Remove(intifObj);
                                Console.WriteLine("[ExecuteManager - ProcessResponses] execute List remove obj={0}, m_executeList={1}", intifObj.Tag, m_executeList.Count);
                                Bugout.WriteFile(DebugLevels.TERSE, "ProcessResponses {0} : {1} is removed from m_executeList.", cmdMsg.Type, intifObj.Tag);
                            }
                            else
                            {
                                // This shouldn't happen!
                                Console.WriteLine("Hey! We have a tag mismatch!\n");
                                Bugout.WriteFile(DebugLevels.TERSE, "ProcessResponses Hey! We have a tag mismatch!\n");
                                Bugout.WriteFile(DebugLevels.TERSE, String.Format("ProcessResponses: {0}, {1}, {2} ", cmdMsg.Status, cmdMsg.Result, cmdMsg.Type));
                            }
                        }
                    }

                    // The sleep also runs while reply handling is off, which keeps an idle loop
                    // from spinning.
                    Thread.Sleep(100);
                }


            }
            catch (Exception e)
            {
                Bugout.WriteFile(DebugLevels.TERSE, "Exception caught in ProcessResponses");
                Bugout.WriteException(e);
                Bugout.CreateException(e);
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
            Bugout.WriteFile(DebugLevels.TERSE, "##### ExecuteManagerClass.ProcessResponses Thread Is Ending " + Thread.CurrentThread.ManagedThreadId.ToString() + " " + Thread.CurrentThread.Name);
        }
        #endregion

        #region Interface Object creation

        /// <summary>
        /// Each Create method builds one request object with the next tag from IncTag and returns
        /// that tag, read back from m_tagNumber. The object is not queued until the caller passes
        /// it to AddToList.
        /// </summary>
        public int CreateUpdateWorkOffsetRequest(out UpdateWorkOffsetInterfaceObject obj, String gName, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new UpdateWorkOffsetInterfaceObject(IncTag(), gName, tip, workoffset, xform);

            return m_tagNumber;
        }

        public int CreateUpdateToolOffsetRequest(out UpdateToolOffsetInterfaceObject obj, string toolNumber, double lengthWear, double diameterWear, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new UpdateToolOffsetInterfaceObject(IncTag(), toolNumber, lengthWear, diameterWear, tip, workoffset, xform);

            return m_tagNumber;
        }

        public int CreateReadCounterRequest(out ReadCounterInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new ReadCounterInterfaceObject(IncTag(), tip, workoffset, xform);

            return m_tagNumber;
        }

        public int CreateMoveRequest(Double[] target, Double speed, out MoveInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new MoveInterfaceObject(IncTag(), speed, target, tip, workoffset, xform);

            return m_tagNumber;
        }

        public int CreateOneAxisMoveRequest(MachineAxesEnum axis, Double target, Double speed, out MoveOneAxisInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new MoveOneAxisInterfaceObject(IncTag(), speed, axis, target, tip, workoffset, xform);

            return m_tagNumber;
        }

        public int CreateMoveRotaryTableRequest(MachineAxesEnum axis, double target, Double speed, out MoveRotaryTableInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new MoveRotaryTableInterfaceObject(IncTag(), speed, axis, target, tip, workoffset, xform);

            return m_tagNumber;
        }
        public int CreateSearchMoveRotaryTableRequest(MachineAxesEnum axis, double target, Double speed, out SearchMoveRotaryTableInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new SearchMoveRotaryTableInterfaceObject(IncTag(), speed, axis, target, tip, workoffset, xform);

            return m_tagNumber;
        }

        public int CreateMeasureRotaryRequest(MachineAxesEnum axis, double target, bool bSearch, Double speed, out MeasureRotaryInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new MeasureRotaryInterfaceObject(IncTag(), speed, axis, target, bSearch, tip, workoffset, xform);

            return m_tagNumber;
        }

        public int CreateMoveWristRequest(MachineAxesEnum axis1, double target1, MachineAxesEnum axis2, double target2, Double speed, out MoveWristInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new MoveWristInterfaceObject(IncTag(), speed, axis1, target1, axis2, target2, tip, workoffset, xform);

            return m_tagNumber;
        }

		/// <summary>
		/// This overload passes the target and a retract speed; the next overload also takes a
		/// pre-hit point and a move speed.
		/// </summary>
		public int CreateMeasureRequest(double[] target, double retractSpeed, out MeasureInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)     
		{
            obj = new MeasureInterfaceObject(IncTag(), target, retractSpeed, tip, workoffset, xform);

            return m_tagNumber;
        }

        public int CreateMeasureRequest(double[] prehit, double[] target, Double moveSpeed, out MeasureInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new MeasureInterfaceObject(IncTag(), moveSpeed, prehit, target, tip, workoffset, xform);

            return m_tagNumber;
        }

		public int CreateSearchMeasureRequest(double[] prehit, double[] target, Double moveSpeed, out SearchMeasureInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
		{
            obj = new SearchMeasureInterfaceObject(IncTag(), moveSpeed, prehit, target, tip, workoffset, xform);

            return m_tagNumber;
        }
             
		public int CreateManualMeasureRequest(out ManualMeasureInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
		{
			obj = new ManualMeasureInterfaceObject(IncTag(), tip, workoffset, xform);

			return m_tagNumber;
		}		

        public int CreateProbeRotationRequest(double angle, out ProbeRotationInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new ProbeRotationInterfaceObject(IncTag(), angle, tip, workoffset, xform);

            return m_tagNumber;
        }

        /// <summary>
        /// The pocket number goes last to the constructor, after the shared tip, offset and
        /// transform arguments.
        /// </summary>
        public int CreateLoadProbeRequest(out LoadProbeInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform, int pocketNumber)
        {
            obj = new LoadProbeInterfaceObject(IncTag(), tip, workoffset, xform, pocketNumber);

            return m_tagNumber;
        }

        public int CreateActiveWorkOffsetRequest(String gcode, out ActiveWorkOffsetInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new ActiveWorkOffsetInterfaceObject(IncTag(), gcode, tip, workoffset, xform);

            return m_tagNumber;
        }

        public int CreateSuspendRequest(out SuspendInterfaceObject obj, TipObject tip, WorkOffsets workoffset, Transform xform)
        {
            obj = new SuspendInterfaceObject(IncTag(), tip, workoffset, xform);

            return m_tagNumber;
        }

        /// <summary>
        /// Queues an object built by a Create method; Execute and ProcessResponses find it by its
        /// tag.
        /// </summary>
        public void AddToList(InterfaceObjectClass interObj)
        {
            m_executeList.AddToList(interObj);
        }

        /// <summary>
        /// Removes the queued object whose tag matches interObj's, which may be a different
        /// instance; nothing happens when no tag matches, and a null argument throws inside the try
        /// and is caught and logged.
        /// </summary>
        public void RemoveFromList(InterfaceObjectClass interObj)
        {
            try
            {
                InterfaceObjectClass obj = null;

                obj = m_executeList.GetFromList(interObj.Tag);

                if (obj != null)
                {
                    m_executeList.Remove(obj);
                }
            }
            catch (Exception e)
            {
                Bugout.WriteFile(DebugLevels.TERSE, "RemoveFromList  " + e.StackTrace);
                Bugout.CreateException(e);
            }
        }

        public void ClearQueue()
        {
            m_executeList.ClearQueue();             // only interface to the ExecutionQueue functionality
        }

        /// <summary>
        /// Increments first, then clamps. If m_tagNumber wraps past int.MaxValue to a negative
        /// value, tags restart at 1, so every tag handed out is positive.
        /// </summary>
        private int IncTag()
        {
            ++m_tagNumber;
            if (m_tagNumber <= 0) 
                m_tagNumber = 1;
            return m_tagNumber;
        }
        #endregion
    }
}
