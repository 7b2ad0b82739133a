/*
 * Holds a message list that starts empty; unlike the other types here, it carries no ProtoContract
 * attribute.
 */
namespace PeltaZa.BL.DTO.Messages
{
    public class UxGetMessagesResponse
    {
        public IList<UxMessage> Messages { get; set; } = new List<UxMessage>();
    }
}
