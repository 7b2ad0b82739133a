/*
 * Contract for a payment terminal client: start, ping, purchase and refund are asynchronous and
 * cancellable, and instances are released through DisposeAsync.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BRIRAREN.Libs.BookKeeping;

namespace PeltaZa.BL.Pos;

public interface IPosClient : IAsyncDisposable
{
    EnumPosBankImplementation Implementation { get; }

    Task StartAsync(CancellationToken cancellationToken = default);
    Task<bool> PingAsync(CancellationToken cancellationToken = default);
    Task<PosOperationResult> PurchaseAsync(PosPurchaseRequest request, CancellationToken cancellationToken = default);
    Task<PosOperationResult> RefundAsync(PosRefundRequest request, CancellationToken cancellationToken = default);
}
