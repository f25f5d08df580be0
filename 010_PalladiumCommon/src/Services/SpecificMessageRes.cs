using System;

namespace Palladium.Common.Services
{
    /// <summary>
    /// Holds one message as a number string, a DateTime, a type, a code and text, with no behavior.
    /// </summary>
    public class SpecificMessageRes
    {
        public string MessageNum { get; set; }
        public DateTime DateTime { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string MessageText { get; set; }
    }
}
