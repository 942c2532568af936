namespace NCLiteCore.Commands
{
    /// <summary>
    /// Teach steps of CommandCircle. Learn(step) queues the probes of a step and Compute moves on
    /// to the next one when its hit arrives. The values start at 1 because a learning step of 0
    /// means no teaching is in progress.
    /// </summary>
    public enum LearningState
    {
        BossLevel = 1,
        BossTop,
        Bore_Start1,
        Bore_Start2,
        Bore_Start3,
        Bore_Start4,
        Bore_MoveToNextPosition,
        BoreComplete_MXOnly,
        BoreMeasure_MXOnly1,
        BoreMeasure_MXOnly2,
        Boss_Start1,
        Boss_Start2,
        Boss_Start3,
        Boss_Start4,
        Boss_MoveToNextPosition,
    }
}
