/*
 * Routes deposit slip requests to a DepositSlipsService that the controller creates in its
 * constructor, with one action per service method. FileRecord takes a DepositSlipHelperEntity
 * parameter. Each other action receives an ArrayList and converts elements by fixed position with
 * System.Convert, inline in the service call. All calls go through the inherited HandleException
 * as a lambda, so conversion failures surface inside that delegate. The numbered actions, such as
 * the LoadDoc, AfterEdit, Submit and FileRecord series, are separate entry points that the caller
 * picks among; no ordering between them is enforced here.
 */
using Palladium.BusinessService.GeneralLedger.Processing;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    public class DepositSlipsController : ApiController
    {
        /// <summary>
        /// Created once in the constructor; each controller instance keeps its own service for all
        /// of its actions.
        /// </summary>
        private DepositSlipsService _depositSlipsService;

        public DepositSlipsController()
        {
            _depositSlipsService = new DepositSlipsService();
        }


        [HttpGet]
        public HttpResponseMessage FileRecord(DepositSlipHelperEntity depositSlipHelperEntity)
        {
            // The entity is passed to the service exactly as the framework bound it, with no
            // conversion or checks in between.
            return HandleException(() => _depositSlipsService.FileRecord(depositSlipHelperEntity));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetBulkRequestUserData2(ArrayList paramList)
        {
            // Element 0 is converted to a string; a null element becomes an empty string, not
            // null.
            return HandleException(() => _depositSlipsService.GetBulkRequestUserData2(Convert.ToString(paramList[0])));
        }


        [HttpPost]
        public HttpResponseMessage DepositeSlipDailySalesAmount(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipDailySalesAmount(Convert.ToString(paramList[0])));
        }


        [HttpPost]
        public HttpResponseMessage DepositeSlipAccountCurrency(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipAccountCurrency(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage NavigateDocumentNumberByNumber2(ArrayList paramList)
        {
            // The action name differs from the service method it calls,
            // DepositeSlipNavigateNumber. Element 0 is the document number string and element 1 a
            // flag that Convert.ToBoolean parses, so ["D5", false] passes "D5" and false.
            return HandleException(() => _depositSlipsService.DepositeSlipNavigateNumber(Convert.ToString(paramList[0]), Convert.ToBoolean(paramList[1])));
        }
        [HttpPost]
        public HttpResponseMessage DepositeSlipExchangeRate(ArrayList paramList)
        {
            // The date at element 1 goes through Convert.ToDateTime, so a string is parsed with
            // the current thread culture and a null gives DateTime.MinValue.
            return HandleException(() => _depositSlipsService.DepositeSlipExchangeRate(Convert.ToString(paramList[0]), Convert.ToDateTime(paramList[1])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipLoadDoc1(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipLoadDoc1(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsAfterEdit1(ArrayList paramList)
        {
            // Both elements are read as strings, in order 0 then 1.
            return HandleException(() => _depositSlipsService.DepositeSlipsAfterEdit1(Convert.ToString(paramList[0]), Convert.ToString(paramList[1])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsAfterEdit2(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipsAfterEdit2(Convert.ToString(paramList[0]), Convert.ToString(paramList[1])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsAfterEdit3(ArrayList paramList)
        {
            // Element 1 is converted with ToInt32, which rounds 2.5 to 2 and throws
            // OverflowException outside the Int32 range; AfterEdit4 uses the same layout.
            return HandleException(() => _depositSlipsService.DepositeSlipsAfterEdit3(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsAfterEdit4(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipsAfterEdit4(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipLoadDoc2(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipLoadDoc2(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipLoadDoc3(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipLoadDoc3(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipLoadDoc4(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipLoadDoc4(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipClearForm1(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipClearForm1());
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipClearForm2(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipClearForm2());
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipLoadData1(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipLoadData1());
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipLoadData2(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipLoadData2());
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsSubmit1(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipsSubmit1());
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsSubmit3(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipsSubmit3(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsSubmit4(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipsSubmit4(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsSubmit2(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipsSubmit2());
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsFileRecord1(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipsFileRecord1(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsFileRecord2(ArrayList paramList)
        {
            // Element 0 is converted to Int64, so a numeric string such as "7" gives 7 and a null
            // gives 0; FileRecord3 and FileRecord8 read the same single Int64.
            return HandleException(() => _depositSlipsService.DepositeSlipsFileRecord2(Convert.ToInt64(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsFileRecord3(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipsFileRecord3(Convert.ToInt64(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsFileRecord4(ArrayList paramList)
        {
            // Fourteen elements in this order: string, DateTime, string, Int64, string, string,
            // decimal, string, bool, four decimals at 9 to 12, and an Int32 at 13. A list shorter
            // than 14 throws ArgumentOutOfRangeException before the service is called.
            return HandleException(() => _depositSlipsService.DepositeSlipsFileRecord4(Convert.ToString(paramList[0]), Convert.ToDateTime(paramList[1]), Convert.ToString(paramList[2]), Convert.ToInt64(paramList[3]), Convert.ToString(paramList[4]), Convert.ToString(paramList[5]), Convert.ToDecimal(paramList[6]), Convert.ToString(paramList[7]), Convert.ToBoolean(paramList[8]), Convert.ToDecimal(paramList[9]), Convert.ToDecimal(paramList[10]), Convert.ToDecimal(paramList[11]), Convert.ToDecimal(paramList[12]), Convert.ToInt32(paramList[13])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsFileRecord5(ArrayList paramList)
        {
            // Eight elements: string, string, decimal, Int32, string, bool, decimal, decimal.
            return HandleException(() => _depositSlipsService.DepositeSlipsFileRecord5(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToDecimal(paramList[2]), Convert.ToInt32(paramList[3]), Convert.ToString(paramList[4]), Convert.ToBoolean(paramList[5]), Convert.ToDecimal(paramList[6]), Convert.ToDecimal(paramList[7])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsFileRecord6(ArrayList paramList)
        {
            // Eight elements like FileRecord5, except that position 2 is a third string and the
            // decimal amount moves to position 3.
            return HandleException(() => _depositSlipsService.DepositeSlipsFileRecord6(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToString(paramList[2]), Convert.ToDecimal(paramList[3]), Convert.ToString(paramList[4]), Convert.ToBoolean(paramList[5]), Convert.ToDecimal(paramList[6]), Convert.ToDecimal(paramList[7])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsFileRecord7(ArrayList paramList)
        {
            // Nine elements: string, Int64, string, two decimals, string, bool, two decimals.
            return HandleException(() => _depositSlipsService.DepositeSlipsFileRecord7(Convert.ToString(paramList[0]), Convert.ToInt64(paramList[1]), Convert.ToString(paramList[2]), Convert.ToDecimal(paramList[3]), Convert.ToDecimal(paramList[4]), Convert.ToString(paramList[5]), Convert.ToBoolean(paramList[6]), Convert.ToDecimal(paramList[7]), Convert.ToDecimal(paramList[8])));
        }

        [HttpPost]
        public HttpResponseMessage DepositeSlipsFileRecord8(ArrayList paramList)
        {
            return HandleException(() => _depositSlipsService.DepositeSlipsFileRecord8(Convert.ToInt64(paramList[0])));
        }
    }
}
