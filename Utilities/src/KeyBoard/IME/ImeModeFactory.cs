/*
 * Maps a culture to the LanguageImeMode subclass that holds its IME settings.
 */
using System.Globalization;

namespace KeyBoard.IME
{
    public class ImeModeFactory
    {
        public LanguageImeMode Create(CultureInfo culture)
        {
            // A null culture gets the default mode, which leaves the IME alone.
            if (culture == null) return new DefaultLanguageImeMode();

            LanguageImeMode languageImeMode = null;
            // Matching uses the exact Name string: "ja" and "ja-JP" both match, but a name such as
            // "zh-HK" or "zh-Hans" is not listed and falls to the default.
            switch (culture.Name)
            {
                case "ja":
                case "ja-JP":
                    languageImeMode = new JapaneseImeMode();
                    break;
                case "ko":
                case "ko-KR":
                    languageImeMode = new KoreanImeMode();
                    break;
                case "zh-CN":
                case "zh-TW":
                case "zh-CHS":
                case "zh-CHT":
                    languageImeMode = new ChineseImeMode();
                    break;
                default:
                    languageImeMode = new DefaultLanguageImeMode();
                    break;
            }
            return languageImeMode;
        }
    }
}
