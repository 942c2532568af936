/*
 * Enums for learn or execute mode, how far execution runs, file and edit operations, plus a
 * callback delegate that takes a baseCode parent.
 */
namespace NCLiteUI.Code
{
  public enum ExecType
  {
    Learn = 0,
    Execute = 1,
    None = 2,
  }

  public enum ExecutionType
  {
    ExecuteAll = 0,
    ExecuteToEnd = 1,
    ExecuteOne = 2,
    None = 3,
  }

  public enum FileOperationType
  {
    None = 0,
    Save = 1,
    Delete = 2,
    SaveOldAndCreateNew = 3,
    Load = 4,
  }

  public enum OperationType
  {
    LoadProbe = 0,
    Delete = 1,
    Insert = 2,
    Edit = 3,
    EditAndRemove = 4,
    Save = 5,
    None = 6,
  }

  internal delegate void ShowFormCALLBACK(baseCode parent);
}
