namespace Palladium.Entities
{
    /// <summary>
    /// Row of the sales-targets reports (sales persons, inventory); the columns come from the
    /// report procedures.
    /// </summary>
    public class RptSalesTargetsEntity
    {
    }
}
