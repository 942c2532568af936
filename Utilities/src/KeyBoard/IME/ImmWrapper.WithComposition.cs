/*
 * Declares bindings to the Windows Input Method Manager in imm32.dll. They let managed code get a
 * window's input context and read or set the IME's open state, its conversion and sentence modes,
 * and its composition string.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace KeyBoard.IME
{
    /// <summary>
    /// All members are static externs. A caller gets a context handle from ImmGetContext for a
    /// window handle and passes that handle to the other calls. The composition calls marshal
    /// StringBuilder buffers as ANSI text.
    /// </summary>
    public class ImmWrapper
    {
        /// <summary>
        /// 获取输入法编辑器输入关联句柄
        /// </summary>
        [DllImport("imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hwnd);

        /// <summary>
        /// 获取这个输入上下文的所属编辑器是不是处于打开状态
        /// </summary>
        /// <param name="himc">输入上下文的句柄</param>
        /// <returns>为真是开启状态，为假则是关闭状态</returns>
        [DllImport("imm32.dll")]
        public static extern bool ImmGetOpenStatus(IntPtr himc);

        /// <summary>
        /// 设置输入上下文归属的编辑器的开启状态
        /// </summary>
        [DllImport("imm32.dll")]
        public static extern bool ImmSetOpenStatus(IntPtr himc, bool b);

        /// <summary>
        /// 得到输入上下文的状态
        /// </summary>
        [DllImport("imm32.dll")]
        public static extern bool ImmGetConversionStatus(IntPtr himc, ref int lpdw, ref int lpdw2);

        /// <summary>
        /// 设置输入上下文状态
        /// </summary>
        [DllImport("imm32.dll")]
        public static extern bool ImmSetConversionStatus(IntPtr himc, int conversion, int sentence);

        /// <summary>
        /// 获取当前编辑器内的输入内容的信息（可能是拼音，或是输入的内容），被获取的内容有三种，结构（CompStr）可以当做参数提供
        /// </summary>
        [DllImport("imm32.dll", CharSet = CharSet.Ansi)]
        public static extern int ImmGetCompositionString(IntPtr himc, int dwIndex, StringBuilder lpBuf, int dwBufLen);

        /// <summary>
        /// 设置编辑器内的输入内容的信息（可能是拼音）
        /// </summary>
        [DllImport("imm32.dll", CharSet = CharSet.Ansi)]
        public static extern bool ImmSetCompositionString(IntPtr himc, int dwIndex, StringBuilder lpComp,
                                                          int dwCompLen, StringBuilder lpRead, int dwReadLen);
    }
}
