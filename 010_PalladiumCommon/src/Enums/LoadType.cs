namespace Palladium.Common.Enums
{
    /// <summary>
    /// Purchases is zero and therefore the default.
    /// </summary>
    public enum LoadType
    {
        Purchases,

        Sales
    }
}
