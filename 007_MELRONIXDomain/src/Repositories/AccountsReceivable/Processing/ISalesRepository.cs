/*
 * Receivable mirror of the purchasing lookups. It reads AR validation options and lists documents
 * of one sales type that use a given reference for a customer.
 */
using MELRONIX.Domain.Models.AccountsReceivable.Processing;
using MELRONIX.Domain.Models.AccountsReceivable.Shared;

namespace MELRONIX.Domain.Repositories.AccountsReceivable.Processing;

public interface ISalesRepository
{
    Task<ARValidationOptions> GetARValidationOptionsAsync(CancellationToken cancellationToken);
    Task<IEnumerable<string>> GetDocumentsUsingReferenceAsync(ARSalesTypeEnum transactionType, string referenceNumber, string customerName, CancellationToken cancellationToken);
}
