/*
 * Exposes the machine controller to remote gRPC clients through two kinds of call. Unary calls
 * read and write macro variables and work offsets, drive position sampling, report controller
 * details and store uploaded files in local folders. Four mediator callbacks registered in the
 * constructor copy machine state, program status, the running program and axis positions into
 * fields guarded by _lock. The status and position streams poll those fields every 500 ms and
 * write a message only when something differs from what that stream last sent. The journal and DFQ
 * streams drain two GeneratedFileQueue instances in 512 KB chunks while a background task passes
 * client acknowledgements back to the queue with SetFile.
 */
using CtrlrInterface;
using GlobalResource;
using Google.Protobuf;
using Grpc.Core;
using Garrolor.MTM.V1;
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using Kinematics;
using MvvmBase;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Utilities;
using Utilities.EventArgs;

namespace NCLiteCore.Grpc
{
    /// <summary>
    /// Each override serves one RPC of the generated service base. One instance owns the shared
    /// status fields and two folder watchers, so Close must be called when it is no longer served,
    /// to detach the mediator callbacks and close both queues.
    /// </summary>
    public class MTMServiceImpl : MTMService.MTMServiceBase
    {
        /// <summary>
        /// Queue of ".cna" files in the monitor journal folder, filled from existing files and a
        /// watcher, drained by GetJournals and updated by its acknowledgements.
        /// </summary>
        private GeneratedFileQueue _jnFileQueue;
        /// <summary>
        /// Queue of DFQ files, using the extension from NCGApplication.DFQExtension, drained by
        /// GetDFQFiles in the same way as the journal queue.
        /// </summary>
        private GeneratedFileQueue _dfqQueue;
        /// <summary>
        /// Chunk size for every outgoing file stream; a 1,200,000-byte file goes out as 524,288,
        /// 524,288 and 151,424 bytes, with FileEOF set only on the third message.
        /// </summary>
        public const int BUFFER_SIZE = 512 * 1024; // 512KB
        /// <summary>
        /// Written under _lock by OnMachineStatusChanged; it reads as idle until the first machine
        /// status notification arrives.
        /// </summary>
        private volatile MachineStatus _currentStatus = MachineStatus.MachineIdle;
        /// <summary>
        /// Last running program reported by the CNC program status callback; GetMachineStatus never
        /// sends it while it is empty or whitespace.
        /// </summary>
        private String _runningProgram = string.Empty;
        /// <summary>
        /// _programName, _programError, _programStatus and _isDCM are always replaced together
        /// under _lock, so GetProgramStatus sees one consistent snapshot.
        /// </summary>
        private String _programName = string.Empty;
        private String _programError = string.Empty;
        private ProgramStatus _programStatus = ProgramStatus.ProgNone;
        private Boolean _isDCM = false;
        /// <summary>
        /// Replaced by a new list on each position notification and never changed in place;
        /// ReadPositionStream detects changes by reference, so mutating this list would go
        /// unnoticed.
        /// </summary>
        private List<MachineAxisItem> _currentMachinePosition = new List<MachineAxisItem>();
        /// <summary>
        /// Single lock shared by all four callbacks and the polling streams for the status and
        /// position fields above.
        /// </summary>
        private Object _lock = new object();

        /// <summary>
        /// Callbacks are registered before the queues are built, so status changes published while
        /// the folders are prepared are already captured. Each folder is created if missing because
        /// the queue and its watcher are pointed at it straight away. Files already on disk are
        /// loaded before the watcher starts.
        /// </summary>
        public MTMServiceImpl()
        {
            //Init machine status
            MvvmBase.Mediator.Instance.Register(StatusNotificationKeys.MachineStatus, OnMachineStatusChanged);
            MvvmBase.Mediator.Instance.Register(StatusNotificationKeys.ProgramStatus, OnProgramStatusChanged);
            MvvmBase.Mediator.Instance.Register(StatusNotificationKeys.CNCProgramStatus, OnCNCProgramStatusChanged);
            MvvmBase.Mediator.Instance.Register(StatusNotificationKeys.MachineAxisPosition, OnMachineAxisPositionChanged);

            // Folder paths are built by plain string concatenation, so the separator between
            // GarrolorPath and the constant has to come from one of the two values.
            string jnFolder = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_JOURNAL_FOLDER;
            if (!Directory.Exists(jnFolder))
            {
                Directory.CreateDirectory(jnFolder);
            }
            
            _jnFileQueue = new GeneratedFileQueue(jnFolder, ".cna");
            _jnFileQueue.LoadExistFiles();
            _jnFileQueue.InitWatcher();

            string dfqFolder = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_DFQ_FOLDER;
            if (!Directory.Exists(dfqFolder))
            {
                Directory.CreateDirectory(dfqFolder);
            }
            _dfqQueue = new GeneratedFileQueue(dfqFolder, NCGApplication.DFQExtension);
            _dfqQueue.LoadExistFiles();
            _dfqQueue.InitWatcher();
        }

        /// <summary>
        /// Client-streaming upload. Every chunk is buffered in memory until the stream ends, and
        /// the name, type, control path and macro flag are taken from the first message only. A
        /// file is written only when the last message has FileEOF set. An empty stream, or one
        /// without that flag, writes nothing and still reports success.
        /// </summary>
        public override async Task<UploadFileResponse> UploadFile(IAsyncStreamReader<UploadFileRequest> requestStream, ServerCallContext context)
        {
            UploadFileResponse response = new UploadFileResponse();

            // Peer and method are captured once for the log lines, including the one in the outer
            // catch.
            var peer = context.Peer;
            var method = context.Method;
            try
            {
                // The whole upload is held in this list before any byte reaches disk, so memory
                // use grows with the file size.
                List<UploadFileRequest> contents = new List<UploadFileRequest>();
                while (await requestStream.MoveNext())
                {
                    // AddUser is called for each received message, so the peer is recorded as
                    // active throughout a long upload.
                    ServerCallContextInterceptor.AddUser(peer);

                    UploadFileRequest data = requestStream.Current;
                    contents.Add(data);
                }

                // Any() guards Last(), which would throw on an empty stream.
                if (contents.Any() && contents.Last().FileEOF)
                {
                    // TransferredToNCProgram chooses between the NC program folder and the MTM net
                    // file folder. Macro uploads below always use this folder, even when the type
                    // sends the data elsewhere.
                    string programFolder = contents[0].TransferredToNCProgram
                        ? NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_NCPROGRAM_FOLDER
                        : NCGUtility.GarrolorPath + ConstantDef.PCD_MTMNET_FILE_FOLDER;

                    string fileName = contents[0].FileName;
                    UploadFileTypes type = contents[0].FileType;
                    string controlPath = contents[0].ControlPath;
                    Boolean needUpdateMacro = contents[0].NeedUploadMacro;

                    // Destination by type: PcdReport goes to the report folder, Xmdf goes to the
                    // data-exchange input folder under the public documents path, and every other
                    // type goes to programFolder.
                    string localDir = String.Empty;
                    if (type == UploadFileTypes.PcdReport)
                    {
                        localDir = NCGUtility.GarrolorPath + ConstantDef.PCD_DATACENTER_NC_MONITOR_NCPROGRAM_REPORT_FOLDER;
                    }
                    else if (type == UploadFileTypes.Xmdf)
                    {
                        localDir = NCGUtility.PublicDocPath + ConstantDef.PCD_DATA_EXCHANGE + ConstantDef.PCD_DATA_EXCHANGE_IN;
                    } else
                        localDir = programFolder;

                    Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] Upload Peer={0}, Method={1},FileName={2},FileType={3},LocalDirectory={4},ControlPath={5},NeedUploadMacro={6}",
                       peer, method, fileName, type, localDir, controlPath, needUpdateMacro), true);

                    // Whatever name GetNewFileName returns is checked against localDir. A FileName
                    // such as ..\..\x that resolves above the folder throws ArgumentException,
                    // which the outer catch turns into IsSuccess false with that message.
                    string localFileName = MiscUtil.GetNewFileName(localDir, fileName);
                    if (!IsInsideFolder(localDir, localFileName))
                    {
                        throw new ArgumentException("Invalid file name.");
                    }
                    // CreateFile reports failure by its return value; the exception thrown here is
                    // also caught below and returned as ErrInfo.
                    FileStream localFS = null;
                    if (!MiscUtil.CreateFile(localFileName, out localFS))
                        throw new FieldAccessException("Cannot create file.");

                    // The using block disposes the stream that CreateFile handed out, so the file
                    // is closed before the macro upload reads it.
                    using (localFS)
                    {
                        // Chunks are written in arrival order; the file is only complete once
                        // every chunk has been buffered, which the FileEOF check above requires.
                        contents.ForEach(x => x.FileData.WriteTo(localFS));
                    }

                    // Releases the buffered chunks before the possibly slow macro upload runs.
                    contents.Clear();

                    // Macro upload failures do not fail the call. The inner catch only fills
                    // ErrInfo, and IsSuccess is still set to true below, so callers must check
                    // ErrInfo as well.
                    if (needUpdateMacro)
                    {
                        try
                        {
                            // The copy source is resolved in programFolder, the same folder handed
                            // to UploadMacroProgram, and not in localDir.
                            string sourceFilePath = MiscUtil.GetNewFileName(programFolder, fileName);

                            // The controller upload receives the folder and the raw client file
                            // name separately, together with the client's ControlPath.
                            R r = Core.MachineManager.UploadMacroProgram(programFolder, fileName, controlPath, true);
                            Bugout.WriteFile(DebugLevels.Key, $"[INFO] Upload Macro FilePath={programFolder},FileName={fileName},ControlPath={controlPath},Status={r.IsSuccess} ErrorMsg={r.ErrorMessage}.", false);
                            if (r.IsSuccess)
                            {
                                // Path.GetFileName drops any directory part of the client name, so
                                // the copy lands directly in the uploaded folder.
                                String fileNameOnly = Path.GetFileName(fileName);
                                String mtmNetUploadedFolder = NCGUtility.GarrolorPath + ConstantDef.PCD_MTMNET_FILE_UPLOAD_FOLDER;
                                if (!Directory.Exists(mtmNetUploadedFolder))
                                {
                                    Directory.CreateDirectory(mtmNetUploadedFolder);
                                }
                                // Copies the uploaded program into the MTM net upload folder; the
                                // overwrite flag lets a later upload with the same target name
                                // replace the copy.
                                String targetFile = MiscUtil.GetNewFileName(mtmNetUploadedFolder, fileNameOnly);
                                File.Copy(sourceFilePath, targetFile, true);
                                Bugout.WriteFile(DebugLevels.Key, $"[INFO] Upload Marcro Successfully From={sourceFilePath} To={targetFile}.", false);
                            }
                            // ErrorMessage is returned whether the upload succeeded or not, so a
                            // successful call can carry a message here.
                            response.ErrInfo = r.ErrorMessage;
                        }
                        catch (Exception ex)
                        {
                            Bugout.WriteException(ex);
                            response.ErrInfo = ex.Message;
                        }
                    }

                    // The PDF receive event is raised only after the report has been fully written
                    // and closed.
                    if (type == UploadFileTypes.PcdReport)
                    {
                        PrgPreviewQueue.DispatchPDFReceiveEvent(fileName);
                    }
                }

                // Reached for every stream that completes without an exception, including the
                // empty and unfinished cases skipped above.
                response.IsSuccess = true;
                // Broadcasts an HttpRequest notification with an empty text after each upload.
                Mediator.Instance.NotifyColleagues(StatusNotificationKeys.HttpRequest, string.Empty);

            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.ErrInfo = ex.Message;
                Bugout.WriteFile(DebugLevels.Key, "[ERROR] Upload Peer=" + peer + ", Method=" + method + ",Exception=" + ex.Message + ".", true);
            }

            // The response is already built; Task.FromResult just satisfies the async signature.
            return await Task.FromResult(response);
        }

        
        /// <summary>
        /// Mediator callback for machine status; payloads that are not MachineStateArgs are
        /// ignored, and the controller state is mapped to the protobuf enum under the lock.
        /// </summary>
        private void OnMachineStatusChanged(object obj)
        {
          
            MachineStateArgs argsInfo = obj as MachineStateArgs;

            if (argsInfo != null)
            {
                lock (_lock)
                {
                    _currentStatus = MachineStatusUtils.ToMachineStatus(argsInfo.state.machineState);
                }
            }
        }

        /// <summary>
        /// Mediator callback for the CNC program status; it stores only the running program name
        /// and ignores other payload types.
        /// </summary>
        private void OnCNCProgramStatusChanged(object obj)
        {
            ProgramStatusArgs argsInfo = obj as ProgramStatusArgs;
            if (argsInfo != null)
            {
                lock (_lock)
                {
                    _runningProgram = argsInfo.cncProgram.RunningProgram;
                }
            }
        }

        /// <summary>
        /// Server stream of machine state and running program. A single response object holds what
        /// was last sent and is compared with the shared fields every 500 ms. State starts at the
        /// protobuf default, so no message goes out until the status differs from that default or a
        /// running program is reported.
        /// </summary>
        public override async Task GetMachineStatus(Google.Protobuf.WellKnownTypes.Empty request, IServerStreamWriter<GetMachineStatusResponse> responseStream, ServerCallContext context)
        {
            GetMachineStatusResponse response = new GetMachineStatusResponse();

            var peer = context.Peer;

            // The stream runs until the client cancels. A cancellation during Task.Delay throws
            // OperationCanceledException, which leaves the method because nothing here catches it.
            while (!context.CancellationToken.IsCancellationRequested)
            {
                ServerCallContextInterceptor.AddUser(peer);

                Boolean isChanged = false;
                lock (_lock)
                {
                    if (response.State != _currentStatus)
                    {
                        response.State = _currentStatus;
                        isChanged = true;
                    }

                    // An empty or whitespace program name is never sent, and it does not clear the
                    // last program number the client received.
                    if (!String.IsNullOrWhiteSpace(_runningProgram) && !_runningProgram.Equals(response.ProgramNumber))
                    {
                        response.ProgramNumber = _runningProgram;
                        isChanged = true;
                    }
                }

                if (isChanged)
                {
                    // The write happens outside the lock, because C# does not allow await inside a
                    // lock statement and the callbacks would otherwise wait on the network.
                    await responseStream.WriteAsync(response);
                }

                await Task.Delay(500, context.CancellationToken);
            }
        }

        /// <summary>
        /// Mediator callback for program status; all four program fields are replaced together so a
        /// stream never mixes two notifications.
        /// </summary>
        private void OnProgramStatusChanged(object obj)
        {
            var argsInfo = obj as NCGProgramArgs;
            if (argsInfo != null)
            {
                lock (_lock)
                {
                    _programName = argsInfo.ProgramName;
                    _programError = argsInfo.ErrorMsg;
                    _programStatus = MachineStatusUtils.ToProgramStatus(argsInfo.Status);
                    _isDCM = argsInfo.IsDCM;
                }
            }
        }

        /// <summary>
        /// Server stream of program status. A change in any of name, state, error text or DCM flag
        /// sends all four together, at most once every 500 ms.
        /// </summary>
        public override async Task GetProgramStatus(Google.Protobuf.WellKnownTypes.Empty request, IServerStreamWriter<GetProgramStatusResponse> responseStream, ServerCallContext context)
        {
            GetProgramStatusResponse response = new GetProgramStatusResponse();

            var peer = context.Peer;

            while (!context.CancellationToken.IsCancellationRequested)
            {
                ServerCallContextInterceptor.AddUser(peer);

                Boolean isChanged = false;

                // Compares the shared fields with the last values written to this stream's own
                // response object; each stream keeps separate history.
                lock (_lock)
                {
                    //program status
                    if (!_programName.Equals(response.ProgramName)
                       || _programStatus != response.State
                       || !_programError.Equals(response.ExecErrInfo)
                       || !_isDCM.Equals(response.IsDCM))
                    {
                        response.ProgramName = _programName;
                        response.State = _programStatus;
                        response.ExecErrInfo = _programError;
                        response.IsDCM = _isDCM;
                        isChanged = true;
                    }
                }

                if (isChanged)
                {
                    await responseStream.WriteAsync(response);
                }

                await Task.Delay(500, context.CancellationToken);
            }
        }

        /// <summary>
        /// Bidirectional DFQ transfer. A background task consumes client acknowledgements and
        /// passes each FileId and FileOK to the queue. The main loop sends at most one queued file
        /// per second, in chunks, until the call is cancelled.
        /// </summary>
        public override async Task GetDFQFiles(IAsyncStreamReader<GetDFQFilesRequest> requestStream, IServerStreamWriter<GetDFQFilesResponse> responseStream, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;

            // Acknowledgements are read on a separate task, so the sending loop never blocks
            // waiting on the client. A read error only ends this task and is logged.
            var taskReadRequest = Task.Run(async () =>
            {
                try
                {
                    while (await requestStream.MoveNext())
                    {
                        ServerCallContextInterceptor.AddUser(peer);

                        var request = requestStream.Current;

                        Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] DFQ  Peer={0}, Method={1}, FileId={2}, FileOK={3}.",
                            peer, method, request.FileId, request.FileOK), true);

                        // Hands the client's result for this file id to the queue; what the queue
                        // does with it is decided there.
                        _dfqQueue.SetFile(request.FileId, request.FileOK);
                    }
                }
                catch (Exception ex)
                {
                    Bugout.WriteFile(DebugLevels.Key,
                        "[ERROR] DFQ Peer=" + peer + ", Method=" + method + ", Exception=" + ex.Message, false);
                }
            });

            try
            {
                var response = new GetDFQFilesResponse();
                var jnBuf = new byte[BUFFER_SIZE];
                // Each pass sends at most one queued file before the one-second pause.
                while (!context.CancellationToken.IsCancellationRequested)
                {
                    ServerCallContextInterceptor.AddUser(peer);

                    // GetFile yields the queue's id and full path; only the bare file name is sent
                    // to the client.
                    if (_dfqQueue.GetFile(out long jnFileId, out string jnFileName))
                    {
                        using (var jnFS = new FileStream(jnFileName, FileMode.Open, FileAccess.Read))
                        {
                            response.FileId = jnFileId;
                            response.FileName = Path.GetFileName(jnFileName);
                            response.FileEOF = false;
                            // The remaining byte count comes from the file length, so FileEOF is
                            // true on exactly the chunk that finishes the file. A zero-byte file
                            // never enters the loop and sends no message at all.
                            var remainBytes = jnFS.Length;
                            var readedBytes = 0;
                            while (remainBytes > 0 && (readedBytes = await jnFS.ReadAsync(jnBuf, 0, jnBuf.Length)) > 0)
                            {
                                remainBytes -= readedBytes;
                                response.FileEOF = remainBytes < 1;
                                // ByteString.CopyFrom copies the slice, so jnBuf can be reused for
                                // the next read while the message is being written.
                                response.FileData = ByteString.CopyFrom(jnBuf, 0, readedBytes);
                                await responseStream.WriteAsync(response);

                                Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] DFQ Peer={0}, Method={1}, FileId={2}, FileName={3}, DataLen={4}, FileEOF={5}.",
                                    peer, method, response.FileId, response.FileName, response.FileData.Length, response.FileEOF), true);
                            }
                        }
                    }

                    // A cancellation during this delay throws and lands in the catch below, which
                    // logs it and ends the call normally.
                    await Task.Delay(1 * 1000, context.CancellationToken);
                }
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Key,
                   "[ERROR] DFQ Peer=" + peer + ", Method=" + method + ", Exception=" + ex.Message, true);
            }
        }

        /// <summary>
        /// Bidirectional journal transfer, the same as GetDFQFiles but using the journal queue, and
        /// it raises HttpRequest status texts both when a file is sent and when an acknowledgement
        /// arrives.
        /// </summary>
        public override async Task GetJournals(IAsyncStreamReader<GetJournalsRequest> requestStream, IServerStreamWriter<GetJournalsResponse> responseStream, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;

            var taskReadRequest = Task.Run(async () =>
            {
                try
                {
                    while (await requestStream.MoveNext())
                    {
                        ServerCallContextInterceptor.AddUser(peer);

                        var request = requestStream.Current;

                        Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] Journal Peer={0}, Method={1}, FileId={2}, FileOK={3}.",
                             peer, method, request.FileId, request.FileOK), true);

                        // Passes the client's outcome for this journal id back to the queue.
                        _jnFileQueue.SetFile(request.FileId, request.FileOK);

                        // Publishes the receiving-report status text after every acknowledgement.
                        MvvmBase.Mediator.Instance.NotifyColleagues(StatusNotificationKeys.HttpRequest, StringRes.PCD_RECEIVING_REPORT_FROM_NC_SERVER);
                    }
                }
                catch (Exception ex)
                {
                    Bugout.WriteFile(DebugLevels.Key,
                        "[ERROR] Journal Peer=" + peer + ", Method=" + method + ", Exception=" + ex.Message, true);
                }
            });

            try
            {
                var response = new GetJournalsResponse();
                var jnBuf = new byte[BUFFER_SIZE];
                while (!context.CancellationToken.IsCancellationRequested)
                {
                    ServerCallContextInterceptor.AddUser(peer);

                    if (_jnFileQueue.GetFile(out long jnFileId, out string jnFileName))
                    {
                        using (var jnFS = new FileStream(jnFileName, FileMode.Open, FileAccess.Read))
                        {
                            // Publishes the sending status text once per file, before its first
                            // chunk.
                            MvvmBase.Mediator.Instance.NotifyColleagues(StatusNotificationKeys.HttpRequest, StringRes.PCD_SENDING_DATA_TO_NC_SERVER);

                            response.FileId = jnFileId;
                            response.FileName = Path.GetFileName(jnFileName);

                            response.FileEOF = false;
                            // As in the DFQ loop, FileEOF marks the chunk that exhausts the file,
                            // and an empty file sends nothing.
                            var remainBytes = jnFS.Length;
                            var readedBytes = 0;
                            while (remainBytes > 0 && (readedBytes = await jnFS.ReadAsync(jnBuf, 0, jnBuf.Length)) > 0)
                            {
                                remainBytes -= readedBytes;
                                response.FileEOF = remainBytes < 1;
                                response.FileData = ByteString.CopyFrom(jnBuf, 0, readedBytes);
                                await responseStream.WriteAsync(response);

                                Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] Journal Peer={0}, Method={1}, FileId={2}, FileName={3}, DataLen={4}, FileEOF={5}.",
                                    peer, method, response.FileId, response.FileName, response.FileData.Length, response.FileEOF), true);
                            }
                        }
                    }

                    await Task.Delay(1 * 1000, context.CancellationToken);
                }
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Key,
                   "[ERROR] Journal Peer=" + peer + ", Method=" + method + ", Exception=" + ex.Message, true);
            }
        }

        /// <summary>
        /// Reads one macro variable straight from the controller through MachineManager. A
        /// controller failure comes back as IsSuccess false with its message, and an exception is
        /// caught and returned the same way.
        /// </summary>
        public override async Task<ReadMacroResponse> ReadMacroVariable(ReadMacroRequest request, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;
            var macNumber = request.MacNumber;  

            ReadMacroResponse response = new ReadMacroResponse();
            try
            {
                MachineManager mgr = Core.MachineManager;
                // The number is cast to short. In C#'s default unchecked context a MacNumber of
                // 40000 becomes -25536 here.
                var r = mgr.ReadMacroVariable((short)macNumber);
                if (r.IsSuccess)
                {
                    response.MacValue = r.Content;
                    response.IsSuccess = true;
                }
                else
                {
                    response.IsSuccess = false;
                    response.ErrInfo = r.ErrorMessage;
                }

                // The log records r.Content and r.ErrorMessage for both outcomes.
                Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] ReadMacro Peer={0}, Method={1}, MacNumber={2}, macroValue={3}, IsSuccess={4} ErrInfo={5}",
                    peer, method, macNumber, r.Content, response.IsSuccess, r.ErrorMessage), true);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Key, string.Format("[ERROR] ReadMacro Peer={0}, Method={1},  MacNumber={2} Exception:{3}",
                   peer, method, macNumber, ex.Message), true);
                response.IsSuccess = false;
                response.ErrInfo = ex.Message;
            }

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Writes one macro variable on the controller, mapping the R result or a caught exception
        /// to IsSuccess and ErrInfo in the same way as ReadMacroVariable.
        /// </summary>
        public override async Task<WriteMacroResponse> WriteMacroVariable(WriteMacroRequest request, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;
            var macNumber = request.MacNumber;
            var macValue = request.MacValue;
            WriteMacroResponse response = new WriteMacroResponse();

            try
            {
                MachineManager mgr = Core.MachineManager;
                // The same short cast as in ReadMacroVariable applies to the variable number.
                R r = mgr.WriteMacroVariable((short)macNumber, macValue);

                if (r.IsSuccess)
                {
                    response.IsSuccess = true;
                }
                else
                {
                    response.IsSuccess = false;
                    response.ErrInfo = r.ErrorMessage;
                }

                Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] WriteMacro Peer={0}, Method={1}, macNumber={2}, macroValue={3}, IsSuccess={4}  ErrInfo={5}",
                    peer, method, macNumber, macValue, response.IsSuccess, r.ErrorMessage), true);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] WriteMacro Peer={0}, Method={1}, macNumber={2}, macroValue={3}, Exception={4}",
                        peer, method, macNumber, macValue, ex.Message), true);

                response.IsSuccess = false;
                response.ErrInfo = ex.Message;
            }

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the controller manufacturer enum as text. There is no try/catch, so an exception
        /// here reaches the client as a gRPC error status.
        /// </summary>
        public override async Task<GetCNCTypeResponse> GetCNCType(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;

            GetCNCTypeResponse response = new GetCNCTypeResponse();
            MachineManager mgr = Core.MachineManager;
            response.CNCTypeName = mgr.CtrlManufacturer.ToString();

            Bugout.WriteFile(DebugLevels.Key, "[INFO] CNCType Peer=" + peer + ", Method=" + method + ", CNCTypeName=" + response.CNCTypeName, true);

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Returns the control type enum as text; exceptions propagate to the client as in
        /// GetCNCType.
        /// </summary>
        public override async Task<GetCNCModelResponse> GetCNCModel(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;

            GetCNCModelResponse response = new GetCNCModelResponse();
            MachineManager mgr = Core.MachineManager;
            response.CNCModelName = mgr.ControlType.ToString();

            Bugout.WriteFile(DebugLevels.Key, "[INFO] CNCModel Peer=" + peer + ", Method=" + method + ", CNCModelName=" + response.CNCModelName, true);

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Two version strings are fixed in code; only the CNC API version is queried from the
        /// controller.
        /// </summary>
        public override async Task<GetVersionResponse> GetVersion(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            GetVersionResponse response = new GetVersionResponse();

            var peer = context.Peer;
            var method = context.Method;

            response.MTMNetVersion = "V1.0";
            response.NCGageVersion = "V4.0";
            response.CNCApiVersion = Core.MachineManager.GetApiVersion();

            Bugout.WriteFile(DebugLevels.Key, "[INFO] Version Peer=" + peer + ", Method=" + method + ", MTMNetVersion=" + response.MTMNetVersion + ", NCGageVersion=" + response.NCGageVersion + ", CNCApiVersion=" + response.CNCApiVersion, true);

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Lists the active kinematic model's axes. Each axis becomes an item with its kinematics
        /// type, displayed name, and address offset as the number.
        /// </summary>
        public override async Task<GetAxisResponse> GetAxisInfo(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            GetAxisResponse response = new GetAxisResponse();

            var peer = context.Peer;
            var method = context.Method;

            //Get Axis Info
            List<AxisDef> axes = Core.MachineManager.GetActiveModel().KinematicsAxes;
            List<AxisItem> axesItems = axes.Select(c => new AxisItem() { KinematicsType = c.KinematicsType.ToString(), Name = c.DisplayedName, Number = c.AddressOffset.ToString() }).ToList();
            response.AxisData.AddRange(axesItems);

            //Display
            String axesDisplay = String.Join(",", axesItems.Select(c => String.Format("{0} = {1}", c.KinematicsType, c.Name)).ToList());

            Bugout.WriteFile(DebugLevels.Key, "[INFO] AxisInfo Peer=" + peer + ", Method=" + method + ", Axes=[" + axesDisplay + "]", true);

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Lists the files directly inside the report folder with size and UTC write time.
        /// Subfolders are not searched, and a missing folder yields an empty list, not an error.
        /// </summary>
        public override Task<GetReportFileListResponse> GetReportFileList(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            GetReportFileListResponse response = new GetReportFileListResponse();

            var peer = context.Peer;
            var method = context.Method;
            //get report folder
            var reportFolder = NCGUtility.PublicDocPath + ConstantDef.PCD_REPORT_FOLDER;

            List<ReportFileEntity> reportFiles = new List<ReportFileEntity>();
            if (Directory.Exists(reportFolder))
            {
                DirectoryInfo dirInf = new DirectoryInfo(reportFolder);
                // LastWriteTimeUtc returns a UTC DateTime, which Timestamp.FromDateTime requires.
                reportFiles.AddRange(dirInf.GetFiles().ToList().Select(c => new ReportFileEntity()
                {
                    FileName = Path.GetFileName(c.FullName),
                    FileSize = c.Length,
                    LastWriteTimeUTC = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(c.LastWriteTimeUtc)
                }
                ).ToList());
            }

            response.ReportFileList.AddRange(reportFiles);

            //Log
            Bugout.WriteFile(DebugLevels.Key, "[INFO] ReportFile Peer=" + peer + ", Method=" + method + " Files=" + string.Join(",",
                reportFiles.Select(c => c.FileName).ToList()), true);

            return Task.FromResult(response);
        }

        /// <summary>
        /// Streams one report file in BUFFER_SIZE chunks. A name that resolves outside the report
        /// folder is refused with InvalidArgument. A missing file makes FileStream throw, and that
        /// reaches the client as an error status.
        /// </summary>
        public override async Task DownloadReportFile(DownloadReportFileRequest request, IServerStreamWriter<DownloadReportFileResponse> responseStream, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;
            DownloadReportFileResponse response = new DownloadReportFileResponse();
            var reportFolder = NCGUtility.PublicDocPath + ConstantDef.PCD_REPORT_FOLDER;
            // Plain concatenation, so the folder constant must end with a separator for the name
            // to land inside it; IsInsideFolder checks the combined result.
            var reportFile = reportFolder + request.FileName;
            if (!IsInsideFolder(reportFolder, reportFile))
            {
                throw new RpcException(new Status(StatusCode.InvalidArgument, "Invalid file name."));
            }

            using (var fileStream = new FileStream(reportFile, FileMode.Open, FileAccess.Read))
            {
                var buf = new byte[BUFFER_SIZE];
                response.FileEOF = false;
                long remainBytes = fileStream.Length;
                int readedBytes;
                // Uses a synchronous Read, unlike the queue streams. FileEOF is set on the last
                // chunk, and an empty file sends no message.
                while (remainBytes > 0 && (readedBytes = fileStream.Read(buf, 0, buf.Length)) > 0)
                {
                    remainBytes -= readedBytes;
                    response.FileEOF = remainBytes < 1;
                    response.FileData = ByteString.CopyFrom(buf, 0, readedBytes);
                    await responseStream.WriteAsync(response);

                    Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] ReportFile Peer={0}, Method={1}, FileName={2}, DataLen={3}, FileEOF={4}.",
                        peer, method, request.FileName, response.FileData.Length, response.FileEOF), true);
                }
            }
        }

        /// <summary>
        /// Returns the controller settings file as UTF-8 text. A missing file is reported as
        /// IsSuccess false with a fixed message, and read errors are caught and returned in
        /// ErrInfo.
        /// </summary>
        public override Task<GetMachineConfigurationResponse> GetMachineConfiguration(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            GetMachineConfigurationResponse response = new GetMachineConfigurationResponse();

            var peer = context.Peer;
            var method = context.Method;

            try
            {
                var configFilePath = NCGUtility.PublicDocPath + ConstantDef.CONFIG_CONTROLLER_SETTINGS;

                if (!File.Exists(configFilePath))
                {
                    response.IsSuccess = false;
                    response.ErrInfo = "NCGage.dat File Does not Exist.";
                }
                else
                {
                    response.IsSuccess = true;
                    response.FileContent = File.ReadAllText(configFilePath, System.Text.Encoding.UTF8);
                }

                // The log includes the full file content on each call.
                Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] MachineConfig Peer={0}, Method={1}, IsSuccess={2}, ErrInfo={3}, FileContent={4}",
                  peer, method, response.IsSuccess, response.ErrInfo, response.FileContent), true);
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.ErrInfo = ex.Message;
                Bugout.WriteFile(DebugLevels.Key, "[ERROR] MachineConfig Peer=" + context.Peer
                  + ", Method=" + context.Method + ", Exception=" + ex.Message, true);
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Reports whether path resolves to a location under baseDir. Both are made absolute with
        /// GetFullPath, which removes ".." segments, then compared as a case-insensitive prefix.
        /// For example, base C:\Data and path C:\Data\..\Windows\x resolve to C:\Data\ and
        /// C:\Windows\x, so the result is false.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            // An empty or null baseDir falls back to the current directory.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            // The trailing separator stops a sibling from matching: without it, C:\Data\Rep would
            // be a prefix of C:\Data\Report\x.pdf.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // With an empty baseDir the path is resolved relative to "." so it is compared against
            // the same root.
            string full = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? Path.Combine(".", path) : path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Unregisters the callbacks first, so no notification arrives while the two queues are
        /// being closed.
        /// </summary>
        public void Close()
        {
            Mediator.Instance.UnRegisterObject(this);
            _jnFileQueue.Close();
            _dfqQueue.Close();
        }

        /// <summary>
        /// Creates a .req file named by the client under the monitor's request folder, holding the
        /// raw request bytes. ReqData is decoded as UTF-8 only for the log. Creation failure and
        /// exceptions both return IsSuccess false with a message.
        /// </summary>
        public override async Task<InteractiveResponse> RequestInteractive(InteractiveRequest request, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;

            InteractiveResponse response = new InteractiveResponse { IsSuccess = false, ErrInfo = "" };
            try
            {
                //Write .Req File Milestone 1 input string, Milestone 2 input binary data
                string reqDataStr = "";
                Byte[] reqDataBytes = null;
                // Empty ReqData leaves reqDataBytes null, and null is what CreateReqFile receives.
                if (request.ReqData != null && request.ReqData.Length > 0)
                {
                    reqDataStr = request.ReqData.ToStringUtf8();
                    reqDataBytes = request.ReqData.ToByteArray();
                }

                string reqPath = Core.pcdMonitor.RequestPath;
                // Path.Combine returns ReqName unchanged when it is rooted, so an absolute name
                // would escape reqPath without the check below.
                string reqFileName = Path.Combine(reqPath, request.ReqName);
                if (!IsInsideFolder(reqPath, reqFileName))
                {
                    throw new ArgumentException("Invalid request name.");
                }
                if (InteractiveUtil.CreateReqFile(reqFileName, reqDataBytes))
                {
                    response.IsSuccess = true;
                    response.ErrInfo = "";
                }
                else
                {
                    response.IsSuccess = false;
                    response.ErrInfo = "Invalid request data or cannot create the .req file";
                }

                Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] RequestInteractive Peer={0}, Method={1}, ReqType={2}, ReqName={3}, ReqData={4}, IsSuccess={5}, ErrInfo={6}",
                    peer, method, request.ReqType, request.ReqName, reqDataStr, response.IsSuccess, response.ErrInfo), true);
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.ErrInfo = ex.Message;
                Bugout.WriteFile(DebugLevels.Key, "[ERROR] RequestInteractive Peer=" + peer + ", Method=" + method + ", Exception=" + ex.Message, true);
            }

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Reads the result for an earlier interactive request. Only ReadVar consults a result
        /// file, while every other type succeeds at once. ValueOfReadVar keeps its initial value
        /// unless a value is read.
        /// </summary>
        public override async Task<InteractiveResultResponse> GetInteractiveResult(InteractiveResultRequest request, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;
            double NO_READ_VAR_VALUE = -999999.9999; //指与res文件格式中ReadVar读数无关的情况，否则异常。
            InteractiveResultResponse response = new InteractiveResultResponse { IsSuccess = false, ErrInfo = "", ValueOfReadVar = NO_READ_VAR_VALUE };
            try
            {
                if (request.ReqType == InteractiveTypes.ReadVar)
                {
                    string reqPath = Core.pcdMonitor.RequestPath;
                    // The result file is looked up by the exact ReqName the client sends, inside
                    // the same request folder used by RequestInteractive.
                    string resFileName = Path.Combine(reqPath, request.ReqName);
                    if (!IsInsideFolder(reqPath, resFileName))
                    {
                        throw new ArgumentException("Invalid request name.");
                    }
                    double valueOfReadVar;
                    // When the value cannot be read, IsSuccess stays false with empty ErrInfo, and
                    // the initial ValueOfReadVar is returned.
                    if (InteractiveUtil.GetValueOfReadVarFromResFile(resFileName, request.NeedSave, out valueOfReadVar))
                    {
                        response.IsSuccess = true;
                        response.ErrInfo = "";
                        response.ValueOfReadVar = valueOfReadVar;
                    }
                }
                else
                {
                    // Non-ReadVar requests need no result file, so they report success without
                    // touching the disk.
                    response.IsSuccess = true;
                    response.ErrInfo = "";
                }

                Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] Peer={0}, Method={1}, ReqType={2}, ReqName={3}, IsSuccess={4}, ErrInfo={5}, ValueOfReadVar={6}",
                    peer, method, request.ReqType, request.ReqName, response.IsSuccess, response.ErrInfo, response.ValueOfReadVar), true);
            }
            catch (Exception ex)
            {
                // The catch only logs. The client gets the initial response, with IsSuccess false,
                // empty ErrInfo and the initial ValueOfReadVar.
                Bugout.WriteFile(DebugLevels.Key, "[ERROR] Peer=" + peer + ", Method=" + method + ", Exception=" + ex.Message, true);
            }

            return await Task.FromResult(response);
        }

        /// <summary>
        /// Bidirectional preview exchange. Incoming messages carry image data for a program file,
        /// which is stored through PrgPreviewQueue. Every 500 ms the outgoing side sends the next
        /// program file name and image type that PrgPreviewQueue reports as pending.
        /// </summary>
        public override async Task GetPRGPreviews(IAsyncStreamReader<PRGPreviewsRequest> requestStream, IServerStreamWriter<PRGPreviewsResopnse> responseStream, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;

            var taskReadRequest = Task.Run(async () =>
            {
                try
                {
                    while (await requestStream.MoveNext())
                    {
                        ServerCallContextInterceptor.AddUser(peer);

                        var request = requestStream.Current;
                        Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] PRG Peer={0}, Method={1}, PrgFile={2}, ImgType={3}, ImgDataLen={4}, IsEOF={5}",
                            peer, method, request.PrgFileName, request.ImageType, request.ImageData.Length, request.ImageDataEOF), true);
                        // Each chunk is passed on with its EOF flag; assembling the chunks into an
                        // image is left to PrgPreviewQueue.
                        PrgPreviewQueue.SaveImageData(request.PrgFileName, request.ImageType, request.ImageData?.ToByteArray(), request.ImageDataEOF);
                    }
                }
                catch (Exception ex)
                {
                    Bugout.WriteFile(DebugLevels.Key, "[ERROR] PRG Peer=" + peer + ", Method=" + method + ", Exception=" + ex.Message, true);
                }
            });

            try
            {
                var response = new PRGPreviewsResopnse();
                while (!context.CancellationToken.IsCancellationRequested)
                {
                    ServerCallContextInterceptor.AddUser(peer);
                    if (PrgPreviewQueue.GetPrgFile(out string prgFileName, out ImageTypes imageType))
                    {
                        response.PrgFileName = prgFileName;
                        response.ImageType = imageType;
                        // Only the program name and image type are sent; the client answers with
                        // the image data through the request stream.
                        await responseStream.WriteAsync(response);

                        Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] PRG Peer={0}, Method={1}, PrgFile={2}, ImgType={3}.",
                            peer, method, response.PrgFileName, response.ImageType), true);
                    }

                    await Task.Delay(500, context.CancellationToken);
                }
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Key, "[INFO] PRG Peer=" + peer + ", Method=" + method + ", Exception=" + ex.Message + ".", true);
            }
        }

        /// <summary>
        /// Mediator callback for axis positions; it builds a new list of display name and value
        /// pairs and swaps it in under the lock.
        /// </summary>
        private void OnMachineAxisPositionChanged(object obj)
        {
            var positionInfo = obj as MachineAxisPositionArgs;

            if (positionInfo != null)
            {
                lock (_lock)
                {
                    _currentMachinePosition = positionInfo.Axes.AxesItems.Select(c => new MachineAxisItem() { AxisName = c.Axis.DisplayedName, AxisValue = c.Value }).ToList();
                }
            }
        }

        /// <summary>
        /// Server stream of axis positions, checked every 500 ms and sent whenever the callback has
        /// swapped in a new list since this stream's last write.
        /// </summary>
        public override async Task ReadPositionStream(Google.Protobuf.WellKnownTypes.Empty request, IServerStreamWriter<GetPositionResponse> responseStream, ServerCallContext context)
        {
            GetPositionResponse response = new GetPositionResponse();
            // Starts as null, so the first pass always sends, even the initial empty list before
            // any position has been reported.
            List<MachineAxisItem> lastSentPosition = null;

            var peer = context.Peer;

            while (!context.CancellationToken.IsCancellationRequested)
            {
                ServerCallContextInterceptor.AddUser(peer);

                Boolean isChanged = false;
                lock (_lock)
                {
                    // A reference comparison suffices because the callback always assigns a new
                    // list; a list with identical values still counts as a change.
                    if (!ReferenceEquals(lastSentPosition, _currentMachinePosition))
                    {
                        response.Axis.Clear();
                        // Clear comes before AddRange because the response object is reused
                        // between writes.
                        response.Axis.AddRange(_currentMachinePosition);
                        lastSentPosition = _currentMachinePosition;
                        isChanged = true;
                    }
                }

                if (isChanged)
                {
                    await responseStream.WriteAsync(response);
                    isChanged = false;
                }

                await Task.Delay(500, context.CancellationToken);
            }
        }
        /// <summary>
        /// Returns the latest cached positions from the callback without querying the controller;
        /// before the first notification the list is empty.
        /// </summary>
        public override async Task<GetPositionResponse> ReadPosition(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            var response = new GetPositionResponse();
            response.Axis.AddRange(_currentMachinePosition);
            return await Task.FromResult(response);
        }

        /// <summary>
        /// Queries the controller directly instead of the cache. On failure it logs the error and
        /// returns an empty axis list, with no error field set.
        /// </summary>
        public override async Task<GetPositionResponse> ReadPositionInCurrentWorkOffset(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;
            
            var response = new GetPositionResponse();

            var result = Core.MachineManager.ReadPositionInCurrentWorkOffset();
            if (result.IsSuccess)
            {
                var positions = result.Content.AxisValues.Select(c => new MachineAxisItem () { AxisName = c.AxisName, AxisValue = c.Value }).ToList(); 
                // The list is added as a sequence, so each axis becomes one repeated entry.
                response.Axis.Add(positions);

                var postionDisplay = String.Join(",", positions.Select(c => String.Format("{0} = {1}", c.AxisName, c.AxisValue)).ToList());
                Bugout.WriteFile(DebugLevels.Key, "[INFO] PositionInCurrentWorkOffset PRG Peer=" + peer + ", Method=" + method + ", Positions=[" + postionDisplay+ "].", true);
                return await Task.FromResult(response);
            }

            Bugout.WriteFile(DebugLevels.Key, "[ERROR] PositionInCurrentWorkOffset PRG Peer=" + peer + ", Method=" + method + ", ErrInfo=" + result.ErrorMessage + ".", true); 
            return await Task.FromResult(response);
        }
        /// <summary>
        /// Starts position sampling on the controller for the first NumAxis entries of SamplAxis,
        /// up to MaxSamplingPoints. The log prints every SamplAxis entry, not only those passed on.
        /// </summary>
        public override Task<InteractiveResponse> StartSamplingPosition(StartSamplingPositionRequest request, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;

            var axis = new List<Byte>();
            for (var i = 0; i < request.NumAxis; i++)
            {
                axis.Add(request.SamplAxis[i]);
            }

            Bugout.WriteFile(DebugLevels.Key, string.Format("[INFO] StartSampling  Peer={0}, Method={1},NumAxis={2}, SamplAxis=[{3}].",
                peer, method, request.NumAxis, string.Join(",", request.SamplAxis.ToList())), true);

            var response = new InteractiveResponse();

            try
            {
                var ret = Core.MachineManager.StartSamplingPosition(axis, request.MaxSamplingPoints);
                // IsSuccess is set only from the controller result; after an exception it keeps
                // the default false and ErrInfo stays unset.
                response.IsSuccess = ret;
                Bugout.WriteFile(DebugLevels.Verbose, string.Format("[INFO] StartSampling  Peer={0}, Method={1}  IsSuccess={2} ",
                     peer, method, ret), true);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Verbose, "[ERROR] StartSampling  Peer=" + peer + ", Method=" + method + "  Exception=" + ex.Message + " ", true);
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Reads the collected samples and converts them field by field. Delay time is cast to int,
        /// the flag to UInt32, and each position value to int. IsSuccess mirrors the controller
        /// result.
        /// </summary>
        public override Task<ReadSamplingPositionResponse> ReadSamplingPosition(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            var peer = context.Peer;
            var method = context.Method;

            var response = new ReadSamplingPositionResponse();
            try
            {
                // The empty list is replaced by the out argument.
                var samples = new List<SamplData>();
                var ret = Core.MachineManager.ReadSamplingPosition(out long dataNum, out samples);
                if (ret)
                {
                    response.DataNum = dataNum;
                    var apiData = new List<SamplingPositionData>();
                    foreach (var item in samples)
                    {
                        SamplingPositionData data = new SamplingPositionData();
                        data.DelayTime = (int)item.delay_time;
                        data.DataFlag = (UInt32)item.data_flag;
                        data.PosData.AddRange(item.pos_data.Select(c => (int)c).ToList());
                        apiData.Add(data);
                    }

                    response.SamplData.AddRange(apiData);
                }
                response.IsSuccess = ret;
                Bugout.WriteFile(DebugLevels.Verbose, string.Format("[INFO] SamplingPosition Peer={0}, Method={1},DataNum={2}, IsSuccess = {3} ",
                    peer, method, dataNum, ret), true);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Verbose, "[ERROR] SamplingPosition  Peer=" + peer + ", Method=" + method + "  Exception=" + ex.Message + " ", true);
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Stops position sampling. Success mirrors the controller result, and an exception only
        /// logs, leaving IsSuccess false.
        /// </summary>
        public override Task<InteractiveResponse> EndSamplingPosition(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            var response = new InteractiveResponse();

            var peer = context.Peer;
            var method = context.Method;

            try
            {
                var ret = Core.MachineManager.EndSamplingPosition();
                response.IsSuccess = ret;
                Bugout.WriteFile(DebugLevels.Verbose, string.Format("[INFO] EndSampling  Peer={0}, Method={1} , IsSuccess={2} ",
                     peer, method, ret), true);
            }
            catch (Exception ex)
            {
                Bugout.WriteFile(DebugLevels.Verbose, "[ERROR] EndSampling  Peer=" + peer + ", Method=" + method + "  Exception=" + ex.Message + " ", true);
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Resolves the active work offset in three steps: the active G code, the offset axes for
        /// that code, then the counter axes that are present in those offsets and match the current
        /// spindle type. Either lookup failing returns early with IsSuccess false and a fixed
        /// message.
        /// </summary>
        public override Task<GetActiveWorkOffsetResponse> GetActiveWorkOffset(Google.Protobuf.WellKnownTypes.Empty request, ServerCallContext context)
        {
            var response = new GetActiveWorkOffsetResponse();
            var peer = context.Peer;
            var method = context.Method;

            try
            {
                var gcode = String.Empty;
                if (!Core.MachineManager.GetActiveWorkOffset(out gcode))
                {
                    response.IsSuccess = false;
                    response.ErrInfo = "<GetActiveWorkOffset> Get WorkOffset Code Error";
                    Bugout.WriteFile(DebugLevels.Verbose, "[ERROR] ActiveWorkOffset  Peer=" + peer + ", Method=" + method + ", ErrInfo=" + response.ErrInfo, true);
                    return Task.FromResult(response);
                }

                var kinematics = new MachineAxes();

                // MachineAxes is filled by reference; any code other than ErrorCode.OK stops here
                // and includes that code in ErrInfo.
                var ret = Core.MachineManager.GetWorkOffsetAxes(gcode, ref kinematics);
                if (ret != ErrorCode.OK)
                {
                    response.IsSuccess = false;
                    response.ErrInfo = "<GetWorkOffsetAxes> Error: " + ret;
                    Bugout.WriteFile(DebugLevels.Verbose, "[ERROR] ActiveWorkOffset  Peer=" + peer + ", Method=" + method + ", ErrInfo=" + response.ErrInfo, true);
                    return Task.FromResult(response);
                }
                response.GCode = gcode;

                List<AxisDef> counterAxes;
                Core.MachineManager.GetCounterAxis(out counterAxes);
                var axisResultItems = new List<MachineAxisItem>();
                var spindleTypeActive = Core.GlobalManager.SaveSpindleType;
                // The dictionary is keyed by NCG axis id, which each counter axis maps to through
                // MaptoNCGAxisID.
                var offsetDirectory = kinematics.GetAxesDirectory();
                foreach (var item in counterAxes)
                {
                    // An axis is reported only if the offset has a value for it and it belongs to
                    // the active spindle type, so the result can hold fewer axes than
                    // GetCounterAxis returns.
                    if (offsetDirectory.ContainsKey(item.MaptoNCGAxisID) && item.IsMatchCurrentSpindle(spindleTypeActive))
                    {
                        axisResultItems.Add(new MachineAxisItem { AxisName = item.DisplayedName, AxisValue = offsetDirectory[item.MaptoNCGAxisID] });
                    }
                }

                
                Bugout.WriteFile(DebugLevels.Verbose, "[ERROR] ActiveWorkOffset  Peer=" + peer + ", Method=" + method + " , ActiveCode=" + gcode + " , WorKOffset=" + kinematics.AxesString + " ", true);
                response.Axis.AddRange(axisResultItems);
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.ErrInfo = ex.Message;
                Bugout.WriteFile(DebugLevels.Verbose, "[ERROR] ActiveWorkOffset  Peer=" + peer + ", Method=" + method + " , Exception=" + ex.Message, true);
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Reads the offset for the requested code and returns all nine axes formatted as text,
        /// using the linear conversion for X, Y, Z, U, V and W and the angular one for A, B and C.
        /// Exceptions return IsSuccess false with the message.
        /// </summary>
        public override Task<GetWorkOffsetResponse> GetWorkOffset(GetWorkOffsetRequest request, ServerCallContext context)
        {
            var response = new GetWorkOffsetResponse();

            var peer = context.Peer;
            var method = context.Method;

            try
            {
                var machineManager = Core.MachineManager;
                var workOffset = machineManager.GetWorkOffset(request.WorkOffsetCode);

                response.Value = new WorkoffsetValue()
                {
                    X = Core.GlobalManager.FormatValue(workOffset.gAxes.X, true, ConvertType.LINEAR),
                    Y = Core.GlobalManager.FormatValue(workOffset.gAxes.Y, true, ConvertType.LINEAR),
                    Z = Core.GlobalManager.FormatValue(workOffset.gAxes.Z, true, ConvertType.LINEAR),
                    A = Core.GlobalManager.FormatValue(workOffset.gAxes.A, true, ConvertType.ANGLE),
                    B = Core.GlobalManager.FormatValue(workOffset.gAxes.B, true, ConvertType.ANGLE),
                    C = Core.GlobalManager.FormatValue(workOffset.gAxes.C, true, ConvertType.ANGLE),
                    U = Core.GlobalManager.FormatValue(workOffset.gAxes.U, true, ConvertType.LINEAR),
                    V = Core.GlobalManager.FormatValue(workOffset.gAxes.V, true, ConvertType.LINEAR),
                    W = Core.GlobalManager.FormatValue(workOffset.gAxes.W, true, ConvertType.LINEAR)
                };
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.ErrInfo = ex.Message;
                Bugout.WriteFile(DebugLevels.Verbose, "[ERROR] GetWorkOffset  Peer=" + peer + ", Method=" + method + " , Exception=" + ex.Message, true);
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Read-modify-write of a work offset. The current values are read first, each axis the
        /// client leaves blank or sets to "#" keeps its old value, and all nine axes are written
        /// back together.
        /// </summary>
        public override async Task<UpdateWorkOffsetResponse> UpdateWorkOffset(UpdateWorkOffsetRequest request, ServerCallContext context)
        {
            var response = new UpdateWorkOffsetResponse();

            var peer = context.Peer;
            var method = context.Method;

            // For example, with old X, Y and Z of 1, 2 and 3, request values "", "#" and "12.5"
            // give 1, 2 and 12.5.
            Func<string, double, double> getAxisValue = (string current, double old) => 
            {
                if (string.IsNullOrWhiteSpace(current) || current.Equals("#"))
                {
                    return old;
                }

                // The conversion is done by NCConvert.StringToDouble; if it throws, the catch
                // below returns IsSuccess false with the message and the offset is not written.
                return NCConvert.StringToDouble(current);
            };

            try
            {
                var machineManager = Core.MachineManager;

                // An unset Value message is null in C# protobuf, so request.Value.X below would
                // throw and end in the catch.
                var workOffset = machineManager.GetWorkOffset(request.WorkOffsetCode);

                // Every axis is filled before the write, because a fresh MachineAxes would
                // otherwise send its defaults for axes the client did not mention.
                var newMachineAxes = new MachineAxes();
                newMachineAxes.X = getAxisValue(request.Value.X, workOffset.gAxes.X);
                newMachineAxes.Y = getAxisValue(request.Value.Y, workOffset.gAxes.Y);
                newMachineAxes.Z = getAxisValue(request.Value.Z, workOffset.gAxes.Z);
                newMachineAxes.U = getAxisValue(request.Value.U, workOffset.gAxes.U);
                newMachineAxes.V = getAxisValue(request.Value.V, workOffset.gAxes.V);
                newMachineAxes.W = getAxisValue(request.Value.W, workOffset.gAxes.W);
                newMachineAxes.A = getAxisValue(request.Value.A, workOffset.gAxes.A);
                newMachineAxes.B = getAxisValue(request.Value.B, workOffset.gAxes.B);
                newMachineAxes.C = getAxisValue(request.Value.C, workOffset.gAxes.C);
                machineManager.UpdateWorkOffset(request.WorkOffsetCode, newMachineAxes);
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.ErrInfo = ex.Message;
                Bugout.WriteFile(DebugLevels.Verbose, "[ERROR] UpdateWorkOffset  Peer=" + peer + ", Method=" + method + " , Exception=" + ex.Message, true);
            }

            return await Task.FromResult(response);
        }
    }
}
