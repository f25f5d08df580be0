/*
 * Maps an exchange rate row whose composite key is the currency code followed by the date, with a
 * rate, a minimum and a maximum, linked back to its tblCurrency.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblCurrencyExc")]
    public class tblCurrencyExc
    {
        [Key]
        [Column(Order = 0), StringLength(3)]
        public string strCurrency { get; set; }

        /// <summary>
        /// The key holds a full DateTime, so two different times on the same day make two distinct
        /// rows.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public DateTime dteDate { get; set; }
        public decimal decRate { get; set; }
        public decimal decMinRate { get; set; }
        public decimal decMaxRate { get; set; }


        public virtual tblCurrency tblCurrency { get; set; }
    }
}
