/*
 * Declares P/Invoke signatures and constants for user32, kernel32, advapi32 and shfolder, and
 * wraps some of them. The wrappers cover a shutdown and log-off path that first enables the
 * shutdown privilege on the process token, lookups of the all-users folders, and helpers that
 * bring an application window to the front. The window helpers find their target either by process
 * name or by a window handle read from a stored product value.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Garrolor.Software.NCGage.HelperLib;

namespace Utilities
{
    public class Win32API
    {
        /// <summary>
        /// Command values for ShowWindow and ShowWindowAsync.
        /// </summary>
        public const int SW_SHOWNORMAL = 1;
        public const int SW_RESTORE = 9;
        public const int SW_SHOWMAXIMIZED = 3;
        public const int MAX_PATH = 260;
        public const int CSIDL_COMMON_DESKTOPDIRECTORY = 0x0019;     // <user name>\Desktop
        public const int CSIDL_COMMON_DOCUMENTSDIRECTORY = 0x002e;   // <user name>\Documents


        /// <summary>
        /// SetWindowPos flags: NOSIZE keeps the current size and NOMOVE keeps the current position,
        /// so the matching arguments are ignored.
        /// </summary>
        public const uint SWP_NOSIZE = 0x0001;
        public const uint SWP_NOMOVE = 0x0002;
        /// <summary>
        /// hWndInsertAfter values that place a window among the topmost windows or back among the
        /// non-topmost ones.
        /// </summary>
        public const int HWND_TOPMOST = -1;
        public const int HWND_NOTOPMOST = -2;
        public const int SW_NORMAL = SW_SHOWNORMAL;

        /// <summary>
        /// The hWndInsertAfter values of SetWindowPos.
        /// </summary>
        public static class SetWindowPosConstant
        {
            public const int HWND_TOPMOST = -1;
            public const int HWND_NOTOPMOST = -2;
        }
        /// <summary>
        /// Contains only SWP_NOMOVE, so a SetWindowPos call with these flags keeps the window's
        /// position but applies cx and cy as its new size.
        /// </summary>
        public const uint TOPMOST_FLAGS = SWP_NOMOVE;

        /// <summary>
        /// GetSystemMetrics indexes for the full screen width and height and for the client area of
        /// a maximized window.
        /// </summary>
        public const int SM_CXSCREEN = 0;
        public const int SM_CYSCREEN = 1;
        public const int SM_CXFULLSCREEN = 16;
        public const int SM_CYFULLSCREEN = 17;

        /// <summary>
        /// Token access rights and the privilege name used by DoExitWin, followed by the
        /// ExitWindowsEx flags. EWX_LOGOFF is 0, so a flag set without SHUTDOWN, REBOOT or POWEROFF
        /// means a log-off.
        /// </summary>
        internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const int TOKEN_QUERY = 0x00000008;
        internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
        internal const int EWX_LOGOFF = 0x00000000;
        internal const int EWX_SHUTDOWN = 0x00000001;
        internal const int EWX_REBOOT = 0x00000002;
        internal const int EWX_FORCE = 0x00000004;
        internal const int EWX_POWEROFF = 0x00000008;
        internal const int EWX_FORCEIFHUNG = 0x00000010;

        /// <summary>
        /// Read and write INI-style files. GetPrivateProfileString fills retVal with up to size
        /// characters and falls back to def when the key is missing.
        /// </summary>
        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Event helpers that wait on one or all handles up to a timeout, and that create or reset
        /// an event.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern uint WaitForMultipleObjects(uint nCount, IntPtr[] lpHandles, bool bWaitAll, int dwMilliseconds);
        [DllImport("kernel32.dll")]
        public static extern bool ResetEvent(IntPtr hEvent);
        [DllImport("kernel32.dll")]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);
        [DllImport("User32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("user32.dll")]
        public static extern Int32 SetForegroundWindow(System.IntPtr hwnd);
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern Int32 GetWindowText(Int32 hWnd, StringBuilder lpText, Int32 nCount);
        [DllImport("user32.dll")]
        public static extern bool CloseWindow(System.IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(Int32 hWnd, Int32 hWndInsertAfter, Int32 X, Int32 Y, Int32 cx, Int32 cy, UInt32 uFlags);

        [DllImport("shfolder.dll", CharSet = CharSet.Auto)]
        public static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, StringBuilder lpszPath);

        [DllImport("user32.dll")]
        public static extern int GetWindowRect(IntPtr hwnd, out Rect lpRect);
        /// <summary>
        /// GetWindowRect fills these fields in screen coordinates. GetClientRect fills them in
        /// client coordinates, with Left and Top at 0.
        /// </summary>
        public struct Rect
        {
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner
        }

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hwnd, out Rect lpRect);

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern int GetSystemMetrics(int nIndex);


        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);

        /// <summary>
        /// With Pack = 1, the layout of Count, a 64-bit LUID and the attributes matches a
        /// TOKEN_PRIVILEGES that holds exactly one privilege.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);
        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool ExitWindowsEx(int flg, int rea);
        /// <summary>
        /// The steps run in order: open the token with adjust and query rights, look up the
        /// shutdown privilege LUID into tp1, enable that privilege, and only then call
        /// ExitWindowsEx. Windows refuses a shutdown request unless that privilege is enabled.
        /// </summary>
        private static void DoExitWin(int flg)
        {
            bool ok;
            TokPriv1Luid tp1;
            IntPtr hproc = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;
            ok = OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);

            tp1.Count = 1;
            tp1.Luid = 0;
            tp1.Attr = SE_PRIVILEGE_ENABLED;
            ok = LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp1.Luid);
            ok = AdjustTokenPrivileges(htok, false, ref tp1, 0, IntPtr.Zero, IntPtr.Zero);
            ok = ExitWindowsEx(flg, 0);
        }

        /// <summary>
        /// Passes EWX_SHUTDOWN with no other flag.
        /// </summary>
        public static void WindowsShutdown()
        {
            DoExitWin(EWX_SHUTDOWN);
        }
        /// <summary>
        /// EWX_FORCE with no other flag is a forced log-off, because EWX_LOGOFF is 0. Applications
        /// are closed without being asked.
        /// </summary>
        public static void WindowsLogoff()
        {
            DoExitWin(EWX_FORCE);
        }

        /// <summary>
        /// Fills a buffer of MAX_PATH (260) characters with the all-users desktop folder and
        /// returns its contents.
        /// </summary>
        public static string GetAllUsersDesktopFolderPath()
        {
            StringBuilder szCsidlPath = new StringBuilder(MAX_PATH);
            Win32API.SHGetFolderPath(IntPtr.Zero, CSIDL_COMMON_DESKTOPDIRECTORY, IntPtr.Zero, 0, szCsidlPath);
            return szCsidlPath.ToString();
        }

        /// <summary>
        /// Fills a buffer of MAX_PATH (260) characters with the all-users Documents folder and
        /// returns its contents.
        /// </summary>
        public static string GetAllUsersDocumentsFolderPath()
        {
            StringBuilder szCsidlPath = new StringBuilder(MAX_PATH);
            Win32API.SHGetFolderPath(IntPtr.Zero, CSIDL_COMMON_DOCUMENTSDIRECTORY, IntPtr.Zero, 0, szCsidlPath);
            return szCsidlPath.ToString();
        }

        /// <summary>
        /// Activates the main window of every other process that runs under the current process
        /// name. The current process is excluded, and a process without a main window passes a zero
        /// handle.
        /// </summary>
        public static void SetMeForeground()
        {
            System.Diagnostics.Process current = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(current.ProcessName);
            foreach (System.Diagnostics.Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    Win32API.SetForegroundWindow(process.MainWindowHandle);
                }
            }
        }

        /// <summary>
        /// Reads the stored NCGAGERUN value as a decimal window handle. A value of 0 means no
        /// window and returns false, and a missing or non-numeric value makes Int32.Parse throw.
        /// Otherwise the window is maximized asynchronously and then brought to the foreground.
        /// </summary>
        public static bool BringWindowToFront()
        {
            bool result = false;
            int hwnd = 0;
            string keyValue = null;
            KeyAccess.GetProductValueData(ConstantKey.ValueNameEnum.NCGAGERUN, out keyValue);
            hwnd = Int32.Parse(keyValue);
            if (hwnd != 0)
            {
                IntPtr intPtr = new IntPtr(hwnd);
                Win32API.ShowWindowAsync(intPtr, Win32API.SW_SHOWMAXIMIZED);
                Win32API.SetForegroundWindow(intPtr);
                result = true;
            }
            return result;
        }
    }
}
