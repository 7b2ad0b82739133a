using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Companies;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.BookKeeping.Companies
{
    /// <summary>
    /// Sends a company lookup built from UxCommonIdsRequest over gRPC and returns
    /// UxCompanyResponse.
    /// </summary>
    public class GetCompanyService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public GetCompanyService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxCommonIdsRequest uxRequest)
            {
                // A null request also fails the type pattern and ends here.
                throw new ArgumentException("Request must be of type UxCommonIdsRequest", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            CommonIdsRequest protoRequest = MapToProtoFrom(uxRequest);

            // One channel per call, disposed when the method exits, also on exceptions.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            CompaniesResponse response = await GrpcServices.SendGetCompanyRequest(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxCompanyResponse))
            {
                // The lookup has already run; T must be exactly UxCompanyResponse.
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                // Needs a map from CompaniesResponse to UxCompanyResponse; any mapping error is
                // wrapped with the cause kept as inner exception.
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map GetCompany response",
                    ex);
            }
        }

        /// <summary>
        /// Maps a request to the a CommonIdsRequest Object
        /// </summary>
        /// <param name="request">UxCommonIdsRequest</param>
        /// <returns>CommonIdsRequest Object</returns>
        /// <exception cref="InvalidOperationException"></exception>
        private CommonIdsRequest MapToProtoFrom(UxCommonIdsRequest request)
        {
            try
            {
                return _mapper.Map<CommonIdsRequest>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map UxCommonIdsRequest to CommonIdsRequest",
                    ex);
            }
        }
    }
}
