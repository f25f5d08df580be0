/*
 * Maps a vendor record with name, tax code, terms, currency, address, contact details, five free
 * fields and two timestamps. All 25 properties carry Key with Column Order 0 to 24, so the whole
 * row is the key. Changing any field of a tracked instance, even a phone number or the inactive
 * flag, is a key change EF refuses, so an update takes the form of a delete plus an insert. With
 * no Table attribute, the table name follows the model's conventions.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace Palladium.Model
{
    public partial class tblUtilityVendor
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strVendName { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strVendDesc { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(15)]
        public string strTaxCode { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string strTerm { get; set; }

        /// <summary>
        /// strCurrency allows at most three characters.
        /// </summary>
        [Key]
        [Column(Order = 4)]
        [StringLength(3)]
        public string strCurrency { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(20)]
        public string strVendCategory { get; set; }

        [Key]
        [Column(Order = 6)]
        [StringLength(100)]
        public string strStreet1 { get; set; }

        [Key]
        [Column(Order = 7)]
        [StringLength(100)]
        public string strStreet2 { get; set; }

        [Key]
        [Column(Order = 8)]
        [StringLength(50)]
        public string strCity { get; set; }

        [Key]
        [Column(Order = 9)]
        [StringLength(50)]
        public string strProvince { get; set; }

        [Key]
        [Column(Order = 10)]
        [StringLength(20)]
        public string strPostal { get; set; }

        [Key]
        [Column(Order = 11)]
        [StringLength(50)]
        public string strPhone { get; set; }

        [Key]
        [Column(Order = 12)]
        [StringLength(50)]
        public string strCellPhone { get; set; }

        [Key]
        [Column(Order = 13)]
        [StringLength(50)]
        public string strFax { get; set; }

        [Key]
        [Column(Order = 14)]
        [StringLength(50)]
        public string strEmail { get; set; }

        [Key]
        [Column(Order = 15)]
        [StringLength(50)]
        public string strVAT { get; set; }

        /// <summary>
        /// As a key part, this non-nullable flag always has a value, and false versus true makes
        /// otherwise identical rows distinct.
        /// </summary>
        [Key]
        [Column(Order = 16)]
        public bool bitInactive { get; set; }

        [Key]
        [Column(Order = 17)]
        [StringLength(100)]
        public string strContact { get; set; }

        [Key]
        [Column(Order = 18)]
        [StringLength(100)]
        public string strField1 { get; set; }

        [Key]
        [Column(Order = 19)]
        [StringLength(100)]
        public string strField2 { get; set; }

        [Key]
        [Column(Order = 20)]
        [StringLength(100)]
        public string strField3 { get; set; }

        [Key]
        [Column(Order = 21)]
        [StringLength(100)]
        public string strField4 { get; set; }

        [Key]
        [Column(Order = 22)]
        [StringLength(100)]
        public string strField5 { get; set; }

        /// <summary>
        /// smalldatetime keeps minutes only, dropping seconds, and covers a much narrower range
        /// than DateTime; an unset DateTime's default value lies outside that range, so saving
        /// without assigning dteUpdated fails.
        /// </summary>
        [Key]
        [Column(Order = 23, TypeName = "smalldatetime")]
        public DateTime dteUpdated { get; set; }

        /// <summary>
        /// dteSince has no TypeName, so it keeps EF's default date mapping and is not rounded to
        /// the minute as dteUpdated is.
        /// </summary>
        [Key]
        [Column(Order = 24)]
        public DateTime dteSince { get; set; }
    }
}
