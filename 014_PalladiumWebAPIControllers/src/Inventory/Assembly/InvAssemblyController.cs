/*
 * Serves inventory assembly data over HTTP by forwarding each action's arguments to one method of
 * the InvAssemblyService created in the constructor. Each action wraps that call in a lambda and
 * hands it to HandleException, which builds the HttpResponseMessage from it. GET actions receive
 * their values as bound parameters. POST actions receive a positional ArrayList and unpack it in a
 * fixed order before calling the service, turning JSON text into AssemblyHelperEntity where an
 * entity is needed. The controller keeps no state beyond the service reference, so it imposes no
 * order on calls between actions.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Assembly
{
    public class InvAssemblyController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and reused by every action of this controller instance;
        /// no shown code reassigns it.
        /// </summary>
        InvAssemblyService _invAssemblyService;
        public InvAssemblyController()
        {
            _invAssemblyService = new InvAssemblyService();
        }

        [HttpGet]
        public HttpResponseMessage GetMaxAsmDocID()
        {
            // The service call is not made directly; it is wrapped in a lambda and passed to
            // HandleException, whose return value becomes the response. Every action in this
            // controller follows this pattern.
            return HandleException(() =>
            {
                return _invAssemblyService.GetMaxAsmDocID();
            });

        }

        [HttpGet]
        public HttpResponseMessage GetARDefDeptFromCompanyOption()
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetARDefDeptFromCompanyOption();
            });

        }

        [HttpGet]
        public HttpResponseMessage GetMinDocDT(string docNumber, bool component)
        {
            // The component flag is forwarded unchanged, so the controller does not interpret it
            // and the service alone decides how it affects the date lookup.
            return HandleException(() =>
            {
                return _invAssemblyService.GetMinDocDT(docNumber, component);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetInvExtBinItems(string location, string binCode, string invAssemblyPartNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetInvExtBinItems(location, binCode, invAssemblyPartNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetAvailQtyFromInvExt(string partNumber, string location)
        {
            // This expression-bodied lambda behaves the same as the block-bodied ones around it.
            // Its arguments go in the order partNumber then location, the reverse of the list
            // order read by GetOnHandQtyFromInvExt below.
            return HandleException(() => _invAssemblyService.GetAvailQtyFromInvExt(partNumber, location));
        }

        [HttpGet]
        public HttpResponseMessage GetInvExtDetails(string partNumber, string location)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetInvExtDetails(partNumber, location);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetInvExtAssemblyDetails(string partNumber, string location)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetInvExtAssemblyDetails(partNumber, location);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetMinMaxASMDocID(string docNumber, bool isPrev)
        {
            // Both values are forwarded as bound with no validation here, so a null or empty
            // docNumber reaches the service unchanged.
            return HandleException(() =>
            {
                return _invAssemblyService.GetMinMaxASMDocID(docNumber, isPrev);
            });

        }

        [HttpGet]
        public HttpResponseMessage FillDataInvAssembly(string docNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.FillDataInvAssembly(docNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetInvLocBinUserCount(string location, string binCode, string userName, bool userCountOnUserID)
        {
            // All four values are passed in their declaration order. userCountOnUserID is
            // forwarded as a plain flag for the service to act on.
            return HandleException(() =>
            {
                return _invAssemblyService.GetInvLocBinUserCount(location, binCode, userName, userCountOnUserID);
            });

        }

        [HttpGet]
        public HttpResponseMessage LoadProdJOB(string docNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.LoadProdJOB(docNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetInvLocBinDetails(string docNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetInvLocBinDetails(docNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetInvAsmDocDetails(string docNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetInvAsmDocDetails(docNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetInvDetailsByPartNumber(string docNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetInvDetailsByPartNumber(docNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetCountOfInvAsmDocDT(string docNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetCountOfInvAsmDocDT(docNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage FillDataStockList(string docNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.FillDataStockList(docNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetUserDataForAssembly(string docNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetUserDataForAssembly(docNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetAssemblyListForWorkOrder(string prodNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetAssemblyListForWorkOrder(prodNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetProductionScheduleDetailsForAssemblyJobs(string prodNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetProductionScheduleDetailsForAssemblyJobs(prodNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetAssemblyComponentListForWorkOrder(string partNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetAssemblyComponentListForWorkOrder(partNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetAssemblyTopList(string partNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetAssemblyTopList(partNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetInvDetailsForAssemblyOrComponents(string partNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetInvDetailsForAssemblyOrComponents(partNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetInventoryAssemblyDetails(string partNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetInventoryAssemblyDetails(partNumber);
            });

        }

        [HttpGet]
        public HttpResponseMessage GetSerialTypes(string partNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyService.GetSerialTypes(partNumber);
            });

        }

        [HttpPost]
        public HttpResponseMessage GetOnHandQtyFromInvExt(System.Collections.ArrayList paramList)
        {
            // POST actions read their arguments by position from the ArrayList body, so the client
            // must send them in exactly this order: index 0 is the location and index 1 the part
            // number. A list with fewer than two elements makes the indexer throw
            // ArgumentOutOfRangeException inside the delegate. A null element becomes an empty
            // string through Convert.ToString.
            return HandleException(() =>
            {
                var location = Convert.ToString(paramList[0]);
                var partNumber = Convert.ToString(paramList[1]);
                // The service receives location first and part number second, matching the list
                // positions.
                return (_invAssemblyService.GetOnHandQtyFromInvExt(location, partNumber));
            });
        }

        [HttpPost]
        public HttpResponseMessage DeleteInvAsmDocDTBin(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only element 0 is read, so any extra elements in the body are ignored.
                var docNumber = Convert.ToString(paramList[0]);
                return (_invAssemblyService.DeleteInvAsmDocDTBin(docNumber));
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertDetailRecordForAssemblyItems(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 must hold the entity as JSON text. Convert.ToString turns it into a
                // string, and Newtonsoft.Json maps the JSON properties onto AssemblyHelperEntity
                // by name. Malformed JSON makes DeserializeObject throw inside the delegate.
                var entity = JsonConvert.DeserializeObject<AssemblyHelperEntity>(Convert.ToString(paramList[0]));
                return (_invAssemblyService.InsertDetailRecordForAssemblyItems(entity));
            });
        }

        [HttpPost]
        public HttpResponseMessage RecordAssembly(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses the same element-0 JSON contract as InsertDetailRecordForAssemblyItems, so
                // both endpoints accept identical request bodies and differ only in the service
                // method they call.
                var entity = JsonConvert.DeserializeObject<AssemblyHelperEntity>(Convert.ToString(paramList[0]));
                return (_invAssemblyService.RecordAssembly(entity));
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertDetailRecord(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var entity = JsonConvert.DeserializeObject<AssemblyHelperEntity>(Convert.ToString(paramList[0]));
                // Convert.ToBoolean accepts a boolean or the text true/false in any case and
                // yields false for a null element. For example, [json, "True"] passes true, while
                // [json, null] passes false. A body with only one element throws at this index.
                var isComponentList = Convert.ToBoolean(paramList[1]);
                return (_invAssemblyService.InsertDetailRecord(entity, isComponentList));
            });
        }
    }
}
