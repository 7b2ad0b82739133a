/*
 * Protobuf login request carrying language and country codes, plus a user name, a password and a
 * B2C access token.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Sessions;

[ProtoContract]
public class UxSessionRequest
{
    [ProtoMember(1)]
    public string LanguageCode { get; set; }

    [ProtoMember(2)]
    public string CountryCode { get; set; }

    [ProtoMember(3)]
    public string UserName { get; set; }

    [ProtoMember(4)]
    public string Password { get; set; }
    [ProtoMember(5)]
    public string B2CAccessToken { get; set; }
}
