/*
 * Links a Guid id to a ProccessDocID string and an int ZaltetroQuoteId.
 */
using System;

namespace Palladium.Model.Zaltetro.Quotes
{
    public class ZaltetroSyncedQuoteDto
    {
        public Guid Id { get; set; }
        public string ProccessDocID {  get; set; }
        public int ZaltetroQuoteId { get; set; }
    }
}
