/*
 * Stores quote-job error text under a Guid key. ZaltetroId is nullable and ProcessDocID is
 * optional, so only strError must be supplied.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblFSMQuoteJobErrors")]
    public class tblFSMQuoteJobErrors
    {
        [Required]
        [Key]
        public Guid Id { get; set; }
        
        public int? ZaltetroId { get; set; }
        public string ProcessDocID { get; set; }
        [Required]
        public string strError { get; set; }
    }
}
