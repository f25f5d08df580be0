/*
 * One grid row for the transaction report: account set, description, GL number held as a string,
 * category, part and byte type.
 */
namespace Palladium.Entities.Inventory
{
    public class RptInvTransactionsGridEntity
    {
       
        public string strAcctSet { get; set; }
        public string strDesc { get; set; }
        public string intGLNumber { get; set; }
        public string strCategory { get; set; }
        public string strPartNumber { get; set; }
        public byte intType { get; set; }
    }
}
