namespace Palladium.Entities
{
    /// <summary>
    /// Customer P&amp;L row of the receivables browser; the columns come from GetCustomerProfitability.
    /// </summary>
    public class DisplayCustomerProfitabilityEntity
    {
    }

    /// <summary>
    /// Customer listed for collection letters.
    /// </summary>
    public class DisplayCollectionLettersEntity
    {
        public string CustName { get; set; }
        public string CustDesc { get; set; }
    }

    /// <summary>
    /// Row of the customer price list report; the columns come from the report procedure.
    /// </summary>
    public class RptCustPricelistEntity
    {
    }

    /// <summary>
    /// Row of the customer sales targets report; the columns come from the report procedure.
    /// </summary>
    public class RptCustSalesTargetsEntity
    {
    }
}

namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// Cash-up set-up item listed by the cash-up report.
    /// </summary>
    public class CashUpSetUpEntity
    {
    }
}
