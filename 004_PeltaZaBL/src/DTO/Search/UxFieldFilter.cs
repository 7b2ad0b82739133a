/*
 * A leaf filter of one field, one operator and the values to test, serializable by both protobuf
 * (tags 1 to 3) and MessagePack (keys 0 to 2).
 */
using BRIRAREN.Libs.Protos.Common;
using MessagePack;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Search;

[ProtoContract(), MessagePackObject()]
public class UxFieldFilter : UxFilter
{
    public UxFieldFilter()
    {
    }

    public UxFieldFilter(BRIRAREN.Libs.Protos.Common.Protos.EnumField field, BRIRAREN.Libs.Protos.Common.Protos.EnumOperator op, string[] values)
    {
        Operator = op;
        Values = values;
        Field = field;
    }

    /// <summary>
    /// Wraps one value in a one-element array, so "5" becomes ["5"] and Values is not null on this
    /// path.
    /// </summary>
    public UxFieldFilter(BRIRAREN.Libs.Protos.Common.Protos.EnumField field, BRIRAREN.Libs.Protos.Common.Protos.EnumOperator op, string value)
        : this(field, op, new[] { value })
    {
    }

    [ProtoMember(1), Key(0)]
    public BRIRAREN.Libs.Protos.Common.Protos.EnumOperator Operator { get; set; }

    [ProtoMember(2), Key(1)]
    public string[] Values { get; set; }

    [ProtoMember(3), Key(2)]
    public BRIRAREN.Libs.Protos.Common.Protos.EnumField Field { get; set; }
}
