/*
 * Request to register a turnstile by its device key and display name.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Admission.Turnstiles
{
    [ProtoContract]
    public class UxRegisterTurnstileRequest
    {
        [ProtoMember(1)]
        public string DeviceKey { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }
    }
}
