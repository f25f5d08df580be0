/*
 * Covers bank transaction work. Withholding tax calculation, overpayment deposit calculation and
 * the edit-permission check are synchronous. Reading withholding tax details for a document line,
 * listing open batch allocations and saving a batch are asynchronous.
 */
using MELRONIX.Application.DTOs.Requests.Business.BankManager;
using MELRONIX.Application.DTOs.Responses.Business.BankManager;
using MELRONIX.Domain.Models.Business.BankManager;

namespace MELRONIX.Application.IServices.Business.BankManager;

public interface IBankTransactionService
{
    WithholdingTaxResult CalculateWithholdingTax(WithholdingTaxRequest request);

    /// <summary>
    /// Returns a nullable decimal, so a call can produce no deposit amount at all instead of zero.
    /// </summary>
    decimal? CalculateOverpaymentDeposit(BankDepositRequest request);

    bool CanEditWithholdingTax(BankWithholdingTaxEditContext context);

    /// <summary>
    /// Identifies the line by a long line number within the document.
    /// </summary>
    Task<BankWithholdingTaxDetails> GetWithholdingTaxAsync(
        string documentId,
        long lineNumber,
        CancellationToken cancellationToken = default);

    Task<IReadOnlyList<BankBatchAllocation>> GetOpenBatchAllocationsAsync(
        string documentId,
        CancellationToken cancellationToken = default);

    Task SaveBatchAsync(
        BankManagerBatchSaveRequest request,
        CancellationToken cancellationToken = default);
}
