/*
 * Holds data for saving linked ledger accounts, and the result that comes back. The request
 * carries one account code per link type, plus four groups (AR, deposit, AP, prepay) that each
 * have a journal date, a balance and an old account code. It also carries the home currency code
 * and current user. The result class exposes GLNumber and PartNumber, and each setter calls
 * OnPropertyChanged. The request's properties are plain auto-properties and raise nothing.
 */
using System;

namespace Palladium.Entities
{
    public class LinkedAccountSaveRequestEntity : BaseEntity
    {
        public LinkedAccountSaveRequestEntity()
        {
        }
        public string SQGLNumber { get; set; }
        /// <summary>
        /// The code gives no meaning to this flag beyond carrying it.
        /// </summary>
        public bool IsCurrentYearTable { get; set; }
        public string LinkREarnings { get; set; }
        public string LinkCEarnings { get; set; }
        public string LinkAP { get; set; }
        public string LinkPurDisc { get; set; }
        public string LinkAR { get; set; }
        public string LinkSalesDisc { get; set; }
        public string LinkAssCosts { get; set; }
        public string LinkAdjWriteOff { get; set; }
        public string DefBank { get; set; }
        public string LinkPrePay { get; set; }
        public string LinkDeposit { get; set; }
        public string LinkExchange { get; set; }
        public string LinkGRV { get; set; }
        public string LinkAddCost { get; set; }
        public string LinkDelAdvice { get; set; }
        public string LinkWIP { get; set; }
        public string LinkManStandardCost { get; set; }
        public string WorkshopLinkWIP { get; set; }
        public string GoodsInTransit { get; set; }
        public DateTime ARJournalDate { get; set; }
        public DateTime DepositJournalDate { get; set; }
        public DateTime APJournalDate { get; set; }
        public DateTime PrepayJournalDate { get; set; }
        /// <summary>
        /// Four balances, each matched by name to a journal date above and an old account code
        /// below.
        /// </summary>
        public decimal ARBalance { get; set; }
        public decimal DepositBalance { get; set; }
        public decimal APBalance { get; set; }
        public decimal PrepayBalance { get; set; }
        /// <summary>
        /// The old account codes are stored next to the new Link* codes; nothing here compares or
        /// copies them.
        /// </summary>
        public string OldARAccount { get; set; }
        public string OldDepositAccount { get; set; }
        public string OldAPAccount { get; set; }
        public string OldPrepayAccount { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        public string CurrentUser { get; set; }
    }


    public class LinkedAccountsSaveResultEntity : BaseEntity
    {
        public LinkedAccountsSaveResultEntity()
        {
        }
        /// <summary>
        /// This backing store is itself a private auto-property rather than a field; the public
        /// GLNumber wraps it and adds notification.
        /// </summary>
        string _GLNumber { get; set; }
        public string GLNumber
        {
            get
            {
                return _GLNumber;
            }
            // The value is stored before notifying, so a listener reading GLNumber in its handler
            // sees the new value.
            set { _GLNumber = value; OnPropertyChanged("GLNumber"); }
        }
        string _PartNumber { get; set; }
        public string PartNumber
        {
            get
            {
                return _PartNumber;
            }
            set { _PartNumber = value; OnPropertyChanged("PartNumber"); }
        }
    }
}
