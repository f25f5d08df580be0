/*
 * Exposes account item allocation operations as HTTP actions. Each action reads positional
 * arguments from the posted ArrayList, converts them with Convert, and passes them to one
 * AccountItemAllocService created in the constructor. Every service call runs inside the inherited
 * HandleException helper, and the action returns the HttpResponseMessage that helper produces. The
 * order of elements in paramList is the contract with the caller. Apart from the conversions, the
 * controller does no checking of its own.
 */
using System;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.GeneralLedger;
using Palladium.Entities;
using System.Collections;

namespace Palladium.WebAPI.Controllers.GeneralLedger
{
    public class AccountItemAllocController : ApiController
    {
        /// <summary>
        /// Created once per controller instance and shared by every action. Only the constructor
        /// assigns it.
        /// </summary>
        private AccountItemAllocService _accountItemAllocService;

        public AccountItemAllocController()
        {
            this._accountItemAllocService = new AccountItemAllocService();

        }

        #region v2

        #region Account Item Alloc

        [HttpGet]
        public HttpResponseMessage HistoryYearListValues(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return this._accountItemAllocService.HistoryYearListValues();
            });
        }

        #endregion
        #region 03. Account Allocation

        [HttpPost]
        public HttpResponseMessage GetJournalLYDate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return this._accountItemAllocService.GetJournalLYDate();
            });
        }
        [HttpPost]
        public HttpResponseMessage GetJournalHistDate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return this._accountItemAllocService.GetJournalHistDate();
            });
        }
        [HttpPost]
        public HttpResponseMessage GetAccountItemAllocList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Positions 0–6 must arrive in exactly this order. A list that is too short throws
                // ArgumentOutOfRangeException from the ArrayList indexer. A null element does not
                // throw: Convert turns it into false, 0, DateTime.MinValue or an empty string.
                bool yearType = Convert.ToBoolean(paramList[0]);
                bool periodType = Convert.ToBoolean(paramList[1]);
                bool currentData = Convert.ToBoolean(paramList[2]);
                int segmentId = Convert.ToInt32(paramList[3]);
                DateTime journalLYDate = Convert.ToDateTime(paramList[4]);
                DateTime invalidJournalsDate = Convert.ToDateTime(paramList[5]);
                string accIdsCommas = Convert.ToString(paramList[6]);
                return this._accountItemAllocService.GetAccountItemAllocList(yearType, periodType, currentData, segmentId, journalLYDate, invalidJournalsDate, accIdsCommas);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateAccountItemAllocList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This list has nine positional values. The segment id sits at index 5 here but at
                // index 3 in GetAccountItemAllocList, because the two unallocated amounts come
                // before it.
                bool yearType = Convert.ToBoolean(paramList[0]);
                bool periodType = Convert.ToBoolean(paramList[1]);
                bool currentData = Convert.ToBoolean(paramList[2]);
                // Convert.ToDecimal accepts a boxed number or a numeric string. For example,
                // "125.50" becomes 125.50m under the current culture, while a non-numeric string
                // throws FormatException.
                decimal unAllocDebit = Convert.ToDecimal(paramList[3]);
                decimal unAllocCredit = Convert.ToDecimal(paramList[4]);
                int segmentId = Convert.ToInt32(paramList[5]);
                // Convert.ToInt64 throws OverflowException for a number outside the long range,
                // such as 1e20.
                long AccountId = Convert.ToInt64(paramList[6]);
                long SelectedJEItemId = Convert.ToInt64(paramList[7]);
                int parentNumber = Convert.ToInt32(paramList[8]);
                return this._accountItemAllocService.UpdateAccountItemAllocList(yearType, periodType, currentData, unAllocDebit, unAllocCredit, segmentId, AccountId, SelectedJEItemId, parentNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetJournalDate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return this._accountItemAllocService.GetJournalDate();
            });
        }

        #endregion
        #endregion
    }
}
