/*
 * A deposit slip document line: journal date, amount, comment, account number and description,
 * cash and cheque totals, journal ID, optional department, currency, exchange, and two more
 * department and account numbers. Only intGLNumber and strDesc report changes through
 * OnPropertyChanged.
 */
using System;

namespace Palladium.Entities.GeneralLedger.Processing
{
    public class DepositSlipsLoadDocEntity:BaseEntity
    {
        #region Variables
        public DateTime dteJournalDate { get; set; }
        public decimal decAmount { get; set; }
        public string strComment { get; set; }
        /// <summary>
        /// Holds text, not a number, despite the int prefix, so the account number keeps its exact
        /// characters.
        /// </summary>
        private string _intGLNumber;
        public string intGLNumber 
        {
            get{ return _intGLNumber; }
            set{ _intGLNumber = value;
                OnPropertyChanged("intGLNumber");
            } 
        }
        private string _strDesc;
        public string strDesc
        {
            get { return _strDesc; }
            set { _strDesc = value;
                OnPropertyChanged("strDesc");
            }
        }
        public decimal decCashTotal { get; set; }
        public decimal decCheqTotal { get; set; }
        public long lngJourID { get; set; }
        public int? intDept { get; set; }
        public string strCurrency { get; set; }
        public decimal decExchange { get; set; }
        public int GLNumberDepartment { get; set; }
        public int intGLNumber2 { get; set; }
        #endregion
    }
}
