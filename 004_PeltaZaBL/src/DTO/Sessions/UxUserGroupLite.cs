/*
 * Minimal user-group reference holding only Id and Name, carried by protobuf tags 1 and 2.
 */
using PeltaZa.BL.DTO.Common.Wrappers;
using Microsoft.Extensions.DependencyInjection.Extensions;
using ProtoBuf;
namespace PeltaZa.BL.DTO.Sessions;

[ProtoContract]
public class UxUserGroupLite : IUserFacingEntity
{
    [ProtoMember(1)]
    public int Id { get; set; }

    [ProtoMember(2)]
    public string Name { get; set; }
}
