using System;
using System.Globalization;

namespace Palladium.Common.Helpers
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// The date as an ISO 8601 string (yyyy-MM-ddTHH:mm:ss), which SQL Server reads the same
        /// whatever its language or date format setting.
        /// </summary>
        public static string ConvertToUniversalDateFormat(DateTime date)
        {
            return date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The digits of a phone number alone (spaces, dashes, brackets and the like dropped);
        /// an empty string for null.
        /// </summary>
        public static string StripCharsFromNumber(string number)
        {
            return number == null ? string.Empty : new string(Array.FindAll(number.ToCharArray(), char.IsDigit));
        }
    }
}
