using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Palladium.BusinessService.Zaltetro.Helper
{
    /// <summary>
    /// Turns error replies from the field-service platform into plain text for display; the class
    /// keeps no state.
    /// </summary>
    public class ZaltetroErrorFormatter
    {
        /// <summary>
        /// Converts a raw server message into user-friendly text. Strips JSON wrappers, unescapes unicode,
        /// and normalizes line breaks.
        /// </summary>
        public string ToFriendlyText(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
                return string.Empty;

            raw = raw.Trim();

            // If it's JSON, try to extract an "error"/"message" field first.
            if (raw.StartsWith("{") || raw.StartsWith("["))
            {
                try
                {
                    // Any parse failure drops to the catch below, so text that merely starts with
                    // a brace is passed through unchanged.
                    var token = JToken.Parse(raw);

                    // Common shapes: {"message":"..."} OR {"error":{"errorMessage":...}} OR {"errors":[{...}]}
                    var candidate = token.SelectToken("error")
                                    ?? token.SelectToken("message")
                                    ?? token.SelectToken("errors")
                                    ?? token.SelectToken("errorMessage");

                    // The first match wins in the order error, message, errors, errorMessage, so a
                    // reply with both "error" and "message" shows only "error".
                    if (candidate != null)
                        raw = ExtractErrors(candidate);
                }
                catch
                {
                    // ignore and continue with raw
                }
            }

            // Unescape JSON-escaped unicode like \u2022 that may remain inside strings
            try
            {
                raw = JsonConvert.DeserializeObject<string>("\"" + EscapeForJsonString(raw) + "\"");
            }
            catch
            {
                // ignore
            }

            // Normalize CRLF
            raw = raw.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", Environment.NewLine);

            // Remove surrounding quotes if any remain
            raw = raw.Trim().Trim('"');

            return raw;
        }

        /// <summary>
        /// Flattens a JSON error node into lines. Strings come back as they are, arrays are joined
        /// one item per line, and each object property becomes "name: value".
        /// </summary>
        private string ExtractErrors(JToken token)
        {
            if (token.Type == JTokenType.String)
                return token.Value<string>();

            // Values<string>() expects string items, so an array of objects can throw; the
            // caller's catch then keeps the original raw text.
            if (token.Type == JTokenType.Array)
                return string.Join(Environment.NewLine, token.Values<string>());

            if (token.Type == JTokenType.Object)
            {
                var obj = (JObject)token;
                var lines = new List<string>();

                foreach (var prop in obj.Properties())
                {
                    if (prop.Value.Type == JTokenType.Array)
                    {
                        // An array property gives one line per item, for example
                        // {"Email":["a","b"]} gives "Email: a" and "Email: b".
                        foreach (var v in prop.Value.Values<string>())
                            lines.Add($"{prop.Name}: {v}");
                    }
                    else
                    {
                        // A nested object is written out as its JSON text after the property name.
                        lines.Add($"{prop.Name}: {prop.Value}");
                    }
                }

                return string.Join(Environment.NewLine, lines);
            }

            return token.ToString();
        }

        /// <summary>
        /// Only backslash and double quote are escaped. Control characters such as newlines are
        /// left in place, which can make the deserialize above fail and keep the text as it was.
        /// </summary>
        private string EscapeForJsonString(string value)
        {
            // Minimal escaping so we can treat the raw string as a JSON string literal.
            return value
                .Replace("\\", "\\\\")
                .Replace("\"", "\\\"");
        }

    }
}
