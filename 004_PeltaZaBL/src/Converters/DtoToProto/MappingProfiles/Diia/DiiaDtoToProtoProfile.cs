/*
 * Configures AutoMapper for the Diia document and tracking requests, copying the string
 * identifiers only when they hold text.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.Diia;
using PeltaZa.BL.DTO.Diia;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Diia
{
    public class DiiaDtoToProtoProfile : Profile
    {
        public DiiaDtoToProtoProfile()
        {
            // A null or empty DiiaBarCode is skipped, so the proto field keeps its default value,
            // and the other members map by matching names.
            CreateMap<UxDiiaRequestDocument, RequestDocument>()
                .ForMember(d => d.DiiaBarCode, m => m.PreCondition(s => !string.IsNullOrEmpty(s.DiiaBarCode)));

            CreateMap<UxDiiaTrackDocumentRequest, TrackDocumentRequest>()
                .ForMember(d => d.Id, m => m.MapFrom(s => s.Id))
                .ForMember(d => d.DiiaRequestId, m => m.PreCondition(s => !string.IsNullOrEmpty(s.DiiaRequestId)));
        }
    }
}
