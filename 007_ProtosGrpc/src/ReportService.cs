#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace BRIRAREN.Libs.Protos.Reports {
  public static class ReportService
  {
    static readonly string __ServiceName = "ReportService";

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Reports.ReportRequest> __Marshaller_ReportRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Reports.ReportRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> __Marshaller_ReportResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Reports.ReportResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest> __Marshaller_PageRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse> __Marshaller_UsersOnVenueReportResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse> __Marshaller_RentalKitsInUseReportResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest> __Marshaller_SalesChartRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse> __Marshaller_SalesChartResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest> __Marshaller_PhoneNumbersRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse> __Marshaller_PhoneNumbersResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse.Parser));
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse> __Marshaller_PhoneNumbersExportResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse.Parser));

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse> __Method_Transactions = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Transactions",
        __Marshaller_ReportRequest,
        __Marshaller_ReportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse> __Method_CashFlow = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CashFlow",
        __Marshaller_ReportRequest,
        __Marshaller_ReportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse> __Method_Withdrawals = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Withdrawals",
        __Marshaller_ReportRequest,
        __Marshaller_ReportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse> __Method_Bonuses = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Bonuses",
        __Marshaller_ReportRequest,
        __Marshaller_ReportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse> __Method_Identifiers = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Identifiers",
        __Marshaller_ReportRequest,
        __Marshaller_ReportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest, global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse> __Method_UsersOnVenue = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest, global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UsersOnVenue",
        __Marshaller_PageRequest,
        __Marshaller_UsersOnVenueReportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest, global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse> __Method_RentalKitsInUse = new grpc::Method<global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest, global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RentalKitsInUse",
        __Marshaller_PageRequest,
        __Marshaller_RentalKitsInUseReportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse> __Method_RentalKitsIssuedByEmployee = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RentalKitsIssuedByEmployee",
        __Marshaller_ReportRequest,
        __Marshaller_ReportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse> __Method_EmployeeInSubscriptions = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "EmployeeInSubscriptions",
        __Marshaller_ReportRequest,
        __Marshaller_ReportResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest, global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse> __Method_IncomeChart = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest, global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "IncomeChart",
        __Marshaller_SalesChartRequest,
        __Marshaller_SalesChartResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest, global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse> __Method_SalesByRateChart = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest, global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SalesByRateChart",
        __Marshaller_SalesChartRequest,
        __Marshaller_SalesChartResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest, global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse> __Method_PhoneNumbers = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest, global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PhoneNumbers",
        __Marshaller_PhoneNumbersRequest,
        __Marshaller_PhoneNumbersResponse);

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest, global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse> __Method_PhoneNumbersExport = new grpc::Method<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest, global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PhoneNumbersExport",
        __Marshaller_PhoneNumbersRequest,
        __Marshaller_PhoneNumbersExportResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::BRIRAREN.Libs.Protos.Reports.ReportServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of ReportService</summary>
    [grpc::BindServiceMethod(typeof(ReportService), "BindService")]
    public abstract class ReportServiceBase
    {
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> Transactions(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> CashFlow(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> Withdrawals(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> Bonuses(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> Identifiers(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse> UsersOnVenue(global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse> RentalKitsInUse(global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> RentalKitsIssuedByEmployee(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> EmployeeInSubscriptions(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse> IncomeChart(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse> SalesByRateChart(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse> PhoneNumbers(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse> PhoneNumbersExport(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for ReportService</summary>
    public class ReportServiceClient : grpc::ClientBase<ReportServiceClient>
    {
      /// <summary>Creates a new client for ReportService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public ReportServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for ReportService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public ReportServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected ReportServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected ReportServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse Transactions(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Transactions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse Transactions(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Transactions, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> TransactionsAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TransactionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> TransactionsAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Transactions, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse CashFlow(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CashFlow(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse CashFlow(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_CashFlow, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> CashFlowAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CashFlowAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> CashFlowAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CashFlow, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse Withdrawals(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Withdrawals(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse Withdrawals(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Withdrawals, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> WithdrawalsAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return WithdrawalsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> WithdrawalsAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Withdrawals, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse Bonuses(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Bonuses(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse Bonuses(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Bonuses, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> BonusesAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return BonusesAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> BonusesAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Bonuses, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse Identifiers(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Identifiers(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse Identifiers(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Identifiers, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> IdentifiersAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IdentifiersAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> IdentifiersAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Identifiers, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse UsersOnVenue(global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UsersOnVenue(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse UsersOnVenue(global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_UsersOnVenue, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse> UsersOnVenueAsync(global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UsersOnVenueAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse> UsersOnVenueAsync(global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_UsersOnVenue, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse RentalKitsInUse(global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RentalKitsInUse(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse RentalKitsInUse(global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_RentalKitsInUse, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse> RentalKitsInUseAsync(global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RentalKitsInUseAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse> RentalKitsInUseAsync(global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_RentalKitsInUse, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse RentalKitsIssuedByEmployee(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RentalKitsIssuedByEmployee(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse RentalKitsIssuedByEmployee(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_RentalKitsIssuedByEmployee, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> RentalKitsIssuedByEmployeeAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RentalKitsIssuedByEmployeeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> RentalKitsIssuedByEmployeeAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_RentalKitsIssuedByEmployee, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse EmployeeInSubscriptions(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return EmployeeInSubscriptions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.ReportResponse EmployeeInSubscriptions(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_EmployeeInSubscriptions, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> EmployeeInSubscriptionsAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return EmployeeInSubscriptionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.ReportResponse> EmployeeInSubscriptionsAsync(global::BRIRAREN.Libs.Protos.Reports.ReportRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_EmployeeInSubscriptions, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse IncomeChart(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IncomeChart(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse IncomeChart(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_IncomeChart, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse> IncomeChartAsync(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IncomeChartAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse> IncomeChartAsync(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_IncomeChart, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse SalesByRateChart(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SalesByRateChart(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse SalesByRateChart(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SalesByRateChart, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse> SalesByRateChartAsync(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SalesByRateChartAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse> SalesByRateChartAsync(global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SalesByRateChart, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse PhoneNumbers(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PhoneNumbers(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse PhoneNumbers(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_PhoneNumbers, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse> PhoneNumbersAsync(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PhoneNumbersAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse> PhoneNumbersAsync(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_PhoneNumbers, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse PhoneNumbersExport(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PhoneNumbersExport(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse PhoneNumbersExport(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_PhoneNumbersExport, null, options, request);
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse> PhoneNumbersExportAsync(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PhoneNumbersExportAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse> PhoneNumbersExportAsync(global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_PhoneNumbersExport, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
      protected override ReportServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ReportServiceClient(configuration);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      #if !GRPC_DISABLE_FAST_SERIALIZATION
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      #endif
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    private static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      #if !GRPC_DISABLE_FAST_SERIALIZATION
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      #endif
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(ReportServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_Transactions, serviceImpl.Transactions)
          .AddMethod(__Method_CashFlow, serviceImpl.CashFlow)
          .AddMethod(__Method_Withdrawals, serviceImpl.Withdrawals)
          .AddMethod(__Method_Bonuses, serviceImpl.Bonuses)
          .AddMethod(__Method_Identifiers, serviceImpl.Identifiers)
          .AddMethod(__Method_UsersOnVenue, serviceImpl.UsersOnVenue)
          .AddMethod(__Method_RentalKitsInUse, serviceImpl.RentalKitsInUse)
          .AddMethod(__Method_RentalKitsIssuedByEmployee, serviceImpl.RentalKitsIssuedByEmployee)
          .AddMethod(__Method_EmployeeInSubscriptions, serviceImpl.EmployeeInSubscriptions)
          .AddMethod(__Method_IncomeChart, serviceImpl.IncomeChart)
          .AddMethod(__Method_SalesByRateChart, serviceImpl.SalesByRateChart)
          .AddMethod(__Method_PhoneNumbers, serviceImpl.PhoneNumbers)
          .AddMethod(__Method_PhoneNumbersExport, serviceImpl.PhoneNumbersExport).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ReportServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_Transactions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(serviceImpl.Transactions));
      serviceBinder.AddMethod(__Method_CashFlow, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(serviceImpl.CashFlow));
      serviceBinder.AddMethod(__Method_Withdrawals, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(serviceImpl.Withdrawals));
      serviceBinder.AddMethod(__Method_Bonuses, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(serviceImpl.Bonuses));
      serviceBinder.AddMethod(__Method_Identifiers, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(serviceImpl.Identifiers));
      serviceBinder.AddMethod(__Method_UsersOnVenue, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest, global::BRIRAREN.Libs.Protos.Reports.UsersOnVenueReportResponse>(serviceImpl.UsersOnVenue));
      serviceBinder.AddMethod(__Method_RentalKitsInUse, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Common.Protos.PageRequest, global::BRIRAREN.Libs.Protos.Reports.RentalKitsInUseReportResponse>(serviceImpl.RentalKitsInUse));
      serviceBinder.AddMethod(__Method_RentalKitsIssuedByEmployee, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(serviceImpl.RentalKitsIssuedByEmployee));
      serviceBinder.AddMethod(__Method_EmployeeInSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.ReportRequest, global::BRIRAREN.Libs.Protos.Reports.ReportResponse>(serviceImpl.EmployeeInSubscriptions));
      serviceBinder.AddMethod(__Method_IncomeChart, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest, global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse>(serviceImpl.IncomeChart));
      serviceBinder.AddMethod(__Method_SalesByRateChart, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.SalesChartRequest, global::BRIRAREN.Libs.Protos.Reports.SalesChartResponse>(serviceImpl.SalesByRateChart));
      serviceBinder.AddMethod(__Method_PhoneNumbers, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest, global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersResponse>(serviceImpl.PhoneNumbers));
      serviceBinder.AddMethod(__Method_PhoneNumbersExport, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersRequest, global::BRIRAREN.Libs.Protos.Reports.PhoneNumbersExportResponse>(serviceImpl.PhoneNumbersExport));
    }

  }
}
#endregion
