using Garrolor.MTM.V1;

namespace NCLiteCore.Grpc
{
  /// <summary>
  /// Machine Status  Utils
  /// </summary>
  public static class MachineStatusUtils
  {
    /// <summary>
    /// To the MachineStatus
    /// </summary>
    /// <param name="state"></param>
    /// <returns></returns>
    public static MachineStatus ToMachineStatus(Utilities.eMachineState state)
    {
      // Any machine state other than Busy, Idle, DrivesAreOn or Alarm maps to MachineOffline.
      if (state == Utilities.eMachineState.Busy)
        return MachineStatus.MachineRunning;
      if (state == Utilities.eMachineState.Idle)
        return MachineStatus.MachineIdle;
      if (state == Utilities.eMachineState.DrivesAreOn)
        return MachineStatus.MachineIdle;
      if (state == Utilities.eMachineState.Alarm)
        return MachineStatus.MachineAlarm;
      else
        return MachineStatus.MachineOffline;
    }

    /// <summary>
    /// To the Program Status
    /// </summary>
    /// <param name="state"></param>
    /// <returns></returns>
    public static ProgramStatus ToProgramStatus(eProgramStatus state)
    {
      // Any program status other than Error, Executing or Success maps to ProgNone.
      if (state == eProgramStatus.Error)
        return ProgramStatus.ProgExecError;
      if (state == eProgramStatus.Executing)
        return ProgramStatus.ProgExecuting;
      if (state == eProgramStatus.Success)
        return ProgramStatus.ProgExecSuccess;
      return ProgramStatus.ProgNone;
    }
  }
}
