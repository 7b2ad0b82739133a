using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    /// <summary>
    /// Sends a UxSupplier to the manage-supplier call over gRPC and returns UxCommonManageResponse.
    /// </summary>
    public class ManageSupplierService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;

        public ManageSupplierService(IMapper mapper)
        {
            _mapper = mapper;
        }

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Cast the generic request object to the expected request type
            if (request is not UxSupplier uxRequest)
            {
                // Also thrown for null; subclasses of UxSupplier pass.
                throw new ArgumentException("Request must be of type UxSupplier", nameof(request));
            }

            // Map the request object to the expected ProtoBuff format
            Supplier protoRequest = MapToProtoFrom(uxRequest);

            // One channel per call, disposed on every exit path.
            using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);

            // Call API
            CommonManageResponse response = await GrpcServices.SendManageSupplier(channel, protoRequest)
                .ConfigureAwait(false);

            // In Nothing with Response - AutoMapper need the type mapping
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                // The supplier has already been sent; T must equal UxCommonManageResponse exactly.
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                // Mapping errors are wrapped in InvalidOperationException with the original kept
                // as inner exception.
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map ManageSupplier to ManageSupplierService",
                    ex);
            }
        }

        /// <summary>
        /// Maps a request to the a Supplier Object
        /// </summary>
        /// <param name="request">Request</param>
        /// <returns>Supplier Object</returns>
        /// <exception cref="InvalidOperationException"></exception>
        private Supplier MapToProtoFrom(UxSupplier request)
        {
            try
            {
                // Needs a map from UxSupplier to the proto Supplier.
                return _mapper.Map<Supplier>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "Failed to map Supplier",
                    ex);
            }
        }
    }
}
