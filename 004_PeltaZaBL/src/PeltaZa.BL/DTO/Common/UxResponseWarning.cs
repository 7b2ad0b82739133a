/*
 * One warning entry, shaped like the error entry: optional code, name and message strings that are
 * null when unset.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Common
{
    [ProtoContract]
    public class UxResponseWarning
    {
        [ProtoMember(1)]
        public string? WarningCode { get; set; }

        [ProtoMember(2)]
        public string? WarningName { get; set; }

        [ProtoMember(3)]
        public string? WarningMessage { get; set; }
    }
}
