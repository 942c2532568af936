using NLog;
using NLog.Config;
using NLog.Targets;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// Log of the MTM gRPC service, kept apart from Bugout's log file: GrpcLog.txt in the user's
    /// folder, one line a message with its time and source. An NLog.config beside the program,
    /// when there is one, decides instead.
    /// </summary>
    public static class GrpcLog
    {
        static GrpcLog()
        {
            if (LogManager.Configuration == null)
            {
                var config = new LoggingConfiguration();
                var file = new FileTarget("grpc")
                {
                    FileName = NCGApplication.LocalUserPath + "GrpcLog.txt",
                    Layout = "${longdate} ${logger} ${message}",
                };
                config.AddRuleForAllLevels(file);
                LogManager.Configuration = config;
            }
        }

        public static void Info(string message, string source)
        {
            LogManager.GetLogger(source).Info(message);
        }
    }
}
