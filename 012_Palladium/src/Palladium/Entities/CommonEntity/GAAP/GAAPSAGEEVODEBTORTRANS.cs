/*
 * A flat row of debtor transaction figures keyed by NODE, with amounts held as double and no
 * change notification.
 */
using System;

namespace Palladium.Entities.CommonEntity.GAAP
{
    public class GAAPSAGEEVODEBTORTRANS
    {
        //[StoreID]
        public string NODE { get; set; }

        /// <summary>
        /// Separate from ACCNR; the two account fields are set independently.
        /// </summary>
        public string ACCOUNTNO { get; set; }

        //[TransactionDate]
        public DateTime REPORTDATE { get; set; }

        //[TaxableAmount] //exclusive
        public double EXCLTOTAL { get; set; }

        //[VATAmount]
        public double TAXTOTAL { get; set; }

        //[POSDocumentNumber]
        public int DOCNR { get; set; }

        //[CustomerAcc]
        public string DEBTORSCONTROLACCOUNT { get; set; }

        //[CustCRAmount]
        public double CLAIMS { get; set; }

        //[CustomerAccountName]
        public string ACCNAME { get; set; }

        //[CustomerAccountNo]
        public string ACCNR { get; set; }

        public string DESCRIPTION { get; set; }

        /// <summary>
        /// An int count; the amounts beside it are double, so sums of them may carry binary
        /// rounding, unlike decimal fields.
        /// </summary>
        public int NROFITEMS { get; set; }

        //[PaymentTypes]
        public double SPLITEXCLTOTAL { get; set; }

        //[AllocationAmount]
        public double SPLITTAXTOTAL { get; set; }
    }
}
