/*
 * Backs the bulk request-for-quotation report with four grid queries and one report query. Each
 * query reads values by position from a posted ArrayList and calls the matching method on one
 * RptBulkReqForQuotationsService created in the constructor. The service grid, all-items grid and
 * items grid read the same four values in the same order. The category grid reads three values,
 * and SPBulkRFQ reads sixteen. Every result goes back through HandleException.
 */
using Palladium.BusinessService.AccountPayable.Reports;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Reports
{
    public class RptBulkReqForQuotationsController : Common.ApiController
    {
        /// <summary>
        /// A single instance is shared by all five actions of this controller.
        /// </summary>
        private RptBulkReqForQuotationsService _RptBulkReqForQuotationsService;

        public RptBulkReqForQuotationsController()
        {
            this._RptBulkReqForQuotationsService = new RptBulkReqForQuotationsService();
        }

        [HttpPost]
        public HttpResponseMessage RptBulkReqQuotationServiceGird(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptBulkReqForQuotationsGridEntity>>(() =>
            {
                // The layout is: 0 is the Loc flag, 1 is chkPO, 2 is chkPQ and 3 is the where
                // text. A null flag becomes false. A string other than "True" or "False" (case
                // ignored) throws FormatException.
                bool Loc = Convert.ToBoolean(paramList[0]);
                bool chkPO = Convert.ToBoolean(paramList[1]);
                bool chkPQ = Convert.ToBoolean(paramList[2]);
                string strWhere = Convert.ToString(paramList[3]);

                return this._RptBulkReqForQuotationsService.RptBulkReqQuotationServiceGird(Loc, chkPO, chkPQ, strWhere);
            });
        }

        [HttpPost]
        public HttpResponseMessage RptBulkReqQuotationAllGird(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptBulkReqForQuotationsGridEntity>>(() =>
            {
                // This action unpacks exactly as RptBulkReqQuotationServiceGird does; only the
                // service method called is different.
                bool Loc = Convert.ToBoolean(paramList[0]);
                bool chkPO = Convert.ToBoolean(paramList[1]);
                bool chkPQ = Convert.ToBoolean(paramList[2]);
                string strWhere = Convert.ToString(paramList[3]);
                return this._RptBulkReqForQuotationsService.RptBulkReqQuotationAllGird(Loc, chkPO, chkPQ, strWhere);
            });
        }

        [HttpPost]
        public HttpResponseMessage RptBulkReqQuotationItemsGird(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptBulkReqForQuotationsGridEntity>>(() =>
            {
                // Same four-value layout as the other grid actions, sent on to the items grid
                // query.
                bool Loc = Convert.ToBoolean(paramList[0]);
                bool chkPO = Convert.ToBoolean(paramList[1]);
                bool chkPQ = Convert.ToBoolean(paramList[2]);
                string strWhere = Convert.ToString(paramList[3]);

                return this._RptBulkReqForQuotationsService.RptBulkReqQuotationItemsGird(Loc, chkPO, chkPQ, strWhere);
            });
        }

        [HttpPost]
        public HttpResponseMessage RptBulkReqQuotationCategoryGird(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptBulkReqForQuotationsGridEntity>>(() =>
            {
                // There is no chkPQ here, so the where text moves from index 3 to index 2, and the
                // client's list is one element shorter.
                bool Loc = Convert.ToBoolean(paramList[0]);
                bool chkPO = Convert.ToBoolean(paramList[1]);
                string strWhere = Convert.ToString(paramList[2]);

                return this._RptBulkReqForQuotationsService.RptBulkReqQuotationCategoryGird(Loc, chkPO, strWhere);
            });
        }

        [HttpPost]
        public HttpResponseMessage SPBulkRFQ(ArrayList paramList)
        {

            return HandleException < IEnumerable<RptBulkReqForQuotationsReportEntity>>(() =>
            {
                // Sixteen positions are read, from 0 to 15, so a shorter list throws
                // ArgumentOutOfRangeException. Indices 3 and 4 go through Convert.ToInt32: "12"
                // becomes 12, null becomes 0, "abc" throws FormatException, and a value beyond the
                // int range throws OverflowException.
                string APServiceType = Convert.ToString(paramList[0]);
                string spName = Convert.ToString(paramList[1]);
                string spCat = Convert.ToString(paramList[2]);
                int spMinPO = Convert.ToInt32(paramList[3]);
                int spPO = Convert.ToInt32(paramList[4]);
                string spPQ = Convert.ToString(paramList[5]);
                string spClassCat = Convert.ToString(paramList[6]);
                string spClassNo = Convert.ToString(paramList[7]);

                // The join and where fragments at 8 and 9 are passed on unchanged.
                string strJoin = Convert.ToString(paramList[8]);
                string strWhere = Convert.ToString(paramList[9]);
                // Indices 10 to 15 look like the checkbox flags of the grid actions, but here they
                // stay strings. A boolean element would reach the service as "True" or "False".
                string chkLocation = Convert.ToString(paramList[10]);
                string chkClass = Convert.ToString(paramList[11]);
                string chkAll = Convert.ToString(paramList[12]);
                string chkCategory = Convert.ToString(paramList[13]);
                string chkItem = Convert.ToString(paramList[14]);
                string isService = Convert.ToString(paramList[15]);

                return this._RptBulkReqForQuotationsService.SPBulkRFQ(APServiceType, spName, 
                    spCat, spMinPO, spPO, spPQ, spClassCat, spClassNo, strJoin, strWhere, chkLocation, chkClass, chkAll, 
                    chkCategory, chkItem, isService);
            });
        }
    }
}
