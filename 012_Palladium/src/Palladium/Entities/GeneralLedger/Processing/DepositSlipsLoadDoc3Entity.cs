/*
 * A deposit slip line with document ID, cheque number, description, amount, currency and exchange,
 * foreign amount and denomination fields. Only decAmount and intCount call OnPropertyChanged when
 * set; every other member changes without notice.
 */
using System;

namespace Palladium.Entities.GeneralLedger.Processing
{
    public class DepositSlipsLoadDoc3Entity: BaseEntity
    {
        public string strDepDocID { get; set; }
        public string strChequeNo { get; set; }
        public string strDescription { get; set; }
        /// <summary>
        /// Backing field for decAmount; the setter stores the value first, then passes the name
        /// decAmount to OnPropertyChanged.
        /// </summary>
        private Decimal _decAmount;
        public Decimal decAmount
        {
            get { return _decAmount; }
            set { _decAmount = value;
                OnPropertyChanged("decAmount");
            }
        }
        public long lngID { get; set; }
        public string strCurrency { get; set; }
        public bool bitIsForeign { get; set; }
        public Decimal decExchange { get; set; }
        public Decimal decAmountF { get; set; }
        /// <summary>
        /// Backing field for intCount, which is a long despite its prefix.
        /// </summary>
        private long _intCount;
        public long intCount
        {
            get { return _intCount; }
            set { _intCount = value;
                OnPropertyChanged("intCount");
            }
        }
        public string strDenom { get; set; }
        public Decimal decDenom { get; set; }
        public Decimal decDemon { get; set; }
        public string txtDenomName { get; set; }
    }
}
