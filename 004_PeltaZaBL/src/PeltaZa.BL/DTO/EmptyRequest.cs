using ProtoBuf;

namespace PeltaZa.BL.DTO
{
    /// <summary>
    /// The object is used when there is no need to pass specific request data.
    /// For example: GetCountries, GetCurrencies...
    /// They have no parameters to pass to server but the service model expects request object.
    /// </summary>
    [ProtoContract]
    public class EmptyRequest
    {
    }
}
