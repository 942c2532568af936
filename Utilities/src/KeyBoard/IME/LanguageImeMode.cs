/*
 * Base type for per-language IME settings: each shown subclass sets all three properties in its
 * constructor, and ImeModeUtility reads them.
 */
using System.Windows.Forms;

namespace KeyBoard.IME
{
    /// <summary>
    /// 言語ごとのIMEの入力モードを保持する基底クラス。
    /// </summary>
    public abstract class LanguageImeMode
    {
        /// <summary>
        /// When false, SetCharacterMode returns without opening or changing the IME.
        /// </summary>
        public bool IsImeModeOn { get; set; }

        public ImeDataType FullCharacterMode { get; set; }

        public ImeDataType HalfCharacterMode { get; set; }

        /// <summary>
        /// 全角・半角に応じた入力モードを返します。
        /// </summary>
        /// <param name="isFull">全角か否か</param>
        /// <returns>全角なら FullCharacterMode、半角なら HalfCharacterMode</returns>
        public ImeDataType GetCurrentCharacterMode(bool isFull)
        {
            return isFull ? FullCharacterMode : HalfCharacterMode;
        }
    }
}
