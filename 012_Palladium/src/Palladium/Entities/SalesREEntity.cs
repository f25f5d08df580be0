/*
 * Flattens a recurring sales entry and one of its lines into a single row: entry data such as
 * RecurringName, customer, addresses and totals sits beside line data such as LineNumber,
 * InventoryNumber, quantity, tax and line fields. Most amounts and LastProcDate are nullable, so a
 * missing value reads as null rather than 0 or a default date. IsSelected is the only member with
 * a body; it stores into _isSelect and then calls OnPropertyChanged from BaseEntity with its own
 * name.
 */
using System;

namespace Palladium.Entities
{
    public class SalesREEntity : BaseEntity
    {
        bool _isSelect = false;

        public string RecurringName { get; set; }

        public Nullable<DateTime> LastProcDate { get; set; }

        public string CustomerNumber { get; set; }

        public string CustomerName { get; set; }

        public string SoldTo { get; set; }

        public string ShipTo { get; set; }

        public string Reference { get; set; }

        /// <summary>
        /// The nullable totals are not derived from each other or from the line fields: SubTotal
        /// 100 with VAT 15 leaves Total null until it is assigned.
        /// </summary>
        public Nullable<decimal> SubTotal { get; set; }

        public Nullable<decimal> VAT { get; set; }

        public Nullable<decimal> Total { get; set; }

        public Nullable<decimal> DiscountPerc { get; set; }

        public Nullable<decimal> DiscountAmount { get; set; }

        public string AdditionalInfo { get; set; }

        /// <summary>
        /// PaidBy is a string and PaidByCode an int; the two are independent, so setting one leaves
        /// the other as it was.
        /// </summary>
        public string PaidBy { get; set; }

        public string AccountNumber { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Line number of the single line carried in this row; it is not checked against the other
        /// rows.
        /// </summary>
        public int LineNumber { get; set; }

        public string InventoryNumber { get; set; }

        public string InventoryDesc { get; set; }

        public string Location { get; set; }

        public Nullable<decimal> Quantity { get; set; }

        public string Unit { get; set; }

        public Nullable<decimal> PriceEaInc { get; set; }

        public string TaxCode { get; set; }

        public Nullable<decimal> LineTaxAmt { get; set; }

        public Nullable<decimal> LineTotInc { get; set; }

        public Nullable<decimal> LineDiscPerc { get; set; }

        public Nullable<decimal> LineDiscAmt { get; set; }

        public string InventoryField1 { get; set; }

        public string InventoryField2 { get; set; }

        public string InventoryField3 { get; set; }

        public string InventoryField4 { get; set; }

        public string InventoryField5 { get; set; }

        public string InventoryField6 { get; set; }

        public string LineField1 { get; set; }

        public string LineField2 { get; set; }

        public string LineField3 { get; set; }

        public string LineField4 { get; set; }

        public string LineField5 { get; set; }

        public string LineField6 { get; set; }

        public string LineField7 { get; set; }

        public string LineField8 { get; set; }

        public string LineField9 { get; set; }

        public string LineField10 { get; set; }

        public string LineField11 { get; set; }

        public string LineField12 { get; set; }

        public string SalesName { get; set; }

        public int DelMethod { get; set; }

        public int PaidByCode { get; set; }

        public bool IsSelected
        {
            get { return _isSelect; }
            set 
            {
                // Notifies on every assignment, even when the value does not change.
                _isSelect = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// A separate string that is not built from LastProcDate here, so it can be null while
        /// LastProcDate has a value.
        /// </summary>
        public string DisplayLastProcDate { get; set; }


    }
}
