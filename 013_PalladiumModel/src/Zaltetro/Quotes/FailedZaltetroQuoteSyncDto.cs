using System;

namespace Palladium.Model.Zaltetro.Quotes
{
    /// <summary>
    /// Failure report for a quote that could not sync.
    /// </summary>
    public class FailedZaltetroQuoteSyncDto : IFailedSyncDTO
    {
        /// <summary>
        /// Type is fixed, so every report from this class is labelled as a Zaltetro quote.
        /// </summary>
        public string Type => "Zaltetro Quote";
        public string Name { get; set; }
        public string Description { get; set; }
        public string ErrorMessage { get; set; }
    }
}
