/*
 * Bank batch data. It reads withholding tax for one document line, using a long line number rather
 * than the int lines used in purchasing. It also lists the open allocations for a document and
 * saves a whole batch request in one call.
 */
using MELRONIX.Domain.Models.Business.BankManager;
using MELRONIX.Domain.Persistence.Business.BankManager;

namespace MELRONIX.Domain.Repositories.Business.BankManager;

public interface IBankTransactionRepository
{
    Task<BankWithholdingTaxDetails> GetWithholdingTaxAsync(
        string documentId,
        long lineNumber,
        CancellationToken cancellationToken
    );

    Task<IReadOnlyList<BankBatchAllocation>> GetOpenBatchAllocationsAsync(
        string documentId,
        CancellationToken cancellationToken
    );

    Task SaveBatchAsync(
        BankManagerBatchSaveRequest request,
        CancellationToken cancellationToken
    );
}
