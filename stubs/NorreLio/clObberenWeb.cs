// Stand-in for the maker's error-report web service client (not rebuilt): the service cannot be reached.
using System.Net;

namespace NorreLio.Obberen.Common.Settings
{
    public class clObberenWeb
    {
        public void uReportError(string strEmail, string strMessage, string strStackTrace)
        {
            throw new WebException("The error report service is not available.");
        }
    }
}
