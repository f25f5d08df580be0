/*
 * Carries one account-class row that pairs type and class ids with a default label, a custom label
 * and a balance, with no change notifications.
 */
namespace Palladium.Entities
{
    public class AccountClassEntity : BaseEntity
    {
        public AccountClassEntity()
        { }
        public int AcctTypeID { get; set; }
        public string AcctType { get; set; }
        public int AcctClassID { get; set; }
        public string DefaultLabel { get; set; }
        public string CustomLabel { get; set; }
        public decimal Balance { get; set; }
    }
}
