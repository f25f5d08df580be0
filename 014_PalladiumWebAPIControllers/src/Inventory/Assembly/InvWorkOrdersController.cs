/*
 * Work order endpoints: GET actions forward simple query values to one InvWorkOrdersService, and
 * two POST actions unpack an ArrayList by fixed index. InsertUpdateInvWorkOrder is the write path.
 * It rebuilds the work order lines and BOM rows from JSON text, then passes sixteen values,
 * including a prefix, a counter and a document number, to the service in the order they were read.
 * Every action runs its service call inside a HandleException lambda. The controller holds no
 * state beyond the service reference and imposes no order between calls.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Assembly
{
    public class InvWorkOrdersController : ApiController
    {
        /// <summary>
        /// Set once in the constructor. This is the only state the actions share.
        /// </summary>
        private InvWorkOrdersService _invWorkOrdersService;

        public InvWorkOrdersController()
        {
            // Each controller instance gets a new service object, as in the other assembly
            // controllers.
            _invWorkOrdersService = new InvWorkOrdersService();
        }

        #region HttpGet

        /// <summary>
        /// GetSOUnavailable
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetSOUnavailable()
        {
            return HandleException(() =>
            {
                // Takes no input, so the result depends entirely on the service.
                return _invWorkOrdersService.GetSOUnavailable();
            });
        }

        /// <summary>
        /// GetBOMNotes
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBOMNotes(string number)
        {
            return HandleException(() =>
            {
                // number is forwarded unchanged. GetBOMNotesByPartNumber below reaches a related
                // service method with a part number instead.
                return _invWorkOrdersService.GetBOMNotes(number);
            });
        }

        /// <summary>
        /// GetMaxIWONumber
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetMaxIWONumber()
        {
            return HandleException(() =>
            {
                // The controller neither computes nor reserves the number. It only relays the
                // service result.
                return _invWorkOrdersService.GetMaxIWONumber();
            });
        }


        /// <summary>
        /// GetUserDataForWorkOrder
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetUserDataForWorkOrder(string docNumber)
        {
            return HandleException(() =>
            {
                return _invWorkOrdersService.GetUserDataForWorkOrder(docNumber);
            });
        }

        /// <summary>
        ///  GetWorkOrderDetails
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetWorkOrderDetails(string docNumber)
        {
            return HandleException(() =>
            {
                // One of several GET actions keyed on docNumber. None of them checks the value
                // before the service call.
                return _invWorkOrdersService.GetWorkOrderDetails(docNumber);
            });
        }

        /// <summary>
        ///  GetWOListDetails
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetWOListDetails(string docNumber)
        {
            return HandleException(() =>
            {
                return _invWorkOrdersService.GetWOListDetails(docNumber);
            });
        }

        /// <summary>
        /// GetWOComponentList
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetWOComponentList(string docNumber)
        {
            return HandleException(() =>
            {
                return _invWorkOrdersService.GetWOComponentList(docNumber);
            });
        }

        /// <summary>
        /// GetComponentList
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetComponentList(string number)
        {
            return HandleException(() =>
            {
                // number is passed through as text, as in GetBOMQty and GetBOMNotes.
                return _invWorkOrdersService.GetComponentList(number);
            });
        }

        /// <summary>
        /// GetBOMQty
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBOMQty(string number)
        {
            return HandleException(() =>
            {
                return _invWorkOrdersService.GetBOMQty(number);
            });
        }

        /// <summary>
        ///  GetWorkOrderDetailsForProductionJob
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetWorkOrderDetailsForProductionJob(string docNumber)
        {
            return HandleException(() =>
            {
                // Takes the same docNumber key as GetComponentDetailsForProductionJob below, so
                // the two calls can be made for one document.
                return _invWorkOrdersService.GetWorkOrderDetailsForProductionJob(docNumber);
            });
        }

        /// <summary>
        /// GetComponentDetailsForProductionJob
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetComponentDetailsForProductionJob(string docNumber)
        {
            return HandleException(() =>
            {
                return _invWorkOrdersService.GetComponentDetailsForProductionJob(docNumber);
            });
        }

        /// <summary>
        /// GetNextDocNumbersPurchases
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetNextDocNumbersPurchases()
        {
            return HandleException(() =>
            {
                // Takes no input. The service decides which document numbers come back.
                return _invWorkOrdersService.GetNextDocNumbersPurchases();
            });
        }

        /// <summary>
        /// GetWarehouseDetails
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetWarehouseDetails(string partNumber,string location)
        {
            return HandleException(() =>
            {
                // Both partNumber and location are passed straight through. Neither is checked
                // here.
                return _invWorkOrdersService.GetWarehouseDetails(partNumber, location);
            });
        }

        /// <summary>
        /// FillWorkOrderData
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="locationCriteria"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage FillWorkOrderData(string docNumber, string locationCriteria)
        {
            return HandleException(() =>
            {
                // locationCriteria is forwarded as text. How it narrows the data is decided by the
                // service.
                return _invWorkOrdersService.FillWorkOrderData(docNumber, locationCriteria);
            });
        }

        /// <summary>
        /// GetBOMNotesByPartNumber
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBOMNotesByPartNumber(string partNumber)
        {
            return HandleException(() =>
            {
                return _invWorkOrdersService.GetBOMNotesByPartNumber(partNumber);
            });
        }

        /// <summary>
        /// GetCustNameByOrderDoc
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustNameByOrderDoc(string docNumber)
        {
            return HandleException(() =>
            {
                return _invWorkOrdersService.GetCustNameByOrderDoc(docNumber);
            });
        }
        /// <summary>
        /// GetMinMaxWODocID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetMinMaxWODocID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The same docNumber and isPrev pair as GetMinMaxProdNumber in the production job
                // controller, but sent as a POST list. isPrev follows Convert.ToBoolean's rules,
                // so a null entry gives false.
                string docNumber = Convert.ToString(paramList[0]);
                bool isPrev = Convert.ToBoolean(paramList[1]);
                return _invWorkOrdersService.GetMinMaxWODocID(docNumber,isPrev);
            });
        }

        /// <summary>
        /// InsertUpdateInvWorkOrder
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertUpdateInvWorkOrder(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Indices 0 to 15 are read in the order of the service's parameters. A missing
                // entry throws ArgumentOutOfRangeException inside the wrapper.
                bool isNewRecord = Convert.ToBoolean(paramList[0]);
                string workOrderNumber = Convert.ToString(paramList[1]);
                // The four dates at indices 2 to 5 are each parsed with the server's current
                // culture. A null entry becomes DateTime.MinValue rather than failing.
                DateTime dueDate = Convert.ToDateTime(paramList[2]);
                DateTime startDate = Convert.ToDateTime(paramList[3]);
                DateTime invoiceDate = Convert.ToDateTime(paramList[4]);
                DateTime closeDate = Convert.ToDateTime(paramList[5]);
                string workCentreCode = Convert.ToString(paramList[6]);
                string status = Convert.ToString(paramList[7]);
                string qtyUOM = Convert.ToString(paramList[8]);
                bool isCompleted = Convert.ToBoolean(paramList[9]);
                // Index 10 is JSON text for the work order lines and index 11 is JSON text for the
                // BOM rows. Both are parsed into ObservableCollection instances, and malformed
                // JSON throws inside the wrapper.
                ObservableCollection < WorkOrderEntity > lstWorkOrder = JsonConvert.DeserializeObject<ObservableCollection<WorkOrderEntity>>(Convert.ToString(paramList[10]));
                ObservableCollection<InvBOMEntity> obsBOMCollection = JsonConvert.DeserializeObject<ObservableCollection<InvBOMEntity>>(Convert.ToString(paramList[11]));
                string workOrderPrefix = Convert.ToString(paramList[12]);
                // lastAssignedCounter and docNumber are 64-bit values. Convert.ToInt64 maps null
                // to 0, turns the text "42" into 42, and throws OverflowException for values
                // beyond the Int64 range.
                long lastAssignedCounter = Convert.ToInt64(paramList[13]);
                long docNumber = Convert.ToInt64(paramList[14]);
                string docType = Convert.ToString(paramList[15]);
                // Values are passed in the order they were read, so the client's index layout and
                // the service's parameter list must change together.
                return _invWorkOrdersService.InsertUpdateInvWorkOrder(isNewRecord,workOrderNumber,dueDate,startDate,
                    invoiceDate,closeDate,workCentreCode,status,qtyUOM,isCompleted,lstWorkOrder,obsBOMCollection,
                    workOrderPrefix,lastAssignedCounter,docNumber,docType);
            });
        }
        #endregion
    }


}
