/*
 * Stores activation keys of up to 256 characters under a Guid Id, each with a non-nullable Active
 * flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblZaltetroKey")]
    public class tblZaltetroKey
    {
        [Key]
        public Guid Id { get; set; }
        [StringLength(256)]
        public string ActivationKey { get; set; }
        [Required]
        public bool Active { get; set; }
    }
}
