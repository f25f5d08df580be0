/*
 * A customer transaction row that carries two shapes of data side by side. One uses typed fields
 * such as strInvDepNumber, DTTransDate and decAmount; the other uses statement-style fields Date,
 * Document, Reference, Debit, Credit and Balance.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class CustomerTransactionListEntity
    {
        public string strInvDepNumber { get; set; }
        public string invoice { get; set; }
        public DateTime DTTransDate { get; set; }
        public int TransType { get; set; }
        /// <summary>
        /// TransType and intTransType are two separate ints, and nothing here keeps them equal.
        /// </summary>
        public int intTransType { get; set; }
        public decimal decAmount { get; set; }
        public decimal decAmountF { get; set; }
        public DateTime dteDueDate { get; set; }
        public Int64? lngCustPayID { get; set; }
        public string strCurrency { get; set; }
        public string strCurrName { get; set; }
        public DateTime Date { get; set; }
        public string Document { get; set; }
        public string Reference { get; set; }
        public string Transaction { get; set; }
        /// <summary>
        /// Debit and Credit are nullable so a line can leave one side empty, while Balance is
        /// non-nullable and always holds a value.
        /// </summary>
        public decimal? Debit { get; set; }
        public decimal? Credit { get; set; }
        public decimal Balance { get; set; }
        public string Customername { get; set; }
        public string Currency { get; set; }
    }
}
