/*
 * A BaseEntity settings holder that mixes plain auto-properties with three field-backed
 * properties. Only IsESDEnabled, APRefReq and ESDCountry call the inherited OnPropertyChanged, so
 * listeners hear about changes to those three only.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class DefaultNotesOptionsEntity : BaseEntity
    {
        public string AutoQu { get; set; }
        public int ReqDays { get; set; }
        public bool UseMarkup { get; set; }
        public decimal MarkMargPercent { get; set; }
        /// <summary>
        /// SalesPersonRequired and DepartmentRequired are ints, not bools; their allowed values are
        /// set outside this type.
        /// </summary>
        public int SalesPersonRequired { get; set; }
        public int DepartmentRequired { get; set; }
        public bool ARClearDocs { get; set; }
        public bool AutoProjects { get; set; }
        public bool RequireApproval { get; set; }
        public string DefaultPricelist { get; set; }
        public bool SPLineLevel { get; set; }
        public bool ActivateProcessingDoc { get; set; }
        public bool CustStockCodes { get; set; }
        public bool POApprovalsEnabled { get; set; }
        public int GPCalcInvLevel { get; set; }
        public int GPCalcLPP { get; set; }
        /// <summary>
        /// The setter stores the value first and then notifies, so a listener reading the property
        /// inside the notification already sees the new value. It notifies even when the value is
        /// unchanged.
        /// </summary>
        bool _isESDEnabled; public bool IsESDEnabled { get { return _isESDEnabled; } set { _isESDEnabled = value; OnPropertyChanged("IsESDEnabled"); } }
        int _APRefReq; public int APRefReq { get { return _APRefReq; } set { _APRefReq = value; OnPropertyChanged("APRefReq"); } }
        string _esdCountry; public string ESDCountry { get { return _esdCountry; } set { _esdCountry = value; OnPropertyChanged("ESDCountry"); } }
    }
}
