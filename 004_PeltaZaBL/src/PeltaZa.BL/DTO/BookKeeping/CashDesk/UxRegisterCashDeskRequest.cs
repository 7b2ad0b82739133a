/*
 * Request to register a cash desk by device key and name. Both values start null.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxRegisterCashDeskRequest
    {
        [ProtoMember(1)]
        public string DeviceKey { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }
    }
}
