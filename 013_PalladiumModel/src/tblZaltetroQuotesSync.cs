using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Palladium.Model
{
    /// <summary>
    /// Links a Obberen process document to a Zaltetro quote; neither value is required.
    /// </summary>
    [Table("tblZaltetroQuotesSync")]
    public class tblZaltetroQuotesSync
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// ProcessDocID from Obberen
        /// </summary>
        public string ProcessDocID { get; set; }

        /// <summary>
        /// ZaltetroQuote Id from Zaltetro
        /// </summary>
        public int ZaltetroQuoteId { get; set; }

    }
}
