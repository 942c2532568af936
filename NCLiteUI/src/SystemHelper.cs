/*
 * Gathers the help-topic keys used across the UI as string constants, each a page name optionally
 * followed by a '#' and an anchor. It also holds one static, process-wide slot, HelperItem, that
 * any code can set and read. The setter turns null into an empty string and the backing field
 * starts empty, so reads never return null.
 */
namespace NCLiteUI
{
	/// <summary>
	/// Has only constants and static members. Const values are copied into each caller at compile
	/// time, so editing a value here needs the callers rebuilt to see it.
	/// </summary>
	public class SystemHelper
	{
		/// <summary>
		/// Setup and configuration topics come first. The page part is written as start.htm in most
		/// entries and Start.htm in some, and each string is used exactly as written.
		/// </summary>
		public const string Introduction = "start.htm#Introducing_NC_Gage";
		public const string Tutorial = "start.htm#Getting_Started";
		public const string Configuration = "start.htm#Configuration";
		public const string Tolerance = "start.htm#Tolerance";
		public const string Set_Parameters = "start.htm#Set_NC_Gage_Parameters";
		public const string Set_User_Tolerance = "start.htm#User_Tolerance_Chart";
		public const string Set_Work_Face = "start.htm#Work_Face_Setup";
		public const string Set_CounterViews = "start.htm#Counter_Display_Setup";
		/// <summary>
		/// Same value as Set_Parameters, so both keys lead to the same topic and cannot be told
		/// apart by value.
		/// </summary>
		public const string Set_Debug = "start.htm#Set_NC_Gage_Parameters";
		public const string Set_System = "start.htm#System_Setup";
		public const string Set_Password = "start.htm#Password_Setup";
		public const string Set_USBBackup = "start.htm#Data_Backup";
		public const string User_Tolerance_Class = "start.htm#User_Tolerance_Class";
		/// <summary>
		/// License, probe and calibration topics follow.
		/// </summary>
		public const string Register_License = "Start.htm#Register_License";
		public const string Probe_New = "Start.htm#Create_New_Probe";
		public const string Probe_Select = "Start.htm#Select_Probe";
		public const string Calibration = "start.htm#Calibration";
		public const string CalibrationReport = "start.htm#Calibration_Report";
		public const string SetProbeLength = "start.htm#Set_Probe_Length";
		public const string Calibration_Ring = "start.htm#Ring_Calibration";
		public const string Calibration_Sphere = "start.htm#Sphere_Calibration";
		public const string Calibration_RotaryTable = "start.htm#Rotary_Table_Calibration";
		public const string Calibration_FindSphereArtfact = "start.htm#Find_Sphere_Artifact";
		public const string Calibration_FindRingArtfact = "start.htm#Find_Ring_Artifact_Adjusting_for_Runout";
		public const string Calibration_WriteDataOnControl = "start.htm#Write_Rotary_Calibration_Data_To_Control";
		public const string Calibration_Values_Test = "start.htm#Calibration_Values_Test";
		public const string WorkOffset_Selecte = "Start.htm#Select_Work_Offset";
		public const string Set_Offsets_Page = "Start.htm#Set_Offsets";
		public const string Spindle_Select = "start.htm#Select_Spindle";
		/// <summary>
		/// These four tool-setting keys carry the page name only, with no anchor, so they share one
		/// value.
		/// </summary>
		public const string ToolSet = "start.htm";
		public const string ToolSetCalibration = "start.htm";
		public const string ToolSetToolLength = "start.htm";
		public const string ToolSetToolLengthDiameter = "start.htm";
		/// <summary>
		/// Work-offset topics come next. The anchor text, not the constant name, decides which
		/// section a key points to.
		/// </summary>
		public const string WorkOffset = "start.htm#Work_Offset";
		public const string WorkOffset_Set = "start.htm#Set_Work_Offsets";
		public const string WorkOffset_Set_OneAxis = "start.htm#WorkOffset_Set_One_Axis";
		public const string WorkOffset_Set_Sphere = "start.htm#Set_Three_Axes_With_Sphere";
		public const string WorkOffset_Set_LineAngle = "start.htm#Set_Rotation_Angle_Axes_With_A_Line";
		public const string WorkOffset_Set_TwoAxes_Bore = "start.htm#Set_Two_Axes_Bore";
		public const string WorkOffset_Set_TwoAxes_Boss = "start.htm#Set_Two_Axes_Boss";
		public const string WorkOffset_Set_ThreeAxes_InsideCorner = "start.htm#Set_Two_Axes_Inside_Corner";
		public const string WorkOffset_Set_ThreeAxes_OutsideCorner = "start.htm#Set_Two_Axes_Outside_Corner";
		public const string WorkOffset_Set_Rotation_Angle_With_Plane = "start.htm#Set_Rotation_Angle_With_Plane";
		public const string WorkOffset_Set_OneAxes_To_MidPoint = "start.htm#Set_One_Axis_to_Mid_Point";
		public const string WorkOffset_Set_RotaryAxis_With_KeyWay = "start.htm#Set_Rotary_Axis_Angle_with_Keyway";
		public const string WorkOffset_Set_RotaryAxis_With_Key = "start.htm#Set_Rotary_Axis_Angle_with_Key";
		public const string WorkOffset_Set_RotaryAxis_With_Flat = "start.htm#Set_Rotary_Axis_Angle_with_Flat";
		/// <summary>
		/// Feature measurement topics, one per feature type.
		/// </summary>
		public const string Measure = "start.htm#Creating_Feature_Commands";
		public const string Measure_Circle_Bore = "start.htm#Circle_Bore";
		public const string Measure_Circle_Boss = "start.htm#Circle_Boss";
		public const string Measure_Circle_Shaft = "start.htm#Circle_Shaft";
		public const string Measure_Web = "start.htm#Web";
		public const string Measure_Pocket = "start.htm#Pocket";
		public const string Measure_Point = "start.htm#Point";
		public const string Measure_Cylinder_Bore = "start.htm#Cylinder_Bore";
		public const string Measure_Cylinder_Boss = "start.htm#Cylinder_Boss";
		public const string Measure_Corner_Inside = "start.htm#Corner_Inside";
		public const string Measure_Corner_Outside = "start.htm#Corner_Outside";
		public const string Measure_Plane = "start.htm#Plane";
		public const string Measure_Line = "start.htm#Line";
		public const string Measure_Cone_Inside = "start.htm#Cone_Inside";
		public const string Measure_Cone_Outside = "start.htm#Cone_Outside";
		public const string Measure_Sphere = "start.htm#Sphere";
		public const string Measure_Keyway = "start.htm#Keyway";
		public const string Measure_Key = "start.htm#Key";
		public const string Measure_Flat = "start.htm#Flat";
		public const string Measure_Curve3D = "start.htm#Curve3D";
		/// <summary>
		/// Construction and dimension topics come next, followed by keys for feature-based offset,
		/// rotation and variable steps.
		/// </summary>
		public const string Construct_Point = "start.htm#Construct_Point";
		public const string Construct_Line = "start.htm#Construct_Line";
		public const string Construct_Circle = "start.htm#Construct_Circle";
		public const string Diemension_Angle_Between = "start.htm#Angle_Between_Dimension";
		public const string Diemension_Distance = "start.htm#Dimension_Distance";
		public const string Update_Work_Offset = "start.htm#Update_Work_Offset";
		public const string Setting_Coordinate_System_Rotation = "start.htm#Set_Coordinate_Rotation";
		public const string WriteVariableWithFeatures = "start.htm#Write_Variable";
		public const string ReadVariableWithFeatures = "start.htm#Read_Variable";
		public const string UpdateToolLengthWithFeatures = "Start.htm#Update_Tool_Offset_Measurement_Routine_C";
		public const string Location_Concentricity = "start.htm#Concentricity";
		public const string Construct_Cylinder = "start.htm#Construct_Cylinder";
		/// <summary>
		/// Move topics follow; Move_RotTable holds the same value as Move.
		/// </summary>
		public const string Move = "start.htm#Inserting_Move_Commands";
		public const string Move_RotTable = "start.htm#Inserting_Move_Commands";
		public const string Move_Rotary_Axes = "start.htm#Move_Rotary_Axis";
		public const string Move_Point = "start.htm#Move_Point";
		public const string Move_ClearancePlane = "start.htm#Clearance_Plane";
		public const string Move_CylinderClearancePlane = "start.htm#Cylinder_Clearance_Plane";
		/// <summary>
		/// Program, file, report and information topics.
		/// </summary>
		public const string Program_Execute = "Start.htm#Viewing_and_Executing_Measurement_Routin";
		public const string Program_Edit = "start.htm#Edit";
		public const string File_Management = "start.htm#Managing_Files";
		public const string Report = "start.htm#Using_Reports";
		public const string Information_Manager = "start.htm#Information_Manager";
		public const string DirectMode = "start.htm#Direct_Connect_Mode";
		public const string SetToolLengthImmediately = "start.htm#Set_Tool_Length_Immediate";
		/// <summary>
		/// Shares its value with WristHeadCalFindSphereTool, so rotary-table and wrist-head
		/// calibration point to one section.
		/// </summary>
		public const string RotTableCalFindSphereTool = "Start.htm#Find_Sphere_Artifact_for_Rotary_Axes_Cal";
		public const string WristHeadCal = "start.htm#Wrist_Head_Calibration";
		public const string WristHeadCalFindSphereTool = "Start.htm#Find_Sphere_Artifact_for_Rotary_Axes_Cal";
		public const string WristHeadCalAngleSetup = "start.htm#Set_Wrist_Calibration_Angles";
		public const string WristHeadCalReporting = "start.htm#Wrist_Head_Calibration_Reporting";
		public const string Process_History = "Start.htm#Process_History";
		/// <summary>
		/// Backing store for HelperItem. It starts empty and the setter keeps it non-null, which
		/// the getter relies on when it reads Length.
		/// </summary>
		private static string _helperItem = string.Empty;

		/// <summary>
		/// Static, so one value is shared by all callers in the process and lasts until the next
		/// assignment.
		/// </summary>
		public static string HelperItem
		{
			get
			{
				// An empty field yields string.Empty; otherwise the stored string comes back
				// unchanged. For example, after HelperItem = Tutorial, a read returns Tutorial's
				// value.
				return (_helperItem.Length <= 0) ? string.Empty : _helperItem;
			}
			set
			{
				// Assigning null stores string.Empty, so a later read returns string.Empty instead
				// of null. Any other string, including one of the constants above, is kept as it
				// is.
				if (value == null)
					_helperItem = string.Empty;
				else
					_helperItem = value;
			}
		}
	}
}
