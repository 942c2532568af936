using System;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// OK is pinned to 0, so a default or unset value reads as no failure. The rest count up from 1
    /// in declaration order, so inserting a member anywhere but the end renumbers every later one.
    /// </summary>
    [Serializable]
    public enum CommandTestFailure
    {
        OK = 0,
        ClearancePlaneHeightTooLow,
        NotEnoughPoints,
        BadPrehit,
        BadSearchDistance,
        BadDiameter,
        BadSweepAngles,
        BadWidth,
        BadLevels,
        BadHalfAngle,
        BadLearnedLevels,
        BadLearnedCenters,
        BadLearnedDiameter,
        BadLearnedCorner,
        BadLearnedLineLength,
        BadLearnedLineDirection,
        BadLearnedPlaneRectangle,
        NotSupportSkewedLearning,
        BadLearnedWidth,
        BadSphereAngles,
        BadRotAngle,
        InvalidPointLevels,
        BadAxisLineAngle,
        BadSafeHeight,
        BadPrevoiusRoughAlignment,
        InitialCalibrationAngleError,
        NotSupportProbeDirectionInSetWorkOffset,
        OnlySupportProbeZDirectionInSetWorkOffset,
        StartPositionTooLow,
        NotSupportWristAnlgeForShaftNow,
        BadLearnedVector,
        InvalidFeedRate,
        BadLearnedNoRatationShaft,
        SmallRotaryAngle,
        ZeroDominateAngle,
        InvalidAxisAndShapeCombination,
        StrokeEndPositionforSubspindleNotMatch,
        WristNotCalibratedForSpindle
    };
}
