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

        GroupTotal = 5
    }
}
