/*
 * Wraps HTTP GET, POST and DELETE calls to a service that answers with a JSON envelope holding a
 * success flag, an error type, a message and the data. Each public method takes the same path:
 * GetHttpClient builds a new client, the request is sent, and EnsureSuccessStatusCode rejects any
 * non-2xx status. One of the two GetResultFromResponse overloads then reads the body as
 * Result<...> and either returns Data or throws with the envelope's ErrorMessage. Scalar variants
 * unwrap a string and convert it with System.Convert. No state is kept between calls.
 */
using Palladium.Common.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using static Palladium.Common.SharedConstants;

namespace Palladium.Common.Services
{
    /// <summary>
    /// generic object to manage all request
    /// </summary>
    /// <typeparam name="TEntity">type of request return</typeparam>
    public static class ServiceManager<TEntity> where TEntity : class
    {
        

        #region Generic Http

        /// <summary>
        /// Builds a fresh HttpClient for a single request; each caller disposes it in a using
        /// block, so no handler is shared between calls. requestUrl must be an absolute URI. A null
        /// value makes the Uri constructor throw ArgumentNullException, and a relative string
        /// throws UriFormatException, both before anything is sent. Every public method passes its
        /// requestUrl here, so this precondition holds for all of them.
        /// </summary>
        private static HttpClient GetHttpClient(string requestUrl, string mediaType = null)
        {
            var client = new HttpClient();
            // Clearing first means the Accept header carries only the single media type added
            // below.
            client.DefaultRequestHeaders.Accept.Clear();
            // The timeout is six minutes (0 hours, 6 minutes, 0 seconds); a request still running
            // after that is cancelled and the await throws TaskCanceledException.
            client.Timeout = new TimeSpan(0, 6, 0);
            // A null, empty or whitespace media type falls back to JSON. Every caller in this
            // class omits the argument, so all requests ask for JSON.
            if (string.IsNullOrWhiteSpace(mediaType))
            {
                mediaType = "application/json";
            }
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(mediaType));
            // The UserToken header is added on every client, taking APIKey from SharedConstants
            // through the static using.
            client.DefaultRequestHeaders.Add("UserToken", APIKey);
            // This header and the SQL user header below are optional and are left out when their
            // values are null or empty. A whitespace-only value is still sent, since IsNullOrEmpty
            // does not trim.
            if (!string.IsNullOrEmpty(APIDatabaseName))
            {
                client.DefaultRequestHeaders.Add("auth-database", APIDatabaseName);
            }
            if (!String.IsNullOrEmpty(ApiSqlUsername))
            {
                client.DefaultRequestHeaders.Add("SQLUserName", ApiSqlUsername);
            }
            // BaseAddress is set, but each request below passes the same absolute URL, which is
            // used as is.
            client.BaseAddress = new Uri(requestUrl);
            return client;
        }

        /// <summary>
        /// Unwraps a list response: the body is deserialized as
        /// Result&lt;IEnumerable&lt;TEntity&gt;&gt;, and Data is returned when IsSuccess is true.
        /// Otherwise a plain Exception carrying the envelope's ErrorMessage is thrown, so callers
        /// see the server's text rather than an HTTP status. The ErrorResult constructor starts
        /// IsSuccess at false, so a body that omits IsSuccess counts as a failure.
        /// </summary>
        private static async Task<IEnumerable<TEntity>> GetResultFromResponse(HttpResponseMessage httpResponse)
        {
            try
            {
                // The whole envelope is read, including ErrorType, but only IsSuccess,
                // ErrorMessage and Data are used here.
                var httpResult = await httpResponse.Content.ReadAsAsync(typeof(Result<IEnumerable<TEntity>>)) as Result<IEnumerable<TEntity>>;
                if (httpResult.IsSuccess)
                {
                    return httpResult.Data;
                }
                else
                {
                    // Example: a 200 response with body {"IsSuccess":false,"ErrorMessage":"Not
                    // found"} ends here as Exception("Not found").
                    throw new Exception(httpResult.ErrorMessage);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Applies the same unwrapping to a single payload of type T. T must be a reference type,
        /// so numeric and Boolean results are requested as Result&lt;string&gt; and converted by
        /// the caller afterwards.
        /// </summary>
        private static async Task<T> GetResultFromResponse<T>(HttpResponseMessage httpResponse) where T : class
        {
            try
            {
                // Same envelope read as the list overload; only the payload type differs.
                var httpResult = await httpResponse.Content.ReadAsAsync(typeof(Result<T>)) as Result<T>;
                if (httpResult.IsSuccess)
                {
                    return httpResult.Data;
                }
                else
                {
                    throw new Exception(httpResult.ErrorMessage);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// GET returning the list carried in the envelope's Data.
        /// </summary>
        public static async Task<IEnumerable<TEntity>> GetResponseAsync(string requestUrl = null)
        {
            // The using disposes the client when the method returns or throws, including after the
            // await completes.
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.GetAsync(requestUrl);
                    // A non-2xx status throws HttpRequestException here, before the body is read,
                    // so any envelope in a failed response is never unwrapped.
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// GET whose envelope Data is a string. Every GetResponseResult*Async method goes through
        /// here, so they share its URL, header and error rules.
        /// </summary>
        public static async Task<string> GetResponseString(string requestUrl = null)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.GetAsync(requestUrl);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse<string>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Blocking form of GetResponseAsync. The two .Result calls wait on the send and the
        /// unwrap, so failures arrive wrapped in AggregateException instead of as their original
        /// type.
        /// </summary>
        public static IEnumerable<TEntity> GetResponse(string requestUrl = null)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = httpClient.GetAsync(requestUrl).Result;
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return GetResultFromResponse(response).Result;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }





        /// <summary>
        /// Converts the unwrapped string with Convert.ToDecimal using the current culture's number
        /// format. A null string gives 0, and non-numeric text throws FormatException. Example:
        /// "12.5" gives 12.5m where the decimal separator is a dot.
        /// </summary>
        public static async Task<Decimal> GetResponseResultDecimalAsync(string requestUrl = null)
        {
            return Convert.ToDecimal(await GetResponseResultStringAsync(requestUrl));
        }

        /// <summary>
        /// Awaits GetResponseString, so errors from it surface without AggregateException wrapping.
        /// </summary>
        public static async Task<string> GetResponseResultStringAsync(string requestUrl = null)
        {
            return await GetResponseString(requestUrl);
        }

        /// <summary>
        /// Uses Convert.ToInt32 on the string. For example, "42" gives 42, null gives 0, "4.2"
        /// throws FormatException, and a value beyond the Int32 range throws OverflowException.
        /// </summary>
        public static async Task<int> GetResponseResultIntAsync(string requestUrl = null)
        {
            try
            {
                return Convert.ToInt32(await GetResponseString(requestUrl));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Works like the Int32 variant but parses to Int64, so values up to
        /// 9,223,372,036,854,775,807 fit.
        /// </summary>
        public static async Task<long> GetResponseResultLongAsync(string requestUrl = null)
        {
            try
            {
                return Convert.ToInt64(await GetResponseString(requestUrl));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts "True" or "false" in any letter case with surrounding
        /// whitespace, gives false for null, and throws FormatException for "1" or "0".
        /// </summary>
        public static async Task<bool> GetResponseResultBoolAsync(string requestUrl = null)
        {
            return Convert.ToBoolean(await GetResponseString(requestUrl));
        }

        /// <summary>
        /// GET whose envelope carries one TEntity rather than a list.
        /// </summary>
        public static async Task<TEntity> GetSingleResponseAsync(string requestUrl = null)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.GetAsync(requestUrl);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse<TEntity>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Blocking form of GetSingleResponseAsync; send and unwrap failures arrive wrapped in
        /// AggregateException.
        /// </summary>
        public static TEntity GetSingleResponse(string requestUrl = null)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = httpClient.GetAsync(requestUrl).Result;
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return GetResultFromResponse<TEntity>(response).Result;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// GET whose envelope Data is a DataSet.
        /// </summary>
        public static async Task<DataSet> GetDatasetAsResponseAsync(string requestUrl = null)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.GetAsync(requestUrl);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse<DataSet>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// GET whose envelope Data is a DataTable; otherwise identical to the DataSet variant.
        /// </summary>
        public static async Task<DataTable> GetDatatTableResponseAsync(string requestUrl = null)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.GetAsync(requestUrl);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse<DataTable>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// POST that serializes tEntity as JSON with PostAsJsonAsync. T is the request body type
        /// and is independent of TEntity, which here is only the type of the single result.
        /// </summary>
        public static async Task<TEntity> PostResponseAsyncSingle<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse<TEntity>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// POST whose result envelope holds a DataSet.
        /// </summary>
        public static async Task<DataSet> PostResponseAsyncDataset<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse<DataSet>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// POST sending a TEntity and returning the envelope's string Data. A call such as
        /// PostResponseAsync(url, entity) with a TEntity argument binds to this non-generic
        /// overload rather than the generic one below, which sends the same request.
        /// </summary>
        public static async Task<string> PostResponseAsync(string requestUrl, TEntity tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<TEntity>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse<string>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Blocking POST with a string result. As with GetResponse, errors come wrapped in
        /// AggregateException.
        /// </summary>
        public static string PostResponse<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try 
                { 
                    //http result of request call
                    var response = httpClient.PostAsJsonAsync<T>(requestUrl, tEntity).Result;
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return GetResultFromResponse<string>(response).Result;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Generic POST overload for any payload type, returning the envelope's string Data.
        /// </summary>
        public static async Task<string> PostResponseAsync<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse<string>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// POST whose string result is converted with Convert.ToInt32, following the same null,
        /// format and overflow rules as GetResponseResultIntAsync.
        /// </summary>
        public static async Task<int> PostResponseAsyncInt<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return Convert.ToInt32(await GetResultFromResponse<string>(response));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Int64 counterpart of PostResponseAsyncInt.
        /// </summary>
        public static async Task<long> PostResponseAsyncLong<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return Convert.ToInt64(await GetResultFromResponse<string>(response));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// POST with a Boolean result parsed from the envelope string by Convert.ToBoolean, so
        /// "true" works but "1" throws FormatException.
        /// </summary>
        public static async Task<bool> PostResponseAsyncBool<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    var content = await response.Content.ReadAsStringAsync();
                    //return result of response
                    return Convert.ToBoolean(await GetResultFromResponse<string>(response));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// POST whose string result goes through Convert.ToDateTime with the current culture. A
        /// null string gives DateTime.MinValue, and unparseable text throws FormatException.
        /// </summary>
        public static async Task<DateTime> PostResponseAsyncDateTime<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return Convert.ToDateTime(await GetResultFromResponse<string>(response));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// POST returning the list form of the envelope, unwrapped by the non-generic
        /// GetResultFromResponse.
        /// </summary>
        public static async Task<IEnumerable<TEntity>> PostResponseAsyncEntity<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Sends the whole ObservableCollection as one JSON array in the request body, so an empty
        /// collection posts [].
        /// </summary>
        public static async Task<string> PostResponseAsync(string requestUrl, ObservableCollection<TEntity> tEntities)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<ObservableCollection<TEntity>>(requestUrl, tEntities);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse<string>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Sends the same request and applies the same Boolean conversion as PostResponseAsyncBool.
        /// </summary>
        public static async Task<bool> PostResponseResultBoolAsync<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return Convert.ToBoolean(await GetResultFromResponse<string>(response));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// POST with a decimal result converted by Convert.ToDecimal under the current culture; a
        /// null string gives 0.
        /// </summary>
        public static async Task<Decimal> PostResponseAsyncDecimal<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return Convert.ToDecimal(await GetResultFromResponse<string>(response));
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// POST whose envelope Data is a DataTable.
        /// </summary>
        public static async Task<DataTable> PostDataTableResponseAsync<T>(string requestUrl, T tEntity)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.PostAsJsonAsync<T>(requestUrl, tEntity);
                    response.EnsureSuccessStatusCode();
                    //return result of response
                    return await GetResultFromResponse<DataTable>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        /// <summary>
        /// DELETE request with no body, carrying the same headers as the other methods and
        /// returning the envelope's string Data.
        /// </summary>
        public static async Task<string> DeleteResponseAsync(string requestUrl)
        {
            using (var httpClient = GetHttpClient(requestUrl))
            {
                try
                {
                    //http result of request call
                    var response = await httpClient.DeleteAsync(requestUrl);
                    response.EnsureSuccessStatusCode();// throws if not 200-299
                                                       //return result of response
                    return await GetResultFromResponse<string>(response);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }

        #endregion
    }


}
