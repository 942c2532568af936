namespace NCLiteCore
{
    /// <summary>
    /// The properties that callers read as Core.X, over Core's get_X()/set_X() accessors.
    /// C# reserves a property's get_X/set_X names within its own class, so the properties stand in
    /// the class Core derives from, and Core's methods stay as they are.
    /// </summary>
    public class CoreAccessors
    {
        public static ProgramsManager ProgramsManager { get { return Core.get_ProgramsManager(); } }
        public static TipManager TipManager { get { return Core.get_TipManager(); } set { Core.set_TipManager(value); } }
        public static MachineManager MachineManager { get { return Core.get_MachineManager(); } }
        public static NCLiteCore.ExecuteManager.ExecuteManagerClass ExecuteManager { get { return Core.get_ExecuteManager(); } }
        public static GlobalManager GlobalManager { get { return Core.get_GlobalManager(); } }
        public static DefaultSetting DefaultSetting { get { return Core.get_DefaultSetting(); } }
        public static ReportManager ReportManager { get { return Core.get_ReportManager(); } }
        public static NCLiteCore.Errors.ErrorManager ErrorManager { get { return Core.get_ErrorManager(); } }
        public static PCDMonitor pcdMonitor { get { return Core.get_pcdMonitor(); } }
        public static NCLiteCore.Grpc.MachineGrpcServerService MachineGrpcServer { get { return Core.get_MachineGrpcServer(); } }
        public static NCLiteCore.ReportAxesManager.ReportAxesManager ReportAxesManager { get { return Core.get_ReportAxesManager(); } }

        /// <summary> The application-wide settings; value formatting (FormatValue) is read through it. </summary>
        public static GlobalManager Application { get { return Core.get_GlobalManager(); } }

        /// <summary> Two doubles closer than this count as equal. </summary>
        public const double doubleEqualResolution = 1.0e-6;
    }
}
