/*
 * Measures how long named steps take and reports only the slow ones. SetTestTimer stores a start
 * time under an id in a static list. StopTestTimer computes the elapsed milliseconds, removes the
 * entry, and prints or logs the message only when it exceeds durationTol. Logging to a file needs
 * CreateTimerReport set to true first, which empties the report and opens a writer that stays
 * open.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using HelperLib.Constant;
using Utilities;
namespace Utilities
{
    public class TestToolkit
    {
        /// <summary>
        /// Pairs an id with the time it was created, so constructing it starts the timer.
        /// </summary>
        private class CTimerCheck
        {
            internal CTimerCheck(string id)
            {
                TimerID = id;
                StartTimer = DateTime.Now;
            }
            internal string TimerID;
            internal DateTime StartTimer;
        }

        #region Timer for evaluating time about a long-run process.
        static private string ReportName="TimerReport.txt";
        /// <summary>
        /// Threshold in milliseconds: a 650 ms step is reported, a 300 ms one is not.
        /// </summary>
        static double durationTol = 400; //millisecond
        static List<CTimerCheck> timerCheckList = new List<CTimerCheck>();
        static private bool bCreateReport = false;
        static private string fullPath;
        static private StreamWriter fileWriter = null;
        static public bool CreateTimerReport
        {
            set
            {
                // True deletes any old TimerReport.txt, opens an auto-flushing writer and writes a
                // header line; false only clears the path and leaves the writer as it is.
                bCreateReport = value;
                if (bCreateReport)
                {
                    fullPath = NCGUtility.LocalUserPath + ConstantDef.PCD_LOCAL_USER_TEST_REPORT;
                    if (!Directory.Exists(fullPath))
                    {
                        Directory.CreateDirectory(fullPath);
                    }

                    fullPath = fullPath + ReportName;

                    CreateFile();
                    fileWriter = File.AppendText(fullPath);
                    fileWriter.AutoFlush = true;
                    fileWriter.WriteLine("Programmer Debug Report is created at {0} {1}", DateTime.Now.ToShortTimeString(), DateTime.Now.ToShortDateString());
                }
                else
                {
                    fullPath = string.Empty;
                }

            }
        }

        static void CreateFile()
        {
            if (File.Exists(fullPath))
            {
                File.Delete(fullPath);
            }
        }

        static public void SetTestTimer(string TimerId)
        {
            // The start time is taken before the lookup; an existing entry with the same id is
            // removed first, so each id appears at most once.
            CTimerCheck tempTimer = new CTimerCheck(TimerId);
            DateTime v;
            bool bRst = LookupTimerPoint(TimerId, out v);
            if (bRst) RemoveTimerPoint(TimerId);
            timerCheckList.Add(tempTimer);
        }
        static bool LookupTimerPoint(string id, out DateTime timerStart)
        {
            // When no entry matches, the out value is DefaultValues.DateTime_InitValue and the
            // result is false.
            timerStart = DefaultValues.DateTime_InitValue;
            bool bResult = false;
            if (timerCheckList.Count > 0)
            {
                for (int i = 0; i < timerCheckList.Count; i++)
                {
                    CTimerCheck btemp = timerCheckList[i];
                    if (btemp.TimerID == id)
                    {
                        timerStart = btemp.StartTimer;
                        bResult = true;
                        break;
                    }
                }
            }
            return bResult;

        }
        static void RemoveTimerPoint(string id)
        {
            if (timerCheckList.Count > 0)
            {
                for (int i = 0; i < timerCheckList.Count; i++)
                {
                    CTimerCheck btemp = timerCheckList[i];
                    if (btemp.TimerID == id)
                    {
                        // Only the first match is removed, which is enough because SetTestTimer
                        // keeps ids unique.
                        timerCheckList.Remove(btemp);
                        break;
                    }
                }
            }
        }

        static public void StopTestTimer(bool bConsoleOutput, string id)
        {
            DateTime v;
            bool bRst = LookupTimerPoint(id, out v);
            double timeSpend = 0;

            string msg;
            if (bRst)
            {
                timeSpend = DateTime.Now.Subtract(v).TotalMilliseconds;
                msg = string.Format("{0} takes about {1} milliseconds.", id, timeSpend);
                RemoveTimerPoint(id);
            }
            else
            {
                msg = string.Format("Not Found Matched Timer ID <{0}>", id);
            }

            if (bConsoleOutput && timeSpend > durationTol)
            {
                Console.WriteLine(msg);
            }

            // The file write uses the same threshold as the console and also needs reporting
            // enabled through CreateTimerReport.
            if (bCreateReport && timeSpend > durationTol)
            {
                if (fileWriter == null)
                {
                    fileWriter = File.AppendText(fullPath);
                    fileWriter.AutoFlush = true;
                }
                fileWriter.WriteLine(msg);
            }
        }
        #endregion      

		
    }

}
