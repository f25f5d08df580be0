/*
 * Gives control-panel endpoints that list account history or remove stored company data through
 * one ClearDataService built with the controller. Actions that post an ArrayList read a single
 * DateTime from index 0 and return the service's string. Actions taking a DateTime or Guid
 * parameter pass it straight through and return the service's bool. Besides the account-history
 * listing, two delete actions take no input at all. Each body runs as a delegate inside
 * HandleException, which turns its result into the HttpResponseMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.ControlPanel
{
    public class ClearDataController : Common.ApiController
    {
        /// <summary>
        /// Readonly and assigned only in the constructor, so every action of an instance uses the
        /// same service.
        /// </summary>
        private readonly ClearDataService _clearDataService;
        public ClearDataController()
        {
            _clearDataService = new ClearDataService();
        }

        public HttpResponseMessage GetAllAccountHistory()
        {
            return this.HandleException<IEnumerable<AcctHistEntity>>(() =>
            {
                return _clearDataService.GetAllAccountHistory();
            });
        }

        /// <summary>
        /// The Guid arrives as an action parameter rather than in a posted list, so no casting
        /// happens here; the bool result is whatever the service reports.
        /// </summary>
        public HttpResponseMessage DeleteAcccountHistory(Guid id)
        {
            return this.HandleException<bool>(() =>
            {
                return _clearDataService.DeleteAcccountHistory(id);
            });
        }

        /// <summary>
        /// Only element 0 is read, and it must be a boxed DateTime. An empty list throws
        /// ArgumentOutOfRangeException, and a null or string element throws from the unboxing cast,
        /// both inside the HandleException delegate.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteBankReconData(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
             {
                 DateTime cutOffDate = (DateTime)paramList[0];
                 return _clearDataService.DeleteBankReconData(cutOffDate);
             });
        }

        [HttpPost]
        public HttpResponseMessage DeleteInventoryTrackingData(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                DateTime date = (DateTime)paramList[0];
                return _clearDataService.DeleteInventoryTrackingData(date);
            });
        }

        /// <summary>
        /// Takes the date as an action parameter named id, unlike the posted-list deletes, and
        /// returns a bool instead of a string. DeleteInvModuleDoc, DeleteInvAssemblyDocument,
        /// DeleteInvTrafDocument, DeleteDepositSlips and DeleteJournalEntryDoc share this shape.
        /// </summary>
        public HttpResponseMessage DeleteTaxSummaryData(DateTime id)
        {
            return this.HandleException<bool>(() =>
            {
                return _clearDataService.DeleteTaxSummaryData(id);
            });
        }

        /// <summary>
        /// Same single-date layout as DeleteBankReconData; the remaining posted-list deletes below
        /// follow it too.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteSalesInvoiceAndReceipts(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                DateTime date = (DateTime)paramList[0];
                return _clearDataService.DeleteSalesInvoiceAndReceipts(date);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeleteDocumentSalesModule(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                DateTime idDate = (DateTime)paramList[0];
                return _clearDataService.DeleteDocumentSalesModule(idDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeletePurchaseAndPayment(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                DateTime date = (DateTime)paramList[0];
                return _clearDataService.DeletePurchaseAndPayment(date);
            });

        }

        [HttpPost]
        public HttpResponseMessage DeletePurchaseModuleDocument(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                DateTime date = (DateTime)paramList[0];
                return _clearDataService.DeletePurchaseModuleDocument(date);
            });
        }

        /// <summary>
        /// Restricted to POST by the attribute but reads no body; the service call receives no
        /// arguments.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteCustWithoutSales()
        {
            return this.HandleException<string>(() =>
            {

                return _clearDataService.DeleteCustWithoutSales();
            });
        }

        public HttpResponseMessage DeleteInvModuleDoc(DateTime id)
        {
            return this.HandleException<bool>(() =>
            {
                return _clearDataService.DeleteInvModuleDoc(id);
            });
        }

        public HttpResponseMessage DeleteInvAssemblyDocument(DateTime id)
        {
            return this.HandleException<bool>(() =>
            {
                return _clearDataService.DeleteInvAssemblyDocument(id);
            });
        }

        public HttpResponseMessage DeleteInvTrafDocument(DateTime id)
        {
            return this.HandleException<bool>(() =>
            {
                return _clearDataService.DeleteInvTrafDocument(id);
            });
        }

        /// <summary>
        /// Like DeleteCustWithoutSales, a POST with no input whose string result comes from the
        /// service alone.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteInvItemsWithoutSales()
        {
            return this.HandleException<string>(() =>
            {
                return _clearDataService.DeleteInvItemsWithoutSales();
            });
        }
        public HttpResponseMessage DeleteDepositSlips(DateTime id)
        {
            return this.HandleException<bool>(() =>
            {
                return _clearDataService.DeleteDepositSlips(id);
            });
        }

        public HttpResponseMessage DeleteJournalEntryDoc(DateTime id)
        {
            return this.HandleException<bool>(() =>
            {
                return _clearDataService.DeleteJournalEntryDoc(id);
            });
        }
    }
}
