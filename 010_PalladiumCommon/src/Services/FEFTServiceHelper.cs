/*
 * Talks to a FEFT payment server over HTTP. It checks whether a tender setting uses FEFT
 * integration, probes a server with an echo test, and posts sale and reversal requests as
 * hand-built JSON. Sale and reversal take the server URL and bank value from the first entry of
 * the settings list passed to the constructor. Each network call first clears the shared request
 * and response fields, then records the raw strings it sends and receives. As a result,
 * GetLastRequestString and GetLastResponseString describe only the most recent call. Network
 * errors are swallowed and come back as false or null.
 */
using System;
using System.Net;
using System.Linq;
using System.IO;
using System.Globalization;
using Newtonsoft.Json;
using Palladium.Entities;
using System.Collections.Generic;
using Palladium.Entities.CommonEntity;


namespace Palladium.Common.Services
{
    public class FEFTServiceHelper
    {
        #region Variables

        /// <summary>
        /// Tender types supplied by the caller. Sale and reversal index this list at 0, so it needs
        /// at least one entry; a null or empty list makes those calls return null through their
        /// catch.
        /// </summary>
        List<TenderTypesEntity> settings;
        /// <summary>
        /// Raw body of the last request sent and the last response received. Every call on this
        /// instance shares these fields, so overlapping calls overwrite each other.
        /// </summary>
        private string request, response;

        #endregion

        #region Constructor
        public FEFTServiceHelper(List<TenderTypesEntity> settingList)
        {
            this.settings = settingList;
        }
        #endregion

        #region Functions

        /// <summary>
        /// True only when the list is non-null and holds at least one entry flagged
        /// IsFEFTIntegration whose Name equals settingName exactly, case included. Any exception
        /// while checking yields false.
        /// </summary>
        public bool CheckIsFEFTSettings(string settingName = "")
        {
            try
            {
                if (settings != null && settings.Count() > 0 && settings.Where(x => x.IsFEFTIntegration && x.Name == settingName).Count() > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {

            }
            return false;
        }

        public bool IsFEFTConnection(string ServerUrl)
        {
            // Clearing both fields first means a failed probe leaves GetLastResponseString empty,
            // not holding the previous call's text.
            this.request = this.response = string.Empty;
            try
            {
                // Trim('/') strips slashes from both ends, so a server URL given with a trailing
                // slash still ends up with a single slash before feft/echotest.
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(ServerUrl.Trim('/') + "/feft/echotest");
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "GET";

                //---- Response Here
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    this.response = streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Any network error, including an HTTP error status that makes GetResponse throw,
                // counts as no connection.
                return false;
            }
            if (!string.IsNullOrEmpty(this.response))
            {
                FEFTSaleResponseEntity responseEntity = null;
                try
                {
                    responseEntity = JsonConvert.DeserializeObject<FEFTSaleResponseEntity>(this.response.Trim());
                }
                catch (JsonException)
                {
                    return false;
                }

                // The server counts as reachable only when the echo reply parses and its
                // ResponseCode is the string "800". Any other code, or a body that parses to null,
                // gives false.
                if (responseEntity != null && responseEntity.ResponseCode == "800")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Posts a sale to the first setting's server and returns the parsed reply, or null when no
        /// reply text was received. Each value, Amount included, is sent as a JSON string; for
        /// example, 12.5m goes out as "12.5".
        /// </summary>
        public FEFTSaleResponseEntity SendFEFTSaleRequest(string CashBack, string TransactionKey, decimal Amount, string Tillno, string CashierId)
        {
            this.request = this.response = string.Empty;
            try
            {
                // settings[0] is read inside the try, so a null or empty list is caught here and
                // the method returns null.
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(settings[0].ServerUrl.Trim('/') + "/feft/sale");
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";

                //---- Request body Here
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    // The JSON is built by joining strings, with no escaping. A quote in any value
                    // breaks the body. Amount is written with the invariant culture, so the
                    // decimal separator is always a point.
                    this.request = "{\"TransKey\":\"" + TransactionKey + "\",\"Bank\":\"" + settings[0].FEFTTransaction.ToString() + "\",\"Amount\":\"" + Amount.ToString(CultureInfo.InvariantCulture) + "\",\"CashBack\":\"" + CashBack + "\", \"TillNO\":\"" + Tillno + "\",\"CashierId\":\"" + CashierId + "\"}";
                    streamWriter.Write(this.request);
                    streamWriter.Flush();
                    streamWriter.Close();
                }

                //---- Response Here
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    this.response = streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
            }
            // After any caught failure this.response is still empty, which sends the call to the
            // null return.
            if (!string.IsNullOrEmpty(this.response))
            {
                // A body that is not valid JSON makes this throw, because it is outside the try
                // block. The same applies to reversal parsing.
                return JsonConvert.DeserializeObject<FEFTSaleResponseEntity>(this.response.Trim());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sends only the key, bank and amount. It uses the same string building and returns null
        /// on failure in the same way as the sale call.
        /// </summary>
        public FEFTReversalResponseEntity SendFEFTReversalRequest(string TransactionKey, decimal Amount)
        {
            this.request = this.response = string.Empty;
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(settings[0].ServerUrl.Trim('/') + "/feft/Reversal");
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";

                //---- Request body Here
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    this.request = "{\"TransKey\":\"" + TransactionKey + "\",\"Bank\":\"" + settings[0].FEFTTransaction.ToString() + "\",\"Amount\":\"" + Amount.ToString(CultureInfo.InvariantCulture) + "\"}";
                    streamWriter.Write(this.request);
                    streamWriter.Flush();
                    streamWriter.Close();
                }

                //---- Response Here
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    this.response = streamReader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
            }
            if (!string.IsNullOrEmpty(this.response))
            {
                return JsonConvert.DeserializeObject<FEFTReversalResponseEntity>(this.response.Trim());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the body built by the last sale or reversal. After an echo test it returns
        /// empty, because that call clears the field and sends no body.
        /// </summary>
        public string GetLastRequestString()
        {
            return this.request;
        }

        /// <summary>
        /// Returns the raw reply text from the most recent call, or empty if that call failed
        /// before reading a reply.
        /// </summary>
        public string GetLastResponseString()
        {
            return this.response;
        }
        #endregion
    }
}
