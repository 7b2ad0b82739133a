/*
 * Pairs a field enum with its string value; Value is null unless assigned.
 */
using BRIRAREN.Libs.Protos.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Search;

[ProtoContract()]
public class UxFieldValuePair
{
    [ProtoMember(1)]
    public BRIRAREN.Libs.Protos.Common.Protos.EnumField Key { get; set; }
    
    [ProtoMember(2)]
    public string Value { get; set; }
}
