/*
 * Declares three enums whose members count up from zero in declaration order, so RetCode.Success
 * is both 0 and the default.
 */
namespace Palladium.Common.Enums
{
    public enum RetCode
    {
        Success, UnExpected, DataLost, TimeOut, Format, DataLen, DataError
    }

    public enum GenOTPSTStatusResultTableEnum
    {
        SoftwareRegistrationID, OTP, RealtimeValue, WellnessValue, GeneratedDateTime, ResetCounter
    }

    public enum MessageBoardTypeEnum
    {
        DefaultReport,

    }
}
