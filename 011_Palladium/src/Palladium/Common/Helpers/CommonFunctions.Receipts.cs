namespace Palladium.Common.Helpers
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// A receipt document number: "RC-", the optional receipt prefix and a dash, then the number
        /// (plus the increment) zero-padded to nine digits, e.g. "RC-AB-000001234".
        /// </summary>
        public static string GetNextDocNumberReceipt(long addIncrement, long nextRCNumber, string rcNumber = "")
        {
            long number = nextRCNumber + addIncrement;
            string prefix = string.IsNullOrWhiteSpace(rcNumber) ? string.Empty : rcNumber + "-";
            return "RC-" + prefix + number.ToString().PadLeft(9, '0');
        }
    }
}
