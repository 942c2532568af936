using System;
using System.Xml.Serialization;

namespace Utilities
{
    [Serializable]
    public enum FailureReason
    {
        /// <summary>
        /// OK is 0, so default means success. None is last, not 0, so an unset value reads as OK.
        /// Names shared with CommandTestFailure or ErrorCode carry different numbers here, so
        /// convert by name, not by cast.
        /// </summary>
        OK = 0,
        NotFoundMachine,
        LostConnection,
        BadClearancePlane,
        NotEnoughPoints,
        MathError,
        SerializationError,
        PointNotFoundError,
        OutofMultiTouchDeviationRange,
        PathObstructedError,
        InterfaceError,
        MachineError,
        BeyondLimits,
        InitialCalibrationXYPositionError,
        BadClearanceHeight,
        ConsistedFeaturesNotExecuted,
        LocalClearancePlaneNotSupportForArcLearn,
        SphereUpperAngleNot90Degree,    
        InitialCalibrationHeightError,  
        InitialCalibrationHeightErrorTooHigh,
        MachineConfigureFileNotFound,
        FiveAxesProgramNotSupport,
        MachineConfigureFileCorrupt,
        RoughAlignmentNotClose2TargetAngle,
        NotFoundControllerDef,
        InitialCalibrationAngleError,
        NotSupportProbeDirectionInSetWorkOffset,
        UnitNotMatch, 
        NotSupportWristAnlgeForShaftNow,
        ProbeMustBeAtRotaryTableCenterline,
        RotarySearch_Failed,
        ActiveSpindleNotMatch,
        StrokeEndPositionforSubspindleNotMatch,
        WristNotCalibratedForSpindle,
        None
    }
}
