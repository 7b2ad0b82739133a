namespace MELNOTIX.Libs.PBPosConnector
{
    /// <summary>
    /// حامل فرمان‌های POS (Purchase / Refund / PingDevice و...) و مدیریت Request → Response
    /// </summary>
    public interface IPosCommandHandler
    {
        /// <summary>
        /// Takes a method name such as "Purchase", "Refund" or "PingDevice", as carried in the
        /// requests' method key.
        /// </summary>
        bool CanHandle(string method);
        Task<object> HandleAsync(object request, CancellationToken ct);
    }
}
