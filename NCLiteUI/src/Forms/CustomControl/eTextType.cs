/*
 * Kinds of text input: none, integer, positive integer, positive or decimal.
 */
namespace NCLiteUI.Forms.CustomControl
{
  public enum eTextType
  {
    eNone = 0,
    eInteger = 1,
    ePositiveInteger = 2,
    ePositive = 3,
    eDecimal = 4,
  }
}
