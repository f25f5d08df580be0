/*
 * Purchasing data access. It looks up goods-received costs for one line or for a batch of
 * GrvCostLookupKey values, lists open GRV quantities for a document, and tries to mark a GRV
 * cleared, returning a bool. It also covers purchase terms, AP validation options, reference-use
 * checks, line tax and saving purchase orders.
 */
using MELRONIX.Domain.Models.AccountsPayable.Processing;
using MELRONIX.Domain.Persistence.AccountsPayable.Processing;

namespace MELRONIX.Domain.Repositories.AccountsPayable.Processing;

public interface IPurchasingRepository
{
    Task<GrvCostBasis> GetGrvCostAsync(
        string documentId,
        int lineNumber,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Batch form of GetGrvCostAsync, taking many keys instead of one document and line number.
    /// </summary>
    Task<IReadOnlyList<GrvCostBasis>> GetGrvCostsAsync(
        IReadOnlyCollection<GrvCostLookupKey> lookupKeys,
        CancellationToken cancellationToken
    );

    Task<IReadOnlyList<GrvOpenQuantity>> GetOpenGrvLinesAsync(
        string documentId,
        CancellationToken cancellationToken);

    Task<bool> TrySetGrvClearedAsync(
        string documentId,
        CancellationToken cancellationToken
    );
    Task<IEnumerable<string>> GetTermsPurchasesAsync(CancellationToken cancellationToken);
    Task<APValidationOptions> GetAPValidationOptionsAsync(CancellationToken cancellationToken);
    /// <summary>
    /// Takes a transaction type, a reference number and a vendor name, and returns document
    /// identifiers as strings.
    /// </summary>
    Task<IEnumerable<string>> GetDocumentsUsingReferenceAsync(APTransactionTypeEnum transactionType, string referenceNumber, string vendorName, CancellationToken cancellationToken);
    /// <summary>
    /// Tax data is passed in and returned as object, so callers must cast the result. vendTaxes and
    /// invTaxes have the same shape as the results of the vendor and inventory tax-name lookups.
    /// </summary>
    Task<object> GetPurchaseOrderLineTaxAsync(object taxObject, string partNumber, string taxCode, decimal amt, IEnumerable<string> vendTaxes, IEnumerable<string> invTaxes, CancellationToken cancellationToken);
    Task SavePurchaseOrderDocAsync(PurchaseOrderSaveRequest purchaseOrderSaveRequest, CancellationToken cancellationToken);
    Task<bool> PurchaseOrderExists(string documentId, CancellationToken cancellationToken);
}
