/*
 * A rate group with an ID and a name for protobuf transfer. The ID column is hidden on the rate
 * groups page, and the name gets a header key.
 */
using PeltaZa.BL.Attributes;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace PeltaZa.BL.DTO.Admission.RateGroups
{
    [ProtoContract]
    public class UxRateGroup
    {
        [GridIgnore(EnumPages.EnumRateGroups)]
        [ProtoMember(1)]
        public int RateGroupId { get; set; }

        [GridHeaderName("UxRateGroup_Name")]
        [ProtoMember(2)]
        public string Name { get; set; }
    }
}
