/*
 * Converts a legacy wrist calibration record into the current wrist layout, producing a header
 * that holds exactly one wrist entry.
 */
namespace NCLiteCore.Schema.Wrist.Legacy30
{
    class WristCalDatUtils
    {
        /// <summary>
        /// The created entry must already hold Settings, ArtifactTool, Reporting and AxisInfo
        /// objects, because they are written here without null checks. The spindle type is always
        /// set to Main, whatever the legacy record held.
        /// </summary>
        public static NCLiteCore.Schema.Wrist.WristHead Migrate(string updatedSchema, WristHead legacy)
        {
            NCLiteCore.Schema.Wrist.WristHead hdr = new NCLiteCore.Schema.Wrist.WristHead();
            hdr.Wrist = new NCLiteCore.Schema.Wrist.WristHeadWrist[1];
            // The entry starts from Create's defaults, so any field not copied below keeps its
            // default value. The AxisID cast that follows converts by numeric value, so the two
            // enumerations' values must line up.
            hdr.Wrist[0] = Schema.Wrist.WristCalData.Create(updatedSchema);

            // migrate data 
            hdr.Wrist[0].AxisID = (NCLiteCore.Schema.Wrist.MachineAxesType) legacy.AxisID;
            hdr.Wrist[0].CalibrationTime = legacy.CalibrationTime;
            hdr.Wrist[0].SpindleType = NCLiteCore.Schema.Wrist.MachineSpindleType.Main;

            hdr.Wrist[0].Settings.ArtifactTool.Center =legacy.Settings.ArtifactTool.Center;
            hdr.Wrist[0].Settings.ArtifactTool.StemVector = legacy.Settings.ArtifactTool.StemVector;
            hdr.Wrist[0].Settings.ArtifactTool.Radius = legacy.Settings.ArtifactTool.Radius;
            hdr.Wrist[0].Settings.ArtifactTool.RotaryABC = legacy.Settings.ArtifactTool.RotaryABC;
            hdr.Wrist[0].Settings.FeedRate = legacy.Settings.FeedRate;
            hdr.Wrist[0].Settings.Prehit = legacy.Settings.Prehit;
            hdr.Wrist[0].Settings.SafeHeight =  legacy.Settings.SafeHeight;
            hdr.Wrist[0].Settings.UsedWorkOffset = legacy.Settings.UsedWorkOffset;
            hdr.Wrist[0].Settings.Positions = legacy.Settings.Positions;
            hdr.Wrist[0].Settings.PointsPerSphere = legacy.Settings.PointsPerSphere;

            hdr.Wrist[0].Reporting.AxisInfo.RotateCenter = legacy.Reporting.AxisInfo.RotateCenter;
            hdr.Wrist[0].Reporting.AxisInfo.RotateVector = legacy.Reporting.AxisInfo.RotateVector;
            hdr.Wrist[0].Reporting.AxisInfo.RotateRadius =  legacy.Reporting.AxisInfo.RotateRadius;

            return hdr;


        }
    }
}
