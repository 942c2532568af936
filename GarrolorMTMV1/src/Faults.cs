#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Garrolor.MTM.V1 {

#region enum API functions
/// <summary>
/// Machine Type
/// </summary>
public enum MachineTypes { 
      /// <summary>
      /// Horizontal
      /// </summary>
      [pbr::OriginalName("horizontal")] Horizontal = 0,
      /// <summary>
      /// Vertical
      /// </summary>
      [pbr::OriginalName("vertical")] Vertical = 1,
      /// <summary>
      /// Lathe
      /// </summary>
      [pbr::OriginalName("lathe")] Lathe = 2,
}

/// <summary>
/// Machine Status
/// </summary>
public enum MachineStatus { 
      /// <summary>
      /// Machine offline
      /// </summary>
      [pbr::OriginalName("machine_offline")] MachineOffline = 0,
      /// <summary>
      /// Machine idle
      /// </summary>
      [pbr::OriginalName("machine_idle")] MachineIdle = 1,
      /// <summary>
      /// Machine running
      /// </summary>
      [pbr::OriginalName("machine_running")] MachineRunning = 2,
      /// <summary>
      /// Machine alarm
      /// </summary>
      [pbr::OriginalName("machine_alarm")] MachineAlarm = 3,
}

/// <summary>
/// Program Status
/// </summary>
public enum ProgramStatus { 
      /// <summary>
      /// Program none
      /// </summary>
      [pbr::OriginalName("prog_none")] ProgNone = 0,
      /// <summary>
      /// Program is running
      /// </summary>
      [pbr::OriginalName("prog_executing")] ProgExecuting = 1,
      /// <summary>
      /// Program finished successfull
      /// </summary>
      [pbr::OriginalName("prog_exec_success")] ProgExecSuccess = 2,
      /// <summary>
      /// Program finished with errors
      /// </summary>
      [pbr::OriginalName("prog_exec_error")] ProgExecError = 3,
}

/// <summary>
/// Image Types
/// </summary>
public enum ImageTypes { 
      /// <summary>
      /// Png is the default image type whenever the field is left unset.
      /// </summary>
      [pbr::OriginalName("png")] Png = 0,
      [pbr::OriginalName("jpeg")] Jpeg = 1,
      [pbr::OriginalName("bmp")] Bmp = 2,
}

/// <summary>
/// File types for upload
/// </summary>
public enum UploadFileTypes { 
      /// <summary>
      /// Zero is the protobuf default, so a message that leaves the upload type unset reads back as
      /// a CNC macro. No separate "unknown" value exists to tell the two apart.
      /// </summary>
      [pbr::OriginalName("cnc_macro")] CncMacro = 0,
      /// <summary>
      /// Measurement routine
      /// </summary>
      [pbr::OriginalName("cnc_measurement_routine")] CncMeasurementRoutine = 1,
      /// <summary>
      /// Text file PCD Report
      /// </summary>
      [pbr::OriginalName("pcd_report")] PcdReport = 2,
      /// <summary>
      /// Upload XMDF file
      /// </summary>
      [pbr::OriginalName("xmdf")] Xmdf = 3,
}

/// <summary>
/// API License types
/// </summary>
public enum LicenseType { 
      /// <summary>
      /// Trial license
      /// </summary>
      [pbr::OriginalName("Trial")] Trial = 0,
      /// <summary>
      /// Permanent license
      /// </summary>
      [pbr::OriginalName("Permanent")] Permanent = 1,
}

/// <summary>
/// Interactive Json types
/// </summary>
public enum InteractiveTypes { 
      /// <summary>
      /// The numbers, not the names, go on the wire. Renumbering or reordering these values changes
      /// what clients built against the old numbering receive.
      /// </summary>
      [pbr::OriginalName("update_workoffset")] UpdateWorkoffset = 0,
      /// <summary>
      /// The OriginalName strings are the protobuf JSON names. Renaming one changes the JSON text
      /// clients must send.
      /// </summary>
      [pbr::OriginalName("update_tooloffset")] UpdateTooloffset = 1,
      [pbr::OriginalName("write_var")] WriteVar = 2,
      [pbr::OriginalName("read_var")] ReadVar = 3,
}

/// <summary>
/// Tool table type supported
/// </summary>
public enum ToolTableType { 
      /// <summary>
      /// None holds zero so that an unset tool table type in a protobuf message reads as None
      /// rather than as a real format.
      /// </summary>
      [pbr::OriginalName("None")] None = 0,
      /// <summary>
      /// EIA Tool offset File
      /// </summary>
      [pbr::OriginalName("EIAToolOffset")] EiatoolOffset = 1,
      /// <summary>
      /// Mazatrol Tool Data
      /// </summary>
      [pbr::OriginalName("MazatrolToolData")] MazatrolToolData = 2,
}

/// <summary>
/// Kinematics Type
/// </summary>
public enum KinematicsTypes { 
      /// <summary>
      /// Linear is the default kinematics kind whenever the field is left unset.
      /// </summary>
      [pbr::OriginalName("Linear")] Linear = 0,
      [pbr::OriginalName("RotaryTable")] RotaryTable = 1,
      /// <summary>
      /// Any new kind needs a new number. Reusing a number would make old data decode as the wrong
      /// kinematics.
      /// </summary>
      [pbr::OriginalName("Wrist")] Wrist = 2,
}

/// <summary>
/// Measurement unit Type
/// </summary>
public enum eMeasurementUnits { 
      /// <summary>
      /// Millimetres holds zero, so an unset unit field reads as millimetres. Inch values need the
      /// field set explicitly.
      /// </summary>
      [pbr::OriginalName("mm")] Mm = 0,
      /// <summary>
      /// Any added unit needs a number that has not been used before.
      /// </summary>
      [pbr::OriginalName("inch")] Inch = 1,
}

#endregion

}

#endregion
