/*
 * Holds one IME setting: the WinForms ImeMode given to the control, plus the conversion and
 * sentence values passed to ImmSetConversionStatus.
 */
using System.Windows.Forms;

namespace KeyBoard.IME
{
    /// <summary>
    /// IMEの入力モードと、IMEに設定する変換モード・文節モードを保持するクラス。
    /// </summary>
    public class ImeDataType
    {
        public const int ALPHANUMERIC = 0x0000;   // 半角 英数字
        public const int NATIVE = 0x0001;         // 全角 日本語
        public const int FULLSHAPE = 0x0008;      // 全角英文
        /// <summary>
        /// These flags combine by OR, so 25 is NATIVE | FULLSHAPE | ROMAN and 16 is ROMAN alone.
        /// </summary>
        public const int ROMAN = 0x0010;          // かなを入力するときの入力方式をローマ字モードにする

        public ImeMode Mode { get; set; }

        public int Conversion { get; set; }

        public int Sentence { get; set; }
    }
}
