/*
 * Reads and deletes recurring journal entries through a JournalEntryREPickerService created with
 * the controller. Both actions take the isReceiptPaymentJournal flag, which the service receives
 * unchanged, and both return the service's result through HandleException.
 */
namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    using Palladium.BusinessService.GeneralLedger;
    using System.Net.Http;
    using System.Web.Mvc;
    using Palladium.WebAPI.Controllers.Common;
    public class JournalEntryREPickerController : ApiController
    {

        #region " Intialisation "
        /// <summary>
        /// Set once in the constructor and used by both actions.
        /// </summary>
        private JournalEntryREPickerService _journalEntryREPickerService;
        /// <summary>
        /// Initializes a new instance of the JournalEntryREPickerController class.
        /// </summary>
        public JournalEntryREPickerController()
        {
            _journalEntryREPickerService = new JournalEntryREPickerService();
        }
        #endregion
        #region " Public Methods "
                /// <summary>
        /// GetReceiptsPaymentJournalRecurringData
        /// </summary>
        /// <param name="isReceiptPaymentJournal">bool</param>
        /// <returns>object</returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetReceiptsPaymentJournalRecurringData(bool isReceiptPaymentJournal)
        {
            return this.HandleException(() =>
            {
                // The flag is passed through unchanged; the controller adds no filtering of its
                // own.
                return this._journalEntryREPickerService.GetReceiptsPaymentJournalRecurringData(isReceiptPaymentJournal);
            });
        }


                /// <summary>
        /// DeleteREEntry
        /// </summary>
        /// <param name="isReceiptPaymentJournal">bool</param>
        /// <param name="recurringName">string</param>
        /// <returns>object</returns>
        [System.Web.Mvc.HttpDelete]
        public HttpResponseMessage DeleteREEntry(bool isReceiptPaymentJournal,string recurringName)
        {
            return this.HandleException(() =>
            {
                // The entry to delete is identified by the flag plus the recurring name. The name
                // is not checked for null or empty here, so such a value reaches the service as
                // bound.
                return this._journalEntryREPickerService.DeleteREEntry(isReceiptPaymentJournal,recurringName);
            });
        }
        #endregion
    }
}
