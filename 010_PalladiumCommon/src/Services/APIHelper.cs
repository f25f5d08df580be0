/*
 * Sends HTTP requests to web services and reduces the outcome to a small result object.
 * CallWebService makes a synchronous call through HttpWebRequest and writes the JSON body only for
 * POST and PUT. It returns a CommonResponse whose Data holds either the response text or an
 * exception message. JsonWebRequest is the async path over HttpClient; it returns no data and
 * reports a not-found status by throwing. The nested log classes only hold request details for
 * callers to fill.
 */
using Newtonsoft.Json;
using System;
using System.Web;
using System.IO;
using System.Net;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Palladium.Common.Services
{
    public class APIHelper
    {
        #region Variables

        #endregion
        #region Functions
        /// <summary>
        /// Every failure is caught and folded into the result instead of being thrown, so callers
        /// must check IsSucces. A failed call reports NoContent, not the status the server actually
        /// sent.
        /// </summary>
        public CommonResponse CallWebService<T>(string WebServiceURL, RequestMethod Method = RequestMethod.GET, string RequestData = "", Dictionary<string, string> headers = null)
        {
            CommonResponse result = new CommonResponse();
            try
            {
                HttpWebRequest request = WebRequest.CreateHttp(WebServiceURL);
                HttpWebResponse response = null;
                Stream streamResponse = null;
                // Caller headers are added before ContentType and Method are set. A restricted
                // header name such as Content-Type makes Headers.Add throw, and that lands in the
                // outer catch.
                if (headers != null)
                {
                    foreach (var item in headers)
                    {
                        request.Headers.Add(item.Key, item.Value);
                    }
                }
                request.ContentType = "application/json";
                // The enum name becomes the HTTP verb; for example, RequestMethod.PUT gives "PUT".
                request.Method = Convert.ToString(Method);
                // Only POST and PUT carry a body, so RequestData is ignored for GET. The body must
                // be written before GetResponse, which is the call that sends the request.
                if (Method == RequestMethod.POST || Method == RequestMethod.PUT)
                {
                    using (var writer = new StreamWriter(request.GetRequestStream()))
                    {
                        writer.Write(RequestData);
                        writer.Flush();
                        writer.Close();
                    }
                }
                // GetResponse throws a WebException for error statuses such as 404 or 500. Those
                // go to the outer catch, so Data gets the exception message, not the server's
                // body.
                response = (HttpWebResponse)request.GetResponse();
                streamResponse = response.GetResponseStream();
                // The response and its stream are disposed when this block ends, whichever branch
                // runs.
                using (response)
                using (streamResponse)
                if (response != null)
                {
                    // Only exactly 200 counts as success. Another 2xx status such as 201 falls
                    // through with IsSucces false, StatusCode left unset and Data null.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        result.IsSucces = true;
                        result.StatusCode = response.StatusCode;
                        // The whole body is read as one string using the reader's default UTF-8
                        // decoding.
                        var streamReader = new StreamReader(streamResponse).ReadToEnd();
                        try
                        {
                            result.Data = streamReader;
                        }
                        catch (Exception ex)
                        {
                            result.IsSucces = false;
                            result.StatusCode = HttpStatusCode.NoContent;
                            result.Data = streamReader;
                        }
                    }
                }
                else
                {
                    result.IsSucces = false;
                    result.StatusCode = HttpStatusCode.NoContent;
                    result.Data = null;
                }
            }
            catch (Exception ex)
            {
                // For example, an unreachable host yields IsSucces false, StatusCode NoContent and
                // Data holding the exception text.
                result.IsSucces = false;
                result.StatusCode = HttpStatusCode.NoContent;
                result.Data = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Plain property bag for the details of a failed HTTP call.
        /// </summary>
        public class HttpErrorLog
        {
            public HttpWebRequest Request { get; set; }
            public string Url { get; set; }
            public string ExceptionMessage { get; set; }
            public string PostBody { get; set; }
        }

        /// <summary>
        /// Plain property bag pairing a request's URL, verb and body with the response text.
        /// </summary>
        public class HttpRequestLog
        {
            public HttpWebRequest Request { get; set; }
            public string Url { get; set; }
            public string Method { get; set; }
            public string PostBody { get; set; }
            public string Response { get; set; }
        }

        /// <summary>
        /// Result of CallWebService. Data holds the response body on success, and an exception
        /// message or null otherwise.
        /// </summary>
        public class CommonResponse
        {
            public bool IsSucces { get; set; }
            public HttpStatusCode StatusCode { get; set; }
            public string Data { get; set; }
        }
        #endregion

        #region Async Api
        /// <summary>
        /// An exception, including the "Not found" one, is carried in the returned task to the
        /// caller that awaits it.
        /// </summary>
        public static async Task JsonWebRequest(string url, string contents, HttpMethod methodType, Dictionary<string, string> headers = null, string mediaStream = "application/json")
        {
            // A new handler and client are created on every call and disposed when the using block
            // ends.
            var handler = new HttpClientHandler();
            using (HttpClient httpClient = new HttpClient(handler))
            {
                HttpRequestMessage request = new HttpRequestMessage(methodType, url);
                if (methodType == HttpMethod.Post)
                {
                    request.Content = new StringContent(contents, Encoding.UTF8, mediaStream);
                }

                if (headers != null)
                {
                    // Headers go on the client's DefaultRequestHeaders, so they apply to the
                    // PostAsync call below.
                    foreach (var item in headers)
                    {
                        httpClient.DefaultRequestHeaders.Add(item.Key, item.Value);
                    }

                }
                // Sends contents as a UTF-8 body with the given media type.
                var response = await httpClient.PostAsync(
                                        requestUri: url,
                                        content: new StringContent(contents, Encoding.UTF8, mediaStream));

                if (response.IsSuccessStatusCode)
                {
                    // The body is read by blocking on the task. The text is not returned, and the
                    // method completes the same way whether or not the body is empty.
                    var responseStr = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    if (string.IsNullOrEmpty(responseStr))
                    {
                        return;
                    }

                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    // Only 404 raises an exception. A 401 completes silently, and any other status
                    // reads the body and discards it.
                    throw new Exception("Not found");
                }
                else if (response.StatusCode == HttpStatusCode.Unauthorized)
                {

                }
                else
                {
                    response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                }
            }
        }
        #endregion
    }
}
