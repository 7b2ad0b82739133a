/*
 * Registers AutoMapper maps that turn two Diia protobuf responses, a document response and a
 * track-document response, into UI DTOs. Most fields are copied one to one, but the birth date
 * gets a fallback value and the request id is skipped on the track map.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Diia;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Diia;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Diia;

public class DiiaProtoToDtoProfile : Profile
{
    public DiiaProtoToDtoProfile()
    {
        CreateMap<DiiaDocumentResponse, UxDiiaDocumentResponse>()
            .ForMember(d => d.Id, m => m.MapFrom(s => s.Id))
            .ForMember(d => d.DiiaRequestId, m => m.MapFrom(s => s.DiiaRequestId))
            .ForMember(d => d.Warnings, m => m.MapFrom(s => s.Warnings))
            .ForMember(d => d.Errors, m => m.MapFrom(s => s.Errors));

        CreateMap<TrackDocumentResponse, UxDiiaTrackDocumentResponse>()
            .ForMember(d => d.IsUploaded, m => m.MapFrom(s => s.IsUploaded))
            .ForMember(d => d.FirstName, m => m.MapFrom(s => s.FirstName))
            .ForMember(d => d.LastName, m => m.MapFrom(s => s.LastName))
            .ForMember(d => d.DateOfBirth, m => m.MapFrom(s => s.DateOfBirth != null ? s.DateOfBirth.ToDateTime() : DateTime.MinValue))
            .ForMember(d => d.IsFailed, m => m.MapFrom(s => s.IsFailed))
            .ForMember(d => d.Status, m => m.MapFrom(s => s.Status))
            .ForMember(d => d.Warnings, m => m.MapFrom(s => s.Warnings))
            .ForMember(d => d.Errors, m => m.MapFrom(s => s.Errors))
            .ForMember(d => d.DiiaRequestId, m => m.Ignore());
    }
}
