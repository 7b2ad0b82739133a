/*
 * Protobuf request for updating a user's profile, built either by deserialisation through the
 * empty constructor or by copying from an existing UxUser.
 */
using MELNOTIX.Libs.Common.Extensions;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Users;

[ProtoContract]
public class UxUpdateUserRequest
{
    public UxUpdateUserRequest()
    {
    }

    public UxUpdateUserRequest(UxUser uxUser)
    {
        uxUser.NotNull();

        // Password, the OTP fields, Document and DiiaDocumentId are not copied and must be filled
        // separately.
        UserId = uxUser.UserId;
        FirstName = uxUser.Person.FirstName;
        LastName = uxUser.Person.LastName;
        DateOfBirth = uxUser.Person.DateOfBirth;
        Email = uxUser.Person.Email.EmailAddress;
        // Requires Person, Email and at least one phone; First throws InvalidOperationException on
        // an empty list, and only the first phone is sent.
        PhoneNumber = uxUser.Person.Phones.First().PhoneNumber;
        LanguageCode = uxUser.LanguageCode;
    }

    [ProtoMember(1)]
    public int UserId { get; set; }
    [ProtoMember(2)]
    public string FirstName { get; set; }
    [ProtoMember(3)]
    public string LastName { get; set; }
    [ProtoMember(4)]
    public DateOnly DateOfBirth { get; set; }
    [ProtoMember(5)]
    public string Email { get; set; }
    [ProtoMember(6)]
    public string PhoneNumber { get; set; }
    [ProtoMember(7)]
    public string Password { get; set; }
    [ProtoMember(8)]
    public string LanguageCode { get; set; }
    [ProtoMember(15)]
    public string OtpCode { get; set; }
    [ProtoMember(16)]
    public int OtpRequestInfoId { get; set; }
    [ProtoMember(17)]
    public byte[] Document { get; set; } = [];
    [ProtoMember(18)]
    public string DiiaDocumentId { get; set; }
}
