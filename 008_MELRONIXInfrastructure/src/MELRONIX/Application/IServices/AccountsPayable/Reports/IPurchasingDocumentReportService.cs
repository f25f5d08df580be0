/*
 * Declares one asynchronous operation that turns a purchase order report request into a generated
 * report result, with an optional document count and cancellation.
 */
using MELRONIX.Application.DTOs.Requests.AccountsPayable.Reports;
using MELRONIX.Application.DTOs.Responses.AccountsPayable.Reports;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Application.IServices.AccountsPayable.Reports
{
    public interface IPurchasingDocumentReportService
    {
        Task<GeneratedReportResult> GeneratePurchaseOrderPdfAsync(
            PurchaseOrderReportRequest purchaseOrderReport,
            int? documentCount = null,
            CancellationToken cancellationToken = default);
    }
}
