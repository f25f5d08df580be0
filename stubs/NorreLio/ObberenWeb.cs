// Stand-in for the maker's mail and error-report web service clients (not rebuilt): the service cannot be reached.
using System.Net;

namespace NorreLio.Obberen.Common.Settings.ObberenWeb
{
    public class CalneroWebWPF
    {
        public IWebProxy Proxy { get; set; }

        public int SendMail(string strMailId, string strMessageBody, string strSubject)
        {
            throw new WebException("The mail service is not available.");
        }
    }
}

namespace NorreLio.Obberen.Common.Settings
{
    public class clObberenWeb
    {
        public void uReportError(string Email, string Message, string StackTrace)
        {
            throw new WebException("The error report service is not available.");
        }
    }
}
