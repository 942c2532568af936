/*
 * Numbers the five find-center page keys, StartMeasure through Return, as zero to four.
 */
namespace NCLiteUI.Code.Calibration
{
  public enum FindCenterButtons
  {
    StartMeasure = 0,
    Cancel = 1,
    ProbeSetup = 2,
    Help = 3,
    Return = 4,
  }
}
