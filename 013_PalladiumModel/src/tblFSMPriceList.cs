/*
 * Maps tblFSMPriceList with only its Guid key, so queries read and write that column alone.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblFSMPriceList")]
    public class tblFSMPriceList
    {
        [Required]
        [Key]
        public Guid Id { get; set; }
    }
}
