/*
 * One value-pricing row for an order workbook, keyed by a byte type, a category and a part number,
 * with a date range, a from-to value range and a special value.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.AccountsReceivable.BatchSending;

public sealed class OrderWorkbookValuePricingLine
{
    public byte Type { get; set; }

    public string Category { get; set; } = string.Empty;

    public string PartNumber { get; set; } = string.Empty;

    public DateTime StartDate { get; set; }

    public DateTime FinishDate { get; set; }

    public decimal ValueFrom { get; set; }

    public decimal ValueTo { get; set; }

    public decimal SpecialValue { get; set; }
}
