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
      // Any machine state other than Busy, Idle or DrivesAreOn maps to Unspecified.
      if (state == Utilities.eMachineState.Busy)
        return MachineStatus.Busy;
      if (state == Utilities.eMachineState.Idle)
        return MachineStatus.Idle;
      if (state == Utilities.eMachineState.DrivesAreOn)
        return MachineStatus.DrivesAreOn;
      else
        return MachineStatus.Unspecified;
    }

    /// <summary>
    /// To the Program Status
    /// </summary>
    /// <param name="state"></param>
    /// <returns></returns>
    public static ProgramStatus ToProgramStatus(eProgramStatus state)
    {
      // Any program status other than Error, Executing or Success maps to Unspecified.
      if (state == eProgramStatus.Error)
        return ProgramStatus.StatusError;
      if (state == eProgramStatus.Executing)
        return ProgramStatus.Executing;
      if (state == eProgramStatus.Success)
        return ProgramStatus.Success;
      return ProgramStatus.Unspecified;
    }
  }
}
