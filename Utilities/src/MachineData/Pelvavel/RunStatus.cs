namespace Utilities.MachineData.Pelvavel
{
    public enum RunStatus
    {
        // 0=Automatic run stops, 1=Automatic run start 2=During Machine lock, 3=In single block operation
        NoStart = 0,
        /// <summary>
        /// Values 0 to 3 match eRunningStatus.
        /// </summary>
        AutoRun = 1,
        MachineRest = 2,
        SingleBlock = 3
    }
}
