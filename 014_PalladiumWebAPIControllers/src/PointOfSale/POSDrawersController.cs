/*
 * Serves drawer administration and drawer session endpoints for the point of sale, covering drawer
 * setup, assignment to users and terminals, offline sync status, cash-out and closing. Every
 * action is a one-line hand-off to a POSDrawersService built in the constructor. The arguments are
 * passed on unchanged, and the call is wrapped in the inherited HandleException, whose
 * HttpResponseMessage becomes the response. The controller holds no data of its own and enforces
 * no order between calls and no checks on drawer names, ids or paging values.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.PointOfSale;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;


namespace Palladium.WebAPI.Controllers.PointOfSale
{
    public class POSDrawersController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and readonly, so every action of one instance talks to
        /// the same service object.
        /// </summary>
        private readonly POSDrawersService _pOSDrawersService;
        public POSDrawersController()
        {
            _pOSDrawersService = new POSDrawersService();
        }
        [HttpGet]
        public HttpResponseMessage GetPOSDrawers()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrawers();
            });
        }
        /// <summary>
        /// The status helper is a complex type, so Web API reads it from the request body. A
        /// missing body leaves the parameter null, and that null is passed to the service
        /// unchecked.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdatePOSDrsStatusAndTerminal(POSDrsStatusHelperEnity pOSDrsStatusHelperEnity)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.UpdatePOSDrsStatusAndTerminal(pOSDrsStatusHelperEnity);
            });
        }       
        [HttpGet]
        public HttpResponseMessage GetPOSDrsTerminalIds()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrsTerminalIds();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPOSDrsProfileItems()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrsProfileItems();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPOSDrTerminalIds()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrTerminalIds();
            });
        }
        /// <summary>
        /// drawerName is bound from the query string; this action and the other name-keyed lookups
        /// below pass the name on without trimming or changing its case.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPOSDrsAssignAllocation(string drawerName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrsAssignAllocation(drawerName);
            });
        }
        /// <summary>
        /// centerId is bound from the URI as a Guid, so the service receives a parsed Guid rather
        /// than the raw text.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetProfitCentersByCenterId(Guid centerId)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetProfitCentersByCenterId(centerId);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPOSDrawerDataCount()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrawerDataCount();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetSalesPersonDepartment()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetSalesPersonDepartment();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetAllTenderTypesName()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetAllTenderTypesName();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetAllDepartments()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetAllDepartments();
            });
        }
        /// <summary>
        /// This has the same signature as GetAllDrawerGroups on the drawer groups controller, but
        /// here the request is served by POSDrawersService.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAllDrawerGroups(string userName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetAllDrawerGroups(userName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPOSDrsLocations(string userName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrsLocations(userName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPOSDrByDrName(string drName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrByDrName(drName);
            });
        }
        /// <summary>
        /// The drawer entity is read from the body. SavePOSDrawerData and UpdatePOSDrawerData take
        /// the same POSDrawerEntity type and differ only in which service method receives it.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SavePOSDrawerData(POSDrawerEntity pOSDrHelper)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.SavePOSDrawerData(pOSDrHelper);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPEDIdByTenderType(string tenderType)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPEDIdByTenderType(tenderType);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPOSDrTenderTypesByDrawerName(string drawerName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrTenderTypesByDrawerName(drawerName);
            });
        }
        [HttpPost]
        public HttpResponseMessage UpdatePOSDrawerData(POSDrawerEntity pOSDrHelper)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.UpdatePOSDrawerData(pOSDrHelper);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPOSAssignUsers(string drawerName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSAssignUsers(drawerName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetTerminalIds()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetTerminalIds();
            });
        }
        /// <summary>
        /// Both names are bound from the query string and passed on in the order tender name, then
        /// drawer name.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCashDropForTenderType(string cashTenderName, string drawerName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetCashDropForTenderType(cashTenderName, drawerName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetTenderTypes()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetTenderTypes();
            });
        }
        /// <summary>
        /// The paging values are not checked here, so zero or negative numbers reach the service
        /// exactly as given.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAllPOSDrawerData(int pageNumber ,int pageSize)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetAllPOSDrawerData(pageNumber ,pageSize );
            });
        }
        /// <summary>
        /// drawerHelper arrives as text from the query string and is passed on unparsed.
        /// drawerActionType is forwarded as the raw integer and is not interpreted in this
        /// controller.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveOfflineDrawerData(string drawerHelper, int drawerActionType)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.SaveOfflineDrawerData(drawerHelper, drawerActionType);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPOSDrawersForStats(string drawerName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrawersForStats(drawerName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetAccountDesc(string accountNumber)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetAccountDesc(accountNumber);
            });
        }
        /// <summary>
        /// The assignment helper is a complex type and is therefore taken from the request body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SavePOSDrawerAssign(POSDrawerAssignHelper pOSDrawerAssignHelper)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.SavePOSDrawerAssign(pOSDrawerAssignHelper);
            });
        }
        /// <summary>
        /// Although this is a POST, drawerName is a simple type, so it is bound from the URI and
        /// not from the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeletePOSDrawer(string drawerName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.DeletePOSDrawer(drawerName);
            });
        }
        [HttpPost]
        public HttpResponseMessage UnassignDrawer(string drawerName, string userName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.UnassignDrawer(drawerName, userName);
            });
        }
        /// <summary>
        /// All three arguments are simple types taken from the URI, so a caller must put them in
        /// the query string even though this is a POST.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateOfflineDrawersDTSyncStatus(int status , int id,string errorMessage)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.UpdateOfflineDrawersDTSyncStatus(status, id, errorMessage);
            });
        }
        /// <summary>
        /// All seven simple-typed arguments are bound from the URI and passed on in the order the
        /// service method takes them. requiredAdminAction binds from text such as true or false.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateOfflineDrawersDTSyncError(int Id, string syncError, int syncErrorCode, string syncDrawerName, int syncErrorType, bool requiredAdminAction, string displayErrorMessage)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.UpdateOfflineDrawersDTSyncError(Id, syncError, syncErrorCode, syncDrawerName, syncErrorType, requiredAdminAction, displayErrorMessage);
            });
        }
        /// <summary>
        /// CashOutDrawer and CloseDrawer both act on a drawer, but this one takes only a name from
        /// the URI, while CloseDrawer receives a full helper entity in the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage CashOutDrawer(string drawerName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.CashOutDrawer(drawerName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPOSDrsSplitPmtData(string drawerName)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetPOSDrsSplitPmtData(drawerName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetAllDepositSlipsD()
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.GetAllDepositSlipsD();
            });
        }
        /// <summary>
        /// The close-drawer helper entity is bound from the request body as a complex type and
        /// passed on without checks, so a missing body reaches the service as null.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage CloseDrawer(POSCloseDrawerHelperEntity pOSCloseDrawerHelperEntity)
        {
            return HandleException(() =>
            {
                return _pOSDrawersService.CloseDrawer(pOSCloseDrawerHelperEntity);
            });
        }
    }
}
