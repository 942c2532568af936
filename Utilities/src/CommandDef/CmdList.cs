/*
 * Keeps a list of command messages that several threads can add to, remove from, count, clear and
 * peek at, with each call guarded by one Mutex. The Mutex is static, so every CmdList instance in
 * the process waits on the same lock. Each call waits at most 500 ms. On time-out it prints the
 * thread's name to the console and leaves the list untouched. CmdMsg carries a command type, a
 * tag, parameters, a status and a result, and its Equals compares only type and tag, which is what
 * Remove matches on.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Utilities.CommandDef
{
    public class CmdList
    {
        /// <summary>
        /// Shared by all instances. A Mutex has thread affinity, so ReleaseMutex must run on the
        /// thread that won WaitOne, as each method here does within one block.
        /// </summary>
        private static Mutex pLocked = new Mutex();
        private List<CmdMsg> pCommandList = null;

        public CmdList()
        {
            pCommandList = new List<CmdMsg>();
        }

        public bool Add(CmdMsg cmd)
        {
            // The value returned is the outcome of this wait: true when the lock came within 500
            // ms. A null cmd is simply not added.
            bool success = pLocked.WaitOne(500, false);
            if (success)
            {
                if (pCommandList != null && cmd != null)
                {
                    pCommandList.Add(cmd); success = true;
                }
                pLocked.ReleaseMutex();
            }
            else
                Console.WriteLine("Time out in CmdList.Add()...." + "Thread ID :" + Thread.CurrentThread.Name);
            return success;
        }
        public bool Remove(CmdMsg cmd)
        {
            bool success = pLocked.WaitOne(500, false);
            if (success)
            {
                if (pCommandList != null && cmd != null)
                {
                    // The loop finds a message equal by Type and Tag. List.Remove then deletes the
                    // first element equal to cmd under the same Equals, which need not be the same
                    // object, and only one match goes per call.
                    for (int i = 0; i < pCommandList.Count; i++)
                    {
                        CmdMsg CMsg = pCommandList[i];
                        if (CMsg.Equals(cmd))
                        {
                            pCommandList.Remove(cmd);
                            success = true;
                            break;
                        }
                    }
                }
                pLocked.ReleaseMutex();
            }
            else
                Console.WriteLine("Time out in CmdList.Remove()..." + "Thread ID :" + Thread.CurrentThread.Name);
            return success;
        }

        public int GetCount()
        {
            // On time-out the count reads 0, the same as for an empty list.
            int n = 0;
            bool success = pLocked.WaitOne(500, false);
            if (success)
            {
                if (pCommandList != null)
                {
                    n = pCommandList.Count;
                }
                pLocked.ReleaseMutex();
            }
            else
                Console.WriteLine("Time out in CmdList.GetCount()..." + "Thread ID :" + Thread.CurrentThread.Name);
            return n;
        }

        public void RemoveAll()
        {
            bool success = pLocked.WaitOne(500, false);
            if (success)
            {
                if (pCommandList != null)
                {
                    pCommandList.Clear();
                }
                pLocked.ReleaseMutex();
            }
            else
                Console.WriteLine("Time out in CmdList.RemoveAll()..." + "Thread ID :" + Thread.CurrentThread.Name);
        }

        /// <summary>
        /// Returns the first message without taking it out, or null when the list is empty or the
        /// lock times out. To drop it, Remove must be called with it or with an equal message.
        /// </summary>
        public CmdMsg GetHead()
        {
            CmdMsg cmd = null;
            bool success = pLocked.WaitOne(500, false);
            if (success)
            {
                if (pCommandList != null && pCommandList.Count > 0)
                {
                    cmd = pCommandList[0];
                }
                pLocked.ReleaseMutex();
            }
            else
                Console.WriteLine("Time out in CmdList.GetHead()..." + "Thread ID :" + Thread.CurrentThread.Name);
            return cmd;
        }

    }

    /// <summary>
    /// Holds three strings. CopyMe gives a new instance with the same string references, and since
    /// strings are immutable the copy cannot be changed through the original.
    /// </summary>
    public class CommandInformation
    {
        public string CommandName { get; set; }
        public string PathDef { get; set; }
        public string ObjectId { get; set; }

        public CommandInformation()
        {

        }

        public CommandInformation(string cmd, string sub, string id)
        {
            CommandName = cmd;
            PathDef = sub;
            ObjectId = id;
        }

        public CommandInformation CopyMe()
        {
            CommandInformation msg = new CommandInformation();
            msg.CommandName = CommandName;
            msg.PathDef = PathDef;
            msg.ObjectId = ObjectId;
            return msg;
        }
    }
    public class CmdMsg
    {
        private eCommand pType;
        private object[] pParam;
        private int pTagIndex;
        /// <summary>
        /// Public and may be null; getMessageID and both copy paths test it before use.
        /// </summary>
        public CommandInformation cmdInfo = null;
        /// <summary>
        /// A new message starts ready with result ok.
        /// </summary>
        private eExecuteStatus pExecStatus = eExecuteStatus.ready;
        private ErrorCode pResult = ErrorCode.ok;
        /// <summary>
        /// RetAxes and RetVector exist for every message, so the copy paths can fill them with
        /// CopyTo instead of replacing them.
        /// </summary>
        public Kinematics.MachineAxes RetAxes = new Kinematics.MachineAxes();
        public MachineDefinition.MachineVector RetVector = new MachineDefinition.MachineVector();

        public CmdMsg()
        {
        }

        /// <summary>
        /// Without cmdInfo the ID is the type name, three dots and the tag, e.g. tag 7 gives
        /// "&lt;type&gt;...7". With cmdInfo it puts command name, path definition and object id
        /// first, and the type and tag are joined by two dots.
        /// </summary>
        public string getMessageID()
        {
            return cmdInfo == null ? string.Format("{0}...{1}", pType, pTagIndex) :
                string.Format("Command<{0}>, PathDef<{1}, Id={2}>, Type={3}..{4}",
                              cmdInfo.CommandName,
                              cmdInfo.PathDef,
                              cmdInfo.ObjectId,
                              pType, pTagIndex);
        }

        public CmdMsg(int tag, eCommand etype, object[] param, CommandInformation info = null)
        {
            pTagIndex = tag;
            pType = etype;
            pParam = param;
            cmdInfo = info;
        }

        /// <summary>
        /// Fields first get their defaults, then take msg's values. Parameters get a new array
        /// holding the same element references, cmdInfo is copied with CopyMe, and RetAxes and
        /// RetVector are filled through their own CopyTo. A null Parameters on msg leaves pParam
        /// null.
        /// </summary>
        public CmdMsg(CmdMsg msg)
        {
            cmdInfo = null;
            pExecStatus = eExecuteStatus.ready;
            pResult = ErrorCode.ok;
            RetAxes = new Kinematics.MachineAxes();
            RetVector = new MachineDefinition.MachineVector();

            pTagIndex = msg.Tag;
            if (msg.Parameters != null)
            {
                pParam = new object[msg.Parameters.Length];
                msg.Parameters.CopyTo(pParam, 0);
            }
            pResult = msg.Result;
            pExecStatus = msg.Status;
            pType = msg.Type;
            msg.RetAxes.CopyTo(ref RetAxes);
            msg.RetVector.CopyTo(ref RetVector);
            cmdInfo = msg.cmdInfo != null ? msg.cmdInfo.CopyMe() : null;
        }

        /// <summary>
        /// Equal means the same runtime type plus the same Type and Tag. Parameters, status, result
        /// and cmdInfo are not compared, so Remove can match a different object that carries the
        /// same Type and Tag.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            CmdMsg other = obj as CmdMsg;
            return (this.Type == other.Type && this.Tag == other.Tag);

        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public eCommand Type
        {
            get { return pType; }
            set { pType = value; }
        }
        public int Tag
        {
            get { return pTagIndex; }
            set { pTagIndex = value; }
        }
        public object[] Parameters
        {
            get { return pParam; }
            // Copies value's elements into the existing array, creating one of value's length only
            // when none exists; the caller's array itself is not kept.
            set { if (pParam == null) pParam = new object[value.Length]; value.CopyTo(pParam, 0); }
        }
        public ErrorCode Result
        {
            get { return pResult; }
            set { pResult = value; }
        }
        public eExecuteStatus Status
        {
            get { return pExecStatus; }
            set { pExecStatus = value; }
        }

        /// <summary>
        /// Writes this message into msg. Assigning a fresh array to Parameters makes sure msg has
        /// an array, and the next line copies this message's elements into it through the getter.
        /// Unlike the copy constructor, a null pParam leaves msg's old parameters in place, while
        /// cmdInfo is always replaced.
        /// </summary>
        public void CopyTo(ref CmdMsg msg)
        {
            msg.Tag = pTagIndex;
            if (pParam != null)
            {
                msg.Parameters = new object[pParam.Length];
                pParam.CopyTo(msg.Parameters, 0);
            }
            msg.Result = Result;
            msg.Status = Status;
            this.RetAxes.CopyTo(ref msg.RetAxes);
            this.RetVector.CopyTo(ref msg.RetVector);
            msg.Type = Type;
            msg.cmdInfo = cmdInfo != null ? cmdInfo.CopyMe() : null;
        }

    }
}
