namespace Palladium.Entities
{
    /// <summary>
    /// One branch of the Zambia branch list reply (ZambiaGetBranchesResponseEntity). Nothing in the
    /// program reads its fields, so it declares none.
    /// </summary>
    public class Branch
    {
    }
}
