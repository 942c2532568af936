/*
 * Starts the application as a single instance. A named mutex decides whether this process is the
 * first. The first one hooks the exception handlers, checks that the controller settings file
 * exists and runs Form_Main. A later process only brings the running instance's window to the
 * front and ends. Exceptions caught by a running message loop are handed to HandleThreadException
 * on the main form's thread, which logs them and quits once the user closes the message.
 * Exceptions thrown outside the loop, such as those from the Form_Main constructor, land in the
 * catch of Main, which logs them, releases the mutex and exits.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;

using Utilities;
using Garrolor.Software.NCGage.HelperLib;
using System.IO;
using Customization;
using HelperLib.Constant;
using Kinematics;
using Utility.NC.Metrology;
using GlobalResource;
using ImageResource;

namespace NCLiteUI
{
    [GuidAttribute("880BA4AF-4E9B-4FAD-A749-628434EE146A")]
    static class NCGage
    {
        #region ---- Constructor

        /// <summary>
        /// Objects that are not an Exception are ignored. An Exception is passed to both Bugout
        /// calls, and nothing here ends the process.
        /// </summary>
        static void AppDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = e.ExceptionObject as Exception;
            if (exception == null) return;

            Bugout.WriteException(exception);
            Bugout.CreateException(exception);

        }
        #endregion

        #region ---- Public util methods
        /// <summary>
        /// Assigned inside the Application.Run argument, so it is set only after the Form_Main
        /// constructor returns. It stays null when the constructor throws, which is why the catch
        /// in Main tests it before calling AppExit.
        /// </summary>
        static Form_Main _MainForm;
        /// <summary>
        /// Invoke runs the handler synchronously on the thread that owns the main form, so the
        /// message box and the exit happen there whichever loop caught the exception.
        /// </summary>
        static void PublishOnMainThread(Exception exception)
        {
            if (_MainForm.InvokeRequired)
            {
                var invoker = new ExceptionDelegate(HandleThreadException);
                _MainForm.Invoke(invoker, new object[] { exception });
            }
            else
            {
                HandleThreadException(exception);
            }
        }

        /// <summary>
        /// Logs the exception. Only in an interactive session does it then show the message and end
        /// the whole process once the box is closed with OK, its only button. Without a user
        /// interface it only logs, and the application keeps running.
        /// </summary>
        static void HandleThreadException(Exception exception)
        {
            Bugout.CreateException(exception);

            if (System.Windows.Forms.SystemInformation.UserInteractive)
            {
                string errorMsg = String.Format("Exception Message: \n{0}\n", exception.Message);
                errorMsg += Environment.NewLine;
                var dr = MessageBox.Show(errorMsg, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (dr == DialogResult.OK)
                {
                    Application.Exit();
                    Environment.Exit(0);
                }
            }
        }
        #endregion

        #region ---- Main Entry Point
        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets the catch below also receive corrupted-state
        /// exceptions, such as access violations, which the .NET Framework otherwise does not
        /// deliver to managed catch blocks.
        /// </summary>
        [HandleProcessCorruptedStateExceptions, System.Security.SecurityCritical]
        [STAThread]
        static void Main()
        {
            // To make sure the starting only one instance
            bool tmpIsCreatedNew;
            string newWindowsTitel = "DravoTor";
            // With initiallyOwned true, the process that creates the named mutex owns it and gets
            // tmpIsCreatedNew true. Any later process opens the same mutex without owning it and
            // takes the else branch.
            Mutex OnlyOneAppRunning = new Mutex(true, newWindowsTitel, out tmpIsCreatedNew);
            try
            {
                if (tmpIsCreatedNew)    // start the first instance
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Thread.CurrentThread.Priority = ThreadPriority.Highest;

                    AppDomain.CurrentDomain.UnhandledException +=
                        new UnhandledExceptionEventHandler(AppDomain_UnhandledException);
                    // Exceptions caught by a message loop come here instead of the default error
                    // dialog. Exceptions on other threads reach AppDomain_UnhandledException,
                    // which only logs.
                    Application.ThreadException += (sender, e) => PublishOnMainThread(e.Exception);

                    // When the settings file is missing and the user answers the dialog, the main
                    // form is never built, and the mutex is still released below.
                    if (CheckNecessary())
                        Application.Run(_MainForm = new Form_Main());
                    OnlyOneAppRunning.ReleaseMutex();
                }
                else // find the process running in the memory
                {
                    // Show the other application to typemost window.
                    if (NCGUtility.OEM == eOEMType.PELVAVEL)
                    {  
                        // Pelvavel uses this way for entering Utility 
                        bool bringToFront = false;
                        // BringWindowToFront is tried first. If it throws or returns false, the
                        // code in finally falls back to walking the process list.
                        try
                        {
                            bringToFront = Win32API.BringWindowToFront();
                        }
                        catch (Exception mecx)
                        {
                            Bugout.WriteException(mecx);
                            Bugout.CreateException(mecx);
                        }
                        finally
                        {
                            if (!bringToFront)
                            {
                                // can't get MainWindowHandle because the MainWindowHandle set
                                // in ctor of Form_Main when Form_Main is fully constructed
                                Process current = Process.GetCurrentProcess();
                                // Every other process with this executable's name is shown
                                // maximized and made the foreground window.
                                foreach (Process process in Process.GetProcessesByName(current.ProcessName))
                                {
                                    if (process.Id != current.Id)
                                    { // ignore current process
                                        Win32API.ShowWindowAsync(process.MainWindowHandle, Win32API.SW_SHOWMAXIMIZED);
                                        Win32API.SetForegroundWindow(process.MainWindowHandle);
                                        Bugout.WriteFile(DebugLevels.EssentialInfo, @"##Show maximized window and set foreground window for Pelvavel control.");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        Process current = Process.GetCurrentProcess();
                        Process[] processes = Process.GetProcessesByName(current.ProcessName);
                        // The list includes the current process, so it is not empty here. Only
                        // other instances are restored to normal size and brought forward.
                        if (processes.Length > 0)
                        {
                            foreach (Process pr in processes)
                            {
                                if (pr.Id != current.Id)
                                {
                                    IntPtr winHand = pr.MainWindowHandle;
                                    Win32API.ShowWindow(winHand, Win32API.SW_NORMAL);
                                    Win32API.SetForegroundWindow(winHand);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) // catch exception
            {
                // Mostly reached by exceptions from the Form_Main constructor: licence failures
                // (LicenseException, ExitLicenseException) and other startup errors.
                Bugout.WriteException(ex);
                Bugout.CreateException(ex);

                if (OnlyOneAppRunning != null)
                    OnlyOneAppRunning.ReleaseMutex();

                // if this exception is LicenseException, then pops up a license error message instead. It is the warning to the user.
                LicenseException licEx = ex as LicenseException;
                // Only a LicenseException shows its reason before exiting. The other two branches
                // exit straight away, through Application.Exit when the form was never assigned.
                if (licEx != null)
                {
                    // if check license is invalid, this app must be terminated itself.
                    if (MessageBox.Show(licEx.Message, StringRes.CAPTION_LICENSE_ERR, MessageBoxButtons.OK) == DialogResult.OK)
                    {
                        if (_MainForm != null)
                            _MainForm.AppExit();
                        else Application.Exit();
                    }
                }
                else if (ex is ExitLicenseException)
                {
                    if (_MainForm != null)
                        _MainForm.AppExit();
                    else Application.Exit();
                }
                else
                {
                    if (_MainForm != null)
                        _MainForm.AppExit();
                    else Application.Exit();
                }

            }
        }

        /// <summary>
        /// Returns false when the controller settings file under the public documents path is
        /// missing and the user answers the DatMissing dialog with OK or Cancel. OK also starts the
        /// config tool. An existing file, or any other dialog result, returns true.
        /// </summary>
        private static bool CheckNecessary()
        {
            bool bRtn = true;
            string cusConfigPath = NCGUtility.PublicDocPath + ConstantDef.CONFIG_CONTROLLER_SETTINGS;
            if( !File.Exists(cusConfigPath) )
            {
                popup = new DatMissing();
                DialogResult dr = popup.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // The executable name is the OEM behaviour's product ID followed by
                    // _ConfigTool.exe. It has no directory part, and the started process is not
                    // waited for.
                    string ConfigExe = OEMFactory.Instance.OEMBehavior().ProductID() + "_ConfigTool.exe";
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.FileName = ConfigExe;
                    Process proCfg = Process.Start(info);
                    return false;
                }
                else if (dr == DialogResult.Cancel)
                {
                    popup.Dispose();
                    return false;
                }
            }          
            return bRtn;
        }

        private delegate void ExceptionDelegate(Exception x);
        #endregion

        static DatMissing popup;
    }
}
