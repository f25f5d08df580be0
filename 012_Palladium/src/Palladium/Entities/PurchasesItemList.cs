namespace Palladium.Entities
{
    /// <summary>
    /// One line of a purchase fetched from the tax service (SaleList.itemList). Nothing in the
    /// program reads its fields, so it declares none.
    /// </summary>
    public class PurchasesItemList
    {
    }
}
