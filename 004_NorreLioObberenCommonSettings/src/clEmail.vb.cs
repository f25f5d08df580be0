/*
 * Sends a mail through a CalneroWebWPF client whose proxy uses the process's default credentials,
 * and returns the client's integer result, or 0 when any exception occurs.
 */
namespace NorreLio.Obberen.Common.Settings
{
    using Microsoft.VisualBasic.CompilerServices;
    using NorreLio.Obberen.Common.Settings.ObberenWeb;
    using System;
    using System.Net;

    public class clEmail
    {
        public int SendMail(string strMailId, string strMessageBody, string strSubject)
        {
            try
            {
                return new CalneroWebWPF { Proxy = new WebProxy { Credentials = CredentialCache.DefaultCredentials } }.SendMail(strMailId, strMessageBody, strSubject);
            }
            catch (Exception ex)
            {
                // The exception is recorded and then cleared at once, so nothing is rethrown and
                // the caller sees only the 0.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return 0;
            }
        }
    }
}
