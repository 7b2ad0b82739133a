/*
 * Holds field-value pairs for one item; the list is null until assigned.
 */
using BRIRAREN.Libs.Protos.Common;
using ProtoBuf;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.Search;

[ProtoContract()]
public class UxAdditionalFieldValue
{
    [ProtoMember(1)]
    public IList<UxFieldValuePair> FieldValuePairs { get; set; }
}
