/*
 * Request naming one rate, a sell lifecycle action for it and an IsEnabled flag, sent as a
 * protobuf contract on tags 1, 2 and 4.
 */
using BRIRAREN.Libs.Admission;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Admission.Rates
{
    [ProtoContract]
    public class UxManageRateActionRequest
    {
        [ProtoMember(1)]
        public int RateId { get; set; }

        [ProtoMember(2)]
        public EnumSellLifecycleAction SellLifecycleAction { get; set; }

        [ProtoMember(4)]
        public bool IsEnabled { get; set; }
    }
}
