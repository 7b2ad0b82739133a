using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Venues;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Admission;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.Admission.Venues
{
    /// <summary>
    /// Sends a UxVenue to the manage-venue call over gRPC and returns UxCommonManageResponse.
    /// </summary>
    public class ManageVenueService: ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public ManageVenueService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxVenue uxRequest)
            {
                // Also thrown for null, which a type pattern never matches.
                throw new ArgumentException("Request must be of type UxVenue", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            Venue protoRequest = MapToProtoFrom(uxRequest);

            // One channel per call, disposed when the method exits on any path.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            CommonManageResponse response = await GrpcServices.SendManageVenue(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                // The venue has already been sent by this point; T must be exactly
                // UxCommonManageResponse.
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map ManageVenue response",
                    ex);
            }
        }

        /// <summary>
        /// Maps a request to the a Venue Object
        /// </summary>
        /// <param name="request">UxVenue</param>
        /// <returns>Venue</returns>
        /// <exception cref="InvalidOperationException"></exception>
        private Venue MapToProtoFrom(UxVenue request)
        {
            try
            {
                // Needs a map from UxVenue to the proto Venue; failures are wrapped with the cause
                // as inner exception.
                return _mapper.Map<Venue>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map UxVenue to Proto",
                    ex);
            }
        }
    }
}
