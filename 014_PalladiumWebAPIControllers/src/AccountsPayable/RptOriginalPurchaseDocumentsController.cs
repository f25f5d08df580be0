/*
 * Serves the original purchase documents report in a summary form and a detail form. Each POST
 * action reads a date range and options by position from the posted list and calls one
 * RptOriginalPurchaseDocumentsService through HandleException. This controller sits in the
 * AccountsPayable namespace, not the Reports namespace used by the other report controllers.
 */
using Palladium.BusinessService.AccountPayable.Reports;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable
{
    public class RptOriginalPurchaseDocumentsController : Common.ApiController
    {
        private RptOriginalPurchaseDocumentsService _RptOriginalPurchaseDocumentsService;

        public RptOriginalPurchaseDocumentsController()
        {
            this._RptOriginalPurchaseDocumentsService = new RptOriginalPurchaseDocumentsService();
        }

        #region PURCHASE DOCUMENTS SUMMARY REPORT

        [HttpPost]
        public HttpResponseMessage SP_RptOrigInvSetP(ArrayList paramList)
        {

            return HandleException<IEnumerable<RptOriginalPurchaseDocumentsEntity>>(() =>
            {
                // Six positions are read: 0 and 1 the date range, 2 StrPay, 3 blnshowsetcomments,
                // 4 chkSortByVendor and 5 the where text.
                DateTime DteFrom = Convert.ToDateTime(paramList[0]);
                DateTime DteTo = Convert.ToDateTime(paramList[1]);
                string StrPay = Convert.ToString(paramList[2]);
                bool blnshowsetcomments = Convert.ToBoolean(paramList[3]);
                bool chkSortByVendor = Convert.ToBoolean(paramList[4]);
                string strWhere = Convert.ToString(paramList[5]);

                return this._RptOriginalPurchaseDocumentsService.SP_RptOrigInvSetP(DteFrom, DteTo, StrPay, blnshowsetcomments, chkSortByVendor, strWhere);
            });
        }

        #endregion

        #region PURCHASE DOCUMENTS DETAIL REPORT
        
        [HttpPost]
        public HttpResponseMessage SP_RptOrigInvSetPDT(ArrayList paramList)
        {

            return HandleException<IEnumerable<RptOriginalPurchaseDocumentsPDTEntity>>(() =>
            {
                // The detail action reads only four values. There is no comments flag or where
                // clause, so chkSortByVendor moves from index 4 to index 3.
                DateTime DteFrom = Convert.ToDateTime(paramList[0]);
                DateTime DteTo = Convert.ToDateTime(paramList[1]);
                string StrPay = Convert.ToString(paramList[2]);
                bool chkSortByVendor = Convert.ToBoolean(paramList[3]);

                return this._RptOriginalPurchaseDocumentsService.SP_RptOrigInvSetPDT(DteFrom, DteTo, StrPay, chkSortByVendor);
            });
        }

        #endregion
    }
}
