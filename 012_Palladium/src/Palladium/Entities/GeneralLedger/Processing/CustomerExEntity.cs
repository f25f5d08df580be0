/*
 * Pairs a customer name with a tax name.
 */
namespace Palladium.Entities.GeneralLedger.Processing
{
    public class CustomerExEntity
    {
        public string CustName { get; set; }
        public string TaxName { get; set; }
    }
}
