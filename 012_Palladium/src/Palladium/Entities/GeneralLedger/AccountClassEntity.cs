/*
 * Holds one account class row: its type name and ID, its class ID, and a default label next to a
 * custom one.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class AccountClassEntity : BaseEntity
    {
        public string AcctType { get; set; }

        public string CustomLabel { get; set; }
        public int AcctTypeID { get; set; }
        public int AcctClassID { get; set; }
        public string DefaultLabel { get; set; }
    }
}
