/*
 * Exposes the call-sheet report queries over HTTP. Each action reads positional values from a
 * posted ArrayList, or from bound parameters, converts them, and forwards them to the one
 * RptCallSheetService the controller holds. The lookup actions return RptCallSheetGridEntity or
 * RptCallSheetValuesEntity lists. The CallSheetFilterBy* actions and their R twins return
 * RptCallSheetReportEntity rows. Every action body runs as a delegate inside HandleException from
 * the base controller, and the HttpResponseMessage it builds is what the action returns. Because
 * the list elements have no names, the client must send them in exactly the order each action
 * reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using HttpPostAttribute = System.Web.Http.HttpPostAttribute;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    /// <summary>
    /// The only state is the service field. HandleException, which every action uses, comes from
    /// the ApiController base.
    /// </summary>
    public class RptCallSheetController : ApiController
    {
        /// <summary>
        /// Created once in the constructor and never reassigned, so every action on one controller
        /// instance calls the same service object.
        /// </summary>
        RptCallSheetService _RptCallSheetService;
        public RptCallSheetController()
        {
            _RptCallSheetService = new RptCallSheetService();
        }
        [HttpPost]
        public HttpResponseMessage CallSheetAllCustomers(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetGridEntity>>(() =>
            {
                string SQFromDisplay = Convert.ToString(paramList[0]);
                string SQToDisplay = Convert.ToString(paramList[1]);
                // Convert.ToBoolean accepts a bool or the text "True" or "False" in any case. A
                // null element gives false, and other text throws a FormatException.
                bool NormalOnlyChecked = Convert.ToBoolean(paramList[2]);
                return _RptCallSheetService.CallSheetAllCustomers(SQFromDisplay, SQToDisplay, NormalOnlyChecked);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetESDKENYABARCODE(string SQBarCode, string SQPartNum)
        {
            return HandleException<IEnumerable<RptCallSheetGridEntity>>(() =>
            {
                return _RptCallSheetService.GetESDKENYABARCODE(SQBarCode,SQPartNum);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetESDKENYA()
        {
            return HandleException<IEnumerable<RptCallSheetGridEntity>>(() =>
            {
                return _RptCallSheetService.GetESDKENYA();
            });
        }
        [HttpPost]
        public HttpResponseMessage CallSheetCategory(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetGridEntity>>(() =>
            {
                string strGroupRef = Convert.ToString(paramList[0]);
                string _strGroupDescr = Convert.ToString(paramList[1]);
                bool isIncludeBlank1 = Convert.ToBoolean(paramList[2]);
                return _RptCallSheetService.CallSheetCategory(strGroupRef, _strGroupDescr, isIncludeBlank1);
            });
        }
        [HttpPost]
        public HttpResponseMessage CallSheetDepartment(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetGridEntity>>(() =>
            {
                string strGroupRef = Convert.ToString(paramList[0]);
                bool isIncludeBlank1 = Convert.ToBoolean(paramList[1]);
                return _RptCallSheetService.CallSheetDepartment(strGroupRef, isIncludeBlank1);
            });
        }
        [HttpPost]
        public HttpResponseMessage CallSheetSalesPersons(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetGridEntity>>(() =>
            {
                string strGroupRef = Convert.ToString(paramList[0]);
                bool isIncludeBlank1 = Convert.ToBoolean(paramList[1]);
                return _RptCallSheetService.CallSheetSalesPersons(strGroupRef, isIncludeBlank1);
            });
        }
        /// <summary>
        /// NonAction keeps this generic overload out of routing, so it can be reached only from
        /// code. The caller chooses T, and index 0 supplies the return-type string handed to the
        /// service.
        /// </summary>
        [System.Web.Http.NonAction]
        public HttpResponseMessage RecPeriod<T>(ArrayList paramList)
        {
            return HandleException<IEnumerable<T>>(() =>
            {
                string ReturnType = Convert.ToString(paramList[0]);
                return _RptCallSheetService.RecPeriod<T>(ReturnType);
            });
        }
        /// <summary>
        /// The routed RecPeriod. It returns period values through the service's parameterless
        /// overload.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage RecPeriod(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetValuesEntity>>(() =>
            {
                return _RptCallSheetService.RecPeriod();
            });

        }
        [HttpPost]
        public HttpResponseMessage CallSheetFilterByCategory(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetReportEntity>>(() =>
            {
                bool isFullInventoryChecked = Convert.ToBoolean(paramList[0]);
                bool CurrentlyInStock = Convert.ToBoolean(paramList[1]);

                string strGroupRef = Convert.ToString(paramList[2]);
                // Convert.ToDateTime parses text with the server's current culture, so the
                // client's date format must match it. A null element becomes DateTime.MinValue.
                DateTime from = Convert.ToDateTime(paramList[3]);
                DateTime to = Convert.ToDateTime(paramList[4]);
                // A null element becomes 0, and text that is not an integer throws a
                // FormatException.
                Int32 TranYear = Convert.ToInt32(paramList[5]);
                string TranPeriod = Convert.ToString(paramList[6]);
                return _RptCallSheetService.CallSheetFilterByCategory(isFullInventoryChecked, CurrentlyInStock, strGroupRef, from, to, TranYear, TranPeriod);
            });
        }
        [HttpPost]
        public HttpResponseMessage CallSheetFilterByCategoryR(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetReportEntity>>(() =>
            {
                bool isFullInventoryChecked = Convert.ToBoolean(paramList[0]);
                bool CurrentlyInStock = Convert.ToBoolean(paramList[1]);
                string strGroupRef = Convert.ToString(paramList[2]);
                DateTime from = Convert.ToDateTime(paramList[3]);
                DateTime to = Convert.ToDateTime(paramList[4]);
                Int32 TranYear = Convert.ToInt32(paramList[5]);
                string TranPeriod = Convert.ToString(paramList[6]);
                return _RptCallSheetService.CallSheetFilterByCategoryR(isFullInventoryChecked, CurrentlyInStock, strGroupRef, from, to, TranYear, TranPeriod);
            });
        }
        [HttpPost]
        public HttpResponseMessage CallSheetFilterByCustomer(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetReportEntity>>(() =>
            {
                bool isFullInventoryChecked = Convert.ToBoolean(paramList[0]);
                bool CurrentlyInStock = Convert.ToBoolean(paramList[1]);

                string strGroupRef = Convert.ToString(paramList[2]);
                DateTime from = Convert.ToDateTime(paramList[3]);
                DateTime to = Convert.ToDateTime(paramList[4]);
                Int32 TranYear = Convert.ToInt32(paramList[5]);
                string TranPeriod = Convert.ToString(paramList[6]);
                return _RptCallSheetService.CallSheetFilterByCustomer(isFullInventoryChecked, CurrentlyInStock, strGroupRef, from, to, TranYear, TranPeriod);
            });
        }
        [HttpPost]
        public HttpResponseMessage CallSheetFilterByCustomerR(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetReportEntity>>(() =>
            {
                bool isFullInventoryChecked = Convert.ToBoolean(paramList[0]);
                bool CurrentlyInStock = Convert.ToBoolean(paramList[1]);
                string strGroupRef = Convert.ToString(paramList[2]);
                DateTime from = Convert.ToDateTime(paramList[3]);
                DateTime to = Convert.ToDateTime(paramList[4]);
                Int32 TranYear = Convert.ToInt32(paramList[5]);
                string TranPeriod = Convert.ToString(paramList[6]);
                return _RptCallSheetService.CallSheetFilterByCustomerR(isFullInventoryChecked, CurrentlyInStock, strGroupRef, from, to, TranYear, TranPeriod);
            });
        }
        [HttpPost]
        public HttpResponseMessage CallSheetFilterByDept(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetReportEntity>>(() =>
            {
                bool isFullInventoryChecked = Convert.ToBoolean(paramList[0]);
                bool CurrentlyInStock = Convert.ToBoolean(paramList[1]);

                DateTime from = Convert.ToDateTime(paramList[2]);
                DateTime to = Convert.ToDateTime(paramList[3]);
                Int32 TranYear = Convert.ToInt32(paramList[4]);
                string TranPeriod = Convert.ToString(paramList[5]);
                return _RptCallSheetService.CallSheetFilterByDept(isFullInventoryChecked, CurrentlyInStock, from, to, TranYear, TranPeriod);
            });
        }
        [HttpPost]
        public HttpResponseMessage CallSheetFilterByDeptR(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetReportEntity>>(() =>
            {
                bool isFullInventoryChecked = Convert.ToBoolean(paramList[0]);
                bool CurrentlyInStock = Convert.ToBoolean(paramList[1]);
                DateTime from = Convert.ToDateTime(paramList[2]);
                DateTime to = Convert.ToDateTime(paramList[3]);
                Int32 TranYear = Convert.ToInt32(paramList[4]);
                string TranPeriod = Convert.ToString(paramList[5]);
                return _RptCallSheetService.CallSheetFilterByDeptR(isFullInventoryChecked, CurrentlyInStock, from, to, TranYear, TranPeriod);
            });
        }
        [HttpPost]
        public HttpResponseMessage CallSheetFilterBySalesPersons(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetReportEntity>>(() =>
            {
                bool isFullInventoryChecked = Convert.ToBoolean(paramList[0]);
                bool CurrentlyInStock = Convert.ToBoolean(paramList[1]);

                string strGroupRef = Convert.ToString(paramList[2]);
                DateTime from = Convert.ToDateTime(paramList[3]);
                DateTime to = Convert.ToDateTime(paramList[4]);
                Int32 TranYear = Convert.ToInt32(paramList[5]);
                string TranPeriod = Convert.ToString(paramList[6]);
                return _RptCallSheetService.CallSheetFilterBySalesPersons(isFullInventoryChecked, CurrentlyInStock, strGroupRef, from, to, TranYear, TranPeriod);
            });
        }
        [HttpPost]
        public HttpResponseMessage CallSheetFilterBySalesPersonsR(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptCallSheetReportEntity>>(() =>
            {
                bool isFullInventoryChecked = Convert.ToBoolean(paramList[0]);
                bool CurrentlyInStock = Convert.ToBoolean(paramList[1]);
                string strGroupRef = Convert.ToString(paramList[2]);
                DateTime from = Convert.ToDateTime(paramList[3]);
                DateTime to = Convert.ToDateTime(paramList[4]);
                Int32 TranYear = Convert.ToInt32(paramList[5]);
                string TranPeriod = Convert.ToString(paramList[6]);
                return _RptCallSheetService.CallSheetFilterBySalesPersonsR(isFullInventoryChecked, CurrentlyInStock, strGroupRef, from, to, TranYear, TranPeriod);
            });

        }
        
    }
}
