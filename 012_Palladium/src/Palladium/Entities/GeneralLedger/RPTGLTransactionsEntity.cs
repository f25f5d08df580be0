/*
 * One GL transactions report row: account numbers and descriptions, type and opening balance, with
 * a journal line's date, comment, source, id, debits, credits, amount and allocated and
 * unallocated amounts.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
   public  class RptGLTransactionsEntity:BaseEntity
    {
        /// <summary>
        /// A decimal, while GLNumber below is a string; the two are separate values and are not
        /// kept in step.
        /// </summary>
        public decimal GLNumbers { get; set; }
        public decimal OpenBalance { get; set; }

        public int AccType  { get; set; }
        public string GLNumber { get; set; }
        public string Descriptions  { get; set; }
        public string strDesc { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strComment { get; set; }
        public string strSource { get; set; }
        public long lngJourID { get; set; }
        public decimal decDebits { get; set; }
        public decimal decCredits { get; set; }
        public decimal decAmount { get; set; }
        /// <summary>
        /// Nothing here derives the unallocated amount from the allocated one or from decAmount.
        /// </summary>
        public decimal decAllocatedAmtToDate { get; set; }
        public decimal decUnAllocatedAmt { get; set; }
        public string strSources { get; set; }

    }
}
