/*
 * Pairs a long PalladiumContactId with an int ZaltetroContactId. ZaltetroCustomerSyncId is a bare
 * Guid with no navigation property, so no foreign key is declared here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblZaltetroContactSync")]
    public class tblZaltetroContactSync
    {
        [Key]
        public Guid Id { get; set; }
        [Required]
        public Guid ZaltetroCustomerSyncId { get; set; }
        [Required]
        public long PalladiumContactId { get; set; }
        [Required]
        public int ZaltetroContactId { get; set; }
    }
}
