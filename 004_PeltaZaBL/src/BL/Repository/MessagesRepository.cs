/*
 * Process-wide singleton holding message texts by code. Initialize replaces the whole map and
 * clears the failure flag, while InitializeWithError only sets the flag and keeps the current map.
 * Get falls back to returning the code itself.
 */
using PeltaZa.BL.DTO.Messages;

namespace PeltaZa.BL.Repository;

public sealed class MessagesRepository
{
    private MessagesRepository()
    {
        Messages = new Dictionary<string, string>();
    }

    public static MessagesRepository Instance { get; } = new();
    private Dictionary<string, string> Messages { get; set; }

    public bool IsApiConnectionFailed { get; private set; }

    public void Initialize(IList<UxMessage> messages)
    {
        // ToDictionary throws on duplicate codes, and the previous map then stays in place.
        Messages = messages.ToDictionary(m => m.Code, m => m.Message);
        IsApiConnectionFailed = false;
    }

    public void InitializeWithError() =>
        IsApiConnectionFailed = true;


    public string Get(string code) =>
        Messages.GetValueOrDefault(code, code);
}
