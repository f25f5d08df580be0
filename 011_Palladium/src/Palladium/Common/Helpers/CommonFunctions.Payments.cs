namespace Palladium.Common.Helpers
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// A payment document number: "PY-", the optional prefix and a dash, then the number (plus
        /// the increment) zero-padded to nine digits, e.g. "PY-000000042".
        /// </summary>
        public static string GetNextDocNumberPayment(long addIncrement, long nextPYNumber, string pyNumber = "")
        {
            long number = nextPYNumber + addIncrement;
            string prefix = string.IsNullOrWhiteSpace(pyNumber) ? string.Empty : pyNumber + "-";
            return "PY-" + prefix + number.ToString().PadLeft(9, '0');
        }
    }
}
