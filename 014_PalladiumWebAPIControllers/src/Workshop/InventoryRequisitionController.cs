/*
 * Workshop inventory-requisition lookups and WIP processing, each exposed as a thin action over
 * one InventoryRequisitionService. Every action runs its single service call inside a lambda given
 * to the inherited HandleException and returns whatever that call produced. The content of each
 * response therefore follows the service method's return type: a list, a single entity, a string
 * or a long. Two lookups have both a GET form taking the key directly and a POST form taking it as
 * element 0 of an ArrayList, and both forms reach the same service method. Apart from the service
 * instance, no state is kept between calls.
 */
using Palladium.BusinessService;
using Palladium.Common;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http;

using Palladium.Entities.Inventory;
using Palladium.Entities.CommonEntity;



using System.Linq;

using Palladium.BusinessService.Workshop;
using Palladium.Entities.Workshop;



using System.Net.Http;
namespace Palladium.WebAPI.Controllers.Workshop
{
    public class InventoryRequisitionController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region 4 Inventory Requisition from Project

        /// <summary>
        /// Assigned once in the constructor, so each controller instance works with its own service
        /// object.
        /// </summary>
        private readonly InventoryRequisitionService _inventoryRequisitionService;
        public InventoryRequisitionController()
        {
            _inventoryRequisitionService = new InventoryRequisitionService();




        }
        [HttpGet]
        public HttpResponseMessage GetJobNumbersForRequisition()
        {
            return HandleException(() =>
            {
                // Takes no filter. The POST GetJobNumbersForRequisitionList below narrows the job
                // numbers using the advanced-search picker criteria instead.
                IEnumerable<ProcessDocEntity> ProcessDocData = _inventoryRequisitionService.GetJobNumbersForRequisition();
               
                return ProcessDocData;

            });
        }

        [HttpGet]
        public HttpResponseMessage GetLatestIRnumberByProcessJob(string DocNumber)
        {
            return HandleException(() =>
            {
                // DocNumber is forwarded unchanged and yields a single WorkshopWIPEntity rather
                // than a list.
                WorkshopWIPEntity LatestRequisitionData = _inventoryRequisitionService.GetLatestIRnumberByProcessJob(DocNumber);
                return LatestRequisitionData;

            });
        }


        [HttpPost]
        public HttpResponseMessage GetJobNumbersForRequisitionList(WorkshopAdvSearchPickerEntity workshopAdvSearchPickerEntity)
        {
            return HandleException(() =>
            {
                IEnumerable<ProcessDocEntity> ProcessDocData = _inventoryRequisitionService.GetJobNumbersForRequisitionList(workshopAdvSearchPickerEntity);

                return ProcessDocData;

            });
        }
        [HttpGet]
        public HttpResponseMessage GetProcessDocDTDataForRequisition(string id)
        {
            return HandleException(() =>
            {
                IEnumerable<WorkshopWIPCompDTEntity> ProcessDocData = _inventoryRequisitionService.GetProcessDocDTDataForRequisition(id);
                return ProcessDocData;

            });
        }

        /// <summary>
        /// POST counterpart of the GET overload above for clients that send the key in a body
        /// array. Convert.ToString turns element 0 into the string the GET form would receive, and
        /// a null element becomes an empty string rather than null.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetProcessDocDTDataForRequisition(ArrayList paramList)
        {
            return HandleException(() =>
            {
                IEnumerable<WorkshopWIPCompDTEntity> ProcessDocData = _inventoryRequisitionService.GetProcessDocDTDataForRequisition(Convert.ToString(paramList[0]));
                return ProcessDocData;

            });
        }


        [HttpGet]
        public HttpResponseMessage GetSerialLotTypesForPartNumber(string id, string id1)
        {
            return HandleException(() =>
            {
                // The two route strings are passed in order, id then id1, and the result is a
                // single WorkshopWIPCompDTEntity, not a collection.
                WorkshopWIPCompDTEntity ProcessDocData = _inventoryRequisitionService.GetSerialLotTypesForPartNumber(id, id1);
                return ProcessDocData;

            });
        }
        [HttpPost]
        public HttpResponseMessage ProcessWIP(RequisitionHelperEntity id)
        {
            return HandleException(() =>
            {
                // The parameter named id is the whole request body entity. The entity returned by
                // ProcessWIP, not the one received, is sent back.
                RequisitionHelperEntity ProcessWIPIRdata = _inventoryRequisitionService.ProcessWIP(id);
                return ProcessWIPIRdata;

            });
        }
        [HttpGet]
        public HttpResponseMessage LoadWSWIP(string id)
        {
            return HandleException(() =>
            {
                WorkshopWIPEntity WSWIPIRdata = _inventoryRequisitionService.LoadWSWIP(id);
                return WSWIPIRdata;

            });
        }
        [HttpGet]
        public HttpResponseMessage LoadSelectedProcessJobNumberData(string id)
        {
            return HandleException(() =>
            {
                IEnumerable<WorkshopWIPCompDTEntity> ProcessDocData = _inventoryRequisitionService.LoadSelectedProcessJobNumberData(id);
                return ProcessDocData;

            });
        }


        [HttpGet]
        public HttpResponseMessage GetSelectedProcessJobDataFORIR(string id, string id1)
        {
            return HandleException(() =>
            {
                // Like GetSerialLotTypesForPartNumber, this keeps the id, id1 order when calling
                // the service, but it returns a collection of rows.
                IEnumerable<WorkshopWIPCompDTEntity> ProcessDocData = _inventoryRequisitionService.GetSelectedProcessJobDataFORIR(id,id1);
                return ProcessDocData;

            });
        }
        [HttpGet]
        public HttpResponseMessage GetProcessJobDataFromWIPOnly(string id)
        {
            return HandleException(() =>
            {
                IEnumerable<WorkshopWIPCompDTEntity> ProcessDocData = _inventoryRequisitionService.GetProcessJobDataFromWIPOnly(id);
                return ProcessDocData;

            });
        }

        [HttpGet]
        public HttpResponseMessage FetchStockUnit(string id)
        {
            return HandleException(() =>
            {
                // The service returns a plain string, which is handed to HandleException like any
                // other result.
                string StockUint = _inventoryRequisitionService.FetchStockUnit(id);
                return StockUint;

            });
        }


        #endregion
        [HttpGet]
        public HttpResponseMessage GetWSWorkInProgressData(string id)
        {
            return HandleException(() =>
            {
                IEnumerable<WorkshopWIPCompDTEntity> ProcessDocData = _inventoryRequisitionService.GetWSWorkInProgressData(id);
                return ProcessDocData;

            });
        }
        [HttpGet]
        public HttpResponseMessage GetWSWIPCompInvSerial(string id)
        {
            return HandleException(() =>
            {
                IEnumerable<ManWIPCompInvSerialEntity> ProcessDocData = _inventoryRequisitionService.GetWSWIPCompInvSerial(id);
                return ProcessDocData;

            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvoiceDocIDDetailData(string id)
        {
            return HandleException(() =>
            {
                WSInvoiceDocEntity ProcessDocData = _inventoryRequisitionService.GetInvoiceDocIDDetailData(id);
                return ProcessDocData;

            });
        }
        /// <summary>
        /// Mirrors the GET GetInvoiceDocIDDetailData above, using element 0 of the array, converted
        /// with Convert.ToString, as the key.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvoiceDocIDDetailData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                WSInvoiceDocEntity ProcessDocData = _inventoryRequisitionService.GetInvoiceDocIDDetailData(Convert.ToString(paramList[0]));
                return ProcessDocData;

            });
        }
        [HttpGet]
        public HttpResponseMessage GetJournalIdFromCodeInvReq(string id)
        {
            return HandleException(() =>
            {
                // Returns the numeric journal identifier resolved from the code string as a bare
                // long value.
                long ProcessDocData = _inventoryRequisitionService.GetJournalIdFromCodeInvReq(id);
                return ProcessDocData;

            });
        }
    }
}
