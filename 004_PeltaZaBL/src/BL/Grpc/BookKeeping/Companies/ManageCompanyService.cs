using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Companies;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.BookKeeping.Companies
{
    /// <summary>
    /// Sends a UxCompany to the manage-company call over gRPC and returns UxCommonManageResponse.
    /// </summary>
    public class ManageCompanyService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public ManageCompanyService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxCompany uxRequest)
            {
                // Also thrown for null; subclasses of UxCompany are accepted.
                throw new ArgumentException("Request must be of type UxCompany", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            Company protoRequest = MapToProtoFrom(uxRequest);

            // The channel exists for this call only and is disposed on every exit path.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            CommonManageResponse response = await GrpcServices.SendManageCompany(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                // The company has already been sent by this point; T must equal
                // UxCommonManageResponse exactly.
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map ManageCompany response",
                    ex);
            }
        }

        /// <summary>
        /// Maps a request to the a Company Object
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>Company Object</returns>
        /// <exception cref="InvalidOperationException"></exception>
        private Company MapToProtoFrom(UxCompany request)
        {
            try
            {
                // Needs a map from UxCompany to the proto Company; failures surface as
                // InvalidOperationException with the cause inside.
                return _mapper.Map<Company>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map UxCompany to Proto",
                    ex);
            }
        }
    }
}
