/*
 * Hosts a gRPC server that exposes the MTM and tool offset services on one insecure port, and both
 * services pass through a shared ServerCallContextInterceptor. Start builds and starts the server,
 * then launches a background loop that calls the interceptor's HeartBeat every half second. Close
 * cancels that loop, closes the machine service and shuts the server down. The connected-user
 * queries read from the same interceptor.
 */
using Grpc.Core;
using Grpc.Core.Interceptors;
using Garrolor.MTM.V1;
using Garrolor.Software.NCGage.HelperLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace NCLiteCore.Grpc
{
    public class MachineGrpcServerService
    {
        #region Field Variables
        private global::Grpc.Core.Server _grpcServer;
        private string _ip;
        private int _port;
        private MTMServiceImpl _machineService;
        private ToolOffsetServiceImp _toolOffsetService;
        /// <summary>
        /// Created together with the instance, so GetUsers and GetUsersCount work even before
        /// Start.
        /// </summary>
        private ServerCallContextInterceptor _interceptor = new ServerCallContextInterceptor();
        private CancellationTokenSource _heartBeatTaskCts;
        private Task _heartBeatTask;
        #endregion Field Variables

        #region Methods
        public void Start(string ip, int port)
        {
            try
            {
                _ip = ip;
                _port = port;
                _machineService = new MTMServiceImpl();
                _toolOffsetService = new ToolOffsetServiceImp();
                _grpcServer = new global::Grpc.Core.Server
                {
                    Services = { MTMService.BindService(_machineService).Intercept(_interceptor),
                                ToolOffsetService.BindService(_toolOffsetService).Intercept(_interceptor)},
                    Ports = { new ServerPort(ip, port, ServerCredentials.Insecure) }
                };
                _grpcServer.Start();
                Bugout.WriteFile(DebugLevels.BOTH, $"MachineGrpcServerService Start {_ip} {_port}", true);
                _heartBeatTaskCts = new CancellationTokenSource();
                // The loop runs on the thread pool and is stopped through _heartBeatTaskCts in
                // Close.
                _heartBeatTask = Task.Run(() => CheckHeartBeat(_heartBeatTaskCts.Token));
            }
            catch (Exception ex)
            {
                // On failure the server reference is cleared and the error is logged; no exception
                // reaches the caller.
                _grpcServer = null;
                Bugout.WriteFile(DebugLevels.BOTH, "Error: MachineGrpcServerService Start: " + ex.Message, true);
            }
        }

        public void Close()
        {
            try
            {
                _heartBeatTaskCts?.Cancel();
                _machineService?.Close();
                // Shutdown waits at most 2000 ms. If Start failed, _grpcServer is null here, and
                // the resulting exception is logged by the catch below.
                _grpcServer.ShutdownAsync().Wait(TimeSpan.FromMilliseconds(2000));
                Bugout.WriteFile(DebugLevels.BOTH, $"MachineGrpcServerService({_ip}:{_port}) stoped.", true);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.BOTH, $"Error: MachineGrpcServerService ({_ip}:{_port}) stop. {ex.Message}", true);
            }
        }

        public List<UserConnections> GetUsers()
        {
            return _interceptor.GetUsers();
        }

        public int GetUsersCount()
        {
            if (_interceptor == null || !_interceptor.GetUsers().Any())
            {
                return 0;
            }
            return _interceptor.GetUsers().Count();
        }

        private async Task CheckHeartBeat(CancellationToken token = default)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    _interceptor.HeartBeat();
                }
                catch (Exception hbEx)
                {
                    Bugout.WriteException(hbEx);
                }
                // Task.Delay is not given the token, so after cancellation the loop can run for up
                // to 500 ms more before it exits.
                await Task.Delay(500);
            }
        }
        #endregion Methods
    }
}
