namespace Utilities
{
    /// <summary>
    /// What the controller last reported of its program state: the active work offset, the
    /// machine state and the main and running program names, as NCClient gathers them for the
    /// main screen's machine information.
    /// </summary>
    public class ProgramStateModel
    {
        public string WorkOffset { get; set; } = string.Empty;
        public eMachineState MachineState { get; set; }
        public string MainProgram { get; set; } = string.Empty;
        public string RunningProgram { get; set; } = string.Empty;
    }
}
