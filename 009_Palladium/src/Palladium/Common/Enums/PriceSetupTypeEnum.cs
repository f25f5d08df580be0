namespace Palladium.Common.Enums
{
    /// <summary>
    /// The price setup a price list lookup reads (GetPricelistItemDetails's SqlType4).
    /// </summary>
    public enum PriceSetupTypeEnum
    {
        pstetc_InvPriceSetup
    }
}
