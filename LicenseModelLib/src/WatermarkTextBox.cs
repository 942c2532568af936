/*
 * A TextBox that shows hint text while it is empty, set by sending the Win32 cue-banner message to
 * its native window.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices;


namespace LicenseModelLib
{
    public class WatermarkTextBox : TextBox
    {
        private string watermarkText;
        public string WatermarkText
        {
            get
            {
                return watermarkText;

            }
            set
            {
                watermarkText = value;
                SetWatermark(watermarkText);
            }
        }

        public void SetWatermark(string watermarkText)
        {
            // Reading Handle creates the native window if it doesn't exist yet, so the hint can be
            // set before the box is shown.
            SendMessage(this.Handle, EM_SETCUEBANNER, 0, watermarkText);
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, [MarshalAs(UnmanagedType.LPWStr)]string lParam);

        private const uint ECM_FIRST = 0x1500;
        private const uint EM_SETCUEBANNER = ECM_FIRST + 1;
    }
}
