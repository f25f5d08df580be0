/*
 * Sends POST, GET and PUT requests with HttpClient and returns each response body as a string.
 * Caller-supplied key/value pairs become either a query string appended to the URL, a form-encoded
 * body, or, for GET, a path segment. Every method catches any exception, writes its message to the
 * console and returns null. All but HttpGETQueryStringMethod record whether the last response had
 * a non-success status in the static APIEndPointYodlee.isHttpClientError, so callers read that
 * flag after a non-null result to tell an error body from a success body; concurrent calls
 * overwrite it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.Common.Shared;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Palladium.Common.Services.YodleeServices
{
    /// <summary>
    /// Has no fields; each call builds its own HttpClient, so calls share only the static error
    /// flag and the process-wide ServicePointManager settings.
    /// </summary>
    public class YodleeServiceManager
    {
        /// <summary>
        /// encodeType becomes the Accept media type; paramContent goes into the query string when
        /// isQueryString is true and into a form body otherwise, and a non-empty bodyContent
        /// replaces that form body with JSON.
        /// </summary>
        public async Task<string> HttpPostMethod(string encodeType, List<KeyValuePair<string, string>> paramContent, List<KeyValuePair<string, string>> paramHeader, string baseURL, string relativeURL, string bodyContent = "", bool isQueryString = false)
        {
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so this assignment also
                // governs connections opened elsewhere in the program.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls |
                                                      System.Net.SecurityProtocolType.Tls11 |
                                                      System.Net.SecurityProtocolType.Tls12;

                HttpClient httpClient = new HttpClient();
                httpClient.BaseAddress = new Uri(baseURL);
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(encodeType));
                string param = string.Empty;
                string paramAppend = string.Empty;

                HttpRequestMessage httpRequest = null;

                if (isQueryString == true)
                {
                    if (paramContent.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> param1 in paramContent)
                        {
                            // Keys and values are joined as given, without URL escaping; pairs
                            // (a,1),(b,2) build "&a=1&b=2".
                            param = param + "&" + param1.Key + "=" + param1.Value;
                        }

                        // Drops the leading "&", so the example becomes "a=1&b=2".
                        param = param.Substring(1);
                    }

                    relativeURL = baseURL + relativeURL + param;
                }

                httpRequest = new HttpRequestMessage(HttpMethod.Post, relativeURL);

                if (isQueryString == false)
                {
                    List<KeyValuePair<string, string>> parms = new List<KeyValuePair<string, string>>();
                    foreach (KeyValuePair<string, string> param1 in paramContent)
                    {
                        parms.Add(new KeyValuePair<string, string>(param1.Key, param1.Value));
                    }

                    // An empty paramContent still yields an empty form-encoded body.
                    httpRequest.Content = new FormUrlEncodedContent(parms);
                }

                if (!string.IsNullOrEmpty(bodyContent))
                {
                    // Overwrites any form content set just above, so form parameters are discarded
                    // whenever bodyContent is supplied.
                    httpRequest.Content = new StringContent(bodyContent, Encoding.UTF8, "application/json");
                }

                foreach (var param1 in paramHeader)
                {
                    // HttpRequestHeaders.Add rejects content header names such as Content-Type,
                    // and that exception ends in a null return.
                    httpRequest.Headers.Add(param1.Key, param1.Value);
                }

                var httpResponse = await httpClient.SendAsync(httpRequest);
                if (!httpResponse.IsSuccessStatusCode)
                {
                    // Non-success responses are not thrown; their body is still returned, and only
                    // this flag marks them.
                    APIEndPointYodlee.isHttpClientError = true;
                }
                else
                {
                    APIEndPointYodlee.isHttpClientError = false;
                }

                var response = httpResponse.Content.ReadAsStringAsync();

                // Result waits synchronously for the body read to finish.
                return response.Result.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Concatenates baseURL and param with no separator, Accept header or TLS setting.
        /// GetStringAsync throws on a non-success status, so error responses give null here and
        /// leave the static error flag unchanged.
        /// </summary>
        public async Task<string> HttpGETQueryStringMethod(string baseURL,string param)
        {
            try
            {
                HttpClient httpClient = new HttpClient();

                var response = await httpClient.GetStringAsync(baseURL + param);

                return response;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// isQueryString defaults to true; when false, the first parameter's value is appended as a
        /// path segment instead of a query string.
        /// </summary>
        public async Task<string> HttpGetMethod(
                string encodeType, 
                List<KeyValuePair<string, string>> paramContent, 
                List<KeyValuePair<string, string>> paramHeader,
                string baseURL,  
                string relativeURL, 
                bool isQueryString=true
            )
        {
            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls |
                                                      System.Net.SecurityProtocolType.Tls11 |
                                                      System.Net.SecurityProtocolType.Tls12;

                HttpClient httpClient = new HttpClient();
                httpClient.BaseAddress = new Uri(baseURL);
                // Parse, unlike the constructor used in the other methods, accepts a media type
                // with parameters such as "application/json; charset=utf-8", and throws on
                // malformed input.
                httpClient.DefaultRequestHeaders.Accept.Add(MediaTypeWithQualityHeaderValue.Parse(encodeType));
                foreach (var param in paramHeader)
                {
                    // Headers go on the client's defaults, which is equivalent to per-request
                    // headers because the client is discarded after this call.
                    httpClient.DefaultRequestHeaders.Add(param.Key, param.Value);
                }

                string param1 = string.Empty;
                string paramAppend = string.Empty;

                if (isQueryString == true)
                {
                    if (paramContent.Count > 0)
                    {
                        foreach (var param in paramContent)
                        {
                            param1 = param1 + "&" + param.Key + "=" + param.Value;
                        }

                        param1 = param1.Substring(1);

                        relativeURL = baseURL + relativeURL + param1;
                    }
                    else
                    {
                        relativeURL = baseURL + relativeURL;
                        if (relativeURL.EndsWith("?"))
                        {
                            relativeURL = relativeURL.Substring(0, relativeURL.Length-1);
                        }
                    }

                }
                else
                {
                    if (paramContent.Count >= 1)
                    {
                        // Only the first pair's value is used; its key and any further pairs are
                        // ignored.
                        param1 = paramContent[0].Value;
                        relativeURL = baseURL + relativeURL.Replace("?", "/") + param1;
                    }
                    else
                    {
                        relativeURL = baseURL + relativeURL;
                    }
                    
                }

                // relativeURL is absolute by now, so BaseAddress is not applied to it.
                var httpResponse = await httpClient.GetAsync(relativeURL);

                if (!httpResponse.IsSuccessStatusCode)
                {
                    APIEndPointYodlee.isHttpClientError = true;
                }
                else
                {
                    APIEndPointYodlee.isHttpClientError = false;
                }

                var response = httpResponse.Content.ReadAsStringAsync();

                return response.Result.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds its request exactly like HttpPostMethod, with the same query-string, form and
        /// JSON body rules, but sends it as PUT.
        /// </summary>
        public async Task<string> HttpPutMethod(string encodeType, List<KeyValuePair<string, string>> paramContent, List<KeyValuePair<string, string>> paramHeader, string baseURL, string relativeURL, string bodyContent = "", bool isQueryString = false)
        {
            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls |
                                                      System.Net.SecurityProtocolType.Tls11 |
                                                      System.Net.SecurityProtocolType.Tls12;

                HttpClient httpClient = new HttpClient();
                httpClient.BaseAddress = new Uri(baseURL);
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(encodeType));

                string param = string.Empty;
                string paramAppend = string.Empty;

                HttpRequestMessage httpRequest = null;

                if (isQueryString == true)
                {
                    if (paramContent.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> param1 in paramContent)
                        {
                            param = param + "&" + param1.Key + "=" + param1.Value;
                        }

                        param = param.Substring(1);
                    }

                    relativeURL = baseURL + relativeURL + param;
                }

                httpRequest = new HttpRequestMessage(HttpMethod.Put, relativeURL);

                if (isQueryString == false)
                {
                    List<KeyValuePair<string, string>> parms = new List<KeyValuePair<string, string>>();
                    foreach (KeyValuePair<string, string> param1 in paramContent)
                    {
                        parms.Add(new KeyValuePair<string, string>(param1.Key, param1.Value));
                    }

                    httpRequest.Content = new FormUrlEncodedContent(parms);
                }

                if (!string.IsNullOrEmpty(bodyContent))
                {
                    // As in POST, JSON content replaces any form body built from paramContent.
                    httpRequest.Content = new StringContent(bodyContent, Encoding.UTF8, "application/json");
                }

                foreach (var param1 in paramHeader)
                {
                    httpRequest.Headers.Add(param1.Key, param1.Value);
                }

                var httpResponse = await httpClient.SendAsync(httpRequest);
                if (!httpResponse.IsSuccessStatusCode)
                {
                    APIEndPointYodlee.isHttpClientError = true;
                }
                else
                {
                    APIEndPointYodlee.isHttpClientError = false;
                }

                var response = httpResponse.Content.ReadAsStringAsync();

                // Returns the body for both success and error statuses; only isHttpClientError
                // distinguishes them.
                return response.Result.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
