/*
 * Holds four public text fields for a key, with no behaviour of its own.
 */
namespace KeyBoard
{
    public class KeyDataElement
    {
        public string NormalText;
        public string SymbolText;
        public string UpperText;
        public string JaText;

        public KeyDataElement()
        {
        }
    }
}
