/*
 * Holds the Chinese IME settings: full width turns the IME on with conversion 25, and half width
 * turns it off with conversion 16.
 */
using System.Windows.Forms;

namespace KeyBoard.IME
{
    public class ChineseImeMode : LanguageImeMode
    {
        public ChineseImeMode()
        {
            IsImeModeOn = true;

            // 25 is NATIVE | FULLSHAPE | ROMAN (1 + 8 + 16) from ImeDataType.
            FullCharacterMode = new ImeDataType
            {
                Mode = ImeMode.On,
                Conversion = 25,
                Sentence = 0
            };

            HalfCharacterMode = new ImeDataType
            {
                Mode = ImeMode.Off,
                Conversion = 16,
                Sentence = 0
            };
        }
    }
}
