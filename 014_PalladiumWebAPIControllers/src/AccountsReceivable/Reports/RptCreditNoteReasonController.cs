/*
 * Serves the credit note reason report in stages through one RptCreditNoteReasonService. One
 * action returns candidate customers, one returns CreditNoteReasonCodesEntity records, and the
 * last combines full and selected lists of both with flags and a date range into
 * RptCreditNoteReasonEntity rows. Parameters are bound individually rather than read from an
 * ArrayList, and every call runs inside HandleException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCreditNoteReasonController : ApiController
    {
        RptCreditNoteReasonService _rptCreditNoteReasonService;
        public RptCreditNoteReasonController()
        {
            _rptCreditNoteReasonService = new RptCreditNoteReasonService();
        }

        [HttpPost]
        public HttpResponseMessage GetCreditNoteReasonCustData(bool isOptCSSearchChecked, string cSSearchText, bool blnBPToolsMode, string userName)
        {
            return HandleException<IEnumerable<CustomerEntity>>(() =>
            {
                return _rptCreditNoteReasonService.GetCreditNoteReasonCustData(isOptCSSearchChecked, cSSearchText, blnBPToolsMode, userName);
            });
        } 
        

        [HttpPost]
        public HttpResponseMessage GetCreditNoteReasonData(bool isOptSearchRCChecked, string rCSearchText, bool isInactiveRCChecked)
        {
            return HandleException<IEnumerable<CreditNoteReasonCodesEntity>>(() =>
            {
                return _rptCreditNoteReasonService.GetCreditNoteReasonData(isOptSearchRCChecked, rCSearchText, isInactiveRCChecked);
            });
        }
        
        [HttpPost]
        public HttpResponseMessage GetCreditNoteReasonReportData(ObservableCollection<CreditNoteReasonCodesEntity> SelectedCreditNoteReasonCodesEntities, ObservableCollection<CreditNoteReasonCodesEntity> CreditNoteReasonCodesEntities, ObservableCollection<CustomerEntity> CustomerEntities ,ObservableCollection<CustomerEntity> SelectedCustomerEntities , bool isOptAllCSChecked, bool isIncludeBlankCNReason, DateTime startdate, DateTime finishdate)
        {
            return HandleException<IEnumerable<RptCreditNoteReasonEntity>>(() =>
            {
                return _rptCreditNoteReasonService.GetCreditNoteReasonReportData(SelectedCreditNoteReasonCodesEntities, CreditNoteReasonCodesEntities,
                     CustomerEntities, SelectedCustomerEntities, isOptAllCSChecked, isIncludeBlankCNReason, startdate, finishdate);
            });
        }
    }
}
