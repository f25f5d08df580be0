/*
 * Stores one sync-failure reason per customer. CustomerId alone is the key, so a repeat failure
 * for the same customer must update the existing row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblCustomerSyncErrors")]
    public class tblCustomerSyncErrors
    {
        [Required]
        [Key]
        public Guid CustomerId { get; set; }
        [Required]
        public string CustomerName { get; set; }
        [Required]
        public string ReasonForFailure { get; set; }
    }
}
