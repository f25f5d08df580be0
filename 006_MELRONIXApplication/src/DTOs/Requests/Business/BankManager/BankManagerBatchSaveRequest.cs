/*
 * Bundles one batch save: a document id, a line number, and header, line and withholding-tax
 * objects. Each object is created with new(), so none of them is null by default.
 */
using MELRONIX.Application.DTOs.Responses.Business.BankManager;
using MELRONIX.Domain.Models.Business.BankManager;

namespace MELRONIX.Application.DTOs.Requests.Business.BankManager;

public sealed class BankManagerBatchSaveRequest
{
    public string DocumentId { get; set; } = string.Empty;

    public long LineNumber { get; set; }

    public BankManagerBatchHeader Header { get; set; } = new();

    public BankManagerBatchLine Line { get; set; } = new();

    public BankWithholdingTaxDetails WithholdingTax { get; set; } = new();
}
