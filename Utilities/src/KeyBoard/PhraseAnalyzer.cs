using System;
using System.Globalization;
using System.Threading;

namespace KeyBoard
{
    /// <summary>
    /// Splits the keypad's expression text into words: numbers (with the current culture's
    /// decimal separator), + - * / ^ ( ), '@' for the minus key, the functions ln abs sqrt sin cos
    /// tan asin acos atan mtin intm, the constants PI, e and Ans, and '#' ending the text (an '='
    /// after it is ignored). Succeed is false when a character fits none of these.
    /// </summary>
    public class PhraseAnalyzer
    {
        private static readonly string[] Words = { "asin", "acos", "atan", "sqrt", "mtin", "intm", "sin", "cos", "tan", "abs", "Ans", "ln", "PI", "e" };
        private static readonly PhraseType[] WordTypes = { PhraseType.asin, PhraseType.acos, PhraseType.atg, PhraseType.sqrt, PhraseType.mtin, PhraseType.intm, PhraseType.sin, PhraseType.cos, PhraseType.tg, PhraseType.abs, PhraseType.ans, PhraseType.ln, PhraseType.pi, PhraseType.e };

        public bool Succeed { get; private set; }

        public PhraseAnalyzer(string text, ref PhraseStorage ps)
        {
            ps = new PhraseStorage();
            Succeed = Analyze(text, ps);
        }

        private static bool Analyze(string text, PhraseStorage ps)
        {
            NumberFormatInfo nfi = Thread.CurrentThread.CurrentCulture.NumberFormat;
            string separator = nfi.NumberDecimalSeparator;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '#')
                {
                    ps.Add(new Phrase(PhraseType.sharp));
                    return true;
                }
                if (char.IsDigit(c) || string.CompareOrdinal(text, i, separator, 0, separator.Length) == 0)
                {
                    int start = i;
                    while (i < text.Length && (char.IsDigit(text[i]) || string.CompareOrdinal(text, i, separator, 0, separator.Length) == 0))
                        i += char.IsDigit(text[i]) ? 1 : separator.Length;
                    double value;
                    if (!double.TryParse(text.Substring(start, i - start), NumberStyles.AllowDecimalPoint, nfi, out value))
                        return false;
                    ps.Add(new Phrase(PhraseType.number, value));
                    continue;
                }
                PhraseType type = PhraseType.unknown;
                int length = 1;
                switch (c)
                {
                    case '+': type = PhraseType.plus; break;
                    case '-':
                    case '@': type = PhraseType.minus; break;
                    case '*': type = PhraseType.mutiple; break;
                    case '/': type = PhraseType.divide; break;
                    case '^': type = PhraseType.pow; break;
                    case '(': type = PhraseType.leftbracket; break;
                    case ')': type = PhraseType.rightbracket; break;
                    default:
                        for (int w = 0; w < Words.Length; w++)
                        {
                            if (string.CompareOrdinal(text, i, Words[w], 0, Words[w].Length) == 0)
                            {
                                type = WordTypes[w];
                                length = Words[w].Length;
                                break;
                            }
                        }
                        if (type == PhraseType.unknown)
                            return false;
                        break;
                }
                Phrase phrase = new Phrase(type);
                // A minus ('-' or the keypad's '@') that does not follow a value or ')' is a sign.
                if (type == PhraseType.minus && (ps.Count == 0 || !ps[ps.Count - 1].EndsOperand))
                    phrase.Operands = OperandType.O1;
                ps.Add(phrase);
                i += length;
            }
            // The text must end with '#'.
            return false;
        }
    }
}
