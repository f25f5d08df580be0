namespace Palladium.Common.Enums
{
    /// <summary>
    /// Individual is zero and therefore the default.
    /// </summary>
    public enum NationalAccountsEnum
    {
        Individual,
        Consolidated
    }
}
