/*
 * A supplier purchase row per NODE, holding one document's inclusive, exclusive and tax totals
 * alongside split line totals and a line count, all amounts as double.
 */
using System;

namespace Palladium.Entities.CommonEntity.GAAP
{
    /// <summary>
    /// Nothing ties the split totals to the document totals, and REPORTDATE and TRANDATE are
    /// separate dates that stay DateTime.MinValue if unset.
    /// </summary>
    public class GAAPSAGEEVOSUPPPURCHASES
    {
        //[StoreID]
        public string NODE { get; set; }

        //[TransactionDate]
        public DateTime REPORTDATE { get; set; }

        //[CreditorAccountNumber] //SupplierNumber
        public string ACCOUNTNO { get; set; }

        //[Date]
        public DateTime TRANDATE { get; set; }

        //[ClosingTotal]
        public double INCLTOTAL { get; set; }

        /// <summary>
        /// Not derived from INCLTOTAL and TAXTOTAL; for example, INCLTOTAL 115 and TAXTOTAL 15 do
        /// not fill this with 100, so the caller must set it.
        /// </summary>
        public double EXCLTOTAL { get; set; }

        //[MonthClosingTotal]
        public double TAXTOTAL { get; set; }

        //[SupplierReference]
        public string SUPPLIERREFERENCE { get; set; }

        //[InvNumber/ DocumentNumber]
        public int GRVNR { get; set; }

        //[DebtorsControlAccount]
        public string PURCHASESCONTROLACCOUNT { get; set; }

        //[GrvSupCR]
        public double CLAIMS { get; set; }

        //[SupplierName]
        public string ACCNAME { get; set; }

        //[CustomerAccountNo]
        public string ACCNR { get; set; }

        //[PaymentType]
        public string TRANSCODE { get; set; }

        //aggregated [description]
        public string DESCRIPTION { get; set; }

        //[DepartmentCode]
        public int DEPARTMENTCODE { get; set; }

        //[DepartmentName]
        public string DEPARTMENTNAME { get; set; }

        //[PurchasesLines]
        public int NROFITEMS { get; set; }

        //[PurchasesLineValue]
        public double SPLITINCLTOTAL { get; set; }

        //[PurchasesLineTotal]
        public double SPLITEXCLTOTAL { get; set; }

        //[PurchaseLineVatTotal]
        public double SPLITTAXTOTAL { get; set; }
    }
}
