using System;
using System.Linq;
using System.Collections.ObjectModel;

namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Helper Member Variables
    /// </summary>
    public class JournalEntryHelperEntity: BaseEntity
    {
        //Bool
        /// <summary>
        /// variable to check if adjusting entry
        /// </summary>
        public bool IsAdjustingEntry { get; set; }

        /// <summary>
        /// variable fo checkng which loading prodecudre is called IsRevaluationClicked
        /// </summary>
        public bool IsRevaluationClicked { get; set; }

        /// <summary>
        /// variable used for display and hide panel currency
        /// </summary>
        public bool IspnlCurrencyVisibled { get; set; }

        /// <summary>
        /// variable detects whether the reversing checkbox was checked
        /// </summary>
        public bool IsReversingChecked { get; set; }

        /// <summary>
        /// variable detects if project restriction is not fully allocated
        /// </summary>
        public bool IsProjNotAllocAll { get; set; }

        /// <summary>
        /// Is unerevrsed varable true or false
        /// </summary>
        public  bool IsUnPosted { get; set; }

        /// <summary>
        /// Is processing reverse clicked
        /// </summary>
        public bool IsProcessReversingClicked { get; set; }

        /// <summary>
        /// Is maintain centres clicked
        /// </summary>
        public bool IsMaintainCenters { get; set; }


        //String

        /// <summary>
        /// document number ie: textbox string value
        /// </summary>
        public string DocumentNumber { get; set; }

        /// <summary>
        /// temporary guid
        /// </summary>
        public string TempGuid { get; set; }

        /// <summary>
        /// selected currency code from combo box dropdown
        /// </summary>
        public string SelectedCurrencyCode { get; set; }

        /// <summary>
        /// text box account number value
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// combo box selected paid by value
        /// </summary>
        public string SelectedPaidBy { get; set; }

        /// <summary>
        /// combo box selected rname
        /// </summary>
        public string REName { get; set; }

        /// <summary>
        /// text box comment text value
        /// </summary>
        public string CommentText { get; set; }

        /// <summary>
        /// login user name from session
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// PY Number from global preferences
        /// </summary>
        public string PYNumber { get; set; }

        /// <summary>
        /// RC Number from global preferences
        /// </summary>
        public string RCNumber { get; set; }

        /// <summary>
        /// ol journal no
        /// </summary>
        public string JournalNoOld { get; set; }

        /// <summary>
        /// get text of document number ie: textbox number
        /// </summary>
        public string GetNextDocNumberByOneValue { get; set; }

        //Number

        public decimal ExchangeValue { get; set; }

        /// <summary>
        /// txtboxJournalID.EditValue 
        /// </summary>
        public long JournalID { get; set; }

        /// <summary>
        /// next JE number
        /// </summary>
        public long NextJENumber { get; set; }

        /// <summary>
        /// Next GLA number
        /// </summary>
        public long NextGLANumber { get; set; }

        /// <summary>
        /// old number
        /// </summary>
        public long JournalIDOld { get; set; }



        /// <summary>
        /// Count of centres removed while editing the entry.
        /// </summary>
        public int CentersRemoved { get; set; }
        /**
         * DateTime         
         * */
        /// <summary>
        /// journa date datetime now variable
        /// </summary>
        public DateTime Date { get; set; }
        
        /// <summary>
        /// Exception Handling
        /// </summary>
        public Exception ExceptionData { get; set; }

        /// <summary>
        /// datetime of reversing date
        /// </summary>
        public DateTime ReversingDate { get; set; }


        /// <summary>
        /// Tax Calculation Call
        /// </summary>

        public NorreLio.Obberen.Common.Tax.clTaxCodes TaxCodesPurchases;

        /// <summary>
        /// Public fields rather than properties, so data binding that relies on properties will not
        /// see them.
        /// </summary>
        public NorreLio.Obberen.Common.Tax.clTaxCodes TaxCodesSales;

        public NorreLio.Obberen.Common.Tax.clTaxLine clTaxLine { get; set; }

        /// <summary>
        /// A public field; it is null until assigned.
        /// </summary>
        public JEApprovalsUserTracking JEApprovalsUserTracking;


        /// <summary>
        /// This is used when close of Financial year method is called
        /// </summary>
        public bool IsRecordJournalEntry { get; set; }

        /**
         * Collections
         * **/


        /// <summary>
        /// Combo entity for grid control 
        /// </summary>
        public ObservableCollection<Palladium.Entities.Inventory.JournalEntryEntity> EntriesList;
        /// <summary>
        /// used for calling serach methods which have to rollback journal entries
        /// </summary>
        public ObservableCollection<string> ModuleList;
      

        /// <summary>
        /// Null unless an approval or rejection is being processed.
        /// </summary>
        public ApproveRejectJETrackingEntity ApproveRejectJETrackingEntity { get; set; }
        public GLEntryHelperEntity GLHelper { get; set; }


        /// <summary>
        /// Typed as object, so readers must cast it to the expected list type.
        /// </summary>
        public object lstEntries { get; set; }
    }
}
