#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Garrolor.MTM.V1 {
  /// <summary>
  /// MTM Service definition
  /// </summary>
  public static partial class MTMService
  {
    /// <summary>
    /// Full method paths are built as "/" + this name + "/" + method name, for example
    /// "/Garrolor.MTM.V1.MTMService/GetMachineStatus". Client and server match calls on that exact
    /// string, so changing it on one side makes every call fail as unimplemented.
    /// </summary>
    static readonly string __ServiceName = "Garrolor.MTM.V1.MTMService";

    /// <summary>
    /// Writes one protobuf message into the gRPC serialization context. It is the serializer half
    /// of every marshaller below, so all 41 marshallers share this one encoding path. It picks
    /// between a direct write into the transport's buffer writer and a fallback that builds a whole
    /// byte array first. Either way the context must be completed exactly once, which is why the
    /// first branch returns early instead of falling through to the second Complete call.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      // Messages that implement IBufferMessage can write themselves straight into an IBufferWriter
      // without an intermediate array. This test runs on every call against the actual instance.
      // The deserialization side instead caches the answer per type.
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // Giving the exact size before asking for the buffer writer lets the transport prepare a
        // buffer of that size. For a message whose CalculateSize is 120, the writer is told 120
        // and WriteTo then writes those 120 bytes, provided the message is not changed between the
        // two calls. The length has to be set before GetBufferWriter is called, so these two lines
        // must keep their order.
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        // Marks the bytes already written to the buffer writer as the finished payload; without it
        // the call never gets a complete message. The return right after keeps the byte-array
        // Complete overload from running as a second completion.
        context.Complete();
        return;
      }
      // Fallback for messages without IBufferMessage. ToByteArray serializes the whole message
      // into a new array, and the context takes that array as the payload. The code must not reuse
      // or change the array after this call.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    /// <summary>
    /// Holds a per-type flag so the reflection check runs once for each message type T instead of
    /// on every received message. The runtime keeps a separate static field for each closed generic
    /// type, such as __Helper_MessageCache&lt;GetVersionResponse&gt;. That field is initialized the
    /// first time that type is used.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// True when T implements IBufferMessage. The test is made on the static type T, not on an
      /// instance. That is enough here, because parsing creates a new T through its parser, so the
      /// type alone decides which parse path applies.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    /// <summary>
    /// Reads one message of type T from the received payload with the parser the caller passes in.
    /// Each marshaller lambda below binds this method to its own message type's Parser. A new
    /// message type therefore needs a new marshaller with that type's Parser, not a change to this
    /// method.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // Branches on the cached per-type flag rather than testing an instance, since no instance
      // exists until parsing has finished.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Parses straight from the payload as a ReadOnlySequence, which may span several memory
        // segments, without first joining it into one array.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // Other messages get the payload copied into a newly allocated byte array and parsed from
      // there. This costs one extra copy of the whole message but works for any IMessage<T>.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// One marshaller serves every method that uses the same message type, so this Empty marshaller
    /// is shared by all the calls with no input fields, such as GetCNCType and GetLicenseInfo.
    /// These fields must stay above the Method fields. Static initializers run in text order, so a
    /// Method declared above its marshaller would receive null during type initialization. For the
    /// same reason __ServiceName stays above the Method fields.
    /// </summary>
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    /// <summary>
    /// The same marshaller object is used in both directions. The server uses its serializer half
    /// to send a GetMachineStatusResponse, and the client uses its deserializer half, bound to
    /// GetMachineStatusResponse.Parser, to read it back.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetMachineStatusResponse> __Marshaller_Garrolor_MTM_V1_GetMachineStatusResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetMachineStatusResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetProgramStatusResponse> __Marshaller_Garrolor_MTM_V1_GetProgramStatusResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetProgramStatusResponse.Parser));
    /// <summary>
    /// Request marshaller for the streamed upload. With client streaming it runs once for each
    /// message the client writes to the request stream, not once per call.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.UploadFileRequest> __Marshaller_Garrolor_MTM_V1_UploadFileRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.UploadFileRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.UploadFileResponse> __Marshaller_Garrolor_MTM_V1_UploadFileResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.UploadFileResponse.Parser));
    /// <summary>
    /// Request and response marshallers of the duplex GetJournals call each run once per message in
    /// their own direction, so the counts on the two sides need not match.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetJournalsRequest> __Marshaller_Garrolor_MTM_V1_GetJournalsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetJournalsRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetJournalsResponse> __Marshaller_Garrolor_MTM_V1_GetJournalsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetJournalsResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetDFQFilesRequest> __Marshaller_Garrolor_MTM_V1_GetDFQFilesRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetDFQFilesRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetDFQFilesResponse> __Marshaller_Garrolor_MTM_V1_GetDFQFilesResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetDFQFilesResponse.Parser));
    /// <summary>
    /// The field type, the message type in the lambda and its Parser name the same class. Pointing
    /// the lambda at another type's Parser makes the inferred marshaller type differ from the field
    /// type, so that slip fails to compile instead of misreading bytes at run time.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.ReadMacroRequest> __Marshaller_Garrolor_MTM_V1_ReadMacroRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.ReadMacroRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.ReadMacroResponse> __Marshaller_Garrolor_MTM_V1_ReadMacroResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.ReadMacroResponse.Parser));
    /// <summary>
    /// WriteMacroRequest and ReadMacroRequest have separate marshallers, so their wire layouts are
    /// independent of each other.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.WriteMacroRequest> __Marshaller_Garrolor_MTM_V1_WriteMacroRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.WriteMacroRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.WriteMacroResponse> __Marshaller_Garrolor_MTM_V1_WriteMacroResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.WriteMacroResponse.Parser));
    /// <summary>
    /// GetCNCTypeResponse, GetCNCModelResponse and GetVersionResponse each belong to exactly one
    /// unary call, and each of those calls takes Empty as its request.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetCNCTypeResponse> __Marshaller_Garrolor_MTM_V1_GetCNCTypeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetCNCTypeResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetCNCModelResponse> __Marshaller_Garrolor_MTM_V1_GetCNCModelResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetCNCModelResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetVersionResponse> __Marshaller_Garrolor_MTM_V1_GetVersionResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetVersionResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetAxisResponse> __Marshaller_Garrolor_MTM_V1_GetAxisResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetAxisResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetMachineConfigurationResponse> __Marshaller_Garrolor_MTM_V1_GetMachineConfigurationResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetMachineConfigurationResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetReportFileListResponse> __Marshaller_Garrolor_MTM_V1_GetReportFileListResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetReportFileListResponse.Parser));
    /// <summary>
    /// The download has its own request type, unlike the other server-streaming calls, which all
    /// take Empty.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.DownloadReportFileRequest> __Marshaller_Garrolor_MTM_V1_DownloadReportFileRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.DownloadReportFileRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.DownloadReportFileResponse> __Marshaller_Garrolor_MTM_V1_DownloadReportFileResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.DownloadReportFileResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.InteractiveRequest> __Marshaller_Garrolor_MTM_V1_InteractiveRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.InteractiveRequest.Parser));
    /// <summary>
    /// InteractiveResponse is the reply type of three RPCs: RequestInteractive,
    /// StartSamplingPosition and EndSamplingPosition. All three share this single marshaller
    /// instance, so a change to how this type is parsed affects all of them.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.InteractiveResponse> __Marshaller_Garrolor_MTM_V1_InteractiveResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.InteractiveResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.InteractiveResultRequest> __Marshaller_Garrolor_MTM_V1_InteractiveResultRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.InteractiveResultRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.InteractiveResultResponse> __Marshaller_Garrolor_MTM_V1_InteractiveResultResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.InteractiveResultResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.PRGPreviewsRequest> __Marshaller_Garrolor_MTM_V1_PRGPreviewsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.PRGPreviewsRequest.Parser));
    /// <summary>
    /// PRGPreviewsResopnse is the reply type of the duplex GetPRGPreviews call, so this marshaller
    /// runs once for each reply message the server writes.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.PRGPreviewsResopnse> __Marshaller_Garrolor_MTM_V1_PRGPreviewsResopnse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.PRGPreviewsResopnse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.UploadImagePreviewsRequest> __Marshaller_Garrolor_MTM_V1_UploadImagePreviewsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.UploadImagePreviewsRequest.Parser));
    /// <summary>
    /// UploadImagePreviewsResopnse is sent once, after the client has finished its streamed upload.
    /// This marshaller therefore runs once per call, while the request marshaller above runs once
    /// per streamed message.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.UploadImagePreviewsResopnse> __Marshaller_Garrolor_MTM_V1_UploadImagePreviewsResopnse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.UploadImagePreviewsResopnse.Parser));
    /// <summary>
    /// GetPositionResponse carries the reply of ReadPositionStream, ReadPosition and
    /// ReadPositionInCurrentWorkOffset. All three reuse this marshaller, so the message layout is
    /// the same whichever of them a client calls.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetPositionResponse> __Marshaller_Garrolor_MTM_V1_GetPositionResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetPositionResponse.Parser));
    /// <summary>
    /// StartSamplingPositionRequest is the only request type among the three sampling calls;
    /// ReadSamplingPosition and EndSamplingPosition both take Empty.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.StartSamplingPositionRequest> __Marshaller_Garrolor_MTM_V1_StartSamplingPositionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.StartSamplingPositionRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.ReadSamplingPositionResponse> __Marshaller_Garrolor_MTM_V1_ReadSamplingPositionResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.ReadSamplingPositionResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetActiveWorkOffsetResponse> __Marshaller_Garrolor_MTM_V1_GetActiveWorkOffsetResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetActiveWorkOffsetResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetCalibrationResultResponse> __Marshaller_Garrolor_MTM_V1_GetCalibrationResultResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetCalibrationResultResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetWorkOffsetRequest> __Marshaller_Garrolor_MTM_V1_GetWorkOffsetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetWorkOffsetRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.GetWorkOffsetResponse> __Marshaller_Garrolor_MTM_V1_GetWorkOffsetResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.GetWorkOffsetResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.UpdateWorkOffsetRequest> __Marshaller_Garrolor_MTM_V1_UpdateWorkOffsetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.UpdateWorkOffsetRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.UpdateWorkOffsetResponse> __Marshaller_Garrolor_MTM_V1_UpdateWorkOffsetResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.UpdateWorkOffsetResponse.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.SetMainProgramRequest> __Marshaller_Garrolor_MTM_V1_SetMainProgramRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.SetMainProgramRequest.Parser));
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.SetMainProgramResponse> __Marshaller_Garrolor_MTM_V1_SetMainProgramResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.SetMainProgramResponse.Parser));
    /// <summary>
    /// LicenseInfoResponse is the last marshaller and serves only GetLicenseInfo. A new RPC that
    /// needs a new message type adds its marshaller in this block, so it is initialized before the
    /// Method fields that follow.
    /// </summary>
    static readonly grpc::Marshaller<global::Garrolor.MTM.V1.LicenseInfoResponse> __Marshaller_Garrolor_MTM_V1_LicenseInfoResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Garrolor.MTM.V1.LicenseInfoResponse.Parser));

    /// <summary>
    /// Each Method ties together a call kind, the service name, a method name and the two
    /// marshallers in one object. The client wrapper and BindService both reuse that object, so the
    /// two sides agree within this file. ServerStreaming here means one Empty request in and any
    /// number of GetMachineStatusResponse messages out, until the server handler's task completes.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetMachineStatusResponse> __Method_GetMachineStatus = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetMachineStatusResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "GetMachineStatus",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetMachineStatusResponse);

    /// <summary>
    /// Same shape as GetMachineStatus: one Empty request opens a stream of GetProgramStatusResponse
    /// messages. The client reads them from the call's ResponseStream until the stream ends or the
    /// call is cancelled.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetProgramStatusResponse> __Method_GetProgramStatus = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetProgramStatusResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "GetProgramStatus",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetProgramStatusResponse);

    /// <summary>
    /// ClientStreaming reverses the direction: the client writes any number of UploadFileRequest
    /// messages and receives a single UploadFileResponse. For that reason the client wrapper takes
    /// no request argument, and the messages are written through RequestStream instead.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.UploadFileRequest, global::Garrolor.MTM.V1.UploadFileResponse> __Method_UploadFile = new grpc::Method<global::Garrolor.MTM.V1.UploadFileRequest, global::Garrolor.MTM.V1.UploadFileResponse>(
        grpc::MethodType.ClientStreaming,
        __ServiceName,
        "UploadFile",
        __Marshaller_Garrolor_MTM_V1_UploadFileRequest,
        __Marshaller_Garrolor_MTM_V1_UploadFileResponse);

    /// <summary>
    /// DuplexStreaming lets both sides send message sequences independently over one call. This
    /// descriptor does not pair a GetJournalsRequest with a GetJournalsResponse; any such pairing
    /// is up to the handler.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.GetJournalsRequest, global::Garrolor.MTM.V1.GetJournalsResponse> __Method_GetJournals = new grpc::Method<global::Garrolor.MTM.V1.GetJournalsRequest, global::Garrolor.MTM.V1.GetJournalsResponse>(
        grpc::MethodType.DuplexStreaming,
        __ServiceName,
        "GetJournals",
        __Marshaller_Garrolor_MTM_V1_GetJournalsRequest,
        __Marshaller_Garrolor_MTM_V1_GetJournalsResponse);

    /// <summary>
    /// GetDFQFiles has the same duplex shape as GetJournals, with its own message types. Dispatch
    /// is by the method name string, so two descriptors with identical types would still reach
    /// different handlers.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.GetDFQFilesRequest, global::Garrolor.MTM.V1.GetDFQFilesResponse> __Method_GetDFQFiles = new grpc::Method<global::Garrolor.MTM.V1.GetDFQFilesRequest, global::Garrolor.MTM.V1.GetDFQFilesResponse>(
        grpc::MethodType.DuplexStreaming,
        __ServiceName,
        "GetDFQFiles",
        __Marshaller_Garrolor_MTM_V1_GetDFQFilesRequest,
        __Marshaller_Garrolor_MTM_V1_GetDFQFilesResponse);

    /// <summary>
    /// Unary means one request and one response. The client gets both a blocking wrapper and an
    /// async wrapper for unary calls, while the streaming kinds get only the async form.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.ReadMacroRequest, global::Garrolor.MTM.V1.ReadMacroResponse> __Method_ReadMacroVariable = new grpc::Method<global::Garrolor.MTM.V1.ReadMacroRequest, global::Garrolor.MTM.V1.ReadMacroResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadMacroVariable",
        __Marshaller_Garrolor_MTM_V1_ReadMacroRequest,
        __Marshaller_Garrolor_MTM_V1_ReadMacroResponse);

    /// <summary>
    /// Unary like ReadMacroVariable, but with its own request and response types, so read and write
    /// payloads can change independently.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.WriteMacroRequest, global::Garrolor.MTM.V1.WriteMacroResponse> __Method_WriteMacroVariable = new grpc::Method<global::Garrolor.MTM.V1.WriteMacroRequest, global::Garrolor.MTM.V1.WriteMacroResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "WriteMacroVariable",
        __Marshaller_Garrolor_MTM_V1_WriteMacroRequest,
        __Marshaller_Garrolor_MTM_V1_WriteMacroResponse);

    /// <summary>
    /// Empty as the request type means the call carries no input fields, yet the client still has
    /// to pass an Empty instance to the wrappers.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetCNCTypeResponse> __Method_GetCNCType = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetCNCTypeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetCNCType",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetCNCTypeResponse);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetCNCModelResponse> __Method_GetCNCModel = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetCNCModelResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetCNCModel",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetCNCModelResponse);

    /// <summary>
    /// GetVersion, GetCNCType and GetCNCModel share the same unary Empty-in shape and differ only
    /// in name and response type.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetVersionResponse> __Method_GetVersion = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetVersionResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetVersion",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetVersionResponse);

    /// <summary>
    /// The name string GetAxisInfo and the response type GetAxisResponse do not share a stem. Calls
    /// are routed by the string, so renaming the response class leaves the wire path as it is.
    /// Changing this string changes the full path that both ends must agree on.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetAxisResponse> __Method_GetAxisInfo = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetAxisResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetAxisInfo",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetAxisResponse);

    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetMachineConfigurationResponse> __Method_GetMachineConfiguration = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetMachineConfigurationResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetMachineConfiguration",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetMachineConfigurationResponse);

    /// <summary>
    /// The list call is unary, while fetching one report below is server streaming, so a client
    /// lists first in one call and then downloads in another.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetReportFileListResponse> __Method_GetReportFileList = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetReportFileListResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetReportFileList",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetReportFileListResponse);

    /// <summary>
    /// Server streaming with a real request: one DownloadReportFileRequest goes in, and a sequence
    /// of DownloadReportFileResponse messages comes out. The reply can therefore be split over many
    /// messages instead of one large one.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.DownloadReportFileRequest, global::Garrolor.MTM.V1.DownloadReportFileResponse> __Method_DownloadReportFile = new grpc::Method<global::Garrolor.MTM.V1.DownloadReportFileRequest, global::Garrolor.MTM.V1.DownloadReportFileResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "DownloadReportFile",
        __Marshaller_Garrolor_MTM_V1_DownloadReportFileRequest,
        __Marshaller_Garrolor_MTM_V1_DownloadReportFileResponse);

    /// <summary>
    /// RequestInteractive and GetInteractiveResult are separate unary calls, and nothing in this
    /// file links them. Any link between a result and an earlier request must come from the message
    /// fields or from the server implementation.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.InteractiveRequest, global::Garrolor.MTM.V1.InteractiveResponse> __Method_RequestInteractive = new grpc::Method<global::Garrolor.MTM.V1.InteractiveRequest, global::Garrolor.MTM.V1.InteractiveResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RequestInteractive",
        __Marshaller_Garrolor_MTM_V1_InteractiveRequest,
        __Marshaller_Garrolor_MTM_V1_InteractiveResponse);

    static readonly grpc::Method<global::Garrolor.MTM.V1.InteractiveResultRequest, global::Garrolor.MTM.V1.InteractiveResultResponse> __Method_GetInteractiveResult = new grpc::Method<global::Garrolor.MTM.V1.InteractiveResultRequest, global::Garrolor.MTM.V1.InteractiveResultResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetInteractiveResult",
        __Marshaller_Garrolor_MTM_V1_InteractiveResultRequest,
        __Marshaller_Garrolor_MTM_V1_InteractiveResultResponse);

    /// <summary>
    /// GetPRGPreviews is the third duplex method. Its reply type PRGPreviewsResopnse is used by no
    /// other method.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.PRGPreviewsRequest, global::Garrolor.MTM.V1.PRGPreviewsResopnse> __Method_GetPRGPreviews = new grpc::Method<global::Garrolor.MTM.V1.PRGPreviewsRequest, global::Garrolor.MTM.V1.PRGPreviewsResopnse>(
        grpc::MethodType.DuplexStreaming,
        __ServiceName,
        "GetPRGPreviews",
        __Marshaller_Garrolor_MTM_V1_PRGPreviewsRequest,
        __Marshaller_Garrolor_MTM_V1_PRGPreviewsResopnse);

    /// <summary>
    /// Client streaming like UploadFile: many UploadImagePreviewsRequest messages go in, and one
    /// UploadImagePreviewsResopnse comes out.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.UploadImagePreviewsRequest, global::Garrolor.MTM.V1.UploadImagePreviewsResopnse> __Method_UploadImagePreviews = new grpc::Method<global::Garrolor.MTM.V1.UploadImagePreviewsRequest, global::Garrolor.MTM.V1.UploadImagePreviewsResopnse>(
        grpc::MethodType.ClientStreaming,
        __ServiceName,
        "UploadImagePreviews",
        __Marshaller_Garrolor_MTM_V1_UploadImagePreviewsRequest,
        __Marshaller_Garrolor_MTM_V1_UploadImagePreviewsResopnse);

    /// <summary>
    /// ReadPositionStream, ReadPosition and ReadPositionInCurrentWorkOffset all take Empty and
    /// return GetPositionResponse. Only the method name and the call kind differ, so the server
    /// handler decides what each one returns. This one is server streaming and keeps delivering
    /// positions for as long as its handler writes them.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetPositionResponse> __Method_ReadPositionStream = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetPositionResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "ReadPositionStream",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetPositionResponse);

    /// <summary>
    /// Unary counterpart of ReadPositionStream, returning one GetPositionResponse per call.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetPositionResponse> __Method_ReadPosition = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetPositionResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadPosition",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetPositionResponse);

    /// <summary>
    /// Same types and call kind as ReadPosition; the handler chosen by this name decides how its
    /// returned position is computed.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetPositionResponse> __Method_ReadPositionInCurrentWorkOffset = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetPositionResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadPositionInCurrentWorkOffset",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetPositionResponse);

    /// <summary>
    /// StartSamplingPosition, ReadSamplingPosition and EndSamplingPosition are three independent
    /// unary calls. This file enforces no order between them, so any sequencing rule lives in the
    /// server implementation.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.StartSamplingPositionRequest, global::Garrolor.MTM.V1.InteractiveResponse> __Method_StartSamplingPosition = new grpc::Method<global::Garrolor.MTM.V1.StartSamplingPositionRequest, global::Garrolor.MTM.V1.InteractiveResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StartSamplingPosition",
        __Marshaller_Garrolor_MTM_V1_StartSamplingPositionRequest,
        __Marshaller_Garrolor_MTM_V1_InteractiveResponse);

    /// <summary>
    /// Takes Empty and returns ReadSamplingPositionResponse, the only response type used by none of
    /// the other calls.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.ReadSamplingPositionResponse> __Method_ReadSamplingPosition = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.ReadSamplingPositionResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReadSamplingPosition",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_ReadSamplingPositionResponse);

    /// <summary>
    /// Takes Empty and replies with the shared InteractiveResponse, the same type
    /// StartSamplingPosition returns.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.InteractiveResponse> __Method_EndSamplingPosition = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.InteractiveResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "EndSamplingPosition",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_InteractiveResponse);

    /// <summary>
    /// GetActiveWorkOffset takes Empty, while GetWorkOffset below takes a GetWorkOffsetRequest, so
    /// only the latter carries caller input.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetActiveWorkOffsetResponse> __Method_GetActiveWorkOffset = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetActiveWorkOffsetResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetActiveWorkOffset",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetActiveWorkOffsetResponse);

    /// <summary>
    /// Unary with an Empty request; the reply depends only on what the server handler returns.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetCalibrationResultResponse> __Method_GetCalibrationResult = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetCalibrationResultResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetCalibrationResult",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_GetCalibrationResultResponse);

    static readonly grpc::Method<global::Garrolor.MTM.V1.GetWorkOffsetRequest, global::Garrolor.MTM.V1.GetWorkOffsetResponse> __Method_GetWorkOffset = new grpc::Method<global::Garrolor.MTM.V1.GetWorkOffsetRequest, global::Garrolor.MTM.V1.GetWorkOffsetResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetWorkOffset",
        __Marshaller_Garrolor_MTM_V1_GetWorkOffsetRequest,
        __Marshaller_Garrolor_MTM_V1_GetWorkOffsetResponse);

    /// <summary>
    /// UpdateWorkOffset is the one work-offset call that sends changes, and its reply type is
    /// separate from the read calls' types.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.UpdateWorkOffsetRequest, global::Garrolor.MTM.V1.UpdateWorkOffsetResponse> __Method_UpdateWorkOffset = new grpc::Method<global::Garrolor.MTM.V1.UpdateWorkOffsetRequest, global::Garrolor.MTM.V1.UpdateWorkOffsetResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateWorkOffset",
        __Marshaller_Garrolor_MTM_V1_UpdateWorkOffsetRequest,
        __Marshaller_Garrolor_MTM_V1_UpdateWorkOffsetResponse);

    /// <summary>
    /// Unary call with its own request and response types; nothing else in the service uses
    /// SetMainProgramRequest.
    /// </summary>
    static readonly grpc::Method<global::Garrolor.MTM.V1.SetMainProgramRequest, global::Garrolor.MTM.V1.SetMainProgramResponse> __Method_SetMainProgram = new grpc::Method<global::Garrolor.MTM.V1.SetMainProgramRequest, global::Garrolor.MTM.V1.SetMainProgramResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetMainProgram",
        __Marshaller_Garrolor_MTM_V1_SetMainProgramRequest,
        __Marshaller_Garrolor_MTM_V1_SetMainProgramResponse);

    /// <summary>
    /// Last of the 30 descriptors. Both BindService overloads register them in the order they
    /// appear here.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.LicenseInfoResponse> __Method_GetLicenseInfo = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.LicenseInfoResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetLicenseInfo",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_Garrolor_MTM_V1_LicenseInfoResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Returns the first entry of the Services list in MtmV1Reflection's file descriptor. This
      // property describes MTMService only while that service sits at index 0 there. If another
      // service came first, this property would return that one without any build error.
      get { return global::Garrolor.MTM.V1.MtmV1Reflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of MTMService</summary>
    [grpc::BindServiceMethod(typeof(MTMService), "BindService")]
    public abstract partial class MTMServiceBase
    {
      /// <summary>
      /// Default handler: every method of this base class throws RpcException with
      /// StatusCode.Unimplemented, and the server reports that status to the client. A concrete
      /// service derives from MTMServiceBase and overrides only the calls it supports. The class
      /// attribute points hosting frameworks at BindService for registration. The exception is
      /// thrown directly rather than returned as a faulted task.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task GetMachineStatus(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::IServerStreamWriter<global::Garrolor.MTM.V1.GetMachineStatusResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Server-streaming handlers receive the single request plus an IServerStreamWriter. An
      /// override writes each GetProgramStatusResponse with WriteAsync and ends the stream by
      /// completing its Task.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task GetProgramStatus(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::IServerStreamWriter<global::Garrolor.MTM.V1.GetProgramStatusResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Client-streaming handlers get no request object. An override reads UploadFileRequest
      /// messages from requestStream with MoveNext until it returns false, then returns the single
      /// UploadFileResponse.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.UploadFileResponse> UploadFile(grpc::IAsyncStreamReader<global::Garrolor.MTM.V1.UploadFileRequest> requestStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Duplex handlers get both a reader and a writer, and may read and write in any
      /// interleaving. The response stream closes when the returned Task finishes.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task GetJournals(grpc::IAsyncStreamReader<global::Garrolor.MTM.V1.GetJournalsRequest> requestStream, grpc::IServerStreamWriter<global::Garrolor.MTM.V1.GetJournalsResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Same duplex handler shape as GetJournals, typed for GetDFQFilesRequest and
      /// GetDFQFilesResponse.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task GetDFQFiles(grpc::IAsyncStreamReader<global::Garrolor.MTM.V1.GetDFQFilesRequest> requestStream, grpc::IServerStreamWriter<global::Garrolor.MTM.V1.GetDFQFilesResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Unary handlers receive the request and return the response through the Task. The
      /// ServerCallContext gives access to the deadline, cancellation and request headers.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.ReadMacroResponse> ReadMacroVariable(global::Garrolor.MTM.V1.ReadMacroRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Unary override point for the write call; until it is overridden, a client calling it gets
      /// an Unimplemented RpcException.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.WriteMacroResponse> WriteMacroVariable(global::Garrolor.MTM.V1.WriteMacroRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetCNCTypeResponse> GetCNCType(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetCNCModelResponse> GetCNCModel(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetVersionResponse> GetVersion(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetAxisResponse> GetAxisInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetMachineConfigurationResponse> GetMachineConfiguration(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetReportFileListResponse> GetReportFileList(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// DownloadReportFile is the only server-streaming handler here with a non-Empty request, so
      /// an override has both request fields and a writer.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task DownloadReportFile(global::Garrolor.MTM.V1.DownloadReportFileRequest request, grpc::IServerStreamWriter<global::Garrolor.MTM.V1.DownloadReportFileResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.InteractiveResponse> RequestInteractive(global::Garrolor.MTM.V1.InteractiveRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.InteractiveResultResponse> GetInteractiveResult(global::Garrolor.MTM.V1.InteractiveResultRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Follows the duplex handler shape of GetJournals.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task GetPRGPreviews(grpc::IAsyncStreamReader<global::Garrolor.MTM.V1.PRGPreviewsRequest> requestStream, grpc::IServerStreamWriter<global::Garrolor.MTM.V1.PRGPreviewsResopnse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Follows the client-streaming handler shape of UploadFile and returns one
      /// UploadImagePreviewsResopnse.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.UploadImagePreviewsResopnse> UploadImagePreviews(grpc::IAsyncStreamReader<global::Garrolor.MTM.V1.UploadImagePreviewsRequest> requestStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Writes GetPositionResponse messages to responseStream. The context's CancellationToken is
      /// signalled when the client cancels or the deadline passes, which tells an override to stop
      /// writing.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task ReadPositionStream(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::IServerStreamWriter<global::Garrolor.MTM.V1.GetPositionResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetPositionResponse> ReadPosition(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetPositionResponse> ReadPositionInCurrentWorkOffset(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// The three sampling handlers are independent overrides. An implementation that needs them
      /// called in order has to track that itself.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.InteractiveResponse> StartSamplingPosition(global::Garrolor.MTM.V1.StartSamplingPositionRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.ReadSamplingPositionResponse> ReadSamplingPosition(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.InteractiveResponse> EndSamplingPosition(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetActiveWorkOffsetResponse> GetActiveWorkOffset(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetCalibrationResultResponse> GetCalibrationResult(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.GetWorkOffsetResponse> GetWorkOffset(global::Garrolor.MTM.V1.GetWorkOffsetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override point for the work-offset update. Its result reaches the client only as the
      /// returned response or as a thrown status.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.UpdateWorkOffsetResponse> UpdateWorkOffset(global::Garrolor.MTM.V1.UpdateWorkOffsetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.SetMainProgramResponse> SetMainProgram(global::Garrolor.MTM.V1.SetMainProgramRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Last default handler. A service that overrides none of these still binds, and answers
      /// every call with Unimplemented.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Garrolor.MTM.V1.LicenseInfoResponse> GetLicenseInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for MTMService</summary>
    public partial class MTMServiceClient : grpc::ClientBase<MTMServiceClient>
    {
      /// <summary>Creates a new client for MTMService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public MTMServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for MTMService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public MTMServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected MTMServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected MTMServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Every client call has two overloads. This one packs the optional headers, deadline and
      /// cancellation token into CallOptions and forwards them, and the CallOptions overload does
      /// the work. With the defaults, headers are null, no deadline is set and the token never
      /// cancels. Both overloads are virtual, so a test double built with the protected
      /// parameterless constructor can override either.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Garrolor.MTM.V1.GetMachineStatusResponse> GetMachineStatus(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetMachineStatus(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::Garrolor.MTM.V1.GetMachineStatusResponse> GetMachineStatus(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        // Starts the call through CallInvoker with a null host, which leaves the target to the
        // channel. The returned AsyncServerStreamingCall exposes ResponseStream for reading
        // GetMachineStatusResponse messages. Disposing the call cancels it if it has not finished.
        return CallInvoker.AsyncServerStreamingCall(__Method_GetMachineStatus, null, options, request);
      }

      public virtual grpc::AsyncServerStreamingCall<global::Garrolor.MTM.V1.GetProgramStatusResponse> GetProgramStatus(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetProgramStatus(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::Garrolor.MTM.V1.GetProgramStatusResponse> GetProgramStatus(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        // Same start as GetMachineStatus. Each call opens its own stream, so two calls receive two
        // independent sequences.
        return CallInvoker.AsyncServerStreamingCall(__Method_GetProgramStatus, null, options, request);
      }

      /// <summary>
      /// Client-streaming wrappers take no request argument; the caller writes UploadFileRequest
      /// messages to RequestStream of the returned call.
      /// </summary>
      public virtual grpc::AsyncClientStreamingCall<global::Garrolor.MTM.V1.UploadFileRequest, global::Garrolor.MTM.V1.UploadFileResponse> UploadFile(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UploadFile(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncClientStreamingCall<global::Garrolor.MTM.V1.UploadFileRequest, global::Garrolor.MTM.V1.UploadFileResponse> UploadFile(grpc::CallOptions options)
      {
        // After the last write, the caller calls RequestStream.CompleteAsync so the server's
        // reader sees the end of the stream, then awaits ResponseAsync for the single
        // UploadFileResponse. A server that reads until the end of the stream waits for that
        // completion.
        return CallInvoker.AsyncClientStreamingCall(__Method_UploadFile, null, options);
      }

      public virtual grpc::AsyncDuplexStreamingCall<global::Garrolor.MTM.V1.GetJournalsRequest, global::Garrolor.MTM.V1.GetJournalsResponse> GetJournals(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetJournals(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncDuplexStreamingCall<global::Garrolor.MTM.V1.GetJournalsRequest, global::Garrolor.MTM.V1.GetJournalsResponse> GetJournals(grpc::CallOptions options)
      {
        // Returns an AsyncDuplexStreamingCall holding both RequestStream and ResponseStream. The
        // two can be used at the same time, for example one task writing GetJournalsRequest
        // messages while another reads GetJournalsResponse messages.
        return CallInvoker.AsyncDuplexStreamingCall(__Method_GetJournals, null, options);
      }

      public virtual grpc::AsyncDuplexStreamingCall<global::Garrolor.MTM.V1.GetDFQFilesRequest, global::Garrolor.MTM.V1.GetDFQFilesResponse> GetDFQFiles(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetDFQFiles(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncDuplexStreamingCall<global::Garrolor.MTM.V1.GetDFQFilesRequest, global::Garrolor.MTM.V1.GetDFQFilesResponse> GetDFQFiles(grpc::CallOptions options)
      {
        // Same duplex usage as GetJournals; the caller completes RequestStream when it has no more
        // GetDFQFilesRequest messages to send.
        return CallInvoker.AsyncDuplexStreamingCall(__Method_GetDFQFiles, null, options);
      }

      /// <summary>
      /// Each unary call gets four methods: a blocking pair and an async pair, each pair split into
      /// the convenience overload and the CallOptions overload.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.ReadMacroResponse ReadMacroVariable(global::Garrolor.MTM.V1.ReadMacroRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadMacroVariable(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.ReadMacroResponse ReadMacroVariable(global::Garrolor.MTM.V1.ReadMacroRequest request, grpc::CallOptions options)
      {
        // BlockingUnaryCall holds the calling thread until the ReadMacroResponse arrives. It
        // throws RpcException if the call ends with a non-OK status, such as Unimplemented from a
        // server that did not override ReadMacroVariable.
        return CallInvoker.BlockingUnaryCall(__Method_ReadMacroVariable, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.ReadMacroResponse> ReadMacroVariableAsync(global::Garrolor.MTM.V1.ReadMacroRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadMacroVariableAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.ReadMacroResponse> ReadMacroVariableAsync(global::Garrolor.MTM.V1.ReadMacroRequest request, grpc::CallOptions options)
      {
        // Returns an AsyncUnaryCall at once. Awaiting it, or its ResponseAsync, yields the
        // ReadMacroResponse, and a non-OK status surfaces as RpcException at that await.
        return CallInvoker.AsyncUnaryCall(__Method_ReadMacroVariable, null, options, request);
      }

      public virtual global::Garrolor.MTM.V1.WriteMacroResponse WriteMacroVariable(global::Garrolor.MTM.V1.WriteMacroRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteMacroVariable(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.WriteMacroResponse WriteMacroVariable(global::Garrolor.MTM.V1.WriteMacroRequest request, grpc::CallOptions options)
      {
        // Same blocking pattern as ReadMacroVariable; a deadline, if given, limits how long the
        // thread can be held.
        return CallInvoker.BlockingUnaryCall(__Method_WriteMacroVariable, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.WriteMacroResponse> WriteMacroVariableAsync(global::Garrolor.MTM.V1.WriteMacroRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WriteMacroVariableAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.WriteMacroResponse> WriteMacroVariableAsync(global::Garrolor.MTM.V1.WriteMacroRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_WriteMacroVariable, null, options, request);
      }

      /// <summary>
      /// The request must be an Empty instance, such as new Empty(), even though it carries no
      /// fields. A null would be handed to __Helper_SerializeMessage, where it fails the
      /// IBufferMessage test and goes on to ToByteArray.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.GetCNCTypeResponse GetCNCType(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCNCType(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetCNCTypeResponse GetCNCType(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetCNCType, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetCNCTypeResponse> GetCNCTypeAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCNCTypeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetCNCTypeResponse> GetCNCTypeAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetCNCType, null, options, request);
      }

      /// <summary>
      /// Blocking read of GetCNCModelResponse, built the same way as GetCNCType, with its own
      /// Method descriptor.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.GetCNCModelResponse GetCNCModel(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCNCModel(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetCNCModelResponse GetCNCModel(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetCNCModel, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetCNCModelResponse> GetCNCModelAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCNCModelAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetCNCModelResponse> GetCNCModelAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetCNCModel, null, options, request);
      }

      /// <summary>
      /// Blocking unary wrapper; GetVersionAsync below is the awaitable form of the same RPC.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.GetVersionResponse GetVersion(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetVersion(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetVersionResponse GetVersion(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetVersion, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetVersionResponse> GetVersionAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetVersionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetVersionResponse> GetVersionAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetVersion, null, options, request);
      }

      /// <summary>
      /// The client method keeps the RPC name GetAxisInfo, while the result type is
      /// GetAxisResponse.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.GetAxisResponse GetAxisInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAxisInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetAxisResponse GetAxisInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetAxisInfo, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetAxisResponse> GetAxisInfoAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAxisInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetAxisResponse> GetAxisInfoAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetAxisInfo, null, options, request);
      }

      /// <summary>
      /// Blocking unary wrapper for GetMachineConfiguration that forwards through the CallOptions
      /// overload.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.GetMachineConfigurationResponse GetMachineConfiguration(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetMachineConfiguration(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetMachineConfigurationResponse GetMachineConfiguration(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetMachineConfiguration, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetMachineConfigurationResponse> GetMachineConfigurationAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetMachineConfigurationAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetMachineConfigurationResponse> GetMachineConfigurationAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetMachineConfiguration, null, options, request);
      }

      /// <summary>
      /// Returns the whole list in one GetReportFileListResponse, unlike DownloadReportFile, which
      /// streams.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.GetReportFileListResponse GetReportFileList(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetReportFileList(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetReportFileListResponse GetReportFileList(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetReportFileList, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetReportFileListResponse> GetReportFileListAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetReportFileListAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetReportFileListResponse> GetReportFileListAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetReportFileList, null, options, request);
      }

      /// <summary>
      /// The DownloadReportFileRequest is sent once when the call starts.
      /// DownloadReportFileResponse messages are then read one at a time with
      /// ResponseStream.MoveNext until it returns false.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Garrolor.MTM.V1.DownloadReportFileResponse> DownloadReportFile(global::Garrolor.MTM.V1.DownloadReportFileRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DownloadReportFile(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::Garrolor.MTM.V1.DownloadReportFileResponse> DownloadReportFile(global::Garrolor.MTM.V1.DownloadReportFileRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_DownloadReportFile, null, options, request);
      }

      /// <summary>
      /// Returns the shared InteractiveResponse type, so handling code for that reply can serve
      /// this call as well as the two sampling calls that return it.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.InteractiveResponse RequestInteractive(global::Garrolor.MTM.V1.InteractiveRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RequestInteractive(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.InteractiveResponse RequestInteractive(global::Garrolor.MTM.V1.InteractiveRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_RequestInteractive, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.InteractiveResponse> RequestInteractiveAsync(global::Garrolor.MTM.V1.InteractiveRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RequestInteractiveAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.InteractiveResponse> RequestInteractiveAsync(global::Garrolor.MTM.V1.InteractiveRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_RequestInteractive, null, options, request);
      }

      /// <summary>
      /// A separate unary call from RequestInteractive; the client passes whatever
      /// InteractiveResultRequest fields the server expects.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.InteractiveResultResponse GetInteractiveResult(global::Garrolor.MTM.V1.InteractiveResultRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetInteractiveResult(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.InteractiveResultResponse GetInteractiveResult(global::Garrolor.MTM.V1.InteractiveResultRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetInteractiveResult, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.InteractiveResultResponse> GetInteractiveResultAsync(global::Garrolor.MTM.V1.InteractiveResultRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetInteractiveResultAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.InteractiveResultResponse> GetInteractiveResultAsync(global::Garrolor.MTM.V1.InteractiveResultRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetInteractiveResult, null, options, request);
      }

      /// <summary>
      /// Duplex wrapper for GetPRGPreviews, used like GetJournals: PRGPreviewsRequest messages are
      /// written and PRGPreviewsResopnse messages are read.
      /// </summary>
      public virtual grpc::AsyncDuplexStreamingCall<global::Garrolor.MTM.V1.PRGPreviewsRequest, global::Garrolor.MTM.V1.PRGPreviewsResopnse> GetPRGPreviews(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetPRGPreviews(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncDuplexStreamingCall<global::Garrolor.MTM.V1.PRGPreviewsRequest, global::Garrolor.MTM.V1.PRGPreviewsResopnse> GetPRGPreviews(grpc::CallOptions options)
      {
        return CallInvoker.AsyncDuplexStreamingCall(__Method_GetPRGPreviews, null, options);
      }

      /// <summary>
      /// Client-streaming wrapper. As with UploadFile, completing RequestStream tells the server
      /// the upload has ended.
      /// </summary>
      public virtual grpc::AsyncClientStreamingCall<global::Garrolor.MTM.V1.UploadImagePreviewsRequest, global::Garrolor.MTM.V1.UploadImagePreviewsResopnse> UploadImagePreviews(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UploadImagePreviews(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncClientStreamingCall<global::Garrolor.MTM.V1.UploadImagePreviewsRequest, global::Garrolor.MTM.V1.UploadImagePreviewsResopnse> UploadImagePreviews(grpc::CallOptions options)
      {
        return CallInvoker.AsyncClientStreamingCall(__Method_UploadImagePreviews, null, options);
      }

      /// <summary>
      /// Server-streaming position feed. The cancellation token passed here, or disposing the
      /// returned call, is how the client stops a stream the server keeps open.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Garrolor.MTM.V1.GetPositionResponse> ReadPositionStream(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadPositionStream(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::Garrolor.MTM.V1.GetPositionResponse> ReadPositionStream(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_ReadPositionStream, null, options, request);
      }

      /// <summary>
      /// Blocking single read of GetPositionResponse; ReadPositionAsync below is the non-blocking
      /// form of the same RPC.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.GetPositionResponse ReadPosition(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadPosition(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetPositionResponse ReadPosition(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ReadPosition, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetPositionResponse> ReadPositionAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadPositionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetPositionResponse> ReadPositionAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadPosition, null, options, request);
      }

      /// <summary>
      /// Same message types as ReadPosition but a different method name, so it reaches a different
      /// server handler.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.GetPositionResponse ReadPositionInCurrentWorkOffset(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadPositionInCurrentWorkOffset(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetPositionResponse ReadPositionInCurrentWorkOffset(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ReadPositionInCurrentWorkOffset, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetPositionResponse> ReadPositionInCurrentWorkOffsetAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadPositionInCurrentWorkOffsetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetPositionResponse> ReadPositionInCurrentWorkOffsetAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadPositionInCurrentWorkOffset, null, options, request);
      }

      /// <summary>
      /// Returns InteractiveResponse, the same type as RequestInteractive and EndSamplingPosition.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.InteractiveResponse StartSamplingPosition(global::Garrolor.MTM.V1.StartSamplingPositionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartSamplingPosition(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.InteractiveResponse StartSamplingPosition(global::Garrolor.MTM.V1.StartSamplingPositionRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_StartSamplingPosition, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.InteractiveResponse> StartSamplingPositionAsync(global::Garrolor.MTM.V1.StartSamplingPositionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartSamplingPositionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.InteractiveResponse> StartSamplingPositionAsync(global::Garrolor.MTM.V1.StartSamplingPositionRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StartSamplingPosition, null, options, request);
      }

      /// <summary>
      /// Takes Empty and returns ReadSamplingPositionResponse. Like every unary wrapper, it blocks
      /// until the reply, the deadline or cancellation.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.ReadSamplingPositionResponse ReadSamplingPosition(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadSamplingPosition(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.ReadSamplingPositionResponse ReadSamplingPosition(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ReadSamplingPosition, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.ReadSamplingPositionResponse> ReadSamplingPositionAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReadSamplingPositionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.ReadSamplingPositionResponse> ReadSamplingPositionAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ReadSamplingPosition, null, options, request);
      }

      /// <summary>
      /// Mirrors StartSamplingPosition's return type; the client gets no hint from this code about
      /// whether a start call came first.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.InteractiveResponse EndSamplingPosition(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return EndSamplingPosition(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.InteractiveResponse EndSamplingPosition(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_EndSamplingPosition, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.InteractiveResponse> EndSamplingPositionAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return EndSamplingPositionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.InteractiveResponse> EndSamplingPositionAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_EndSamplingPosition, null, options, request);
      }

      /// <summary>
      /// Blocking call; the async overloads use the same CallOptions forwarding as every other
      /// unary call here.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.GetActiveWorkOffsetResponse GetActiveWorkOffset(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetActiveWorkOffset(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetActiveWorkOffsetResponse GetActiveWorkOffset(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetActiveWorkOffset, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetActiveWorkOffsetResponse> GetActiveWorkOffsetAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetActiveWorkOffsetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetActiveWorkOffsetResponse> GetActiveWorkOffsetAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetActiveWorkOffset, null, options, request);
      }

      public virtual global::Garrolor.MTM.V1.GetCalibrationResultResponse GetCalibrationResult(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCalibrationResult(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetCalibrationResultResponse GetCalibrationResult(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetCalibrationResult, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetCalibrationResultResponse> GetCalibrationResultAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCalibrationResultAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetCalibrationResultResponse> GetCalibrationResultAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetCalibrationResult, null, options, request);
      }

      /// <summary>
      /// Sends a GetWorkOffsetRequest and blocks for the GetWorkOffsetResponse, failing with
      /// RpcException on a non-OK status.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.GetWorkOffsetResponse GetWorkOffset(global::Garrolor.MTM.V1.GetWorkOffsetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetWorkOffset(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.GetWorkOffsetResponse GetWorkOffset(global::Garrolor.MTM.V1.GetWorkOffsetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetWorkOffset, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetWorkOffsetResponse> GetWorkOffsetAsync(global::Garrolor.MTM.V1.GetWorkOffsetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetWorkOffsetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.GetWorkOffsetResponse> GetWorkOffsetAsync(global::Garrolor.MTM.V1.GetWorkOffsetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetWorkOffset, null, options, request);
      }

      /// <summary>
      /// On a deadline or cancellation the client gets RpcException. That alone does not show
      /// whether the server had already applied the update.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.UpdateWorkOffsetResponse UpdateWorkOffset(global::Garrolor.MTM.V1.UpdateWorkOffsetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateWorkOffset(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.UpdateWorkOffsetResponse UpdateWorkOffset(global::Garrolor.MTM.V1.UpdateWorkOffsetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_UpdateWorkOffset, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.UpdateWorkOffsetResponse> UpdateWorkOffsetAsync(global::Garrolor.MTM.V1.UpdateWorkOffsetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateWorkOffsetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.UpdateWorkOffsetResponse> UpdateWorkOffsetAsync(global::Garrolor.MTM.V1.UpdateWorkOffsetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_UpdateWorkOffset, null, options, request);
      }

      /// <summary>
      /// Unary wrapper; as with UpdateWorkOffset, a deadline or cancellation error on the client
      /// does not show whether the server acted on the request.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.SetMainProgramResponse SetMainProgram(global::Garrolor.MTM.V1.SetMainProgramRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetMainProgram(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.SetMainProgramResponse SetMainProgram(global::Garrolor.MTM.V1.SetMainProgramRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetMainProgram, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.SetMainProgramResponse> SetMainProgramAsync(global::Garrolor.MTM.V1.SetMainProgramRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetMainProgramAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.SetMainProgramResponse> SetMainProgramAsync(global::Garrolor.MTM.V1.SetMainProgramRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetMainProgram, null, options, request);
      }

      /// <summary>
      /// Blocking unary wrapper for GetLicenseInfo with an Empty request.
      /// </summary>
      public virtual global::Garrolor.MTM.V1.LicenseInfoResponse GetLicenseInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetLicenseInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Garrolor.MTM.V1.LicenseInfoResponse GetLicenseInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetLicenseInfo, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.LicenseInfoResponse> GetLicenseInfoAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetLicenseInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Last wrapper. A new RPC needs a Method field above, wrappers here and a line in each
      /// BindService.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Garrolor.MTM.V1.LicenseInfoResponse> GetLicenseInfoAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetLicenseInfo, null, options, request);
      }

      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override MTMServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase<MTMServiceClient> calls this when it needs a copy with a changed
        // configuration, for example through WithHost. The copy keeps the concrete client type and
        // all its wrappers.
        return new MTMServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(MTMServiceBase serviceImpl)
    {
      // Builds a ServerServiceDefinition by registering each of the 30 Method descriptors with the
      // matching MTMServiceBase method. Each method group becomes a handler delegate shaped for
      // that call kind. Every method is registered, so calls left without an override still
      // resolve and answer Unimplemented. serviceImpl must not be null here, because turning a
      // method group on a null reference into a delegate throws.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetMachineStatus, serviceImpl.GetMachineStatus)
          .AddMethod(__Method_GetProgramStatus, serviceImpl.GetProgramStatus)
          .AddMethod(__Method_UploadFile, serviceImpl.UploadFile)
          .AddMethod(__Method_GetJournals, serviceImpl.GetJournals)
          .AddMethod(__Method_GetDFQFiles, serviceImpl.GetDFQFiles)
          .AddMethod(__Method_ReadMacroVariable, serviceImpl.ReadMacroVariable)
          .AddMethod(__Method_WriteMacroVariable, serviceImpl.WriteMacroVariable)
          .AddMethod(__Method_GetCNCType, serviceImpl.GetCNCType)
          .AddMethod(__Method_GetCNCModel, serviceImpl.GetCNCModel)
          .AddMethod(__Method_GetVersion, serviceImpl.GetVersion)
          .AddMethod(__Method_GetAxisInfo, serviceImpl.GetAxisInfo)
          .AddMethod(__Method_GetMachineConfiguration, serviceImpl.GetMachineConfiguration)
          .AddMethod(__Method_GetReportFileList, serviceImpl.GetReportFileList)
          .AddMethod(__Method_DownloadReportFile, serviceImpl.DownloadReportFile)
          .AddMethod(__Method_RequestInteractive, serviceImpl.RequestInteractive)
          .AddMethod(__Method_GetInteractiveResult, serviceImpl.GetInteractiveResult)
          .AddMethod(__Method_GetPRGPreviews, serviceImpl.GetPRGPreviews)
          .AddMethod(__Method_UploadImagePreviews, serviceImpl.UploadImagePreviews)
          .AddMethod(__Method_ReadPositionStream, serviceImpl.ReadPositionStream)
          .AddMethod(__Method_ReadPosition, serviceImpl.ReadPosition)
          .AddMethod(__Method_ReadPositionInCurrentWorkOffset, serviceImpl.ReadPositionInCurrentWorkOffset)
          .AddMethod(__Method_StartSamplingPosition, serviceImpl.StartSamplingPosition)
          .AddMethod(__Method_ReadSamplingPosition, serviceImpl.ReadSamplingPosition)
          .AddMethod(__Method_EndSamplingPosition, serviceImpl.EndSamplingPosition)
          .AddMethod(__Method_GetActiveWorkOffset, serviceImpl.GetActiveWorkOffset)
          .AddMethod(__Method_GetCalibrationResult, serviceImpl.GetCalibrationResult)
          .AddMethod(__Method_GetWorkOffset, serviceImpl.GetWorkOffset)
          .AddMethod(__Method_UpdateWorkOffset, serviceImpl.UpdateWorkOffset)
          .AddMethod(__Method_SetMainProgram, serviceImpl.SetMainProgram)
          .AddMethod(__Method_GetLicenseInfo, serviceImpl.GetLicenseInfo).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, MTMServiceBase serviceImpl)
    {
      // Overload for binders that supply their own AddMethod, such as a hosting framework reached
      // through the attribute on MTMServiceBase. When serviceImpl is null, each method is added
      // with a null handler, which registers the descriptors without an implementation. The
      // explicit delegate types select the AddMethod overload for each call kind.
      serviceBinder.AddMethod(__Method_GetMachineStatus, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetMachineStatusResponse>(serviceImpl.GetMachineStatus));
      serviceBinder.AddMethod(__Method_GetProgramStatus, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetProgramStatusResponse>(serviceImpl.GetProgramStatus));
      // Nothing in the types ties this ClientStreamingServerMethod to the MethodType inside
      // __Method_UploadFile. Changing one without the other still compiles, but the descriptor and
      // the handler shape then disagree.
      serviceBinder.AddMethod(__Method_UploadFile, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Garrolor.MTM.V1.UploadFileRequest, global::Garrolor.MTM.V1.UploadFileResponse>(serviceImpl.UploadFile));
      // The duplex delegate takes reader, writer and context, matching the GetJournals override
      // signature in MTMServiceBase.
      serviceBinder.AddMethod(__Method_GetJournals, serviceImpl == null ? null : new grpc::DuplexStreamingServerMethod<global::Garrolor.MTM.V1.GetJournalsRequest, global::Garrolor.MTM.V1.GetJournalsResponse>(serviceImpl.GetJournals));
      serviceBinder.AddMethod(__Method_GetDFQFiles, serviceImpl == null ? null : new grpc::DuplexStreamingServerMethod<global::Garrolor.MTM.V1.GetDFQFilesRequest, global::Garrolor.MTM.V1.GetDFQFilesResponse>(serviceImpl.GetDFQFiles));
      // UnaryServerMethod handlers take the request and ServerCallContext and return a Task of the
      // response, matching the unary overrides in MTMServiceBase.
      serviceBinder.AddMethod(__Method_ReadMacroVariable, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Garrolor.MTM.V1.ReadMacroRequest, global::Garrolor.MTM.V1.ReadMacroResponse>(serviceImpl.ReadMacroVariable));
      serviceBinder.AddMethod(__Method_WriteMacroVariable, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Garrolor.MTM.V1.WriteMacroRequest, global::Garrolor.MTM.V1.WriteMacroResponse>(serviceImpl.WriteMacroVariable));
      serviceBinder.AddMethod(__Method_GetCNCType, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetCNCTypeResponse>(serviceImpl.GetCNCType));
      serviceBinder.AddMethod(__Method_GetCNCModel, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetCNCModelResponse>(serviceImpl.GetCNCModel));
      serviceBinder.AddMethod(__Method_GetVersion, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetVersionResponse>(serviceImpl.GetVersion));
      serviceBinder.AddMethod(__Method_GetAxisInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetAxisResponse>(serviceImpl.GetAxisInfo));
      serviceBinder.AddMethod(__Method_GetMachineConfiguration, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetMachineConfigurationResponse>(serviceImpl.GetMachineConfiguration));
      serviceBinder.AddMethod(__Method_GetReportFileList, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetReportFileListResponse>(serviceImpl.GetReportFileList));
      // DownloadReportFile is bound as server streaming, matching the descriptor's call kind
      // declared with __Method_DownloadReportFile.
      serviceBinder.AddMethod(__Method_DownloadReportFile, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Garrolor.MTM.V1.DownloadReportFileRequest, global::Garrolor.MTM.V1.DownloadReportFileResponse>(serviceImpl.DownloadReportFile));
      serviceBinder.AddMethod(__Method_RequestInteractive, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Garrolor.MTM.V1.InteractiveRequest, global::Garrolor.MTM.V1.InteractiveResponse>(serviceImpl.RequestInteractive));
      serviceBinder.AddMethod(__Method_GetInteractiveResult, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Garrolor.MTM.V1.InteractiveResultRequest, global::Garrolor.MTM.V1.InteractiveResultResponse>(serviceImpl.GetInteractiveResult));
      serviceBinder.AddMethod(__Method_GetPRGPreviews, serviceImpl == null ? null : new grpc::DuplexStreamingServerMethod<global::Garrolor.MTM.V1.PRGPreviewsRequest, global::Garrolor.MTM.V1.PRGPreviewsResopnse>(serviceImpl.GetPRGPreviews));
      serviceBinder.AddMethod(__Method_UploadImagePreviews, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Garrolor.MTM.V1.UploadImagePreviewsRequest, global::Garrolor.MTM.V1.UploadImagePreviewsResopnse>(serviceImpl.UploadImagePreviews));
      // ReadPositionStream is bound as server streaming, while ReadPosition and
      // ReadPositionInCurrentWorkOffset on the next two lines are unary, although all three use
      // the same message types.
      serviceBinder.AddMethod(__Method_ReadPositionStream, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetPositionResponse>(serviceImpl.ReadPositionStream));
      serviceBinder.AddMethod(__Method_ReadPosition, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetPositionResponse>(serviceImpl.ReadPosition));
      serviceBinder.AddMethod(__Method_ReadPositionInCurrentWorkOffset, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetPositionResponse>(serviceImpl.ReadPositionInCurrentWorkOffset));
      // The three sampling calls are bound one after another, but each is registered on its own,
      // with no link between them.
      serviceBinder.AddMethod(__Method_StartSamplingPosition, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Garrolor.MTM.V1.StartSamplingPositionRequest, global::Garrolor.MTM.V1.InteractiveResponse>(serviceImpl.StartSamplingPosition));
      serviceBinder.AddMethod(__Method_ReadSamplingPosition, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.ReadSamplingPositionResponse>(serviceImpl.ReadSamplingPosition));
      serviceBinder.AddMethod(__Method_EndSamplingPosition, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.InteractiveResponse>(serviceImpl.EndSamplingPosition));
      serviceBinder.AddMethod(__Method_GetActiveWorkOffset, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetActiveWorkOffsetResponse>(serviceImpl.GetActiveWorkOffset));
      serviceBinder.AddMethod(__Method_GetCalibrationResult, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.GetCalibrationResultResponse>(serviceImpl.GetCalibrationResult));
      serviceBinder.AddMethod(__Method_GetWorkOffset, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Garrolor.MTM.V1.GetWorkOffsetRequest, global::Garrolor.MTM.V1.GetWorkOffsetResponse>(serviceImpl.GetWorkOffset));
      serviceBinder.AddMethod(__Method_UpdateWorkOffset, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Garrolor.MTM.V1.UpdateWorkOffsetRequest, global::Garrolor.MTM.V1.UpdateWorkOffsetResponse>(serviceImpl.UpdateWorkOffset));
      serviceBinder.AddMethod(__Method_SetMainProgram, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Garrolor.MTM.V1.SetMainProgramRequest, global::Garrolor.MTM.V1.SetMainProgramResponse>(serviceImpl.SetMainProgram));
      // Last registration. Every Method field above appears once here and once in the builder
      // version, so a new RPC must be added to both.
      serviceBinder.AddMethod(__Method_GetLicenseInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Garrolor.MTM.V1.LicenseInfoResponse>(serviceImpl.GetLicenseInfo));
    }

  }
}
#endregion
