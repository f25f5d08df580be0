/*
 * Serves the mapping of renamed part numbers to invoice document lines: it reads map items, reads
 * invoice details for a part number, and updates mapped items. The update action takes its entity
 * list from the first slot of a positional ArrayList and passes it to InvNumberRenameMapService
 * inside HandleException.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.Inventory;
using System.Collections.ObjectModel;
using Newtonsoft.Json.Linq;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvNumberRenameMapController : ApiController
    {
        private InvNumberRenameMapService _invNumberRenameMapService;
        public InvNumberRenameMapController()
        {
            _invNumberRenameMapService = new InvNumberRenameMapService();
        }

        [HttpGet]
        public HttpResponseMessage GetMapItemDetails()
        {
            return HandleException(() => _invNumberRenameMapService.GetMapItemDetails());
        }

        [HttpGet]
        public HttpResponseMessage GetInvoiceDocPDetailsForPartNumber(string partNumber, int type, string formTypes)
        {
            // partNumber, type and formTypes are forwarded unchanged; the service decides how
            // formTypes is read.
            return HandleException(() => _invNumberRenameMapService.GetInvoiceDocPDetailsForPartNumber(partNumber,type,formTypes));
        }

        [HttpGet]
        public HttpResponseMessage GetMapInvoiceDetails(string partNumber)
        {
            return HandleException(() => _invNumberRenameMapService.GetMapInvoiceDetails(partNumber));
        }

        [HttpPost]
        public HttpResponseMessage UpdateInvoiceDocPDTMapItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is cast directly to JArray, so it must arrive as a parsed JSON array. A
                // JSON string or any other type throws InvalidCastException, and a null slot
                // throws NullReferenceException, before ToObject maps each element to
                // InvNumberRenameMapEntity.
                ObservableCollection<InvNumberRenameMapEntity> invNumberRenameEntity = ((JArray)paramList[0]).ToObject<ObservableCollection<InvNumberRenameMapEntity>>();
                return _invNumberRenameMapService.UpdateInvoiceDocPDTMapItems(invNumberRenameEntity);
            });
        }
    }
}
