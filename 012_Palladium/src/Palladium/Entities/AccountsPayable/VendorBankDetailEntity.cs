/*
 * Vendor bank detail row on BaseEntity: an int ID with bank name, code, description and number.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class VendorBankDetailEntity : BaseEntity
    {
        public int ID { get; set; }
        public string BankName { get; set; }
        public string BankCode { get; set; }
        public string BankDesc { get; set; }
        public string BankNumber { get; set; }
    }
}
