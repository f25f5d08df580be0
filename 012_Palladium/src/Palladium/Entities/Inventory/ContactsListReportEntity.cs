/*
 * Two-string record pairing strCustName with strCustDesc; nothing is computed.
 */
namespace Palladium.Entities.Inventory
{
    public class ContactsListReportEntity
    {
        #region Contract
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
        #endregion
    }
}
