/*
 * Buffers menu log text in memory and appends it to a rotating log file under the local user path.
 * Write and WriteHeader only add to a shared string under a lock. The timer handler later opens
 * the current file, appends the buffer and empties it. Until CreateLogFile runs, the file name is
 * the bare relative name.
 */
using HelperLib.Constant;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Timers;

namespace Utilities.LogFileOutput
{
    public class MenuLogOut
    {
        public  static StreamWriter m_sw = null;
        public static string m_logFileName = "MenuLogFile1.txt";
        static string m_outString = "";
        static readonly object m_outLock = new object();

        public static DateTime m_startTime;
        public static void WriteHeader(string outstr)
        {
            string timeHead = "[";
            string outtime;
            DateTime dnow = DateTime.Now;
            dnow = dnow.ToLocalTime();
            // Produces entries of the form "[local time] text", each starting on a new line.
            outtime = timeHead + dnow.ToString() + "]";

            lock (m_outLock)
            {
                m_outString = m_outString + Environment.NewLine;
                m_outString = m_outString + outtime + " " + outstr;
            }

        }
        public static void Write(string outstr)
        {
            lock (m_outLock)
            {
                m_outString = m_outString + Environment.NewLine;
                m_outString = m_outString + outstr;
            }
        }
        public static void CreateLogFile()
        {
            string path1 = NCGUtility.LocalUserPath + "MenuLogFile1.txt";
            string path2 = NCGUtility.LocalUserPath + "MenuLogFile2.txt";
            string path3 = NCGUtility.LocalUserPath + "MenuLogFile3.txt";
            // Keeps at most three files. When the third exists, the files shift down (2 to 1, 3 to
            // 2), the third is deleted and logging restarts in a fresh third file. Otherwise
            // logging uses the slot after the highest existing file.
            if (File.Exists(path3))
            {
                File.Copy(path2, path1, true);
                File.Copy(path3, path2, true);
                File.Delete(path3);
                m_logFileName = path3;
            }
            else if (File.Exists(path2))
            {
                m_logFileName = path3;
            }
            else if (File.Exists(path1))
            {
                m_logFileName = path2;
            }
            else
                m_logFileName = path1;
        }

        private static void m_writeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // The write and the reset share one lock, so text added by other threads is not
                // dropped between them. If opening or writing fails, the buffer stays intact for
                // the next tick.
                using (m_sw = File.AppendText(m_logFileName))
                {
                    lock (m_outLock)
                    {
                        m_sw.Write(m_outString);
                        m_outString = "";
                    }
                }
            }
            catch (Exception ex)
            {
                Garrolor.Software.NCGage.HelperLib.Bugout.CreateException(ex);
                Console.WriteLine(ex.Message);
            }
        }
    }
}
