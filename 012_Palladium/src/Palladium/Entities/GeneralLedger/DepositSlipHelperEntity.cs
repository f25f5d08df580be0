using System;
using System.Linq;
using System.Collections.ObjectModel;
using Palladium.Entities.GeneralLedger.Processing;

namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// State passed through deposit slip processing; totals and grid data differ by selected tab,
    /// as the member comments describe.
    /// </summary>
    public class DepositSlipHelperEntity : BaseEntity
    {
        /// <summary>
        /// true if payment type = adjusting goruop box value
        /// </summary>
        public bool AdjustingEntry { get; set; }

        /// <summary>
        /// checked of current year adj
        /// </summary>
        public bool CurrentYearAdj { get; set; }
        /// <summary>
        /// general ledger entry helper
        /// </summary>
        public GLEntryHelperEntity GLHelper { get; set; }

        /// <summary>
        /// current date time value
        /// </summary>
        public DateTime AdjJournalDate { get; set; }
        /// <summary>
        /// selected item of account combo box value
        /// Account currency 
        /// </summary>
        public string AccountCurrency { get; set; }
        /// <summary>
        /// sum of received and issued amount if adjusting tab index =0
        ///         *       sum of received - sum of issued if  adjusting tab index =1
        /// </summary>
        public decimal BCEndPos30 { get; set; }
        /// <summary>
        /// user name
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// journal id
        /// </summary>
        public long AdjJournalID { get; set; }
        /// <summary>
        /// doc value
        /// </summary>
        public string Document { get; set; }
        /// <summary>
        /// doc date
        /// </summary>
        public DateTime DocumentDate { get; set; }
        /// <summary>
        /// text of comment box value
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// selected item of account combo box value
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        ///textbox next DP number value
        /// </summary>
        public decimal Slip { get; set; }


        /// <summary>
        /// Kept as a long, while Slip is a decimal and DPNumber a string; convert explicitly
        /// between them.
        /// </summary>
        public long NextDPNumber { get; set; }
        /// <summary>
        /// DP Number
        /// </summary>
        public string DPNumber { get; set; }

        /// <summary>
        ///sum of  Amount values in grid control if tab index =0
        /// sum of Amount value from data list if tab index =1
        /// </summary>
        public decimal Total1 { get; set; }
        /// <summary>
        /// sum of amount value from grid control if tab index = 0
        ///  sum of Amount value from data list if tab index =1
        /// </summary>
        public decimal Total { get; set; }



        /// <summary>
        /// Set together with ExceptionData so the caller can tell that the work was rolled back and
        /// why.
        /// </summary>
        public bool IsRollBack { get; set; }

        public Exception ExceptionData { get; set; }

        /// <summary>
        /// date source of grid control if adjusting index =1
        /// </summary>
        public ObservableCollection<DepositSlipsLoadDocEntity> FromAccountsAmountsitemEntities { get; set; }

        /// <summary>
        /// data source of grid control if index tab ==0
        /// </summary>
        public ObservableCollection<DepositSlipsLoadDoc3Entity> ChequesTabData { get; set; }

        /// <summary>
        /// data source of grid control if inde tab== 1
        /// </summary>
        public ObservableCollection<DepositSlipsLoadDoc3Entity> CashTabData { get; set; }
    }
}
