/*
 * Serves journal-entry report data. POST actions convert positional values from the posted
 * ArrayList and call the matching RptJournalEntService method inside a lambda handed to
 * HandleException, which returns the HttpResponseMessage. The main query reads twenty-six
 * elements: account scope flags, a GUID, a date range, an amount range, group switches and
 * JournalEntryType codes. The other two actions take no values or a single string. The service
 * instance is created in the constructor and shared by all actions.
 */
using System;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities;
using Palladium.BusinessService.GeneralLedger.Reports; 
using System.Collections;
using Palladium.Entities.GeneralLedger;
using NorreLio.Obberen.Common.Settings;
using static Palladium.BusinessService.HelperService.GLEntry;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptJournalEntController : ApiController
    {

        /// <summary>
        /// Set only in the constructor and used by all three actions.
        /// </summary>
        private RptJournalEntService _rptJournalEntService;

        public RptJournalEntController()
        {
            _rptJournalEntService = new RptJournalEntService();
        }


        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicOnLoaded_1_1(ArrayList paramList)
        {
            return HandleException(() => {
                // Calls the service with no arguments; the action name alone selects what is
                // returned.
                return _rptJournalEntService.ucRptBusinessLogicOnLoaded_1_1();
            });
        }


        [HttpPost]
        public HttpResponseMessage ucRptJournalEntLoadQuery_1_1(ArrayList paramList)
        {
            return HandleException(() => {
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                Guid accountMasterFileID = Guid.Parse(Convert.ToString(paramList[3]));
                DateTime transactionDateFrom = Convert.ToDateTime(paramList[4]);
                DateTime transactionDateTo = Convert.ToDateTime(paramList[5]);
                // The amount bounds become decimals. Numeric strings are parsed with the server's
                // current culture, so whether a comma or a point is the decimal separator depends
                // on that setting.
                decimal ledgerAmountFrom = Convert.ToDecimal(paramList[6]);
                decimal ledgerAmountTo = Convert.ToDecimal(paramList[7]);
                // Indexes 8 to 16 are nine switches: isNotDisplayZeroAmt, one per group, and
                // isBoth. Each is converted with Convert.ToBoolean.
                Boolean isNotDisplayZeroAmt = Convert.ToBoolean(paramList[8]);
                Boolean isBALForwardGroup = Convert.ToBoolean(paramList[9]);
                Boolean isYTDGroup = Convert.ToBoolean(paramList[10]);
                Boolean isFTDGroup = Convert.ToBoolean(paramList[11]);
                Boolean isCommercialGroup = Convert.ToBoolean(paramList[12]);
                Boolean isINMODGroup = Convert.ToBoolean(paramList[13]);
                Boolean isCLSGGroup = Convert.ToBoolean(paramList[14]);
                Boolean isCommercialDiff = Convert.ToBoolean(paramList[15]);
                Boolean isBoth = Convert.ToBoolean(paramList[16]);
                // Indexes 17 to 24 are eight integer codes cast straight to JournalEntryType
                // without validation, so a number that is not a defined member still reaches the
                // service. Budget at index 22 has no matching group switch among indexes 8 to 16.
                JournalEntryType BALForward = (JournalEntryType)Convert.ToInt32(paramList[17]);
                JournalEntryType YTD = (JournalEntryType)Convert.ToInt32(paramList[18]);
                JournalEntryType FTD = (JournalEntryType)Convert.ToInt32(paramList[19]);
                JournalEntryType Commercial = (JournalEntryType)Convert.ToInt32(paramList[20]);
                JournalEntryType INMOD = (JournalEntryType)Convert.ToInt32(paramList[21]);
                JournalEntryType Budget = (JournalEntryType)Convert.ToInt32(paramList[22]);
                JournalEntryType CLSG = (JournalEntryType)Convert.ToInt32(paramList[23]);
                JournalEntryType CommercialDiff = (JournalEntryType)Convert.ToInt32(paramList[24]);
                // The last element is index 25, so the list must hold 26 values. A shorter list
                // makes the ArrayList indexer throw ArgumentOutOfRangeException inside the lambda.
                Boolean SortMonthType = Convert.ToBoolean(paramList[25]);


                // Arguments are passed in the order they were read, so list index n becomes the
                // n-th service parameter.
                return _rptJournalEntService.ucRptJournalEntLoadQuery_1_1(
                    isMultiSegment, isParent, isDetailed, accountMasterFileID, transactionDateFrom,
                    transactionDateTo, ledgerAmountFrom, ledgerAmountTo, isNotDisplayZeroAmt, isBALForwardGroup,
                    isYTDGroup, isFTDGroup, isCommercialGroup, isINMODGroup, isCLSGGroup, isCommercialDiff,
                    isBoth, BALForward, YTD, FTD, Commercial, INMOD, Budget, CLSG, CommercialDiff, SortMonthType);
            });
        }


 
        [HttpPost]
        public HttpResponseMessage GetBusinessLogicHistoryYear(ArrayList paramList)
        {
            return HandleException(() => {
                  
                // Reads only index 0 and forwards it unchanged, like
                // ucRptBusinessLogicHistoryYear_4 in the income controller.
                string command = Convert.ToString(paramList[0]);
                return _rptJournalEntService.GetBusinessLogicHistoryYear(command);
            });
        }
    }
}
