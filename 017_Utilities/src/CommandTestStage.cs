using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum CommandTestStage
    {
        // Other spellings stand beside the member they name, in the order that lets Enum.ToString
        // give the member's own name; those before it are [XmlIgnore], so XmlSerializer writes it too.
        [XmlIgnore] eBefore_Trigger = SetWorkOffsetStart,
        [XmlIgnore] ePromptInput = SetWorkOffsetStart,
        [XmlIgnore] TestForTrigger = SetWorkOffsetStart,
        [XmlIgnore] BeforeTrain = SetWorkOffsetStart,
        [XmlIgnore] PrepareCommand = SetWorkOffsetStart,
        [XmlIgnore] change_guide_point_1 = SetWorkOffsetStart,
        [XmlIgnore] BeforeLearning = SetWorkOffsetStart,
        /// <summary>
        /// Stages are numbered 0 to 3 in declaration order. Reordering them changes any stored
        /// number.
        /// </summary>
        SetWorkOffsetStart = 0,
        LearnPointTest = SetWorkOffsetStart,
        DURING_PRELEARN = SetWorkOffsetStart,
        BeforeLearnMove = SetWorkOffsetStart,
        [XmlIgnore] CHECK_LEARNED_PROPERTIES = LearnCommand,
        [XmlIgnore] Learning = LearnCommand,
        [XmlIgnore] preLearn = LearnCommand,
        [XmlIgnore] BeforeLearningMeasure = LearnCommand,
        LearnCommand = 1,
        ecLearning = LearnCommand,
        InTeach = LearnCommand,
        AfterTrain = LearnCommand,
        LearnMeasure = LearnCommand,
        LEARN_PARAMS = LearnCommand,
        STAGE_LEARN = LearnCommand,
        eAfter_LearnMeasure = LearnCommand,
        Test_AfterLearning = LearnCommand,
        LEARN = LearnCommand,
        LearnMeasureTest = LearnCommand,
        DURING_LEARN = LearnCommand,
        TEST_LEARNING = LearnCommand,
        LEARNING_MANUAL_POINTS = LearnCommand,
        StageLearn = LearnCommand,
        MEASUREMENT = LearnCommand,
        ExecuteCommand = 2,
        OnStartMeasure = ExecuteCommand,
        RunCommand = ExecuteCommand,
        preExecute = ExecuteCommand,
        TestForRunning = ExecuteCommand,
        FINDING_PARAMS = ExecuteCommand,
        MEAS_PARAMS = ExecuteCommand,
        cmTestExecute = ExecuteCommand,
        cmTestCompute = ExecuteCommand,
        STAGE_EXECUTE = ExecuteCommand,
        evaluate = ExecuteCommand,
        eProbeTest = ExecuteCommand,
        eMachinePlay = ExecuteCommand,
        eRun = ExecuteCommand,
        eBeforeExecuteTest = ExecuteCommand,
        Executing = ExecuteCommand,
        Test_BeforeExecution = ExecuteCommand,
        Test_BeforeExecution_Finding = ExecuteCommand,
        DURING_EXECUTION = ExecuteCommand,
        TEST_MEASUREMENT = ExecuteCommand,
        TEST_EXECUTION = ExecuteCommand,
        StageMeasure = ExecuteCommand,
        [XmlIgnore] OnSaveResults = SaveCommand,
        [XmlIgnore] STAGE_EDIT = SaveCommand,
        SaveCommand = 3,
        eTotalPass = SaveCommand,
        CHECK_PARAMETERS = SaveCommand,
        COMPLETE_CHECK = SaveCommand,
        ecReview = SaveCommand,
        eFeatApply = SaveCommand,
        Statistic = SaveCommand,
        POST = SaveCommand,
        Remeasure = SaveCommand
    }
}
