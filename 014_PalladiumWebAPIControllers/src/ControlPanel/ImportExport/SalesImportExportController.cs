/*
 * Exposes sales import and export operations, each a thin action that unpacks its input and calls
 * one SalesImportExportService held by the controller. Reads cover recurring-invoice fields,
 * invoice and order templates, lookup lists and counts; writes import recurring invoices, lay-bys
 * and sales orders. Many actions accept a positional ArrayList whose element order and runtime
 * types must match what the action reads. Parallel overloads take bound entities instead. Every
 * service call runs inside HandleException, so cast and conversion failures raised while unpacking
 * also happen inside that wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using NorreLio.Obberen.Common.Tax;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class SalesImportExportController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private Fields

        /// <summary>
        /// Created in the constructor and used by every action of this controller instance.
        /// </summary>
        private readonly SalesImportExportService _salesImportExportService;

        #endregion

        /// <summary>
        /// Constructor
        /// Routes API call requests to SalesImportExportController BL Service for SalesImportExport
        /// </summary>
        public SalesImportExportController()
        {
            _salesImportExportService = new SalesImportExportService();
        }

        #region InvoiceRecurring

        /// <summary>
        /// Takes no input and returns the service result directly. Its Get prefix makes it a GET
        /// action under Web API's naming convention.
        /// </summary>
        public HttpResponseMessage GetFieldRecDoc13()
        {
            return this.HandleException(() => { return _salesImportExportService.GetFieldRecDoc13(); });
        }

        public HttpResponseMessage GetFieldRecDoc14()
        {
            return this.HandleException(() => { return _salesImportExportService.GetFieldRecDoc14(); });
        }


        public HttpResponseMessage GetInvoiceRecurring()
        {
            return HandleException(() => _salesImportExportService.GetInvoiceRecurring());
        }

        // GET /api/SalesImportExport/GetVolumetricWeightAndMass/
        [HttpGet]
        public HttpResponseMessage GetVolumetricWeightAndMass()
        {
            return HandleException(() => _salesImportExportService.GetVolumetricWeightAndMass());
        }

        /// <summary>
        /// Both values bind from the query string and are forwarded in the order part number, then
        /// location.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDefaultBinCode(string PartNumber, string Location)
        {
            return HandleException(() => _salesImportExportService.GetDefaultBinCode(PartNumber, Location));
        }

        /// <summary>
        /// The explicit HttpGet gives the same verb as the Get prefix would. partNumber binds from
        /// the query string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSerialLotTypeImportExport(string partNumber)
        {
            return HandleException(() => _salesImportExportService.GetSerialLotTypeImportExport(partNumber));
        }

        

        [HttpPost]
        public HttpResponseMessage GetOrderDocData(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // The catch only rethrows, so any failure while unpacking or in the service still
                // reaches HandleException.
                try
                {
                    // Order: session date, search-from date, file path, SO flag, format.
                    // Convert.ToDateTime accepts a DateTime value or parseable text, and a null
                    // element yields DateTime.MinValue.
                    DateTime sessionDate = Convert.ToDateTime(paramList[0]);
                    DateTime dtSearchFromDate = Convert.ToDateTime(paramList[1]);
                    string userPathFile = (string)paramList[2];
                    // Unlike an unboxing cast, Convert.ToBoolean also accepts the text "true" or
                    // "false".
                    bool isSOGameCH = Convert.ToBoolean(paramList[3]);
                    // Convert.ToByte limits the format to 0..255, so 3 passes but 300 throws
                    // OverflowException.
                    byte selectedFormat = Convert.ToByte(paramList[4]);
                    return _salesImportExportService.GetOrderDocData(sessionDate, dtSearchFromDate, userPathFile, isSOGameCH, selectedFormat);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            });
        }

       

        [HttpPost]
        public HttpResponseMessage GetCmbInvoicesStandardTemplate(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                try
                {
                    // Element 0 is the date named tomorrow and element 1 the session date.
                    // Swapping them in the request silently swaps the arguments passed to the
                    // service.
                    DateTime tomorrow = Convert.ToDateTime(paramList[0]);
                    DateTime sessionDate = Convert.ToDateTime(paramList[1]);
                    return _salesImportExportService.GetCmbInvoicesStandardTemplate(tomorrow, sessionDate);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            });
        }

        
        [HttpPost]
        public HttpResponseMessage GetInvoicesStandardTemplate(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                try
                {
                    // Same two-date order as the combined template above, for the standard invoice
                    // template.
                    DateTime tomorrow = Convert.ToDateTime(paramList[0]);
                    DateTime sessionDate = Convert.ToDateTime(paramList[1]);
                    return _salesImportExportService.GetInvoicesStandardTemplate(tomorrow, sessionDate);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            });
        }

        [HttpPost]
        public HttpResponseMessage ImportInvoiceRecurring(ArrayList paramList)
        {
            return HandleException(() => 
            {
                try
                {
                    // The cast needs element 0 to be a JSON object: an array there throws
                    // InvalidCastException. The list overload of this action further down binds a
                    // collection directly instead.
                    var invoiceRe = ((JObject)paramList[0]).ToObject<SalesREEntity>();
                    return _salesImportExportService.ImportInvoiceRecurring(invoiceRe);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            });
        }

        [HttpPost]
        public HttpResponseMessage ImportLayBysStandard(ArrayList paramList)
        {
            return HandleException(() =>
            {
                try
                {
                    // Order: a JSON array of orders, the lay-by number, then the user name. Both
                    // strings are cast, so a number in either slot throws.
                    var SOStandardList = JArray.Parse(paramList[0].ToString()).ToObject<ObservableCollection<OrderDocEntity>>();
                    var userLBNumber = (string)paramList[1];
                    var userName = (string)paramList[2]; 
                    return _salesImportExportService.ImportLayBysStandard(SOStandardList,  userLBNumber, userName);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            });
        }

        // POST /api/SalesImportExport/ImportLayBysStandard/
        [HttpPost]
        public HttpResponseMessage ImportLayBysStandard(OrderDocEntity salesRE, string userLBNumber, string userName, bool isInsert)
        {
            return HandleException(() =>
            {
                try
                {
                    // Single-order form. The isInsert flag is forwarded untouched to the matching
                    // service overload.
                    return _salesImportExportService.ImportLayBysStandard( salesRE, userLBNumber, userName,isInsert);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            });
        }

        // POST /api/SalesImportExport/ImportSalesOrderStandard/
        [HttpPost]
        public HttpResponseMessage ImportSalesOrderStandard(ObservableCollection<OrderDocEntity> SOStandardList, OrderDocEntity salesRE, string userSONumber, string userName, clTaxCodes TaxCodes, string strSalesType, bool isInsert)
        {
            return HandleException(() =>
            {
                try
                {
                    // This form takes the orders list and a single salesRE together. The ArrayList
                    // overload of the same name passes no salesRE and no isInsert.
                    return _salesImportExportService.ImportSalesOrderStandard(SOStandardList, salesRE, userSONumber, userName, TaxCodes, strSalesType, isInsert);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            });
        }
        [HttpPost]
        public HttpResponseMessage GetSerialLotInvoicesStandardTemplate(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                try
                {
                    // Same tomorrow-then-session-date order, for the serial and lot invoice
                    // template.
                    DateTime tomorrow = Convert.ToDateTime(paramList[0]);
                    DateTime sessionDate = Convert.ToDateTime(paramList[1]); 
                    return _salesImportExportService.GetSerialLotInvoicesStandardTemplate(tomorrow, sessionDate);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            });
        }

        #endregion

        // GET /api/SalesImportExport/GetStandardSP/
        public HttpResponseMessage GetStandardSP(ArrayList paramList)
        {
            return HandleException(() => 
            {
                // Order: part number, then customer code. Both elements are cast, so they must
                // already be strings or null.
                var PartNumber = (string)paramList[0];
                var CustCode = (string)paramList[1];
                return _salesImportExportService.GetStandardSP(PartNumber, CustCode);
            });
        }

        /// <summary>
        /// Like the other GetAll actions below, this takes no input and returns the service's full
        /// result set.
        /// </summary>
        public HttpResponseMessage GetAllCustomer()
        {
            return HandleException(()=>_salesImportExportService.GetAllCustomer());
        }

        public HttpResponseMessage GetAllTenderType()
        {
            return HandleException(()=>_salesImportExportService.GetAllTenderType());
        }

        public HttpResponseMessage GetAllInventory()
        {
            return HandleException(()=>_salesImportExportService.GetAllInventory());
        }

        public HttpResponseMessage GetAllInvLocation()
        {
            return HandleException(()=>_salesImportExportService.GetAllInvLocation());
        }

        public HttpResponseMessage GetAllTaxCodes()
        {
            return HandleException(()=>_salesImportExportService.GetAllTaxCodes());
        }

        public HttpResponseMessage GetAllSalesPerson()
        {
            return HandleException(()=>_salesImportExportService.GetAllSalesPerson());
        }

        

        [HttpPost]
        public HttpResponseMessage GetInvoiceData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Order: tomorrow, session date, file path. Only the dates are converted, and the
                // path must already be a string.
                var tomorrow = Convert.ToDateTime(paramList[0]);
                var sessionDate = Convert.ToDateTime(paramList[1]);
                var userPathFile = (string)paramList[2];
                return _salesImportExportService.GetInvoiceData(tomorrow,sessionDate, userPathFile);
            });
        }

        /// <summary>
        /// Collection overload that binds the body list directly, with no positional unpacking.
        /// </summary>
        public HttpResponseMessage ImportInvoiceRecurring(ObservableCollection<SalesREEntity> invoiceREList)
        {
            return HandleException(() => _salesImportExportService.ImportInvoiceRecurring(invoiceREList));
        }

        public HttpResponseMessage ImportSalesOrderStandard(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Order: orders array, SO number, user name, tax codes object, sales type. Element
                // 3 must be a JSON object for the JObject cast.
                var SOStandardList = JArray.Parse(paramList[0].ToString()).ToObject<ObservableCollection<OrderDocEntity>>();
                var userSONumber = (string)paramList[1];
                var userName = (string) paramList[2];
                var TaxCodes = ((JObject)paramList[3]).ToObject<clTaxCodes>();
                var strSalesType = (string)paramList[4];
                return _salesImportExportService.ImportSalesOrderStandard(SOStandardList, userSONumber, userName, TaxCodes, strSalesType);
            });
        }




        /// <summary>
        /// Returns a customer count for Global POS
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetSalesImportExportCustomerCount(string id)
        {
            // The explicit HttpPost overrides the Get prefix convention, so despite its name this
            // action answers POST only.
            return HandleException(() => _salesImportExportService.GetSalesImportExportCustomerCount(id));
        }
        /// <summary>
        /// Returns a partnumber count for Global POS
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetSalesImportExportPartNumber(string id)
        {
            // This has no attribute, so its Get prefix makes it a GET action; id is forwarded
            // unchanged.
            return HandleException(() => _salesImportExportService.GetSalesImportExportPartNumber(id));
        }

        /// <summary>
        /// Returns an Order List for Global POS
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetOrderInfo(string id, string id1)
        {
            // id and id1 are forwarded in that order, so the client's parameter names set which
            // value goes where.
            return HandleException(() => _salesImportExportService.GetOrderInfo(id, id1));
        }
        /// <summary>
        /// Returns a Item List for Global POS
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetItemInfo(string id, string id1)
        {
            return HandleException(() => _salesImportExportService.GetItemInfo(id, id1));
        }

        /// <summary>
        /// Returns a Location List for Global POS
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetStoreInfo(string id)
        {
            return HandleException(() => _salesImportExportService.GetStoreInfo(id));
        }

        /// <summary>
        /// Returns a Item List for Global POS
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetItemInfoSoGame(string id, string id1)
        {
            // Same two-id shape as GetItemInfo, but routed to the service's separate SoGame
            // lookup.
            return HandleException(() => _salesImportExportService.GetItemInfoSoGame(id, id1));
        }
    }
}
