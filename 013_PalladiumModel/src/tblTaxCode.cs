/*
 * Maps a two-character tax code with its description, an allowed-journals value, default flags for
 * vendors, customers, and CB payments and receipts, and settings for requiring an order number and
 * for checking references. The reference settings are a label, a character check flag, a length
 * flag with minimum and maximum, and a character type. The constructor starts its five collections
 * empty: customer categories, customers, price data, extension rows and vendors that reference the
 * code.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class tblTaxCode
    {
        public tblTaxCode()
        {
            tblCustomerCats = new HashSet<tblCustomerCat>();
            tblCustomers = new HashSet<tblCustomer>();
            tblPriceDatas = new HashSet<tblPriceData>();
            tblTaxCodeExts = new HashSet<tblTaxCodeExt>();
            tblVendors = new HashSet<tblVendor>();
        }

        /// <summary>
        /// Two-character key, matched by the strTaxCode columns of tblTaxCodeExt and tblTaxDT.
        /// </summary>
        [Key]
        [StringLength(2)]
        public string strTaxCode { get; set; }

        [Required]
        [StringLength(20)]
        public string strDescription { get; set; }

        public int intAllowedJournals { get; set; }

        public bool bitDefVendors { get; set; }

        public bool bitDefCustomers { get; set; }

        public bool bitDefCBPayments { get; set; }

        public bool bitDefCBReceipts { get; set; }

        /// <summary>
        /// smalldatetime keeps minute precision only.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteRowUpdated { get; set; }

        public bool bitRequiresOrderNumber { get; set; }

        /// <summary>
        /// Neither Required nor StringLength, so the label may be null and maps to an unbounded
        /// column.
        /// </summary>
        public string strReferenceLabel { get; set; }

        public bool bitValidateCharacters { get; set; }

        public bool bitSetLength { get; set; }

        /// <summary>
        /// Plain ints with no range attributes on this mapping.
        /// </summary>
        public int intMinLength { get; set; }

        public int intMaxLength { get; set; }

        public int intValidationCharacterType { get; set; }

        public virtual ICollection<tblCustomerCat> tblCustomerCats { get; set; }

        public virtual ICollection<tblCustomer> tblCustomers { get; set; }

        public virtual ICollection<tblPriceData> tblPriceDatas { get; set; }

        public virtual ICollection<tblTaxCodeExt> tblTaxCodeExts { get; set; }

        public virtual ICollection<tblVendor> tblVendors { get; set; }
    }
}
