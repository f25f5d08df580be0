/*
 * Holds process-wide settings for web API calls: fixed service endpoints, a media type and a user
 * message as constants, plus mutable static values such as the host URL, database name and key
 * that other code must set before they are used.
 */
namespace Palladium.Common
{
    public static class SharedConstants
    {
        /// <summary>
        /// Public static field shared by all callers in the process; it starts false until some
        /// code sets it.
        /// </summary>
        public static bool IsWebstoreApiCall = false;

        public static bool IsApiAvail { get; set; }

        public const string JSONMediaType = "application/json";

        public const string InternetNotFound = "Internet connection is not available, please try again later.";

        public const string SetWBHUrl = "http://203.0.113.10/partner_ws/services/setWBH.asmx";

        public const string SetWBDUrl = "http://203.0.113.10/partner_ws/services/setWBD.asmx";

        public const string SetWBHUrlTest = "http://203.0.113.10/partner_ws/servicesTest/setWBH.asmx";

        public const string SetWBDUrlTest = "http://203.0.113.10/partner_ws/servicesTest/setWBD.asmx?WSDL";

        public const string SubmitWBH = "http://tempuri.org/submitWBH";

        /// <summary>
        /// These auto-properties stay null until they are assigned.
        /// </summary>
        public static string WebAPIHostURL
        {
            get; set;
        }

        public static string APIDatabaseName
        {
            get; set;
        }

        public static string APIKey
        {
            get; set;
        }

        public static string DefaultLocation
        {
            get; set;
        }
                
        public static string ApiSqlUsername
        {
            get; set;
        }                   
    }
}
