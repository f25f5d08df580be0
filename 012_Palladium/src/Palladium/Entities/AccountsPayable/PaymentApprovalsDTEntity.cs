/*
 * Holds one line of a payment approval, linking an approval id and a line id to an invoice
 * document with its amounts, discount details and VAT. Only ApprovedAmount, Discount and TransType
 * pass their names to the inherited OnPropertyChanged when set; every other member is a plain
 * auto-property.
 */
using System;


namespace Palladium.Entities.AccountsPayable
{
    public class PaymentApprovalsDTEntity : BaseEntity
    {
        public long VendPayApprovalID { get; set; }
        public long VendPayApprovalLineID { get; set; }
        public string InvDepNumber { get; set; }
        public string InvPDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime DiscExpires { get; set; }
        public string PoNumber { get; set; }
        public decimal OrgAmount { get; set; }
        public decimal OweAmount { get; set; }
        public decimal InvAmount { get; set; }
        public decimal InvAmountF { get; set; }
        public decimal DiscAvailable { get; set; }
        public decimal DiscAvailF { get; set; }
        public decimal Amount { get; set; }
        public decimal DueAmount { get; set; }
        public decimal AmountOwingExcl { get; set; }

        /// <summary>
        /// The backing field is public, so code that writes _approvedAmount directly skips the
        /// notification that ApprovedAmount raises.
        /// </summary>
        public Nullable<decimal> _approvedAmount;
        /// <summary>
        /// Nullable, so an amount not yet approved reads as null, which differs from an approval of
        /// zero.
        /// </summary>
        public Nullable<decimal> ApprovedAmount
        {
            get
            {
                return _approvedAmount;
            }
            set
            {
                _approvedAmount = value;
                OnPropertyChanged("ApprovedAmount");
            }
        }
        public decimal PendingApproval { get; set; }
        public decimal PendingApprovalF { get; set; }
        /// <summary>
        /// Discount follows the same pattern with a private field; the string literal passed must
        /// stay equal to the property name if the property is renamed.
        /// </summary>
        private Nullable<decimal> _discount;
        public Nullable<decimal> Discount
        {
            get
            {
                return _discount;
            }
            set
            {
                _discount = value;
                OnPropertyChanged("Discount");
            }
        }
        public bool IsForeign { get; set; }
        public decimal AmountF { get; set; }
        public decimal DiscountF { get; set; }
        public bool Paid { get; set; }
        public long ID { get; set; }

        public long TransID { get; set; }
        private byte _transType;
        public decimal VAT { get; set; }
        public decimal VATF { get; set; }
        /// <summary>
        /// TransType is a byte whose values are not defined here; it notifies on every set, even
        /// when the value is unchanged.
        /// </summary>
        public byte TransType
        {
            get
            {
                return _transType;
            }
            set
            {
                _transType = value;
                OnPropertyChanged("TransType");
            }
        }
    }
}
