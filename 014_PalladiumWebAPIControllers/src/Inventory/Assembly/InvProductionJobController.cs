/*
 * Production schedule endpoints: each action forwards its input to one
 * InvProductionScheduleService created in the constructor, and returns whatever HandleException
 * builds from the service result. GET actions take their arguments as ordinary parameters. POST
 * actions receive an ArrayList whose entries are read by fixed index and converted with Convert,
 * or with JsonConvert for the BOM rows, before the service call. Those reads happen inside the
 * lambda passed to HandleException, so a short list, an unparsable value and a service failure all
 * arise within the wrapper. The controller keeps no state besides the service reference and
 * enforces no order between calls.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Assembly
{
    public class InvProductionJobController : ApiController
    {
        /// <summary>
        /// The only state the controller keeps. It is assigned once in the constructor and used by
        /// every action below.
        /// </summary>
        private InvProductionScheduleService _invProductionScheduleService;

        public InvProductionJobController()
        {
            // Each controller instance creates its own service object, so this field never holds
            // an object shared with another controller instance.
            _invProductionScheduleService = new InvProductionScheduleService();
        }

        #region HttpGet

        /// <summary>
        /// This Method is used to Get the Inv work centre List
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvWorkCentre()
        {
            // The service call sits in a lambda so that HandleException runs it and produces the
            // HttpResponseMessage from its result. Every action in this controller has the same
            // shape.
            return HandleException(() =>
            {
                return _invProductionScheduleService.GetInvWorkCentre();
            });
        }

        /// <summary>
        /// This Method is used to Get the Inv work centre List
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvWorkCentreOrderByDescription()
        {
            return HandleException(() =>
            {
                // Differs from GetInvWorkCentre only in the service method it calls. Any ordering
                // by description is done by the service, not here.
                return _invProductionScheduleService.GetInvWorkCentreOrderByDescription();
            });
        }

        /// <summary>
        /// This method is used to Get the Production Document
        /// </summary>
        /// <param name="prodNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetProductionDocument(string prodNumber)
        {
            return HandleException(() =>
            {
                // prodNumber is forwarded as received. No trimming or validation happens in the
                // controller.
                return _invProductionScheduleService.GetProductionDocument(prodNumber);
            });
        }

        /// <summary>
        /// This method is used to Get the Work center description
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetWorkCenterDescription()
        {
            return HandleException(() =>
            {
                return _invProductionScheduleService.GetWorkCenterDescription();
            });
        }

        /// <summary>
        /// This method is used to Get the Work center code
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetWorkCenterCode()
        {
            return HandleException(() =>
            {
                return _invProductionScheduleService.GetWorkCenterCode();
            });
        }

        /// <summary>
        /// This method is used to Get the Last ID
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetLastId()
        {
            return HandleException(() =>
            {
                // Takes no input, so the result depends only on the data the service reads at call
                // time.
                return _invProductionScheduleService.GetLastId();
            });
        }

        /// <summary>
        /// This method is used to Get the Production Min Max Prod Number
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="isPrev"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetMinMaxProdNumber(string docNumber, bool isPrev)
        {
            return HandleException(() =>
            {
                // docNumber and isPrev are passed through unchanged. The work orders controller
                // accepts the same pair for work orders through GetMinMaxWODocID, but as a POST
                // ArrayList.
                return _invProductionScheduleService.GetMinMaxProdNumber(docNumber, isPrev);
            });
        }

        /// <summary>
        /// GetUserDataForProduction
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetUserDataForProduction(string docNumber)
        {
            return HandleException(() =>
            {
                return _invProductionScheduleService.GetUserDataForProduction(docNumber);
            });
        }

        /// <summary>
        /// GetProductionScheduleDTDetails
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetProductionScheduleDTDetails(string docNumber)
        {
            return HandleException(() =>
            {
                // Uses the same docNumber key as GetUserDataForProduction and
                // GetProductionJobFillDataSet. The controller does not check that it names an
                // existing document.
                return _invProductionScheduleService.GetProductionScheduleDTDetails(docNumber);
            });
        }

        /// <summary>
        /// This method is used to Get the Inv Last PP Unit
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvLastPPUnit(string partNumber)
        {
            return HandleException(() =>
            {
                // partNumber reaches the service untouched. GetInvExtDetailsForPartNumber below
                // takes the same kind of key.
                return _invProductionScheduleService.GetInvLastPPUnit(partNumber);
            });
        }


        /// <summary>
        /// GetInvExtDetailsForPartNumber
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvExtDetailsForPartNumber(string partNumber)
        {
            return HandleException(() =>
            {
                return _invProductionScheduleService.GetInvExtDetailsForPartNumber(partNumber);
            });
        }


        #endregion

        #region HttpPost

        /// <summary>
        /// This method is used to Get the Production Schedule List
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetProductionScheduleDetails(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Positions are fixed: 0 is docNumber, 1 keyword, 2 the work centre order, 3 the
                // status order, 4 the descending flag and 5 the start date. Entries are matched
                // only by index, so a client that swaps two string entries still converts cleanly
                // but sends the wrong values.
                string docNumber = Convert.ToString(paramList[0]);
                string keyword = Convert.ToString(paramList[1]);
                string workCentreOrderBY = Convert.ToString(paramList[2]);
                string statusOrderBy = Convert.ToString(paramList[3]);
                // Convert.ToBoolean accepts a bool, or the text "true" or "false" in any case, and
                // maps null to false. Text such as "1" throws FormatException.
                bool isDesc = Convert.ToBoolean(paramList[4]);
                // Text is parsed with the server's current culture, so a day-first string can be
                // read month-first under another locale. A null entry becomes DateTime.MinValue.
                DateTime startDate = Convert.ToDateTime(paramList[5]);
                return _invProductionScheduleService.GetProductionScheduleDetails(docNumber, keyword, workCentreOrderBY, statusOrderBy, isDesc, startDate);
            });
        }

        /// <summary>
        /// This method is used to Delete the Production Document
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage DeleteProductionDocument(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only index 0 is read. Any further entries in the list are ignored.
                string docNumber = Convert.ToString(paramList[0]);
                return _invProductionScheduleService.DeleteProductionDocument(docNumber);
            });
        }

        /// <summary>
        /// This method is used to Get the INv BOM details based on the part number
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvBomDetailsBaseOnPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Takes its part number as a one-entry POST list, whereas GetInvLastPPUnit and
                // GetInvExtDetailsForPartNumber take the same kind of key as a GET parameter.
                string partNumber = Convert.ToString(paramList[0]);
                return _invProductionScheduleService.GetInvBomDetailsBaseOnPartNumber(partNumber);
            });
        }

        /// <summary>
        /// InsertProductionSchedule
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertProductionSchedule(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Eighteen entries, indices 0 to 17, must arrive in exactly this order. Reading a
                // later index from a shorter list throws before the service is reached.
                string productionID = Convert.ToString(paramList[0]);
                string partNumber = Convert.ToString(paramList[1]);
                // Convert.ToDecimal maps null to 0, so an absent quantity reaches the service as
                // zero instead of failing here. originalQuantity at index 9 behaves the same way.
                decimal quantity = Convert.ToDecimal(paramList[2]);
                string workCentreCode = Convert.ToString(paramList[3]);
                DateTime dueDate = Convert.ToDateTime(paramList[4]);
                DateTime startDate = Convert.ToDateTime(paramList[5]);
                // force and isProd become false when their entries are null, following
                // Convert.ToBoolean's rule for null.
                bool force = Convert.ToBoolean(paramList[6]);
                bool isProd = Convert.ToBoolean(paramList[7]);
                DateTime dateToSet = Convert.ToDateTime(paramList[8]);
                decimal originalQuantity = Convert.ToDecimal(paramList[9]);
                string salesDocNumber = Convert.ToString(paramList[10]);
                DateTime salesDueDate = Convert.ToDateTime(paramList[11]);
                string salesDocLineItem = Convert.ToString(paramList[12]);
                bool isProductionCloseOut = Convert.ToBoolean(paramList[13]);
                // Indices 14 to 17 hold text values named after the dates read at indices 4, 5, 11
                // and 8. They are converted separately, and nothing here checks that each text
                // matches its DateTime.
                string dueDateString = Convert.ToString(paramList[14]);
                string startDateString = Convert.ToString(paramList[15]);
                string salesDueDateString = Convert.ToString(paramList[16]);
                string dateToSetString = Convert.ToString(paramList[17]);
                // Arguments are passed in the order they were read, so the service's parameter
                // list and the client's index layout must change together.
                return _invProductionScheduleService.InsertProductionSchedule(productionID, partNumber,
                       quantity, workCentreCode, dueDate, startDate, force,
                       isProd, dateToSet, originalQuantity, salesDocNumber,
                       salesDueDate, salesDocLineItem, isProductionCloseOut, dueDateString, startDateString,
                       salesDueDateString, dateToSetString);
            });
        }

        /// <summary>
        /// This method is used to Insert ProductionSchedule DT
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertProductionScheduleDT(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 holds the BOM rows as JSON. The entry is turned into a string and parsed
                // into a list of InvBOMEntity, and malformed JSON throws inside the wrapper.
                List<InvBOMEntity> objBOM = JsonConvert.DeserializeObject<List<InvBOMEntity>>(Convert.ToString(paramList[0]));
                string productionNumber = Convert.ToString(paramList[1]);
                // headerQuantity follows the same null-to-zero rule as the other Convert.ToDecimal
                // reads.
                decimal headerQuantity = Convert.ToDecimal(paramList[2]);
                return _invProductionScheduleService.InsertProductionScheduleDT(objBOM, productionNumber, headerQuantity);
            });
        }

        /// <summary>
        /// UpdateProductionSchedule
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateProductionSchedule(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The layout is 0 released flag, 1 start, 2 due, 3 quantity, 4 status, 5 docNumber
                // and 6 unit. Start comes before due here, which is the reverse of
                // InsertProductionSchedule, where due is index 4 and start is index 5.
                bool isReleased = Convert.ToBoolean(paramList[0]);
                DateTime startDate = Convert.ToDateTime(paramList[1]);
                DateTime dueDate = Convert.ToDateTime(paramList[2]);
                decimal orderQuantity = Convert.ToDecimal(paramList[3]);
                string status = Convert.ToString(paramList[4]);
                string docNumber=Convert.ToString(paramList[5]);
                string qtyUOM= Convert.ToString(paramList[6]);
                return _invProductionScheduleService.UpdateProductionSchedule(isReleased, startDate, dueDate, orderQuantity, status, docNumber,qtyUOM); 
            });
        }

        /// <summary>
        /// UpdateWorkOrder
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateWorkOrder(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string prodnumbr = Convert.ToString(paramList[0]);
                // Only index 0 is read, and it is forwarded to the service unchanged.
                return _invProductionScheduleService.UpdateWorkOrder(prodnumbr);
            });
        }

        /// <summary>
        /// GetProductionJobFillDataSet
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetProductionJobFillDataSet(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Reads docNumber from index 0 of a POST list, while the other docNumber lookups
                // in this controller take it as a GET parameter.
                string docNumber = Convert.ToString(paramList[0]);
                return _invProductionScheduleService.GetProductionJobFillDataSet(docNumber);
            });
        }

        #endregion

    }
}
