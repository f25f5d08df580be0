/*
 * Pairs PalladiumId with ZaltetroId, both Guids, under its own Guid Id, so the pair itself is not
 * part of the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblZaltetroCustomerSync")]
    public class tblZaltetroCustomerSync
    {
        [Key]
        public Guid Id { get; set; }
        [Required]
        public Guid PalladiumId { get; set; }
        [Required]
        public Guid ZaltetroId { get; set; }

    }
}
