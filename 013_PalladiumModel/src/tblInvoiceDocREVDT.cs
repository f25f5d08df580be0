/*
 * Entity Framework maps this class to tblInvoiceDocREVDT, invoice line rows holding part,
 * quantity, price, tax, currency, discount, cost, weight, custom text and contract billing dates.
 * Forty properties, ordered 0 to 39, form one composite key, so a row is identified by all of them
 * together rather than by invoice ID and line number alone. Each row reaches its tblInvoiceDocREV
 * parent through a virtual navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvoiceDocREVDT")]
    public class tblInvoiceDocREVDT
    {
        /// <summary>
        /// Order 0 starts the composite key, and DbSet.Find must receive all forty key values in
        /// this Order sequence, lngEntID first. DatabaseGeneratedOption.None means the caller
        /// supplies the value.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngEntID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        /// <summary>
        /// Like lngEntID, intLineNo is supplied by the caller and not by the database.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intLineNo { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(10)]
        public string strLocation { get; set; }

        /// <summary>
        /// The description, and further down the prices, totals and custom fields, are key members
        /// too. Changing any of them on a tracked entity makes Entity Framework throw.
        /// </summary>
        [Key]
        [Column(Order = 5)]
        [StringLength(500)]
        public string strPartDesc { get; set; }

        /// <summary>
        /// decQty is nullable and outside the key, so it can be updated on a loaded row, unlike the
        /// key amounts that follow.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? decQty { get; set; }

        [StringLength(15)]
        public string strUnit { get; set; }

        /// <summary>
        /// A byte property maps to a tinyint column, so intType holds 0 to 255.
        /// </summary>
        [Key]
        [Column(Order = 6)]
        public byte intType { get; set; }

        /// <summary>
        /// money columns store four decimal places, so SQL Server rounds values with more digits
        /// when they are saved.
        /// </summary>
        [Key]
        [Column(Order = 7, TypeName = "money")]
        public decimal decPriceEaExc { get; set; }

        [Key]
        [Column(Order = 8, TypeName = "money")]
        public decimal decLineTotExc { get; set; }

        [Key]
        [Column(Order = 9, TypeName = "money")]
        public decimal decLineTaxAmt { get; set; }

        /// <summary>
        /// The Inc variants are nullable non-key values, while the Exc price, line total and tax
        /// amount above are key values. Nothing in this class derives one set from the other.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? decPriceEaInc { get; set; }

        [Column(TypeName = "money")]
        public decimal? decLineTotInc { get; set; }

        [StringLength(2)]
        public string strTaxCode { get; set; }

        /// <summary>
        /// This byte array maps to an image column and is carried as an opaque blob. The class
        /// neither reads nor builds it.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] imgTaxObj { get; set; }

        [Key]
        [Column(Order = 10)]
        [StringLength(3)]
        public string strCurrency { get; set; }

        [Key]
        [Column(Order = 11)]
        public bool bitIsForeign { get; set; }

        /// <summary>
        /// The F-suffixed amounts sit beside the unsuffixed ones and are nullable. Any link between
        /// the two sets is kept outside this class.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? decPriceEaExcF { get; set; }

        [Column(TypeName = "money")]
        public decimal? decLineTotExcF { get; set; }

        [Column(TypeName = "money")]
        public decimal? decLineTaxAmtF { get; set; }

        [Column(TypeName = "money")]
        public decimal? decEaIncTaxF { get; set; }

        [Column(TypeName = "money")]
        public decimal? decTotIncTaxF { get; set; }

        /// <summary>
        /// The six strInvField columns (up to 100 characters) and the twelve strLineField columns
        /// (up to 50) all belong to the key, at orders 12 through 29.
        /// </summary>
        [Key]
        [Column(Order = 12)]
        [StringLength(100)]
        public string strInvField1 { get; set; }

        [Key]
        [Column(Order = 13)]
        [StringLength(100)]
        public string strInvField2 { get; set; }

        [Key]
        [Column(Order = 14)]
        [StringLength(100)]
        public string strInvField3 { get; set; }

        [Key]
        [Column(Order = 15)]
        [StringLength(100)]
        public string strInvField4 { get; set; }

        [Key]
        [Column(Order = 16)]
        [StringLength(100)]
        public string strInvField5 { get; set; }

        [Key]
        [Column(Order = 17)]
        [StringLength(100)]
        public string strInvField6 { get; set; }

        [Key]
        [Column(Order = 18)]
        [StringLength(50)]
        public string strLineField1 { get; set; }

        [Key]
        [Column(Order = 19)]
        [StringLength(50)]
        public string strLineField2 { get; set; }

        [Key]
        [Column(Order = 20)]
        [StringLength(50)]
        public string strLineField3 { get; set; }

        [Key]
        [Column(Order = 21)]
        [StringLength(50)]
        public string strLineField4 { get; set; }

        [Key]
        [Column(Order = 22)]
        [StringLength(50)]
        public string strLineField5 { get; set; }

        [Key]
        [Column(Order = 23)]
        [StringLength(50)]
        public string strLineField6 { get; set; }

        [Key]
        [Column(Order = 24)]
        [StringLength(50)]
        public string strLineField7 { get; set; }

        [Key]
        [Column(Order = 25)]
        [StringLength(50)]
        public string strLineField8 { get; set; }

        [Key]
        [Column(Order = 26)]
        [StringLength(50)]
        public string strLineField9 { get; set; }

        [Key]
        [Column(Order = 27)]
        [StringLength(50)]
        public string strLineField10 { get; set; }

        [Key]
        [Column(Order = 28)]
        [StringLength(50)]
        public string strLineField11 { get; set; }

        [Key]
        [Column(Order = 29)]
        [StringLength(50)]
        public string strLineField12 { get; set; }

        /// <summary>
        /// Discount percent, discount amounts and bitDiscountTax, at orders 30 to 33, are key
        /// members. Altering a discount on a loaded row is therefore a key change.
        /// </summary>
        [Key]
        [Column(Order = 30, TypeName = "money")]
        public decimal decLineDiscPerc { get; set; }

        [Key]
        [Column(Order = 31, TypeName = "money")]
        public decimal decLineDiscAmt { get; set; }

        [Key]
        [Column(Order = 32, TypeName = "money")]
        public decimal decLineDiscAmtF { get; set; }

        [Key]
        [Column(Order = 33)]
        public bool bitDiscountTax { get; set; }

        [Key]
        [Column(Order = 34, TypeName = "money")]
        public decimal decStockQty { get; set; }

        [Key]
        [Column(Order = 35)]
        [StringLength(15)]
        public string strStockUnit { get; set; }

        /// <summary>
        /// From here the cost, sales and order-quantity columns are nullable non-key values, which
        /// can be updated in place.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal? decStandardCost { get; set; }

        [Column(TypeName = "money")]
        public decimal? decLastPPUnit { get; set; }

        [StringLength(50)]
        public string strSalesName { get; set; }

        [Column(TypeName = "money")]
        public decimal? decCOGS { get; set; }

        [Column(TypeName = "money")]
        public decimal? decSOQty { get; set; }

        [Column(TypeName = "money")]
        public decimal? decSOQtyRemain { get; set; }

        /// <summary>
        /// With no StringLength, strPartExtendedDesc maps to an unbounded string column and gets no
        /// length check on save.
        /// </summary>
        public string strPartExtendedDesc { get; set; }

        /// <summary>
        /// Both weights are money-typed key members, at orders 36 and 37.
        /// </summary>
        [Key]
        [Column(Order = 36, TypeName = "money")]
        public decimal decItemWeight { get; set; }

        [Key]
        [Column(Order = 37, TypeName = "money")]
        public decimal decVolumetricWeight { get; set; }

        public bool? bitContainerItem { get; set; }

        [Key]
        [Column(Order = 38)]
        public bool bitDelCost { get; set; }

        /// <summary>
        /// intBillingMethod closes the key at order 39. Like intLineNo, it is not generated by the
        /// database.
        /// </summary>
        [Key]
        [Column(Order = 39)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intBillingMethod { get; set; }

        [Column(TypeName = "money")]
        public decimal? decBuyQty { get; set; }

        [Column(TypeName = "money")]
        public decimal? decBuyQtyRemain { get; set; }

        [StringLength(15)]
        public string strBuyUnit { get; set; }

        [Column(TypeName = "money")]
        public decimal? decEaIncTax { get; set; }

        [Column(TypeName = "money")]
        public decimal? decTotIncTax { get; set; }

        [StringLength(50)]
        public string strOrdSODocID { get; set; }

        [Column(TypeName = "money")]
        public decimal? decStockQtyRemain { get; set; }

        [Column(TypeName = "money")]
        public decimal? decBuyoutCost { get; set; }

        [Column(TypeName = "money")]
        public decimal? decQtyRemaining { get; set; }

        public int? intStatus { get; set; }

        public Guid? uidTransactionFieldID { get; set; }

        [StringLength(50)]
        public string strContBillType { get; set; }

        /// <summary>
        /// Every contract billing field below is nullable, so readers must handle null for each
        /// one.
        /// </summary>
        public bool? blnAllowAnnualIncrease { get; set; }

        public int? intContractPriceIncrease { get; set; }

        public DateTime? dtpIncreaseStartDate { get; set; }

        public DateTime? dtpSetUpDate { get; set; }

        public DateTime? dtpActivationDate { get; set; }

        public DateTime? dtpTerminationDate { get; set; }

        public DateTime? dtpExpirationDate { get; set; }

        public DateTime? dtpBillingSchduleStart { get; set; }

        [StringLength(50)]
        public string strBillingFrequncy { get; set; }

        public DateTime? dtpLastBillDate { get; set; }

        public DateTime? dtpNextBillDate { get; set; }

        public DateTime? dtpNextInvoiceDate { get; set; }

        /// <summary>
        /// The navigation is virtual so Entity Framework can lazy-load the parent tblInvoiceDocREV
        /// on first access, given a live context with lazy loading enabled.
        /// </summary>
        public virtual tblInvoiceDocREV tblInvoiceDocREV { get; set; }
    }
}
