/*
 * Returns journal entry apply data for vendors or customers over HTTP POST. Each action reads five
 * positional filter values from the posted ArrayList and forwards them, in the same order, to the
 * matching JournalEntryApplyService method. That call runs inside a lambda passed to
 * HandleException, which builds the response. Both actions share one service created in the
 * constructor.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.GeneralLedger.Processing;
using Palladium.Entities.GeneralLedger.Processing;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    public class JournalEntryApplyController : Controllers.Common.ApiController
    {
        /// <summary>
        /// A new service is created for each controller instance.
        /// </summary>
        JournalEntryApplyService _journalEntryApplyService;

        public JournalEntryApplyController()
        {
            _journalEntryApplyService = new JournalEntryApplyService();
        }

        [HttpPost]
        public HttpResponseMessage GetJournalEntryApplyVendorData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The items are read by index 0–4, so callers must send them in this order. With
                // fewer than five items, the ArrayList indexer throws. A null item becomes 0 for
                // the Int32 options and an empty string for the String filters.
                Int32 _caseLotOption = Convert.ToInt32(paramList[0]);
                Int32 _debitMemoOption = Convert.ToInt32(paramList[1]);
                String _postingDateFilter = Convert.ToString(paramList[2]);
                String _vendorFilter = Convert.ToString(paramList[3]);
                String _docTypeFilter = Convert.ToString(paramList[4]);

                return _journalEntryApplyService.GetJournalEntryVendorApplyData(_caseLotOption, _debitMemoOption, _postingDateFilter, _vendorFilter, _docTypeFilter);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetJournalEntryApplyCustomerData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same five-item positional layout and null handling as the vendor action. Item 3
                // lands in _vendorFilter here as well.
                Int32 _caseLotOption = Convert.ToInt32(paramList[0]);
                Int32 _debitMemoOption = Convert.ToInt32(paramList[1]);
                String _postingDateFilter = Convert.ToString(paramList[2]);
                String _vendorFilter = Convert.ToString(paramList[3]);
                String _docTypeFilter = Convert.ToString(paramList[4]);

                return _journalEntryApplyService.GetJournalEntryCustomerApplyData(_caseLotOption, _debitMemoOption, _postingDateFilter, _vendorFilter, _docTypeFilter);
            });
        }
    }
}
