/*
 * Passes cash book queries for a GL account straight to a CashBookService built in the
 * constructor, each wrapped by HandleException from Common.ApiController. The glNumber and
 * startDate values from the request reach the service unchanged; no action here validates,
 * converts or combines them.
 */
using Palladium.BusinessService.Business.Processing;
using Palladium.Entities;
using System;
using System.Net.Http;
using System.Web.Mvc;
using System.Web.UI.WebControls;

namespace Palladium.WebAPI.Controllers.Business.Processing
{
    public class CashBookController : Common.ApiController
    {
        CashBookService _cashBookService;
        public CashBookController()
        {
            _cashBookService = new CashBookService();
        }
        [HttpGet]
        public HttpResponseMessage GetAccountReconStatus(string glNumber)
        {
            return HandleException(() => { return _cashBookService.GetAccountReconStatus(glNumber); });
        }
        [HttpGet]
        public HttpResponseMessage GetCashBookJournalEntryData(DateTime startDate, string glNumber)
        {
            // startDate and glNumber are forwarded in this order, as in GetFirstJournalEntry
            // below, so both calls receive the same pair for the same request values.
            return HandleException(() => { return _cashBookService.GetCashBookJournalEntryData(startDate, glNumber); });
        }
        [HttpGet]
        public HttpResponseMessage GetFirstJournalEntry(DateTime startDate, string glNumber)
        {
           return HandleException(() => { return _cashBookService.GetFirstJournalEntry(startDate, glNumber); });
        }
        [HttpGet]
        public HttpResponseMessage GetAccountDetailsList(string glNumber)
        {
            return HandleException(() => { return _cashBookService.GetAccountDetailsList(glNumber); });
        }
    }
}
