/*
 * Maps a payment-approval database row to a plain object using data-annotation attributes only.
 * Every property except Document__ is a key part, numbered 0 to 12. Document__ sits between
 * Pre_Payment and Deposit_Number without [Key], so it has no Order, and it can change without
 * altering the row's identity.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Serialization;

namespace Palladium.Model
{
    public class biPaymentApproval
    {
        [Key]
        [Column("Vendor Number", Order = 0)]
        [StringLength(50)]
        public string Vendor_Number { get; set; }

        [Key]
        [Column("Vendor Name", Order = 1)]
        [StringLength(200)]
        public string Vendor_Name { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(3)]
        public string Currency { get; set; }

        [Key]
        [Column("Is Foreign", Order = 3)]
        public bool Is_Foreign { get; set; }

        /// <summary>
        /// Unlike the money columns, Exchange names no store type, so its precision and scale come
        /// from the mapping's default for decimal.
        /// </summary>
        [Key]
        [Column(Order = 4)]
        public decimal Exchange { get; set; }

        [Key]
        [Column("Pre Payment", TypeName = "money", Order = 5)]
        public decimal Pre_Payment { get; set; }

        [Column("Document #")]
        [StringLength(50)]
        public string Document__ { get; set; }

        [Key]
        [Column("Deposit Number", Order = 6)]
        [StringLength(50)]
        public string Deposit_Number { get; set; }

        /// <summary>
        /// Amounts use money with four decimal places, so 100.12345 is written as 100.1235.
        /// </summary>
        [Key]
        [Column("Original Amount", TypeName = "money", Order = 7)]
        public decimal Original_Amount { get; set; }

        [Key]
        [Column("Owing Amount", TypeName = "money", Order = 8)]
        public decimal Owing_Amount { get; set; }

        [Key]
        [Column("Available Discount", TypeName = "money", Order = 9)]
        public decimal Available_Discount { get; set; }

        [Key]
        [Column("Discount Taken", TypeName = "money", Order = 10)]
        public decimal Discount_Taken { get; set; }

        [Key]
        [Column("Amount Approved", TypeName = "money", Order = 11)]
        public decimal Amount_Approved { get; set; }

        /// <summary>
        /// Paid is a string of at most three characters, not a bool, and as a key part it must hold
        /// a value.
        /// </summary>
        [Key]
        [Column(Order = 12)]
        [StringLength(3)]
        public string Paid { get; set; }
    }
}
