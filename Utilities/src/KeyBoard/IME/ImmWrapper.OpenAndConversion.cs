/*
 * Declares the imm32.dll input-context functions that ImeModeUtility uses to get a context, read
 * and set its open state, and set its conversion and sentence mode.
 */
using System;
using System.Runtime.InteropServices;

namespace KeyBoard.IME
{
    public class ImmWrapper
    {
        [DllImport("imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hWnd);

        [DllImport("imm32.dll")]
        public static extern Boolean ImmSetOpenStatus(IntPtr hIMC, Boolean fOpen);

        /// <summary>
        /// ImeModeUtility calls ImmSetOpenStatus only when this returns false.
        /// </summary>
        [DllImport("imm32.dll")]
        public static extern Boolean ImmGetOpenStatus(IntPtr hIMC);

        [DllImport("imm32.dll", CharSet = CharSet.Auto)]
        public static extern Boolean ImmSetConversionStatus(IntPtr hIMC, int dwConversion, int dwSentence);
    }
}
