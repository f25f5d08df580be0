/*
 * Holds the state of a data conversion wizard: connection choices and credentials, one flag per
 * kind of data to convert, progress and status texts, counters, and the DataSets read from the
 * source. All members are plain settable data with no logic, so any code holding the instance can
 * change what other code reads from it, and nothing here checks or derives one value from another.
 */
using System;
using System.Data;

namespace Palladium.Entities.ControlPanel
{
    public class DataImporterPastelConvWizardHelperEntity : BaseEntity
    {
        #region Constructors
        public DataImporterPastelConvWizardHelperEntity()
        {

        }
        #endregion
        #region Variables
        /// <summary>
        /// These three are public fields, unlike the properties below; lngRowCnt starts at 0 and
        /// FetchEvolutionDataSet at null.
        /// </summary>
        public long lngRowCnt;
        public DataSet FetchEvolutionDataSet;
        /// <summary>
        /// Starts as String.Empty, so readers can test its length without a null check until null
        /// is assigned.
        /// </summary>
        public string ExceptionMsg = String.Empty;
        public string ProgressBarStatus { get; set; }
        public string Status { get; set; }
        public bool IsEvolution { get; set; }
        public bool IsConnectionLost { get; set; }
        /// <summary>
        /// Each Is... flag from here to IsOpenItems starts as false.
        /// </summary>
        public bool IsLedgerMaster { get; set; }
        public bool IsFinancialCategories { get; set; }
        public bool IsTaxParameters { get; set; }
        public bool IsTaxDescription { get; set; }
        public bool IsCustomerMaster { get; set; }
        public bool IsCustomerCategories { get; set; }
        public bool IsDeliveryAddresses { get; set; }
        public bool IsSalesmanMaster { get; set; }
        public bool IsSupplierMaster { get; set; }
        public bool IsSupplierCategories { get; set; }
        public bool IsInventory { get; set; }
        public bool IsInventoryCategories { get; set; }
        public bool IsInventoryGroups { get; set; }
        public bool IsMultiStores { get; set; }
        public bool IsCurrencyFiles { get; set; }
        public bool IsLedgerParameters { get; set; }
        public bool IsMultiStoreTransactions { get; set; }
        public bool IsCashBookCurrency { get; set; }
        public bool IsProjects { get; set; }
        public bool IsHistoryHeader { get; set; }
        public bool IsHistoryLines { get; set; }
        public bool IsLedgerTransactions { get; set; }
        public bool IsOpenItems { get; set; }
        public int intHistLineCnt { get; set; }
        public int StatusBarValue { get; set; }
        public int StatusBarMaximum { get; set; }
        /// <summary>
        /// Second DataSet, null until assigned, like FetchEvolutionDataSet.
        /// </summary>
        public DataSet myDataSetH { get; set; }
        // WizardConnectionForm
        public string SelectedConnectionTypes { get; set; }
        public string SelectedDataSource { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string TestStatuslable { get; set; }
        public string TestStatusColor { get; set; }
        public bool IsWizardSetupCon { get; set; }
        public bool IsOverrideMinimumDate { get; set; }
        /// <summary>
        /// Reads as DateTime.MinValue when never assigned.
        /// </summary>
        public DateTime Date { get; set; }
        #endregion
    }
}
