/*
 * Writes diagnostic text to a rolling log file under NCGApplication.LocalUserPath, filtered by the
 * bitmask in m_debugLevel. The formatting overloads build a string and pass it to the core
 * WriteFile, which adds a level header and a timestamp. The timer, FOCAS-status and exception
 * writers build their own lines. Each writer whose filter passes ends in WriteLogMessage, which
 * opens the shared static writer m_sw on first use and switches to a new timestamped file once the
 * current one reaches 200 MB. CreateException works on its own: it writes each new exception to a
 * separate file in a LogMessage subfolder.
 */
using System;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using NLog;

namespace Garrolor.Software.NCGage.HelperLib
{
    public class Bugout
    {
        /// <summary>
        /// Shared writer opened lazily by WriteLogMessage; it stays null until the first message
        /// that passes a filter.
        /// </summary>
        public static StreamWriter m_sw = null;
        /// <summary>
        /// Bitmask of DebugLevels values; zero turns off all file logging, including
        /// WriteException.
        /// </summary>
        public static uint m_debugLevel = 0;
        /// <summary>
        /// Set by CreateLogFile or CreateSeparateLogFile before the file is opened, so the empty
        /// initial value is never used for writing.
        /// </summary>
        public static string m_logFileName = "";
        /// <summary>
        /// When false, creating a log deletes any existing file of the same name, so the log starts
        /// empty.
        /// </summary>
        public static bool m_bAppendText = false;
        /// <summary>
        /// Reference point for WriteFileTimer; it is not assigned in this class.
        /// </summary>
        public static DateTime m_startTime;

        // A buffer of the message sent before and repeat message will not be written
        private static string _repeatMessage = string.Empty;

        #region Logging
        /// <summary>
        /// Native OS thread id, logged by LogThread next to the managed thread id.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern uint GetCurrentThreadId();

        /// <summary>
        /// The text is formatted with string.Format, so a placeholder index beyond the supplied
        /// arguments throws FormatException here, before any level check.
        /// </summary>
        public static void WriteFile(DebugLevels level, string strFormat, params object[] subparams)
        {
            // convert the input parameters
            string outInfo = string.Format(strFormat, subparams);
            // This call binds to the (level, string, bool) overload, because a normal-form match
            // is preferred over the params form, so grpc stays false.
            WriteFile(level, outInfo);
        }

        /// <summary>
        /// A general message, written at DebugEnabled.
        /// </summary>
        public static void WriteFile(string strFormat, params object[] subparams)
        {
            WriteFile(DebugLevels.DebugEnabled, strFormat, subparams);
        }

        /// <summary>
        /// Needs at least three elements. Each is rendered with four decimals into "(x, y, z)",
        /// which fills {0} of strFormat; e.g. {1.5, 2, 0} gives "(1.5000, 2.0000, 0.0000)".
        /// </summary>
        public static void WriteFile(DebugLevels level, string strFormat, double[] value)
        {
            // convert the input parameters
            string strForm1 = string.Format("({0}, {1}, {2})", value[0].ToString("F4"),
                                                   value[1].ToString("F4"), value[2].ToString("F4"));
            string strForm2 = string.Format(strFormat, strForm1);
            WriteFile(level, strForm2);
        }

        /// <summary>
        /// The single value is rendered with four decimals before it fills {0}; e.g. 3.14159
        /// becomes "3.1416".
        /// </summary>
        public static void WriteFile(DebugLevels level, string strFormat, double value)
        {
            // convert the input parameters
            string strForm1 = string.Format("{0}", value.ToString("F4"));
            string strForm2 = string.Format(strFormat, strForm1);
            WriteFile(level, strForm2);
        }

        public static void LogThread(string threadName)
        {
            string line = string.Format("--[Thread] MId={0} TId={1} Name={2}", Thread.CurrentThread.ManagedThreadId, GetCurrentThreadId(), threadName);
            WriteFile(DebugLevels.DebugEnabled, line);
        }

        /// <summary>
        /// Core writer that every formatting overload reaches. It prefixes a level tag and a local
        /// timestamp, then hands the line to WriteLogMessage.
        /// </summary>
        public static void WriteFile(DebugLevels level, string outstr, bool grpc = false)
        {
            // The gRPC forward runs before the level filter, so it is sent even when file logging
            // is off for this level.
            if (grpc)
            {
                GrpcLog.Info(outstr, "MTMNet");
            }

            // A message passes only when the bit for its level is set in m_debugLevel.
            if ((m_debugLevel & (uint)level) == 0)
                return;

            // build the header that denotes debug level
            string header;
            switch (level)
            {
                case DebugLevels.DebugEnabled:
                    header = "Gen ";
                    break;

                case DebugLevels.MachineIO:
                    header = "Mach ";
                    break;

                case DebugLevels.PointCompensation:
                    header = "Comp ";
                    break;

                case DebugLevels.GeomFit:
                    header = "GeomFit ";
                    break;

                // Any level without its own case, PersonalUse included, gets the "???" tag.
                default:
                    header = "??? ";
                    break;
            }

            // build current time
            string dateTime = "[" + DateTime.Now.ToLocalTime().ToString() + "]";

            string outString = "";
            // Each entry starts with a newline rather than ending with one, so entries sit on
            // separate lines and the file has no trailing newline.
            outString += Environment.NewLine;
            outString += header + dateTime + " " + outstr;

            WriteLogMessage(outString);

            // PersonalUse messages are also echoed to the console.
            if (level == DebugLevels.PersonalUse)
                Console.WriteLine(outString);
        }

        /// <summary>
        /// Writes only when both the message's level bit and the TimerEnabled bit are set, and adds
        /// no tag or timestamp.
        /// </summary>
        public static void WriteFileTimer(DebugLevels level, string outstr)
        {
            // see if the level is on to write anything at all
            if ((m_debugLevel & (uint)level) == 0)
                return;

            // then see if a timer debug level is enabled
            if ((m_debugLevel & (uint)DebugLevels.TimerEnabled) == 0)
                return;

            string outString = string.Empty;

            // Only the Seconds component of the span is used, plus milliseconds; e.g. 2 s 345 ms
            // gives 2.345.
            TimeSpan ts = DateTime.Now - Bugout.m_startTime;
            // add up the seconds and the miliseconds to get the right frequency
            double elapsedTime = ts.Seconds + 0.001 * (double)ts.Milliseconds;

            // add the header pieces
            outString += Environment.NewLine;
            outString += outstr + " " + elapsedTime.ToString();

            WriteLogMessage(outString);
        }

        public static void WriteException(Exception e)
        {
            bool log = false;

            // see if the level is on to write anything at all
            if (m_debugLevel != 0)
                // for exceptions we will log regardless of how the detailed debug is set up
                // this detailed debug bits are for other messages than just errors and
                // exceptions
                log = true;

            if (log)
            {
                // build current time
                string dateTime;

                // build the header pieces
                string outString = string.Empty;

                // A null exception writes a fixed marker with no timestamp.
                if (e == null)
                {
                    // this is a BAD place
                    outString += Environment.NewLine;
                    outString += ">>> Unknown Exception Handled <<<";
                }
                else
                {
                    dateTime = "[" + DateTime.Now.ToLocalTime().ToString() + "]";
                    outString += Environment.NewLine;
                    // The message, source and stack-trace pieces are joined without line breaks,
                    // so they follow the header on the same line.
                    outString += ">>> Exception " + dateTime;
                    outString += "+++ " + e.Message;
                    outString += "+++ From " + e.Source;
                    outString += "<<< Call Stack " + e.StackTrace;
                }

                WriteLogMessage(outString);
            }
        }

        /// <summary>
        /// Funnel for all file output. It opens the log on first use, rotates it by size on later
        /// calls, and swallows any failure.
        /// </summary>
        private static void WriteLogMessage(string msg)
        {
            // actually open if things are ok
            try
            {
                if (m_sw == null)
                {
                    // CreateLogFile must run first because it sets m_logFileName, which AppendText
                    // then opens.
                    CreateLogFile();
                    m_sw = File.AppendText(m_logFileName);
                    m_sw.AutoFlush = true;
                }
                else
                {
                    var file = new FileInfo(m_logFileName);
                    // Integer division gives kilobytes; e.g. 209,715,200 bytes is 204800 KB, which
                    // reaches the limit and triggers rotation.
                    double byteSize = file.Length / 1024;
                    // if the file length is bigger than 200M, then creates a new log file to log
                    if (byteSize >= 204800)
                    {
                        m_sw.Flush();
                        m_sw.Close();
                        // The old file is closed and left as is; writing continues in a file named
                        // with the time to the second.
                        CreateSeparateLogFile();
                        m_sw = File.AppendText(m_logFileName);
                        m_sw.AutoFlush = true;
                    }
                }
                // AutoFlush was set when the writer was opened, so each message reaches the disk
                // as soon as it is written.
                m_sw.Write(msg);
            }
            catch (Exception e)
            {
                // On failure the message is lost: the error goes to the console and the caller
                // resumes after a 100 ms pause.
                Console.WriteLine(e.Message);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Successful FOCAS statuses return silently. Failures are logged only when the MachineIO
        /// bit is set, together with the managed thread id and the thread name.
        /// </summary>
        public static void WriteFocasReturn(Int16 status, string str)
        {
            if (status == (short)StatusOfFocas.Successful)
                return;

            if ((m_debugLevel & (UInt32)DebugLevels.MachineIO) == 0)
                return;

            string outString = string.Empty;
            string header = "##### Focas ";

            // build current time
            string dateTime = "[" + DateTime.Now.ToLocalTime().ToString() + "]";

            // build the header pieces
            outString = "";
            outString += Environment.NewLine;
            outString += header + dateTime + " " +
                          "status = " + status.ToString() + " in " + str +
                          " ThreadID " + Thread.CurrentThread.ManagedThreadId.ToString() + " " + Thread.CurrentThread.Name;

            WriteLogMessage(outString);
        }

        /// <summary>
        /// Points m_logFileName at the fixed log name. The path is joined by plain concatenation,
        /// so LocalUserPath is expected to end with a separator.
        /// </summary>
        public static void CreateLogFile()
        {
            m_logFileName = NCGApplication.LocalUserPath + "LogFile.txt";

            try
            {
                // With append off, an existing file is deleted. Otherwise the folder is created
                // only if it is missing.
                if (!m_bAppendText && File.Exists(m_logFileName))
                    File.Delete(m_logFileName);
                else if (!Directory.Exists(NCGApplication.LocalUserPath))
                    Directory.CreateDirectory(NCGApplication.LocalUserPath);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public static void CreateSeparateLogFile()
        {
            // Name is "LogFile_" followed by the time in yyyyMMddHHmmss form.
            string newFileName = string.Format("LogFile_{0}.txt", DateTime.Now.ToString("yyyyMMddHHmmss"));

            m_logFileName = NCGApplication.LocalUserPath + newFileName;

            try
            {
                if (!m_bAppendText && File.Exists(m_logFileName))
                    File.Delete(m_logFileName);
                else if (!Directory.Exists(NCGApplication.LocalUserPath))
                    Directory.CreateDirectory(NCGApplication.LocalUserPath);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Writes each exception to its own file but skips one whose stack trace equals the
        /// previous call's. A null stack trace clears the buffer, so the next call is never
        /// skipped.
        /// </summary>
        public static void CreateException(Exception ex)
        {
            if (!string.IsNullOrEmpty(_repeatMessage))
            {
                if (string.Compare(_repeatMessage, ex.StackTrace) == 0)
                    return;
            }

            _repeatMessage = ex.StackTrace;

            var fileName = NCGApplication.LocalUserPath + @"LogMessage\";
            if (!Directory.Exists(fileName))
                Directory.CreateDirectory(fileName);

            const string exceptionFileName = "Exception_{0}.txt";
            // The FFF part adds milliseconds with trailing zeros trimmed, so calls in different
            // milliseconds get different files.
            var exceptionLogFileName = string.Format(exceptionFileName, DateTime.Now.ToString("yyyyMMddHHmmssFFF"));
            fileName += exceptionLogFileName;

            var header = "--------------------------NCGage Exception-------------------------";
            header += Environment.NewLine + "--------Please report the below information to your contact--------";
            header += Environment.NewLine + "-------------------------------------------------------------------";
            string dateTime = "[" + DateTime.Now.ToLocalTime().ToString() + "]";
            var exceptionMsg = header + Environment.NewLine;
            exceptionMsg += ">>> Exception occured at " + dateTime;
            exceptionMsg += Environment.NewLine;
            exceptionMsg += "[Message] " + Environment.NewLine + ex.Message;
            exceptionMsg += Environment.NewLine;
            exceptionMsg += "[Source] " + Environment.NewLine + ex.Source;
            exceptionMsg += Environment.NewLine;
            exceptionMsg += "[Call Stack] " + Environment.NewLine + ex.StackTrace;
            // Only the first level of inner exception is written.
            if (ex.InnerException != null)
            {
                var innerException = ex.InnerException;
                exceptionMsg += Environment.NewLine;
                exceptionMsg += "------------***Inner Exception***---------------";
                exceptionMsg += "Message: " + innerException.Message;
                exceptionMsg += Environment.NewLine;
                exceptionMsg += "Source: " + innerException.Source;
                exceptionMsg += Environment.NewLine;
                exceptionMsg += "Call Stack: " + innerException.StackTrace;
            }

            // File errors here are not caught and reach the caller.
            var exSw = File.AppendText(fileName);
            exSw.AutoFlush = true;
            exSw.Write(exceptionMsg);
            exSw.Close();
        }
        #endregion
    }
}
