/*
 * Sales-side operations. One finds the documents that use a reference number for a given
 * transaction type and customer; the other runs AR rule validations on a request and returns no
 * value.
 */
using MELRONIX.Application.DTOs.Requests.AccountsReceivable.Shared;

namespace MELRONIX.Application.IServices.AccountsReceivable.Processing;

public interface ISalesService
{
    Task<IEnumerable<string>> GetDocumentsUsingReferenceAsync(
        int transactionType,
        string referenceNumber,
        string customerName,
        CancellationToken cancellationToken = default);

    Task ApplyARRuleValidationsAsync(
        ARRuleValidationRequest arRuleValidationRequest,
        CancellationToken cancellationToken = default);
}
