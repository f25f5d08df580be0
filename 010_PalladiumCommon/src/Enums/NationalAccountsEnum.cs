namespace Palladium.Common.Enums
{
    /// <summary>
    /// Individual is zero and therefore the default.
    /// </summary>
    public enum NationalAccountsEnum
    {
        Individual,
        Consolidated,
        // A customer outside any national account prints as an individual one.
        NotNational = Individual
    }
}
