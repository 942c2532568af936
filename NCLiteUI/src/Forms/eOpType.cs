/*
 * Names the edit step just completed, such as load, copy, cut, paste, delete or a selection
 * change.
 */
namespace NCLiteUI.Forms
{
  public enum eOpType
  {
    eAfterLoad = 0,
    eAfterCopy = 1,
    eAfterCut = 2,
    eAfterPaste = 3,
    eAfterInsertPoint = 4,
    eAfterDelete = 5,
    eAfterSelected = 6,
    eAfterClearSelect = 7,
    eAfterModeChange = 8,
  }
}
