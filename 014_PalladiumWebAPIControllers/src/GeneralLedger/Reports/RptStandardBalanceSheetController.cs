/*
 * Serves the standard balance-sheet report and its segment filter through POST actions that all
 * forward to one balance-sheet service created in the constructor. The five setup actions at the
 * top take no input and ignore the posted list. The load-query actions read positional entries,
 * convert them and pass them on in order. Actions are grouped by the report section they feed.
 * Within the first three groups, the SP-prefixed and uc-prefixed queries read different list
 * layouts, so a client cannot reuse one list for both. Some calls name DataTable as the
 * HandleException type argument; the others leave it to inference.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Data;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptStandardBalanceSheetController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor; every action in this controller calls through it.
        /// </summary>
        private RptBalanceSheetService _RptBalanceSheetService;
        public RptStandardBalanceSheetController()
        {
            _RptBalanceSheetService = new RptBalanceSheetService();
        }

        #region Data Controling...1

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SPLoadListData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // No entries are read, so the list is never dereferenced and may be empty.
                return _RptBalanceSheetService.SPLoadListData();
            });
        }


        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SPRptBusinessLogicOnLoaded_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This action and the _2 action below both take nothing from the client.
                return _RptBalanceSheetService.SPRptBusinessLogicOnLoaded_1();
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SPRptBusinessLogicOnLoaded_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _RptBalanceSheetService.SPRptBusinessLogicOnLoaded_2();
            });
        }


        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SPRptBusinessLoadCurrencies_6(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Like the other setup actions, the posted list is ignored.
                return _RptBalanceSheetService.SPRptBusinessLoadCurrencies_6();
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SPRptLoadQuerySegmentData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Also takes no input; segment data is loaded without any filter from the request.
                return _RptBalanceSheetService.SPRptLoadQuerySegmentData();
            });
        }


        #endregion

        #region "ucRptFPBalSheet_1_1 Controling..2"

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SPRptBalSheetLoadQuery_1_1(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // Three flags, then a plain string at entry 3. The uc query below reads that same
                // position as a Guid, so the two lists look alike but are interchangeable only
                // when entry 3 holds Guid text.
                return _RptBalanceSheetService.SPRptBalSheetLoadQuery_1_1(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Convert.ToString(paramList[3])
                );
            });

        }



        /// <summary>
        /// Typed as DataTable for HandleException. The fourth entry must be a Guid; a null or
        /// non-Guid string value throws.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage ucRptBalSheetLoadQuery_1_1(ArrayList paramList)
        {
            return this.HandleException<DataTable>(() =>
            {
                return _RptBalanceSheetService.ucRptBalSheetLoadQuery_1_1(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Guid.Parse(Convert.ToString(paramList[3]))
                );
            });

        }
        #endregion


        #region "ucRptFPBalSheet_1_2 Controling...2"
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SPRptBalSheetLoadQuery_1_2(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // Nine entries, starting with a date, then four integers, three flags and a
                // string; here the flags come after the integers. Convert.ToInt32 parses a string
                // such as "12", but "12.0" throws FormatException.
                return _RptBalanceSheetService.SPRptBalSheetLoadQuery_1_2(
                    Convert.ToDateTime(paramList[0]),
                    Convert.ToInt32(paramList[1]),
                    Convert.ToInt32(paramList[2]),
                    Convert.ToInt32(paramList[3]),
                    Convert.ToInt32(paramList[4]),
                    Convert.ToBoolean(paramList[5]),
                    Convert.ToBoolean(paramList[6]),
                    Convert.ToBoolean(paramList[7]),
                    Convert.ToString(paramList[8])
                );
            });

        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage ucRptFPBalSheetLoadQuery_1_2(ArrayList paramList)
        {
            return this.HandleException<DataTable>(() =>
            {
                // Reads the first seven entries of the SP query's layout: a date, four integers
                // and two flags. An eighth or ninth entry, if sent, is ignored.
                return _RptBalanceSheetService.ucRptFPBalSheetLoadQuery_1_2(
                      Convert.ToDateTime(paramList[0]),
                      Convert.ToInt32(paramList[1]),
                      Convert.ToInt32(paramList[2]),
                      Convert.ToInt32(paramList[3]),
                      Convert.ToInt32(paramList[4]),
                      Convert.ToBoolean(paramList[5]),
                      Convert.ToBoolean(paramList[6])
                );
            });
        }

        #endregion

        #region "ucRptFPBalSheet_1_3 Controling...2"

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage ucRptFPBalSheetLoadQuery_1_3(ArrayList paramList)
        {
            return this.HandleException<DataTable>(() =>
            {
                // Entry 5 is converted with Convert.ToInt64, the only 64-bit integer in this
                // controller, so values above Int32.MaxValue, such as 3000000000, are accepted
                // here.
                return _RptBalanceSheetService.ucRptFPBalSheetLoadQuery_1_3(
                    Convert.ToDateTime(paramList[0]),
                    Convert.ToString(paramList[1]),
                    Convert.ToString(paramList[2]),
                    Convert.ToBoolean(paramList[3]),
                    Convert.ToBoolean(paramList[4]),
                    Convert.ToInt64(paramList[5])
                );
            });
        }


        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SPRptBalSheetLoadQuery_1_3(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // The date comes last at entry 4, after three flags and a string, unlike the uc
                // query above, which starts with the date.
                return _RptBalanceSheetService.SPRptBalSheetLoadQuery_1_3(
                     Convert.ToBoolean(paramList[0]),
                     Convert.ToBoolean(paramList[1]),
                     Convert.ToBoolean(paramList[2]),
                     Convert.ToString(paramList[3]),
                     Convert.ToDateTime(paramList[4])
                );
            });

        }


         [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SPRptBusinessLogicCurrency_5(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // One string entry; a null entry reaches the service as an empty string.
                return _RptBalanceSheetService.SPRptBusinessLogicCurrency_5(
                    Convert.ToString(paramList[0])
                );
            });
        }


         [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SPRptBusinessLogicHistoryYear_4(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // Same single-string shape as the currency action, so a missing entry throws from
                // the indexer.
                return _RptBalanceSheetService.SPRptBusinessLogicHistoryYear_4(
                    Convert.ToString(paramList[0])
                );
            });
        }

        #endregion





        #region "frmGLSegmentFilter Controling" 

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage prGLSegmentFormatSetup_SelectAll(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Takes no input. It lists segment formats through the balance-sheet service
                // rather than the segment filter service.
                return _RptBalanceSheetService.prGLSegmentFormatSetup_SelectAll();
            });
        }


        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage prGLSegmentSetup_Search(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Eight separate entries rather than a JSON entity: two integers, two strings, a
                // flag and three integers. A null integer entry becomes 0.
                return _RptBalanceSheetService.prGLSegmentSetup_Search
                (
                     Convert.ToInt32(paramList[0]),
                     Convert.ToInt32(paramList[1]),
                     Convert.ToString(paramList[2]),
                     Convert.ToString(paramList[3]),
                     Convert.ToBoolean(paramList[4]),
                     Convert.ToInt32(paramList[5]),
                     Convert.ToInt32(paramList[6]),
                     Convert.ToInt32(paramList[7])
                );
            });
        }


        #endregion



    }
}
