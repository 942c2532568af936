/*
 * Applies a culture's full- or half-width IME setting to a window and its control.
 * SetCharacterMode gets the language settings from ImeModeFactory and stops if that language does
 * not switch the IME. Otherwise it opens the input context of the handle if it is closed, and sets
 * ImeMode on the control and, for a KeyBoardUserControl, also on its TextObject. Last, it writes
 * the conversion and sentence values through imm32, and it logs any exception instead of passing
 * it on.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace KeyBoard.IME
{
    public class ImeModeUtility
    {
        public static void SetCharacterMode(IntPtr handle, Control textBoxKey, bool isFull, CultureInfo culture)
        {
            try
            {
                ImeModeFactory factory = new ImeModeFactory();
                LanguageImeMode languageImeMode = factory.Create(culture);
                if (languageImeMode == null)
                {
                    return;
                }

                if (!languageImeMode.IsImeModeOn)
                {
                    return;
                }

                ImeDataType characterMode = languageImeMode.GetCurrentCharacterMode(isFull);
                // The input context comes from handle, which is a separate argument from
                // textBoxKey.
                IntPtr hIMC = ImmWrapper.ImmGetContext(handle);

                // The IME is opened before any mode is set, so the conversion values below apply
                // to an open IME.
                if (ImmWrapper.ImmGetOpenStatus(hIMC) == false)
                {
                    ImmWrapper.ImmSetOpenStatus(hIMC, true);
                }

                if (textBoxKey != null)
                {
                    textBoxKey.ImeMode = characterMode.Mode;

                    var keyBoardUserControl = textBoxKey as KeyBoardUserControl;

                    if (keyBoardUserControl != null)
                    {
                        var textObject = keyBoardUserControl.TextObject;

                        if (textObject != null)
                        {
                            textObject.ImeMode = characterMode.Mode;
                        }
                    }
                }

                // This runs even when textBoxKey is null, and it comes after the control ImeMode
                // assignments, so the native conversion and sentence values are written last.
                ImmWrapper.ImmSetConversionStatus(hIMC, characterMode.Conversion, characterMode.Sentence);
            }
            catch (System.Exception ex)
            {
                // Exceptions from the interop calls or the controls are logged here and not
                // rethrown to the caller.
                Garrolor.Software.NCGage.HelperLib.Bugout.CreateException(ex);
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteFile(Garrolor.Software.NCGage.HelperLib.DebugLevels.Highest,
                    "Annoying exception was caught: {0}", ex.Message);
            }
        }
    }
}
