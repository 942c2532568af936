/*
 * Holds the Korean IME settings: full width selects full-width Hangul with conversion 25, and half
 * width selects full-width alphanumerics with conversion 16. Sentence mode is 0 for both.
 */
using System.Windows.Forms;

namespace KeyBoard.IME
{
    /// <summary>
    /// IMEをON/OFFする言語と、IMEの入力モードを保持するクラス。
    /// 他クラスとの関係性は以下の通りです。
    /// ImeModeFactory#Create
    ///   ↓   戻り値
    /// ImeModeUtility#SetCharacterMode
    /// </summary>
    public class KoreanImeMode : LanguageImeMode
    {
        public KoreanImeMode()
        {
            // True lets ImeModeUtility open the IME and apply these values.
            IsImeModeOn = true;

            FullCharacterMode = new ImeDataType
            {
                Mode = ImeMode.HangulFull,
                Conversion = 25,
                Sentence = 0
            };

            HalfCharacterMode = new ImeDataType
            {
                Mode = ImeMode.AlphaFull,
                Conversion = 16,
                Sentence = 0
            };
        }
    }
}
