/*
 * Gathers a row's document type, account type and flags for account, feature, row setting,
 * existing batch and posting; no logic combines them here.
 */
namespace MELRONIX.Domain.Persistence.Business.BankManager
{
    public sealed class BankWithholdingTaxEditContext
    {
        public string DocumentType { get; set; } = string.Empty;
        public Domain.Models.Business.BankManager.BankWithholdingTaxAccountType AccountType { get; set; }
        public bool HasAccount { get; set; }
        public bool IsFeatureEnabled { get; set; }
        public bool IsWithholdingTaxEnabledForRow { get; set; }
        public bool IsExistingBatch { get; set; }
        public bool IsPosted { get; set; }
    }
}
