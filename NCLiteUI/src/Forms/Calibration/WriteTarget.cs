/*
 * Pairs an integer variable target with the double value for it.
 */
namespace NCLiteUI.Forms.Calibration
{
  public struct WriteTarget
  {
    public int VariableTarget;
    public double value;
  }
}
