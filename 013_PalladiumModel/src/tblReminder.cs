/*
 * Maps customer reminder rows, each holding a frequency number, the next send time and a message
 * of up to 160 characters, linked to a customer.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public class tblReminder
    {
        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }

        public int intFreq { get; set; }

        public DateTime dteNextSend { get; set; }

        [Required]
        [StringLength(160)]
        public string strMessage { get; set; }

        [Key]
        public long lngID {get; set;}

        public virtual tblCustomer tblCustomer { get; set; }
    }
}
