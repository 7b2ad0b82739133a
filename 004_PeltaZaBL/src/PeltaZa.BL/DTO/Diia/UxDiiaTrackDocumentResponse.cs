/*
 * Response with IsUploaded and IsFailed flags, a person's first name, last name and date of birth,
 * the DiiaRequestId and an EnumDiiaShareStatus, plus warnings and errors lists that start empty.
 * DateOfBirth is a DateTime here while UxPerson stores a DateOnly, so copying a value between them
 * needs a conversion.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Diia;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Diia
{
    [ProtoContract]
    public class UxDiiaTrackDocumentResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public bool IsUploaded { get; set; }

        [ProtoMember(2)]
        public string FirstName { get; set; }

        [ProtoMember(3)]
        public string LastName { get; set; }

        [ProtoMember(4)]
        public DateTime DateOfBirth { get; set; }

        [ProtoMember(5)]
        public bool IsFailed { get; set; }

        [ProtoMember(6)]
        public string DiiaRequestId { get; set; }

        [ProtoMember(7)]
        public EnumDiiaShareStatus Status { get; set; }

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
