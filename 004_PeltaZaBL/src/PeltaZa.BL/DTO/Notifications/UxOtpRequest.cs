/*
 * Request naming a recipient and an EnumNotificationChanelType channel; OtpActionType starts as
 * TwoFactorAuth unless the caller sets another value.
 */
using BRIRAREN.Libs.BRIRAREN.Libs.Notifications;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Notifications
{
    [ProtoContract]
    public class UxOtpRequest
    {
        [ProtoMember(1)]
        public string Recipient { get; set; }

        [ProtoMember(2)]
        public EnumNotificationChanelType NotificationChanelType { get; set; }

        [ProtoMember(3)]
        public EnumOtpActionType OtpActionType { get; set; } = EnumOtpActionType.TwoFactorAuth;
    }
}
