/*
 * Protobuf list wrapper for permissions; unlike PermissionTypeInGroup, it raises no change
 * notifications.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Sessions
{
    [ProtoContract]
    public class PermissionsInType
    {
        [ProtoMember(1)]
        public IList<PermissionInType> PermissionInType { get; set; } = new List<PermissionInType>();

    }
}
