/*
 * Protobuf response describing a session: whether the user must log in again or change the
 * password, the session and request ids, and the user's id, type, permissions, label, group and
 * language. It also carries warnings and errors on tags 101 and 102, apart from payload tags 1 to
 * 10. Changing any tag number breaks compatibility with messages already encoded.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Sessions;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Sessions
{
    [ProtoContract]
    public class UxSessionInfoResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public bool MustReLogin { get; set; }
  
        [ProtoMember(2)]
        public bool MustChangePassword { get; set; }

        [ProtoMember(3)]
        public string SessionId { get; set; }
        [ProtoMember(4)]
        public int UserId { get; set; }
        [ProtoMember(5)]
        public EnumUserType UserType { get; set; }
        [ProtoMember(6)]
        public string RequestId { get; set; }
        [ProtoMember(7)]
        public IList<EnumUserPermission> UserPermissions { get; set; }
        [ProtoMember(8)]
        public string UserLabel { get; set; }
        [ProtoMember(9)]
        public int GroupId { get; set; }
        [ProtoMember(10)]
        public string LanguageCode { get; set; }
        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; }
        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; }
    }
}
