/*
 * Message tagged MsgYesOrNo that asks the receiver for a confirm-or-cancel answer. The sender may
 * supply an ImageList and tooltips, which default to the localized confirm and cancel strings. The
 * answer is read back from Result, which stays false unless it is set.
 */
using System.Windows.Forms;
using GlobalResource;

namespace NCLiteUI
{
    /// <summary>
    /// Message box request with confirm and cancel choices.
    /// </summary>
    public class PCDMsgEventArgs : PCDBaseEventArgs
    {
        /// <summary>
        /// Null by default, so no images are carried unless the sender assigns a list.
        /// </summary>
        private ImageList m_Image = null;
        private bool m_confirm = false;
        private string m_confirm_tip = StringRes.PCD_CONFIRM;
        private string m_cancel_tip = StringRes.PCD_CANCEL;

        public PCDMsgEventArgs()
        {
            type = EventType.MsgYesOrNo;
        }
        public ImageList PCDImageList
        {
            get 
            { 
                return m_Image; 
            }
            set 
            { 
                m_Image = value; 
            }
        }
        public bool Result
        {
            get { return m_confirm; }
            set { m_confirm = value; }
        }

        public string ConfirmTip
        {
            get { return m_confirm_tip; }
            set { m_confirm_tip = value; }
        }

        public string CancelTip
        {
            get { return m_cancel_tip; }
            set { m_cancel_tip = value; }
        }
    };
}
