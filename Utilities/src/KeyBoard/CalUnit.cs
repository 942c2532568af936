using System;
using System.Threading;
using GlobalResource;

namespace KeyBoard
{
    /// <summary>
    /// Works out a checked expression. Angles are in degrees; mtin turns millimetres into inches
    /// and intm inches into millimetres. ANS holds the result in the current culture's format, or
    /// StringRes.MSG_ERROR when it is no finite number; a result is kept in ConstantTable.ANS.
    /// </summary>
    public class CalUnit
    {
        private const double MM_PER_INCH = 25.4;
        private PhraseStorage m_ps;

        public string ANS { get; private set; } = string.Empty;

        public CalUnit(ref PhraseStorage ps)
        {
            m_ps = ps;
        }

        public void Run()
        {
            double value;
            if (Evaluate(m_ps, true, out value) && !double.IsNaN(value) && !double.IsInfinity(value))
            {
                ConstantTable.ANS = value;
                ANS = value.ToString(Thread.CurrentThread.CurrentCulture);
            }
            else
            {
                ANS = StringRes.MSG_ERROR;
            }
        }

        /// <summary>
        /// Reads the words by priority: + - below * /, below signs and functions, below ^ (which
        /// groups to the right), below values and brackets. Returns false when they are no
        /// expression ending in '#'. With compute false only the form is checked.
        /// </summary>
        internal static bool Evaluate(PhraseStorage ps, bool compute, out double value)
        {
            int pos = 0;
            value = 0.0;
            try
            {
                value = Sum(ps, ref pos, compute);
                return pos < ps.Count && ps[pos].Type == PhraseType.sharp;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static Phrase Next(PhraseStorage ps, int pos)
        {
            if (pos >= ps.Count)
                throw new FormatException();
            return ps[pos];
        }

        private static double Sum(PhraseStorage ps, ref int pos, bool compute)
        {
            double value = Product(ps, ref pos, compute);
            while (Next(ps, pos).Operands == OperandType.O2 && (Next(ps, pos).Type == PhraseType.plus || Next(ps, pos).Type == PhraseType.minus))
            {
                bool plus = ps[pos++].Type == PhraseType.plus;
                double right = Product(ps, ref pos, compute);
                value = plus ? value + right : value - right;
            }
            return value;
        }

        private static double Product(PhraseStorage ps, ref int pos, bool compute)
        {
            double value = Unary(ps, ref pos, compute);
            while (Next(ps, pos).Type == PhraseType.mutiple || Next(ps, pos).Type == PhraseType.divide)
            {
                bool multiply = ps[pos++].Type == PhraseType.mutiple;
                double right = Unary(ps, ref pos, compute);
                value = multiply ? value * right : value / right;
            }
            return value;
        }

        private static double Unary(PhraseStorage ps, ref int pos, bool compute)
        {
            Phrase phrase = Next(ps, pos);
            if (phrase.Operands != OperandType.O1)
                return Power(ps, ref pos, compute);
            pos++;
            double x = Unary(ps, ref pos, compute);
            if (!compute)
                return 0.0;
            switch (phrase.Type)
            {
                case PhraseType.minus: return -x;
                case PhraseType.ln: return Math.Log(x);
                case PhraseType.abs: return Math.Abs(x);
                case PhraseType.sqrt: return Math.Sqrt(x);
                case PhraseType.sin: return Math.Sin(x * Math.PI / 180.0);
                case PhraseType.cos: return Math.Cos(x * Math.PI / 180.0);
                case PhraseType.tg: return Math.Tan(x * Math.PI / 180.0);
                case PhraseType.asin: return Math.Asin(x) * 180.0 / Math.PI;
                case PhraseType.acos: return Math.Acos(x) * 180.0 / Math.PI;
                case PhraseType.atg: return Math.Atan(x) * 180.0 / Math.PI;
                case PhraseType.mtin: return x / MM_PER_INCH;
                case PhraseType.intm: return x * MM_PER_INCH;
                default: throw new FormatException();
            }
        }

        private static double Power(PhraseStorage ps, ref int pos, bool compute)
        {
            double value = Primary(ps, ref pos, compute);
            if (Next(ps, pos).Type == PhraseType.pow)
            {
                pos++;
                double exponent = Unary(ps, ref pos, compute);
                value = Math.Pow(value, exponent);
            }
            return value;
        }

        private static double Primary(PhraseStorage ps, ref int pos, bool compute)
        {
            Phrase phrase = Next(ps, pos++);
            switch (phrase.Type)
            {
                case PhraseType.number: return phrase.Value;
                case PhraseType.pi: return ConstantTable.PI;
                case PhraseType.e: return ConstantTable.EXP;
                case PhraseType.ans: return ConstantTable.ANS;
                case PhraseType.leftbracket:
                    double value = Sum(ps, ref pos, compute);
                    if (Next(ps, pos++).Type != PhraseType.rightbracket)
                        throw new FormatException();
                    return value;
                default:
                    throw new FormatException();
            }
        }
    }
}
