/*
 * Backs the order statements report with ten POST actions that unpack a positional ArrayList and
 * forward to one RptOrderStatementsService created in the constructor. One action enables the grid
 * from an order XML, one builds the statement grid from five mixed-type values, and the other
 * eight are variants of a customer-state-orders call. Four of those variants are generic and pass
 * their type argument T straight through. Opt5 reads nothing from its list.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using PC = Palladium.Common;
using PB = Palladium.Model;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.XtraPrinting;
using System.Dynamic;
using Palladium.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptOrderStatementsController : ApiController
    {
        RptOrderStatementsService _RptOrderStatementsService;
        public RptOrderStatementsController()
        {
            _RptOrderStatementsService = new RptOrderStatementsService();
        }
        /// <summary>
        /// Only the order XML at index 0 is read.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage OrderStatementsServiceGridEnable(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var XmlOrder = Convert.ToString(paramList[0]);


                // RptOrderStatementGridEntity is fixed as the service's type argument, unlike the
                // generic actions below, where the caller picks it.
                return _RptOrderStatementsService.OrderStatementsServiceGridEnable<RptOrderStatementGridEntity>(XmlOrder);

            });
        }
        [HttpPost]
        public HttpResponseMessage OrderStatementGrid(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Indexes 0 and 2 are read as Booleans and indexes 1 and 3 as strings, so a text
                // value such as "yes" in a Boolean slot throws FormatException.
                var XmlDoubDoc = Convert.ToBoolean(paramList[0]);
                var XmlOrder = Convert.ToString(paramList[1]);
                var XmlFilter = Convert.ToBoolean(paramList[2]);
                var states = Convert.ToString(paramList[3]);
                // A whole-number string parses directly, while a string such as "2.5" throws. A
                // non-integral number is rounded to the nearest even integer, so 2.5 becomes 2 and
                // 3.5 becomes 4.
                var orderPref = Convert.ToInt32(paramList[4]);


                return _RptOrderStatementsService.OrderStatementGrid(XmlDoubDoc, XmlOrder, XmlFilter, states, orderPref);

            });
        }
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Opt1 reads an int key and then a state string, while Opt2, Opt6, Opt7 and Opt8
                // read their key at index 0 as a string, so the key travels as different types.
                var unitPrimeKey = Convert.ToInt32(paramList[0]);
                var custState = Convert.ToString(paramList[1]);


                return _RptOrderStatementsService.OrderStatSPCustStateOrdersOpt1(unitPrimeKey, custState);

            });
        }
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrders(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var unitKey = Convert.ToInt32(paramList[0]);
                // includesLines is an int, not a flag, so 0, 1 or any other integer passes through
                // unchanged; index 3 is the zero-balance flag.
                var includesLines = Convert.ToInt32(paramList[1]);
                var custState = Convert.ToString(paramList[2]);
                var zeroBal = Convert.ToBoolean(paramList[3]);

                return _RptOrderStatementsService.OrderStatSPCustStateOrders(unitKey, includesLines, custState, zeroBal);

            });
        }
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt4(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var unitKey = Convert.ToInt32(paramList[0]);
                var custState = Convert.ToString(paramList[1]);


                return _RptOrderStatementsService.OrderStatSPCustStateOrdersOpt4(unitKey, custState);

            });
        }
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt5(ArrayList paramList)
        {
            return HandleException(() =>
            {


                // The list is accepted but never read, so an empty or null list still reaches this
                // service call.
                return _RptOrderStatementsService.OrderStatSPCustStateOrdersOpt5();

            });
        }
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt2<T>(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // T is unconstrained here and is handed to the service as is; Opt7, Opt8 and Opt6
                // follow the same pattern.
                var unitKey = Convert.ToString(paramList[0]);


                return _RptOrderStatementsService.OrderStatSPCustStateOrdersOpt2<T>(unitKey);

            });
        }
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt7<T>(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var unitKey = Convert.ToString(paramList[0]);


                return _RptOrderStatementsService.OrderStatSPCustStateOrdersOpt7<T>(unitKey);

            });
        }
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt8<T>(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var unitKey = Convert.ToString(paramList[0]);


                return _RptOrderStatementsService.OrderStatSPCustStateOrdersOpt8<T>(unitKey);

            });
        }
        [HttpPost]
        public HttpResponseMessage OrderStatSPCustStateOrdersOpt6<T>(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var unitKey = Convert.ToString(paramList[0]);


                return _RptOrderStatementsService.OrderStatSPCustStateOrdersOpt6<T>(unitKey);

            });
        }
    }
}
