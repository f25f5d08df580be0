/*
 * Builds an order workbook as a byte array, either from the request alone or from the request plus
 * a template workbook given as bytes.
 */
using MELRONIX.Application.DTOs.Requests.AccountsReceivable.BatchSending;

namespace MELRONIX.Application.IServices.AccountsReceivable.BatchSending;

public interface ICustomerOutputService
{
    byte[] CreateOrderWorkbook(OrderWorkbookRequest request);

    byte[] CreateOrderWorkbook(OrderWorkbookRequest request, byte[] templateWorkbook);
}
