/*
 * Sends one UxRateGroup to the API server. MapToProtoFrom converts it into the proto RateGroup,
 * which is posted on a gRPC channel that exists only for this call. The CommonManageResponse that
 * comes back is mapped to UxCommonManageResponse. Conversion errors on either side surface as
 * InvalidOperationException, with the mapper's exception attached.
 */
using AutoMapper;

using Google.Protobuf;

using Grpc.Net.Client;

using BRIRAREN.Libs.Protos.Common.Protos;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.RateGroups;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Admission.RateGroups;

public class ManageRateGroupService : ApiHubConnectorBase
{
    private readonly IMapper _mapper;

    public ManageRateGroupService(IMapper mapper)
    {
        _mapper = mapper;
    }

    protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
    {
        // Null input also throws here, since a null reference never matches the pattern.
        if (request is not UxRateGroup) throw new ArgumentException("Request must be of type UxRateGroup", nameof(request));

        // Casting through object lets the generic TT become a UxRateGroup; the preceding check
        // makes this cast safe from InvalidCastException.
        BRIRAREN.Libs.Protos.Admission.RateGroup libsProtoRequest = MapToProtoFrom((UxRateGroup)(object)request);
        using GrpcChannel channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

        CommonManageResponse _grpcResponse = await GrpcServices.SendManageRateGroup(channel, libsProtoRequest).ConfigureAwait(false);

        // The result type must be exactly UxCommonManageResponse.
        if (typeof(T) != typeof(UxCommonManageResponse)) throw new InvalidOperationException("Unsupported response type.");

        try
        {
            return _mapper.Map<T>(_grpcResponse);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map ManageRateGroup response", exception);
        }
    }

    /// <summary>
    /// Wraps mapper errors with a message naming the UxRateGroup conversion.
    /// </summary>
    private BRIRAREN.Libs.Protos.Admission.RateGroup MapToProtoFrom(UxRateGroup request)
    {
        try
        {
            return _mapper.Map<BRIRAREN.Libs.Protos.Admission.RateGroup>(request);
        }
        catch (Exception exception)
        {
            throw new InvalidOperationException("Failed to map UxRateGroup to Proto", exception);
        }
    }
}
