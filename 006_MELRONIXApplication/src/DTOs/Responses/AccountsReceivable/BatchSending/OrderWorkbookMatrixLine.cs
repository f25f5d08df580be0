/*
 * One matrix discount row for an order workbook: a matrix type and a part number, a
 * start-to-finish date range, a from-to value range and a discount percentage.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.AccountsReceivable.BatchSending;

public sealed class OrderWorkbookMatrixLine
{
    public string MatrixType { get; set; } = string.Empty;

    public string PartNumber { get; set; } = string.Empty;

    public DateTime StartDate { get; set; }

    public DateTime FinishDate { get; set; }

    public decimal ValueFrom { get; set; }

    public decimal ValueTo { get; set; }

    public decimal DiscountPercentage { get; set; }
}
