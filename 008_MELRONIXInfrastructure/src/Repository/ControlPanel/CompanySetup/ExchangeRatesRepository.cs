/*
 * Fetches one currency exchange rate for a date from an external SOAP service. The currencies are
 * validated, a SOAP 1.1 envelope is built with the values XML-escaped, and it is POSTed with a
 * SOAPAction header. A non-success status throws; otherwise the result element is read from the
 * reply and converted to decimal. Instances built with the parameterless constructor share one
 * static HttpClient with a 30-second timeout, and a static constructor forces TLS 1.2 process-wide
 * before the type is first used.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using MELRONIX.Domain.Repositories.ControlPanel.CompanySetup;

namespace MELRONIX.Infrastructure.Repository.ControlPanel.CompanySetup
{
    public sealed class ExchangeRatesRepository : IExchangeRatesRepository
    {
        private const string EndpointUrl = "https://rates.vendor.example/CurrencyExchangeAPI/Processing.svc";
        private const string SoapAction = "http://tempuri.org/IProcessing/GetExchangeRateByDate";

        /// <summary>
        /// Static field initialisers run before the static constructor body, and every instance
        /// made with the parameterless constructor reuses this client and its connections.
        /// </summary>
        private static readonly HttpClient DefaultHttpClient = CreateDefaultHttpClient();

        private readonly HttpClient _httpClient;

        static ExchangeRatesRepository()
        {
            // ServicePointManager.SecurityProtocol is process-wide, so this also restricts other
            // ServicePointManager-based connections in the process to TLS 1.2.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }

        public ExchangeRatesRepository()
            : this(DefaultHttpClient)
        {
        }

        /// <summary>
        /// An injected client is used as given and never disposed here; its lifetime and timeout
        /// belong to the caller.
        /// </summary>
        public ExchangeRatesRepository(HttpClient httpClient)
        {
            _httpClient = httpClient
                ?? throw new ArgumentNullException(nameof(httpClient));
        }

        public async Task<decimal> GetExchangeRateByDateAsync(
            string fromCurrency,
            string toCurrency,
            DateTime rateDate,
            CancellationToken cancellationToken = default)
        {

            // Both currencies are checked before any network work; their format or length is not
            // checked, so any non-blank text is sent.
            if (string.IsNullOrWhiteSpace(fromCurrency))
            {
                throw new ArgumentException(
                    "From currency is required.",
                    nameof(fromCurrency));
            }

            if (string.IsNullOrWhiteSpace(toCurrency))
            {
                throw new ArgumentException(
                    "To currency is required.",
                    nameof(toCurrency));
            }

            string soapXml = BuildSoapEnvelope(fromCurrency, toCurrency, rateDate);

            using (var content = new StringContent(
                soapXml,
                Encoding.UTF8,
                "text/xml"))
            {
                // SOAP 1.1 expects the SOAPAction header value in double quotes, and the content
                // type text/xml with UTF-8 matches that protocol version.
                content.Headers.Add(
                    "SOAPAction",
                    "\"http://tempuri.org/IProcessing/GetExchangeRateByDate\"");

                using (var request = new HttpRequestMessage(HttpMethod.Post, EndpointUrl))
                {
                    request.Content = content;

                    using (var response = await _httpClient
                        .SendAsync(request, cancellationToken)
                        .ConfigureAwait(false))
                    {
                        // A non-2xx reply throws HttpRequestException before the body is read, so
                        // a SOAP fault sent with an error status surfaces as that exception, not
                        // as a parse error.
                        response.EnsureSuccessStatusCode();

                        // No cancellation token is passed here, so cancellation is observed during
                        // the send but not while the body is read.
                        string responseBody = await response.Content
                            .ReadAsStringAsync()
                            .ConfigureAwait(false);

                        return ParseExchangeRate(responseBody);
                    }
                }
            }
        }

        private static HttpClient CreateDefaultHttpClient()
        {
            return new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(30)
            };
        }

        private static string BuildSoapEnvelope(
            string fromCurrency,
            string toCurrency,
            DateTime rateDate)
        {
            // SecurityElement.Escape replaces <, >, &, quotes and apostrophes, so currency text
            // cannot break the envelope's structure.
            string escapedFrom = SecurityElement.Escape(fromCurrency);
            string escapedTo = SecurityElement.Escape(toCurrency);
            // RoundtripKind writes a trailing Z for UTC dates, an offset for local dates and no
            // zone for unspecified ones, so the DateTime's Kind changes what the service receives.
            string escapedDate = SecurityElement.Escape(
                XmlConvert.ToString(
                    rateDate,
                    XmlDateTimeSerializationMode.RoundtripKind));

            return
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope " +
                "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
                "xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" " +
                "xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
                "<soap:Body>" +
                "<GetExchangeRateByDate xmlns=\"http://tempuri.org/\">" +
                "<From>" + escapedFrom + "</From>" +
                "<To>" + escapedTo + "</To>" +
                "<Date>" + escapedDate + "</Date>" +
                "</GetExchangeRateByDate>" +
                "</soap:Body>" +
                "</soap:Envelope>";
        }

        private static decimal ParseExchangeRate(string soapXml)
        {
            var xmlDocument = new XmlDocument();
            // Clearing the resolver stops the parser from fetching external DTDs or entities named
            // in the reply.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(soapXml);

            var namespaces = new XmlNamespaceManager(xmlDocument.NameTable);
            namespaces.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
            namespaces.AddNamespace("tns", "http://tempuri.org/");

            XmlNode resultNode = xmlDocument.SelectSingleNode(
                "//tns:GetExchangeRateByDateResult",
                namespaces);

            if (resultNode == null)
            {
                throw new System.InvalidOperationException(
                    "Currency exchange service response did not contain an exchange rate.");
            }

            // Invariant culture makes "1.2345" parse the same under any thread culture, and
            // NumberStyles.Float also accepts exponents, such as "1.5E-3" giving 0.0015, but not
            // thousands separators.
            if (!double.TryParse(
                resultNode.InnerText,
                NumberStyles.Float,
                CultureInfo.InvariantCulture,
                out double exchangeRate))
            {
                throw new System.InvalidOperationException(
                    "Currency exchange service returned an invalid exchange rate.");
            }

            // Converting the double to decimal throws OverflowException for NaN, infinity or
            // values beyond the decimal range.
            return Convert.ToDecimal(exchangeRate);
        }
    }
}
