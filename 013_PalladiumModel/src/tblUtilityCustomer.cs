/*
 * Entity Framework entity for a customer record whose 26 columns all belong to one composite key,
 * ordered 0 to 25, so EF identifies a row only by the full set of its values. EF maps key columns
 * as non-nullable, so no string here may be null when saved. The decimal, bool and DateTime
 * members are non-nullable value types, so each always carries a value, even if only the type's
 * default.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public class tblUtilityCustomer
    {
        /// <summary>
        /// Changing any property of a tracked instance changes its key, which EF6 refuses. To edit
        /// a row, remove the old entity and add a new one with the changed values.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strCustName { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strCustDesc { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(15)]
        public string strTaxCode { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string strTerm { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(3)]
        public string strCurrency { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(20)]
        public string strCustCategory { get; set; }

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
        /// Stored as SQL Server money, which keeps four decimal places.
        /// </summary>
        [Key]
        [Column(Order = 16, TypeName = "money")]
        public decimal decCreditLimit { get; set; }

        [Key]
        [Column(Order = 17)]
        public bool bitInactive { get; set; }

        [Key]
        [Column(Order = 18)]
        [StringLength(100)]
        public string strContact { get; set; }

        [Key]
        [Column(Order = 19)]
        [StringLength(100)]
        public string strField1 { get; set; }

        [Key]
        [Column(Order = 20)]
        [StringLength(100)]
        public string strField2 { get; set; }

        [Key]
        [Column(Order = 21)]
        [StringLength(100)]
        public string strField3 { get; set; }

        [Key]
        [Column(Order = 22)]
        [StringLength(100)]
        public string strField4 { get; set; }

        [Key]
        [Column(Order = 23)]
        [StringLength(100)]
        public string strField5 { get; set; }

        /// <summary>
        /// smalldatetime only covers 1900-01-01 to 2079-06-06 and rounds to the minute. A default
        /// DateTime (0001-01-01) falls outside that range, so set this before saving.
        /// </summary>
        [Key]
        [Column(Order = 24, TypeName = "smalldatetime")]
        public DateTime dteUpdated { get; set; }

        /// <summary>
        /// With no TypeName this maps to EF6's default datetime column, whose range starts in 1753,
        /// so it also needs a real date rather than the default.
        /// </summary>
        [Key]
        [Column(Order = 25)]
        public DateTime dteSince { get; set; }
    }
}
