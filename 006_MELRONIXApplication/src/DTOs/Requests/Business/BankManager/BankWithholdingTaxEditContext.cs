/*
 * Lists the account type, document type and flags that bear on editing withholding tax for a row.
 * It holds the conditions only, and no rule here combines them.
 */
using MELRONIX.Domain.Models.Business.BankManager;

namespace MELRONIX.Application.DTOs.Requests.Business.BankManager;

public sealed class BankWithholdingTaxEditContext
{
    public BankWithholdingTaxAccountType AccountType { get; set; }

    public string DocumentType { get; set; } = string.Empty;

    public bool HasAccount { get; set; }

    public bool IsFeatureEnabled { get; set; }

    public bool IsWithholdingTaxEnabledForRow { get; set; }

    public bool IsExistingBatch { get; set; }

    public bool IsPosted { get; set; }
}
