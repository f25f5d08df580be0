namespace Palladium.Common.Enums
{
    /// <summary>
    /// Values run from 1 to 5 with no zero member.
    /// </summary>
    public enum GroupCodeEnum
    {
        GroupAccount = 1,

        SubAccount = 2,

        SubTotal = 3,

        GroupHeading = 4,

        GroupTotal = 5,

        // The groups the Simply Accounting import gives; it reads eExpense and after as the
        // profit-and-loss groups.
        eBalance = 6,
        eCapital = 7,
        eProfitLoss = 8,
        eExpense = 9,
        eRevenue = 10
    }
}
