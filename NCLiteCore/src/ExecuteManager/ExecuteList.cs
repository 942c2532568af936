/*
 * Holds the queue of interface objects that are waiting to be executed or to receive a machine
 * reply, kept in insertion order in a single list. Items are found by tag with a linear scan, by
 * position, or taken from the front. They are removed one at a time or all at once. A separate
 * clock records when the timeout was last reset, and IsTimedOut compares the seconds elapsed since
 * then against the stored limit.
 */
using System;
using System.Collections.Generic;

using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.ExecuteManager
{
    public class ExecuteList
    {
        /// <summary>
        /// Limit in seconds, because IsTimedOut compares it against TotalSeconds.
        /// </summary>
        private int m_timeout;
        private DateTime m_lastTime;

        private List<InterfaceObject.InterfaceObjectClass> theList = new List<InterfaceObject.InterfaceObjectClass>();

        public ExecuteList(int timeout)
        {
            m_timeout = timeout;

            // A zero or negative timeout means no practical limit: it becomes 1,000,000 seconds,
            // roughly 11.6 days.
            if (m_timeout <= 0) 
                m_timeout = 1000000;

            // Starts the clock at construction, so IsTimedOut measures from creation until the
            // first explicit reset.
            ResetTimeout();
        }

        public void ResetTimeout()
        {
            m_lastTime = DateTime.Now;
        }

        public bool IsTimedOut
        {
            get
            {
                // TotalSeconds is the whole elapsed interval, so this compares it against the timeout.
                return (DateTime.Now.Subtract(m_lastTime).TotalSeconds > m_timeout);
            }
        }

        public void AddToList(InterfaceObject.InterfaceObjectClass interObj)
        {
            theList.Add(interObj);
        }

		// Used if there is an error that forces aborting the process of execution/resposne queue
		public void ClearQueue()
		{
            Bugout.WriteFile(DebugLevels.TERSE, String.Format("execution Queue ClearQueue:"));
            theList.Clear();
        }

        public int Count
        {
            get
            {
                return theList.Count;
            }
        }



        /// <summary>
        /// Returns the first item whose Tag equals tag, scanning from the oldest, or null when none
        /// matches; with duplicate tags the earlier entry wins.
        /// </summary>
        public InterfaceObject.InterfaceObjectClass GetFromList(int tag)
        {
            if (theList == null)
            {
                Bugout.WriteFile(DebugLevels.TERSE, String.Format("GetFromList: the List is NULL "));
                return null;
            }

            foreach (InterfaceObject.InterfaceObjectClass obj in theList)
            {
                if (obj.Tag == tag)
                    return obj;
            }
            return null;
        }

        /// <summary>
        /// Returns true with obj set to the front item only when that item is not Pending. An empty
        /// list gives false with obj null. A Pending front item gives false but still leaves obj
        /// pointing at it. If an exception occurs, found is still false when the catch block runs.
        /// </summary>
        public bool GetOldestIfNotPending(out InterfaceObject.InterfaceObjectClass obj)
        {
            bool found = false;
            obj = null;
            try
            {
                if (theList.Count < 1)
                {
                    Bugout.WriteFile(DebugLevels.TERSE, String.Format("GetOldest execution Queue list count: {0} ", theList.Count));
                    return found;
                }
                int i = 0;
                obj = theList[i];
                
                Bugout.WriteFile(DebugLevels.TERSE, String.Format("GetOldest execution Queue list count: {0}     {1}    {2}   {3} ", theList.Count, obj.Type.ToString(), obj.Status, obj.Tag));

                if (obj.Status != NCLiteCore.InterfaceObject.InterfaceObjectStatus.Pending)
                {
                    found = true;                                                // it is incompletd - Go execute it
                }
            }
            catch (Exception e)
            {
                Bugout.WriteFile(DebugLevels.TERSE, String.Format("GetOldest execution Queue list count: ") + e.StackTrace);
                Bugout.CreateException(e);
            }

            return found;
        }

        public bool Remove(InterfaceObject.InterfaceObjectClass obj)
        {
            return theList.Remove(obj);
        }

        /// <summary>
        /// Returns the item at index, or null when the list is empty or index is past the end; the
        /// guard checks only the upper bound, so index must be non-negative.
        /// </summary>
        public InterfaceObject.InterfaceObjectClass GetItem(int index)
        {
            InterfaceObject.InterfaceObjectClass objList = null;
            if (theList.Count > 0 && index < theList.Count)
            {
                objList = theList[index]; ;  
            }
            return objList;
        }
    }
}
