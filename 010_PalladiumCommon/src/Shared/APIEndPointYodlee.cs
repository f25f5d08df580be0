/*
 * Holds shared connection settings for a remote REST API as mutable public statics: a base host,
 * content-type and keep-alive header values, and relative endpoint paths, plus UTF-8 Base64
 * helpers. Most paths begin with ":443" so that appending one directly to baseURL yields the host,
 * the explicit port, then the path; tokenURL has no port prefix.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Net.Http.Headers;
using Palladium.Common;

namespace Palladium.Common.Shared
{
    public static class APIEndPointYodlee

    {
        /// <summary>
        /// Converts text to UTF-8 bytes, then to Base64; for example "ab" becomes "YWI=".
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Reverses Base64Encode; Convert.FromBase64String throws FormatException on malformed
        /// input.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }


        public static string baseURL = "https://development.api.yodlee.com";
        public static string encodeType = "application/x-www-form-urlencoded";
        public static string encodeType1 = "application/json";
        public static string connectionType = "keep-alive";
        public static string lunchFastLinkURL = "https://postman-echo.com/get?fastlink=";
        public static bool isHttpClientError = false;

        public static string tokenURL = "/ysl/auth/token";
        /// <summary>
        /// Paths ending in "?" take a query string appended after them; those ending in "/" take an
        /// identifier appended.
        /// </summary>
        public static string getBankURL = ":443/ysl/providers?";
        public static string getBankLoginURL = ":443/ysl/providers?";
        public static string linkAccountURL = ":443/ysl/providerAccounts?";
        public static string checkAccountStatusURL = ":443/ysl/providerAccounts/";
        public static string getTransactionURL = ":443/ysl/transactions?";
        public static string getTransactionCountURL = ":443/ysl/transactions/count?";
        public static string getPublicKeyURL = ":443/ysl/configs/publicKey";
        public static string createUserURL = ":443/ysl/user/register";
        public static string getAccountURL = ":443/ysl/accounts?";
        public static string getBankCountURL = ":443/ysl/providers/count";
        public static string providerAccountsURL = ":443/ysl/providerAccounts/";
    }
}
