/*
 * Sends two kinds of Diia requests over gRPC, chosen by the runtime type of the request.
 * UxDiiaRequestDocument is mapped to RequestDocument and sent with SendDiiaDocumentPackageInit,
 * and UxDiiaTrackDocumentRequest is mapped to TrackDocumentRequest and sent with
 * SendDiiaTrackDocument. Each response is mapped to T without a type check, so the mapper
 * configuration decides which T works. Every exception reaches the caller wrapped in
 * InvalidOperationException.
 */
using AutoMapper;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Diia;
using BRIRAREN.Libs.Protos.Diia;

namespace PeltaZa.BL.Grpc.Diia
{
    public class DiiaService : ApiHubConnectorBase
    {
        #region Local properties
        private readonly IMapper _mapper;
        #endregion

        #region Constructors
        public DiiaService(IMapper mapper)
        {
            _mapper = mapper;
        }
        #endregion

        #region Methods

        protected override async Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            try
            {
                // Inside the try, so errors from channel creation are wrapped as well.
                using var channel = GrpcChannelFactory.Create(AppConfig.Instance.ApiGrpcServer);
                // Just map request to proto from UxDiiaRequestDocument

                if (request is UxDiiaRequestDocument requestDiiaDocument)
                {
                    RequestDocument docRequest = _mapper.Map<RequestDocument>(requestDiiaDocument);
                    DiiaDocumentResponse diiaDocumentResponse = await GrpcServices.SendDiiaDocumentPackageInit(channel, docRequest).ConfigureAwait(false);
                    // A T with no configured map from DiiaDocumentResponse makes AutoMapper throw,
                    // and the catch below wraps that too.
                    return _mapper.Map<T>(diiaDocumentResponse);
                }

                if (request is UxDiiaTrackDocumentRequest requestDiiaTrackDocument)
                {
                    TrackDocumentRequest trackRequest = _mapper.Map<TrackDocumentRequest>(requestDiiaTrackDocument);
                    TrackDocumentResponse trackDocumentResponse = await GrpcServices.SendDiiaTrackDocument(channel, trackRequest).ConfigureAwait(false);
                    return _mapper.Map<T>(trackDocumentResponse);
                }

                // Names the compile-time type TT, not the runtime type, and this ArgumentException
                // is itself wrapped by the catch below.
                throw new ArgumentException("Unsupported request type: " + typeof(TT).FullName, nameof(request));
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error occurred while executing {nameof(DiiaService)}", ex);
            }
        }
        #endregion
    }
}
