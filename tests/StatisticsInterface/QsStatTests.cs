using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Garrolor.Software.NCGage.HelperLib;
using Xunit;

namespace Tests
{
    // The statistics connection as QsStat makes it: the remote-control part is composed by MEF from
    // the plug-in folder, then asked to connect. The engine's own ConnectQsStat first looks for the
    // program's COM class in the registry, which is not here, so the test takes the connect step itself.
    // The constructor only adds a weak listener through WPF's WeakEventManager, which Mono lacks, so
    // the instance is made without it.
    public class QsStatTests
    {
        [Fact]
        public void AFolderWithoutThePlugInEndsTheConnectAsFailed()
        {
            Type type = Type.GetType("Statistics.Interface.QsStat, StatisticsInterface", true);
            object qsStat = FormatterServices.GetUninitializedObject(type);
            string folder = Path.Combine(Path.GetTempPath(), "QsStatTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                MethodInfo tryConnect = type.GetMethod("TryConnectQsStat", BindingFlags.Instance | BindingFlags.NonPublic);
                bool connected = true;
                Thread connect = new Thread(() => connected = (bool)tryConnect.Invoke(qsStat, new object[] { folder, 0 })) { IsBackground = true };
                connect.Start();
                Assert.True(connect.Join(TimeSpan.FromSeconds(30)), "the connect never ends");
                Assert.False(connected);
                Assert.Equal(ConnectionStatus.ConnectFailed, (ConnectionStatus)type.GetProperty("Status").GetValue(qsStat));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
