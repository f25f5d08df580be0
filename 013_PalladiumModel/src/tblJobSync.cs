/*
 * Pairs a ProcessDocID with a non-nullable int ZaltetroId under a Guid key, so an unset ZaltetroId
 * saves as 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblJobSync")]
    public class tblJobSync
    {
        [Key]
        public Guid Id { get; set; }
        public string ProcessDocID { get; set; }
        public int ZaltetroId { get; set; }
        public bool IsReversed { get; set; }
    }
}
