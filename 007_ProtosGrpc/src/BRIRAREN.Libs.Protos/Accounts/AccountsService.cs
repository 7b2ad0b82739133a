/*
 * Defines the gRPC contract for a service named AccountsService, plus the client class that calls
 * it and the abstract server base that answers it. One shared serialize helper and one per-type
 * deserialize helper turn protobuf messages into bytes and back. They are wrapped in one
 * Marshaller per message type, and each static Method descriptor pairs an RPC name with a request
 * and a response marshaller. Client calls go through a CallInvoker using those Method fields, and
 * BindService registers server handlers under the same fields, so names, call types and message
 * types line up on both ends. Of the twenty-three RPCs, twenty-two are unary and
 * SubscribeToPaymentStatus streams responses from the server.
 */
using grpc = global::Grpc.Core;

namespace BRIRAREN.Libs.Protos.Accounts {
/// <summary>
/// Every member is static, so each marshaller and method descriptor exists once per process and is
/// shared by all clients and all bound server instances.
/// </summary>
public static class AccountsService
{
/// <summary>
/// Becomes the service part of every RPC path, for example /AccountsService/GetAccount, because
/// there is no package prefix. Client and server match on that exact path. It is declared first
/// because static field initializers run in textual order, and the Method fields below read it
/// while they are being built.
/// </summary>
static readonly string __ServiceName = "AccountsService";

/// <summary>
/// Writes any protobuf message into the call's SerializationContext. A message implementing
/// IBufferMessage declares its size and is written straight into the context's buffer writer. Any
/// other message is encoded to a byte array and handed over whole. Each path calls Complete once,
/// which tells the context the payload is finished.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, global::Grpc.Core.SerializationContext context) {
  // The return at the end of this branch keeps the buffer path from falling through to the array
  // path, which would complete the same context a second time.
  if (message is global::Google.Protobuf.IBufferMessage) {
    // The length is declared before any byte is written. For a message whose CalculateSize is 42,
    // the context is told 42 and then receives those 42 bytes from WriteTo. An Empty message gives
    // 0.
    context.SetPayloadLength(message.CalculateSize());
    // WriteTo encodes the message into the IBufferWriter<byte> that the context supplies.
    global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
    // The parameterless Complete closes the buffer-writer path, because the bytes are already in
    // the writer.
    context.Complete();
    return;
  }
  // Path for messages without IBufferMessage: ToByteArray produces the whole encoding, and the
  // one-argument Complete both supplies it and finishes the payload.
  context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
}

/// <summary>
/// Remembers, separately for each message type T, whether T implements IBufferMessage. A static
/// field of a generic class exists once per closed type, so the reflection test runs once for
/// AccountsResponse, once for Empty and so on, never once per message.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static class __Helper_MessageCache<T>
{
  /// <summary>
  /// IsAssignableFrom on the interface's TypeInfo is true exactly when T implements IBufferMessage.
  /// Being static readonly, the answer is fixed the first time __Helper_MessageCache&lt;T&gt; is
  /// touched for that T.
  /// </summary>
  public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
}

/// <summary>
/// Parses one message of type T from the call's DeserializationContext using the parser it is
/// given. The IMessage&lt;T&gt; constraint ties the parser to the message type, and the cached
/// IsBufferMessage flag chooses how the payload is read.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static T __Helper_DeserializeMessage<T>(global::Grpc.Core.DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T> {
  // Reads the per-type cached flag instead of repeating the reflection test for every incoming
  // message.
  if (__Helper_MessageCache<T>.IsBufferMessage) {
    // Buffer-capable messages are parsed from the payload exposed as a ReadOnlySequence<byte>.
    return parser.ParseFrom(context.PayloadAsReadOnlySequence());
  }
  // Other messages are parsed from the payload taken as a byte array.
  return parser.ParseFrom(context.PayloadAsNewBuffer());
}

/// <summary>
/// Each marshaller pairs the shared serialize helper with a lambda that passes one type's static
/// Parser to the deserialize helper. All marshallers must stay above the Method fields that use
/// them, or those fields would read null during static initialization. This one carries the request
/// of seven RPCs: GetAccount, DeleteAccount, DeleteAccountIdentifier, SubscribeToPaymentStatus,
/// PendingExternalPayments, GetFiscalReceipt and SendAccountConfirmationOtp.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest> __Marshaller_CommonIdRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest.Parser));
/// <summary>
/// Used only as the response side of GetAccount. The client deserializes with it, and the server
/// serializes with it.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse> __Marshaller_AccountsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse.Parser));
/// <summary>
/// Request marshaller for GetAccountInfos, the one RPC here that takes the well-known Empty type.
/// An Empty message has no fields, so its encoded payload is zero bytes long.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
/// <summary>
/// Response marshaller for GetAccountInfos only.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse> __Marshaller_AccountInfosResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse.Parser));
/// <summary>
/// ManageAccount sends a whole Account message as its request, so this marshaller is for the
/// Account type itself rather than a dedicated request type.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.Account> __Marshaller_Account = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.Account.Parser));
/// <summary>
/// Shared by twelve RPCs as their response type: ManageAccount, UpdateAccountName,
/// CreateAdditionalAccount, DeleteAccount, CreateAccountIdentifier, DeleteAccountIdentifier,
/// DeleteAccountSubscription, RegisterSubscriptionEvent, RegisterRentalEvent, AdjustBalance,
/// ReconcileBalance and SendAccountConfirmationOtp.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Marshaller_CommonManageResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse.Parser));
/// <summary>
/// Request marshaller for UpdateAccountName.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest> __Marshaller_UpdateAccountNameRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest.Parser));
/// <summary>
/// Request marshaller for CreateAdditionalAccount.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest> __Marshaller_AdditionalAccountRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest.Parser));
/// <summary>
/// Request marshaller for CreateAccountIdentifier; the matching delete RPC takes a CommonIdRequest
/// instead.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest> __Marshaller_CreateAccountIdentifierRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest.Parser));
/// <summary>
/// One request type shared by two RPCs, GetAccountSubscriptions and GetAccountTransactions, which
/// differ only in their response marshaller.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest> __Marshaller_AccountActivityRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest.Parser));
/// <summary>
/// Response marshaller shared by GetAccountSubscriptions and GetAccountSubscription, so both return
/// the same message type even though their requests differ.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse> __Marshaller_AccountSubscriptionsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse.Parser));
/// <summary>
/// Request marshaller for GetAccountSubscription.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest> __Marshaller_AccountSubscriptionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest.Parser));
/// <summary>
/// Request marshaller for DeleteAccountSubscription.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest> __Marshaller_DeleteSubscriptionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest.Parser));
/// <summary>
/// Response marshaller for GetAccountTransactions.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse> __Marshaller_AccountTransactionsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse.Parser));
/// <summary>
/// Request marshaller for RegisterSubscriptionEvent.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest> __Marshaller_RegisterSubscriptionEventRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest.Parser));
/// <summary>
/// Request marshaller for RegisterRentalEvent.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest> __Marshaller_RegisterRentalEventRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest.Parser));
/// <summary>
/// Request marshaller for AdjustBalance; the message type and the RPC name differ in spelling, and
/// both are used as they stand.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest> __Marshaller_AdjustAccountBalanceRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest.Parser));
/// <summary>
/// Request marshaller for ReconcileBalance.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest> __Marshaller_ReconcileAccountBalanceRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest.Parser));
/// <summary>
/// Request marshaller for GetRentServiceInfo.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest> __Marshaller_AccountRentServiceInfoRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest.Parser));
/// <summary>
/// Response marshaller for GetRentServiceInfo; its type name differs from the request's, which
/// includes the word Service.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse> __Marshaller_AccountRentInfoResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse.Parser));
/// <summary>
/// Request marshaller for InitiateExternalPayment.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest> __Marshaller_InitiateExternalPaymentRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest.Parser));
/// <summary>
/// Response marshaller for InitiateExternalPayment, the one RPC whose request and response types
/// share a name stem.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse> __Marshaller_InitiateExternalPaymentResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse.Parser));
/// <summary>
/// Carries the streamed items of SubscribeToPaymentStatus. It runs once per message the server
/// writes and once per message the client reads, so a stream of five updates makes five serialize
/// and five deserialize calls.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.PaymentStatusResponse> __Marshaller_PaymentStatusResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.PaymentStatusResponse.Parser));
/// <summary>
/// Response marshaller for PendingExternalPayments.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse> __Marshaller_PendingExternalPaymentResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse.Parser));
/// <summary>
/// Response marshaller for GetFiscalReceipt.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse> __Marshaller_FiscalReceiptResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse.Parser));
/// <summary>
/// Request marshaller for ConfirmAccount.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest> __Marshaller_ConfirmAccountRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest.Parser));
/// <summary>
/// Response marshaller for ConfirmAccount, the last marshaller. Every Method field below is
/// declared after it, so all marshallers are set before any descriptor is built.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse> __Marshaller_ConfirmAccountResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse.Parser));

/// <summary>
/// Describes the unary GetAccount RPC: a CommonIdRequest in, an AccountsResponse out. Its full path
/// becomes /AccountsService/GetAccount. The client's GetAccount overloads invoke this field, and
/// both BindService overloads register the server's GetAccount under it.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse> __Method_GetAccount = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "GetAccount",
    __Marshaller_CommonIdRequest,
    __Marshaller_AccountsResponse);

/// <summary>
/// GetAccountInfos takes the Empty type, so a caller passes new Empty() and the request payload is
/// zero bytes; the response is an AccountInfosResponse.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse> __Method_GetAccountInfos = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "GetAccountInfos",
    __Marshaller_google_protobuf_Empty,
    __Marshaller_AccountInfosResponse);

/// <summary>
/// ManageAccount sends an Account and receives a CommonManageResponse. Its path is
/// /AccountsService/ManageAccount.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.Account, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_ManageAccount = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.Account, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "ManageAccount",
    __Marshaller_Account,
    __Marshaller_CommonManageResponse);

/// <summary>
/// UpdateAccountName pairs its own request type with the shared CommonManageResponse.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_UpdateAccountName = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "UpdateAccountName",
    __Marshaller_UpdateAccountNameRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// CreateAdditionalAccount pairs AdditionalAccountRequest with CommonManageResponse; the RPC name
/// and the request type name differ.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_CreateAdditionalAccount = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "CreateAdditionalAccount",
    __Marshaller_AdditionalAccountRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// DeleteAccount has the same request and response types as DeleteAccountIdentifier. Only the
/// method name in the path, /AccountsService/DeleteAccount, tells the two apart, so mixing up the
/// two fields would send the request to the other handler with no type error.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_DeleteAccount = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "DeleteAccount",
    __Marshaller_CommonIdRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// CreateAccountIdentifier uses a dedicated request type and the shared manage response.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_CreateAccountIdentifier = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "CreateAccountIdentifier",
    __Marshaller_CreateAccountIdentifierRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// DeleteAccountIdentifier shares both message types with DeleteAccount; its path
/// /AccountsService/DeleteAccountIdentifier is the only difference on the wire.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_DeleteAccountIdentifier = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "DeleteAccountIdentifier",
    __Marshaller_CommonIdRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// GetAccountSubscriptions takes an AccountActivityRequest, the same request type as
/// GetAccountTransactions, and returns an AccountSubscriptionsResponse.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse> __Method_GetAccountSubscriptions = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "GetAccountSubscriptions",
    __Marshaller_AccountActivityRequest,
    __Marshaller_AccountSubscriptionsResponse);

/// <summary>
/// GetAccountSubscription, singular, returns the same AccountSubscriptionsResponse type as the
/// plural RPC but takes an AccountSubscriptionRequest. The one-letter difference in the name
/// selects a different handler.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse> __Method_GetAccountSubscription = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "GetAccountSubscription",
    __Marshaller_AccountSubscriptionRequest,
    __Marshaller_AccountSubscriptionsResponse);

/// <summary>
/// DeleteAccountSubscription takes a DeleteSubscriptionRequest and returns the shared manage
/// response.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_DeleteAccountSubscription = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "DeleteAccountSubscription",
    __Marshaller_DeleteSubscriptionRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// GetAccountTransactions reuses the activity request type and answers with an
/// AccountTransactionsResponse.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse> __Method_GetAccountTransactions = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "GetAccountTransactions",
    __Marshaller_AccountActivityRequest,
    __Marshaller_AccountTransactionsResponse);

/// <summary>
/// RegisterSubscriptionEvent is unary, with its own request type and the shared manage response.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_RegisterSubscriptionEvent = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "RegisterSubscriptionEvent",
    __Marshaller_RegisterSubscriptionEventRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// RegisterRentalEvent is unary, with its own request type and the shared manage response.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_RegisterRentalEvent = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "RegisterRentalEvent",
    __Marshaller_RegisterRentalEventRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// AdjustBalance registers under the name AdjustBalance, not under the request type name
/// AdjustAccountBalanceRequest. The path is /AccountsService/AdjustBalance.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_AdjustBalance = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "AdjustBalance",
    __Marshaller_AdjustAccountBalanceRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// ReconcileBalance follows the same pattern as AdjustBalance: path
/// /AccountsService/ReconcileBalance, request ReconcileAccountBalanceRequest.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_ReconcileBalance = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "ReconcileBalance",
    __Marshaller_ReconcileAccountBalanceRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// GetRentServiceInfo takes an AccountRentServiceInfoRequest and returns an
/// AccountRentInfoResponse.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse> __Method_GetRentServiceInfo = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "GetRentServiceInfo",
    __Marshaller_AccountRentServiceInfoRequest,
    __Marshaller_AccountRentInfoResponse);

/// <summary>
/// InitiateExternalPayment is unary, with a dedicated request and response.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest, global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse> __Method_InitiateExternalPayment = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest, global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "InitiateExternalPayment",
    __Marshaller_InitiateExternalPaymentRequest,
    __Marshaller_InitiateExternalPaymentResponse);

/// <summary>
/// The only ServerStreaming method: one CommonIdRequest goes up and any number of
/// PaymentStatusResponse messages come back, zero included, until the server handler completes. The
/// client overloads return an AsyncServerStreamingCall, and the server handler receives an
/// IServerStreamWriter.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.PaymentStatusResponse> __Method_SubscribeToPaymentStatus = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.PaymentStatusResponse>(
    grpc::MethodType.ServerStreaming,
    __ServiceName,
    "SubscribeToPaymentStatus",
    __Marshaller_CommonIdRequest,
    __Marshaller_PaymentStatusResponse);

/// <summary>
/// PendingExternalPayments is unary despite its plural name. It sends a CommonIdRequest and returns
/// one PendingExternalPaymentResponse.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse> __Method_PendingExternalPayments = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "PendingExternalPayments",
    __Marshaller_CommonIdRequest,
    __Marshaller_PendingExternalPaymentResponse);

/// <summary>
/// GetFiscalReceipt sends a CommonIdRequest and returns a FiscalReceiptResponse.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse> __Method_GetFiscalReceipt = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "GetFiscalReceipt",
    __Marshaller_CommonIdRequest,
    __Marshaller_FiscalReceiptResponse);

/// <summary>
/// SendAccountConfirmationOtp shares both message types with DeleteAccount and
/// DeleteAccountIdentifier; only the path /AccountsService/SendAccountConfirmationOtp distinguishes
/// it.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> __Method_SendAccountConfirmationOtp = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "SendAccountConfirmationOtp",
    __Marshaller_CommonIdRequest,
    __Marshaller_CommonManageResponse);

/// <summary>
/// ConfirmAccount is the last descriptor and the last entry in both BindService overloads. It uses
/// its own request and response types.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest, global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse> __Method_ConfirmAccount = new grpc::Method<global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest, global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse>(
    grpc::MethodType.Unary,
    __ServiceName,
    "ConfirmAccount",
    __Marshaller_ConfirmAccountRequest,
    __Marshaller_ConfirmAccountResponse);

#region Descriptor
/// <summary>Service descriptor</summary>
public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
{
  // Reads the service at index 0 of AccountServiceReflection.Descriptor, so this property
  // describes AccountsService only while that service is the first one listed in that descriptor.
  get { return global::BRIRAREN.Libs.Protos.Accounts.AccountServiceReflection.Descriptor.Services[0]; }
}
#endregion

#region Client
/// <summary>Concrete client for the AccountsService service.</summary>
public class AccountsServiceClient : grpc::ClientBase<AccountsServiceClient>
{
  /// <summary>Creates a new client for AccountsService</summary>
  /// <param name="channel">The channel to use to make remote calls.</param>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public AccountsServiceClient(grpc::ChannelBase channel) : base(channel)
  {
  }
  /// <summary>Creates a new client for AccountsService that uses a custom <c>CallInvoker</c>.</summary>
  /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public AccountsServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
  {
  }
  /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  protected AccountsServiceClient() : base()
  {
  }
  /// <summary>Protected constructor to allow creation of configured clients.</summary>
  /// <param name="configuration">The client configuration.</param>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  protected AccountsServiceClient(ClientBaseConfiguration configuration) : base(configuration)
  {
  }

  /// <summary>
  /// Blocking overload taking loose call settings. A null deadline means no deadline, and the
  /// default token cannot cancel the call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse GetAccount(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Bundles headers, deadline and cancellation token into CallOptions and forwards the call.
    // Because the target overload is virtual, a test double overriding only the CallOptions
    // version also intercepts calls made through this one.
    return GetAccount(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking GetAccount with a prepared CallOptions, which can also carry credentials or write
  /// options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse GetAccount(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Blocks the calling thread until the AccountsResponse arrives; a failed call surfaces as an
    // RpcException. The null host lets the channel use its own target.
    return CallInvoker.BlockingUnaryCall(__Method_GetAccount, null, options, request);
  }
  /// <summary>
  /// Non-blocking GetAccount with loose settings. The deadline is an absolute DateTime, not a
  /// duration, and reaching it ends the call with DeadlineExceeded.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse> GetAccountAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Builds the options and defers to the CallOptions overload, so there is only one place where
    // the call is started.
    return GetAccountAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Non-blocking GetAccount with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse> GetAccountAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Returns at once with an AsyncUnaryCall. Awaiting it or its ResponseAsync gives the
    // AccountsResponse, and disposing it before it finishes cancels the call.
    return CallInvoker.AsyncUnaryCall(__Method_GetAccount, null, options, request);
  }
  /// <summary>
  /// Blocking GetAccountInfos; the request is an Empty instance, so callers pass new Empty().
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse GetAccountInfos(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the CallOptions overload with a freshly built CallOptions.
    return GetAccountInfos(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking GetAccountInfos with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse GetAccountInfos(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
  {
    // Waits on the calling thread for the AccountInfosResponse; avoid calling it from code that
    // must not block.
    return CallInvoker.BlockingUnaryCall(__Method_GetAccountInfos, null, options, request);
  }
  /// <summary>
  /// Asynchronous GetAccountInfos with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse> GetAccountInfosAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return GetAccountInfosAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous GetAccountInfos with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse> GetAccountInfosAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
  {
    // Starts the call and hands back the AsyncUnaryCall, whose response headers, status and
    // trailers are also readable once the call finishes.
    return CallInvoker.AsyncUnaryCall(__Method_GetAccountInfos, null, options, request);
  }
  /// <summary>
  /// Blocking ManageAccount; the whole Account message is the request.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ManageAccount(global::BRIRAREN.Libs.Protos.Accounts.Account request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Same pattern: settings become CallOptions, then the other overload runs.
    return ManageAccount(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking ManageAccount with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ManageAccount(global::BRIRAREN.Libs.Protos.Accounts.Account request, grpc::CallOptions options)
  {
    // Returns the CommonManageResponse, or throws RpcException if the server or transport reports
    // a failure.
    return CallInvoker.BlockingUnaryCall(__Method_ManageAccount, null, options, request);
  }
  /// <summary>
  /// Asynchronous ManageAccount with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageAccountAsync(global::BRIRAREN.Libs.Protos.Accounts.Account request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return ManageAccountAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous ManageAccount with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageAccountAsync(global::BRIRAREN.Libs.Protos.Accounts.Account request, grpc::CallOptions options)
  {
    // Starts ManageAccount without blocking; the caller owns the returned AsyncUnaryCall.
    return CallInvoker.AsyncUnaryCall(__Method_ManageAccount, null, options, request);
  }
  /// <summary>
  /// Blocking UpdateAccountName.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse UpdateAccountName(global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the CallOptions overload.
    return UpdateAccountName(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking UpdateAccountName with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse UpdateAccountName(global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest request, grpc::CallOptions options)
  {
    // Blocks until the CommonManageResponse arrives.
    return CallInvoker.BlockingUnaryCall(__Method_UpdateAccountName, null, options, request);
  }
  /// <summary>
  /// Asynchronous UpdateAccountName with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateAccountNameAsync(global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return UpdateAccountNameAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous UpdateAccountName with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateAccountNameAsync(global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest request, grpc::CallOptions options)
  {
    // Starts the UpdateAccountName call and returns at once.
    return CallInvoker.AsyncUnaryCall(__Method_UpdateAccountName, null, options, request);
  }
  /// <summary>
  /// Blocking CreateAdditionalAccount.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse CreateAdditionalAccount(global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return CreateAdditionalAccount(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking CreateAdditionalAccount with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse CreateAdditionalAccount(global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest request, grpc::CallOptions options)
  {
    // Uses the CreateAdditionalAccount descriptor, so the request is framed by the
    // AdditionalAccountRequest marshaller.
    return CallInvoker.BlockingUnaryCall(__Method_CreateAdditionalAccount, null, options, request);
  }
  /// <summary>
  /// Asynchronous CreateAdditionalAccount with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> CreateAdditionalAccountAsync(global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return CreateAdditionalAccountAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous CreateAdditionalAccount with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> CreateAdditionalAccountAsync(global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest request, grpc::CallOptions options)
  {
    // Starts the call without waiting for the response.
    return CallInvoker.AsyncUnaryCall(__Method_CreateAdditionalAccount, null, options, request);
  }
  /// <summary>
  /// Blocking DeleteAccount. The request type is the same CommonIdRequest used by GetAccount, so
  /// the method chosen here, not the message, decides the operation.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteAccount(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return DeleteAccount(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking DeleteAccount with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteAccount(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Sends the request on /AccountsService/DeleteAccount and waits for the manage response.
    return CallInvoker.BlockingUnaryCall(__Method_DeleteAccount, null, options, request);
  }
  /// <summary>
  /// Asynchronous DeleteAccount with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAccountAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return DeleteAccountAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous DeleteAccount with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAccountAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Starts DeleteAccount and returns the pending call.
    return CallInvoker.AsyncUnaryCall(__Method_DeleteAccount, null, options, request);
  }
  /// <summary>
  /// Blocking CreateAccountIdentifier.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse CreateAccountIdentifier(global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return CreateAccountIdentifier(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking CreateAccountIdentifier with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse CreateAccountIdentifier(global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest request, grpc::CallOptions options)
  {
    // Waits for the CommonManageResponse from CreateAccountIdentifier.
    return CallInvoker.BlockingUnaryCall(__Method_CreateAccountIdentifier, null, options, request);
  }
  /// <summary>
  /// Asynchronous CreateAccountIdentifier with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> CreateAccountIdentifierAsync(global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return CreateAccountIdentifierAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous CreateAccountIdentifier with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> CreateAccountIdentifierAsync(global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest request, grpc::CallOptions options)
  {
    // Starts the call and returns immediately.
    return CallInvoker.AsyncUnaryCall(__Method_CreateAccountIdentifier, null, options, request);
  }
  /// <summary>
  /// Blocking DeleteAccountIdentifier, which takes a CommonIdRequest like DeleteAccount.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteAccountIdentifier(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return DeleteAccountIdentifier(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking DeleteAccountIdentifier with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteAccountIdentifier(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Uses the DeleteAccountIdentifier descriptor; passing it to the DeleteAccount overload
    // instead would compile but reach the other handler.
    return CallInvoker.BlockingUnaryCall(__Method_DeleteAccountIdentifier, null, options, request);
  }
  /// <summary>
  /// Asynchronous DeleteAccountIdentifier with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAccountIdentifierAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return DeleteAccountIdentifierAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous DeleteAccountIdentifier with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAccountIdentifierAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Starts the call without blocking.
    return CallInvoker.AsyncUnaryCall(__Method_DeleteAccountIdentifier, null, options, request);
  }
  /// <summary>
  /// Blocking GetAccountSubscriptions, taking an AccountActivityRequest.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse GetAccountSubscriptions(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return GetAccountSubscriptions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking GetAccountSubscriptions with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse GetAccountSubscriptions(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest request, grpc::CallOptions options)
  {
    // Waits for the AccountSubscriptionsResponse.
    return CallInvoker.BlockingUnaryCall(__Method_GetAccountSubscriptions, null, options, request);
  }
  /// <summary>
  /// Asynchronous GetAccountSubscriptions with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse> GetAccountSubscriptionsAsync(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return GetAccountSubscriptionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous GetAccountSubscriptions with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse> GetAccountSubscriptionsAsync(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest request, grpc::CallOptions options)
  {
    // Starts the call and returns the AsyncUnaryCall.
    return CallInvoker.AsyncUnaryCall(__Method_GetAccountSubscriptions, null, options, request);
  }
  /// <summary>
  /// Blocking GetAccountSubscription, singular, taking an AccountSubscriptionRequest but returning
  /// the same response type as the plural method.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse GetAccountSubscription(global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return GetAccountSubscription(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking GetAccountSubscription with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse GetAccountSubscription(global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest request, grpc::CallOptions options)
  {
    // Waits on /AccountsService/GetAccountSubscription for the response.
    return CallInvoker.BlockingUnaryCall(__Method_GetAccountSubscription, null, options, request);
  }
  /// <summary>
  /// Asynchronous GetAccountSubscription with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse> GetAccountSubscriptionAsync(global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return GetAccountSubscriptionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous GetAccountSubscription with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse> GetAccountSubscriptionAsync(global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest request, grpc::CallOptions options)
  {
    // Starts the call without blocking.
    return CallInvoker.AsyncUnaryCall(__Method_GetAccountSubscription, null, options, request);
  }
  /// <summary>
  /// Blocking DeleteAccountSubscription.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteAccountSubscription(global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return DeleteAccountSubscription(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking DeleteAccountSubscription with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse DeleteAccountSubscription(global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest request, grpc::CallOptions options)
  {
    // Waits for the manage response of DeleteAccountSubscription.
    return CallInvoker.BlockingUnaryCall(__Method_DeleteAccountSubscription, null, options, request);
  }
  /// <summary>
  /// Asynchronous DeleteAccountSubscription with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAccountSubscriptionAsync(global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return DeleteAccountSubscriptionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous DeleteAccountSubscription with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAccountSubscriptionAsync(global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest request, grpc::CallOptions options)
  {
    // Starts the call and returns at once.
    return CallInvoker.AsyncUnaryCall(__Method_DeleteAccountSubscription, null, options, request);
  }
  /// <summary>
  /// Blocking GetAccountTransactions, sharing its request type with GetAccountSubscriptions.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse GetAccountTransactions(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return GetAccountTransactions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking GetAccountTransactions with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse GetAccountTransactions(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest request, grpc::CallOptions options)
  {
    // Waits for the AccountTransactionsResponse.
    return CallInvoker.BlockingUnaryCall(__Method_GetAccountTransactions, null, options, request);
  }
  /// <summary>
  /// Asynchronous GetAccountTransactions with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse> GetAccountTransactionsAsync(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return GetAccountTransactionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous GetAccountTransactions with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse> GetAccountTransactionsAsync(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest request, grpc::CallOptions options)
  {
    // Starts the call without waiting.
    return CallInvoker.AsyncUnaryCall(__Method_GetAccountTransactions, null, options, request);
  }
  /// <summary>
  /// Blocking RegisterSubscriptionEvent.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse RegisterSubscriptionEvent(global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return RegisterSubscriptionEvent(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking RegisterSubscriptionEvent with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse RegisterSubscriptionEvent(global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest request, grpc::CallOptions options)
  {
    // Waits for the manage response of RegisterSubscriptionEvent.
    return CallInvoker.BlockingUnaryCall(__Method_RegisterSubscriptionEvent, null, options, request);
  }
  /// <summary>
  /// Asynchronous RegisterSubscriptionEvent with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> RegisterSubscriptionEventAsync(global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return RegisterSubscriptionEventAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous RegisterSubscriptionEvent with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> RegisterSubscriptionEventAsync(global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest request, grpc::CallOptions options)
  {
    // Starts the call and returns the pending AsyncUnaryCall.
    return CallInvoker.AsyncUnaryCall(__Method_RegisterSubscriptionEvent, null, options, request);
  }
  /// <summary>
  /// Blocking RegisterRentalEvent.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse RegisterRentalEvent(global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return RegisterRentalEvent(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking RegisterRentalEvent with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse RegisterRentalEvent(global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest request, grpc::CallOptions options)
  {
    // Waits for the manage response of RegisterRentalEvent.
    return CallInvoker.BlockingUnaryCall(__Method_RegisterRentalEvent, null, options, request);
  }
  /// <summary>
  /// Asynchronous RegisterRentalEvent with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> RegisterRentalEventAsync(global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return RegisterRentalEventAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous RegisterRentalEvent with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> RegisterRentalEventAsync(global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest request, grpc::CallOptions options)
  {
    // Starts the call without blocking.
    return CallInvoker.AsyncUnaryCall(__Method_RegisterRentalEvent, null, options, request);
  }
  /// <summary>
  /// Blocking AdjustBalance, taking an AdjustAccountBalanceRequest.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse AdjustBalance(global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return AdjustBalance(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking AdjustBalance with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse AdjustBalance(global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest request, grpc::CallOptions options)
  {
    // Waits for the manage response. If the deadline passes first, an RpcException with
    // DeadlineExceeded is thrown, and the client cannot tell from that whether the server applied
    // the request.
    return CallInvoker.BlockingUnaryCall(__Method_AdjustBalance, null, options, request);
  }
  /// <summary>
  /// Asynchronous AdjustBalance with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> AdjustBalanceAsync(global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return AdjustBalanceAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous AdjustBalance with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> AdjustBalanceAsync(global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest request, grpc::CallOptions options)
  {
    // Starts the AdjustBalance call and returns immediately.
    return CallInvoker.AsyncUnaryCall(__Method_AdjustBalance, null, options, request);
  }
  /// <summary>
  /// Blocking ReconcileBalance.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ReconcileBalance(global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return ReconcileBalance(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking ReconcileBalance with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse ReconcileBalance(global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest request, grpc::CallOptions options)
  {
    // Waits for the manage response of ReconcileBalance.
    return CallInvoker.BlockingUnaryCall(__Method_ReconcileBalance, null, options, request);
  }
  /// <summary>
  /// Asynchronous ReconcileBalance with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ReconcileBalanceAsync(global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return ReconcileBalanceAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous ReconcileBalance with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ReconcileBalanceAsync(global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest request, grpc::CallOptions options)
  {
    // Starts the call without blocking.
    return CallInvoker.AsyncUnaryCall(__Method_ReconcileBalance, null, options, request);
  }
  /// <summary>
  /// Blocking GetRentServiceInfo.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse GetRentServiceInfo(global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return GetRentServiceInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking GetRentServiceInfo with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse GetRentServiceInfo(global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest request, grpc::CallOptions options)
  {
    // Waits for the AccountRentInfoResponse.
    return CallInvoker.BlockingUnaryCall(__Method_GetRentServiceInfo, null, options, request);
  }
  /// <summary>
  /// Asynchronous GetRentServiceInfo with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse> GetRentServiceInfoAsync(global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return GetRentServiceInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous GetRentServiceInfo with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse> GetRentServiceInfoAsync(global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest request, grpc::CallOptions options)
  {
    // Starts the call and returns the AsyncUnaryCall.
    return CallInvoker.AsyncUnaryCall(__Method_GetRentServiceInfo, null, options, request);
  }
  /// <summary>
  /// Blocking InitiateExternalPayment.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse InitiateExternalPayment(global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return InitiateExternalPayment(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking InitiateExternalPayment with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse InitiateExternalPayment(global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest request, grpc::CallOptions options)
  {
    // Waits for the InitiateExternalPaymentResponse or throws RpcException on failure.
    return CallInvoker.BlockingUnaryCall(__Method_InitiateExternalPayment, null, options, request);
  }
  /// <summary>
  /// Asynchronous InitiateExternalPayment with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse> InitiateExternalPaymentAsync(global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return InitiateExternalPaymentAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous InitiateExternalPayment with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse> InitiateExternalPaymentAsync(global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest request, grpc::CallOptions options)
  {
    // Starts the call without blocking.
    return CallInvoker.AsyncUnaryCall(__Method_InitiateExternalPayment, null, options, request);
  }
  /// <summary>
  /// Streaming call with loose settings. No blocking form exists, so despite lacking an Async
  /// suffix this returns an AsyncServerStreamingCall at once. Responses are pulled with
  /// ResponseStream.MoveNext and Current, and disposing the call stops the stream early.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncServerStreamingCall<global::BRIRAREN.Libs.Protos.Accounts.PaymentStatusResponse> SubscribeToPaymentStatus(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions. The deadline and token apply to the whole stream, not
    // to each message.
    return SubscribeToPaymentStatus(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Streaming SubscribeToPaymentStatus with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncServerStreamingCall<global::BRIRAREN.Libs.Protos.Accounts.PaymentStatusResponse> SubscribeToPaymentStatus(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Uses AsyncServerStreamingCall, matching the ServerStreaming type of the descriptor; calling
    // a unary invoker with this method would not match the wire contract.
    return CallInvoker.AsyncServerStreamingCall(__Method_SubscribeToPaymentStatus, null, options, request);
  }
  /// <summary>
  /// Blocking PendingExternalPayments, which returns a single response message.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse PendingExternalPayments(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return PendingExternalPayments(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking PendingExternalPayments with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse PendingExternalPayments(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Waits for the PendingExternalPaymentResponse.
    return CallInvoker.BlockingUnaryCall(__Method_PendingExternalPayments, null, options, request);
  }
  /// <summary>
  /// Asynchronous PendingExternalPayments with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse> PendingExternalPaymentsAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return PendingExternalPaymentsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous PendingExternalPayments with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse> PendingExternalPaymentsAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Starts the call and returns immediately.
    return CallInvoker.AsyncUnaryCall(__Method_PendingExternalPayments, null, options, request);
  }
  /// <summary>
  /// Blocking GetFiscalReceipt.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse GetFiscalReceipt(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return GetFiscalReceipt(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking GetFiscalReceipt with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse GetFiscalReceipt(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Waits for the FiscalReceiptResponse.
    return CallInvoker.BlockingUnaryCall(__Method_GetFiscalReceipt, null, options, request);
  }
  /// <summary>
  /// Asynchronous GetFiscalReceipt with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse> GetFiscalReceiptAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return GetFiscalReceiptAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous GetFiscalReceipt with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse> GetFiscalReceiptAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Starts the call without blocking.
    return CallInvoker.AsyncUnaryCall(__Method_GetFiscalReceipt, null, options, request);
  }
  /// <summary>
  /// Blocking SendAccountConfirmationOtp.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse SendAccountConfirmationOtp(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return SendAccountConfirmationOtp(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking SendAccountConfirmationOtp with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse SendAccountConfirmationOtp(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Waits for the manage response of SendAccountConfirmationOtp.
    return CallInvoker.BlockingUnaryCall(__Method_SendAccountConfirmationOtp, null, options, request);
  }
  /// <summary>
  /// Asynchronous SendAccountConfirmationOtp with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> SendAccountConfirmationOtpAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return SendAccountConfirmationOtpAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous SendAccountConfirmationOtp with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> SendAccountConfirmationOtpAsync(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::CallOptions options)
  {
    // Starts the call and returns the pending AsyncUnaryCall.
    return CallInvoker.AsyncUnaryCall(__Method_SendAccountConfirmationOtp, null, options, request);
  }
  /// <summary>
  /// Blocking ConfirmAccount.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse ConfirmAccount(global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards with the bundled CallOptions.
    return ConfirmAccount(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Blocking ConfirmAccount with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse ConfirmAccount(global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest request, grpc::CallOptions options)
  {
    // Waits for the ConfirmAccountResponse.
    return CallInvoker.BlockingUnaryCall(__Method_ConfirmAccount, null, options, request);
  }
  /// <summary>
  /// Asynchronous ConfirmAccount with loose settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse> ConfirmAccountAsync(global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
  {
    // Forwards to the asynchronous CallOptions overload.
    return ConfirmAccountAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
  }
  /// <summary>
  /// Asynchronous ConfirmAccount with prepared options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse> ConfirmAccountAsync(global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest request, grpc::CallOptions options)
  {
    // Starts ConfirmAccount, the last client RPC, without blocking.
    return CallInvoker.AsyncUnaryCall(__Method_ConfirmAccount, null, options, request);
  }
  /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  protected override AccountsServiceClient NewInstance(ClientBaseConfiguration configuration)
  {
    // ClientBase<T> calls this when it needs a copy of the client with different configuration, so
    // the copy keeps the concrete AccountsServiceClient type and all the RPC methods above.
    return new AccountsServiceClient(configuration);
  }
}

#endregion

#region Service base class
/// <summary>Base class for server-side implementations of AccountsService</summary>
[grpc::BindServiceMethod(typeof(AccountsService), "BindService")]
public abstract class AccountsServiceBase
{
  /// <summary>
  /// Default handler for GetAccount. Every handler in this class throws RpcException with
  /// StatusCode.Unimplemented and an empty detail, so a subclass that does not override a method
  /// still answers that RPC, with that status. The binding delegates call these virtual methods, so
  /// an override in a subclass is what runs.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse> GetAccount(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::ServerCallContext context)
  {
    // The throw happens synchronously instead of returning a faulted Task; the server catches the
    // RpcException and sends its status to the client.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented by default. An override receives an Empty request, which has no fields to read.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse> GetAccountInfos(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
  {
    // Clients get StatusCode.Unimplemented from GetAccountInfos until this is overridden.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented by default. An override receives the full Account message as its request.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ManageAccount(global::BRIRAREN.Libs.Protos.Accounts.Account request, grpc::ServerCallContext context)
  {
    // Clients see Unimplemented for ManageAccount until a subclass overrides it.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for UpdateAccountName.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> UpdateAccountName(global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest request, grpc::ServerCallContext context)
  {
    // Without an override, UpdateAccountName fails with StatusCode.Unimplemented and an empty
    // detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for CreateAdditionalAccount.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> CreateAdditionalAccount(global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest request, grpc::ServerCallContext context)
  {
    // Without an override, CreateAdditionalAccount fails with StatusCode.Unimplemented and an
    // empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for DeleteAccount, which receives the same CommonIdRequest type as
  /// several other handlers.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAccount(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::ServerCallContext context)
  {
    // Without an override, DeleteAccount fails with StatusCode.Unimplemented and an empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for CreateAccountIdentifier.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> CreateAccountIdentifier(global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest request, grpc::ServerCallContext context)
  {
    // Without an override, CreateAccountIdentifier fails with StatusCode.Unimplemented and an
    // empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for DeleteAccountIdentifier.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAccountIdentifier(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::ServerCallContext context)
  {
    // Without an override, DeleteAccountIdentifier fails with StatusCode.Unimplemented and an
    // empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for GetAccountSubscriptions.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse> GetAccountSubscriptions(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest request, grpc::ServerCallContext context)
  {
    // Without an override, GetAccountSubscriptions fails with StatusCode.Unimplemented and an
    // empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for GetAccountSubscription, a separate handler from the plural one
  /// despite the shared response type.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse> GetAccountSubscription(global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest request, grpc::ServerCallContext context)
  {
    // Without an override, GetAccountSubscription fails with StatusCode.Unimplemented and an empty
    // detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for DeleteAccountSubscription.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> DeleteAccountSubscription(global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest request, grpc::ServerCallContext context)
  {
    // Without an override, DeleteAccountSubscription fails with StatusCode.Unimplemented and an
    // empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for GetAccountTransactions.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse> GetAccountTransactions(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest request, grpc::ServerCallContext context)
  {
    // Without an override, GetAccountTransactions fails with StatusCode.Unimplemented and an empty
    // detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for RegisterSubscriptionEvent.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> RegisterSubscriptionEvent(global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest request, grpc::ServerCallContext context)
  {
    // Without an override, RegisterSubscriptionEvent fails with StatusCode.Unimplemented and an
    // empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for RegisterRentalEvent.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> RegisterRentalEvent(global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest request, grpc::ServerCallContext context)
  {
    // Without an override, RegisterRentalEvent fails with StatusCode.Unimplemented and an empty
    // detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for AdjustBalance.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> AdjustBalance(global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest request, grpc::ServerCallContext context)
  {
    // Without an override, AdjustBalance fails with StatusCode.Unimplemented and an empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for ReconcileBalance.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> ReconcileBalance(global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest request, grpc::ServerCallContext context)
  {
    // Without an override, ReconcileBalance fails with StatusCode.Unimplemented and an empty
    // detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for GetRentServiceInfo.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse> GetRentServiceInfo(global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest request, grpc::ServerCallContext context)
  {
    // Without an override, GetRentServiceInfo fails with StatusCode.Unimplemented and an empty
    // detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for InitiateExternalPayment.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse> InitiateExternalPayment(global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest request, grpc::ServerCallContext context)
  {
    // Without an override, InitiateExternalPayment fails with StatusCode.Unimplemented and an
    // empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Streaming handler with a different shape: it returns a plain Task and writes each
  /// PaymentStatusResponse with responseStream.WriteAsync. Only one write may be pending at a time,
  /// so each WriteAsync is awaited before the next. Completing the Task ends the stream with an OK
  /// status unless an exception carries another status.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task SubscribeToPaymentStatus(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::IServerStreamWriter<global::BRIRAREN.Libs.Protos.Accounts.PaymentStatusResponse> responseStream, grpc::ServerCallContext context)
  {
    // Without an override, the stream ends at once with StatusCode.Unimplemented and no messages.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for PendingExternalPayments, a unary handler that returns one response.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse> PendingExternalPayments(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::ServerCallContext context)
  {
    // Without an override, PendingExternalPayments fails with StatusCode.Unimplemented and an
    // empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for GetFiscalReceipt.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse> GetFiscalReceipt(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::ServerCallContext context)
  {
    // Without an override, GetFiscalReceipt fails with StatusCode.Unimplemented and an empty
    // detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for SendAccountConfirmationOtp.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse> SendAccountConfirmationOtp(global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest request, grpc::ServerCallContext context)
  {
    // Without an override, SendAccountConfirmationOtp fails with StatusCode.Unimplemented and an
    // empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

  /// <summary>
  /// Unimplemented default for ConfirmAccount, the last handler.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
  public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse> ConfirmAccount(global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest request, grpc::ServerCallContext context)
  {
    // Without an override, ConfirmAccount fails with StatusCode.Unimplemented and an empty detail.
    throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
  }

}

/// <summary>Creates service definition that can be registered with a server</summary>
/// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
public static grpc::ServerServiceDefinition BindService(AccountsServiceBase serviceImpl)
{
  // Builds one ServerServiceDefinition holding all twenty-three RPCs. The builder's AddMethod
  // overload is chosen by each handler's shape: twenty-two unary handlers, plus the
  // server-streaming SubscribeToPaymentStatus. Each serviceImpl.Method expression makes a delegate
  // to the virtual method on the given instance, so serviceImpl must not be null here, unlike the
  // binder overload below. Build returns the finished definition for registration with a server.
  return grpc::ServerServiceDefinition.CreateBuilder()
      .AddMethod(__Method_GetAccount, serviceImpl.GetAccount)
      .AddMethod(__Method_GetAccountInfos, serviceImpl.GetAccountInfos)
      .AddMethod(__Method_ManageAccount, serviceImpl.ManageAccount)
      .AddMethod(__Method_UpdateAccountName, serviceImpl.UpdateAccountName)
      .AddMethod(__Method_CreateAdditionalAccount, serviceImpl.CreateAdditionalAccount)
      .AddMethod(__Method_DeleteAccount, serviceImpl.DeleteAccount)
      .AddMethod(__Method_CreateAccountIdentifier, serviceImpl.CreateAccountIdentifier)
      .AddMethod(__Method_DeleteAccountIdentifier, serviceImpl.DeleteAccountIdentifier)
      .AddMethod(__Method_GetAccountSubscriptions, serviceImpl.GetAccountSubscriptions)
      .AddMethod(__Method_GetAccountSubscription, serviceImpl.GetAccountSubscription)
      .AddMethod(__Method_DeleteAccountSubscription, serviceImpl.DeleteAccountSubscription)
      .AddMethod(__Method_GetAccountTransactions, serviceImpl.GetAccountTransactions)
      .AddMethod(__Method_RegisterSubscriptionEvent, serviceImpl.RegisterSubscriptionEvent)
      .AddMethod(__Method_RegisterRentalEvent, serviceImpl.RegisterRentalEvent)
      .AddMethod(__Method_AdjustBalance, serviceImpl.AdjustBalance)
      .AddMethod(__Method_ReconcileBalance, serviceImpl.ReconcileBalance)
      .AddMethod(__Method_GetRentServiceInfo, serviceImpl.GetRentServiceInfo)
      .AddMethod(__Method_InitiateExternalPayment, serviceImpl.InitiateExternalPayment)
      .AddMethod(__Method_SubscribeToPaymentStatus, serviceImpl.SubscribeToPaymentStatus)
      .AddMethod(__Method_PendingExternalPayments, serviceImpl.PendingExternalPayments)
      .AddMethod(__Method_GetFiscalReceipt, serviceImpl.GetFiscalReceipt)
      .AddMethod(__Method_SendAccountConfirmationOtp, serviceImpl.SendAccountConfirmationOtp)
      .AddMethod(__Method_ConfirmAccount, serviceImpl.ConfirmAccount).Build();
}

/// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
/// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
/// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
/// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
public static void BindService(grpc::ServiceBinderBase serviceBinder, AccountsServiceBase serviceImpl)
{
  // The binder overload registers the same Method fields one call at a time. When serviceImpl is
  // null, each RPC is added with a null handler, so a binder can learn every path and message type
  // without an implementation instance. Otherwise each handler is wrapped in the delegate type
  // that matches its call type, starting here with a UnaryServerMethod for GetAccount.
  serviceBinder.AddMethod(__Method_GetAccount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse>(serviceImpl.GetAccount));
  // GetAccountInfos is bound with an Empty request type in the delegate, matching its descriptor.
  serviceBinder.AddMethod(__Method_GetAccountInfos, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse>(serviceImpl.GetAccountInfos));
  // ManageAccount is bound with the Account message as its request type.
  serviceBinder.AddMethod(__Method_ManageAccount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.Account, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.ManageAccount));
  // Binds UpdateAccountName as a unary handler.
  serviceBinder.AddMethod(__Method_UpdateAccountName, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.UpdateAccountName));
  // Binds CreateAdditionalAccount as a unary handler.
  serviceBinder.AddMethod(__Method_CreateAdditionalAccount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.CreateAdditionalAccount));
  // Binds DeleteAccount; its delegate type is identical to the one for DeleteAccountIdentifier, so
  // only the Method field decides which path it answers.
  serviceBinder.AddMethod(__Method_DeleteAccount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.DeleteAccount));
  // Binds CreateAccountIdentifier as a unary handler.
  serviceBinder.AddMethod(__Method_CreateAccountIdentifier, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.CreateAccountIdentifier));
  // Binds DeleteAccountIdentifier under its own path, separate from DeleteAccount.
  serviceBinder.AddMethod(__Method_DeleteAccountIdentifier, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.DeleteAccountIdentifier));
  // Binds GetAccountSubscriptions with the AccountActivityRequest type.
  serviceBinder.AddMethod(__Method_GetAccountSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse>(serviceImpl.GetAccountSubscriptions));
  // Binds GetAccountSubscription, singular, with its own request type.
  serviceBinder.AddMethod(__Method_GetAccountSubscription, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse>(serviceImpl.GetAccountSubscription));
  // Binds DeleteAccountSubscription as a unary handler.
  serviceBinder.AddMethod(__Method_DeleteAccountSubscription, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.DeleteAccountSubscription));
  // Binds GetAccountTransactions, which shares its request type with GetAccountSubscriptions.
  serviceBinder.AddMethod(__Method_GetAccountTransactions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse>(serviceImpl.GetAccountTransactions));
  // Binds RegisterSubscriptionEvent as a unary handler.
  serviceBinder.AddMethod(__Method_RegisterSubscriptionEvent, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.RegisterSubscriptionEvent));
  // Binds RegisterRentalEvent as a unary handler.
  serviceBinder.AddMethod(__Method_RegisterRentalEvent, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.RegisterRentalEvent));
  // Binds AdjustBalance under the path /AccountsService/AdjustBalance.
  serviceBinder.AddMethod(__Method_AdjustBalance, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.AdjustBalance));
  // Binds ReconcileBalance as a unary handler.
  serviceBinder.AddMethod(__Method_ReconcileBalance, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.ReconcileBalance));
  // Binds GetRentServiceInfo with its distinct request and response types.
  serviceBinder.AddMethod(__Method_GetRentServiceInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest, global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse>(serviceImpl.GetRentServiceInfo));
  // Binds InitiateExternalPayment as a unary handler.
  serviceBinder.AddMethod(__Method_InitiateExternalPayment, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest, global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse>(serviceImpl.InitiateExternalPayment));
  // The only ServerStreamingServerMethod in the list: it must match the ServerStreaming type of
  // __Method_SubscribeToPaymentStatus and the handler's IServerStreamWriter parameter, or the
  // delegate would not fit the method shape.
  serviceBinder.AddMethod(__Method_SubscribeToPaymentStatus, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.PaymentStatusResponse>(serviceImpl.SubscribeToPaymentStatus));
  // Binds PendingExternalPayments as a unary handler.
  serviceBinder.AddMethod(__Method_PendingExternalPayments, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse>(serviceImpl.PendingExternalPayments));
  // Binds GetFiscalReceipt as a unary handler.
  serviceBinder.AddMethod(__Method_GetFiscalReceipt, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse>(serviceImpl.GetFiscalReceipt));
  // Binds SendAccountConfirmationOtp as a unary handler.
  serviceBinder.AddMethod(__Method_SendAccountConfirmationOtp, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.CommonIdRequest, global::BRIRAREN.Libs.Protos.Common.Protos.CommonManageResponse>(serviceImpl.SendAccountConfirmationOtp));
  // Binds ConfirmAccount last. This list and the builder chain above register the same
  // twenty-three Method fields.
  serviceBinder.AddMethod(__Method_ConfirmAccount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest, global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse>(serviceImpl.ConfirmAccount));
}

#endregion
}
}
