using System;

namespace NCGAGE_ConfigTool.CustomControls
{
    /// <summary>
    /// The on-screen keyboard base of the tool's entry boxes: it keeps the keypad inside the
    /// configuration form, whose handle and client size the form records in Utility.
    /// </summary>
    public class KeyBoardUserControl : KeyBoard.KeyBoardUserControl
    {
        protected override IntPtr MainHandle
        {
            get { return Utility.MainHandle; }
        }

        /// <summary>
        /// Zero until a configuration form is built; the keyboard's 800 x 600 default is kept then.
        /// </summary>
        protected override int FrameWidth
        {
            get { return Utility.ScreenWidth > 0 ? Utility.ScreenWidth : base.FrameWidth; }
        }

        protected override int FrameHeight
        {
            get { return Utility.ScreenHeight > 0 ? Utility.ScreenHeight : base.FrameHeight; }
        }
    }
}
