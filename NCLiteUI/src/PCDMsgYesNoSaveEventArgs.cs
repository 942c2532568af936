/*
 * Adds a save choice to the confirm-or-cancel message and retags it MsgYesNoSave after the base
 * constructor sets MsgYesOrNo.
 */
namespace NCLiteUI
{
    /// <summary>
    /// msgbox with yes no and save user defined icons.
    /// </summary>
    public class PCDMsgYesNoSaveEventArgs : PCDMsgEventArgs
    {
        #region class construstor
        public PCDMsgYesNoSaveEventArgs()
        {
            type = EventType.MsgYesNoSave;
        }
        #endregion
        #region public class property
        public string SaveButtonTip
        {
            get { return m_save_tip; }
            set { m_save_tip = value; }
        }
        #endregion
        #region private property
        /// <summary>
        /// Unlike the inherited tips it has no default and is null until set.
        /// </summary>
        private string m_save_tip;
        #endregion
    }
}
