using System;
using System.Configuration;
using System.Globalization;
using System.Linq;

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

        /// <summary>
        /// Whether a phone number (digits) begins with one of the cell phone prefixes of the
        /// appSetting CellPhonePrefixes (comma separated, e.g. "07,08"); none set, no number is one.
        /// </summary>
        public static bool IsCellPhonePrefix(string number)
        {
            string prefixes = ConfigurationManager.AppSettings["CellPhonePrefixes"];
            return !string.IsNullOrEmpty(number) && !string.IsNullOrEmpty(prefixes)
                && prefixes.Split(',').Any(prefix => prefix.Trim().Length > 0 && number.StartsWith(prefix.Trim(), StringComparison.Ordinal));
        }
    }
}
