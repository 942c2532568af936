/*
 * Holds the fallback IME settings used for a null culture and for any culture name the factory
 * does not list.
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
    public class DefaultLanguageImeMode : LanguageImeMode
    {
        public DefaultLanguageImeMode()
        {
            // False makes ImeModeUtility.SetCharacterMode return before it touches the IME, so the
            // NoControl modes below are never applied there.
            IsImeModeOn = false;

            FullCharacterMode = new ImeDataType
            {
                Mode = ImeMode.NoControl,
                Conversion = 16,
                Sentence = 0
            };

            HalfCharacterMode = new ImeDataType
            {
                Mode = ImeMode.NoControl,
                Conversion = 16,
                Sentence = 0
            };
        }
    }
}
