using System;
using System.Drawing;
using System.Windows.Forms;

namespace KeyBoard
{
    /// <summary>
    /// Closes an unpinned keyboard when a mouse button goes down outside both the keyboard and the
    /// field it types into. The filter removes itself when the keyboard closes; it never eats a
    /// message.
    /// </summary>
    internal class PopupWindowHelperMessageFilter : IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_NCLBUTTONDOWN = 0x00A1;
        private const int WM_NCRBUTTONDOWN = 0x00A4;
        private const int WM_NCMBUTTONDOWN = 0x00A7;

        private readonly KeyBoardBase m_popup;
        private readonly Control m_owner;

        public PopupWindowHelperMessageFilter(KeyBoardBase popup, Control owner)
        {
            m_popup = popup;
            m_owner = owner;
            m_popup.FormClosed += (s, e) => Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN:
                case WM_RBUTTONDOWN:
                case WM_MBUTTONDOWN:
                case WM_NCLBUTTONDOWN:
                case WM_NCRBUTTONDOWN:
                case WM_NCMBUTTONDOWN:
                    if (m_popup.IsDisposed || m_popup.bPin)
                        break;
                    Point pt = Control.MousePosition;
                    bool inOwner = m_owner != null && !m_owner.IsDisposed
                        && m_owner.RectangleToScreen(m_owner.ClientRectangle).Contains(pt);
                    if (!m_popup.Bounds.Contains(pt) && !inOwner)
                        m_popup.Close();
                    break;
            }
            return false;
        }
    }
}
