/*
 * Maps one table of point-of-sale option flags, money thresholds, byte settings and outside-system
 * connection details to a single class with no methods. Apart from five strings and the customer
 * reference, every column is part of one composite key, ordered 0 to 41 by the Column attributes.
 * The mapper therefore identifies a row only by all of those values together. There is no [Table]
 * attribute, so the table name comes from the mapper's naming conventions.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblPOSOpt
    {
        /// <summary>
        /// Many properties carry [Key], so Column Order fixes the sequence of the composite key
        /// parts; a multi-part key cannot be arranged without an order on each part. Changing any
        /// key column's value changes which row the object stands for, rather than updating that
        /// row in place.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public bool bitDisablePOS { get; set; }
        [Key]
        [Column(Order = 1)]
        public bool bitAllowDisc { get; set; }
        [Key]
        [Column(Order = 2)]
        public bool bitAllowAcctSales { get; set; }
        [Key]
        [Column(Order = 3)]
        public bool bitAllowReturns { get; set; }
        [Key]
        [Column(Order = 4)]
        public bool bitAllowVoids { get; set; }
        /// <summary>
        /// DatabaseGenerated None marks this int key part as supplied by the application, so the
        /// database is not expected to fill it on insert; the same holds for the other int key
        /// parts marked this way.
        /// </summary>
        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intPOSPrcOpts { get; set; }
        [Key]
        [Column(Order = 6)]
        public bool bitCashMode { get; set; }
        /// <summary>
        /// Not a key part and nullable; StringLength caps it at 50 characters, both for validation
        /// and for the column size.
        /// </summary>
        [StringLength(50)]
        public string strCustName { get; set; }
        [Key]
        [Column(Order = 7)]
        public bool bitDropWarn { get; set; }
        /// <summary>
        /// money keeps four decimal places, so digits past the fourth in a value such as 10.12345
        /// do not survive a save, and a key compared before and after saving can differ.
        /// </summary>
        [Key]
        [Column(Order = 8, TypeName = "money")]
        public decimal decDropWarn { get; set; }
        [Key]
        [Column(Order = 9)]
        public bool bitDropReq { get; set; }
        [Key]
        [Column(Order = 10, TypeName = "money")]
        public decimal decDropReq { get; set; }
        [Key]
        [Column(Order = 11)]
        public bool bitAllowCheque { get; set; }
        [Key]
        [Column(Order = 12)]
        public bool bitAllowCC { get; set; }
        [Key]
        [Column(Order = 13)]
        public bool bitAllowGC { get; set; }
        [Key]
        [Column(Order = 14)]
        public bool bitAutoPrint { get; set; }
        [Key]
        [Column(Order = 15)]
        public bool bitEmbeddedEnabled { get; set; }
        [Key]
        [Column(Order = 16)]
        [StringLength(50)]
        public string strEmbFlag { get; set; }
        /// <summary>
        /// These nine settings are bytes, so each one is limited to 0 through 255.
        /// </summary>
        [Key]
        [Column(Order = 17)]
        public byte intEmbBarSt { get; set; }
        [Key]
        [Column(Order = 18)]
        public byte intEmbBarEnd { get; set; }
        [Key]
        [Column(Order = 19)]
        public byte intEmbType { get; set; }
        [Key]
        [Column(Order = 20)]
        public byte intEmbQtySt { get; set; }
        [Key]
        [Column(Order = 21)]
        public byte intEmbQtyEnd { get; set; }
        [Key]
        [Column(Order = 22)]
        public byte intEmbQtyDec { get; set; }
        [Key]
        [Column(Order = 23)]
        public byte intEmbPriceSt { get; set; }
        [Key]
        [Column(Order = 24)]
        public byte intEmbPriceEnd { get; set; }
        [Key]
        [Column(Order = 25)]
        public byte intEmbPriceDec { get; set; }
        [Key]
        [Column(Order = 26)]
        public bool bitDCRounding { get; set; }
        /// <summary>
        /// smallmoney also keeps four decimals, but its range is much narrower than money's,
        /// roughly plus or minus 214,748.
        /// </summary>
        [Key]
        [Column(Order = 27, TypeName = "smallmoney")]
        public decimal decDCRounding { get; set; }
        [Key]
        [Column(Order = 28)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intRefReq { get; set; }
        [Key]
        [Column(Order = 29)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intProcessingMode { get; set; }
        [Key]
        [Column(Order = 30)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intCNReasonReq { get; set; }
        [Key]
        [Column(Order = 31)]
        public bool bitReturnsRequireInvoice { get; set; }
        [Key]
        [Column(Order = 32)]
        public bool bitTouchscreenPOS { get; set; }
        [Key]
        [Column(Order = 33)]
        public bool bitPOSAIBC { get; set; }
        [Key]
        [Column(Order = 34)]
        [StringLength(20)]
        public string strPosPricelist { get; set; }
        [Key]
        [Column(Order = 35)]
        public bool bitUsePosPricelist { get; set; }
        [Key]
        [Column(Order = 36)]
        public bool bitActivateERPIntegration { get; set; }
        [Key]
        [Column(Order = 37)]
        public bool bitERPAR { get; set; }
        [Key]
        [Column(Order = 38)]
        public bool bitERPPOS { get; set; }
        /// <summary>
        /// These four connection strings sit outside the key; strERPPassword has no StringLength,
        /// so no length limit is declared for it.
        /// </summary>
        [StringLength(50)]
        public string strERPSystem { get; set; }
        [StringLength(500)]
        public string strERPURL { get; set; }
        [StringLength(100)]
        public string strERPUser { get; set; }
        public string strERPPassword { get; set; }
        /// <summary>
        /// smalldatetime has minute precision and cannot hold the default DateTime value, so this
        /// key part must be set before saving.
        /// </summary>
        [Key]
        [Column(Order = 39, TypeName = "smalldatetime")]
        public System.DateTime dteLastUpdatedSynchTime { get; set; }
        [Key]
        [Column(Order = 40)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intNumberOfHoursFromLastSynch { get; set; }
        /// <summary>
        /// This nullable bool is a key part, so a null here is one of the values that identifies
        /// the row.
        /// </summary>
        [Key]
        [Column(Order = 41)]
        public Nullable<bool> bitAllowPayouts { get; set; }
    
        /// <summary>
        /// A plain virtual reference, which stays null until something assigns or loads it.
        /// </summary>
        public virtual tblCustomer tblCustomer { get; set; }
    }
}
