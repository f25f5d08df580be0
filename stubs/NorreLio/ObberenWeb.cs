// Stand-in for the maker's mail web service client (not rebuilt): the service cannot be reached.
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
