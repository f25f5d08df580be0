/*
 * Picks the cost basis, from last purchase price (0) through average moving cost (3).
 */
namespace Palladium.Common.Enums
{
    public enum GPCalcLPPEnum
    {
        LastPurchasePrice = 0,
        StandardCost = 1,
        HighestCost = 2,
        AverageMovingCost = 3
    }
}
