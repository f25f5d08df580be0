/*
 * Property bag that pairs account type and class ids with default and custom labels, and raises no
 * change notifications.
 */
namespace Palladium.Entities
{
    public class AccountNamingConCustomEntity: BaseEntity
    {
        public string AccountType { get; set; }
        public string DefalutLabel { get; set; }
        public string CustomLabel { get; set; }
        public int AcctTypeID { get; set; }
        public int AcctClassID { get; set; }
    }
}
