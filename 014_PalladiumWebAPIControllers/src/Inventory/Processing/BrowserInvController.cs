/*
 * Exposes the inventory browser's read operations over HTTP GET by forwarding each request to one
 * BrowserInvService instance. Every action follows the same path: parameters bound from the
 * request go unchanged into a lambda, the lambda calls a service method of the same or a similar
 * name, and the inherited HandleException helper turns that delegate's result into the
 * HttpResponseMessage sent back. The controller keeps no state besides the service reference and
 * does no validation or conversion of its own, so its actions can be called in any order.
 */
using Palladium.BusinessService.Inventory;
using Palladium.BusinessService.Inventory.Reports;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Windows.Forms;

namespace Palladium.WebAPI.Controllers.Inventory.Processing
{
    /// <summary>
    /// The base class is written in full because both Palladium.WebAPI.Controllers.Common and
    /// System.Web.Http are imported and each offers a type named ApiController; HandleException
    /// comes from this project base, not from the framework class.
    /// </summary>
    public class BrowserInvController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Set once per controller instance and never reassigned; ASP.NET Web API builds a new
        /// controller for each request, so each request also gets its own service object.
        /// </summary>
        private readonly BrowserInvService _browserInvService;

        /// <summary>
        /// The service is constructed here rather than passed in, so substituting it, for example
        /// in tests, means editing this constructor.
        /// </summary>
        public BrowserInvController()
        {
            _browserInvService = new BrowserInvService();
        }

        #region Get Method

        /// <summary>
        /// The type argument given to HandleException must stay assignable from what the service
        /// method returns, here a sequence of PriceListInfoEntity; if the service's return type
        /// changes, this argument has to change with it or the lambda no longer compiles.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPriceListInfo(string id)
        {
            return HandleException<IEnumerable<PriceListInfoEntity>>(() =>
            {
                return _browserInvService.GetPriceListInfo(id);
            });
        }
        /// <summary>
        /// Web API binds simple parameters such as id and id1 by name, usually from the query
        /// string, so renaming either changes the key clients must send; both values reach the
        /// service in declared order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetLocationDataForBrowserInv(string id, string id1)
        {
            return HandleException<IEnumerable<InvLocationTabCustomEntity>>(() =>
            {
                return _browserInvService.GetLocationDataForBrowserInv(id, id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetUOMInfoForBrowserInv(string partNumber)
        {
            return HandleException<IEnumerable<UOMEntity>>(() =>
            {
                return _browserInvService.GetUOMInfoForBrowserInv(partNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage InvBinForLocationEntity(string partNumber)
        {
            return HandleException<IEnumerable<InvBinForLocationEntity>>(() =>
            {
                return _browserInvService.InvBinForLocationEntity(partNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage InvBranchTransferOrders(string partNumber)
        {
            return HandleException<IEnumerable<InvBranchTransferOrdersTab>>(() =>
            {
                return _browserInvService.InvBranchTransferOrders(partNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInvVendorData(string partNumber)
        {
            return HandleException<IEnumerable<InvVendorTabEntity>>(() =>
            {
                return _browserInvService.GetInvVendorData(partNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInvCustomerData(string partNumber)
        {
            return HandleException<IEnumerable<InvCustomerTabEntity>>(() =>
            {
                return _browserInvService.GetInvCustomerData(partNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInventoryUpsellsData(string partNumber)
        {
            return HandleException<IEnumerable<InvUpsellEntity>>(() =>
            {
                return _browserInvService.GetInventoryUpsellsData(partNumber);
            });
        }
        /// <summary>
        /// fromDate and toDate are bound as DateTime before the service is called, while
        /// partNumbers is forwarded as one string with no splitting here; compare GetInvActivity
        /// below, which takes its dates as strings.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetBrowserInvTrends(string partNumbers, DateTime fromDate, DateTime toDate)
        {
            return HandleException<IEnumerable<DisplayTrendsEntity>>(() =>
            {
                return _browserInvService.GetBrowserInvTrends(partNumbers, fromDate, toDate);
            });
        }
        /// <summary>
        /// startDate and endDate arrive as plain strings and are handed to the service unparsed, so
        /// any rule about their format lives there.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvActivity(string partNumbers, string startDate, string endDate)
        {
            return HandleException<IEnumerable<InvActivityEntity>>(() =>
            {
                return _browserInvService.GetInvActivity(partNumbers, startDate, endDate);
            });
        }
        /// <summary>
        /// Declares the same result type as GetInvActivity, a sequence of InvActivityEntity,
        /// although it takes a single part number and no date range.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvExtOpenQtyAndOpenValue(string partNumber)
        {
            return HandleException<IEnumerable<InvActivityEntity>>(() =>
            {
                return _browserInvService.GetInvExtOpenQtyAndOpenValue(partNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInvLotExt(string partNumber)
        {
            return HandleException<IEnumerable<InvLotExtEntity>>(() =>
            {
                return _browserInvService.GetInvLotExt(partNumber);
            });
        }
        /// <summary>
        /// The manufacturing actions differ by key: this one and the labour, machinery and overhead
        /// actions below take a numeric manBOMID, while GetManufacturingInfo takes a part number
        /// and returns one InvBOMManufacturingInfo object rather than a sequence.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetManInventory(long manBOMID)
        {
            return HandleException<IEnumerable<InvManInventoryEntity>>(() =>
            {
                return _browserInvService.GetManInventory(manBOMID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetManufacturingInfo(string partNumber)
        {
            return HandleException<InvBOMManufacturingInfo>(() =>
            {
                return _browserInvService.GetManufacturingInfo(partNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetManLabourInfo(long manBOMID)
        {
            return HandleException<IEnumerable<InvManLabourInfoEntity>>(() =>
            {
                return _browserInvService.GetManLabourInfo(manBOMID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetManMachineryInfo(long manBOMID)
        {
            return HandleException<IEnumerable<InvManMachineryInfoEntity>>(() =>
            {
                return _browserInvService.GetManMachineryInfo(manBOMID);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetManOverheadInfo(long manBOMID)
        {
            return HandleException<IEnumerable<InvManOverheadInfoEntity>>(() =>
            {
                return _browserInvService.GetManOverheadInfo(manBOMID);
            });
        }
        /// <summary>
        /// The response carries a single bool, so the client receives true or false rather than a
        /// list.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage IsDimensionExists(string partNumber)
        {
            return HandleException<bool>(() =>
            {
                return _browserInvService.IsDimensionExists(partNumber);
            });
        }
        /// <summary>
        /// fileNames is passed on as one string; any splitting into separate names happens in the
        /// service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvItemAttachmentListByPartNumber(string partNumber, string fileNames)
        {
            return HandleException<IEnumerable<InvFilesTabEntity>>(() =>
            {
                return _browserInvService.GetInvItemAttachmentListByPartNumber(partNumber, fileNames);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInternalRequisitionInfo(string partNumber)
        {
            return HandleException<IEnumerable<InvInternalRequisitionInfoEntity>>(() =>
            {
                return _browserInvService.GetInternalRequisitionInfo(partNumber);
            });
        }
        /// <summary>
        /// attachOn is bound as an int and forwarded together with the part number.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvFilesData(string partNumber, int attachOn)
        {
            return HandleException<IEnumerable<InvFilesTabEntity>>(() =>
            {
                return _browserInvService.GetInvFilesData(partNumber, attachOn);
            });
        }
        #endregion
        /// <summary>
        /// The actions from here on sit outside the Get Method region but are also GET-only and
        /// follow the same forward-to-service pattern; this one returns a single
        /// InvInfoCustomEntity instead of a sequence.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInfoDataForBrowserInv(string id)
        {
            return HandleException<InvInfoCustomEntity>(() =>
            {
                return _browserInvService.GetInfoDataForBrowserInv(id);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPricelistDataForPricelistTab(string id)
        {
            return HandleException<IEnumerable<InvPricelistTabCustomEntity>>(() =>
            {
                return _browserInvService.GetPricelistDataForPricelistTab(id);
            });
        }
        /// <summary>
        /// The sales quote, sales order, sales, purchase and purchase order actions, and
        /// GetBOMInfoForBrowserInv, all declare InvSalesQuoteTabCustomEntity as their element type,
        /// so a change to that entity alters every one of those responses.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSalesQuoteInfoForBrowserInv(string id, string id1)
        {
            return HandleException<IEnumerable<InvSalesQuoteTabCustomEntity>>(() =>
            {
                return _browserInvService.GetSalesQuoteInfoForBrowserInv(id, id1);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetSalesOrderInfoForBrowserInv(string id, string id1)
        {
            return HandleException<IEnumerable<InvSalesQuoteTabCustomEntity>>(() =>
            {
                return _browserInvService.GetSalesOrderInfoForBrowserInv(id, id1);
            });
        }
        /// <summary>
        /// id2 is the only DateTime among the numbered id parameters; it goes to the service after
        /// id and id1, in declared order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetStockAgeInfoForBrowserInv(string id, string id1, DateTime id2)
        {
            return HandleException<IEnumerable<InvStockAgeTabCustomEntity>>(() =>
            {
                return _browserInvService.GetStockAgeInfoForBrowserInv(id, id1, id2);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetSalesInfoForBrowserInv(string id, string id1)
        {
            return HandleException<IEnumerable<InvSalesQuoteTabCustomEntity>>(() =>
            {
                return _browserInvService.GetSalesInfoForBrowserInv(id, id1);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPurchaseInfoForBrowserInv(string id, string id1)
        {
            return HandleException<IEnumerable<InvSalesQuoteTabCustomEntity>>(() =>
            {
                return _browserInvService.GetPurchaseInfoForBrowserInv(id, id1);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPurchaseOrdersInfoForBrowserInv(string id, string id1)
        {
            return HandleException<IEnumerable<InvSalesQuoteTabCustomEntity>>(() =>
            {
                return _browserInvService.GetPurchaseOrdersInfoForBrowserInv(id, id1);
            });
        }
        /// <summary>
        /// The transaction, profit and targets actions each take a single id and return a sequence
        /// of their own tab entity.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetTransactionInfoForBrowserInv(string id)
        {
            return HandleException<IEnumerable<InvTransactionTabCustomEntity>>(() =>
            {
                return _browserInvService.GetTransactionInfoForBrowserInv(id);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetProfitInfoForBrowserInv(string id)
        {
            return HandleException<IEnumerable<InvProfitInfoTabCustomEntity>>(() =>
            {
                return _browserInvService.GetProfitInfoForBrowserInv(id);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetTargetsInfoForBrowserInv(string id)
        {
            return HandleException<IEnumerable<InvTargetsTabCustomEntity>>(() =>
            {
                return _browserInvService.GetTargetsInfoForBrowserInv(id);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetBOMInfoForBrowserInv(string id)
        {
            return HandleException<IEnumerable<InvSalesQuoteTabCustomEntity>>(() =>
            {
                return _browserInvService.GetBOMInfoForBrowserInv(id);
            });
        }
    }
}
