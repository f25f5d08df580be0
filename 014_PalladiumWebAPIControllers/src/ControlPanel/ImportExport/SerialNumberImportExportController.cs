/*
 * Reads serial number tracking data of a chosen type and imports serial numbers through
 * SerialNumberImportExportService, either one at a time or as a list. The read and the list import
 * take positional ArrayList values converted inside the lambda passed to the base class's
 * HandleException. Both import overloads pass a user name along with the data.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class SerialNumberImportExportController : ApiController
    {
        private readonly SerialNumberImportExportService _serialNumberImportExportService;

        public SerialNumberImportExportController()
        {
            _serialNumberImportExportService = new SerialNumberImportExportService();
        }
        [HttpPost]
        public HttpResponseMessage GetSerialNumerData(ArrayList paramList)
        {
            // Position 0 is converted to a short and cast to SerialNumberType. C# enum casts do
            // not check range, so a number with no named member still reaches the service.
            return HandleException(() =>
                _serialNumberImportExportService.GetSerialNumerData((Palladium.Common.Enums.SerialNumberType)Convert.ToInt16(paramList[0])));
        }

        
        [HttpPost]
        public HttpResponseMessage ImportSerialNumberData(SerialNumberTrackingEntity serialNumberItem, string currentUserName)
        {
            // In this single-entity form the user name is its own parameter rather than a list
            // position.
            return HandleException(() => _serialNumberImportExportService.ImportSerialNumberData(serialNumberItem, currentUserName));
        }

        [HttpPost]
        public HttpResponseMessage ImportSerialNumberData(ArrayList paramList)
        {
            // Position 0 must be a Json.NET JArray of tracking rows, or the cast throws
            // InvalidCastException, and position 1 is the user name read with Convert.ToString.
            return HandleException(() => _serialNumberImportExportService.ImportSerialNumberData(
                ((JArray)paramList[0]).ToObject<List<SerialNumberTrackingEntity>>(), Convert.ToString(paramList[1])));
        }
    }
}
