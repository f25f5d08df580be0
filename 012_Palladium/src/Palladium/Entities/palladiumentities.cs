/*
 * Plain data holders with no logic. SaleList records a sale with taxable amount, rate and tax for
 * each of five bands (A to E), plus totals and line items. The inventory transfer classes model a
 * document header whose lines share its TransferDocID.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    #region VAT

    /// <summary>
    /// Nothing here derives totTaxblAmt, totTaxAmt or totAmt from the banded A–E values, so the
    /// caller must keep them consistent.
    /// </summary>
    public class SaleList
    {
        public string spplrTin { get; set; }
        public string spplrNm { get; set; }
        public string spplrBhfId { get; set; }
        public int spplrInvcNo { get; set; }
        public string rcptTyCd { get; set; }
        public string pmtTyCd { get; set; }
        /// <summary>
        /// The dates are kept as strings, and no parsing or format check happens in this class.
        /// </summary>
        public string cfmDt { get; set; }
        public string salesDt { get; set; }
        public string stockRlsDt { get; set; }
        public int totItemCnt { get; set; }
        public decimal taxblAmtA { get; set; }
        public decimal taxblAmtB { get; set; }
        public decimal taxblAmtC { get; set; }
        public decimal taxblAmtD { get; set; }
        public decimal taxblAmtE { get; set; }
        public decimal taxRtA { get; set; }
        public decimal taxRtB { get; set; }
        public decimal taxRtC { get; set; }
        public decimal taxRtD { get; set; }
        public decimal taxRtE { get; set; }
        public decimal taxAmtA { get; set; }
        public decimal taxAmtB { get; set; }
        public decimal taxAmtC { get; set; }
        public decimal taxAmtD { get; set; }
        public decimal taxAmtE { get; set; }
        public decimal totTaxblAmt { get; set; }
        public decimal totTaxAmt { get; set; }
        public decimal totAmt { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// Not initialised, so it is null until a caller assigns a list.
        /// </summary>
        public List<PurchasesItemList> itemList { get; set; }
    }

    public class InvTransferDocEntity : BaseEntity
    {
        public string TransferDocID { get; set; }
        public long InvTrackID { get; set; }
        public long JournalID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; }
        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Total is stored as given and is not summed from the line Amounts.
        /// </summary>
        public decimal Total { get; set; }
        public int? Department { get; set; }
        public string Currency { get; set; }
        public long NextDocNumber { get; set; }
        /// <summary>
        /// Not initialised, so it stays null for a header with no lines assigned.
        /// </summary>
        public List<InvTransferDocDTEntity> InvTransferDocDTList { get; set; }
    }

    public class InvTransferDocDTEntity : BaseEntity
    {
        public string TransferDocID { get; set; }
        public int LineNumber { get; set; }
        public string PartNumber { get; set; }
        public decimal Qty { get; set; }
        public decimal UnitCost { get; set; }
        /// <summary>
        /// Amount is set independently. For example, Qty 3 at UnitCost 2.50 gives 7.50 only if the
        /// caller sets that value.
        /// </summary>
        public decimal Amount { get; set; }
        public bool IsMethod { get; set; }
        public bool IsSerialType { get; set; }
        /// <summary>
        /// Null by default, so readers must check for null before enumerating the serials.
        /// </summary>
        public List<SerialNumberEntity> UserSerialData { get; set; }
        public string Description { get; set; }
        public string SerialLotType { get; set; }
        public bool IsInventorySerialNumber { get; set; }
        public bool IsSerialDimension { get; set; }
    }

    #endregion
}
