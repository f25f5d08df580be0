/*
 * Maps the tblCoOptsN table as one class of string and bool columns, and every one of them is
 * marked [Key]. All 32 columns together therefore form a composite primary key, ordered by their
 * Column(Order) values 0 through 31. Because the key is the whole row, no column can change
 * without changing the row's identity. A lookup by key must supply all 32 values in that order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// Has no navigation properties, so nothing here links it to other tables.
    /// </summary>
    [Table("tblCoOptsN")]
    public class tblCoOptsN
    {
        /// <summary>
        /// Order 0 begins the key sequence. The StringLength caps differ from column to column (10,
        /// 20, 22 or 100), and a longer value fails validation.
        /// </summary>
        [Key]
        [Column(Order = 0), StringLength(10)]
        public string strStateProv { get; set; }

        [Key]
        [Column(Order = 1), StringLength(10)]
        public string strPostal { get; set; }

        [Key]
        [Column(Order = 2), StringLength(10)]
        public string strBusinessNo { get; set; }

        [Key]
        [Column(Order = 3), StringLength(10)]
        public string strCheque { get; set; }

        [Key]
        [Column(Order = 4), StringLength(10)]
        public string strCustomers { get; set; }

        [Key]
        [Column(Order = 5), StringLength(10)]
        public string strVendors { get; set; }

        [Key]
        [Column(Order = 6), StringLength(10)]
        public string strRecord { get; set; }

        [Key]
        [Column(Order = 7), StringLength(10)]
        public string strOpen { get; set; }

        [Key]
        [Column(Order = 8), StringLength(10)]
        public string strVendInv { get; set; }

        [Key]
        [Column(Order = 9), StringLength(10)]
        public string strVoucher { get; set; }

        /// <summary>
        /// The five depreciation method strings take up to 22 characters each, wider than the
        /// 10-character columns before them.
        /// </summary>
        [Key]
        [Column(Order = 10), StringLength(22)]
        public string strDepreciationMethod1 { get; set; }

        [Key]
        [Column(Order = 11), StringLength(22)]
        public string strDepreciationMethod2 { get; set; }

        [Key]
        [Column(Order = 12), StringLength(22)]
        public string strDepreciationMethod3 { get; set; }

        [Key]
        [Column(Order = 13), StringLength(22)]
        public string strDepreciationMethod4 { get; set; }

        [Key]
        [Column(Order = 14), StringLength(22)]
        public string strDepreciationMethod5 { get; set; }

        /// <summary>
        /// The bool flags are key members as well, so flipping true to false alters the key just as
        /// a string edit does.
        /// </summary>
        [Key]
        [Column(Order = 15)]
        public bool bitStateProvMandatory { get; set; }

        [Key]
        [Column(Order = 16)]
        public bool bitPostalMandatory { get; set; }

        [Key]
        [Column(Order = 17)]
        public bool bitBusinessNoMandatory { get; set; }

        [Key]
        [Column(Order = 18), StringLength(10)]
        public string strContact { get; set; }

        [Key]
        [Column(Order = 19), StringLength(10)]
        public string strContact2 { get; set; }

        /// <summary>
        /// Capped at 20 characters, the only column of that width.
        /// </summary>
        [Key]
        [Column(Order = 20), StringLength(20)]
        public string strBuyoutCostEdit { get; set; }

        [Key]
        [Column(Order = 21), StringLength(10)]
        public string strUnitCost { get; set; }

        /// <summary>
        /// From here on, most text columns take up to 100 characters.
        /// </summary>
        [Key]
        [Column(Order = 22), StringLength(100)]
        public string strAssetLocationLabel1 { get; set; }

        [Key]
        [Column(Order = 23), StringLength(100)]
        public string strAssetLocationLabel2 { get; set; }

        [Key]
        [Column(Order = 24), StringLength(100)]
        public string strAssetLocationLabel3 { get; set; }

        [Key]
        [Column(Order = 25), StringLength(100)]
        public string strRptProfitAfterTaxLabel { get; set; }

        [Key]
        [Column(Order = 26), StringLength(100)]
        public string strRptProfitBeforeTaxLabel { get; set; }

        [Key]
        [Column(Order = 27), StringLength(100)]
        public string strRptGrossProfitLabel { get; set; }

        [Key]
        [Column(Order = 28), StringLength(100)]
        public string strRptOperatingProfitLabel { get; set; }

        [Key]
        [Column(Order = 29), StringLength(100)]
        public string strCityProv { get; set; }

        [Key]
        [Column(Order = 30)]
        public bool bitCityProvMandatory { get; set; }

        /// <summary>
        /// strBuyer, at Order 31, closes the key sequence.
        /// </summary>
        [Key]
        [Column(Order = 31), StringLength(100)]
        public string strBuyer { get; set; }

    }
}
