/*
 * Holds one decimal cell, keyed by document ID, document line, dimension line and column, with its
 * column heading and a visibility flag.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class BulkReqforQuotationUfillData6Entity
    {
        public string strOrdRFQDocID { get; set; }
        public int intDocLineNo { get; set; }
        public int intDimLineNo2 { get; set; }
        public int intDimColNo { get; set; }
        public Decimal decValue { get; set; }
        public string strDimColHeading { get; set; }
        public bool bitVisible { get; set; }
        /// <summary>
        /// Holds an int count even though its name has a str prefix.
        /// </summary>
        public int strOrdRFQDocIDcount { get; set; }
    }
}
