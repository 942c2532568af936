namespace Utilities.CommandDef
{
    /// <summary>
    /// Steps of the rotary search that AbstractCommandRotaryMeasure queues while teaching. They
    /// share the learning-step counter with its plain steps 1 to 3, so they start above them.
    /// </summary>
    public enum CmdQueuePhase
    {
        SEARCHING = 10,
        SEARCH_ROTATE,
        SEARCH_SUSPEND,
        SEARCH_SUCCESS,
        SEARCH_ROTATE_RETRY,
        SEARCH_MOVE,
        SET_CP_STATUS,
    }
}
