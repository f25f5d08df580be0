/*
 * Exposes income-report queries as POST actions. Each action reads positional arguments out of the
 * posted ArrayList and converts them to the types the matching RptIncomeService method expects. It
 * then calls that method inside a lambda handed to HandleException, whose return value is the
 * HttpResponseMessage sent back. One service instance, created in the constructor, backs every
 * action. No action checks the list's length or element types first, so the client must post
 * values in exactly the index order each action reads.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
   /// <summary>
   /// Actions come in two shapes: calls that pass nothing to the service, and calls that unpack a
   /// fixed-order argument list before calling the service method of the same name.
   /// </summary>
   public class RptIncomeController : ApiController
   {
        /// <summary>
        /// Shared by all actions of one controller instance; it is assigned only in the constructor
        /// and never reassigned afterwards.
        /// </summary>
        private RptIncomeService _rptIncomeService;

        /// <summary>
        /// Builds the service directly instead of receiving it, so each controller instance owns
        /// its own RptIncomeService.
        /// </summary>
        public RptIncomeController()
        {
            _rptIncomeService = new RptIncomeService();
        }

        [HttpPost]
        public HttpResponseMessage prGLSegmentFormatSetup_SelectAll(ArrayList paramList)
        {
            // The service call sits inside the lambda, so it runs during HandleException's call
            // rather than before it.
            return HandleException(() => {
                return _rptIncomeService.prGLSegmentFormatSetup_SelectAll();
            });
        }

        [HttpPost]
        public HttpResponseMessage ucRptFetchNamingConvention(ArrayList paramList)
        {
            return HandleException(() => {
                return _rptIncomeService.ucRptFetchNamingConvention();
            });
        }


        [HttpPost]
        public HttpResponseMessage LoadListData(ArrayList paramList)
        {
            return HandleException(() => {
                return _rptIncomeService.LoadListData();
            });
        }


        [HttpPost]
        public HttpResponseMessage ucRptLoadQuerySegmentData(ArrayList paramList)
        {
            return HandleException(() => {
                return _rptIncomeService.ucRptLoadQuerySegmentData();
            });
        }

        [HttpPost]
        public HttpResponseMessage prGLSegmentSetup_Search(ArrayList paramList)
        {
            return HandleException(() => {
                // Indexes 0 to 7 map one-to-one onto the service arguments. For example, the list
                // [3, 0, "REV", "T1", true, 1, 50, 2] gives GLSegmentFormatSetupID 3, Index 0,
                // SegmentCode "REV", TranslationCode "T1", Enabled true, pageNum 1, pageRowSize 50
                // and sortBy 2. A fractional number is rounded by Convert.ToInt32 to the nearest
                // even integer on ties, so 2.5 becomes 2.
                int GLSegmentFormatSetupID = Convert.ToInt32(paramList[0]);
                int Index = Convert.ToInt32(paramList[1]);
                string SegmentCode = Convert.ToString(paramList[2]);
                string TranslationCode = Convert.ToString(paramList[3]);
                // Convert.ToBoolean accepts a boolean, a number (non-zero is true) or the strings
                // "True" and "False" in any letter case. A string such as "1" throws
                // FormatException.
                bool Enabled = Convert.ToBoolean(paramList[4]);
                int pageNum = Convert.ToInt32(paramList[5]);
                int pageRowSize = Convert.ToInt32(paramList[6]);
                int sortBy = Convert.ToInt32(paramList[7]);

                return _rptIncomeService.prGLSegmentSetup_Search(GLSegmentFormatSetupID, Index, SegmentCode, TranslationCode, Enabled, pageNum, pageRowSize, sortBy);
             });
        }


        [HttpPost]
        public HttpResponseMessage ucRptIncomeLoadQuery_1_1(ArrayList paramList)
        {
            return HandleException(() => {
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                // The integer is cast straight to the enum with no Enum.IsDefined check, so a
                // number such as 99 reaches the service as an undefined PL_AccountClass value.
                mEnums.PL_AccountClass accountClassID1 = (mEnums.PL_AccountClass)Convert.ToInt32(paramList[3]);
                mEnums.PL_AccountClass accountClassID2 = (mEnums.PL_AccountClass)Convert.ToInt32(paramList[4]);
                mEnums.PL_AccountClass accountClassID3 = (mEnums.PL_AccountClass)Convert.ToInt32(paramList[5]);
                // Account types sit at indexes 6 and 9, and account classes at 3, 4, 5 and 7. The
                // two enum kinds interleave, so the posted order must follow this exact sequence.
                mEnums.PL_AccountType accountTypeID1 = (mEnums.PL_AccountType)Convert.ToInt32(paramList[6]);
                mEnums.PL_AccountClass accountClassID4 = (mEnums.PL_AccountClass)Convert.ToInt32(paramList[7]);
                string accountID = Convert.ToString(paramList[8]);
                mEnums.PL_AccountType accountTypeID2 = (mEnums.PL_AccountType)Convert.ToInt32(paramList[9]);
                // The GUID is the eleventh element, at index 10, so this action needs at least
                // eleven values. A null element or non-GUID text ends in a FormatException from
                // Guid.Parse.
                Guid accountMasterFileID = Guid.Parse(Convert.ToString(paramList[10]));

                return _rptIncomeService.ucRptIncomeLoadQuery_1_1(isMultiSegment, isParent, isDetailed, accountClassID1, accountClassID2, accountClassID3, accountTypeID1, accountClassID4, accountID, accountTypeID2, accountMasterFileID);
            });
        }



        [HttpPost]
        public HttpResponseMessage ucRptFPIncomeLoadQuery_1_2(ArrayList paramList)
        {
            return HandleException(() => {
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                string accountID = Convert.ToString(paramList[3]);
                // Convert.ToDateTime parses string values with the server's current culture, so a
                // day/month string can be read either way depending on that setting.
                DateTime transactionDateF = Convert.ToDateTime(paramList[4]);
                DateTime transactionDateT = Convert.ToDateTime(paramList[5]);
                // Kept as text rather than converted to a boolean. Posting the boolean true
                // therefore arrives at the service as the string "True".
                string isUsedCommercialAccRununingMonth = Convert.ToString(paramList[6]);
                // Converted to a 64-bit integer, unlike the 32-bit IDs read elsewhere in this
                // controller.
                long calendarID = Convert.ToInt64(paramList[7]);

                return _rptIncomeService.ucRptFPIncomeLoadQuery_1_2(isMultiSegment, isParent, isDetailed, accountID, transactionDateF, transactionDateT, isUsedCommercialAccRununingMonth, calendarID);
            });
        }


        [HttpPost]
        public HttpResponseMessage ucRptIncomeGPLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() => {
                // accountID1 to accountID3 are converted with Convert.ToBoolean and accountID4
                // with Guid.Parse. The client must post three flags at indexes 0 to 2 and GUID
                // text at index 3.
                bool accountID1 = Convert.ToBoolean(paramList[0]);
                bool accountID2 = Convert.ToBoolean(paramList[1]);
                bool accountID3 = Convert.ToBoolean(paramList[2]);
                Guid accountID4 = Guid.Parse(Convert.ToString(paramList[3]));

                return _rptIncomeService.ucRptIncomeGPLoadQuery_1(accountID1, accountID2, accountID3, accountID4);
            });
        }


        [HttpPost]
        public HttpResponseMessage ucRptIncomeGPLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() => {
                bool accountID1 = Convert.ToBoolean(paramList[0]);
                bool accountID2 = Convert.ToBoolean(paramList[1]);
                bool accountID3 = Convert.ToBoolean(paramList[2]);
                Guid accountID4 = Guid.Parse(Convert.ToString(paramList[3]));
                // Repeats the ucRptIncomeGPLoadQuery_1 layout for indexes 0 to 3 and adds the from
                // and to dates at indexes 4 and 5.
                DateTime transactionDateFrom = Convert.ToDateTime(paramList[4]);
                DateTime transactionDateTo = Convert.ToDateTime(paramList[5]);

                return _rptIncomeService.ucRptIncomeGPLoadQuery_2(accountID1, accountID2, accountID3, accountID4, transactionDateFrom, transactionDateTo);
            });
        }


        [HttpPost]
        public HttpResponseMessage ucRptIncomeLoadQuery_1_2(ArrayList paramList)
        {
            return HandleException(() => {
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                // Uses the same six-element layout as ucRptIncomeMultiLoadQuery_1_1 and _1_2:
                // three flags, a GUID, then the from and to dates. ucRptIncomeLoadQuery_1_1
                // instead holds its GUID at index 10.
                Guid accountMasterFileID = Guid.Parse(Convert.ToString(paramList[3]));
                DateTime transactionDateFrom = Convert.ToDateTime(paramList[4]);
                DateTime transactionDateTo = Convert.ToDateTime(paramList[5]);

                return _rptIncomeService.ucRptIncomeLoadQuery_1_2(isMultiSegment, isParent, isDetailed, accountMasterFileID, transactionDateFrom, transactionDateTo);
            });
        }



        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicHistoryYear_4(ArrayList paramList)
        {
            return HandleException(() => {
                // Reads only index 0 and forwards it unchanged as text.
                // ucRptBusinessLogicCurrency_5 takes its single argument the same way.
                string command = Convert.ToString(paramList[0]);

                return _rptIncomeService.ucRptBusinessLogicHistoryYear_4(command);
            });
        }



        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicCurrency_5(ArrayList paramList)
        {
            return HandleException(() => {
                string command = Convert.ToString(paramList[0]);
                return _rptIncomeService.ucRptBusinessLogicCurrency_5(command);
            });
        }



        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicOnLoaded_1(ArrayList paramList)
        {
            return HandleException(() => {
                // The OnLoaded actions are numbered 1 to 4, and each calls the service method of
                // the same name with no arguments. Which data comes back depends only on the
                // action name.
                return _rptIncomeService.ucRptBusinessLogicOnLoaded_1();
            });
        }


        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicOnLoaded_2(ArrayList paramList)
        {
            return HandleException(() => {
                return _rptIncomeService.ucRptBusinessLogicOnLoaded_2();
            });
        }


        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicOnLoaded_4(ArrayList paramList)
        {
            return HandleException(() => {
                return _rptIncomeService.ucRptBusinessLogicOnLoaded_4();
            });
        }


        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicOnLoaded_3(ArrayList paramList)
        {
            return HandleException(() => {
                return _rptIncomeService.ucRptBusinessLogicOnLoaded_3();
            });
        }


        [HttpPost]
        public HttpResponseMessage ucRptIncomeMultiLoadQuery_1_1(ArrayList paramList)
        {
            return HandleException(() => {
                // Identical conversions to ucRptIncomeMultiLoadQuery_1_2, so one posted list fits
                // either action. The two differ only in the service method called.
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                Guid accountMasterFileID = Guid.Parse(Convert.ToString(paramList[3]));
                DateTime transactionDateFrom = Convert.ToDateTime(paramList[4]);
                DateTime transactionDateTo = Convert.ToDateTime(paramList[5]);

                return _rptIncomeService.ucRptIncomeMultiLoadQuery_1_1(isMultiSegment, isParent, isDetailed, accountMasterFileID, transactionDateFrom, transactionDateTo);
            });
        }

        [HttpPost]
        public HttpResponseMessage ucRptIncomeMultiLoadQuery_1_2(ArrayList paramList)
        {
            return HandleException(() => {
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                Guid accountMasterFileID = Guid.Parse(Convert.ToString(paramList[3]));
                DateTime transactionDateFrom = Convert.ToDateTime(paramList[4]);
                DateTime transactionDateTo = Convert.ToDateTime(paramList[5]);

                return _rptIncomeService.ucRptIncomeMultiLoadQuery_1_2(isMultiSegment, isParent, isDetailed, accountMasterFileID, transactionDateFrom, transactionDateTo);
            });
        }
    }
}
