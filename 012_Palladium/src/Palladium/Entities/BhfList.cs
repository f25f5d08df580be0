namespace Palladium.Entities
{
    /// <summary>
    /// One branch of the eTIMS branch list reply (GetBranchesLists). Nothing in the program reads
    /// its fields, so it declares none.
    /// </summary>
    public class BhfList
    {
    }
}
