/*
 * Watches the application's message loop for mouse move and left-button down, up and double-click
 * messages, and calls the matching Action field for each. It returns false every time, so every
 * message still reaches its control. It takes effect only after it is registered with
 * Application.AddMessageFilter.
 */
using System;
using System.Windows.Forms;

namespace NCLiteUI.Forms.Utility
{
    public class GlobalMouseHandler : IMessageFilter
    {
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_LBUTTONDBLCLK = 0x0203;

        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_MOUSEMOVE)
            {
                MouseMove();
            }
            else if(m.Msg == WM_LBUTTONDBLCLK)
            {
                LeftDoubleClick();
            }
            else if (m.Msg == WM_LBUTTONDOWN)
            {
                LeftButtonDown();
            }
            else if (m.Msg == WM_LBUTTONUP)
            {
                LeftButtonUp();
            }
            return false; // allow the message to continue to the next filter or control.
        }

        /// <summary>
        /// Each field starts as an empty delegate, so PreFilterMessage can call it without a null
        /// check until a subscriber assigns or adds a handler.
        /// </summary>
        public Action LeftButtonDown = delegate { };
        public Action LeftButtonUp = delegate { };
        public Action MouseMove = delegate { };
        public Action LeftDoubleClick = delegate { };
    }
}
