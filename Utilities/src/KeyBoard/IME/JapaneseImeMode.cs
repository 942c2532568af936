/*
 * Holds the Japanese IME settings: full width selects Hiragana input and half width selects
 * full-width alphanumerics, with the IME switched on for both.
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
    public class JapaneseImeMode : LanguageImeMode
    {
        public JapaneseImeMode()
        {
            IsImeModeOn = true;

            // Full width uses conversion 25 (NATIVE | FULLSHAPE | ROMAN).
            FullCharacterMode = new ImeDataType
            {
                Mode = ImeMode.Hiragana,
                Conversion = 25,
                Sentence = ImeDataType.FULLSHAPE
            };

            // Half width uses conversion 16, which is ROMAN alone without NATIVE.
            HalfCharacterMode = new ImeDataType
            {
                Mode = ImeMode.AlphaFull,
                Conversion = 16,
                Sentence = ImeDataType.FULLSHAPE
            };
        }
    }
}
