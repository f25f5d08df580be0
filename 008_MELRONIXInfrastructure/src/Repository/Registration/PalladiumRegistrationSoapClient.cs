/*
 * Sends a product key to a registration SOAP web service and turns the reply into a
 * supported/not-supported flag. GetSupportedStatusAsync escapes the key into a fixed envelope,
 * posts it through one shared HttpClient with a 30-second timeout, throws on a non-success HTTP
 * status, and passes the body to ParseBitSupported. ParseBitSupported looks for a bitSupported
 * element under the GetRegisteredUserDetailsResult node and returns false whenever the XML is
 * malformed or either element is missing.
 */
using System;
using System.Net.Http;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace MELRONIX.Infrastructure.Repository.Registration
{
    public sealed class PalladiumRegistrationSoapClient : IRegistrationSoapClient
    {
        /// <summary>
        /// Static, so every instance of this client (one per DI scope) shares the same HttpClient
        /// and its connections.
        /// </summary>
        private static readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        private const string EndpointUrl = "http://web.registration.example/RegistrationWeb/RegistrationWeb.asmx";
        private const string SoapAction = "http://registrationweb.example/GetRegisteredUserDetails";

        private const string SoapEnvelopeTemplate =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
                "xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" " +
                "xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
              "<soap:Body>" +
                "<GetRegisteredUserDetails xmlns=\"http://registrationweb.example/\">" +
                  "<stryKeyCode>{0}</stryKeyCode>" +
                "</GetRegisteredUserDetails>" +
              "</soap:Body>" +
            "</soap:Envelope>";

        public async Task<bool> GetSupportedStatusAsync(string productKey)
        {
            // A null, empty or whitespace key is swapped for a fixed placeholder, so the service
            // always receives a non-empty key.
            if (string.IsNullOrWhiteSpace(productKey))
                productKey = "Evaluation Version";

            // Replaces &, <, >, quotes and apostrophes with XML entities, so a key such as "A<B"
            // cannot break the envelope once string.Format inserts it at {0}.
            var safeKey = SecurityElement.Escape(productKey);
            var envelope = string.Format(SoapEnvelopeTemplate, safeKey);

            using var content = new StringContent(envelope, Encoding.UTF8, "text/xml");
            // SOAP 1.1 services expect the SOAPAction header value wrapped in double quotes.
            content.Headers.Add("SOAPAction", $"\"{SoapAction}\"");

            using var response = await _http
                .PostAsync(EndpointUrl, content)
                .ConfigureAwait(false);

            // Network and HTTP status failures surface as exceptions to the caller, unlike parse
            // failures, which become false.
            response.EnsureSuccessStatusCode();

            var soapXml = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return ParseBitSupported(soapXml);
        }

        private static bool ParseBitSupported(string soapXml)
        {
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(soapXml);

                var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("pw", "http://registrationweb.example/");

                var resultNode = xmlDoc.SelectSingleNode(
                    "//pw:GetRegisteredUserDetailsResult", nsmgr);

                if (resultNode is null)
                    return false;

                // Matching on local-name() finds bitSupported whatever namespace prefix the
                // response gives it.
                var valueNode = resultNode.SelectSingleNode(".//*[local-name()='bitSupported']");

                if (valueNode is null)
                    return false;

                var valueStr = valueNode.InnerText.Trim();
                // "1" is true; anything else goes to Convert.ToBoolean, which accepts
                // "true"/"false" in any case, so "0" or "yes" throw FormatException and end up as
                // false below.
                return valueStr == "1" || Convert.ToBoolean(valueStr);
            }
            catch
            {
                // Catches everything, including XmlException from LoadXml, so a bad response body
                // reads as not supported.
                return false;
            }
        }
    }
}
