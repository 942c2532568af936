/*
 * Turns a calculator key press into a text token and appends it to a list of InputInfo records,
 * each record built with the list's current last record as its predecessor. Handle prefixes the
 * token with preValue. Erase pops entries, Clear empties the list, and Enter or Back store
 * preValue unchanged. A squared value is stored as a "^" record followed by a separate "2" record,
 * and erasing recognises that pair and removes both.
 */
using Garrolor.Software.NCGage.HelperLib;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Garrolor.Software.NCGage.WPFControls
{
    public class CalculatorKeyboardButton : KeyboardButton
    {
        public static readonly DependencyProperty KeyboardKeyProperty =
            DependencyProperty.Register("KeyboardKey", typeof(KeyboardKeys),
                typeof(CalculatorKeyboardButton), new PropertyMetadata(default(KeyboardKeys)));

        /// <summary>
        /// CLR wrapper named Key that reads and writes the dependency property registered under the
        /// name "KeyboardKey".
        /// </summary>
        public KeyboardKeys Key
        {
            get { return (KeyboardKeys)GetValue(KeyboardKeyProperty); }
            set { SetValue(KeyboardKeyProperty, value); }
        }

        /// <summary>
        /// Returns false only when recordList is null; every other path returns true, including
        /// keys that match no case, which then just add preValue if it is not blank.
        /// </summary>
        public bool Handle(List<InputInfo> recordList, string preValue)
        {
            if (recordList == null)
                return false;

            string inputItem = null;
            switch (Key)
            {
                case KeyboardKeys.NUM0:
                case KeyboardKeys.NUM1:
                case KeyboardKeys.NUM2:
                case KeyboardKeys.NUM3:
                case KeyboardKeys.NUM4:
                case KeyboardKeys.NUM5:
                case KeyboardKeys.NUM6:
                case KeyboardKeys.NUM7:
                case KeyboardKeys.NUM8:
                case KeyboardKeys.NUM9:
                    // Takes the digit from the last character of the enum name, e.g. NUM7 gives
                    // "7", so it relies on the NUMn naming.
                    inputItem = Key.ToString().Last().ToString();
                    break;

                case KeyboardKeys.PI:
                    inputItem = "PI";
                    break;
                case KeyboardKeys.SPOT:
                    inputItem = ".";
                    break;
                case KeyboardKeys.ADD:
                    inputItem = "+";
                    break;
                case KeyboardKeys.SUBTRACT:
                    inputItem = "-";
                    break;
                case KeyboardKeys.MULTIPLY:
                    inputItem = "*";
                    break;
                case KeyboardKeys.DIVIDE:
                    inputItem = "/";
                    break;

                case KeyboardKeys.MOD:
                    inputItem = "%";
                    break;
                case KeyboardKeys.SQUARE:
                    // Only the "^" is produced here; the "2" exponent is appended as its own
                    // record after the switch.
                    inputItem = "^";
                    break;

                case KeyboardKeys.SIN:
                case KeyboardKeys.COS:
                case KeyboardKeys.TAN:
                case KeyboardKeys.ASIN:
                case KeyboardKeys.ACOS:
                case KeyboardKeys.ATAN:
                case KeyboardKeys.SINH:
                case KeyboardKeys.COSH:
                case KeyboardKeys.TANH:
                case KeyboardKeys.LOG:
                    // Function keys emit their enum name plus an opening parenthesis, e.g. SIN
                    // gives "SIN(".
                    inputItem = string.Format("{0}(", Key.ToString());
                    break;

                case KeyboardKeys.OPEN:
                    inputItem = "(";
                    break;
                case KeyboardKeys.CLOSE:
                    inputItem = ")";
                    break;

                case KeyboardKeys.ERASE:
                case KeyboardKeys.SQUARE2:
                    // Removes the last record, and if it is a "2" whose predecessor is "^",
                    // removes one more so a SQUARE press is undone in one step; execution then
                    // falls through to the preValue step below.
                    var last = recordList.LastOrDefault();
                    if (last != null)
                    {
                        if (last.Value == "2" && last.Previous != null && last.Previous.Value == "^")
                            recordList.RemoveAt(recordList.Count - 1);
                        recordList.RemoveAt(recordList.Count - 1);
                    }
                    break;
                case KeyboardKeys.CLEAR:
                    recordList.Clear();
                    break;
                case KeyboardKeys.ENTER:
                case KeyboardKeys.BACK:
                    // Stores preValue as is, even when empty, and returns before the prefixing and
                    // blank check below.
                    recordList.Add(new InputInfo(recordList.LastOrDefault(), Key, preValue));
                    return true;
            }

            // A null inputItem formats as empty, so e.g. preValue "12" with ADD gives "12+" and
            // with ERASE gives just "12".
            inputItem = string.Format("{0}{1}", preValue, inputItem);

            // A blank result, such as CLEAR with an empty preValue, adds no record.
            if (!string.IsNullOrWhiteSpace(inputItem))
                recordList.Add(new InputInfo(recordList.LastOrDefault(), Key, inputItem));

            if (Key == KeyboardKeys.SQUARE)
                recordList.Add(new InputInfo(recordList.LastOrDefault(), KeyboardKeys.NUM2, "2"));

            return true;
        }
    }
}
