/*
 * Exposes workshop quotation, invoice, revision and job operations over ASP.NET Web API by
 * forwarding each action to one CreateQuotationService, which the constructor creates. Each action
 * wraps its service call in a delegate handed to the inherited HandleException, whose type
 * argument matches what the service returns. GET actions take values from named parameters. Many
 * POST actions instead receive a positional ArrayList and convert its elements by index, so the
 * client must send them in exactly the order each action reads them. Some lookups are offered both
 * ways: as a GET by id, and as a POST reading the same value from index 0.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Workshop;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class CreateQuotationController : Common.ApiController
    {
        /// <summary>
        /// Every action on this controller instance shares this service. It is assigned only in the
        /// constructor, and readonly keeps it from being replaced later.
        /// </summary>
        private readonly CreateQuotationService _createQuotationService;

        public CreateQuotationController()
        {
            _createQuotationService = new CreateQuotationService();
        }

        [HttpGet]
        public HttpResponseMessage GetQuotationFromCode(string id)
        {
            // The lambda defers the service call so that it runs inside HandleException rather
            // than before HandleException is entered.
            return HandleException<ProcessDocEntity>(() =>
            {
                return _createQuotationService.GetQuotationFromCode(id);
            });
        }

        /// <summary>
        /// This is the POST twin of the GET overload above. The code at index 0 goes through
        /// Convert.ToString, which gives an empty string for a null element, but an empty list
        /// still throws on the index.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetQuotationFromCode(ArrayList paramList)
        {
            return HandleException<ProcessDocEntity>(() =>
            {
                    return _createQuotationService.GetQuotationFromCode(Convert.ToString(paramList[0]));
            });
        }
        [HttpGet]
        public HttpResponseMessage GetQuotationFromCodeRevNo(string id, int revNo)
        {
            return HandleException<ProcessDocEntity>(() =>
            {
                return _createQuotationService.GetQuotationFromCodeRevNo(id,revNo);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetWSInvoiceDataFromCodeRevNo(string id, int revNo)
        {
            return HandleException<ProcessDocEntity>(() =>
            {
                return _createQuotationService.GetWSInvoiceDataFromCodeRevNo(id, revNo);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetWSInvoiceDataFromCode(string id)
        {
            return HandleException<ProcessDocEntity>(() =>
            {
                return _createQuotationService.GetWSInvoiceDataFromCode(id);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInventoryEntriesData()
        {
            return HandleException<List<InvEntity>>(() =>
            {
                return _createQuotationService.GetInventoryEntriesData();
            });
        }
        /// <summary>
        /// Web API binds the WorkshopHelperEntity straight from the request body, even though the
        /// parameter is named id. RecordInvoice below differs: it receives the entity as JSON text
        /// inside a list.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage RecordQuotation(WorkshopHelperEntity id)
        {
            return HandleException<WorkshopHelperEntity>(() =>
             {
                 return _createQuotationService.RecordQuotation(id);
             });
        }
        [HttpPost]
        public HttpResponseMessage RecordInvoice(ArrayList paramList)
        {
            WorkshopHelperEntity wshEntity = new WorkshopHelperEntity();
            // Deserialization runs before the delegate and outside it, so a missing index 0 or
            // malformed JSON throws from the action itself rather than inside HandleException.
            wshEntity = JsonConvert.DeserializeObject<WorkshopHelperEntity>(paramList[0].ToString());
            return HandleException<WorkshopHelperEntity>(() =>
            {
                // This route always passes false as the second argument.
                return _createQuotationService.RecordInvoice(wshEntity,false);
            });
        }

        [HttpPost]
        public HttpResponseMessage RemoveQuotationDocument(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // Five positional values are read here. Indexes 0 to 3 go through ToString, which
                // throws on a null element. Index 4 goes through Convert.ToBoolean, where null
                // becomes false and text must read true or false.
                return _createQuotationService.RemoveQuotationDocument(paramList[0].ToString(), paramList[1].ToString(), paramList[2].ToString(), paramList[3].ToString(), Convert.ToBoolean(paramList[4]));
            });
        }
        [HttpPost]
        public HttpResponseMessage GetProcessDocDTData(ArrayList paramList)
        {
            return HandleException<IEnumerable<ProcessDocDTEntity>>(() =>
            {
                // The order is string, int, int, bool, string. Convert.ToInt32 turns a null
                // element into 0 and Convert.ToBoolean turns it into false, so omitted values
                // quietly become defaults instead of errors.
                return _createQuotationService.GetProcessDocDTData(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]), Convert.ToInt32(paramList[2]), Convert.ToBoolean(paramList[3]), Convert.ToString(paramList[4])); ;
            });
        }

        [HttpGet]
        public HttpResponseMessage GetProcessDocREVDTData(ArrayList paramList)
        {
            return HandleException<IEnumerable<ProcessDocDTEntity>>(() =>
            {
                // Each element is turned into text with ToString and then parsed, so all five must
                // be non-null. Indexes 1 to 3 must hold integer text: "2" becomes 2, while "2.5"
                // throws FormatException.
                return _createQuotationService.GetProcessDocREVDTData(paramList[0].ToString(), Convert.ToInt32(paramList[1].ToString()), Convert.ToInt32(paramList[2].ToString()), Convert.ToInt32(paramList[3].ToString()), Convert.ToBoolean(paramList[4].ToString())); ;
            });
        }

        [HttpGet]
        public HttpResponseMessage GetWSInvoiceDocDTDataFromCode(string id, int id1, int id2)
        {
            return HandleException<IEnumerable<InvoiceDocDTEntity>>(() =>
            {
                return _createQuotationService.GetWSInvoiceDocDTDataFromCode(id, id1, id2); ;
            });
        }

        [HttpGet]
        public HttpResponseMessage GetWSInvoiceDocDTDataFromCodeRevNo(string id, int id1, int id2, int id3)
        {
            return HandleException<IEnumerable<InvoiceDocDTEntity>>(() =>
            {
                return _createQuotationService.GetWSInvoiceDocDTDataFromCodeRevNo(id, id1, id2, id3); ;
            });
        }
        [HttpGet]
        public HttpResponseMessage GetQtyForInvoiceData(string id)
        {
            return HandleException<IEnumerable<ProcessDocDTEntity>>(() =>
            {
                return _createQuotationService.GetQtyForInvoiceData(id); ;
            });
        }
        [HttpGet]
        public HttpResponseMessage GetCountProcessDocREV(string id, int? id2 = null)
        {
            // When the query omits id2 it stays null, and the null is passed to the service
            // unchanged.
            return HandleException<int>(() =>
            {
                return _createQuotationService.GetCountProcessDocREV(id, id2); ;
            });
        }
        [HttpPost]
        public HttpResponseMessage InsertToProceeDocREVAndProcessDocREVDT(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // Index 0 must be non-null because ToString is called on it directly. Index 1 uses
                // Convert.ToInt32, so a null there becomes 0.
                return _createQuotationService.InsertToProceeDocREVAndProcessDocREVDT(paramList[0].ToString(), Convert.ToInt32(paramList[1])); ;
            });
        }
        [HttpGet]
        public HttpResponseMessage GetProcessDocDTDataFromInvReq(string id)
        {
            return HandleException<IEnumerable<WorkshopWIPCompDTEntity>>(() =>
            {
                return _createQuotationService.GetProcessDocDTDataFromInvReq(id);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPJBConvertObject(string existingJobNumber)
        {
            return HandleException<SOConvert>(() =>
            {
                return _createQuotationService.GetPJBConvertObject(existingJobNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetQuotationDocNumberFromInvoiceJob(string InvoiceJobDocNumber)
        {
            return HandleException<string>(() =>
            {
                return _createQuotationService.GetQuotationDocNumberFromInvoiceJob(InvoiceJobDocNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetWSUserData(WSTransactionType id, string id1)
        {

            return HandleException<ProcessDocEntity>(() =>
            {
                return _createQuotationService.GetWSUserData(id, id1); ;
            });
        }

        [HttpGet]
        public HttpResponseMessage GetJournalIdFromCode(string id)
        {
            return HandleException<long>(() =>
            {
                return _createQuotationService.GetJournalIdFromCode(id);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetOpenJobs(string id)
        {
            return HandleException<bool>(() =>
            {
                return _createQuotationService.GetOpenJobs(id);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetOpenJobs(ArrayList paramList)
        {
            return HandleException<bool>(() =>
            {
                // This performs the same check as the GET overload, reading the id from index 0
                // with Convert.ToString so that a null element becomes an empty string.
                return _createQuotationService.GetOpenJobs(Convert.ToString(paramList[0])); ;
            });
        }
        [HttpGet]
        public HttpResponseMessage GetQuotationFromServicableItem(string id)
        {
            return HandleException<bool>(() =>
            {
                return _createQuotationService.GetQuotationFromServicableItem(id);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetQuotationFromServicableItem(ArrayList paramList)
        {
            return HandleException<bool>(() =>
            {
                // As with GetOpenJobs, the POST form reads its single id from index 0, so a null
                // element becomes an empty string.
                return _createQuotationService.GetQuotationFromServicableItem(Convert.ToString(paramList[0])); ;
            });
        }
        [HttpPost]
        public HttpResponseMessage UpdateProcessDocData(ArrayList paramList)
        {
            return HandleException<bool>(() =>
            {
                // The ProcessDocEntity arrives as JSON text at index 0 and is deserialized inside
                // the delegate. A parse failure is therefore raised within HandleException, unlike
                // in RecordInvoice.
                return _createQuotationService.UpdateProcessDocData(JsonConvert.DeserializeObject<ProcessDocEntity>(Convert.ToString(paramList[0]))); ;
            });
        }
        [HttpPost]
        public HttpResponseMessage GetWSWIPCompSerialDataForLoadDocConversion(ArrayList paramList)
        {
            return HandleException<IEnumerable<OrderDocDTSerialEntity>>(() =>
            {
                // Index 0 holds the string argument and index 1 the integer. A null at index 1
                // becomes 0.
                string id1 = Convert.ToString(paramList[0]);
                int id2 = Convert.ToInt32(paramList[1]);
                return _createQuotationService.GetWSWIPCompSerialDataForLoadDocConversion(id1, id2); ;
            });
        }
        [HttpPost]
        public HttpResponseMessage AddEFDInvoiceDetails(ArrayList paramList)
        {

            return HandleException<string>(() =>
            {
                // The EFDInvoiceEntity arrives as JSON at index 0. The job document number is read
                // from index 1.
                EFDInvoiceEntity eFDInvoiceEntity = JsonConvert.DeserializeObject<EFDInvoiceEntity>(Convert.ToString(paramList[0]));
                string jonDocNumber = Convert.ToString(paramList[1]);
                return _createQuotationService.AddEFDInvoiceDetails(eFDInvoiceEntity, jonDocNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetRevisionNumber(string id, int id1)
        {
            return HandleException<string>(() =>
            {
                // Each call builds a fresh CommonWorkshopService instead of using the field, so
                // revision numbering here does not go through CreateQuotationService.
                return new Palladium.BusinessService.CommonWorkshopService().GetRevisionNumberWorkshop(id, id1);
            });
        }
        /// <summary>
        /// ActionName replaces the method name in routing, so clients call
        /// GetEFDInvoiceDocumentCountWS. Renaming the method leaves the route alone, but editing
        /// this attribute changes it.
        /// </summary>
        [HttpGet, ActionName("GetEFDInvoiceDocumentCountWS")]
        public HttpResponseMessage GetEFDInvoiceDocumentCount(string DocNumber)
        {
            return HandleException<int>(() =>
            {
                return _createQuotationService.GetEFDInvoiceDocumentCount(DocNumber);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInventoryRequisionList(string id)
        {
            return HandleException<IEnumerable<InvDocDTBinEntity>>(() =>
            {
                return _createQuotationService.GetInventoryRequisionList(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerOwnerInfo(string id)
        {
            return HandleException<WSInvoiceDocEntity>(() =>
            {
                return _createQuotationService.GetCustomerOwnerInfo(id);
            });
        }
        [HttpPost]
        public HttpResponseMessage ProcessJobUpdate(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // Index 0 must be present and non-null because ToString is called on it directly.
                return _createQuotationService.ProcessJobUpdate(paramList[0].ToString());
            });
        }
        [HttpPost]
        public HttpResponseMessage GetRevisionData(ArrayList paramList)
        {
            return HandleException<IEnumerable<ProcessDocREVEntity>>(() =>
            {
                // Six positional values come in the order string, string, bool, string, bool,
                // bool. Convert leaves null strings empty and null flags false, so only a list
                // that is too short fails.
                string id1 = Convert.ToString(paramList[0]);
                string id2 = Convert.ToString(paramList[1]);
                bool id3 = Convert.ToBoolean(paramList[2]);
                string id4 = Convert.ToString(paramList[3]);
                bool id5 = Convert.ToBoolean(paramList[4]);
                bool id6 = Convert.ToBoolean(paramList[5]);
                return _createQuotationService.GetRevisionData(id1, id2, id3, id4, id5, id6);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRevisionDTData(ArrayList paramList)
        {
            return HandleException<IEnumerable<ProcessDocDTEntity>>(() =>
            {
                // The order here is string, string, string, bool, bool, which differs from
                // GetRevisionData above. Each client call must match its own action's layout.
                string id1 = Convert.ToString(paramList[0]);
                string id2 = Convert.ToString(paramList[1]);
                string id3 = Convert.ToString(paramList[2]);
                bool id4 = Convert.ToBoolean(paramList[3]);
                bool id5 = Convert.ToBoolean(paramList[4]);
                return _createQuotationService.GetRevisionDTData(id1, id2, id3, id4, id5);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetBinIdStringForPartNumber(ArrayList paramList)
        {

            return HandleException<string>(() =>
            {
                // Both elements go through ToString, so index 0 and index 1 must each be present
                // and non-null.
                return _createQuotationService.GetBinIdStringForPartNumber(paramList[0].ToString(), paramList[1].ToString());
            });
        }
        [HttpGet]
        public HttpResponseMessage GetJobTemplatesFromServiceableItem(string id)
        {

            return HandleException<IEnumerable<JobTemplateEntity>>(() =>
            {
                return _createQuotationService.GetJobTemplatesFromServiceableItem(id);
            });
        }

        /// <summary>
        /// This action and the next three carry no HTTP verb attribute, so Web API picks the verb
        /// from the name prefix. Names starting with Get map to GET, and the rest fall back to
        /// POST.
        /// </summary>
        public HttpResponseMessage UpdateProcessQuoteEmail(string id)
        {
            return HandleException<string>(() =>
            {
                return _createQuotationService.UpdateProcessQuoteEmail(id);
            });
        }
        public HttpResponseMessage CheckIssuedQtyStatusForProcessJob(string id)
        {
            return HandleException<WorkshopWIPCompDTEntity>(() =>
            {
                return _createQuotationService.CheckIssuedQtyStatusForProcessJob(id);
            });
        }
        public HttpResponseMessage GetCustomerDeliveryMethodsWorkshop()
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                return _createQuotationService.GetCustomerDeliveryMethodsWorkshop();
            });
        }

        /// <summary>
        /// Because of that convention this action answers POST. Its enum and string arguments must
        /// still bind from the request as Web API resolves them.
        /// </summary>
        public HttpResponseMessage FetchDeliveryCosts(WSTransactionType id, string id1)
        {
            return HandleException<IEnumerable<OrderDocDTEntity>>(() =>
            {
                return _createQuotationService.FetchDeliveryCosts(id, id1);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetDocumentsUsingReferenceForWS(WSTransactionType id, string id1, string id2)
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                return _createQuotationService.GetDocumentsUsingReferenceForWS(id, id1, id2);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInventoryEntriesDataForPartNumbers(ArrayList paramList)
        {
            return HandleException<List<InvEntity>>(() =>
            {
                // The part numbers arrive together as one string at index 0 and are passed on
                // without any parsing here.
                return _createQuotationService.GetInventoryEntriesDataForPartNumbers(Convert.ToString(paramList[0]));
            });
        }
    }
}
