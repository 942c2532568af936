namespace KeyBoard
{
    /// <summary>
    /// Checks that the words PhraseAnalyzer found form one expression: operators between
    /// operands, brackets that pair up, nothing after the end mark.
    /// </summary>
    public class SemanticAnalyzer
    {
        private PhraseStorage m_ps;

        public SemanticAnalyzer(ref PhraseStorage ps)
        {
            m_ps = ps;
        }

        public bool Check()
        {
            double value;
            return CalUnit.Evaluate(m_ps, false, out value);
        }
    }
}
