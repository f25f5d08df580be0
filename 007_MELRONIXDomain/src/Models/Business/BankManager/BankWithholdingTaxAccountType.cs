/*
 * Explicit values: 0 for none, 1 for vendor and 2 for customer. An unset field defaults to None.
 */
namespace MELRONIX.Domain.Models.Business.BankManager;

public enum BankWithholdingTaxAccountType
{
    None = 0,
    Vendor = 1,
    Customer = 2
}
