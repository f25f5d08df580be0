/*
 * Builds a purchase order PDF from a report request and returns it as a GeneratedReportResult;
 * documentCount is optional and defaults to null.
 */
using MELRONIX.Application.DTOs.Requests.AccountsPayable.Reports;
using MELRONIX.Application.DTOs.Responses.AccountsPayable.Reports;

namespace MELRONIX.Application.IServices.AccountsPayable.Reports;

public interface IPurchasingDocumentReportService
{
    Task<GeneratedReportResult> GeneratePurchaseOrderPdfAsync(
        PurchaseOrderReportRequest purchaseOrderReport,
        int? documentCount = null,
        CancellationToken cancellationToken = default);
}
