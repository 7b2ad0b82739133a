/*
 * Sends a manufacturer to the gRPC API's manage endpoint. A UxManufacturer is mapped to a protobuf
 * Manufacturer and sent over a channel created for this call, and the reply is mapped to T, which
 * must be exactly UxCommonManageResponse. AutoMapper errors in either mapping become
 * InvalidOperationException.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using Grpc.Net.Client;

namespace PeltaZa.BL.Grpc.BookKeeping
{
    public class ManageManufacturerService : ApiHubConnectorBase
    {
        private readonly IMapper _mapper;
        public ManageManufacturerService(IMapper mapper)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Throws ArgumentException for null or for any request that is not a UxManufacturer or a
        /// subtype, before a channel is opened.
        /// </summary>
        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            if (request is not UxManufacturer req)
            {
                throw new ArgumentException("Request must be of type UxManufacturer", nameof(request));
            }

            var manufacturer = MapToProtoFrom(req);
            
            using GrpcChannel? channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer); ;
            // The manufacturer is submitted before T is validated, so a wrong T throws only after
            // this call has completed. The channel is disposed at method exit.
            var response = await GrpcServices.SendManageManufacturer(channel, manufacturer).ConfigureAwait(false);

            // The comparison is exact, so T = object fails.
            if (typeof(T) != typeof(UxCommonManageResponse))
            {
                throw new InvalidOperationException("Unsupported response type.");
            }

            try
            {
                return _mapper.Map<T>(response);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map ManageManufacturer to ManageManufacturerService", ex);
            }
        }

        /// <summary>
        /// Keeps the original AutoMapper exception as the inner exception.
        /// </summary>
        private Manufacturer MapToProtoFrom(UxManufacturer request)
        {
            try
            {
                return _mapper.Map<Manufacturer>(request);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to map Manufacturer", ex);
            }
        }
    }
}
