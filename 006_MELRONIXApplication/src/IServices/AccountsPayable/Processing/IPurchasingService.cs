/*
 * Groups purchasing operations. Pricing and return-quantity checks are synchronous calculations on
 * request objects. GRV invoice line posting amounts are worked out one line at a time or for a
 * list of lines. The interface also clears a GRV, lists purchase terms, finds documents that reuse
 * a reference number, and saves a purchase order from the mobile path.
 */
using MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing;
using MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;

namespace MELRONIX.Application.IServices.AccountsPayable.Processing;

public interface IPurchasingService
{
    PurchasePricingResult CalculatePricing(PurchasePricingRequest request);

    PurchaseReturnLineQuantityValidation ValidatePurchaseReturnLineQuantity(
        PurchaseReturnLineQuantityRequest request);

    Task<GrvInvoiceLinePostingResult> CalculateGrvInvoiceLineAsync(
        GrvInvoiceLinePostingRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes and returns read-only lists, one result per request.
    /// </summary>
    Task<IReadOnlyList<GrvInvoiceLinePostingResult>> CalculateGrvInvoiceLinesAsync(
        IReadOnlyList<GrvInvoiceLinePostingRequest> requests,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Reports the outcome as a bool instead of a result object, so a caller learns whether the GRV
    /// was cleared but not why it was not.
    /// </summary>
    Task<bool> TryClearGrvAsync(
        string documentId,
        CancellationToken cancellationToken = default);

    Task<IEnumerable<string>> GetTermsPurchasesAsync(
        CancellationToken cancellationToken = default);

    Task<IEnumerable<string>> GetDocumentsUsingReferenceAsync(
        int transactionType,
        string referenceNumber,
        string vendorName,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the same request type it receives, so the caller gets the saved order back in
    /// request form.
    /// </summary>
    Task<DTOs.Requests.AccountsPayable.Processing.AddPurchaseOrderRequest> SavePurchaseOrderMobileAsync(
        DTOs.Requests.AccountsPayable.Processing.AddPurchaseOrderRequest addPurchaseOrderRequest,
        CancellationToken cancellationToken = default);
}
