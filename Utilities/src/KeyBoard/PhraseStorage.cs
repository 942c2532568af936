using System.Collections.Generic;

namespace KeyBoard
{
    /// <summary>
    /// One word of a calculator expression: its type and, for a number, its value.
    /// </summary>
    public class Phrase
    {
        public PhraseType Type;
        public double Value;

        /// <summary>
        /// O0 for a value (number, constant), O1 for a function or a minus sign, O2 for a binary
        /// operator, Unknown for brackets and the end mark.
        /// </summary>
        public OperandType Operands;

        public Phrase(PhraseType type, double value = 0.0)
        {
            Type = type;
            Value = value;
            Operands = OperandsOf(type);
        }

        private static OperandType OperandsOf(PhraseType type)
        {
            switch (type)
            {
                case PhraseType.number:
                case PhraseType.ans:
                case PhraseType.e:
                case PhraseType.pi:
                    return OperandType.O0;
                case PhraseType.plus:
                case PhraseType.minus:
                case PhraseType.mutiple:
                case PhraseType.divide:
                case PhraseType.pow:
                    return OperandType.O2;
                case PhraseType.leftbracket:
                case PhraseType.rightbracket:
                case PhraseType.sharp:
                case PhraseType.unknown:
                    return OperandType.Unknown;
                default:
                    return OperandType.O1;
            }
        }

        /// <summary>
        /// True for a word after which a binary operator may follow: a value or ')'.
        /// </summary>
        public bool EndsOperand
        {
            get { return Operands == OperandType.O0 || Type == PhraseType.rightbracket; }
        }
    }

    /// <summary>
    /// The words of one expression, in order, as PhraseAnalyzer finds them; the analyzers and
    /// CalUnit read it in turn.
    /// </summary>
    public class PhraseStorage
    {
        public List<Phrase> Phrases = new List<Phrase>();

        public int Count
        {
            get { return Phrases.Count; }
        }

        public Phrase this[int index]
        {
            get { return Phrases[index]; }
        }

        public void Add(Phrase phrase)
        {
            Phrases.Add(phrase);
        }

        public void Clear()
        {
            Phrases.Clear();
        }
    }
}
