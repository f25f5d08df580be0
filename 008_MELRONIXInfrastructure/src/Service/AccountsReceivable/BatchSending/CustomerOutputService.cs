/*
 * Builds an .xlsx order workbook with NPOI and returns it as bytes. It can start from an empty
 * workbook or from a template's bytes. Both entry points pass the workbook to Fill, which reuses
 * the template's "Order" and "Customers" sheets when they exist and writes from row 0, overwriting
 * the cells it sets. Each line's price comes from UnitPrice, worked out at the request's expiry
 * date.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using MELRONIX.Application.DTOs.Requests.AccountsReceivable.BatchSending;
using MELRONIX.Application.DTOs.Responses.AccountsReceivable.BatchSending;
using MELRONIX.Application.IServices.AccountsReceivable.BatchSending;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace MELRONIX.Infrastructure.Service.AccountsReceivable.BatchSending
{
    /// <summary>
    /// Builds the order workbook sent to a customer: one "Order" sheet listing each line with the
    /// customer's unit price and a blank quantity column, and a "Customers" sheet.
    /// </summary>
    public sealed class CustomerOutputService : ICustomerOutputService
    {
        public byte[] CreateOrderWorkbook(OrderWorkbookRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            // The workbook is disposed when the method returns, which is after Fill has written it
            // to bytes.
            using var workbook = new XSSFWorkbook();
            return Fill(workbook, request);
        }

        public byte[] CreateOrderWorkbook(OrderWorkbookRequest request, byte[] templateWorkbook)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            // A null or empty template is not parsed; the method falls back to a fresh workbook.
            if (templateWorkbook == null || templateWorkbook.Length == 0) return CreateOrderWorkbook(request);
            using var input = new MemoryStream(templateWorkbook);
            using var workbook = new XSSFWorkbook(input);
            return Fill(workbook, request);
        }

        /// <summary>
        /// Under contract pricing the customer's price line for the part applies (tax-inclusive
        /// prices when the contract applies tax), less its discount; otherwise the line's selling
        /// price less the trade discount.
        /// </summary>
        public static decimal UnitPrice(OrderWorkbookRequest request, OrderWorkbookLine line, DateTime date)
        {
            // A null, empty or whitespace contract code means there is no contract, so only the
            // trade-discount price below applies.
            if (!string.IsNullOrWhiteSpace(request.ContractPricingCode))
            {
                var prices = request.ContractPricingAppliesTax ? request.CustomerTaxPrices : request.CustomerPrices;
                // Takes the first price row whose part number matches, ignoring case, and whose
                // start to finish range covers the date, comparing dates only. When ranges
                // overlap, list order decides which row wins.
                var price = prices.FirstOrDefault(x =>
                    string.Equals(x.PartNumber, line.PartNumber, StringComparison.OrdinalIgnoreCase) &&
                    x.StartDate.Date <= date.Date && x.FinishDate.Date >= date.Date);
                if (price != null)
                {
                    // Example: a selling price of 120.00 with a discount of 15 gives 120.00 × 0.85
                    // = 102.00. Math.Round on a decimal rounds a midpoint to the even digit.
                    return Math.Round(price.SellingPrice * (1m - price.Discount / 100m), 2);
                }
            }

            // Reached when there is no contract code or no matching price row. Example: 50.00 with
            // a trade discount of 10 gives 45.00.
            return Math.Round(line.SellingPrice * (1m - request.TradeDiscountPercentage / 100m), 2);
        }

        private static byte[] Fill(XSSFWorkbook workbook, OrderWorkbookRequest request)
        {
            // When a template already has the sheet, it is reused, so its formatting stays and
            // only the written cells change.
            var order = workbook.GetSheet("Order") ?? workbook.CreateSheet("Order");
            var row = 0;
            SetRow(order, row++, request.CompanyName);
            SetRow(order, row++, "Customer", request.CustomerCode, request.CustomerName, request.CustomerEmail);
            SetRow(order, row++, "Valid until", request.ExpiryDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            // The header's tax wording follows TaxIncluded. UnitPrice picks its price list from
            // ContractPricingAppliesTax, a separate flag.
            SetRow(order, row++, "Part Number", "Description", "Category",
                request.TaxIncluded ? "Price (incl. tax)" : "Price (excl. tax)", "Quantity");
            foreach (var line in request.Lines)
            {
                var cells = SetRow(order, row++, line.PartNumber, line.Description, line.Category);
                // The price is written as a number (the decimal is cast to double) in column 3. No
                // cell is written in column 4, the Quantity column.
                cells.CreateCell(3).SetCellValue((double)UnitPrice(request, line, request.ExpiryDate));
            }

            var customers = workbook.GetSheet("Customers") ?? workbook.CreateSheet("Customers");
            // Row numbering starts again at 0 for the second sheet.
            row = 0;
            SetRow(customers, row++, "Code", "Description", "Delivery Method");
            foreach (var customer in request.Customers)
            {
                // The delivery method goes in column 2, set on the row that SetRow returns.
                SetRow(customers, row++, customer.Code, customer.Description)
                    .CreateCell(2).SetCellValue(customer.DeliveryMethod);
            }

            using var output = new MemoryStream();
            // Passing leaveOpen true keeps the MemoryStream open, so ToArray can still read it
            // after Write.
            workbook.Write(output, true);
            return output.ToArray();
        }

        /// <summary>
        /// Reuses the row at that index if it exists, and writes the values into cells 0 to n-1,
        /// with null written as empty text. It returns the row so callers can add more cells.
        /// </summary>
        private static IRow SetRow(ISheet sheet, int index, params string[] values)
        {
            var row = sheet.GetRow(index) ?? sheet.CreateRow(index);
            for (var i = 0; i < values.Length; i++)
            {
                row.CreateCell(i).SetCellValue(values[i] ?? string.Empty);
            }

            return row;
        }
    }
}
