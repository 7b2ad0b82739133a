/*
 * Holds the data for creating a user, serialized by protobuf-net with explicit field numbers.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Users
{
    [ProtoContract]
    public class UxCreateUserRequest
    {
                
        /// <summary>
        /// The null! initializers only silence nullable warnings. Username, Email, Password and
        /// LanguageCode remain null unless the caller sets them.
        /// </summary>
        [ProtoMember(1)]
        public string Username { get; set; } = null!;

        [ProtoMember(2)]
        public string? FirstName { get; set; }

        [ProtoMember(3)]
        public string? LastName { get; set; }

        [ProtoMember(4)]
        public DateOnly DateOfBirth { get; set; }
                
        [ProtoMember(5)]
        public string Email { get; set; } = null!;

        [ProtoMember(6)]
        public string? PhoneNumber { get; set; }

        [ProtoMember(7)]
        public string Password { get; set; } = null!;

        [ProtoMember(8)]
        public int UserGroupId { get; set; }

        /// <summary>
        /// Field number 9 is not used. Existing numbers must stay fixed, since protobuf matches
        /// fields by number, not by name.
        /// </summary>
        [ProtoMember(10)]
        public int BranchId { get; set; }

        [ProtoMember(11)]
        public string LanguageCode { get; set; } = null!;

        [ProtoMember(12)]
        public bool IsPasswordExpired { get; set; }

        [ProtoMember(13)]
        public string? Identifier { get; set; }

        /// <summary>
        /// Defaults to an empty array rather than null, so a request without a document still has a
        /// non-null value.
        /// </summary>
        [ProtoMember(14)]
        public byte[] Document { get; set; } = [];

        [ProtoMember(15)]
        public string? OtpCode { get; set; }

        [ProtoMember(16)]
        public int OtpRequestInfoId { get; set; }

        [ProtoMember(17)]
        public string? DiiaDocumentId { get; set; }

    }
}
